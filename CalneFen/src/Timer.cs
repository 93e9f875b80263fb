/*
 * Calls a callback repeatedly on the thread pool, first after dueTime milliseconds and then every
 * period milliseconds, until the timer is cancelled or disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneFen
{
    public sealed class Timer : CancellationTokenSource
    {
        public bool IsDisposed { get; private set; }

        public Timer(Action<object> callback, object state,
                     int dueTime, int period)
        {
            // Because of OnlyOnRanToCompletion, cancelling during the first delay skips the loop
            // entirely.
            Task.Delay(dueTime, Token).ContinueWith(async (t, s) =>
            {
                var tuple = (Tuple<Action<object>, object>)s;

                while (!IsCancellationRequested)
                {
                    // The callback is started without being awaited, so a slow callback can
                    // overlap the next one.
                    Task.Run(() => tuple.Item1(tuple.Item2));
                    await Task.Delay(period);
                }
            }, Tuple.Create(callback, state),
            CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
        }

        protected override void Dispose(bool disposing)
        {
            IsDisposed = true;

            if (disposing)
            {
                Cancel();
            }

            base.Dispose(disposing);
        }
    }
}
