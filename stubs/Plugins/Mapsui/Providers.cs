// Stand-in for Mapsui.Providers (Mapsui 1.x): features and the in-memory provider that holds them.
using System.Collections;
using System.Collections.Generic;
using Mapsui.Geometries;
using Mapsui.Styles;

namespace Mapsui.Providers
{
    /// <summary>
    /// Declares only CRS, while Mapsui's IProvider also has GetExtent and GetFeaturesInView.
    /// </summary>
    public interface IProvider
    {
        string CRS { get; set; }
    }

    public interface IFeature
    {
        IGeometry Geometry { get; set; }

        ICollection<IStyle> Styles { get; }
    }

    public class Feature : IFeature
    {
        public IGeometry Geometry { get; set; }

        public ICollection<IStyle> Styles { get; } = new List<IStyle>();
    }

    public class Features : IEnumerable<IFeature>
    {
        private readonly List<IFeature> _features = new List<IFeature>();

        public int Count => _features.Count;

        public IFeature this[int index] => _features[index];

        public void Add(IFeature feature)
        {
            _features.Add(feature);
        }

        public IEnumerator<IFeature> GetEnumerator()
        {
            return _features.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MemoryProvider : IProvider
    {
        public MemoryProvider(IGeometry geometry)
        {
            Features = new List<IFeature> { new Feature { Geometry = geometry } };
        }

        public MemoryProvider(IEnumerable<IFeature> features)
        {
            Features = new List<IFeature>(features);
        }

        public IReadOnlyList<IFeature> Features { get; }

        public string CRS { get; set; }
    }
}
