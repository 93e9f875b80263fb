/*
 * Renders the Forms CustomMap as a Mapsui map view on Android and draws one pin marker for each
 * whereabouts entry. OnElementChanged creates the native MapControl over the Forms map's own Map
 * and reports viewport initialization back to it. When KidsWhereAbouts changes, SetMarkers
 * rebuilds the marker layer on the main thread. Each marker is a pin drawable with the person's
 * icon, scaled and cropped to a circle, composed into a bitmap, compressed to PNG and registered
 * in Mapsui's BitmapRegistry. The view is then centred on the first marker.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Mapsui.Layers;
using Mapsui.Providers;
using Mapsui.Projection;
using Mapsui.Geometries;
using Mapsui.Styles;

using Android.Graphics;
using Android.Graphics.Drawables;

using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

using XLog;

using CalneFen;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CalneFen.CustomMap), typeof(PridaRen.CustomMapRenderer))]

namespace PridaRen {
		public class CustomMapRenderer : ViewRenderer<CustomMap, Mapsui.UI.Android.MapControl> {
				
				static readonly Logger Log = LogManager.Default.GetLogger("CustomMapRenderer");
				
				Layer _markerLayer;
				Mapsui.UI.Android.MapControl mapControl;
				CustomMap formsMapControl;
				MapMode _mapMode;
				
				CustomMap FormsMap { get { return Element; } }
				bool _init = true;
				
				string imgSelect = "1105-finger-drag-toolbar";
				string imgEdit = "789-map-location";
				string imgInsert = "789-map-location";
				string imgDelete = "711-trash";
				
				public CustomMapRenderer() {}

				public CustomMapRenderer(IntPtr handle, Android.Runtime.JniHandleOwnership jni) {}
				
				public MapMode MapMode {
						get { return FormsMap.MapMode; }
						set { FormsMap.MapMode = value; }
				}
				
				protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<CustomMap> e) {
						base.OnElementChanged(e);
						
						try {
								// The native control is built only for the first element attached,
								// and it shares that element's Map object, so layers the Forms
								// side adds show here too.
								if(formsMapControl == null && e.NewElement != null) {
										formsMapControl = e.NewElement;
										
										if(mapControl == null) {
												mapControl = new Mapsui.UI.Android.MapControl(Context, null);
												mapControl.Map = formsMapControl.Map;
												
												// Once the viewport exists, the Forms map is told it
												// is initialized, and ViewChanged(true) forces a
												// view update.
												mapControl.ViewportInitialized += (sender, evt) => {
								
														FormsMap.SetMapInitialized();
								
														mapControl.Map.ViewChanged(true);
														
												};
												
												SetNativeControl(mapControl);
										}
								}
								
								if(e.NewElement == null && e.OldElement != null) {
										mapControl.Map.Layers.Clear();
										mapControl.Dispose();
										mapControl = null;
								}
								
						} catch(Exception) {
								Log.Error("Error in custommaprenderer");
						}
				}
				
				protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
						base.OnElementPropertyChanged(sender, e);
						
						// Only a change of KidsWhereAbouts rebuilds the markers; other property
						// changes are left to the base renderer.
						if(e.PropertyName == CustomMap.KidsWhereAboutsProperty.PropertyName) {
								SetMarkers(FormsMap.KidsWhereAbouts);
								
						}
				}
				
				public void SetMarkers(ObservableCollection<WhereAbouts> kidsWhereAbouts) {
						
						// All layer and view work runs on the main thread. The lambda is async
						// void, so its exceptions are caught inside it and only logged.
						Device.BeginInvokeOnMainThread(async () => {
								try {
										// count is read once, and each pass removes the layer now
										// at index 1, so every layer but the first goes: with 4
										// layers, 3 passes leave only layer 0. The old marker
										// layer is among those removed and is re-added below.
										for(int count = mapControl.Map.Layers.Count, i = 1; i < count; i++) {
												mapControl.Map.Layers.Remove(mapControl.Map.Layers[1]);
										}
										
										// The same Layer object is reused across calls; only its
										// data source is swapped.
										if(_markerLayer == null) _markerLayer = new Layer();
										
										Features features = new Features();
										
										foreach(WhereAbouts whereabout in kidsWhereAbouts) {
												try {
														await GetBitmap(new CircleImage());
														
														// The pin bitmap is 30 by 32 dp converted to pixels
														// for the display, which is 60 by 64 px at density
														// 2.
														int width = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 30, Resources.DisplayMetrics);
														int height = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 32, Resources.DisplayMetrics);
														
														using(Bitmap bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888)) {
														
																using(Canvas canvas = new Canvas(bitmap)) {
																
																		using(Paint paint = new Paint(PaintFlags.AntiAlias)) {
																				paint.Color = Android.Graphics.Color.Argb(210, 204, 222, 204);
																				
																				using(Drawable pin = Resources.GetDrawable(Resource.Drawable.marker)) {

																						pin.SetBounds(0, 0, width, height);
																						pin.Draw(canvas);
																						
																						// The icon is shrunk to fit within 28 dp and drawn
																						// at a 3 px offset over the pin.
																						int scale = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 28, Resources.DisplayMetrics);
																						
																						Bitmap sourceBM;
										
																						// An entry without its own icon gets the app icon
																						// resource instead.
																						if(whereabout.Icon != null) {
																								Bitmap sourceBitmap = await GetBitmap(whereabout.Icon);
																								sourceBM = scaleDown(sourceBitmap, scale, true);
																								canvas.DrawBitmap(GetCircular(sourceBM, 20), 3, 3, paint);
																						}
																						else {
																								Bitmap sourceBitmap = await BitmapFactory.DecodeResourceAsync(Resources, Resource.Drawable.icon);
																								sourceBM = scaleDown(sourceBitmap, scale, true);  
																								canvas.DrawBitmap(GetCircular(sourceBM, 20), 3, 3, paint);

																						}
																				}
																		}
																}
																
																if(whereabout.Accuracy > 0) {
																		FormsMap.AddAccuracyPolygon(whereabout.Location.ToPoint(), whereabout.Accuracy);
																}
														
																// The bitmap is disposed when this using block ends;
																// CreateMarker has already compressed it into a PNG
																// stream by then, so the marker does not depend on
																// it.
																features.Add(CreateMarker(whereabout.Location, bitmap));
														}
												} catch(Exception) {
														// A failing entry, including one whose image source
														// GetBitmap cannot handle, is logged and skipped;
														// the other markers are still built.
														Log.Error("Could not set marker");
												}
										}
										
										// If no marker was built, the layer is not re-added, which
										// leaves only the first layer on the map.
										if(features.Count > 0) {
												var memoryProvider = new MemoryProvider(features) {
														CRS = "EPSG:4326"
												};
												
												// The replaced markers' bitmaps leave Mapsui's registry.
												if(_markerLayer.DataSource is MemoryProvider replaced) {
														foreach(SymbolStyle style in replaced.Features.SelectMany(f => f.Styles).OfType<SymbolStyle>()) {
																BitmapRegistry.Instance.Unregister(style.BitmapId);
														}
												}
												// The old provider has to be inspected before this
												// assignment replaces it, or its bitmap ids could no
												// longer be reached.
												_markerLayer.DataSource = memoryProvider;
												
												mapControl.Map.Layers.Add(_markerLayer);

												// The first feature's X and Y are taken as longitude
												// and latitude and converted to spherical Mercator
												// for the viewport centre.
												Mapsui.Geometries.Point point = SphericalMercator.FromLonLat(((Mapsui.Geometries.Point)features[0].Geometry).X, ((Mapsui.Geometries.Point)features[0].Geometry).Y);
												mapControl.Map.Viewport.Center = point;
												mapControl.RefreshGraphics();
												mapControl.Map.ViewChanged(true);
										}
										
								} catch(Exception ex) {
										Log.Error("Error setting marker: " + ex.InnerException);
								}
						});
				}
				
				
				
				/// <summary>
				/// The output is a square the size of the shorter side, so a 40 by 28 bitmap gives
				/// 28 by 28. A white circle of that diameter is painted first, and SrcIn then keeps
				/// source pixels only inside the circle, giving a round crop of the source's
				/// top-left square.
				/// </summary>
				public static Bitmap GetCircular(Bitmap bm, int cornerRadiusPx) {
						int width = bm.Width;
						int height = bm.Height;
						if (width < height) { height = width; } else { width = height; } 
						Bitmap output = Bitmap.CreateBitmap(width, height, Android.Graphics.Bitmap.Config.Argb8888);	
						Canvas canvas = new Canvas(output);
						Paint paint = new Paint();
						paint.AntiAlias = true;
						paint.Color = Android.Graphics.Color.White;
						Android.Graphics.Rect rect = new Android.Graphics.Rect(0, 0, width, height);
						RectF r = new RectF(rect);
						canvas.DrawARGB(0, 0, 0, 0);
						canvas.DrawCircle(r.Left + r.Width() / 2, r.Top + r.Height() / 2, width / 2f, paint);
						paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
						canvas.DrawBitmap(bm, rect, r, paint);
						return output;
				}

			
				protected override void OnLayout (bool changed, int l, int t, int r, int b)
				{
						base.OnLayout (changed, l, t, r, b);

						if(_init) {
								_init = false;
						}
				}
				
				
				/// <summary>
				/// The handler is picked by image source type; any other type throws
				/// NotSupportedException, which SetMarkers catches per marker.
				/// </summary>
				private Task<Bitmap> GetBitmap(Xamarin.Forms.Image image) {
						IImageSourceHandler handler;
			
						if(image.Source as FileImageSource != null) {
								handler = new FileImageSourceHandler();
						}
						else if(image.Source as StreamImageSource != null) {
								handler = new StreamImagesourceHandler();
						}
						else if(image.Source as UriImageSource != null) {
								handler = new ImageLoaderSourceHandler();
						}
						else {
								throw new NotSupportedException();
						}
			
						return handler.LoadImageAsync(image.Source, Context);
			
				}
				
				/// <summary>
				/// The ratio of the tighter side wins, so the image fits inside a maxImageSize
				/// square and keeps its aspect: 200 by 100 with a maximum of 28 gives ratio 0.14
				/// and a 28 by 14 result.
				/// </summary>
				public Bitmap scaleDown(Bitmap realImage, float maxImageSize, bool filter) {
						float ratio = Math.Min(maxImageSize / realImage.Width, maxImageSize / realImage.Height);
						int width = (int)Math.Round(ratio * realImage.Width);
						int height = (int)Math.Round(ratio * realImage.Height);

						return Bitmap.CreateScaledBitmap(realImage, width, height, filter);
				}
				
			
				Feature CreateMarker(Position pos, Bitmap bitmap) {
						var feature = new Feature {
								Geometry = pos.ToPoint()
						};
						
						var style = CreateMarkerBitmapStyle(1f, bitmap);
						feature.Styles.Add(style);
				
						return feature;
				}
		
				/// <summary>
				/// Each call registers a new bitmap in Mapsui's global registry; SetMarkers
				/// unregisters it when the marker is replaced.
				/// </summary>
				SymbolStyle CreateMarkerBitmapStyle(double scale, Bitmap bitmap) {
						// PNG is lossless, so the quality value 100 has no effect; the registry is
						// given the stream that holds the compressed image.
						System.IO.Stream stream = new MemoryStream();
						bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
						
						var style = new SymbolStyle {
								BitmapId = BitmapRegistry.Instance.Register(stream),
								SymbolType = SymbolType.Rectangle,
								UnitType = UnitType.Pixel,
								SymbolRotation = 5,
								SymbolScale = scale
						};
						
						// The symbol is shifted by 45 units per unit of scale, which is 45 pixels
						// at the scale of 1 that CreateMarker passes.
						style.SymbolOffset = new Offset() { Y = scale * 45 };
				
						style.Outline = new Mapsui.Styles.Pen {
								Color = Mapsui.Styles.Color.Transparent,
								Width = 0
						};
				
						style.Fill = new Mapsui.Styles.Brush(Mapsui.Styles.Color.Blue);
				
						return style;
				}
		
		}
		
		
}
