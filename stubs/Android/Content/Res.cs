// Stand-in for Android.Content.Res (Mono.Android): the app's resources (ids from its Resource class, files under Resources/), configuration and assets (files under Assets/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using IOPath = System.IO.Path;

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }

        /// <summary>
        /// Copies only Locale, and a null source gives a null Locale; Android's copy constructor
        /// copies every field of the configuration and throws on a null source.
        /// </summary>
        public Configuration(Configuration o) { Locale = o?.Locale; }

        public Java.Util.Locale Locale { get; set; }
    }

    /// <summary>
    /// Resource ids are the constants of the app's <c>Resource</c> class (found in the application's assembly); a resource's
    /// file is <c>Root/&lt;type&gt;*/&lt;name&gt;.*</c> (e.g. <c>Resources/drawable/icon.png</c>), as in an Android project.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        static Resources _app, _system;
        static readonly Dictionary<int, Color> FrameworkColors = new Dictionary<int, Color>
        {
            { Android.Resource.Color.Transparent, Color.Transparent },
            { Android.Resource.Color.White, Color.White },
            { Android.Resource.Color.Black, Color.Black },
        };

        Resources(Configuration configuration, DisplayMetrics metrics)
        {
            Configuration = configuration;
            DisplayMetrics = metrics;
        }

        /// <summary>Folder holding the resource files (default: Resources/ next to the program).</summary>
        public static string Root { get; set; } = IOPath.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>The system's resources: the device configuration (locale at start: the process's).</summary>
        public static Resources System => _system ?? (_system = new Resources(new Configuration { Locale = Java.Util.Locale.Default }, new DisplayMetrics()));

        internal static Resources App => _app ?? (_app = new Resources(new Configuration(System.Configuration), System.DisplayMetrics));

        public Configuration Configuration { get; private set; }

        public DisplayMetrics DisplayMetrics { get; private set; }

        /// <summary>
        /// Keeps the passed object itself, and a null config becomes the new Configuration; Android
        /// copies the values into its own configuration and skips a null config.
        /// </summary>
        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            Configuration = config;
            if (metrics != null)
                DisplayMetrics = metrics;
        }

        public Color GetColor(int id)
        {
            // Only the three framework colors in FrameworkColors resolve, and any other id, the
            // app's own color resources included, throws; Android returns the color of any color
            // resource.
            if (FrameworkColors.TryGetValue(id, out var color))
                return color;
            throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a known color");
        }

        public Drawable GetDrawable(int id)
        {
            var (type, name) = Find(id);
            var file = FindFile(type, name) ?? throw new NotFoundException("Drawable " + name + " has no file under " + Root);
            using (var stream = File.OpenRead(file))
            {
                // Only a file BitmapFactory can decode works here; Android also inflates XML
                // drawables such as shapes and selectors.
                var bitmap = BitmapFactory.DecodeStream(stream) ?? throw new NotFoundException("Drawable " + name + " is not an image");
                return new BitmapDrawable(this, bitmap);
            }
        }

        /// <summary>Opens the file of a drawable, raw or other file resource.</summary>
        public Stream OpenRawResource(int id)
        {
            var (type, name) = Find(id);
            var file = FindFile(type, name) ?? throw new NotFoundException(type + "/" + name + " has no file under " + Root);
            return File.OpenRead(file);
        }

        /// <summary>The id of a resource by name and type (e.g. "icon", "drawable"), or 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // defPackage is ignored and name must be a bare entry name; Android also accepts a
            // full "package:type/name" in name.
            var nested = ResourceClass?.GetNestedTypes().FirstOrDefault(t => TypeName(t) == defType);
            var field = nested?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return field != null && field.FieldType == typeof(int) ? (int)field.GetValue(null) : 0;
        }

        /// <summary>"package:type/name" of a resource id; throws NotFoundException for an unknown id.</summary>
        public string GetResourceName(int id)
        {
            var (type, name) = Find(id);
            return Android.App.Application.Context.PackageName + ":" + type + "/" + name;
        }

        internal static Type ResourceClass
        {
            get
            {
                var app = Android.App.Application.Context.GetType().Assembly;
                var candidates = new[] { app, Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies());
                foreach (var assembly in candidates.Where(a => a != null && a != typeof(Resources).Assembly).Distinct())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    var found = types.FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Layout") != null);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }

        static string TypeName(Type nested)
        {
            switch (nested.Name)
            {
                case "Animation": return "anim";
                case "Dimension": return "dimen";
                default: return nested.Name.ToLowerInvariant();
            }
        }

        internal (string type, string name) Find(int id)
        {
            var resource = ResourceClass;
            if (resource != null)
            {
                foreach (var nested in resource.GetNestedTypes())
                {
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (field.IsLiteral && field.FieldType == typeof(int) && (int)field.GetRawConstantValue() == id)
                            return (TypeName(nested), field.Name);
                    }
                }
            }
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        static string FindFile(string type, string name)
        {
            if (!Directory.Exists(Root))
                return null;
            // Of the matching folders the one with the shortest name wins, e.g. drawable before
            // drawable-hdpi; Android instead picks the folder whose qualifiers best fit the
            // device's configuration and density.
            var folders = Directory.GetDirectories(Root).Where(d => { var f = IOPath.GetFileName(d); return f == type || f.StartsWith(type + "-"); })
                .OrderBy(d => IOPath.GetFileName(d).Length);
            foreach (var folder in folders)
            {
                var file = Directory.GetFiles(folder).FirstOrDefault(f => IOPath.GetFileNameWithoutExtension(f) == name);
                if (file != null)
                    return file;
            }
            return null;
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's bundled files: <c>Root/&lt;name&gt;</c> (default: Assets/ next to the program).</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public static string Root { get; set; } = IOPath.Combine(AppContext.BaseDirectory, "Assets");

        public Stream Open(string fileName) => File.OpenRead(PathOf(fileName));

        public AssetFileDescriptor OpenFd(string fileName)
        {
            var path = PathOf(fileName);
            return new AssetFileDescriptor(new Java.IO.FileDescriptor(path), 0, new FileInfo(path).Length);
        }

        static string PathOf(string fileName)
        {
            var path = IOPath.Combine(Root, fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return path;
        }
    }

    public class AssetFileDescriptor : Java.Lang.Object
    {
        public AssetFileDescriptor(Java.IO.FileDescriptor fd, long startOffset, long length)
        {
            FileDescriptor = fd; StartOffset = startOffset; Length = length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }
        public long StartOffset { get; }
        public long Length { get; }

        /// <summary>Nothing is held open here.</summary>
        public void Close() { }
    }
}
