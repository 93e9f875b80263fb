using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// The app's navigation: wraps the root page's INavigation. A normal push is handed to the
    /// replacement action (RootPage shows the page as the new detail); modal pages and pops go
    /// to the wrapped navigation.
    /// </summary>
    public class NavigationService : INavigation
    {
        readonly INavigation _navigation;
        readonly Action<Page, bool> _pushReplacement;

        public NavigationService(INavigation navigation, Action<Page, bool> pushReplacement)
        {
            _navigation = navigation;
            _pushReplacement = pushReplacement;
        }

        public IReadOnlyList<Page> NavigationStack => _navigation.NavigationStack;

        public IReadOnlyList<Page> ModalStack => _navigation.ModalStack;

        public void InsertPageBefore(Page page, Page before) => _navigation.InsertPageBefore(page, before);

        public Task<Page> PopAsync() => _navigation.PopAsync();

        public Task<Page> PopAsync(bool animated) => _navigation.PopAsync(animated);

        public Task<Page> PopModalAsync() => _navigation.PopModalAsync();

        public Task<Page> PopModalAsync(bool animated) => _navigation.PopModalAsync(animated);

        public Task PopToRootAsync() => _navigation.PopToRootAsync();

        public Task PopToRootAsync(bool animated) => _navigation.PopToRootAsync(animated);

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated)
        {
            if (_pushReplacement == null)
                return _navigation.PushAsync(page, animated);

            return BeginInvokeOnMainThreadAsync(() => _pushReplacement(page, animated));
        }

        public Task PushModalAsync(Page page) => _navigation.PushModalAsync(page);

        public Task PushModalAsync(Page page, bool animated) => _navigation.PushModalAsync(page, animated);

        public void RemovePage(Page page) => _navigation.RemovePage(page);

        /// <summary>
        /// Runs the action on the main thread; the task completes (or fails) when it has run.
        /// </summary>
        public static Task BeginInvokeOnMainThreadAsync(Action action)
        {
            var tcs = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(true);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }
    }
}
