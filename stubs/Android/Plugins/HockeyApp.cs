// Stand-in for HockeyApp (Android): crash and metrics registration are kept; nothing is sent anywhere.
namespace HockeyApp.Android
{
    public static class CrashManager
    {
        public static string AppId { get; private set; }

        public static void Register(global::Android.Content.Context context, string appId) => AppId = appId;
    }
}

namespace HockeyApp.Android.Metrics
{
    public static class MetricsManager
    {
        public static string AppId { get; private set; }

        public static void Register(global::Android.App.Application application, string appId) => AppId = appId;
    }
}
