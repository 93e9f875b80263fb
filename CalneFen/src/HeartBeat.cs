/*
 * Drives named subscriptions from a one-second timer. Each tick adds one to every subscription's
 * elapsed count. A subscription whose count has reached its interval, and that isn't busy, has its
 * count reset and its name sent as a MessagingCenter message. Start and Stop switch the timer on
 * and off, and the subscription list is always touched under one lock. A subscription without
 * AutoReset stays busy after it fires until ResetBusyTimerSubscription clears it. One without
 * Repeat is removed after firing once.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// The app's one-second tick, running while the app is in the foreground (App.OnStart/OnResume
    /// to OnSleep). Each tick counts the subscriptions on and sends the message of each one that is
    /// due and not busy.
    /// </summary>
    public static class HeartBeat
    {
        const int TICK = 1000;

        static readonly object _locker = new object();
        static readonly List<TimerSubscription> _subscriptions = new List<TimerSubscription>();
        static Timer _timer;

        public static bool IsRunning { get; private set; }

        public static void Start()
        {
            lock (_locker)
            {
                if (IsRunning)
                    return;
                _timer = new Timer(_ => Tick(), null, TICK, TICK);
                IsRunning = true;
            }
        }

        public static void Stop()
        {
            lock (_locker)
            {
                if (!IsRunning)
                    return;
                _timer.Dispose();
                _timer = null;
                IsRunning = false;
            }
        }

        public static void AddTimerSubscription(TimerSubscription subscription)
        {
            lock (_locker)
            {
                _subscriptions.Add(subscription);
            }
        }

        public static void RemoveTimerSubscription(TimerSubscription subscription)
        {
            lock (_locker)
            {
                _subscriptions.Remove(subscription);
            }
        }

        public static TimerSubscription GetTimerSubscriptionByName(string name)
        {
            lock (_locker)
            {
                return _subscriptions.FirstOrDefault(x => x.Name == name);
            }
        }

        public static void ResetBusyTimerSubscription(TimerSubscription subscription)
        {
            // Not locked; it only clears the flag so that the subscription can fire again.
            subscription.IsBusy = false;
        }

        static void Tick()
        {
            var due = new List<TimerSubscription>();
            lock (_locker)
            {
                // A tick that arrives after Stop finds IsRunning false and does nothing.
                if (!IsRunning)
                    return;
                // Looping over a copy lets non-repeating subscriptions be removed from the live
                // list inside the loop.
                foreach (var subscription in _subscriptions.ToList())
                {
                    subscription.Elapsed++;
                    // Elapsed counts ticks, so Interval is in ticks: Interval 5 fires every fifth
                    // tick, about five seconds. A busy subscription keeps counting, so it fires on
                    // the first tick after it is reset.
                    if (subscription.Elapsed < subscription.Interval || subscription.IsBusy)
                        continue;
                    subscription.Elapsed = 0;
                    subscription.IsBusy = !subscription.AutoReset;
                    if (!subscription.Repeat)
                        _subscriptions.Remove(subscription);
                    due.Add(subscription);
                }
            }
            // Messages are sent after the lock is released, so the handlers never run while the
            // lock is held.
            foreach (var subscription in due)
            {
                MessagingCenter.Send<object>(new object(), subscription.Name);
            }
        }
    }
}
