// Stand-in for FFImageLoading.Forms.Droid: the renderer's set-up call; the stand-in views draw nothing, so there is nothing to set up.
namespace FFImageLoading.Forms.Droid
{
    public class CachedImageRenderer
    {
        public static bool? FastRenderer { get; private set; }

        public static void Init(bool? enableFastRenderer) => FastRenderer = enableFastRenderer;
    }
}
