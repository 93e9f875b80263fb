/*
 * Code-behind for a list cell that shows one MissionControlListItem, with tappable icons for chat,
 * location, SIM card, photo and battery. Changes to the bound item are forwarded into
 * OnPropertyChanged, which fades the new-chat and out-of-credits badges in or out to match the
 * item's flags. Each icon tap plays a short scale bounce and then opens or updates a page for the
 * bound item's CustomerId. Taps only open a new chat, map or SIM page when the page on top isn't
 * already showing this item.
 */
using System;
using Plugin.PushNotification;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class KidsRightTemplate : ViewCell
    {

        /// <summary>
        /// Created on the first photo tap, using the CustomerId bound at that moment, and reused
        /// for every later photo tap on this cell.
        /// </summary>
        private ProfileChildPage _profileChildPage;

        /// <summary>
        /// Runs both for the cell's own property changes and for the item's changes forwarded by
        /// OnItemPropertyChanged. Only the two badge flags are acted on, and each one fades its
        /// badge over 50 ms.
        /// </summary>
        protected override async void OnPropertyChanged(string propertyName = null)
        {

            base.OnPropertyChanged(propertyName);

            // The cast assumes BindingContext is a MissionControlListItem whenever this property
            // name arrives.
            if(propertyName=="HasNewChats")
            {

                if(((MissionControlListItem)BindingContext).HasNewChats)
                {
                    await newMessageNotification.FadeTo(100,50);
                }
                else
                {
                    await newMessageNotification.FadeTo(0, 50);
                }


            }

            if (propertyName == "IsOutOfCredits")
            {
                if (((MissionControlListItem)BindingContext).IsOutOfCredits)
                {
                    await outOfCreditsNotification.FadeTo(100, 50);
                }
                else
                {
                    await outOfCreditsNotification.FadeTo(0, 50);                
                }


            }

           

        }

        /// <summary>
        /// The item whose PropertyChanged this cell is subscribed to. It is kept so the handler can
        /// be detached when the cell is rebound.
        /// </summary>
        private MissionControlListItem _item;

        /// <summary>
        /// The bound item's changes are handed to OnPropertyChanged, so the badges follow its flags.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Unsubscribing first means a recycled cell stops reacting to the item it showed
            // before.
            if (_item != null)
                _item.PropertyChanged -= OnItemPropertyChanged;
            _item = BindingContext as MissionControlListItem;
            if (_item != null)
                _item.PropertyChanged += OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => OnPropertyChanged(e.PropertyName);

        /// <summary>
        /// Sets the new-chat badge from the current flag. IsOutOfCredits is not checked here, so
        /// that badge only changes when a property change arrives.
        /// </summary>
        protected override async void OnAppearing()
        {

            base.OnAppearing();

            if (((MissionControlListItem)BindingContext).HasNewChats)
            {
                await newMessageNotification.FadeTo(100, 50);
            }
            else
            {
                await newMessageNotification.FadeTo(0, 50);
            }

        }

        public KidsRightTemplate()
        {
            InitializeComponent();

            sendchat.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The command body is posted to the main thread because it changes views and
                    // navigates.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        

                        MissionControlListItem kid = (MissionControlListItem)BindingContext;

						// The icon scales from 0.9 to 1 over 500 ms in 16 ms steps. The finish
						// callback resets the scale to 1, and the repeat callback returns false,
						// so it plays once.
						var animation = new Animation(d => sendchat.Scale = d, 0.9, 1);
						sendchat.Animate("SimpleAnimation", animation, 16, 500,
						Easing.SinInOut, (d, b) => sendchat.Scale = 1, () => false);

						// Stores which customer the chat is addressed to before the chat page
						// opens.
						AppSettings.ToCustomerId = kid.CustomerId;

                        // Clearing the flag raises HasNewChats through the item, but the badge is
                        // also faded out directly right after.
                        kid.HasNewChats = false;

                        await newMessageNotification.FadeTo(0, 50);

                        // This also opens a new chat page when a different page type is on top.
                        if (!App.PageTypeIsAlreadyAtTopOfStack(typeof(ChatMessagesList)))
                        {
                            var page = new ChatMessagesList(kid.CustomerId);

                            await CalneFen.App.Instance.NavigateToSample(CalneFen.App.Navigation, false, page);
                        }
                        else
                        {
                            // The cast chain requires MainPage to be a RootPage whose Detail is a
                            // NavigationPage. If the open chat already belongs to this customer,
                            // nothing happens.
                            if(((ChatMessagesList)((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).CustomerId!=kid.CustomerId)
                            {
                                var page = new ChatMessagesList(kid.CustomerId);

                                await CalneFen.App.Instance.NavigateToSample(CalneFen.App.Navigation, false, page);

                            }
                        }
                    });
                })
            });
            checklocation.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        
                        MissionControlListItem kid = (MissionControlListItem)BindingContext;


						var animation = new Animation(d => checklocation.Scale = d, 0.9, 1);
						checklocation.Animate("SimpleAnimation", animation, 16, 500,
						Easing.SinInOut, (d, b) => checklocation.Scale = 1, () => false);

						// If a map page is already on top, its map is recentred on this item
						// instead of pushing another page.
						if (App.PageTypeIsAlreadyAtTopOfStack(typeof(MissionControl)))
                        {

                            
                            await ((MissionControl)((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).ResetMap(kid.CustomerId, kid.Position);
                        }
                        else
                        {
                            // With no Position, latitude, longitude and ticks are all passed as
                            // -1, giving (kid.CustomerId, -1, -1, 0, -1). Otherwise
                            // LastUpdate.Ticks is passed as the last argument.
                            var page = new MissionControl(kid.CustomerId, kid.Position != null ? kid.Position.Latitude : -1, kid.Position != null ? kid.Position.Longitude : -1, 0, kid.Position != null ? kid.LastUpdate.Ticks : -1);
                            await CalneFen.App.Instance.NavigateToSample(CalneFen.App.Navigation, false, page);
                        }
                    });
                })
            });
            simcard.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        

                        MissionControlListItem kid = (MissionControlListItem)BindingContext;

						var animation = new Animation(d => simcard.Scale = d, 0.9, 1);
						simcard.Animate("SimpleAnimation", animation, 16, 500,
						Easing.SinInOut, (d, b) => simcard.Scale = 1, () => false);

						if (!App.PageTypeIsAlreadyAtTopOfStack(typeof(Simcard)))
                        {
                            // The SIM page receives the whole item, not just its CustomerId.
                            var page = new Simcard(kid);
                            await CalneFen.App.Instance.NavigateToSample(CalneFen.App.Navigation, false, page);
                        }
                        else
                        {
                            // Like the chat branch, this only pushes a new page when the SIM page
                            // on top belongs to another customer.
                            if (((Simcard)((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).CustomerId != kid.CustomerId)
                            {
                                var page = new Simcard(kid);

                                await CalneFen.App.Instance.NavigateToSample(CalneFen.App.Navigation, false, page);

                            }
                        }
                    
                    });
                })
            });

			photo.GestureRecognizers.Add(new TapGestureRecognizer
			{
                Command = new Command(async () =>
                {
                    MissionControlListItem kid = (MissionControlListItem)BindingContext;

                    // The page and its event subscription are created only once per cell.
                    if(_profileChildPage==null)
                    {
                        _profileChildPage = new ProfileChildPage(kid.CustomerId);
                        _profileChildPage.OnPhotoChanged += ProfilePhotoChanged;
                    }




					var animation = new Animation(d => photo.Scale = d, 0.9, 1);
					photo.Animate("SimpleAnimation", animation, 16, 500,
					Easing.SinInOut, (d, b) => photo.Scale = 1, () => false);

					// The photo tap pushes directly on App.Navigation, without the top-of-stack
					// check the other icons use.
					await App.Navigation.PushAsync(_profileChildPage);
				})
			});

            battery.GestureRecognizers.Add(new TapGestureRecognizer
            {


                Command = new Command(async () =>
                {
                    MissionControlListItem kid = (MissionControlListItem)BindingContext;


					var animation = new Animation(d => battery.Scale = d, 0.9, 1);
					battery.Animate("SimpleAnimation", animation, 16, 500,
					Easing.SinInOut, (d, b) => battery.Scale = 1, () => false);

					// Calls Web.SendBatteryMonitoring with 5 and awaits it. Nothing on the page
					// changes afterwards.
					await Web.SendBatteryMonitoring(5);

				})
            });





        }

        /// <summary>
        /// Broadcasts "RefreshList" with a fresh object as sender, so any subscriber to that
        /// message can reload the list and show the new photo.
        /// </summary>
        private void ProfilePhotoChanged(object sender, EventArgs e)
        {

            MessagingCenter.Send<object>(new

            object(), "RefreshList");
        }
    }
}
