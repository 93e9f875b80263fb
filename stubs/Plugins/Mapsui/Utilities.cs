// Stand-in for Mapsui.Utilities (Mapsui 1.x): the OpenStreetMap tile layer with the global spherical mercator zoom levels.
using System;
using Mapsui.Layers;

namespace Mapsui.Utilities
{
    public static class OpenStreetMap
    {
        public static TileLayer CreateTileLayer()
        {
            // 256-pixel tiles over the whole EPSG:3857 world, zoom levels 0 to 19.
            var resolutions = new double[20];
            for (var level = 0; level < resolutions.Length; level++)
            {
                resolutions[level] = 2 * Math.PI * 6378137 / 256 / Math.Pow(2, level);
            }
            return new TileLayer(resolutions) { Name = "OpenStreetMap" };
        }
    }
}
