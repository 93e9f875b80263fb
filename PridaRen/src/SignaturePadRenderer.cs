/*
 * Connects a shared SignaturePad element to the native SignaturePad_android view. When an element
 * attaches, the native view is created once and drawn from the element's stored image, or from its
 * stroke JSON when there is no image. Later property changes redraw the view, log, or toggle
 * editing. Clear and save requests raised by the element are passed on to the native view. A save
 * writes the drawing as PNG to the cache database and back onto the element, then closes its
 * screen.
 */
using System;
using System.ComponentModel;
using System.IO;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;
using CalneFen;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CalneFen.SignaturePad), typeof(PridaRen.SignaturePadRenderer))]

namespace PridaRen
{
    public class SignaturePadRenderer : ViewRenderer<SignaturePad, SignaturePad_android>
    {
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("ChatMessageList");

        private SignaturePad_android _signaturePad;
        private IDevice _device;
        /// <summary>
        /// Display scale, read once from the resolved device and passed to every draw call.
        /// </summary>
        private float _scale;

        public SignaturePadRenderer()
        {
            // Clears the will-not-draw flag so Android still calls this view's drawing pass.
            SetWillNotDraw(false);
            _device = Resolver.Resolve<IDevice>();
            _scale = (float)_device.Display.Scale;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SignaturePad> e)
        {
            base.OnElementChanged(e);
            Log.Debug("Element changed! ");

            if (e.NewElement != null)
            {
                // The native view is built only once; a later element swap reuses it and only
                // redraws.
                if (_signaturePad == null)
                {
                    _signaturePad = new SignaturePad_android(Context, e.NewElement);
                    SetNativeControl(_signaturePad);
                }

                // A stored image takes priority over the JSON strokes, so JSON is used only when
                // no image exists.
                if (Element.DoodleImage != null)
                {
                    Control.DrawFromJsonOrImage(null, Element.DoodleImage, _scale, Android.Graphics.Color.White, Element.ChatId);
                }
                else
                {
                    Control.DrawFromJsonOrImage(Element.Doodle, null, _scale, Android.Graphics.Color.White, Element.ChatId);
                }

                // Handlers are attached to the new element and removed from the old one, so a
                // replaced element no longer drives this view.
                e.NewElement.ClearRequested += OnElementClearRequested;
                e.NewElement.SaveCacheRequested += OnSaveCacheImageRequested;
            }

            if (e.OldElement != null)
            {
                e.OldElement.ClearRequested -= OnElementClearRequested;
                e.OldElement.SaveCacheRequested -= OnSaveCacheImageRequested;
            }
        }

        protected override async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Each branch handles one bindable property; changes to any other property are ignored
            // apart from the base handling.
            if (e.PropertyName == SignaturePad.ChatIdProperty.PropertyName)
            {
                Log.Debug("Chat ID is: " + Element.ChatId.ToString());
            }
            else if (e.PropertyName == SignaturePad.DoodleImageProperty.PropertyName)
            {
                if (Element.DoodleImage != null)
                {
                    Log.Debug("Image size: " + Element.DoodleImage.Length);
                    await Control.DrawFromJsonOrImage(null, Element.DoodleImage, _scale, Android.Graphics.Color.White, Element.ChatId);
                }
            }
            else if (e.PropertyName == SignaturePad.DoodleProperty.PropertyName)
            {
                // A Doodle change also prefers the image when one is present, matching the order
                // used on attach.
                if (Element.DoodleImage != null)
                {
                    Log.Debug("Image size: " + Element.DoodleImage.Length);
                    await Control.DrawFromJsonOrImage(null, Element.DoodleImage, _scale, Android.Graphics.Color.White, Element.ChatId);
                }
                else if (Element.Doodle != null)
                {
                    await Control.DrawFromJsonOrImage(Element.Doodle, null, _scale, Android.Graphics.Color.White, Element.ChatId);
                }
                else
                {
                    Log.Debug("Doodle change but not updating!: " + e.PropertyName);
                }
            }
            else if (e.PropertyName == SignaturePad.EditableProperty.PropertyName)
            {
                // A disabled control makes OnTouchEvent return false, so drawing stops.
                Control.Enabled = Element.Editable;
            }
        }

        private void OnElementClearRequested(object sender, EventArgs e)
        {
            Control.Clear();
        }

        /// <summary>
        /// Compresses the current drawing as PNG (the quality value 100 has no effect on a lossless
        /// format), stores it under the message id, and hands the same bytes to the element before
        /// asking it to close its screen.
        /// </summary>
        private async void OnSaveCacheImageRequested(int messageId)
        {
            using (var stream = new MemoryStream())
            {
                await Control.TransparentBitmap.CompressAsync(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
                Db.Instance.SaveCacheImage(messageId, stream.ToArray());
                Element.DoodleImage = stream.ToArray();
            }
            Element.CloseScreen();
        }
    }
}
