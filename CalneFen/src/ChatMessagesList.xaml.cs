/*
 * Shows the chat with one customer and lets the user compose a new doodle, voice or text message.
 * The int constructor creates a ChatViewModel, sets up pull-to-refresh and three toolbar items,
 * and loads existing chats. Each toolbar item calls AddChat, which puts one draft template into
 * newChatPanel. OnAppearing subscribes to MessagingCenter messages and view-model events that
 * close the draft or reload the list. OnDisappearing removes those same subscriptions, so a
 * handler added in one must also be removed in the other.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	public partial class ChatMessagesList 
	{
		private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("ChatMessageList");

		/// <summary>
		/// Static, so one lock is shared by every page instance; it guards clearing the panel in
		/// the "removechat" handler and adding a template in AddChat.
		/// </summary>
		private static Object locker = new Object();

		private ChatViewModel ViewModel
		{
			get { return (ChatViewModel)BindingContext; }
		}

		public long CustomerId
		{
			// Returns 0 until a BindingContext exists, for example after only the parameterless
			// constructor has run.
			get { return BindingContext != null ? ((ChatViewModel)BindingContext).ToCustomerId : 0; }
		}

		/// <summary>
		/// Chaining to this() runs InitializeComponent first, so chatMessagesListView, hint and the
		/// other XAML elements exist before this body uses them.
		/// </summary>
		public ChatMessagesList(int customerId):this()
		{
			BindingContext = new ChatViewModel();
			ViewModel.ToCustomerId = customerId;
		    chatMessagesListView.IsPullToRefreshEnabled = true;
			chatMessagesListView.RefreshCommand = new Command(() =>
			{
				// The refresh spinner is turned off as soon as LoadChats returns.
				ViewModel.LoadChats((int)CustomerId, false); 
                chatMessagesListView.IsRefreshing = false;

			});

			ToolbarItems.Add(new ToolbarItem()
			{
				Icon = new FileImageSource { File = "doodle" },
				Text = AppResources.NewDoodle,
				Command = new Command(async () => { await AddChat(ChatProcessing.MessageType.VISUAL); })
			});

			ToolbarItems.Add(new ToolbarItem()
			{
				Icon = new FileImageSource { File = "voice" },
				Text = AppResources.NewSoundbite,
				Command = new Command(async () =>
				{
					await AddChat(ChatProcessing.MessageType.VOICE);
				})
			});
			ToolbarItems.Add(new ToolbarItem()
			{
				Icon = new FileImageSource { File = "text" },
				Text = AppResources.NewText,
				Command = new Command(async () =>
				{
					await AddChat(ChatProcessing.MessageType.TEXT);
				})
			});

		    // An id of 0 still loads chats; only a negative id skips the first load.
		    if (customerId >= 0)
			{
				ViewModel.LoadChats(customerId, false);
			}

			if (AppSettings.ShowChatHint)
			{
				hint.IsVisible = true;
			}
			else
			{
				hint.IsVisible = false;
			}

		}

		double panelHeight = 30.0;

		public ChatMessagesList(){
			InitializeComponent();
		}

		protected override async void OnAppearing()
		{
			// The loading dialog opened here is closed by the "LoadNewChats" handler once
			// AppSettings reports that downloading has finished.
			if (AppSettings.IsDownloadingChats)
				UserDialogs.Instance.ShowLoading ();
			
			MessagingCenter.Subscribe<object> (this, "removechat", (_) =>  {
				
				lock (locker) {
					newChatPanel.IsVisible = false;
					newChatPanel.Children.Clear ();
					ViewModel.LoadChats ((int)CustomerId, true);
				}
			});

			MessagingCenter.Subscribe<ChatViewModel> (this, "removevoice", (_) => {
				newChatPanel.IsVisible = false;
				newChatPanel.Children.Clear();
				ViewModel.LoadChats((int)CustomerId, true);
			});

			// Chats are reloaded only when the message id matches this page's customer, but the
			// loading dialog is hidden for any id once downloading is done.
			MessagingCenter.Subscribe<object, int> (this, "LoadNewChats", (ignore, id) =>  {

				if (ViewModel != null && id == ViewModel.ToCustomerId) {
					ViewModel.LoadChats (id, true);
				}

				if (!AppSettings.IsDownloadingChats)
					UserDialogs.Instance.HideLoading ();
			});
			

			ViewModel.OnCancelCommand += ViewModel_OnCancelCommand;
			ViewModel.OnClearChatCommand += ViewModel_OnClearChatCommand;
			ViewModel.OnScrollToEnd += ViewModel_OnScrollToEnd;

			// When the stored notification is for this customer, it is reset first, then new chats
			// are downloaded behind a loading dialog and the list is reloaded.
			if (Db.Instance.GetNotificationForChild() == (int)CustomerId)
			{
				Db.Instance.ResetNotificationForChild((int)CustomerId);
				using (UserDialogs.Instance.Loading()) {
					await Web.DownloadNewChats ();
					ViewModel.LoadChats((int)CustomerId, true);
				}
			}
		}

		/// <summary>
		/// Unless force is true, an existing draft makes the user confirm; answering No leaves the
		/// current draft untouched.
		/// </summary>
		private async Task AddChat(ChatProcessing.MessageType messageType, bool force = false)
		{
			bool clear = true; 
			if(!force)
			{
				if (newChatPanel.Children.Count > 0)
				{
					clear = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
					{
						Message = AppResources.DiscardCurrent,
						CancelText = AppResources.No,
						OkText = AppResources.Yes
					});
				}
			}
			if (clear)//prevent accidental deletion
			{
				newChatPanel.Children.Clear();
				lock (locker)
				{
					switch (messageType)
					{
						case ChatProcessing.MessageType.VISUAL:
                            var newDoodle = new ChatNewDoodleMessageItemTemplate()
                            {
                                BindingContext = ViewModel
                            };
							newChatPanel.Children.Add(newDoodle);
							newChatPanel.IsVisible = true;
                            // ResizeButtons is called only after the template has been added to
                            // the panel; the text and voice cases follow the same order.
                            newDoodle.ResizeButtons();
							break;
						case ChatProcessing.MessageType.TEXT:
                            var newText = new ChatNewTextMessageItemTemplate()
                            {
                                BindingContext = ViewModel
                            };
							newChatPanel.Children.Add(newText);
							newChatPanel.IsVisible = true;
                            newText.ResizeButtons();
							break;
						case ChatProcessing.MessageType.VOICE:
                            var newVoice = new ChatNewVoiceMessageItemTemplate()
                            {
                                BindingContext = ViewModel
                            };
				            newChatPanel.Children.Add(newVoice);
							newChatPanel.IsVisible = true;
                            newVoice.ResizeButtons();
							break;
						default:
							// Any MessageType value other than these three throws.
							throw new NotImplementedException("Message type not implemented!!");

					}
				}
			}
		}

		void ViewModel_OnCancelCommand(object sender, EventArgs e)
		{
			if (newChatPanel.IsVisible)
			{
				newChatPanel.Children.Clear();
				newChatPanel.IsVisible = false;
			}
		}

		/// <summary>
		/// Waits one second, then scrolls on the main thread to the last item; LastOrDefault gives
		/// null when the list is empty.
		/// </summary>
		async void ViewModel_OnScrollToEnd(object sender, EventArgs e)
		{
			await Task.Delay(1000).ContinueWith(t =>
			{
				return NavigationService.BeginInvokeOnMainThreadAsync(() =>
				{
					try
					{
						chatMessagesListView.ScrollTo(chatMessagesListView.ItemsSource.Cast<object>().LastOrDefault(), ScrollToPosition.MakeVisible, false);
					}
					catch (IndexOutOfRangeException)
					{
						Log.Error("Scroll to end failed. Index out of range", null);
					}
				});
			});
		}

		async void ViewModel_OnClearChatCommand(object sender, EventArgs e)
		{
			// Reads the kind of the draft now in the panel and calls AddChat for that same kind.
			// Because the panel still holds a draft, AddChat asks for confirmation before
			// replacing it.
			if (newChatPanel.Children[0].GetType() == typeof(ChatNewTextMessageItemTemplate))
				await AddChat(ChatProcessing.MessageType.TEXT);
			else if (newChatPanel.Children[0].GetType() == typeof(ChatNewVoiceMessageItemTemplate))
				await AddChat(ChatProcessing.MessageType.VOICE);
			else if (newChatPanel.Children[0].GetType() == typeof(ChatNewDoodleMessageItemTemplate))
				await AddChat(ChatProcessing.MessageType.VISUAL);
			else
				Log.Error("Clear requested on unknown chat template!");
		}

		void OnCloseButtonClicked(object sender, EventArgs args)
		{
			AppSettings.ShowChatHint = false;
			// Moves main up by the hint's height and makes it that much taller, so the hint slides
			// out of view over 1 millisecond; the setting keeps it hidden on later pages.
			main.LayoutTo(new Rectangle(0, -hint.Height, main.Width, main.Height + hint.Height), 1, Easing.SinOut);
		}

		protected override void OnDisappearing()
		{
			// Closes the view model, then removes every subscription and handler that OnAppearing
			// added.
			ViewModel.Close();
			MessagingCenter.Unsubscribe<object>(this, "removechat");
			MessagingCenter.Unsubscribe<ChatViewModel> (this, "removevoice");
			MessagingCenter.Unsubscribe<object, int> (this, "LoadNewChats");
			ViewModel.OnCancelCommand -= ViewModel_OnCancelCommand;
			ViewModel.OnClearChatCommand -= ViewModel_OnClearChatCommand;
			ViewModel.OnScrollToEnd -= ViewModel_OnScrollToEnd;
			base.OnDisappearing();
		}
	}
}
