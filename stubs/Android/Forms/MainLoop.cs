// Stand-in for the Android main thread's looper: one queue of work (posts, delayed posts, await continuations) run on the thread that started the app.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The app's main thread. The thread that starts the app becomes it: Device.BeginInvokeOnMainThread, timers and the
    /// continuations of awaits made on it are queued here and run, in order, while that thread runs the loop
    /// (<see cref="RunUntil"/>, <see cref="RunFor"/>).
    /// </summary>
    public sealed class MainLoop : SynchronizationContext
    {
        readonly object _gate = new object();
        readonly List<(DateTime Due, long Seq, SendOrPostCallback Callback, object State)> _queue = new List<(DateTime, long, SendOrPostCallback, object)>();
        long _seq;

        public MainLoop(Thread thread)
        {
            Thread = thread;
        }

        /// <summary>The main thread.</summary>
        public Thread Thread { get; }

        public bool IsMainThread => Thread.CurrentThread == Thread;

        public override SynchronizationContext CreateCopy() => this;

        public override void Post(SendOrPostCallback d, object state) => PostAt(DateTime.UtcNow, d, state);

        public void Post(Action action) => Post(_ => action(), null);

        public void PostDelayed(TimeSpan delay, Action action) => PostAt(DateTime.UtcNow + delay, _ => action(), null);

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, null);
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        void PostAt(DateTime due, SendOrPostCallback d, object state)
        {
            lock (_gate)
            {
                var item = (due, _seq++, d, state);
                var i = _queue.FindIndex(q => q.Due > due);
                _queue.Insert(i < 0 ? _queue.Count : i, item);
                Monitor.PulseAll(_gate);
            }
        }

        /// <summary>
        /// Runs the queued work on the main thread until <paramref name="done"/> holds (checked before each piece of work)
        /// or the timeout passes. Returns whether it holds. An exception thrown by the work ends the run, as it would end the app.
        /// </summary>
        public bool RunUntil(Func<bool> done, TimeSpan timeout)
        {
            if (!IsMainThread)
                throw new InvalidOperationException("The main loop runs on the thread that started the app.");
            var end = timeout == Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.UtcNow + timeout;
            while (true)
            {
                if (done())
                    return true;
                SendOrPostCallback callback;
                object state;
                lock (_gate)
                {
                    while (true)
                    {
                        var now = DateTime.UtcNow;
                        if (_queue.Count > 0 && _queue[0].Due <= now)
                            break;
                        if (now >= end)
                            return done();
                        var next = _queue.Count > 0 && _queue[0].Due < end ? _queue[0].Due : end;
                        Monitor.Wait(_gate, next - now < TimeSpan.FromMinutes(1) ? next - now : TimeSpan.FromMinutes(1));
                    }
                    (_, _, callback, state) = _queue[0];
                    _queue.RemoveAt(0);
                }
                callback(state);
            }
        }

        /// <summary>Runs the queued work for the given time.</summary>
        public void RunFor(TimeSpan time) => RunUntil(() => false, time);

        /// <summary>Runs until <paramref name="stop"/> is cancelled (the example's loop).</summary>
        public void Run(CancellationToken stop)
        {
            using (stop.Register(() => Post(_ => { }, null)))
                RunUntil(() => stop.IsCancellationRequested, Timeout.InfiniteTimeSpan);
        }
    }
}
