/*
 * Android page renderer for the Forms circle cropper: it inflates a layout holding a crop view, a
 * rotate button and a crop button, and lays that layout over the whole page. When the Forms
 * element's Image bytes change, they are decoded and shown with a fade-in. Pressing crop encodes
 * the cropped bitmap as PNG and writes it back to the element's CroppedImage as a Base64 string.
 * Until an image arrives, the crop view shows a placeholder drawable.
 */
using System;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using CalneFen.cropper;
using Android.Runtime;
using System.ComponentModel;
using CalneFen;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CalneFen.cropper.CircleCropperView), typeof(PridaRen.CircleImageCropperRenderer))]

namespace PridaRen
{
    [Preserve(AllMembers = true)]
    public class CircleImageCropperRenderer : PageRenderer
    {
        static readonly int DEFAULT_ASPECT_RATIO_VALUES = 1;
        static readonly int ROTATE_NINETY_DEGREES = 90;
        static readonly string ASPECT_RATIO_X = "ASPECT_RATIO_X";
        static readonly string ASPECT_RATIO_Y = "ASPECT_RATIO_Y";
        static readonly int ON_TOUCH = 1;
        View view;
        Android.App.Activity activity;
        CropImageView cropImageView;
        public LinearLayout buttonBar;

        public CircleCropperView FormsElement => (CircleCropperView)Element;

        GestureDetector _gestureDetector;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);

            // The UI is built only when a new element is attached with no old one; a swap between
            // elements or a detach leaves things as they are.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            try
            {
                // Order matters: SetupUserInterface creates view, which AddView then adds.
                SetupUserInterface();
                SetupEventHandlers();
                AddView(view);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Image changes are handled; a null, empty or undecodable byte array leaves the
            // current picture in place.
            if (e.PropertyName == CircleCropperView.ImageProperty.PropertyName)
            {
                var imageBytes = ((CircleCropperView)Element).Image;
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    var bmp = Android.Graphics.BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    if (bmp != null)
                    {
                        cropImageView.SetImageBitmap(bmp);
                        cropImageView.Alpha = 1;
                        // fade in animation

                        Android.Views.Animations.Animation image_animation = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.fade_in);
                        cropImageView.StartAnimation(image_animation);
                    }
                }
            }
        }

        void SetupUserInterface()
        {
            activity = Context as Android.App.Activity;
            var inflater = activity.LayoutInflater;
            // Inflated with attachToRoot false because the renderer adds the view itself in
            // OnElementChanged.
            view = inflater.Inflate(Resource.Layout.CircleImageView, this, false);
            cropImageView = (CropImageView)view.FindViewById(Resource.Id.CropImageView);
            buttonBar = (LinearLayout)view.FindViewById(Resource.Id.buttonbar);
            var rotateButton = (Button)view.FindViewById(Resource.Id.Button_rotate);
            rotateButton.Click += delegate
            {
                // Each press turns the image another 90 degrees.
                cropImageView.RotateImage(ROTATE_NINETY_DEGREES);
            };

            var btn_use = (Button)view.FindViewById(Resource.Id.Button_crop);
            btn_use.Click += delegate
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    var bitmap = cropImageView.GetCroppedImage();
                    // PNG is lossless, so the quality value of 100 has no effect; the Base64 text
                    // is what the Forms side reads back.
                    bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
                    FormsElement.CroppedImage = Convert.ToBase64String(stream.ToArray());
                }
            };

            // Placeholder avatar shown until the element supplies Image bytes.
            cropImageView.SetImageBitmap(Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.addavatar));
        }

        /// <summary>
        /// Returns true from each bool callback, which tells the gesture detector the event is
        /// consumed; the long-press and show-press callbacks do nothing.
        /// </summary>
        private class MyGestureListener : Java.Lang.Object, GestureDetector.IOnGestureListener
        {
            LinearLayout buttonBar;
            Android.Content.Context context;
            public MyGestureListener(Android.Content.Context context, LinearLayout buttonBar)
            {
                this.buttonBar = buttonBar;
            }

            public bool OnDown(MotionEvent e)
            {
                return true;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                return true;
            }

            public void OnLongPress(MotionEvent e)
            {
            }

            public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {
                return true;
            }

            public void OnShowPress(MotionEvent e)
            {
            }

            public bool OnSingleTapUp(MotionEvent e)
            {
                return true;
            }
        }

        void SetupEventHandlers()
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            // Force a layout.
            int msw = MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly);
            int msh = MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly);

            // Position and lay out content.
            view.Measure(msw, msh);
            view.Layout(0, 0, r - l, b - t);
        }
    }
}
