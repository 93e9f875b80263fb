// Stand-in for Mapsui.Layers (Mapsui 1.x): layers and the map's layer collection, holding what they are given.
using System.Collections;
using System.Collections.Generic;
using Mapsui.Providers;
using Mapsui.Styles;

namespace Mapsui.Layers
{
    public interface ILayer
    {
        string Name { get; set; }

        bool Enabled { get; set; }

        IReadOnlyList<double> Resolutions { get; }
    }

    public abstract class BaseLayer : ILayer
    {
        public string Name { get; set; }

        public bool Enabled { get; set; } = true;

        public IStyle Style { get; set; }

        public virtual IReadOnlyList<double> Resolutions => new double[0];
    }

    public class Layer : BaseLayer
    {
        public Layer()
        {
        }

        public Layer(string layerName)
        {
            Name = layerName;
        }

        public IProvider DataSource { get; set; }
    }

    /// <summary>
    /// A layer of map tiles with the zoom levels (metres per pixel) of its tile schema; no tile is fetched.
    /// </summary>
    public class TileLayer : BaseLayer
    {
        private readonly IReadOnlyList<double> _resolutions;

        public TileLayer(IReadOnlyList<double> resolutions)
        {
            _resolutions = resolutions;
        }

        public override IReadOnlyList<double> Resolutions => _resolutions;
    }

    public class LayerCollection : IEnumerable<ILayer>
    {
        private readonly List<ILayer> _layers = new List<ILayer>();

        public int Count => _layers.Count;

        public ILayer this[int index] => _layers[index];

        public void Add(ILayer layer)
        {
            _layers.Add(layer);
        }

        public bool Remove(ILayer layer)
        {
            return _layers.Remove(layer);
        }

        public void Clear()
        {
            _layers.Clear();
        }

        public IEnumerator<ILayer> GetEnumerator()
        {
            return _layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
