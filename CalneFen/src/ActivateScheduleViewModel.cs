/*
 * Sends the stored events for one calendar mode to each listed device as a remote setting.
 * ActivationCalenderMode must be set and ListItems filled before ActivateSchedules is called.
 * Checked items receive the events serialized as JSON, and unchecked items receive an empty value
 * under the same parameter name. A loading dialog stays up during the uploads, and a saved alert
 * follows them.
 */
using System;
using Acr.UserDialogs;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Newtonsoft.Json;
using XLog;

namespace CalneFen
{
	public class ActivateScheduleViewModel : INotifyPropertyChanged
	{
		private static readonly XLog.Logger Log = LogManager.Default.GetLogger("ActivateScheduleViewModel");
		private ObservableCollection<MissionControlListItem> _listItems;

		public event PropertyChangedEventHandler PropertyChanged;

		public CalenderMode ActivationCalenderMode { get; set; }

		public ObservableCollection<MissionControlListItem> ListItems
		{
			get { return _listItems; }
			set
			{
				_listItems = value;
				RaisePropertyChanged("ListItems");
			}
		}

		void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public async Task ActivateSchedules()
		{
			using (UserDialogs.Instance.Loading(AppResources.Loading))
			{

				var events = Db.Instance.GetEvents(ActivationCalenderMode);
				// When the mode has no events, the method returns without sending anything and
				// without showing the saved alert.
				if (events == null)
				{
					return;
				}

				// Saves run one at a time, and each is awaited before the next item is handled.
				foreach (var item in ListItems)
				{
					if (item.IsChecked)
					{
						await Web.SaveSetting(new Web.SettingsJson
						{
							id = null,
							customerid = item.CustomerId,
							deviceid = item.DeviceId,
							parameter = ActivationCalenderMode.ToString(),
							transport = 2,
							value = JsonConvert.SerializeObject(events),
							appid = "com.belnotia.Main",
							changetimestamp = AndroidTime.To(DateTime.Now)
						});
					}
					else
					{
						// An empty value is sent instead of skipping the device, so every listed
						// device receives a setting for this parameter.
						await Web.SaveSetting(new Web.SettingsJson
						{
							id = null,
							customerid = item.CustomerId,
							deviceid = item.DeviceId,
							parameter = ActivationCalenderMode.ToString(),
							transport = 2,
							value = string.Empty,
							appid = "com.belnotia.Main",
							changetimestamp = AndroidTime.To(DateTime.Now)
						});
					}
				}
			}
			UserDialogs.Instance.Alert(AppResources.SettingsSaved);
		}
	}
}
