using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PridaRen;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// The start: on a fresh phone the app (MainApplication, SplashActivity, MainActivity, App, RootPage) shows the
    /// walkthrough; when the user has gone through it, the login page, as the app is not configured.
    /// </summary>
    public class StartTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        [Fact]
        public void AFreshAppShowsTheWalkthroughAndThenLogin() => AppProcess.Run(FreshStart);

        static void FreshStart()
        {
            var family = Family.NewBackend();
            try
            {
                var fronts = new List<Page>();
                Launcher.PageCameToFront += (sender, page) => fronts.Add(page);

                Launcher.Start(typeof(MainApplication).Assembly);
                var loop = Launcher.MainLoop;

                Assert.True(loop.RunUntil(() => Launcher.PageInFront is Walkthrough, Wait), "front: " + Launcher.PageInFront);
                var walkthrough = (Walkthrough)Launcher.PageInFront;
                // The user reads the first step for a while; the walkthrough stays in front.
                loop.RunFor(TimeSpan.FromSeconds(2));
                Assert.Same(walkthrough, Launcher.PageInFront);

                // Next, Next, Finished.
                foreach (var step in walkthrough.Children.ToList())
                {
                    Assert.Same(step, walkthrough.CurrentPage);
                    ((IButtonController)step.Descendants().OfType<Button>().Single()).SendClicked();
                    loop.RunFor(TimeSpan.FromMilliseconds(200));
                }

                Assert.True(loop.RunUntil(() => Launcher.PageInFront is Login, Wait), "front: " + Launcher.PageInFront);
                Assert.Equal(new[] { typeof(Walkthrough), typeof(Login) }, fronts.Select(p => p.GetType()).Where(t => t == typeof(Walkthrough) || t == typeof(Login)));
            }
            finally
            {
                // Not on the app's main thread: the stop's continuations must not wait for its loop.
                family.Stop();
            }
        }
    }
}
