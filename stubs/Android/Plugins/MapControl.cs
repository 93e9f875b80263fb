// Stand-in for Mapsui.UI.Android.MapControl: the native map view; it holds the map, draws nothing, and reports its viewport ready once it has a size.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Mapsui.UI.Android
{
    public class MapControl : ViewGroup
    {
        Map _map;
        bool _viewportInitialized;

        public MapControl(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler ViewportInitialized;

        public Map Map
        {
            get => _map;
            set
            {
                _map = value;
                TryInitializeViewport();
                RefreshGraphics();
            }
        }

        public void RefreshGraphics() => Invalidate();

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            TryInitializeViewport();
        }

        void TryInitializeViewport()
        {
            if (_viewportInitialized || _map == null || Width <= 0 || Height <= 0)
                return;
            _viewportInitialized = true;
            ViewportInitialized?.Invoke(this, EventArgs.Empty);
        }
    }
}
