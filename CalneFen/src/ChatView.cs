/*
 * Decides how each chat message is rendered and wraps stored chat records with display data.
 * ChatDataTemplateSelector compares a message's sender with AppSettings.CustomerId to pick a
 * right-side or left-side template. ChatView copies a Chat, looks up the sender's name and avatar
 * in the local database, formats the local timestamp as text, and exposes a command that
 * broadcasts a play request by id.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using System.ComponentModel;

namespace CalneFen
{
    public class ChatDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Both templates are built once in the constructor and reused for every item, so choosing
        /// a template is only an id comparison.
        /// </summary>
        readonly DataTemplate incomingDataTemplate;
        readonly DataTemplate outgoingDataTemplate;

        public ChatDataTemplateSelector()
        {
            this.incomingDataTemplate = new DataTemplate(typeof(ChatLeftMessageItemTemplate));
            this.outgoingDataTemplate = new DataTemplate(typeof(ChatRightMessageItemTemplate));
        }

        /// <summary>
        /// An item that is not a Chat yields null. A Chat whose FromCustomerId equals
        /// AppSettings.CustomerId gets the outgoing (right) template; every other Chat gets the
        /// incoming (left) one.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var messageVm = item as Chat;
            if (messageVm == null)
                return null;

            return messageVm.FromCustomerId == AppSettings.CustomerId ? this.outgoingDataTemplate : this.incomingDataTemplate;
        }
    }

    public class ChatView : Chat, INotifyPropertyChanged
    {
        private string _fromname;
        public string FromName {
            set { 
                _fromname = value; 
                this.RaisePropertyChanged("FromName"); 
            }
            get { return _fromname; }
        }

        private string _fromavatar;
        public string FromAvatar {
            set { 
                _fromavatar = value; 
                this.RaisePropertyChanged("FromAvatar");
            }
            get { return _fromavatar; }
        }

        private string _when;
        public string When { 
            set { 
                _when = value; 
                this.RaisePropertyChanged("When"); 
            }
            get { return _when; }
        }

        public ICommand PlayCommand { get; private set; }

        public ChatView(Chat c) : base () {
            this.CacheImage = c.CacheImage;
            this.FromCustomerId = c.FromCustomerId;
            this.ID = c.ID;
            // Message is copied for every type except VISUAL and VOICE; for those two types it
            // keeps the base default.
            if (c.MessageType != ChatProcessing.MessageType.VISUAL && c.MessageType != ChatProcessing.MessageType.VOICE) { this.Message = c.Message; }
            this.MessageId = c.MessageId;
            this.MessageType = c.MessageType;
            this.Text = c.Text;
            this.ThreadId = c.ThreadId;
            // The timestamp is converted to local time here, so When, which is set from it below,
            // shows the device's local time.
            this.TimeStamp = c.TimeStamp.ToLocalTime();
            this.ToCustomerId = c.ToCustomerId;

            // The user's own messages take their name and avatar from the parent customer record;
            // other messages take them from the registration for the sender id. If either lookup
            // returns null, FromName and FromAvatar stay null.
            if (this.FromCustomerId == AppSettings.CustomerId) {
                Customer cust = Db.Instance.GetParent();
                if (cust != null) {
                    FromName = cust.FirstName;
                    FromAvatar = cust.Avatar;
                }
            } else {
                Registration reg = Db.Instance.GetRegistration(this.FromCustomerId);
                if (reg != null) {
                    FromName = reg.FirstName;
                    FromAvatar = reg.Avatar;
                }
            }
            When = this.TimeStamp.ToString();

            this.PlayCommand = new Command<int>(PlayChat);
        }

        /// <summary>
        /// Ids of zero or below are ignored. A positive id is sent on "PlayClicked" with a new
        /// throwaway object as the sender, so subscribers cannot filter on a particular sender
        /// instance.
        /// </summary>
        private void PlayChat(int id) {
            if (id > 0) {
                MessagingCenter.Send(new Object(), "PlayClicked", id);
            }
        }
    }
}
