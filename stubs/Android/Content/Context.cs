// Stand-in for Android.Content (Mono.Android): the context, intents and the resolver scheme.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    /// <summary>The app's environment: system services, assets, resources, package, and starting activities.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio";
        public const string VibratorService = "vibrator";
        public const string NotificationService = "notification";

        static readonly Dictionary<string, Java.Lang.Object> Services = new Dictionary<string, Java.Lang.Object>();

        protected Context() { }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>One instance of each system service per process, as the system server keeps them.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (Services)
            {
                if (!Services.TryGetValue(name, out var service))
                {
                    switch (name)
                    {
                        case AudioService: service = new Android.Media.AudioManager(); break;
                        case VibratorService: service = new Vibrator(); break;
                        case NotificationService: service = new Android.App.NotificationManager(); break;
                        // Only these three names are known; any other, even one Android provides,
                        // gives null here.
                        default: return null;
                    }
                    Services[name] = service;
                }
                return service;
            }
        }

        public virtual AssetManager Assets => AssetManager.Instance;

        public virtual Resources Resources => Resources.App;

        public virtual string PackageName => Android.App.Application.Context.PackageName;

        public virtual PackageManager PackageManager => PackageManager.Instance;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual void StartActivity(Intent intent) => Android.App.ActivityThread.Start(intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }

        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public Intent() { }

        public Intent(string action) { Action = action; }

        /// <summary>
        /// The context is ignored and the class alone names the activity, whereas Android also
        /// takes the package from the context.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }

        /// <summary>The activity class this intent names, or null.</summary>
        public Type ComponentType { get; set; }

        public Bundle Extras { get; private set; }

        Bundle EnsureExtras() => Extras ?? (Extras = new Bundle());

        public Intent PutExtra(string name, string value) { EnsureExtras().PutString(name, value); return this; }

        public Intent PutExtra(string name, int value) { EnsureExtras().PutInt(name, value); return this; }

        public Intent PutExtra(string name, bool value) { EnsureExtras().PutBoolean(name, value); return this; }

        public Intent PutExtra(string name, long value) { EnsureExtras().PutLong(name, value); return this; }

        public Intent PutExtras(Bundle extras) { EnsureExtras().PutAll(extras); return this; }

        public bool HasExtra(string name) => Extras != null && Extras.ContainsKey(name);

        public string GetStringExtra(string name) => Extras?.GetString(name);

        public int GetIntExtra(string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt(name, defaultValue);

        public bool GetBooleanExtra(string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean(name, defaultValue);
    }

    public static class ContentResolver
    {
        public const string SchemeAndroidResource = "android.resource";
    }
}
