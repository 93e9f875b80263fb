// Stand-in for Android.App.Application (Mono.Android): the process's application object and its activity lifecycle callbacks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        static Application _current;
        readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
            _current = this;
            CreateAppFolders();
        }

        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _current = this;
            CreateAppFolders();
        }

        /// <summary>Android makes the app's files folder before it starts the app; here .NET maps Personal and ApplicationData to folders under HOME.</summary>
        static void CreateAppFolders()
        {
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData, System.Environment.SpecialFolderOption.Create);
        }

        /// <summary>The application context: the application object created last (a plain one when none was created).</summary>
        public static Context Context => _current ?? new Application();

        internal static Application Current => (Application)Context;

        /// <summary>Lower-cased name of the app's assembly, as a package name derived from the project.</summary>
        public override string PackageName => GetType() == typeof(Application) ? "app" : GetType().Assembly.GetName().Name.ToLowerInvariant();

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (_callbacks) _callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (_callbacks) _callbacks.Remove(callback);
        }

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] callbacks;
            lock (_callbacks) callbacks = _callbacks.ToArray();
            foreach (var callback in callbacks)
                call(callback);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }
}
