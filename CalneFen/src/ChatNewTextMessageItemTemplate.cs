/*
 * A chat input view with a two-way bindable dirty flag and an assignable clear command; it gives
 * its text control a translucent white background and, on iOS only, widens its three buttons to at
 * least 75 units.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class ChatNewTextMessageItemTemplate : ContentView
    {
        public ICommand ClearCommand { get; set; }

        /// <summary>
        /// Two-way by default, so changes made inside the view flow back to the bound source.
        /// </summary>
        public static BindableProperty IsDirtyProperty = BindableProperty.Create(nameof(IsDirty), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);

        public bool IsDirty
        {
            get
            {
                return (bool)GetValue(IsDirtyProperty);
            }
            set
            {
                SetValue(IsDirtyProperty, value);
            }

        }

        public ChatNewTextMessageItemTemplate()
        {
            InitializeComponent();
            // Integer alpha runs 0–255, so 100 is about 39% opacity.
            text.BackgroundColor = Color.FromRgba(255, 255, 255, 100);
        }

        public void ResizeButtons()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Only grows, never shrinks: a button 60 wide becomes 75, while one 90 wide stays
                // 90.
                btnSend.WidthRequest = System.Math.Max(btnSend.Width, 75);
                BtnClear.WidthRequest = System.Math.Max(BtnClear.Width, 75);
                BtnCancel.WidthRequest = System.Math.Max(BtnCancel.Width, 75);
            }
        }
    }
}
