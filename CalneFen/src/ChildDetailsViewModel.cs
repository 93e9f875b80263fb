using System;

namespace CalneFen
{
    /// <summary>
    /// The child step of the registration wizard: the watch wearer's details and photo. The photo
    /// commands are the profile screen's; a registration left unfinished earlier (no child id
    /// yet) is picked up again.
    /// </summary>
    public class ChildDetailsViewModel : ProfileChildViewModel
    {
        public ChildDetailsViewModel() : base(0)
        {
            if (Registration == null)
            {
                Registration = new Registration
                {
                    Avatar = Constants.Image.PlaceHolderAvatar,
                    Birthday = new DateTime(DateTime.Now.Year - 12, 1, 1)
                };
            }
        }

        public Registration Child
        {
            get { return Registration; }
            set
            {
                Registration = value;
                RaisePropertyChanged("Child");
            }
        }

        /// <summary>
        /// Fills the child from what is known of this watch: the stored registration, then (for a
        /// watch that already has a child on the server) the server's details.
        /// </summary>
        public async void GetChildDetails(string imei, string iccid)
        {
            var stored = Db.Instance.GetRegistration(imei);
            if (stored != null)
            {
                Child = stored;
            }

            Child.Imei = imei;
            Child.Iccid = iccid;

            if (Child.ChildId > 0 && string.IsNullOrEmpty(Child.FirstName))
            {
                await Web.DownloadChildDetails(Child);
                Child = Db.Instance.GetRegistration(imei) ?? Child;
            }
        }
    }
}
