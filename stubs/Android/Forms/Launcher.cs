// Stand-in for the Android launcher and the device's screen: starts an app as Android does and tells the host which page is in front.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The host's hooks. <see cref="Start"/> does what Android does when the user taps the app's icon: it creates the
    /// [Application] class and calls its OnCreate, then starts the MainLauncher activity. The calling thread becomes the
    /// app's main thread; run its <see cref="MainLoop"/> to let the app work. <see cref="PageInFront"/> and
    /// <see cref="PageCameToFront"/> show what the screen shows. Pause and resume: ActivityThread.Pause()/Resume().
    /// </summary>
    public static class Launcher
    {
        static readonly List<Uri> Opened = new List<Uri>();
        static MainLoop _mainLoop;
        static Platform _platform;
        static Page _front;

        /// <summary>The app's main thread (the thread that started the app).</summary>
        public static MainLoop MainLoop => _mainLoop ?? (_mainLoop = new MainLoop(Thread.CurrentThread));

        /// <summary>The app's [Application] object.</summary>
        public static global::Android.App.Application Application { get; private set; }

        /// <summary>The page the user sees, or null before the app shows one.</summary>
        public static Page PageInFront => _platform?.PageInFront;

        /// <summary>Raised on the main thread each time another page comes to the front.</summary>
        public static event EventHandler<Page> PageCameToFront;

        /// <summary>The addresses the app opened in the browser (Device.OpenUri), oldest first.</summary>
        public static IReadOnlyList<Uri> OpenedUris { get { lock (Opened) return Opened.ToList(); } }

        /// <summary>The renderer the platform made for an element it has shown, or null.</summary>
        public static IVisualElementRenderer RendererOf(VisualElement element) => _platform?.RendererOf(element);

        /// <summary>Starts the app whose Android project is <paramref name="app"/>.</summary>
        public static void Start(Assembly app)
        {
            if (MainLoop.Thread != Thread.CurrentThread)
                _mainLoop = new MainLoop(Thread.CurrentThread);
            SynchronizationContext.SetSynchronizationContext(_mainLoop);
            var types = app.GetTypes();
            var applicationType = types.Single(t => t.IsDefined(typeof(ApplicationAttribute), false));
            Application = (global::Android.App.Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            Application.OnCreate();
            Application.StartActivity(types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        internal static void Show(Platform platform)
        {
            _platform = platform;
            MainLoop.Post(platform.Attach);
        }

        internal static void OnFrontChanged(Platform platform)
        {
            var front = platform == _platform ? platform.PageInFront : _front;
            if (front == _front)
                return;
            _front = front;
            if (front != null)
                PageCameToFront?.Invoke(platform, front);
        }

        internal static void OpenUri(Uri uri)
        {
            lock (Opened)
                Opened.Add(uri);
        }
    }
}
