// Stand-in for Android.Util (Mono.Android): layout attributes, display metrics and unit conversion.
using System.Collections.Generic;

namespace Android.Util
{
    /// <summary>The attributes of a layout element (android:id resolved to its resource id).</summary>
    public interface IAttributeSet
    {
        int Id { get; }
        string GetAttributeValue(string name);
    }

    internal sealed class AttributeSet : IAttributeSet
    {
        readonly Dictionary<string, string> _values;

        public AttributeSet(int id, Dictionary<string, string> values) { Id = id; _values = values; }

        public int Id { get; }

        public string GetAttributeValue(string name) => _values.TryGetValue(name, out var v) ? v : null;
    }

    /// <summary>The screen; the stand-in device is a 1080 x 1920 phone at density 3 (480 dpi) unless the host sets others.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
        public int DensityDpi => (int)(Density * 160);
        public float Xdpi => DensityDpi;
        public float Ydpi => DensityDpi;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                default: return value;
            }
        }
    }
}
