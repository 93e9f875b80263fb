/*
 * Backs a child-profile screen. It loads the child's registration from the local database by
 * customer id and offers camera or gallery photo capture through an action sheet. It fills a
 * friends list from web calls and saves changed avatar and name fields to the web service and
 * local database. Both photo commands end in OnPhotoReceived, which shows an alert on a null file
 * or hands the file to OnPhotoSelected listeners. InitFriends publishes placeholder users first,
 * then fills each slot on the main thread as that friend's details arrive.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using XLog;

namespace CalneFen
{
	public class ProfileChildViewModel : BaseModel
    {
		private static readonly Logger Log = LogManager.Default.GetLogger ("ProfileViewModel", null);
		
		/// <summary>
		/// Kept so SaveData can read the stored registration again and compare it with the edited
		/// one.
		/// </summary>
		long _customerid;

        Command addPictureCommand;

        /// <summary>
        /// The constructor assigns the backing field directly, so no change notification is raised
        /// for the initial command.
        /// </summary>
        public Command AddPictureCommand
        {
            get { return addPictureCommand; }
            set 
            {
                addPictureCommand = value;
                RaisePropertyChanged("AddPictureCommand");
            }
        }
        
        Command fromCameraCommand;

        public Command FromCameraCommand
        {
            get { return fromCameraCommand; }
            set 
            {
                fromCameraCommand = value;
                RaisePropertyChanged("FromCameraCommand");
            }
        }
        
        Command fromGalleryCommand;

        public Command FromGalleryCommand
        {
            get { return fromGalleryCommand; }
            set 
            {
                fromGalleryCommand = value;
                RaisePropertyChanged("FromGalleryCommand");
            }
        }

        Command choiceCommand;

        public Command ChoiceCommand
        {
            get { return choiceCommand; }
            set 
            {
                choiceCommand = value;
                RaisePropertyChanged("ChoiceCommand");
            }
        }

        Registration _registration;

        public Registration Registration
        {
            get { return _registration; }
            set
            {
                _registration = value;
                RaisePropertyChanged("Registration");
            }
        }

        /// <summary>
        /// Returns the shared sample gallery list, which does not depend on the customer id.
        /// </summary>
        public List<string> Images
        {
            get { return SampleData.SocialImageGalleryItems; }
        }

        public delegate void PhotoEventArgs(MediaFile file);

        /// <summary>
        /// Raised by OnPhotoReceived only when a non-null file arrives and at least one handler is
        /// attached.
        /// </summary>
        public event PhotoEventArgs OnPhotoSelected;
        
        public ProfileChildViewModel(long customerid)
        {
            _customerid = customerid;
            
            // Loaded before the commands are built; SaveData sends and saves this instance after
            // the user edits it.
            Registration = Db.Instance.GetRegistration(customerid);
            
            FromCameraCommand = new Command(async _ =>
            {

                // The plugin must be initialized before its camera and photo support flags are
                // read.
                await CrossMedia.Current.Initialize();
                
                
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    UserDialogs.Instance.Alert(AppResources.NoCamera);
                    return;
                }

                try
                {

                    // The file name gets a timestamp to the second in yyMMddHHmmss form, inside
                    // the Belnotia directory.
                    var mediaFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        DefaultCamera = CameraDevice.Front,
                        Directory = "Belnotia",
                        Name = String.Format("Belnotia_{0}", DateTime.Now.ToString("yyMMddHHmmss")),
                        CompressionQuality = 92,
                        PhotoSize = PhotoSize.Large
                    });

                    OnPhotoReceived(mediaFile);

                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
						// A cancelled capture is passed on as a null file, so the user sees the
						// cancelled-photo alert.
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
                    var mediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                    {
                        CompressionQuality = 92,
                        PhotoSize = PhotoSize.Large
                    });

                    OnPhotoReceived(mediaFile);
                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
						Log.Debug("No photo selected from gallery");
						OnPhotoReceived(null);
                }
                catch (Exception ex)
                {
						// Other failures are logged and, like a cancel, show the no-photo alert.
						Log.Debug("Exception occurred: " + ex.Message);
						OnPhotoReceived(null);
                }

                
            });
          

            // Opens the camera/gallery/cancel action sheet, whose choices run the two commands
            // above.
            addPictureCommand = new Command( _ => ShowActions());
           
        }

        public void ShowActions()
        {
            // The dialog is queued on the main thread because the command may run on a different
            // thread.
            Device.BeginInvokeOnMainThread(() => 
            {
                UserDialogs.Instance.ActionSheet(
                    new ActionSheetConfig()
                        .SetTitle(AppResources.AddPhoto)
                        .Add(AppResources.FromCamera, () => FromCameraCommand.Execute(null))
                        .Add(AppResources.FromdGallery, () => FromGalleryCommand.Execute(null))
                        .Add(AppResources.Cancel)
                );
            });
        }

		List<User> _friends = new List<User>();
	
		public List<User> Friends {
			get { return _friends; }
			set { 
				_friends = value;
				RaisePropertyChanged ("Friends");
			}
		}

		/// <summary>
		/// The placeholder count follows result.value, but details are fetched only when the status
		/// is OK.
		/// </summary>
		public async Task InitFriends()
		{
			var friends = new List<User>();
			var result = await Web.GetFriends (Registration.ChildId, Registration.BelnotiaId);
			if (result != null && result.value != null) {
				foreach (JToken item in result.value) {
					friends.Add (new User (null, null));
				}
			}

			// Placeholders are published first, so the list shows the right number of rows before
			// the per-friend calls finish.
			Device.BeginInvokeOnMainThread(()=>{Friends = friends;});

			// Counts only friends whose details were fetched. If the second of three fails, the
			// first and third fill slots 0 and 1 and slot 2 keeps its placeholder.
			int i = 0;

			if (result != null && result.status == "OK") {
				foreach (JToken item in result.value) {
					var friend = await Web.GetFriend(Registration.ChildId, Registration.BelnotiaId, item.Value<int>("CustomerIdA"));
					if (friend != null && friend.status == "OK") {

						var obj = friend.value[0].Value<JObject>();
						string firstname = obj.Value<string>("firstname");
						string middlename = obj.Value<string>("middlename");
						string lastname = obj.Value<string>("lastname");

						// Collapses the double space left by an empty middle name, e.g. "Ann" + "
						// " + "" + " " + "Lee" gives "Ann  Lee", then "Ann Lee".
						string name = (firstname + " " + middlename + " " + lastname).Replace("  ", " ");
						string avatar = obj.Value<string>("image");

						var f = new User(name, avatar);
						// Copies i so the queued lambda writes to this iteration's slot, not to
						// whatever i holds when it runs.
						var position = i;

						Device.BeginInvokeOnMainThread(()=>{
							friends[position] = f;
							// Assigns the same list again so that RaisePropertyChanged tells the
							// view the contents changed.
							Friends = friends;
						});
						i++;
					}
				}
			}
		}
		
		public async Task SaveData()
		{
			
			var success = true;
			
			// The loading indicator stays up until this block ends, including the local save.
			using (UserDialogs.Instance.Loading(AppResources.Loading))
			{	
				// The stored registration is the baseline for deciding which web updates to send.
				var childOld = Db.Instance.GetRegistration (_customerid);
				
				if (childOld.Avatar != Registration.Avatar) {
					var result = await Web.PutAvatar (Registration.ChildId, Registration.Avatar);
					if (result != null && result.status == "OK") {
						Log.Debug("Avatar saved...");
					} else {
						Log.Debug("Could not save avatar");
						success = false;
					}
				}
				
				// A change to any one name part sends all three names in a single customer update.
				if (childOld.FirstName != Registration.FirstName || childOld.MiddleName != Registration.MiddleName || childOld.LastName != Registration.LastName) {
					var parent = Db.Instance.GetParent ();
					// Group id and language come from the parent record, and Gender is used as an
					// index into Genders.Adults.
					var result = await Web.UpdateCustomer (Registration.ChildId, parent.GroupId, Registration.FirstName, Registration.MiddleName, Registration.LastName, Genders.Adults[Registration.Gender].Name, null, Languages.All[parent.Language].Name, 2, 0, null, null);
					if (result != null && result.status == "OK") {
						Log.Debug("Save succesful");
					}
					else {
						Log.Debug("Save failed!");
						success = false;
					}
				}
                
				// Saves locally even when a web call failed.
				Db.Instance.SaveRegistration (Registration);
            }
			
			// The toast appears only if every web call that ran returned OK; a failure shows no
			// message.
			if (success) {
				UserDialogs.Instance.Toast(AppResources.SettingsSaved);
			}
			
		}

        /// <summary>
        /// Receives every photo outcome: null means cancelled or failed, and any other file goes to
        /// the subscribers.
        /// </summary>
        void OnPhotoReceived(MediaFile file)
        {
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
