/*
 * Builds one walkthrough page in code: a full-size background image with a close icon, a centred
 * header, icon and text, and a button on top. Every visible part binds to the page's own bindable
 * properties with the page as source, so values set on the page, or bound to it in a template,
 * show up directly. The button and the close icon forward to the parent Walkthrough or
 * WalkthroughVariant. AnimateIn lets the host bring the three centred labels in with staggered
 * durations.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// One step of a walkthrough carousel: a background picture, an optional header and icon, a
    /// text and a button that goes to the next step (the last step's button closes the
    /// walkthrough).
    /// </summary>
    public class WalkthroughStepItemTemplate : ContentPage
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(WalkthroughStepItemTemplate));
        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(WalkthroughStepItemTemplate));
        public static readonly BindableProperty StepBackgroundImageProperty = BindableProperty.Create(nameof(StepBackgroundImage), typeof(string), typeof(WalkthroughStepItemTemplate));
        /// <summary>
        /// The icon is white and the button accent-colored unless set otherwise. The string
        /// properties default to null, which leaves their labels empty.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(WalkthroughStepItemTemplate), Color.White);
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(WalkthroughStepItemTemplate));
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(WalkthroughStepItemTemplate));
        /// <summary>
        /// AccentColor is read once, when the type is initialised, and becomes the default for
        /// every step.
        /// </summary>
        public static readonly BindableProperty ButtonBackgroundColorProperty = BindableProperty.Create(nameof(ButtonBackgroundColor), typeof(Color), typeof(WalkthroughStepItemTemplate), ExportedColors.AccentColor);

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public string ButtonText { get { return (string)GetValue(ButtonTextProperty); } set { SetValue(ButtonTextProperty, value); } }
        public string StepBackgroundImage { get { return (string)GetValue(StepBackgroundImageProperty); } set { SetValue(StepBackgroundImageProperty, value); } }
        public Color IconColor { get { return (Color)GetValue(IconColorProperty); } set { SetValue(IconColorProperty, value); } }
        public string IconText { get { return (string)GetValue(IconTextProperty); } set { SetValue(IconTextProperty, value); } }
        public string Header { get { return (string)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public Color ButtonBackgroundColor { get { return (Color)GetValue(ButtonBackgroundColorProperty); } set { SetValue(ButtonBackgroundColorProperty, value); } }

        /// <summary>
        /// Kept as fields because AnimateIn animates them after construction.
        /// </summary>
        readonly Label _header;
        readonly Label _icon;
        readonly Label _text;

        public WalkthroughStepItemTemplate()
        {
            // Hides the navigation bar when the step is shown inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);

            // AspectFill covers the whole page and crops the image as needed.
            var background = new Image { Aspect = Aspect.AspectFill };
            background.SetBinding(Image.SourceProperty, new Binding(nameof(StepBackgroundImage), source: this));

            _header = new Label { FontSize = 28, TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };
            _header.SetBinding(Label.TextProperty, new Binding(nameof(Header), source: this));

            _icon = new Label { FontSize = 60, HorizontalTextAlignment = TextAlignment.Center };
            // The style comes from a dynamic resource, so it follows resource changes. The font
            // size and alignment set above are local values, which win over style setters.
            _icon.SetDynamicResource(StyleProperty, "WalkthroughStepIconStyle");
            _icon.SetBinding(Label.TextProperty, new Binding(nameof(IconText), source: this));
            _icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));

            _text = new Label { FontSize = 18, TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };
            _text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

            var button = new Button();
            button.SetDynamicResource(StyleProperty, "PrimaryActionButtonStyle");
            button.SetBinding(Button.TextProperty, new Binding(nameof(ButtonText), source: this));
            button.SetBinding(Button.BackgroundColorProperty, new Binding(nameof(ButtonBackgroundColor), source: this));
            // Every click is forwarded to the parent, which decides whether this is the last step.
            button.Clicked += (sender, e) => GoToStep();

            // The glyph is drawn with the font that the FontIcon style supplies.
            var close = new Label { FontSize = 30, Text = "\uF00D", TextColor = Color.White, HorizontalOptions = LayoutOptions.End, WidthRequest = 30, HeightRequest = 30 };
            close.SetDynamicResource(StyleProperty, "FontIcon");
            // A label has no Clicked event, so a tap recognizer runs Close.
            close.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Close) });

            // Both children share the grid's single cell, with the second drawn over the first.
            Content = new Grid
            {
                Children =
                {
                    background,
                    new StackLayout
                    {
                        Padding = 20,
                        Children =
                        {
                            close,
                            new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand, Spacing = 20, Children = { _header, _icon, _text } },
                            button
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Parent is the carousel hosting the page. With any other parent the click does nothing.
        /// </summary>
        void GoToStep()
        {
            if (Parent is Walkthrough walkthrough)
                walkthrough.GoToStep();
            else if (Parent is WalkthroughVariant variant)
                variant.GoToStep();
        }

        /// <summary>
        /// As with GoToStep, nothing happens unless the page is hosted by one of the two
        /// walkthrough types.
        /// </summary>
        void Close()
        {
            if (Parent is Walkthrough walkthrough)
                walkthrough.Close();
            else if (Parent is WalkthroughVariant variant)
                variant.Close();
        }

        /// <summary>
        /// Brings the step's header, icon and text in, scaling up and settling back.
        /// </summary>
        public async Task AnimateIn()
        {
            // All three start together. The durations of 500, 600 and 700 ms make the icon and
            // then the text finish after the header.
            await Task.WhenAll(
                AnimateItem(_header, 500),
                AnimateItem(_icon, 600),
                AnimateItem(_text, 700));
        }

        async Task AnimateItem(View uiElement, uint duration)
        {
            // The fade takes half the duration, and then scaling back to 1 starts on the UI
            // context. The wait ends when both the first scale and the settle are done: with 700,
            // the fade ends at 350 ms and the settle runs to about 1050 ms.
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );
        }
    }

    /// <summary>
    /// A step of the WalkthroughVariant carousel.
    /// </summary>
    public class WalkthroughVariantStepItemTemplate : WalkthroughStepItemTemplate
    {
    }
}
