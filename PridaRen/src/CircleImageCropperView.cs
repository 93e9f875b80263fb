/*
 * Android LinearLayout that fills itself with the circle cropper layout on construction, whichever
 * of the three standard view constructors is used, and measures itself at the size its parent
 * allows.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PridaRen
{
    public class CircleImageCropperView : LinearLayout
    {
        public CircleImageCropperView(Context context) : base(context)
        {
            Initialize();
        }

        public CircleImageCropperView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CircleImageCropperView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.CircleImageView, this);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // GetDefaultSize gives the spec size for AT_MOST and EXACTLY specs and the padded
            // minimum for UNSPECIFIED; base.OnMeasure then measures the children.
            int height = View.GetDefaultSize(SuggestedMinimumHeight + PaddingTop + PaddingBottom, heightMeasureSpec);
            int width = View.GetDefaultSize(SuggestedMinimumWidth + PaddingLeft + PaddingRight, widthMeasureSpec);
            SetMeasuredDimension(width, height);

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
