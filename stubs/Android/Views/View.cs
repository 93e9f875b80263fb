// Stand-in for Android.Views (Mono.Android): views that measure, lay out, take touches and draw into a canvas, but show nothing on a screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views.Animations;

namespace Android.Views
{
    public interface IViewParent
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        int _measuredWidth, _measuredHeight;

        public View(Context context) { Context = context; }

        public View(Context context, Android.Util.IAttributeSet attrs) : this(context)
        {
            Id = attrs?.Id ?? NoId;
        }

        public View(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }

        public Resources Resources => Context?.Resources ?? Resources.App;

        public int Id { get; set; } = NoId;

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth => _measuredWidth;
        public int MeasuredHeight => _measuredHeight;

        public virtual bool Enabled { get; set; } = true;

        public IViewParent Parent { get; internal set; }

        public float Alpha { get; set; } = 1f;

        public bool WillNotDraw { get; private set; }

        public int BackgroundResource { get; private set; }

        public Color BackgroundColor { get; private set; }

        /// <summary>The animation last started on this view (it ends at once: nothing is shown).</summary>
        public Animation Animation { get; private set; }

        /// <summary>True when a redraw has been asked for and not yet done by <see cref="Draw"/>.</summary>
        public bool IsDirty { get; private set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        /// <summary>
        /// Fixed at 0 here; Android returns the larger of the view's minimum size and its
        /// background's minimum size.
        /// </summary>
        protected int SuggestedMinimumWidth => 0;
        protected int SuggestedMinimumHeight => 0;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        public event EventHandler Click;

        /// <summary>A tap on the view: raises Click, as the view's click listener does.</summary>
        public bool PerformClick()
        {
            // A disabled view returns false here without raising Click; Android's performClick
            // calls the listener whatever the enabled state.
            if (!Enabled || Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public void SetWillNotDraw(bool willNotDraw) => WillNotDraw = willNotDraw;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        /// <summary>
        /// This only sets IsDirty, and nothing redraws the view until Draw is called, whereas
        /// Android schedules a redraw itself.
        /// </summary>
        public void Invalidate() => IsDirty = true;

        public void Invalidate(int l, int t, int r, int b) => IsDirty = true;

        public void StartAnimation(Animation animation) => Animation = animation;

        /// <summary>Draws this view (and its children) into the canvas.</summary>
        public virtual void Draw(Canvas canvas)
        {
            // Unlike Android, no background or scroll bars are drawn; only OnDraw runs.
            IsDirty = false;
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }

        /// <summary>
        /// Always false here, even for a view with a Click handler; Android's base class handles
        /// presses and clicks for clickable views.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            _measuredWidth = measuredWidth;
            _measuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        public View FindViewById(int id) => FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => id != NoId && id == Id ? this : null;

        public static int GetDefaultSize(int size, int measureSpec)
        {
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.AtMost:
                case MeasureSpecMode.Exactly:
                    return MeasureSpec.GetSize(measureSpec);
                default:
                    return size;
            }
        }

        /// <summary>Inflates a layout resource; the views go into root when one is given.</summary>
        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return new LayoutInflater(context).Inflate(resource, root, root != null);
        }

        public static class MeasureSpec
        {
            const int ModeShift = 30;
            const int ModeMask = 0x3 << ModeShift;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1 << 30,
        AtMost = unchecked((int)0x80000000),
    }

    /// <summary>
    /// Concrete here; Android's ViewGroup is abstract, and each layout subclass must implement
    /// OnLayout.
    /// </summary>
    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public ViewGroup(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => _children.Count;

        /// <summary>True while a child has asked that this group not take its touches.</summary>
        public bool DisallowIntercept { get; private set; }

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public virtual void AddView(View child)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            _children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (_children.Remove(child))
                child.Parent = null;
        }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            DisallowIntercept = disallowIntercept;
            (Parent as IViewParent)?.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            // Android translates and clips the canvas to each child's bounds; here every child
            // draws into the same untranslated canvas.
            foreach (var child in _children.ToArray())
                child.Draw(canvas);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            foreach (var child in _children.ToArray())
                child.Measure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Each child is measured with the parent's own specs and laid out over the whole
            // parent at (0, 0); Android's layouts work out specs and positions per child.
            foreach (var child in _children.ToArray())
                child.Layout(0, 0, r - l, b - t);
        }

        internal override View FindViewTraversal(int id)
        {
            var found = base.FindViewTraversal(id);
            if (found != null)
                return found;
            foreach (var child in _children)
            {
                found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x, _y;

        MotionEvent(MotionEventActions action, float x, float y, long downTime, long eventTime)
        {
            Action = action; _x = x; _y = y; DownTime = downTime; EventTime = eventTime;
        }

        /// <summary>A touch event, as the touch screen reports a finger at (x, y).</summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent(action, x, y, downTime, eventTime);

        public MotionEventActions Action { get; }
        public long DownTime { get; }
        public long EventTime { get; }

        public float GetX() => _x;
        public float GetY() => _y;
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }
    }
}

namespace Android.Views.Animations
{
    /// <summary>An animation resource; the stand-in shows nothing, so it only names the resource.</summary>
    public class Animation : Java.Lang.Object
    {
        public Animation(int resourceId) { ResourceId = resourceId; }

        public int ResourceId { get; }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// Android parses the animation XML into a matching Animation subclass; this returns an
        /// Animation that only holds the id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            context.Resources.GetResourceName(id);
            return new Animation(id);
        }
    }
}
