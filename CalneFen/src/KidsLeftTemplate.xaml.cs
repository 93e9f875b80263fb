/*
 * A list cell for one MissionControlListItem. It fades a new-chat badge and an out-of-credits
 * badge in or out to follow the item's flags, which it receives by subscribing to the item's
 * PropertyChanged. Tapping the chat, location, SIM card and avatar images plays a short scale
 * pulse and then opens a page. Tapping the battery image plays the same pulse and calls
 * Web.SendBatteryMonitoring. Each tap handler reads BindingContext when the tap happens, so it
 * acts on whatever item the cell holds at that moment.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen {
	public partial class KidsLeftTemplate : ViewCell {
		
		/// <summary>
		/// Created on the first avatar tap for that tap's child and reused on later taps, even if
		/// the cell is rebound to another child.
		/// </summary>
		ProfileChildPage _profileChildPage;

		/// <summary>
		/// Receives the cell's own property changes and the names forwarded from the item. Any
		/// other name does nothing. The cast assumes BindingContext is a MissionControlListItem
		/// whenever one of these two names arrives.
		/// </summary>
		protected override async void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if(propertyName == "HasNewChats")
			{
				//Update notification badge
				if(((MissionControlListItem)BindingContext).HasNewChats)
				{
					await newMessageNotification.FadeTo(100, 50);
				}
				else
				{
					await newMessageNotification.FadeTo(0, 50);
				}
			}

			if(propertyName == "IsOutOfCredits")
			{
				if(((MissionControlListItem)BindingContext).IsOutOfCredits)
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
		/// Kept so the handler can be detached from the previous item; otherwise an old item could
		/// keep fading this cell's badges after rebinding.
		/// </summary>
		MissionControlListItem _item;

		/// <summary>
		/// The badges follow the bound item's flags, so its changes are handed to OnPropertyChanged.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (_item != null)
				_item.PropertyChanged -= OnItemPropertyChanged;
			_item = BindingContext as MissionControlListItem;
			if (_item != null)
				_item.PropertyChanged += OnItemPropertyChanged;
		}

		void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => OnPropertyChanged(e.PropertyName);

        /// <summary>
        /// Only the chat badge is set here; the out-of-credits badge changes only through property
        /// notifications.
        /// </summary>
        protected override async void OnAppearing()
		{
			base.OnAppearing();

			if(((MissionControlListItem)BindingContext).HasNewChats)
			{
				await newMessageNotification.FadeTo(100, 50);
			}
			else
			{
				await newMessageNotification.FadeTo(0, 50);
			}
		}

		public KidsLeftTemplate ()
		{
			InitializeComponent ();

			//Send chat
			sendchat.GestureRecognizers.Add(new TapGestureRecognizer
				{
					Command = new Command(() => 
						{
							// Runs on the main thread because the handler animates views and
							// navigates.
							Device.BeginInvokeOnMainThread(async () =>
								{
									MissionControlListItem customer = (MissionControlListItem)this.BindingContext;			

									var animation = new Animation(v => sendchat.Scale = v, 0.9, 1);
									// Pulses from 0.9 to 1 over 500 ms at 16 ms steps, resets the
									// scale to 1 when finished, and does not repeat.
									sendchat.Animate("SimpleAnimation", animation, 16, 500, Easing.SinInOut, (v, c) => sendchat.Scale = 1, () => false);

									AppSettings.ToCustomerId = customer.CustomerId;

									// The flag and the badge are cleared before navigating.
									customer.HasNewChats = false;
									await newMessageNotification.FadeTo(0, 50);


									if (!App.PageTypeIsAlreadyAtTopOfStack(typeof(ChatMessagesList)))
									{
										ChatMessagesList page = new ChatMessagesList(customer.CustomerId);
										await App.Instance.NavigateToSample(App.Navigation, false, page);
									}
									else
									{
										// A chat page is already on top, so it is replaced only
										// when it belongs to a different customer. The casts
										// assume MainPage is a RootPage whose Detail is a
										// NavigationPage.
										if(((ChatMessagesList) ((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).CustomerId != customer.CustomerId)
										{
											ChatMessagesList page = new ChatMessagesList(customer.CustomerId);
											await App.Instance.NavigateToSample(App.Navigation, false, page);
										}
									}

								});
						})
				});

			// Track child on map
			checklocation.GestureRecognizers.Add (new TapGestureRecognizer {

				Command = new Command (() => {
					Device.BeginInvokeOnMainThread (async () => {
						MissionControlListItem customer = (MissionControlListItem)BindingContext;

						var animation = new Animation(v => checklocation.Scale = v, 0.9, 1);
						checklocation.Animate("SimpleAnimation", animation, 16, 500, Easing.SinInOut, (v, c) => checklocation.Scale = 1, () => false);

						// An open MissionControl page is reused by recentring it through ResetMap
						// instead of pushing a new page.
						if (App.PageTypeIsAlreadyAtTopOfStack (typeof(MissionControl))) {
							await((MissionControl)((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).ResetMap (customer.CustomerId, customer.Position);
						} else {
							// With no Position, latitude, longitude and the update ticks are each
							// passed as -1; the fourth argument is always 0.
							MissionControl page = new MissionControl(customer.CustomerId, customer.Position != null ? customer.Position.Latitude : -1, customer.Position != null ? customer.Position.Longitude : -1, 0, customer.Position != null ? customer.LastUpdate.Ticks : -1);
							await App.Instance.NavigateToSample(App.Navigation, false, page);
						}
					});
				})
			});

            //"Simcard"
			simcard.GestureRecognizers.Add(new TapGestureRecognizer
				{
					Command = new Command(() => 
						{
							Device.BeginInvokeOnMainThread(async () =>
								{
									MissionControlListItem customer = (MissionControlListItem)BindingContext;

									var animation = new Animation(v => simcard.Scale = v, 0.9, 1);
									simcard.Animate("SimpleAnimation", animation, 16, 500, Easing.SinInOut, (v, c) => simcard.Scale = 1, () => false);

									if (!App.PageTypeIsAlreadyAtTopOfStack (typeof(Simcard))) {
										Simcard page = new Simcard(customer);
										await App.Instance.NavigateToSample(App.Navigation, false, page);
									}else{
										// Same reuse rule as chat: push only when the open Simcard
										// page shows another customer.
										if(((Simcard) ((NavigationPage)((RootPage)App.Instance.MainPage).Detail).CurrentPage).CustomerId != customer.CustomerId)
										{
											Simcard page = new Simcard(customer);
											await App.Instance.NavigateToSample(App.Navigation, false, page);
										}
									}
										
								});
						})
				});

			//"Avatar"
			photo.GestureRecognizers.Add(new TapGestureRecognizer
				{
					Command = new Command(async () => 
						{
							// Unlike the other handlers, this one runs directly rather than
							// through BeginInvokeOnMainThread.
							MissionControlListItem child = (MissionControlListItem)BindingContext;
							if(_profileChildPage == null)
							{
								_profileChildPage = new ProfileChildPage(child.CustomerId);
								_profileChildPage.OnPhotoChanged += (sender, e) => 
								{
									// A photo change sends "RefreshList" with a new object as
									// sender.
									MessagingCenter.Send<object>(new object(), "RefreshList");
								};
							}
							var animation = new Animation(v => photo.Scale = v, 0.9, 1);
							photo.Animate("SimpleAnimation", animation, 16, 500, Easing.SinInOut, (v, c) => photo.Scale = 1, () => false);
							await App.Navigation.PushAsync(_profileChildPage);
						})
				});

            battery.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(async () => 
                        {
                            MissionControlListItem customer = (MissionControlListItem)BindingContext;

                            var animation = new Animation(v => battery.Scale = v, 0.9, 1);
                            battery.Animate("SimpleAnimation", animation, 16, 500, Easing.SinInOut, (v, c) => battery.Scale = 1, () => false);

                            // Called with the literal 5 after the pulse starts; the pulse does not
                            // wait for the call.
                            await Web.SendBatteryMonitoring(5);
                        })
                });
		}
	}
}
