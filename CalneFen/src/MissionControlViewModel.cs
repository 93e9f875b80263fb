using System;
using System.Threading.Tasks;

namespace CalneFen
{
    /// <summary>
    /// State of the map page: the child shown, when its position was last updated, and which
    /// banners are visible.
    /// </summary>
    public class MissionControlViewModel : ViewModelBase
    {
        public int CustomerId { get; set; }

        /// <summary>
        /// UTC time of the shown position.
        /// </summary>
        public DateTime LastUpdated { get; private set; }

        string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        bool _refreshVisible = true;
        public bool RefreshVisible
        {
            get { return _refreshVisible; }
            set { _refreshVisible = value; RaisePropertyChanged(nameof(RefreshVisible)); }
        }

        bool _nofixVisible;
        public bool NofixVisible
        {
            get { return _nofixVisible; }
            set { _nofixVisible = value; RaisePropertyChanged(nameof(NofixVisible)); }
        }

        bool _softwareUpdateVisible;
        public bool SoftwareUpdateVisible
        {
            get { return _softwareUpdateVisible; }
            set { _softwareUpdateVisible = value; RaisePropertyChanged(nameof(SoftwareUpdateVisible)); }
        }

        public void ShowNoFixWarning(bool show)
        {
            NofixVisible = show;
        }

        /// <summary>
        /// The position's timestamp is the watch's epoch time.
        /// </summary>
        public void SetUpdatedTime(int customerId, long timestamp)
        {
            LastUpdated = AndroidTime.From(timestamp);
        }

        /// <summary>
        /// A position came in, so the countdown waiting for it ("positionupdate") stops and the
        /// refresh banner comes back.
        /// </summary>
        public void RemoveUpdateTimerSubscription()
        {
            var subscription = HeartBeat.GetTimerSubscriptionByName("positionupdate");
            if (subscription != null)
                HeartBeat.RemoveTimerSubscription(subscription);
            RefreshVisible = true;
        }

        /// <summary>
        /// True when the server lists new software for the child's watch.
        /// </summary>
        public async Task<bool> CheckSoftwareUpdate(int customerId)
        {
            var registration = Db.Instance.GetRegistration(customerId);
            if (registration == null)
                return false;

            // The app does not know the watch's software version; the server compares it.
            var result = await Web.GetSoftwareVersion(customerId, registration.BelnotiaId, null);
            return result != null && result.status == "OK" && result.value != null && result.value.Count > 0;
        }
    }
}
