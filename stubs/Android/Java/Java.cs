// Stand-in for Java.Lang/Java.Util/Java.IO (Mono.Android): the Java base object, the default locale, files and file descriptors.
using System;

namespace Java.Lang
{
    /// <summary>Root of every Android type; Dispose releases nothing but marks the object disposed.</summary>
    public class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}

namespace Java.Util
{
    /// <summary>A language/country pair; Default starts from the process culture, as Java's does from the system.</summary>
    public sealed class Locale : Java.Lang.Object
    {
        static Locale _default;

        public Locale(string language) : this(language, "") { }

        public Locale(string language, string country)
        {
            Language = language ?? "";
            Country = country ?? "";
        }

        public string Language { get; }
        public string Country { get; }

        public static Locale Default
        {
            get
            {
                if (_default == null)
                {
                    var culture = System.Globalization.CultureInfo.CurrentCulture;
                    var parts = culture.Name.Split('-');
                    _default = new Locale(parts[0].Length == 0 ? "en" : parts[0], parts.Length > 1 ? parts[parts.Length - 1] : "");
                }
                return _default;
            }
            set { _default = value ?? throw new ArgumentNullException(nameof(value)); }
        }

        public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;

        public override bool Equals(object obj) => obj is Locale other && other.Language == Language && other.Country == Country;

        public override int GetHashCode() => ToString().GetHashCode();
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }

        public string AbsolutePath { get; }
    }

    /// <summary>An open file as the media classes take it: here the path of the file.</summary>
    public sealed class FileDescriptor : Java.Lang.Object
    {
        public FileDescriptor(string path) { Path = path; }

        public string Path { get; }
    }
}

namespace Java.IO
{
    public class FileNotFoundException : System.IO.FileNotFoundException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}

namespace Java.Lang
{
    public class IllegalStateException : System.InvalidOperationException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class IOException : System.IO.IOException
    {
        public IOException(string message) : base(message) { }
    }
}
