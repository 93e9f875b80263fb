/*
 * A Xamarin.Forms view that holds a Mapsui map with an OpenStreetMap tile layer in spherical
 * Mercator, and exposes tracked positions, safe zones, the mode and the map itself as two-way
 * bindable properties. The constructor and CenterAtHome read the stored address from Db.Instance
 * and centre the viewport on it, or on a fixed fallback point. UpdatePosition and UpdateHomeMarker
 * edit KidsWhereAbouts in place and then assign a fresh copy so the change reaches bindings. Click
 * and drag indices come in through WhereAboutsClicked and WhereAboutsDragged and leave as events
 * carrying the matching entry. RefreshMap and SetMapInitialized only raise events for subscribers
 * to act on.
 */
using Mapsui;
using Mapsui.Layers;
using Mapsui.Projection;
using Mapsui.Providers;
using Mapsui.Styles;
using Mapsui.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace CalneFen
{
    public class CustomMap : View
    {
        /// <summary>
        /// Signature of the click and drag events; the handler receives the KidsWhereAbouts entry
        /// at the reported index.
        /// </summary>
        public delegate void WhereAboutsEventHandler(WhereAbouts whereabouts);
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Map");

        /// <summary>
        /// Last centre set by the constructor or CenterAtHome, in spherical Mercator metres rather
        /// than degrees.
        /// </summary>
        private Mapsui.Geometries.Point sphericalMercatorCoordinate;
        
        /// <summary>
        /// The registered default is null, but the constructor replaces it with an empty
        /// collection; TwoWay lets a bound view model receive the copies that UpdatePosition and
        /// UpdateHomeMarker assign.
        /// </summary>
        public static readonly BindableProperty KidsWhereAboutsProperty = BindableProperty.Create("KidsWhereAbouts", typeof(ObservableCollection<WhereAbouts>),
           typeof(CustomMap), null, BindingMode.TwoWay);

        public static readonly BindableProperty ShowToolbarProperty = BindableProperty.Create("ShowToolbar", typeof(bool),
          typeof(CustomMap), false, BindingMode.TwoWay);

        public static readonly BindableProperty SafezonesProperty = BindableProperty.Create("SafeZones", typeof(ObservableCollection<SafeZone>), typeof(CustomMap), null, BindingMode.TwoWay);

        public static readonly BindableProperty MapModeProperty = BindableProperty.Create("MapMode", typeof(MapMode), typeof(CustomMap), MapMode.Select, BindingMode.TwoWay);
        public static readonly BindableProperty MapProperty = BindableProperty.Create("Map", typeof(Mapsui.Map), typeof(CustomMap), null, BindingMode.TwoWay);

        public CustomMap()
        {
            KidsWhereAbouts = new ObservableCollection<WhereAbouts>();
            MapMode = MapMode.Select;
            Map = new Mapsui.Map();
            // EPSG:3857 matches the OSM tiles and the SphericalMercator conversions below; the
            // transformation is what brings layers declared in another CRS onto it.
            Map.CRS = "EPSG:3857";
            Map.Transformation = new MinimalTransformation();
            var osm = OpenStreetMap.CreateTileLayer();
            osm.Enabled= true;
            osm.Name = "OSM";
            Map.Layers.Add(osm);
            // A stored home counts unless it is exactly (0, 0), as in CenterAtHome; otherwise the map
            // centres on the fixed fallback point below.
            if (Db.Instance.GetAddress() != null && (Db.Instance.GetAddress().Latitude != 0 || Db.Instance.GetAddress().Longitude != 0))
            {
                Mapsui.Geometries.Point home = new Mapsui.Geometries.Point((double)Db.Instance.GetAddress().Longitude, (double)Db.Instance.GetAddress().Latitude);

                // FromLonLat turns degrees into metres; (0, 0) stays (0, 0), and longitude 180
                // gives x of about 20,037,508 m.
                sphericalMercatorCoordinate = SphericalMercator.FromLonLat(home.X, home.Y);
                Map.Viewport.Center = sphericalMercatorCoordinate;
            }
            else
            {
                Mapsui.Geometries.Point home = new Mapsui.Geometries.Point(12.490670, 41.900787);
                sphericalMercatorCoordinate = SphericalMercator.FromLonLat(home.X, home.Y);
               Map.Viewport.Center = sphericalMercatorCoordinate;

            }
            // Takes the second-to-last resolution, which needs at least two entries; CenterAtHome
            // instead takes the last one and falls back to 20.
            Map.Viewport.Resolution = Map.Resolutions[Map.Resolutions.Count - 2];
            
        
        }
        /// <summary>
        /// Centers map at the stored home coordinates
        /// </summary>
        public void CenterAtHome()
        {

            
            // As in the constructor, only an exact (0, 0) address counts as unset; negative
            // coordinates are used as they are.
            if (Db.Instance.GetAddress() != null)
            {
               
                Mapsui.Geometries.Point home = new Mapsui.Geometries.Point((double)Db.Instance.GetAddress().Longitude, (double)Db.Instance.GetAddress().Latitude);
                if (home.X == 0d && home.Y == 0d)
                {
                    
                    Log.Debug($"Home not set. Cannot show home on map... Show generic map");
                    home = new Mapsui.Geometries.Point(12.490670, 41.900787);
                }
              
                sphericalMercatorCoordinate = SphericalMercator.FromLonLat(home.X, home.Y);
                Map.Viewport.Center = sphericalMercatorCoordinate;
                // Last() throws on an empty resolution list, and that case and a negative value
                // both end at resolution 20.
                double scale;
                try
                {
                    scale = Map.Resolutions.Last();
                    if (scale < 0) { scale = 20; }
                }catch(Exception)
                {
                    Log.Error($"Error setting map scale, defaulting to 20", null);
                    scale = 20;
                }
                
                Map.Viewport.Resolution = scale;
            }
            else
            {
                Log.Debug($"Home not set. Cannot show home on map... Show generic map");
                Mapsui.Geometries.Point home = new Mapsui.Geometries.Point(12.490670, 41.900787);
                sphericalMercatorCoordinate = SphericalMercator.FromLonLat(home.X, home.Y);
                Map.Viewport.Center = sphericalMercatorCoordinate;
                double scale;
                try
                {
                    scale = Map.Resolutions.Last();
                    if (scale < 0) { scale = 20; }
                }
                catch (Exception)
                {
                    Log.Error($"Error setting map scale, defaulting to 20", null);
                    scale = 20;
                }
                Map.Viewport.Resolution = scale;
            }
        }

        /// <summary>
        /// Returns 361 lon/lat vertices, one per whole degree from 0 to 360, so the first and last
        /// coincide and close the ring. center is (longitude, latitude) in degrees and radius is in
        /// metres; the centre is turned into metres, offset along sin/cos of each angle, and turned
        /// back into degrees.
        /// </summary>
        public List<Mapsui.Geometries.Point> CircleFromCenterAndRadiusPoint(Mapsui.Geometries.Point center, double radius)
        {
            // With both counters at 1 the check below resets pointSize every time, so no angle is
            // skipped; a value of n would keep only every n-th degree.
            int int_pointsCreateCircle = 1;

            int pointSize = 1;

            List<Mapsui.Geometries.Point> coords = new List<Mapsui.Geometries.Point>();

            // Mean Earth radius in metres; the meridian circumference is then about 40,030,174 m,
            // or about 111,195 m per degree of latitude.
            double earthRadius = 6371000;
            double metersInOneCircle = 2 * System.Math.PI * earthRadius;

            for (int i = 0; i <= 360; i++)
            {
                if (pointSize >= int_pointsCreateCircle)
                {
                    pointSize = 1;
                }
                else
                {
                    pointSize++;
                    continue;
                }

                double rad = ToRad(i);

                // Circumference of the parallel at the centre's latitude; at 60° cos is 0.5, so a
                // degree of longitude there is about 55,597 m.
                double metersInOneLat = 2 * System.Math.PI * System.Math.Cos(ToRad(center.Y)) * earthRadius;

                // These two hold the centre's distance in metres north of the equator and east of
                // the prime meridian.
                var latitudeInDegreesPerMeter = metersInOneCircle / 360 * center.Y;
                var longitudeInDegreesPerMeter = metersInOneLat / 360 * center.X;

                // At the equator with radius 111.195 m, i = 0 gives a point 0.001° east of the
                // centre and i = 90 one 0.001° north.
                double dx = latitudeInDegreesPerMeter + System.Math.Sin(rad) * radius;
                double dy = longitudeInDegreesPerMeter + System.Math.Cos(rad) * radius;

                // Dividing each metre value by the metres per degree on its own axis gives X =
                // longitude, Y = latitude.
                coords.Add(new Mapsui.Geometries.Point(dy / (metersInOneLat / 360), dx / (metersInOneCircle / 360)));
            }
            return coords;
        }

        private double ToRad(double angle)
        {
            return ((System.Math.PI) * angle / 180.0);
        }



        /// <summary>
        /// Each call adds another layer named "accuracy" and removes none, so repeated calls stack
        /// polygons until Dispose clears the layers.
        /// </summary>
        public void AddAccuracyPolygon(Mapsui.Geometries.Point center, double radius)
        {

            var layer = new Layer("accuracy");

            var position = new Mapsui.Geometries.Polygon();
            var coordsList = CircleFromCenterAndRadiusPoint(center, radius);

            if (coordsList.Count > 0)
            {
                foreach (var point in coordsList)
                {
                    position.ExteriorRing.Vertices.Add(point);
                }

                var provider = new MemoryProvider(position);
                // Marks the vertices as EPSG:4326 degrees, unlike the map's EPSG:3857 metres.
                provider.CRS = "EPSG:4326";
                layer.DataSource = provider;

                // The outline is transparent, so only the fill shows, at alpha 100 of 255, leaving
                // the tiles beneath visible.
                layer.Style = new VectorStyle
                {
                    Outline = new Pen
                    {
                        Width = 10,
                        Color = Mapsui.Styles.Color.Transparent
                    },
                    Fill = new Mapsui.Styles.Brush
                    {
                        Color = Mapsui.Styles.Color.FromArgb(100, 239, 178, 45)
                    }
                };
            }
            Map.Layers.Add(layer);
        }





        /// <summary>
        /// Adds or updates a marker in the map
        /// </summary>
        public void UpdateHomeMarker(WhereAbouts marker)
        {

            // IndexOf uses Equals, which WhereAbouts does not override, so only the very same
            // instance counts as found; a separate object for the same person is appended.
            bool found = false;
            if (KidsWhereAbouts != null)
            {
                if(KidsWhereAbouts.IndexOf(marker) >= 0)
                {
                    found = true;
                    var m = KidsWhereAbouts[KidsWhereAbouts.IndexOf(marker)];
                    m.Accuracy = marker.Accuracy;
                    m.Location = marker.Location;
                    m.Timestamp = marker.Timestamp;

                }
            }
            // After this the collection is copied and assigned, because SetValue raises a property
            // change only for a different value, and the same reference would not count as one.
            if (!found)
            {
                KidsWhereAbouts.Add(marker);
            }
            // add or update
            KidsWhereAbouts = new ObservableCollection<WhereAbouts>(KidsWhereAbouts);
        }

        /// <summary>
        /// Updates the first entry whose CustomerId matches, or appends a new one with the stored
        /// avatar, then assigns a copy as UpdateHomeMarker does.
        /// </summary>
        public void UpdatePosition(int customerid,double accuracy, double latitude, double longitude, long timestamp)
        {
            bool found = false;
            if (KidsWhereAbouts != null && KidsWhereAbouts.Count>0)
            {

                foreach (var kid in KidsWhereAbouts)
                {
                    if (kid.CustomerId == customerid)
                    {
                        found = true;
                        kid.Accuracy = accuracy;
                        kid.Location = new Position(latitude, longitude, 0, 0);
                        kid.Timestamp = AndroidTime.From(timestamp);
                        break;
                    }
                }
            }

            if (!found)
            {
                Image img = new Image();
                var b64avatar = Db.Instance.GetAvatar(customerid);
                
                if (b64avatar != null)
                {
                    img.Source = (ImageSource)new Base64ToImageSourceConverter().Convert(b64avatar, typeof(ImageSource), null, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                  
                    // Without a stored avatar Icon is null, replacing the default home icon that
                    // WhereAbouts starts with.
                    img = null;
                }

                WhereAbouts kid = new WhereAbouts { Accuracy = accuracy, Location = new Position(latitude, longitude, 0, 0), CustomerId = customerid, Timestamp = AndroidTime.From(timestamp), Icon = img, Draggable = false };
                KidsWhereAbouts.Add(kid);
            }
            KidsWhereAbouts = new ObservableCollection<WhereAbouts>(KidsWhereAbouts);

        }

        /// <summary>
        /// An index at or past Count is only logged; with no handler attached nothing happens at
        /// all.
        /// </summary>
        public void WhereAboutsClicked(int index)
        {
            if (OnWhereAboutsClicked != null)
            {
                if (KidsWhereAbouts.Count > index)
                {
                    OnWhereAboutsClicked(KidsWhereAbouts[index]);
                    return;
                }
                Log.Debug("KidsWhereAbouts does not contain index: " + index);
            }
        }

        public void WhereAboutsDragged(int index)
        {
            if (OnWhereAboutsDragged != null)
            {
                if (KidsWhereAbouts.Count > index)
                {
                    OnWhereAboutsDragged(KidsWhereAbouts[index]);
                    return;
                }
                Log.Debug("KidsWhereAbouts does not contain index: " + index);
            }
        }

        public event WhereAboutsEventHandler OnWhereAboutsClicked;
        public event WhereAboutsEventHandler OnWhereAboutsDragged;

        public ObservableCollection<WhereAbouts> KidsWhereAbouts
        {
            get { return (ObservableCollection<WhereAbouts>)GetValue(KidsWhereAboutsProperty); }
            set { SetValue(KidsWhereAboutsProperty, value); }
        }

        public bool ShowToolbar
        {
            get { return (bool)GetValue(ShowToolbarProperty); }
            set { SetValue(ShowToolbarProperty, value); }
        }

        public ObservableCollection<SafeZone> SafeZones
        {
            get { return (ObservableCollection<SafeZone>)GetValue(SafezonesProperty); }
            set { SetValue(SafezonesProperty, value); }
        }


        public MapMode MapMode
        {
            get { return (MapMode)GetValue(MapModeProperty); }
            set { SetValue(MapModeProperty, value); }
        }

        public event EventHandler OnMapInitialized;
        public event EventHandler OnRefreshMap;

        public Mapsui.Map Map
        {
            get { return (Mapsui.Map)GetValue(MapProperty); }
            set { SetValue(MapProperty, value); }
        }

        /// <summary>
        /// Raises OnRefreshMap and nothing else; without a subscriber the call has no effect.
        /// </summary>
        public void RefreshMap()
        {
            if (OnRefreshMap != null)
            {
                OnRefreshMap(this, new EventArgs());
            }
        }

        public void SetMapInitialized()
        {

            if (OnMapInitialized != null)
            {
                OnMapInitialized(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes every layer, the OSM tiles included, so the map shows nothing until layers are
        /// added again; the map object itself stays assigned.
        /// </summary>
        public void Dispose()
        {
            Map.Layers.Clear();
        }
    }
}
