// Stand-in for Android.Net (Mono.Android): the Uri of a resource or file, plus the namespaces 001 imports without using them (held by a marker type).
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;

        Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new System.ArgumentNullException(nameof(uriString)));

        public string Scheme => _text.Contains(":") ? _text.Substring(0, _text.IndexOf(':')) : null;

        public override string ToString() => _text;
    }
}

namespace Android.Net.Http
{
    static class NamespaceMarker
    {
    }
}

namespace Android.Webkit
{
    static class NamespaceMarker
    {
    }
}

namespace Android.Provider
{
    static class NamespaceMarker
    {
    }
}

namespace Android.Speech.Tts
{
    static class NamespaceMarker
    {
    }
}
