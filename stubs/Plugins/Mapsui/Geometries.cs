// Stand-in for Mapsui.Geometries (Mapsui 1.x): points, rings and polygons that hold their coordinates.
using System.Collections.Generic;

namespace Mapsui.Geometries
{
    public interface IGeometry
    {
    }

    public class Point : IGeometry
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }

    public class LinearRing : IGeometry
    {
        public List<Point> Vertices { get; } = new List<Point>();
    }

    public class Polygon : IGeometry
    {
        public LinearRing ExteriorRing { get; set; } = new LinearRing();
    }
}
