/*
 * A native Android drawing surface that turns touch input or stored points into variable-width
 * strokes, painted into an offscreen square bitmap. Each new point goes through AddPoint. AddPoint
 * keeps a sliding window of four points, fits a cubic Bezier between the middle two, smooths the
 * velocity into a stroke width, and stamps dots along the curve. Points are also recorded per
 * stroke in segment lists, which are held on the element when one is attached. DrawFromJsonOrImage
 * restores a drawing either by copying a decoded image or by replaying JSON strokes and caching
 * the resulting PNG. The bitmap is created lazily and dropped by Clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using XLabs.Ioc;
using XLabs.Platform.Device;
using CalneFen;

namespace PridaRen
{
    public class SignaturePad_android : View
    {
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("SignaturePad");

        public double mWidth;
        public double mHeight;
        /// <summary>
        /// Sliding window of the latest points in the current stroke; once a curve is drawn,
        /// AddPoint trims it back to three points.
        /// </summary>
        private List<TimedPoint> mPoints;
        private bool mIsEmpty;
        private float mLastTouchX;
        private float mLastTouchY;
        /// <summary>
        /// Last smoothed velocity and last width, carried from one curve to the next so the stroke
        /// width changes gradually; only Clear resets them.
        /// </summary>
        private float mLastVelocity;
        private float mLastWidth;
        private float mMinWidth;
        private float mMaxWidth;
        /// <summary>
        /// A weight of 0.9 means each smoothed velocity is 90% the new reading and 10% the previous
        /// one.
        /// </summary>
        private float mVelocityFilterWeight;
        private OnSignedListener mOnSignedListener;
        private Bitmap mSignatureBitmap;
        /// <summary>
        /// Canvas over mSignatureBitmap, recreated together with it.
        /// </summary>
        private Canvas mSignatureBitmapCanvas;
        private SignaturePad Element;

        /// <summary>
        /// Segments are kept on the element; a view without an element keeps its own.
        /// </summary>
        private List<List<TimedPoint>> mSegments
        {
            get { return Element != null ? Element.TimedPoints : mOwnSegments; }
        }
        private List<List<TimedPoint>> mOwnSegments = new List<List<TimedPoint>>();

        /// <summary>
        /// Side in pixels of the fallback square bitmap, also the cap for decoded images;
        /// SetMinDimension derives it from the element width and the display scale.
        /// </summary>
        public int MIN_DIMENSION = 1000;
        /// <summary>
        /// Area covered by the latest points, so only that area, widened by the maximum width, is
        /// invalidated.
        /// </summary>
        private RectF mDirtyRect = new RectF();
        private Paint mPaint = new Paint();

        public SignaturePad_android(Context context, SignaturePad element) : base(context)
        {
            if (element != null)
            {
                Element = element;
                // Runs before any bitmap exists, so the first fallback bitmap uses the
                // element-based size.
                SetMinDimension();
            }

            SetWillNotDraw(false);
            SetBackgroundResource(Resource.Drawable.circle);

            mMinWidth = 7f;
            mMaxWidth = 20f;
            mVelocityFilterWeight = 0.9f;

            mPaint.Color = Color.White;
            mPaint.SetStyle(Paint.Style.Stroke);
            mPaint.StrokeCap = Paint.Cap.Round;
            mPaint.StrokeJoin = Paint.Join.Round;

            mDirtyRect = new RectF();

            if (Element != null)
            {
                // Gives the element a fresh stroke list, which mSegments then reads and writes.
                Element.TimedPoints = new List<List<TimedPoint>>();
            }

            // Must come last: Clear creates mPoints and sets the starting width that AddPoint
            // relies on.
            Clear();
        }

        public void AddPoint(TimedPoint newPoint)
        {
            mPoints.Add(newPoint);

            // Makes sure there is a segment to append to, even if no Down event or JSON segment
            // opened one.
            if (mSegments.Count == 0)
            {
                mSegments.Add(new List<TimedPoint>());
            }
            mSegments[mSegments.Count - 1].Add(newPoint);

            if (mPoints.Count > 2)
            {
                // On the third point the first one is duplicated, giving a full four-point window.
                // Trace: Down adds A twice, giving [A,A]; Move B gives [A,A,B], which becomes
                // [A,A,A,B]; the curve runs from mPoints[1] to mPoints[2]; RemoveAt leaves
                // [A,A,B]; then C gives [A,A,B,C] and a curve from A to B.
                if (mPoints.Count == 3)
                {
                    mPoints.Insert(0, mPoints[0]);
                }

                // The curve's first control point is c2 of the triple around point 1, and its
                // second is c1 of the triple around point 2. Each pair lies on one line through
                // its middle point, so neighbouring curves share a tangent at the joins.
                TimedPoint control1 = CalculateCurveControlPoints(mPoints[0], mPoints[1], mPoints[2]).c2;
                TimedPoint control2 = CalculateCurveControlPoints(mPoints[1], mPoints[2], mPoints[3]).c1;
                var curve = new Bezier(mPoints[1], control1, control2, mPoints[2]);

                TimedPoint startPoint = curve.startPoint;
                float velocity = curve.endPoint.velocityFrom(startPoint);
                // A NaN velocity counts as zero. Smoothing example: a raw 2 with a previous value
                // of 1 gives 0.9*2 + 0.1*1 = 1.9.
                velocity = float.IsNaN(velocity) ? 0f : velocity;
                velocity = mVelocityFilterWeight * velocity + (1f - mVelocityFilterWeight) * mLastVelocity;

                float newWidth = StrokeWidth(velocity);
                AddBezier(curve, mLastWidth, newWidth);

                mLastVelocity = velocity;
                mLastWidth = newWidth;
                // Drops the oldest point so the window slides forward by one.
                mPoints.RemoveAt(0);
            }
        }

        /// <summary>
        /// Stamps round dots along the curve, one per whole unit of curve length, so a curve
        /// shorter than 1 stamps none. The width is blended by t cubed, so most of the width change
        /// happens near the end: at t=0.5 the width is start + 0.125*delta.
        /// </summary>
        private void AddBezier(Bezier curve, float startWidth, float endWidth)
        {
            EnsureSignatureBitmap();
            // mPaint is shared with OnDraw and SetSignatureBitmap, so its width is put back after
            // stamping.
            float originalWidth = mPaint.StrokeWidth;
            float widthDelta = endWidth - startWidth;
            float drawSteps = (float)Math.Floor(curve.length());

            for (int i = 0; i < drawSteps; i++)
            {
                // t stays below 1, so the end point is stamped only when the next curve starts
                // there.
                float t = i / drawSteps;
                float tt = t * t;
                float ttt = tt * t;
                float u = 1f - t;
                float uu = u * u;
                float uuu = uu * u;

                // Cubic Bezier in Bernstein form: u³·start + 3u²t·control1 + 3ut²·control2 +
                // t³·end.
                float x = uuu * curve.startPoint.x;
                x += 3f * uu * t * curve.control1.x;
                x += 3f * u * tt * curve.control2.x;
                x += ttt * curve.endPoint.x;

                float y = uuu * curve.startPoint.y;
                y += 3f * uu * t * curve.control1.y;
                y += 3f * u * tt * curve.control2.y;
                y += ttt * curve.endPoint.y;

                mPaint.StrokeWidth = startWidth + ttt * widthDelta;
                mSignatureBitmapCanvas.DrawPoint(x, y, mPaint);
                ExpandDirtyRect(x, y);
            }

            mPaint.StrokeWidth = originalWidth;
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (mSignatureBitmap != null)
            {
                // Copies the offscreen bitmap at the origin; nothing appears until a bitmap
                // exists.
                canvas.DrawBitmap(mSignatureBitmap, 0f, 0f, mPaint);
            }
        }

        /// <summary>
        /// Takes the midpoints of s1–s2 and s2–s3, picks a point cm between them split by the ratio
        /// of the two segment lengths, then shifts both midpoints by s2 − cm so that cm lands on
        /// s2. Example: s1=(0,0), s2=(2,0), s3=(2,2) give m1=(1,0), m2=(2,1) and k=0.5, so
        /// cm=(1.5,0.5), the shift is (0.5,−0.5), c1=(1.5,−0.5) and c2=(2.5,0.5). When all three
        /// points coincide, l1+l2 is zero and k is NaN.
        /// </summary>
        public ControlTimedPoints CalculateCurveControlPoints(TimedPoint s1, TimedPoint s2, TimedPoint s3)
        {
            float dx1 = s1.x - s2.x;
            float dy1 = s1.y - s2.y;
            float dx2 = s2.x - s3.x;
            float dy2 = s2.y - s3.y;

            var m1 = new TimedPoint((s1.x + s2.x) / 2f, (s1.y + s2.y) / 2f);
            var m2 = new TimedPoint((s2.x + s3.x) / 2f, (s2.y + s3.y) / 2f);

            float l1 = (float)Math.Sqrt(dx1 * dx1 + dy1 * dy1);
            float l2 = (float)Math.Sqrt(dx2 * dx2 + dy2 * dy2);

            float dxm = m1.x - m2.x;
            float dym = m1.y - m2.y;
            float k = l2 / (l1 + l2);
            var cm = new TimedPoint(m2.x + dxm * k, m2.y + dym * k);

            float tx = s2.x - cm.x;
            float ty = s2.y - cm.y;

            return new ControlTimedPoints(new TimedPoint(m1.x + tx, m1.y + ty), new TimedPoint(m2.x + tx, m2.y + ty));
        }

        public void SetPenColor(Color color)
        {
            mPaint.Color = color;
        }

        public float StrokeWidth(float velocity)
        {
            // Faster strokes are thinner, with a floor of mMinWidth: velocity 0 gives 20, velocity
            // 1 gives 10, and velocity 3 gives max(5,7) = 7.
            return Math.Max(mMaxWidth / (velocity + 1f), mMinWidth);
        }

        public void Clear()
        {
            // Empties the element's stroke list in place, so the element sees the clear as well.
            mSegments.Clear();
            mPoints = new List<TimedPoint>();
            mLastVelocity = 0f;
            // The starting width is the midpoint of the range: (7+20)/2 = 13.5.
            mLastWidth = (mMinWidth + mMaxWidth) / 2f;
            // Dropping the bitmap makes the next draw allocate a fresh blank one.
            mSignatureBitmap = null;
            SetIsEmpty(true);
            Invalidate();
        }

        /// <summary>
        /// Replays one stored point as a move would: reset the dirty area, feed AddPoint, mark the
        /// view non-empty, and repaint the widened area.
        /// </summary>
        private void AddHistoryPoint(TimedPoint point)
        {
            ResetDirtyRect(point.x, point.y);
            AddPoint(point);
            SetIsEmpty(false);
            Invalidate((int)(mDirtyRect.Left - mMaxWidth), (int)(mDirtyRect.Top - mMaxWidth), (int)(mDirtyRect.Right + mMaxWidth), (int)(mDirtyRect.Bottom + mMaxWidth));
        }

        public async Task DrawFromJsonOrImage(string json, byte[] imagedata, float scale, Color color, int messageId)
        {
            // Both paths start from a blank bitmap, so the old drawing never shows through.
            Clear();
            EnsureSignatureBitmap();

            // Nothing to draw when the JSON is null, empty or a single space and no image bytes
            // are given; the view stays blank and nothing is cached.
            if ((string.IsNullOrEmpty(json) || json == " ") && (imagedata == null || imagedata.Length == 0))
            {
                Clear();
                EnsureSignatureBitmap();
                return;
            }

            Bitmap bitmap = null;
            // Decodes the image as a mutable ARGB bitmap, re-encodes it as PNG, and decodes it
            // again.
            if (imagedata != null && imagedata.Length != 0)
            {
                var options = new BitmapFactory.Options();
                options.InMutable = true;
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                bitmap = BitmapFactory.DecodeByteArray(imagedata, 0, imagedata.Length, options);

                byte[] pngData;
                using (var pngStream = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, pngStream);
                    pngData = pngStream.ToArray();
                }
                bitmap = BitmapFactory.DecodeByteArray(pngData, 0, pngData.Length);

                // Oversized images are squashed to a MIN_DIMENSION square without keeping the
                // aspect ratio, so 1200x800 with a limit of 1000 becomes 1000x1000; smaller images
                // are left as they are.
                if (bitmap.Width > MIN_DIMENSION || bitmap.Height > MIN_DIMENSION)
                {
                    bitmap = Bitmap.CreateScaledBitmap(bitmap, MIN_DIMENSION, MIN_DIMENSION, true);
                }
                bitmap.HasAlpha = true;
            }

            if (bitmap != null)
            {
                SetSignatureBitmap(bitmap, color);
            }
            else if (!string.IsNullOrEmpty(json) && json.Trim().StartsWith("[") && json.Trim().EndsWith("]"))
            {
                try
                {
                    foreach (JToken segmentToken in JArray.Parse(json))
                    {
                        var segment = (JArray)segmentToken;
                        mSegments.Add(new List<TimedPoint>());
                        // Each stored stroke empties the point window, so curves never join across
                        // strokes.
                        mPoints.Clear();

                        foreach (JToken pointToken in segment)
                        {
                            var point = (JObject)pointToken;
                            float x = (float)point.GetValue("x").Value<double>();
                            float y = (float)point.GetValue("y").Value<double>();
                            AddHistoryPoint(new TimedPoint(x, y, point.GetValue("timestamp").Value<long>()));
                        }
                    }
                }
                catch (JsonReaderException)
                {
                    Log.Error("JSON could not be parsed");
                }

                // Runs even when parsing stopped early, so whatever was drawn is cached under the
                // message id.
                using (var stream = new MemoryStream())
                {
                    await TransparentBitmap.CompressAsync(Bitmap.CompressFormat.Png, 100, stream);
                    Log.Debug("Saving cache image for message: " + messageId);
                    Db.Instance.SaveCacheImage(messageId, stream.ToArray());
                    if (Element != null)
                    {
                        Element.DoodleImage = stream.ToArray();
                    }
                }
            }
            else
            {
                // Text not wrapped in brackets draws and caches nothing.
                Log.Error("This is not a valid json!");
            }
        }

        private void SetMinDimension()
        {
            IDevice device = Resolver.Resolve<IDevice>();
            // With no positive width request the size is 200 times the display scale (scale 2
            // gives 400 px); otherwise it is the width request times the scale (150 at scale 3
            // gives 450).
            if (Element != null && Element.WidthRequest <= 0d)
            {
                MIN_DIMENSION = (int)Math.Round((float)device.Display.Scale * 200f);
                return;
            }
            MIN_DIMENSION = (int)Math.Round((float)device.Display.Scale * Element.WidthRequest);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Returning false lets the touch go to other views.
            if (!Enabled)
            {
                return false;
            }

            float eventX = e.GetX();
            float eventY = e.GetY();

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // Keeps scrolling parents from taking over the gesture while drawing.
                    Parent.RequestDisallowInterceptTouchEvent(true);
                    mSegments.Add(new List<TimedPoint>());
                    mPoints.Clear();
                    mLastTouchX = eventX;
                    mLastTouchY = eventY;
                    // The Down point is added twice to seed the point window (see AddPoint).
                    // ResetDirtyRect runs between the two calls, after the last touch position is
                    // set to this point.
                    AddPoint(new TimedPoint(eventX, eventY));
                    ResetDirtyRect(eventX, eventY);
                    AddPoint(new TimedPoint(eventX, eventY));
                    break;
                case MotionEventActions.Move:
                    // The last touch position is set only on Down, so the rectangle spans from the
                    // stroke's start to the current point, and AddBezier widens it with every
                    // stamped dot.
                    ResetDirtyRect(eventX, eventY);
                    AddPoint(new TimedPoint(eventX, eventY));
                    break;
                case MotionEventActions.Up:
                    ResetDirtyRect(eventX, eventY);
                    AddPoint(new TimedPoint(eventX, eventY));
                    Parent.RequestDisallowInterceptTouchEvent(true);
                    SetIsEmpty(false);
                    break;
                default:
                    // Other actions, such as cancel, are not handled and draw nothing.
                    return false;
            }

            // Widened by the maximum width so that dots at the edges are fully repainted.
            Invalidate((int)(mDirtyRect.Left - mMaxWidth), (int)(mDirtyRect.Top - mMaxWidth), (int)(mDirtyRect.Right + mMaxWidth), (int)(mDirtyRect.Bottom + mMaxWidth));
            return true;
        }

        /// <summary>
        /// Grows the rectangle to include a point; on each axis a point can move at most one side.
        /// </summary>
        private void ExpandDirtyRect(float historicalX, float historicalY)
        {
            if (historicalX < mDirtyRect.Left)
            {
                mDirtyRect.Left = historicalX;
            }
            else if (historicalX > mDirtyRect.Right)
            {
                mDirtyRect.Right = historicalX;
            }

            if (historicalY < mDirtyRect.Top)
            {
                mDirtyRect.Top = historicalY;
            }
            else if (historicalY > mDirtyRect.Bottom)
            {
                mDirtyRect.Bottom = historicalY;
            }
        }

        private void ResetDirtyRect(float eventX, float eventY)
        {
            mDirtyRect.Left = Math.Min(mLastTouchX, eventX);
            mDirtyRect.Right = Math.Max(mLastTouchX, eventX);
            mDirtyRect.Top = Math.Min(mLastTouchY, eventY);
            mDirtyRect.Bottom = Math.Max(mLastTouchY, eventY);
        }

        public void SetOnSignedListener(OnSignedListener listener)
        {
            mOnSignedListener = listener;
        }

        public bool IsEmpty()
        {
            return mIsEmpty;
        }

        /// <summary>
        /// The listener is told only when the state changes: OnClear on becoming empty, OnSigned
        /// otherwise.
        /// </summary>
        private void SetIsEmpty(bool newValue)
        {
            if (mIsEmpty != newValue)
            {
                mIsEmpty = newValue;
                if (mOnSignedListener != null)
                {
                    if (mIsEmpty)
                    {
                        mOnSignedListener.OnClear();
                        return;
                    }
                    mOnSignedListener.OnSigned();
                }
            }
        }

        public Bitmap TransparentBitmap
        {
            // Creates the bitmap if needed, so callers that compress it always get a bitmap, blank
            // if nothing was drawn.
            get
            {
                EnsureSignatureBitmap();
                return mSignatureBitmap;
            }
        }

        public void SetSignatureBitmap(Bitmap signature, Color color)
        {
            Clear();
            EnsureSignatureBitmap();

            var canvas = new Canvas(mSignatureBitmap);
            // Transparent with DstIn clears the new bitmap to full transparency before the image
            // is copied at the origin; any part beyond the bitmap is cut off.
            canvas.DrawColor(Color.Transparent, PorterDuff.Mode.DstIn);
            canvas.DrawBitmap(signature, 0f, 0f, mPaint);

            SetIsEmpty(false);
            Invalidate();
        }

        private void EnsureSignatureBitmap()
        {
            if (mSignatureBitmap == null)
            {
                // Before layout the view has no size, so a MIN_DIMENSION square is used; after
                // layout the square side is the shorter view side, so 600x900 gives 600x600.
                if (Width <= 0 || Height <= 0)
                {
                    mSignatureBitmap = Bitmap.CreateBitmap(MIN_DIMENSION, MIN_DIMENSION, Bitmap.Config.Argb8888);
                }
                else
                {
                    int size = Math.Min(Width, Height);
                    mSignatureBitmap = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);
                }
                mSignatureBitmapCanvas = new Canvas(mSignatureBitmap);
            }
        }

        /// <summary>
        /// Callbacks raised by SetIsEmpty whenever the view changes between empty and drawn.
        /// </summary>
        public interface OnSignedListener
        {
            void OnSigned();
            void OnClear();
        }
    }
}
