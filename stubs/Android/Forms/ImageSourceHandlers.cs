// Stand-in for Xamarin.Forms.Platform.Android's image source handlers: load a Forms ImageSource (file or drawable, stream, URI) into a Bitmap.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
    public interface IImageSourceHandler : IRegisterable
    {
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken));
    }

    /// <summary>A file on disk, or else a drawable resource of that name (without its extension).</summary>
    public sealed class FileImageSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var file = ((FileImageSource)imagesource)?.File;
            if (string.IsNullOrEmpty(file))
                return null;
            if (File.Exists(file))
                return Decode(await Task.Run(() => File.ReadAllBytes(file), cancelationToken).ConfigureAwait(false));
            var id = context.Resources.GetIdentifier(System.IO.Path.GetFileNameWithoutExtension(file), "drawable", context.PackageName);
            return id == 0 ? null : await BitmapFactory.DecodeResourceAsync(context.Resources, id).ConfigureAwait(false);
        }

        internal static Bitmap Decode(byte[] data) => data == null ? null : BitmapFactory.DecodeByteArray(data, 0, data.Length);

        internal static async Task<Bitmap> DecodeAsync(Stream stream, CancellationToken cancelationToken)
        {
            if (stream == null)
                return null;
            using (stream)
            using (var bytes = new MemoryStream())
            {
                await stream.CopyToAsync(bytes, 81920, cancelationToken).ConfigureAwait(false);
                return Decode(bytes.ToArray());
            }
        }
    }

    public sealed class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            if (!(imagesource is IStreamImageSource source))
                return null;
            var stream = await source.GetStreamAsync(cancelationToken).ConfigureAwait(false);
            return await FileImageSourceHandler.DecodeAsync(stream, cancelationToken).ConfigureAwait(false);
        }
    }

    public sealed class ImageLoaderSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            if (!(imagesource is UriImageSource source))
                return null;
            var stream = await source.GetStreamAsync(cancelationToken).ConfigureAwait(false);
            return await FileImageSourceHandler.DecodeAsync(stream, cancelationToken).ConfigureAwait(false);
        }
    }
}
