// Stand-in for Xamarin.Forms.Platform.Android's renderers: native views (that draw nothing) bound to their Forms elements.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; private set; }

        public TElement OldElement { get; private set; }
    }

    /// <summary>
    /// Unlike the Xamarin.Forms renderer, this one builds no native control, tracks no layout and
    /// draws nothing: binding only moves the PropertyChanged handler from the old element to the
    /// new one and raises ElementChanged.
    /// </summary>
    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected VisualElementRenderer() : this(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        /// <summary>Binds the renderer to its element (or to none), as the platform does when it shows the element.</summary>
        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            ElementChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The body is empty here, so changes to Element's properties reach only overrides in
        /// subclasses.
        /// </summary>
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
        }
    }

    public class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer(Context context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public PageRenderer()
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected ViewRenderer()
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }
    }

    public class ViewRenderer : ViewRenderer<View, global::Android.Views.View>
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public ViewRenderer()
        {
        }
    }
}
