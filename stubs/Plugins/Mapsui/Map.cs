// Stand-in for Mapsui.Map and Mapsui.Viewport (Mapsui 1.x): the map holds its layers, CRS and viewport; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using Mapsui.Geometries;
using Mapsui.Layers;
using Mapsui.Projection;

namespace Mapsui
{
    public class Map
    {
        public string CRS { get; set; }

        public ITransformation Transformation { get; set; }

        public LayerCollection Layers { get; } = new LayerCollection();

        public Viewport Viewport { get; } = new Viewport();

        /// <summary>
        /// The zoom levels of the first layer that has any (the tile layer), else none.
        /// </summary>
        public IReadOnlyList<double> Resolutions
        {
            get { return Layers.Select(l => l.Resolutions).FirstOrDefault(r => r != null && r.Count > 0) ?? new double[0]; }
        }

        /// <summary>
        /// Tells the layers the view moved; the providers here hold their features in memory, so there is nothing to fetch.
        /// </summary>
        public void ViewChanged(bool majorChange)
        {
        }
    }

    public class Viewport
    {
        public Point Center { get; set; }

        public double Resolution { get; set; }
    }
}
