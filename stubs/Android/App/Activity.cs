// Stand-in for Android.App.Activity (Mono.Android): a screen with its lifecycle; the base callbacks report to the application's lifecycle callbacks.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }

        public ContextThemeWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Activity : ContextThemeWrapper
    {
        ActionBar _actionBar;

        public Activity() { }

        public Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The intent that started this activity (or the last one set).</summary>
        public Intent Intent { get; set; }

        public Application Application => Application.Current;

        /// <summary>
        /// Never null here: an action bar is made on first use whatever the theme, whereas Android
        /// returns null when the window has none.
        /// </summary>
        public ActionBar ActionBar => _actionBar ?? (_actionBar = new ActionBar());

        /// <summary>
        /// Each read gives a new inflater, while Android hands back the window's one inflater.
        /// </summary>
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public bool IsFinishing { get; internal set; }

        /// <summary>Where it is in its lifecycle: created, started, resumed, paused, stopped or destroyed.</summary>
        public ActivityState State { get; internal set; }

        /// <summary>
        /// Android throws SuperNotCalledException when an override of a lifecycle callback does not
        /// call its base; this stub makes no such check, so a skipped base call only loses the
        /// dispatch to the application's callbacks.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        }

        protected virtual void OnStart()
        {
            Application.Dispatch(c => c.OnActivityStarted(this));
        }

        protected virtual void OnResume()
        {
            Application.Dispatch(c => c.OnActivityResumed(this));
        }

        protected virtual void OnPause()
        {
            Application.Dispatch(c => c.OnActivityPaused(this));
        }

        protected virtual void OnStop()
        {
            Application.Dispatch(c => c.OnActivityStopped(this));
        }

        protected virtual void OnDestroy()
        {
            Application.Dispatch(c => c.OnActivityDestroyed(this));
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        // The lifecycle calls as the system makes them (ActivityThread drives them).
        internal void PerformCreate(Bundle state) { OnCreate(state); State = ActivityState.Created; }
        internal void PerformStart() { OnStart(); State = ActivityState.Started; }
        internal void PerformResume() { OnResume(); State = ActivityState.Resumed; }
        internal void PerformPause() { OnPause(); State = ActivityState.Paused; }
        internal void PerformStop() { OnStop(); State = ActivityState.Stopped; }
        internal void PerformDestroy() { OnDestroy(); State = ActivityState.Destroyed; }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
    }

    public enum ActivityState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    public class ActionBar : Java.Lang.Object
    {
        public Android.Graphics.Drawables.Drawable Icon { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; }
        public bool DisplayShowHomeEnabled { get; private set; }
        public string Title { get; set; }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon) => Icon = icon;
        public void SetDisplayShowTitleEnabled(bool showTitle) => DisplayShowTitleEnabled = showTitle;
        public void SetDisplayShowHomeEnabled(bool showHome) => DisplayShowHomeEnabled = showHome;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}
