/*
 * Holds the data shown for one entry of the mission control list as bindable properties, so list
 * cells can bind to each field and refresh when it changes. Every property follows one pattern: a
 * static BindableProperty registered with a name, type and default, and a wrapper property whose
 * getter casts GetValue and whose setter calls SetValue. The constructor then replaces some of
 * those defaults.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace CalneFen
{
    /// <summary>
    /// Derives from BindableObject rather than a view, so it is a data item with change
    /// notification and no visual of its own.
    /// </summary>
    public class MissionControlListItem : BindableObject
    {
        /// <summary>
        /// Used to mark that this particular child is the one associated with the current user.
        /// </summary>
        public static readonly BindableProperty IsOwnChildProperty =
        BindableProperty.Create(nameof(IsOwnChild), typeof(bool), typeof(MissionControlListItem), false);
        public bool IsOwnChild
        {
            get { return (bool)GetValue(IsOwnChildProperty); }
            set { SetValue(IsOwnChildProperty, value); }
        }


        /// <summary>
        /// Used to mark if in the mission control list that there are new messages from that child.
        /// </summary>
        public static readonly BindableProperty HasNewChatsProperty =
        BindableProperty.Create(nameof(HasNewChats), typeof(bool), typeof(MissionControlListItem), false);
        public bool HasNewChats
        {
            get { return (bool)GetValue(HasNewChatsProperty); }
            set { SetValue(HasNewChatsProperty, value); }
        }

        /// <summary>
        /// Used to set the text color for mission control list item
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
        BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MissionControlListItem), Color.White);
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }


        /// <summary>
        /// Used to set padding for name in mission control list
        /// </summary>
        public static readonly BindableProperty PaddingProperty =
        BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(MissionControlListItem), new Thickness(0));
        /// <summary>
        /// Thickness(0) is a zero inset on all four sides.
        /// </summary>
        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        /// <summary>
        /// The registered default is AspectFit, but the constructor sets AspectFill, so new items
        /// start with AspectFill.
        /// </summary>
        public static readonly BindableProperty AspectProperty =
        BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(MissionControlListItem), Aspect.AspectFit);
        public Aspect Aspect
        {
            get { return (Aspect)GetValue(AspectProperty); }
            set { SetValue(AspectProperty, value); }
        }


        public static readonly BindableProperty NameProperty =
        BindableProperty.Create(nameof(Name), typeof(string), typeof(MissionControlListItem), null);
        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
        
        /// <summary>
        /// Defaults to 0; no range is enforced here, so any int is stored.
        /// </summary>
        public static readonly BindableProperty BatteryProperty =
        BindableProperty.Create(nameof(Battery), typeof(int), typeof(MissionControlListItem), 0);
        public int Battery
        {
            get { return (int)GetValue(BatteryProperty); }
            set { SetValue(BatteryProperty, value); }
        }

        /// <summary>
        /// Defaults to default(DateTime), that is DateTime.MinValue, until a value is assigned.
        /// </summary>
        public static readonly BindableProperty LastUpdateProperty =
        BindableProperty.Create(nameof(LastUpdate), typeof(DateTime), typeof(MissionControlListItem), default(DateTime));
        public DateTime LastUpdate
        {
            get { return (DateTime)GetValue(LastUpdateProperty); }
            set { SetValue(LastUpdateProperty, value); }
        }

        public static readonly BindableProperty PositionProperty =
        BindableProperty.Create(nameof(Position), typeof(Position), typeof(MissionControlListItem), null);
        public Position Position
        {
            get { return (Position)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }


        /// <summary>
        /// Kept as a string rather than an ImageSource, and starts null.
        /// </summary>
        public static readonly BindableProperty ImageProperty =
        BindableProperty.Create(nameof(Image), typeof(string), typeof(MissionControlListItem), null);
        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Registered with a null default, but the constructor sets it to UNKNOWN.
        /// </summary>
        public static readonly BindableProperty TagProperty =
        BindableProperty.Create(nameof(Tag), typeof(string), typeof(MissionControlListItem), null);
        public string Tag
        {
            get { return (string)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }


        /// <summary>
        /// Registered with a null default; the constructor fills it from AppResources.Inactive.
        /// </summary>
        public static readonly BindableProperty SafeZoneProperty =
        BindableProperty.Create(nameof(SafeZone), typeof(string), typeof(MissionControlListItem), null);
        public string SafeZone
        {
            get { return (string)GetValue(SafeZoneProperty); }
            set { SetValue(SafeZoneProperty, value); }
        }

        /// <summary>
        /// CustomerId and DeviceId stay 0 until assigned.
        /// </summary>
        public static readonly BindableProperty CustomerIdProperty =
        BindableProperty.Create(nameof(CustomerId), typeof(int), typeof(MissionControlListItem), 0);
        public int CustomerId
        {
            get { return (int)GetValue(CustomerIdProperty); }
            set { SetValue(CustomerIdProperty, value); }
        }

        public static readonly BindableProperty DeviceIdProperty =
        BindableProperty.Create(nameof(DeviceId), typeof(int), typeof(MissionControlListItem), 0);
        public int DeviceId
        {
            get { return (int)GetValue(DeviceIdProperty); }
            set { SetValue(DeviceIdProperty, value); }
        }

        /// <summary>
        /// Starts false, and nothing in this class sets it.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
        BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(MissionControlListItem), false);
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public static readonly BindableProperty IsOutOfCreditsProperty =
        BindableProperty.Create(nameof(IsOutOfCredits), typeof(bool), typeof(MissionControlListItem), false);
        public bool IsOutOfCredits
        {
            get { return (bool)GetValue(IsOutOfCreditsProperty); }
            set { SetValue(IsOutOfCreditsProperty, value); }
        }

        /// <summary>
        /// These assignments override the registered defaults for each new instance. TextColor and
        /// Padding repeat their registered defaults; Aspect, Tag and SafeZone are the ones that
        /// actually change.
        /// </summary>
        public MissionControlListItem()
        {
            Aspect = Aspect.AspectFill;
            TextColor = Color.White;
            Padding = new Thickness(0.0);
            Tag = "UNKNOWN";
            // Read once at construction, so a later change to AppResources.Inactive does not
            // update existing items.
            SafeZone = AppResources.Inactive;
        }
    }
}
