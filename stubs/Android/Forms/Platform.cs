// Stand-in for Xamarin.Forms.Platform.Android's Platform: shows the app's pages (main page, flyout detail, navigation and modal stacks), sends them Appearing/Disappearing and creates their registered renderers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The activity's content. It answers the app's modal navigation (the Application's navigation ends here) and follows
    /// main page, flyout and navigation page changes. A page on screen gets Appearing, a page that leaves it Disappearing,
    /// and each element shown gets the renderer registered for its type (SetElement), laid out at the screen's size, as on the device.
    /// </summary>
    public sealed class Platform : INavigation
    {
        static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        readonly Context _context;
        readonly Application _application;
        readonly List<Page> _modals = new List<Page>();
        readonly ConditionalWeakTable<object, object> _seen = new ConditionalWeakTable<object, object>();
        Page _mainPage;

        internal Platform(Context context, Application application)
        {
            _context = context;
            _application = application;
            _mainPage = application.MainPage;
            application.NavigationProxy.Inner = this;
            application.PropertyChanged += OnApplicationPropertyChanged;
        }

        /// <summary>True once the activity's window shows the content.</summary>
        internal bool IsAttached { get; private set; }

        /// <summary>The page the user sees: the top modal page or the main page, down through flyout details and navigation stacks.</summary>
        internal Page PageInFront => IsAttached ? Front(Top) : null;

        Page Top => _modals.Count > 0 ? _modals[_modals.Count - 1] : _mainPage;

        static Page Front(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout: return Front(flyout.Detail);
                case NavigationPage navigation: return Front(navigation.CurrentPage);
                default: return page;
            }
        }

        internal void Attach()
        {
            if (IsAttached)
                return;
            IsAttached = true;
            Show(Top);
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Application.MainPage) || _application.MainPage == _mainPage)
                return;
            var old = Top;
            _mainPage = _application.MainPage;
            _modals.Clear();
            if (!IsAttached)
                return;
            old?.SendDisappearing();
            Show(_mainPage);
        }

        /// <summary>The page is now on screen: its elements get their renderers, the host hears of the page in front, and it appears.</summary>
        void Show(Page page)
        {
            if (page == null)
                return;
            Render(page);
            Launcher.OnFrontChanged(this);
            Appear(page);
        }

        static void Appear(Page page)
        {
            if (page == null)
                return;
            page.SendAppearing();
            if (page is FlyoutPage flyout)
            {
                Appear(flyout.Flyout);
                Appear(flyout.Detail);
            }
        }

        bool IsOnScreen(Page page)
        {
            if (page == null || !IsAttached)
                return false;
            if (page == Top)
                return true;
            switch (page.Parent)
            {
                case FlyoutPage flyout: return (flyout.Detail == page || flyout.Flyout == page) && IsOnScreen(flyout);
                case NavigationPage navigation: return navigation.CurrentPage == page && IsOnScreen(navigation);
                case CarouselPage carousel: return carousel.CurrentPage == page && IsOnScreen(carousel);
                case TabbedPage tabbed: return tabbed.CurrentPage == page && IsOnScreen(tabbed);
                default: return false;
            }
        }

        /// <summary>Creates the renderers of the element and everything below it, and follows what is added later.</summary>
        void Render(Element root)
        {
            if (!_seen.TryGetValue(root, out _))
                root.DescendantAdded += (s, e) => Render(e.Element);
            foreach (var element in new[] { root }.Concat(root.Descendants()).ToList())
            {
                if (_seen.TryGetValue(element, out _))
                    continue;
                _seen.Add(element, CreateRenderer(element));
                switch (element)
                {
                    case NavigationPage navigation: Follow(navigation); break;
                    case FlyoutPage flyout: Follow(flyout); break;
                    case ListView list: Follow(list); break;
                    case CarouselPage carousel: Follow(carousel); break;
                }
            }
        }

        /// <summary>The renderer made for the element when it was shown, or null.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        object CreateRenderer(Element element)
        {
            if (!(element is VisualElement visual))
                return element;
            visual.IsPlatformEnabled = true;
            var type = Internals.Registrar.Registered.GetHandlerTypeForObject(visual);
            if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type))
                return element;
            var renderer = Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visual, _context);
            renderer.SetElement(visual);
            visual.SetValue(RendererProperty, renderer);
            // The native view is laid out on a later pass of the main loop (after the page appeared), at the screen's size.
            var screen = global::Android.Content.Res.Resources.System.DisplayMetrics;
            if (renderer is global::Android.Views.View view)
                Launcher.MainLoop.Post(() => view.Layout(0, 0, screen.WidthPixels, screen.HeightPixels));
            return renderer;
        }

        void Follow(NavigationPage navigation)
        {
            navigation.Pushed += (s, e) =>
            {
                Render(e.Page);
                if (!IsOnScreen(e.Page))
                    return;
                var stack = navigation.Navigation.NavigationStack;
                if (stack.Count > 1)
                    stack[stack.Count - 2].SendDisappearing();
                Launcher.OnFrontChanged(this);
                e.Page.SendAppearing();
            };
            navigation.Popped += (s, e) => Uncover(navigation, e.Page);
            navigation.PoppedToRoot += (s, e) => Uncover(navigation, ((PoppedToRootEventArgs)e).PoppedPages.LastOrDefault());
        }

        void Uncover(NavigationPage navigation, Page gone)
        {
            if (!IsOnScreen(navigation))
                return;
            gone?.SendDisappearing();
            Launcher.OnFrontChanged(this);
            navigation.CurrentPage?.SendAppearing();
        }

        void Follow(FlyoutPage flyout)
        {
            Page old = null;
            flyout.PropertyChanging += (s, e) =>
            {
                if (e.PropertyName == nameof(FlyoutPage.Detail))
                    old = flyout.Detail;
                else if (e.PropertyName == nameof(FlyoutPage.Flyout))
                    old = flyout.Flyout;
            };
            flyout.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(FlyoutPage.Detail) && e.PropertyName != nameof(FlyoutPage.Flyout))
                    return;
                var page = e.PropertyName == nameof(FlyoutPage.Detail) ? flyout.Detail : flyout.Flyout;
                if (page == null || page == old)
                    return;
                Render(page);
                if (!IsOnScreen(flyout))
                    return;
                old?.SendDisappearing();
                Launcher.OnFrontChanged(this);
                Appear(page);
            };
        }

        /// <summary>A carousel's child that slides into view appears and the one that slides out disappears (the view pager attaches and detaches their views).</summary>
        void Follow(CarouselPage carousel)
        {
            ContentPage old = null;
            carousel.PropertyChanging += (s, e) => old = e.PropertyName == nameof(CarouselPage.CurrentPage) ? carousel.CurrentPage : old;
            carousel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(CarouselPage.CurrentPage) || carousel.CurrentPage == old || !IsOnScreen(carousel))
                    return;
                old?.SendDisappearing();
                carousel.CurrentPage?.SendAppearing();
            };
        }

        /// <summary>A list shows its rows: each row's view gets its renderers and the row appears, also for rows added later.</summary>
        void Follow(ListView list)
        {
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var shown = new HashSet<Cell>();
            void RenderRows()
            {
                foreach (var cell in rows.OfType<ViewCell>().ToList())
                    if (cell.View != null)
                    {
                        Render(cell.View);
                        if (shown.Add(cell))
                            cell.SendAppearing();
                    }
            }
            ((INotifyCollectionChanged)rows).CollectionChanged += (s, e) => RenderRows();
            RenderRows();
        }

        public IReadOnlyList<Page> ModalStack => _modals.ToList();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

        public Task PushModalAsync(Page modal, bool animated)
        {
            var covered = Top;
            _modals.Add(modal);
            if (IsAttached)
            {
                covered?.SendDisappearing();
                Show(modal);
            }
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            if (_modals.Count == 0)
                return Task.FromResult<Page>(null);
            var modal = _modals[_modals.Count - 1];
            _modals.RemoveAt(_modals.Count - 1);
            if (IsAttached)
            {
                modal.SendDisappearing();
                Launcher.OnFrontChanged(this);
                Top?.SendAppearing();
            }
            return Task.FromResult(modal);
        }

        // The app's own navigation goes to its NavigationPage; the Application hands only modal navigation to the platform.
        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore needs a NavigationPage: the platform itself takes only modal pages.");

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync needs a NavigationPage: the platform itself takes only modal pages.");

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync needs a NavigationPage: the platform itself takes only modal pages.");

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync needs a NavigationPage: the platform itself takes only modal pages.");

        public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage needs a NavigationPage: the platform itself takes only modal pages.");
    }
}
