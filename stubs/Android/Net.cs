// Stand-in for Android.Net (Mono.Android): the Uri of a resource or file, plus the namespaces 001 names without using.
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

namespace Android.Net.Http { }
namespace Android.Webkit { }
namespace Android.Provider { }
namespace Android.Speech.Tts { }
