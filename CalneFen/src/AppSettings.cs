/*
 * Exposes each persisted app setting as a static property backed by the shared key-value store
 * that CrossSettings.Current returns. Every getter passes a key constant and its typed default to
 * GetValueOrDefault, so the default comes back until a value has been written. Every setter writes
 * through AddOrUpdateValue under the same key. Nothing is cached in this class: each read and
 * write goes to the store, so a value written anywhere is seen by the next read. The type of each
 * default selects the GetValueOrDefault overload, which decides whether a key is read as a string,
 * bool, int or long.
 */
using System.Linq;
using System.Collections.Generic;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace CalneFen
{
	public static class AppSettings 
	{
		/// <summary>
		/// Looked up on every access rather than kept in a field, so all properties use whatever
		/// store CrossSettings.Current returns at the time of the call.
		/// </summary>
		static ISettings AppSettingsInstance
		{
			get { return CrossSettings.Current; }
		}

		#region Setting Constants

		/// <summary>
		/// The key strings are what is stored on the device. Changing a key's string value leaves
		/// earlier stored values unreachable, and the getter falls back to its default. Renaming
		/// only the constant or the property changes nothing that is stored.
		/// </summary>
		const string SettingsKey = "settings_key";
		static readonly string SettingsDefault = string.Empty;

        const string UserNameKey = "username_key";
        static readonly string UserNameDefault = string.Empty;

        const string PasswordKey = "password_key";
		static readonly string PasswordDefault = string.Empty;

        /// <summary>
        /// Both flags default to false, so a fresh install reads as neither configured nor
        /// registering until something sets them.
        /// </summary>
        const string IsConfiguredKey = "isconfigured_key";
        static readonly bool IsConfiguredDefault = false;

        const string IsRegisteringKey = "isregistering_key";
        static readonly bool IsRegisteringDefault = false;

        /// <summary>
        /// Defaults to true, so ShowChatHint stays on until false is stored.
        /// </summary>
        const string ShowChatHintKey = "showchathint";
        static readonly bool ShowChatHintDefault = true;

        const string TokenKey = "token_key";
        static readonly string TokenDefault = string.Empty;

        const string PushTokenKey = "pushtoken_key";
        static readonly string PushTokenDefault = string.Empty;

        /// <summary>
        /// Zero comes back both when no id is stored and when zero itself was stored, so callers
        /// cannot tell the two apart.
        /// </summary>
        const string DeviceKey = "device_key";
        static readonly int DeviceDefault = 0;

        /// <summary>
        /// DeviceGuid, SOSDetails, LastKnownLocation and LogFilePath default to null rather than
        /// empty, so their readers get null until a value is written.
        /// </summary>
        const string DeviceGuidKey = "device_guid_key";
        static readonly string DeviceGuidDefault = null;

        /// <summary>
        /// CustomerId and ToCustomerId are long values, and the long default is what picks the long
        /// overload when they are read back.
        /// </summary>
        const string CustomerIdKey = "customerid_key";
        static readonly long CustomerIdDefault = 0;

        const string ToCustomerIdKey = "tocustomerid_key";
        static readonly long ToCustomerIdDefault = 0;

        const string SOSDetailsKey = "sosdetails_key";
        static readonly string SOSDetailsKeyDefault = null;

        const string LastKnownLocationKey = "lastknownlocations_key";
        static readonly string LastKnownLocationDefault = null;
  
        /// <summary>
        /// ActiveChild reads -1 until any value is stored under this key.
        /// </summary>
        const string ActiveChidlKey = "activechild_key";
        static readonly int ActiveChildDefault = -1;

        const string LogFilePathKey = "logfilepath_key";
        static readonly string LogFilePathDefault = null;

        /// <summary>
        /// ShowWalkhrough uses this key and reads true until false is stored.
        /// </summary>
        const string Walkthrough_1_4_0_Key = "walkthrough_1_4_0_key";
        static readonly bool Walkthrough_1_4_0_Default = true;

        const string IsDownloadingChatsKey = "isdownloadingchats_key";
        static readonly bool IsDownloadingChatsDefault = false;

        /// <summary>
        /// The three host defaults apply only while no override is stored. After a setter has
        /// written a host, later reads return the stored value, even if the default here is
        /// changed.
        /// </summary>
        const string ServerHostKey = "serverhost_key";
        static readonly string ServerHostDefault = "https://backend.example";

        const string GeoCoderHostKey = "geocoderhost_key";
        static readonly string GeoCoderHostDefault = "https://nominatim.openstreetmap.org";

        const string YoutubeHostKey = "youtubehost_key";
        static readonly string YoutubeHostDefault = "https://www.googleapis.com";
        
		#endregion

		public static string GeneralSettings
		{
			// Returns an empty string until a value is stored.
			get { return AppSettingsInstance.GetValueOrDefault(SettingsKey, SettingsDefault); }
			set { AppSettingsInstance.AddOrUpdateValue(SettingsKey, value); }
		}

        public static string Password
        {
            // Reads an empty string until a password has been written.
            get { return AppSettingsInstance.GetValueOrDefault(PasswordKey, PasswordDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(PasswordKey, value); }
        }

        public static bool IsConfigured
        {
            get { return AppSettingsInstance.GetValueOrDefault(IsConfiguredKey, IsConfiguredDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(IsConfiguredKey, value); }
        }

        public static bool IsRegistering
        {
            get { return AppSettingsInstance.GetValueOrDefault(IsRegisteringKey, IsRegisteringDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(IsRegisteringKey, value); }
        }

        public static bool IsDownloadingChats
        {
            // The flag lives in the persisted store, so a true written before the app stops is
            // still read as true later unless it is set back to false.
            get { return AppSettingsInstance.GetValueOrDefault(IsDownloadingChatsKey, IsDownloadingChatsDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(IsDownloadingChatsKey, value); }
        }

        public static bool ShowChatHint
        {
            get { return AppSettingsInstance.GetValueOrDefault(ShowChatHintKey, ShowChatHintDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(ShowChatHintKey, value); }
        }

        public static string Token
        {
            // Token and PushToken are separate keys, and each reads empty until its own setter
            // runs.
            get { return AppSettingsInstance.GetValueOrDefault(TokenKey, TokenDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(TokenKey, value); }
        }

        public static string PushToken
        {
            get { return AppSettingsInstance.GetValueOrDefault(PushTokenKey, PushTokenDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(PushTokenKey, value); }
        }

        public static string UserName
        {
            get { return AppSettingsInstance.GetValueOrDefault(UserNameKey, UserNameDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(UserNameKey, value); }
        }

        // deviceId here corresponds to the 'id' key in device list from services
        public static int DeviceId
        {
            get { return AppSettingsInstance.GetValueOrDefault(DeviceKey, DeviceDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(DeviceKey, value); }
        }

        // this is different from deviceId above. This refers to the guid in device table
        public static string DeviceGuid
        {
            // Returns null until set, unlike DeviceId, which returns zero.
            get { return AppSettingsInstance.GetValueOrDefault(DeviceGuidKey, DeviceGuidDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(DeviceGuidKey, value); }
        }

        public static long CustomerId
        {
            // Stored and read as long. The zero default is returned while nothing is stored.
            get { return AppSettingsInstance.GetValueOrDefault(CustomerIdKey, CustomerIdDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(CustomerIdKey, value); }
        }

        public static long ToCustomerId
        {
            get { return AppSettingsInstance.GetValueOrDefault(ToCustomerIdKey, ToCustomerIdDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(ToCustomerIdKey, value); }
        }

        public static string SOSDetails
        {
            get { return AppSettingsInstance.GetValueOrDefault(SOSDetailsKey, SOSDetailsKeyDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(SOSDetailsKey, value); }
        }

        public static string LastKnownLocation
        {
            get { return AppSettingsInstance.GetValueOrDefault(LastKnownLocationKey, LastKnownLocationDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(LastKnownLocationKey, value); }
        }

        public static int ActiveChild 
        {
            // Reads and writes through ActiveChidlKey. Only that key's string value ties the
            // property to stored data.
            get { return AppSettingsInstance.GetValueOrDefault(ActiveChidlKey, ActiveChildDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(ActiveChidlKey, value); }
        }

        public static string LogFilePath
        {
            get { return AppSettingsInstance.GetValueOrDefault(LogFilePathKey, LogFilePathDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(LogFilePathKey, value); }
        }

        /// <summary>
        /// Scheme and host (and port) of the backend that Web.ParseUrl puts before its paths.
        /// </summary>
        public static string ServerHost
        {
            // Returns the last stored string unchanged. The default is used only while no value is
            // stored under serverhost_key.
            get { return AppSettingsInstance.GetValueOrDefault(ServerHostKey, ServerHostDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(ServerHostKey, value); }
        }

        /// <summary>
        /// Scheme and host (and port) of the address search server GeoCoder asks.
        /// </summary>
        public static string GeoCoderHost
        {
            // Returns the stored host if one exists, and the default otherwise.
            get { return AppSettingsInstance.GetValueOrDefault(GeoCoderHostKey, GeoCoderHostDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(GeoCoderHostKey, value); }
        }

        /// <summary>
        /// Scheme and host (and port) of the YouTube Data API the how-to videos are listed from.
        /// </summary>
        public static string YoutubeHost
        {
            // Like the other hosts, an assigned value replaces the default on all later reads.
            get { return AppSettingsInstance.GetValueOrDefault(YoutubeHostKey, YoutubeHostDefault); }
            set { AppSettingsInstance.AddOrUpdateValue(YoutubeHostKey, value); }
        }

        public static bool ShowWalkhrough
        {
            // The property name and the key constant differ. The key string is what links the
            // property to its stored value.
            get { return AppSettingsInstance.GetValueOrDefault(Walkthrough_1_4_0_Key, Walkthrough_1_4_0_Default); }
            set { AppSettingsInstance.AddOrUpdateValue(Walkthrough_1_4_0_Key, value); }
        }
    }
}
