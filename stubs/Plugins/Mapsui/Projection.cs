// Stand-in for Mapsui.Projection (Mapsui 1.x): the spherical mercator formula and the transformation the map is given.
using System;
using Mapsui.Geometries;

namespace Mapsui.Projection
{
    public static class SphericalMercator
    {
        private const double Radius = 6378137;

        /// <summary>
        /// Degrees longitude/latitude to EPSG:3857 metres.
        /// </summary>
        public static Point FromLonLat(double lon, double lat)
        {
            var x = lon * Math.PI / 180 * Radius;
            var y = Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) * Radius;
            return new Point(x, y);
        }
    }

    public interface ITransformation
    {
    }

    /// <summary>
    /// Reprojects between EPSG:4326 and EPSG:3857; nothing is drawn here, so the map only holds it.
    /// </summary>
    public class MinimalTransformation : ITransformation
    {
    }
}
