// Stand-in for Mapsui.Styles (Mapsui 1.x): styles, pens, brushes, colours and the bitmap registry, holding what they are given.
using System.Collections.Generic;

namespace Mapsui.Styles
{
    public interface IStyle
    {
    }

    public class Style : IStyle
    {
    }

    public class VectorStyle : Style
    {
        public Pen Outline { get; set; }

        public Brush Fill { get; set; }
    }

    public enum SymbolType
    {
        Ellipse,
        Rectangle
    }

    public enum UnitType
    {
        WorldUnit,
        Pixel
    }

    public class SymbolStyle : VectorStyle
    {
        public int BitmapId { get; set; } = -1;

        public SymbolType SymbolType { get; set; }

        public UnitType UnitType { get; set; }

        public double SymbolRotation { get; set; }

        public double SymbolScale { get; set; } = 1;

        public Offset SymbolOffset { get; set; } = new Offset();
    }

    public class Offset
    {
        public double Y { get; set; }
    }

    public class Pen
    {
        public Color Color { get; set; }

        public double Width { get; set; } = 1;
    }

    public class Brush
    {
        public Brush()
        {
        }

        public Brush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class Color
    {
        public int A { get; set; } = 255;

        public int R { get; set; }

        public int G { get; set; }

        public int B { get; set; }

        public static Color Transparent => FromArgb(0, 255, 255, 255);

        public static Color Blue => FromArgb(255, 0, 0, 255);

        public static Color FromArgb(int a, int r, int g, int b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    /// <summary>
    /// Keeps registered bitmap data (e.g. a PNG stream) under increasing ids.
    /// </summary>
    public class BitmapRegistry
    {
        private readonly List<object> _bitmaps = new List<object>();

        public static BitmapRegistry Instance { get; } = new BitmapRegistry();

        public int Register(object bitmapData)
        {
            lock (_bitmaps)
            {
                _bitmaps.Add(bitmapData);
                return _bitmaps.Count - 1;
            }
        }

        /// <summary>
        /// Empties the slot instead of removing it, so ids are never reused and Get then gives
        /// null, where Mapsui removes the entry and Get throws.
        /// </summary>
        public void Unregister(int id)
        {
            lock (_bitmaps)
            {
                _bitmaps[id] = null;
            }
        }

        public object Get(int id)
        {
            lock (_bitmaps)
            {
                return _bitmaps[id];
            }
        }
    }
}
