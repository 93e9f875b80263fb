// Stand-in for the Android system's activity manager: starts activities (create, start, resume), keeps the back stack, pauses and finishes them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace Android.App
{
    /// <summary>
    /// The host's hooks: <see cref="Start"/> launches an activity as an intent would, <see cref="Pause"/>/<see cref="Resume"/>
    /// send the front activity to the background and back, <see cref="Back"/> presses Back. Like the system, a start asked for
    /// while an activity is in a lifecycle call runs after that call returns.
    /// </summary>
    public static class ActivityThread
    {
        static readonly object Gate = new object();
        static readonly List<Activity> Stack = new List<Activity>();
        static readonly Queue<Action> Pending = new Queue<Action>();
        static bool _running;

        /// <summary>The activities in the back stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities { get { lock (Gate) return Stack.ToArray(); } }

        /// <summary>The activity in front, or null.</summary>
        public static Activity Current { get { lock (Gate) return Stack.LastOrDefault(); } }

        public static void Start(Intent intent)
        {
            // Only an intent that names its class can start: one with just an action always throws
            // here, while Android would resolve it through the intent filters of the installed
            // activities.
            if (intent.ComponentType == null)
                throw new ActivityNotFoundException("No activity found to handle " + intent.Action);
            Post(() => Launch(intent));
        }

        public static void Pause() => Post(() =>
        {
            var top = Current;
            if (top != null && top.State == ActivityState.Resumed)
            {
                top.PerformPause();
                top.PerformStop();
            }
        });

        public static void Resume() => Post(() =>
        {
            var top = Current;
            if (top != null && top.State == ActivityState.Stopped)
                top.PerformStart();
            if (top != null && (top.State == ActivityState.Started || top.State == ActivityState.Paused))
                top.PerformResume();
        });

        public static void Back() => Post(() => Current?.OnBackPressed());

        internal static void Finish(Activity activity) => Post(() => Remove(activity));

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => Post(() =>
        {
            var manager = activity.PackageManager;
            var results = new Android.Content.PM.Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
            {
                if (manager.CheckPermission(permissions[i]) != Android.Content.PM.Permission.Granted)
                    manager.SetPermission(permissions[i], Android.Content.PM.PackageManager.UserAnswer(permissions[i]));
                results[i] = manager.CheckPermission(permissions[i]);
            }
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
        });

        static void Launch(Intent intent)
        {
            var previous = Current;
            if (previous != null && previous.State == ActivityState.Resumed)
                previous.PerformPause();

            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            activity.Intent = intent;
            lock (Gate) Stack.Add(activity);
            activity.PerformCreate(null);
            if (activity.State != ActivityState.Created)
                return;
            activity.PerformStart();
            activity.PerformResume();

            if (previous != null && previous.State == ActivityState.Paused)
            {
                previous.PerformStop();
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    Remove(previous);
            }
        }

        static void Remove(Activity activity)
        {
            bool wasTop;
            lock (Gate)
            {
                if (!Stack.Contains(activity))
                    return;
                wasTop = Stack.Last() == activity;
            }
            if (activity.State == ActivityState.Resumed)
                activity.PerformPause();
            if (activity.State == ActivityState.Paused || activity.State == ActivityState.Started)
                activity.PerformStop();
            activity.IsFinishing = true;
            activity.PerformDestroy();
            lock (Gate) Stack.Remove(activity);

            var next = Current;
            if (wasTop && next != null)
            {
                if (next.State == ActivityState.Stopped)
                    next.PerformStart();
                next.PerformResume();
            }
        }

        /// <summary>
        /// Queued work runs at once on whichever thread posts first, not on a main looper as in
        /// Android; a Post made from inside a running action only queues, so it runs after that
        /// action returns.
        /// </summary>
        static void Post(Action action)
        {
            lock (Gate)
            {
                Pending.Enqueue(action);
                if (_running)
                    return;
                _running = true;
            }
            try
            {
                while (true)
                {
                    Action next;
                    lock (Gate)
                    {
                        if (Pending.Count == 0)
                            return;
                        next = Pending.Dequeue();
                    }
                    next();
                }
            }
            finally
            {
                lock (Gate)
                {
                    _running = false;
                    Pending.Clear();
                }
            }
        }
    }

}

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}
