// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: the device services Xamarin.Forms asks of the Android platform, and the registration of renderers and dependencies.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Loader;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.Dependency(typeof(ResourcesProvider))]

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>The context Forms was initialised with (the activity).</summary>
        [Obsolete("Use a renderer's own Context.")]
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices(Launcher.MainLoop);
            Device.Info = new AndroidDeviceInfo();
            // Always Phone; Android's Forms.Init picks Tablet when the smallest screen width is
            // 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            // A page's DisplayAlert: the user taps its button (the accept button when it has two).
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName, (page, alert) => alert.SetResult(alert.Accept != null));
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient Http = new HttpClient();

        readonly MainLoop _loop;

        public AndroidPlatformServices(MainLoop loop)
        {
            _loop = loop;
        }

        public bool IsInvokeRequired => !_loop.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light; on Android this follows the system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(action);

        public Ticker CreateTicker() => new LoopTicker();

        /// <summary>The assemblies of this app's process (the load context the platform itself was loaded in).</summary>
        public Assembly[] GetAssemblies()
        {
            // Android's returns every assembly of the app domain; here assemblies loaded in
            // another load context are left out.
            var context = AssemblyLoadContext.GetLoadContext(typeof(AndroidPlatformServices).Assembly);
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => AssemblyLoadContext.GetLoadContext(a) == context).ToArray();
        }

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>Android's text sizes, in scaled pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();

        /// <summary>Android would open the browser: the address is recorded (<see cref="Launcher.OpenedUris"/>).</summary>
        public void OpenUriAction(Uri uri) => Launcher.OpenUri(uri);

        /// <summary>Calls the callback on the main thread after each interval while it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            _loop.PostDelayed(interval, () =>
            {
                if (callback())
                    StartTimer(interval, callback);
            });
        }

        public void QuitApplication() => (Forms.Context as global::Android.App.Activity)?.Finish();

        /// <summary>The native views draw nothing, so they take no room.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    /// <summary>The screen of the device (the system's display metrics), in pixels and in device-independent units.</summary>
    sealed class AndroidDeviceInfo : DeviceInfo
    {
        readonly global::Android.Util.DisplayMetrics _metrics = global::Android.Content.Res.Resources.System.DisplayMetrics;

        public AndroidDeviceInfo()
        {
            // Set once from the metrics at construction; Android updates it when the device
            // configuration changes, so a later rotation is not seen here.
            CurrentOrientation = _metrics.HeightPixels >= _metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

        public override double ScalingFactor => _metrics.Density;
    }

    /// <summary>The Android text styles Device.Styles names.</summary>
    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var styles = new ResourceDictionary();
            Add(styles, Device.Styles.TitleStyleKey, NamedSize.Title);
            Add(styles, Device.Styles.SubtitleStyleKey, NamedSize.Subtitle);
            Add(styles, Device.Styles.BodyStyleKey, NamedSize.Body);
            Add(styles, Device.Styles.CaptionStyleKey, NamedSize.Caption);
            Add(styles, Device.Styles.ListItemTextStyleKey, NamedSize.Medium);
            Add(styles, Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small);
            return styles;
        }

        static void Add(ResourceDictionary styles, string key, NamedSize size)
        {
            styles[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) } } };
        }
    }

    /// <summary>The animation clock: signals every 16 ms on the main thread while enabled.</summary>
    sealed class LoopTicker : Ticker
    {
        bool _enabled;

        protected override void EnableTimer()
        {
            if (_enabled)
                return;
            _enabled = true;
            Launcher.MainLoop.PostDelayed(TimeSpan.FromMilliseconds(16), Tick);
        }

        protected override void DisableTimer() => _enabled = false;

        void Tick()
        {
            if (!_enabled)
                return;
            SendSignals();
            if (_enabled)
                Launcher.MainLoop.PostDelayed(TimeSpan.FromMilliseconds(16), Tick);
        }
    }

    /// <summary>The app's store for cached downloads: a folder in the app's files folder.</summary>
    sealed class AppStorage : IIsolatedStorageFile
    {
        static string Root => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".isolated-storage");

        static string Full(string path) => Path.Combine(Root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
