// Stand-in for Plugin.Media: camera and gallery pickers that return the photo file the host hands them.
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum CameraDevice
    {
        Rear,
        Front
    }

    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class PickMediaOptions
    {
        public int CompressionQuality { get; set; }
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>The photo file the camera takes or the user picks next; null means the user cancels.</summary>
        public static string PhotoPath { get; set; }

        public static IMedia Current { get; } = new MediaImpl();
    }

    class MediaImpl : IMedia
    {
        public Task<bool> Initialize() => Task.FromResult(true);

        /// <summary>
        /// Always true here, whereas the library reports whether the device actually has a camera.
        /// </summary>
        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        /// <summary>
        /// The options are ignored, unlike the library: no camera opens and no photo is saved under
        /// Directory and Name, resized or compressed; the picked path comes back instead.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => PickPhotoAsync(options);

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var path = CrossMedia.PhotoPath;
            return Task.FromResult(path == null ? null : new MediaFile(path));
        }
    }
}
