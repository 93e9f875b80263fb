/*
 * Xamarin.Forms content view for composing a doodle message, with send, clear and cancel buttons,
 * a settable clear command and a two-way bindable dirty flag. On iOS, ResizeButtons widens the
 * buttons from their current widths, so call it once layout has set them.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalneFen;

using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CalneFen {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatNewDoodleMessageItemTemplate : ContentView, INotifyPropertyChanged {
        public ChatNewDoodleMessageItemTemplate() {
            InitializeComponent();
        }

        public void ResizeButtons() {
            // Note, this is all to fix a dumb bug in iOS where button labels won't
            // fit within small buttons.
            if (Device.RuntimePlatform == Device.iOS) {
                // Each button gets at least 75 units: one 40 wide becomes 75, one 90 wide keeps
                // 90.
                btnSend.WidthRequest = Math.Max(btnSend.Width, 75);
                BtnClear.WidthRequest = Math.Max(BtnClear.Width, 75);
                BtnCancel.WidthRequest = Math.Max(BtnCancel.Width, 75);
            }
        }

        public ICommand ClearCommand { get; set; }

        /// <summary>
        /// Defaults to false and binds two-way, so changes made inside the view reach a bound
        /// source.
        /// </summary>
        public static BindableProperty IsDirtyProperty = BindableProperty.Create(
            "IsDirty", typeof(bool), typeof(bool), false, BindingMode.TwoWay);

        public bool IsDirty {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
    }
}
