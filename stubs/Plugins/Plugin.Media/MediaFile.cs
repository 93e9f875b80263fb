// Stand-in for Plugin.Media.Abstractions.MediaFile: a photo file on disk and the streams opened on it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public class MediaFile : IDisposable
    {
        readonly List<Stream> _streams = new List<Stream>();

        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            var stream = File.OpenRead(Path);
            _streams.Add(stream);
            return stream;
        }

        public void Dispose()
        {
            foreach (var stream in _streams)
                stream.Dispose();
            _streams.Clear();
        }
    }
}
