// Stand-in for Android.Graphics (Mono.Android): bitmaps, canvas, paint, paths and colours, handing on to SkiaSharp so the images drawn are real.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb;
        }

        public Color(byte r, byte g, byte b, byte a) { A = a; R = r; G = g; B = b; }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Black => new Color(0, 0, 0, 255);
        public static Color White => new Color(255, 255, 255, 255);
        public static Color Transparent => new Color(0, 0, 0, 0);

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static implicit operator int(Color color) => color.ToArgb();

        internal SKColor ToSK() => new SKColor(R, G, B, A);
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(SKBitmap native) { Native = native; }

        internal SKBitmap Native { get; private set; }

        public int Width => Native.Width;
        public int Height => Native.Height;
        public bool HasAlpha { get; set; } = true;
        public bool IsRecycled => Native == null;

        /// <summary>
        /// config is ignored: every bitmap made here is RGBA 8888 premultiplied.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            var bitmap = new SKBitmap(new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
            bitmap.Erase(SKColors.Transparent);
            return new Bitmap(bitmap);
        }

        /// <summary>The part (x, y, width, height) of source.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height) => CreateBitmap(source, x, y, width, height, null, false);

        /// <summary>The part (x, y, width, height) of source, transformed by m (e.g. turned); the result is the size of the transformed part.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // Unlike Android, which may hand back source itself when the whole bitmap is taken
            // untransformed, this always draws into a new bitmap.
            if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > source.Width || y + height > source.Height)
                throw new ArgumentException("x, y, width, height must lie within the bitmap");
            var matrix = m?.Native ?? SKMatrix.Identity;
            var bounds = matrix.MapRect(new SKRect(0, 0, width, height));
            var result = new SKBitmap(new SKImageInfo((int)Math.Round(bounds.Width), (int)Math.Round(bounds.Height), SKColorType.Rgba8888, SKAlphaType.Premul));
            using (var canvas = new SKCanvas(result))
            using (var image = SKImage.FromBitmap(source.Native))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(in matrix);
                var sampling = filter ? new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.None) : new SKSamplingOptions(SKFilterMode.Nearest, SKMipmapMode.None);
                canvas.DrawImage(image, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), sampling, null);
            }
            return new Bitmap(result);
        }

        /// <summary>
        /// Android returns src itself when the size already matches, but this stub always resamples
        /// into a new bitmap.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var info = new SKImageInfo(dstWidth, dstHeight, SKColorType.Rgba8888, SKAlphaType.Premul);
            var sampling = filter ? new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.None) : new SKSamplingOptions(SKFilterMode.Nearest, SKMipmapMode.None);
            return new Bitmap(src.Native.Resize(info, sampling));
        }

        /// <summary>Encodes the bitmap (PNG or JPEG) into the stream.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Native))
            using (var data = image.Encode(format.Native, quality))
            {
                if (data == null)
                    return false;
                data.SaveTo(stream);
                return true;
            }
        }

        public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream) => Task.Run(() => Compress(format, quality, stream));

        /// <summary>
        /// Disposing frees the pixels and makes IsRecycled true, whereas in Mono.Android Dispose
        /// drops only the managed peer and Recycle frees the pixels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Native?.Dispose();
            Native = null;
        }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }

            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat(SKEncodedImageFormat native) { Native = native; }

            internal SKEncodedImageFormat Native { get; }

            public static CompressFormat Png { get; } = new CompressFormat(SKEncodedImageFormat.Png);
            public static CompressFormat Jpeg { get; } = new CompressFormat(SKEncodedImageFormat.Jpeg);
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public bool InMutable { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }

        /// <summary>Decodes PNG/JPEG/... bytes; null when they are no image, as on Android.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        /// <summary>
        /// opts is ignored, since neither InMutable nor InPreferredConfig is read, and every result
        /// is converted to RGBA 8888 premultiplied.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            var decoded = SKBitmap.Decode(new ReadOnlySpan<byte>(data, offset, length));
            return decoded == null ? null : new Bitmap(ToArgb8888(decoded));
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            var decoded = SKBitmap.Decode(stream);
            return decoded == null ? null : new Bitmap(ToArgb8888(decoded));
        }

        /// <summary>
        /// Decodes the resource's bytes at their stored size, without the screen-density scaling
        /// Android applies to bitmap resources.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            using (var stream = res.OpenRawResource(id))
                return DecodeStream(stream);
        }

        public static Task<Bitmap> DecodeResourceAsync(Resources res, int id) => Task.Run(() => DecodeResource(res, id));

        static SKBitmap ToArgb8888(SKBitmap decoded)
        {
            if (decoded.ColorType == SKColorType.Rgba8888 && decoded.AlphaType == SKAlphaType.Premul)
                return decoded;
            var converted = new SKBitmap(new SKImageInfo(decoded.Width, decoded.Height, SKColorType.Rgba8888, SKAlphaType.Premul));
            using (var canvas = new SKCanvas(converted))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.DrawBitmap(decoded, 0, 0);
            }
            decoded.Dispose();
            return converted;
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas _native;

        /// <summary>
        /// Any bitmap is accepted, including decoded ones that Android treats as immutable and
        /// refuses with an IllegalStateException.
        /// </summary>
        public Canvas(Bitmap bitmap)
        {
            _native = new SKCanvas(bitmap.Native);
        }

        public bool ClipPath(Path path)
        {
            _native.ClipPath(path.Native, SKClipOperation.Intersect, true);
            return !_native.LocalClipBounds.IsEmpty;
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            DrawBitmap(bitmap, src, dst == null ? null : new RectF(dst), paint);
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
            var source = src == null ? new SKRect(0, 0, bitmap.Width, bitmap.Height) : src.ToSK();
            using (var image = SKImage.FromBitmap(bitmap.Native))
                _native.DrawImage(image, source, dst.ToSK(), Sampling(paint), paint?.Native);
            _native.Flush();
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            using (var image = SKImage.FromBitmap(bitmap.Native))
                _native.DrawImage(image, left, top, Sampling(paint), paint?.Native);
            _native.Flush();
        }

        public void DrawARGB(int a, int r, int g, int b)
        {
            _native.DrawColor(new SKColor((byte)r, (byte)g, (byte)b, (byte)a), SKBlendMode.SrcOver);
            _native.Flush();
        }

        public void DrawColor(Color color, PorterDuff.Mode mode)
        {
            _native.DrawColor(color.ToSK(), mode.Native);
            _native.Flush();
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            _native.DrawCircle(cx, cy, radius, paint.Native);
            _native.Flush();
        }

        public void DrawPoint(float x, float y, Paint paint)
        {
            _native.DrawPoint(x, y, paint.Native);
            _native.Flush();
        }

        internal void DrawRect(RectF rect, Paint paint)
        {
            _native.DrawRect(rect.ToSK(), paint.Native);
            _native.Flush();
        }

        static SKSamplingOptions Sampling(Paint paint) => paint != null && paint.FilterBitmap
            ? new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.None)
            : new SKSamplingOptions(SKFilterMode.Nearest, SKMipmapMode.None);

        protected override void Dispose(bool disposing) => _native.Dispose();
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Native { get; private set; } = SKMatrix.Identity;

        /// <summary>Turns by degrees (clockwise on screen) about the origin, after what the matrix already does.</summary>
        public bool PostRotate(float degrees)
        {
            Native = Native.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }
    }

    public class Path : Java.Lang.Object
    {
        internal SKPath Native { get; } = new SKPath();

        public void AddCircle(float x, float y, float radius, Direction dir)
        {
            Native.AddCircle(x, y, radius, dir == Direction.Cw ? SKPathDirection.Clockwise : SKPathDirection.CounterClockwise);
        }

        protected override void Dispose(bool disposing) => Native.Dispose();

        public sealed class Direction : Java.Lang.Object
        {
            Direction() { }

            public static Direction Cw { get; } = new Direction();
            public static Direction Ccw { get; } = new Direction();
        }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;

        internal SKRect ToSK() => new SKRect(Left, Top, Right, Bottom);
    }

    public class RectF : Java.Lang.Object
    {
        public RectF() { }

        public RectF(Rect r) { Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom; }

        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;

        internal SKRect ToSK() => new SKRect(Left, Top, Right, Bottom);
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
    }

    public class Paint : Java.Lang.Object
    {
        Color _color = Color.Black;

        public Paint() { }

        public Paint(PaintFlags flags)
        {
            AntiAlias = flags.HasFlag(PaintFlags.AntiAlias);
            FilterBitmap = flags.HasFlag(PaintFlags.FilterBitmap);
        }

        internal SKPaint Native { get; } = new SKPaint { Color = SKColors.Black };

        public Color Color
        {
            get => _color;
            set { _color = value; Native.Color = value.ToSK(); }
        }

        public bool AntiAlias
        {
            get => Native.IsAntialias;
            set => Native.IsAntialias = value;
        }

        public bool FilterBitmap { get; set; }

        public float StrokeWidth
        {
            get => Native.StrokeWidth;
            set => Native.StrokeWidth = value;
        }

        public Cap StrokeCap
        {
            get => Native.StrokeCap == SKStrokeCap.Round ? Cap.Round : Native.StrokeCap == SKStrokeCap.Square ? Cap.Square : Cap.Butt;
            set => Native.StrokeCap = value.Native;
        }

        public Join StrokeJoin
        {
            get => Native.StrokeJoin == SKStrokeJoin.Round ? Join.Round : Native.StrokeJoin == SKStrokeJoin.Bevel ? Join.Bevel : Join.Miter;
            set => Native.StrokeJoin = value.Native;
        }

        public void SetStyle(Style style) => Native.Style = style.Native;

        public Xfermode SetXfermode(Xfermode xfermode)
        {
            Native.BlendMode = (xfermode as PorterDuffXfermode)?.Mode.Native ?? SKBlendMode.SrcOver;
            return xfermode;
        }

        protected override void Dispose(bool disposing) => Native.Dispose();

        public sealed class Style : Java.Lang.Object
        {
            Style(SKPaintStyle native) { Native = native; }

            internal SKPaintStyle Native { get; }

            public static Style Fill { get; } = new Style(SKPaintStyle.Fill);
            public static Style Stroke { get; } = new Style(SKPaintStyle.Stroke);
            public static Style FillAndStroke { get; } = new Style(SKPaintStyle.StrokeAndFill);
        }

        public sealed class Cap : Java.Lang.Object
        {
            Cap(SKStrokeCap native) { Native = native; }

            internal SKStrokeCap Native { get; }

            public static Cap Butt { get; } = new Cap(SKStrokeCap.Butt);
            public static Cap Round { get; } = new Cap(SKStrokeCap.Round);
            public static Cap Square { get; } = new Cap(SKStrokeCap.Square);
        }

        public sealed class Join : Java.Lang.Object
        {
            Join(SKStrokeJoin native) { Native = native; }

            internal SKStrokeJoin Native { get; }

            public static Join Miter { get; } = new Join(SKStrokeJoin.Miter);
            public static Join Round { get; } = new Join(SKStrokeJoin.Round);
            public static Join Bevel { get; } = new Join(SKStrokeJoin.Bevel);
        }
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode) { Mode = mode; }

        internal PorterDuff.Mode Mode { get; }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            Mode(SKBlendMode native) { Native = native; }

            internal SKBlendMode Native { get; }

            public static Mode Clear { get; } = new Mode(SKBlendMode.Clear);
            public static Mode Src { get; } = new Mode(SKBlendMode.Src);
            public static Mode SrcOver { get; } = new Mode(SKBlendMode.SrcOver);
            public static Mode SrcIn { get; } = new Mode(SKBlendMode.SrcIn);
            public static Mode DstIn { get; } = new Mode(SKBlendMode.DstIn);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; private set; } = new Rect(0, 0, 0, 0);

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);

        public abstract void Draw(Canvas canvas);
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// res is ignored, so no density is taken from the resources as Android does.
        /// </summary>
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }

        public override void Draw(Canvas canvas)
        {
            using (var paint = new Paint(PaintFlags.AntiAlias | PaintFlags.FilterBitmap))
                canvas.DrawBitmap(Bitmap, null, Bounds, paint);
        }

        /// <summary>
        /// Disposing the drawable also disposes its bitmap and so frees its pixels, whereas in
        /// Mono.Android the bitmap stays usable.
        /// </summary>
        protected override void Dispose(bool disposing) => Bitmap.Dispose();
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; }

        public override void Draw(Canvas canvas)
        {
            using (var paint = new Paint { Color = Color })
                canvas.DrawRect(new RectF(Bounds), paint);
        }
    }
}
