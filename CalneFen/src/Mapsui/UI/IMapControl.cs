/*
 * Contract for a map control that holds a Mapsui Map, raises ViewportInitialized, and redraws
 * graphics when asked.
 */
using System;
using Mapsui;
using Mapsui.Geometries;

using Xamarin.Forms;

namespace Mapsui.UI
{
    public interface IMapControl
    {
        Map Map { get; set; }
        event EventHandler ViewportInitialized;
        void RefreshGraphics();
    }
}
