/*
 * Backs a profile screen: it loads the locally stored parent customer, lets the user add a photo
 * from camera or gallery, loads the friend list from the web service and saves edits. ShowActions
 * opens an action sheet that runs the camera or gallery command. Both commands end in
 * OnPhotoReceived, which alerts on null and otherwise hands the file to OnPhotoSelected
 * subscribers. SaveData compares Parent against a fresh read from Db and uploads only the parts
 * that changed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using XLabs.Ioc;
using XLabs.Serialization;
using XLog;

namespace CalneFen
{
    public class ProfileViewModel : BaseModel
    {
        private static readonly Logger Log = LogManager.Default.GetLogger(nameof(ProfileViewModel));

        private Command addPictureCommand;
        private Command fromCameraCommand;
        private Command fromGalleryCommand;

        private Command choiceCommand;

        public Command AddPictureCommand
        {
            get { return addPictureCommand; }
            set { addPictureCommand = value; RaisePropertyChanged(nameof(AddPictureCommand)); }
        }

        public Command FromCameraCommand
        {
            get { return fromCameraCommand; }
            set { fromCameraCommand = value; RaisePropertyChanged(nameof(FromCameraCommand)); }
        }

        public Command FromGalleryCommand
        {
            get { return fromGalleryCommand; }
            set { fromGalleryCommand = value; RaisePropertyChanged(nameof(FromGalleryCommand)); }
        }

        public Command ChoiceCommand
        {
            get { return choiceCommand; }
            set { choiceCommand = value; RaisePropertyChanged(nameof(ChoiceCommand)); }
        }

        /// <summary>
        /// Subscribers receive the taken or picked file; the view model itself neither stores nor
        /// uploads it.
        /// </summary>
        public delegate void PhotoEventArgs(MediaFile file);
        public event PhotoEventArgs OnPhotoSelected;

        private Customer _parent;
        public Customer Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                RaisePropertyChanged(nameof(Parent));
            }
        }

        /// <summary>
        /// Always returns the sample list; nothing in this class changes it.
        /// </summary>
        public List<string> Images { get { return SampleData.SocialImageGalleryItems;} }

        public List<User> Friends
        {
            get { return _friends; }
            set
            {
                _friends = value;
                RaisePropertyChanged(nameof(Friends));
            }
        }

        private List<User> _friends = new List<User>();


        public ProfileViewModel()
        {
            // Parent is the object the screen edits; SaveData reads the stored copy again later to
            // tell what changed.
            Parent = Db.Instance.GetParent();

            FromCameraCommand = new Command(async _ =>
            {
                await CrossMedia.Current.Initialize();
                // Both checks must pass. A device can have a camera yet not support capture, and
                // either failure shows the alert without any photo callback.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    UserDialogs.Instance.Alert(AppResources.NoCamera);
                    return;
                }

                try
                {
                    // The name has one-second resolution, so two photos taken within the same
                    // second get the same name.
                    MediaFile file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        DefaultCamera = CameraDevice.Front,
                        Directory = "Belnotia",
                        Name = $"Belnotia_{DateTime.Now.ToString("yyMMddHHmmss")}",
                        CompressionQuality = 92,
                        PhotoSize = PhotoSize.Large
                    });
                    // A null file is handled in OnPhotoReceived the same way as a cancellation.
                    OnPhotoReceived(file);
                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
                    // Only cancellation is caught in this command; the gallery command also
                    // catches every other exception.
                    Log.Debug("No photo was taken");
                    OnPhotoReceived(null);
                }
            });

            FromGalleryCommand = new Command(async _ =>
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    UserDialogs.Instance.Alert(AppResources.NoGallery);
                    return;
                }

                try
                {
                    MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                    {
                        CompressionQuality = 92,
                        PhotoSize = PhotoSize.Large
                    });

                    OnPhotoReceived(file);
                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
                    Log.Debug("No photo selected from gallery");
                    OnPhotoReceived(null);
                }
                catch (Exception e)
                {
                    // Any other failure is logged and shown to the user as a cancelled photo.
                    Log.Debug("Exception occurred: " + e.Message);
                    OnPhotoReceived(null);
                }
            });

            addPictureCommand = new Command(_ =>
            {

                ShowActions();

            });
        }

        public void ShowActions()
        {
            // Action sheets must be shown on the UI thread, so callers on background threads can
            // use this method too.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Cancel has no action, so choosing it just closes the sheet.
                UserDialogs.Instance.ActionSheet(new ActionSheetConfig().SetTitle(AppResources.AddPhoto)
                                                 .Add(AppResources.FromCamera, () =>
                                                 {
                                                     FromCameraCommand.Execute(null);
                                                 })
                                                 .Add(AppResources.FromdGallery, () =>
                                                 {
                                                     FromGalleryCommand.Execute(null);
                                                 })
                                                 .Add(AppResources.Cancel, null));
            });

        }

        /// <summary>
        /// Fills Friends in two steps: sample data at once, then the list built from the web calls.
        /// The second assignment is posted to the main thread after all requests have finished.
        /// </summary>
        public async Task InitFriends(int customerid, int belnotiaid)
        {
            // Sample friends appear immediately so the list is not empty while the requests run;
            // the final assignment replaces them.
            Friends = SampleData.Friends;

            var friends = new List<User>();

            var rs = await Web.GetFriends(customerid, belnotiaid);
            if (rs != null && rs.status == "OK")
            {
                foreach (var item in rs.value)
                {
                    // Each entry's CustomerIdA is passed to GetFriend. The requests run one after
                    // another, and a failed detail request just leaves that friend out.
                    var r = await Web.GetFriend(customerid, belnotiaid, item.Value<int>("CustomerIdA"));
                    if (r != null && r.status == "OK")
                    {
                        // Only the first record is read, so an empty value array would throw here.
                        JObject o = r.value[0].Value<JObject>();
                        var first = o.Value<string>("firstname") ?? "";
                        var middle = o.Value<string>("middlename") ?? "";
                        var last = o.Value<string>("lastname") ?? "";
                        // Missing parts become empty strings, and the Replace collapses the double
                        // spaces they leave. With first "Ana", an empty middle and last "Lee",
                        // "Ana  Lee" becomes "Ana Lee". With both first and middle empty, "  Lee"
                        // becomes " Lee", which keeps one leading space.
                        var name = (first + " " + middle + " " + last).Replace("  ", " ");
                        var avatar = o.Value<string>("image");
                        friends.Add(new User(name,avatar));
                    }
                }
            }
            // Friends is bound to the UI, so it is set on the main thread. If the list request
            // fails, the sample data is replaced by an empty list.
            Device.BeginInvokeOnMainThread(() =>
            {
                Friends = friends;
            });
               
        }

        /// <summary>
        /// Sends only what differs from the stored parent: an avatar upload, a profile update, both
        /// or neither. It then saves locally and shows a toast only if every call that was made
        /// succeeded.
        /// </summary>
        public async Task SaveData()
        {
            var success = true;
            // The loading dialog closes when the using block ends, before the toast appears.
            using (UserDialogs.Instance.Loading(AppResources.Loading))
            {
                var parentOld = Db.Instance.GetParent();
                var address = Db.Instance.GetAddress();

                // The avatar upload and the profile update are independent. Either one can fail
                // without stopping the other, and any failure clears success.
                if (parentOld.Avatar != Parent.Avatar)
                {
                    var result = await Web.PutAvatar(Parent.CustomerId, Parent.Avatar);
                    if (result != null && result.status == "OK")
                    {
                        Log.Debug("Avatar saved...");
                    }
                    else
                    {
                        Log.Debug("Could not save avatar");
                        success = false;
                    }
                }

                // Only the nickname and the name parts trigger this update, though it sends the
                // full profile. Gender, language and role are indexes into their lists and must be
                // in range, or the lookup throws.
                if (parentOld.NickName != Parent.NickName || parentOld.FirstName != Parent.FirstName || parentOld.MiddleName != Parent.MiddleName || parentOld.LastName != Parent.LastName)
                {
                    var result = await Web.UpdateCustomer(Parent.CustomerId, Parent.GroupId, Parent.FirstName, Parent.MiddleName, Parent.LastName, Genders.Adults[Parent.Gender].Name, Parent.Email, Languages.All[Parent.Language].Name, Roles.All[Parent.Role].Name, address.AddressId, AppSettings.UserName, Parent.NickName);
                    if (result != null && result.status == "OK")
                    {
                        Log.Debug("Save succesful");
                    }
                    else
                    {
                        Log.Debug("Save failed!");
                        success = false;
                    }
                }

                // The parent is stored locally only when every server call went through, so a
                // failed upload still differs from the stored copy and is sent again next time.
                if (success)
                    Db.Instance.SaveCustomer(Parent);
            }

            // On failure nothing is shown to the user beyond the debug logs.
            if (success)
            {
                UserDialogs.Instance.Toast(AppResources.SettingsSaved);
            }
        }

        /// <summary>
        /// Common end of both photo commands. A null file shows the cancelled alert. Otherwise the
        /// file goes to OnPhotoSelected, and with no subscriber it is dropped.
        /// </summary>
        private void OnPhotoReceived(MediaFile file){
            if (file == null)
            {
                UserDialogs.Instance.Alert(AppResources.PhotoCancelled);
                return;
            }

            if (OnPhotoSelected != null)
            {
                OnPhotoSelected(file);
            }
        }
    }
}
