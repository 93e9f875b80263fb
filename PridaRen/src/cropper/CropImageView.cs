using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace CalneFen.cropper
{
    /// <summary>
    /// The image view of the avatar cropper (layout CropImageView): shows a bitmap, turns it, and cuts out the crop window.
    /// The window keeps the 1:1 ratio of the round avatar and is the largest square centred on the image.
    /// </summary>
    public class CropImageView : FrameLayout
    {
        Bitmap mBitmap;

        public CropImageView(Context context) : base(context)
        {
        }

        public CropImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetImageBitmap(Bitmap bitmap)
        {
            mBitmap = bitmap;
            Invalidate();
        }

        /// <summary>
        /// Turns the image clockwise by the given degrees, e.g. 90 turns a 400 x 300 image into 300 x 400.
        /// </summary>
        public void RotateImage(int degrees)
        {
            var matrix = new Matrix();
            matrix.PostRotate(degrees);
            mBitmap = Bitmap.CreateBitmap(mBitmap, 0, 0, mBitmap.Width, mBitmap.Height, matrix, true);
            Invalidate();
        }

        /// <summary>
        /// The part of the image inside the crop window: 400 x 300 gives the 300 x 300 square from x = 50.
        /// </summary>
        public Bitmap GetCroppedImage()
        {
            int side = Math.Min(mBitmap.Width, mBitmap.Height);
            return Bitmap.CreateBitmap(mBitmap, (mBitmap.Width - side) / 2, (mBitmap.Height - side) / 2, side, side);
        }
    }
}
