/*
 * Renders the Forms RoundButton as a transparent Android ImageButton whose bitmap is loaded from
 * the element's image source. The native button is created once, on the first element change, and
 * forwards its clicks to the element's FireClick. The image is loaded whenever an element attaches
 * and reloaded whenever SourceProperty changes.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using CalneFen;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;
using Android.Graphics.Drawables;
using Android.Views;

using Mapsui.Layers;
using Mapsui.Providers;
using Mapsui.Projection;
using Mapsui.Geometries;
using Mapsui.Styles;

using XLog;
using System.Threading.Tasks;
using ImageButton = Android.Widget.ImageButton;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CalneFen.RoundButton), typeof(PridaRen.RoundButtonRenderer))]

namespace PridaRen {
		public class RoundButtonRenderer : ViewRenderer {
				static readonly Logger Log = LogManager.Default.GetLogger("RoundButtonRenderer");
				
				private RoundButton RoundButtonElement {
						get { return (RoundButton) Element; }
				}

				/// <summary>
				/// This is async void, so the caller does not wait for the image load and never
				/// sees an exception thrown by it.
				/// </summary>
				protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e) {
						base.OnElementChanged(e);
						
						if(Control == null) {
								var targetButton = new ImageButton(Context);
								targetButton.Click += TargetButton_Click;
								// A transparent background leaves only the image visible, without
								// the default button frame.
								targetButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
								SetNativeControl(targetButton);
						}

						// The image is loaded on each attach, also of another element; later
						// changes arrive through SourceProperty.
						if(e.NewElement != null) {
								if(RoundButtonElement != null && RoundButtonElement.Image != null) {
										await SetImageAsync(RoundButtonElement.Image, (int) RoundButtonElement.WidthRequest, (int) RoundButtonElement.HeightRequest, (ImageButton) Control);
								}
						}

						if(e.OldElement != null && e.NewElement == null) {
								((ImageButton) Control).Click -= TargetButton_Click;
						}
				}
				
				protected override async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
						base.OnElementPropertyChanged(sender, e);

						// Only a source change reloads the image; a change of the size requests
						// alone does not.
						if(e.PropertyName == RoundButton.SourceProperty.PropertyName) {
								await SetImageAsync(RoundButtonElement.Image, (int) RoundButtonElement.WidthRequest, (int) RoundButtonElement.HeightRequest, (ImageButton) Control);
						}
				}
				
				/// <summary>
				/// The handler is chosen by source type; a source without one (none, or another
				/// type) clears the image. The loaded bitmap is disposed right after it is handed
				/// to the button.
				/// </summary>
				async System.Threading.Tasks.Task SetImageAsync(ImageSource source, int widthRequest, int heightRequest, ImageButton targetButton) {
	
						var handler = GetHandler(source);
						
						var image = handler != null ? await handler.LoadImageAsync(source, Context) : null;
						try {
							targetButton.SetImageBitmap(image);
							targetButton.Invalidate();
						} finally	{
							// image is null when no handler was found, which is why Dispose is
							// called through the null-conditional operator.
							image?.Dispose();
						}	
				}
				
				/// <summary>
				/// The checks run Uri, then file, then stream; a null source matches none of them
				/// and yields null.
				/// </summary>
				static IImageSourceHandler GetHandler(ImageSource source) {
						IImageSourceHandler handler = null;

						if(source as UriImageSource != null)
						{
								handler = new ImageLoaderSourceHandler();
						}
						else if(source as FileImageSource != null)
						{
								handler = new FileImageSourceHandler();
						}
						else if(source as StreamImageSource != null)
						{
								handler = new StreamImagesourceHandler();
						}

						return handler;
				}
				
				/// <summary>
				/// Gives the same circular crop as Graphics.MakeRoundImage, but sized by the
				/// element's width and height requests rounded to integers: 60.4 by 60.4 gives a 60
				/// by 60 bitmap with radius 30. The source is stretched to fill that size and then
				/// disposed, so callers must not use it afterwards.
				/// </summary>
				public Bitmap GetRoundedShape(Bitmap sourceBitmap) {
						
						int targetWidth = Convert.ToInt32(Element.WidthRequest);
						int targetHeight = Convert.ToInt32(Element.HeightRequest);
						
						Bitmap targetBitmap = Bitmap.CreateBitmap(targetWidth, targetHeight, Bitmap.Config.Argb8888);
								
						Canvas canvas = new Canvas(targetBitmap);
						Android.Graphics.Path path = new Android.Graphics.Path();
						path.AddCircle(((float)targetWidth - 1) / 2,
														((float)targetHeight - 1) / 2,
														(Math.Min(((float)targetWidth), ((float)targetHeight)) / 2),
														Android.Graphics.Path.Direction.Ccw);
								
						canvas.ClipPath(path);
						canvas.DrawBitmap(sourceBitmap, 
											new Android.Graphics.Rect(0, 0, sourceBitmap.Width, sourceBitmap.Height), 
											new Android.Graphics.Rect(0, 0, targetWidth, targetHeight), null);
								
						canvas.Dispose();
						path.Dispose();
						sourceBitmap.Dispose();
						return targetBitmap;
				}
				
				/// <summary>
				/// Forwards a native tap to the Forms element; Element is cast to RoundButton
				/// because the renderer is registered for that type.
				/// </summary>
				void TargetButton_Click(object sender, EventArgs e) {
						((RoundButton) Element).FireClick();
				}
		}
}
