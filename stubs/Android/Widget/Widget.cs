// Stand-in for Android.Widget (Mono.Android): layouts, text views, buttons and image views that keep their state but show nothing.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// This layout arranges nothing itself: its children overlap, each laid out over the whole
    /// layout, whereas Android's LinearLayout stacks them in a row or column.
    /// </summary>
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The bitmap shown (held as given).</summary>
        public Bitmap ImageBitmap { get; private set; }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            ImageBitmap = bm;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (ImageBitmap != null && !ImageBitmap.IsRecycled)
                canvas.DrawBitmap(ImageBitmap, 0f, 0f, null);
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
