/*
 * Wraps the app's calls to its server. Each public call builds a small request object, joins
 * AppSettings.ServerHost with a parent or watch base path and an endpoint, and passes both to
 * PostAsJson, PostAsJsonJson or PostAsJsonArray. These helpers push the request onto the shared
 * App.WebRequests queue and block on a ManualResetEvent until the queue's callback signals. When
 * the server reports a failed token, they put a login at the top of the queue and queue the
 * original request again. Register chains these calls into a first-run sequence, and the result
 * types write any token they receive back into AppSettings.Token.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using System.IO.Compression;
using System.Linq;
using Plugin.DeviceInfo;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Services;
using Device = Xamarin.Forms.Device;

namespace CalneFen
{
	public class Web
	{
		private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Web");

		/// <summary>
		/// Values the server puts in a result's status field; every helper and caller below
		/// compares against these two exact strings.
		/// </summary>
		public const string OK = "OK";
		public const string ERROR = "ERROR";
		/// <summary>
		/// Already lowercase, so comparing result.value.ToLower() or result.token.ToLower() with
		/// this constant in the post helpers matches the server's text in any casing.
		/// </summary>
		public const string FAILEDTOKEN = "failed token";

		/// <summary>
		/// ParseUrl picks one of these two bases. In this class the chat, friend, setting, log and
		/// kernel endpoints go with the watch base, and all the other endpoints go with the parent
		/// base.
		/// </summary>
		const string BASEURL = "/DEV/index.php/parent";
		const string WATCHBASEURL = "/DEV/index.php/watch";
		/// <summary>
		/// Public because PostAsJson detects login replies with url.EndsWith(LOGINURL). Longer
		/// paths such as "/login/checkusername" and "/login/verifyserial" don't end with it, so
		/// their replies are never stored as a token.
		/// </summary>
		public const string LOGINURL = "/login";
		const string GETFRIENDS = "/friend/getlist";
		const string GETFRIEND = "/friend/get";
		const string GETCHAT = "/chat/get";
		const string GETCHATLIST = "/chat/getlist";
		const string SENDDIRECTMESSAGE = "/message/send";
		const string SENDCHAT = "/chat/put";
		const string GETSETTING = "/setting/get";
		const string GETSETTINGLIST = "/setting/getlist";
		const string SAVESETTING = "/setting/put";

		const string REGISTERCUSTOMERURL = "/customer/create";
		const string UPDATECUSTOMERURL = "/customer/update";
		const string GETCUSTOMERURL ="/customer/get";

		const string REGISTERADDRESSRURL = "/address/create";

		const string REGISTERDEVICEURL = "/device/create";
		const string GETDEVICEURL = "/device/get";
		const string REGISTERGROUPURL = "/group/create";

		const string CHECKUSERNAMEURL = "/login/checkusername";

		const string PUTAVATAR = "/avatar/put";
		const string GETAVATAR = "/avatar/get";
		const string VERIFYSERIAL = "/login/verifyserial";
		const string PUSHTOKEN = "/login/registertoken";

		const string DATASTATUSURL = "/payment/get";
		const string PAYMENTURL = "/payment/pay";
		const string CHECKTRANSACTIONRUL = "/payment/check";
		const string CHECKPUSHTOKEN = "/messages/checktoken";

		const string PUSHLOG = "/file/savefile";
		const string PUSHVERSION = "/device/version";
		const string NOTIFICATIONCONFIRMATION = "/message/confirm";
		const string KERNELVERSION = "/file/getlist";

		/// <summary>
		/// Resolves the XLabs IDevice on every read rather than caching it. Any status other than
		/// NotReachable counts as connected.
		/// </summary>
		public static bool HasInternet
		{
			get
			{
				var status = Resolver.Resolve<XLabs.Platform.Device.IDevice>().Network.InternetConnectionStatus();
				if (status == NetworkStatus.NotReachable)
				{
					return false;
				}
				return true;
			}
		}

        /// <summary>
        /// ServerHost is joined as is, with no slash added or removed. Example:
        /// ParseUrl("/chat/get", true) gives ServerHost + "/DEV/index.php/watch/chat/get", and
        /// ParseUrl("/chat/get") gives the same path under "/DEV/index.php/parent".
        /// </summary>
        public static string ParseUrl(string url, bool watch = false)
        {
            return AppSettings.ServerHost + (watch ? WATCHBASEURL + url : BASEURL + url);
        }

		/// <summary>
		/// Password and token are alternatives: passing both non-empty throws ArgumentException
		/// before any request, while passing neither or just one is allowed. On an OK reply,
		/// PostAsJson also copies the returned value into AppSettings.Token, because the URL ends
		/// with LOGINURL.
		/// </summary>
		public static async Task<ResultJson> Login(string username, string password, string token = null)
		{
		    if (!string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(token))
		    {
		        throw new ArgumentException("Either password or token needs to be parsed, not both");
		    }
			var login = new LoginJson
			{
				username = username,
				password = password,
                token = token
			};

			return await PostAsJson(ParseUrl(LOGINURL), login);
		}

		public static async Task<ResultJson> SendVersion(string version)
		{
			// A null or empty version returns null without sending, so a null result can mean
			// either "nothing sent" or a timed-out request.
			if (string.IsNullOrEmpty(version))
			{
				return null;
			}

			var info = new SendVersionInfo
			{
				version = version
			};

			return await PostAsJson(ParseUrl(PUSHVERSION), info);
		}

		public static async Task<ResultJson> CheckUsername(string username)
		{
			// Same early null return as SendVersion. CheckUsernameJson doesn't inherit BaseJson,
			// so this request carries no session token.
			if (string.IsNullOrEmpty(username))
			{
				return null;
			}

			var check = new CheckUsernameJson(username);
			return await PostAsJson(ParseUrl(CHECKUSERNAMEURL), check);
		}

		/// <summary>
		/// Only deviceid is filled in, so the body's customerid goes out as 0.
		/// </summary>
		public static async Task<ResultJson> CheckPushToken()
		{
			var check = new CheckPushTokenJson
			{
				deviceid = AppSettings.DeviceId
			};

			return await PostAsJson(ParseUrl(CHECKPUSHTOKEN), check);
		}

		/// <summary>
		/// CustomerJson doesn't inherit BaseJson, so registration sends no session token. Any
		/// addressId of -1 or lower leaves addressid at its int default of 0 in the JSON. A
		/// birthday of DateTime.MinValue leaves the field at its default.
		/// </summary>
		public static async Task<ResultJson> RegisterCustomer(
			int groupId,
			string nickname,
			string firstname,
			string middlename,
			string lastname,
			string gender,
			DateTime birthday,
			string email,
			string password,
			string language,
			int roleId,
			string username,
			int addressId = -1)
		{

			var customer = new CustomerJson(
				groupId,
				nickname,
				firstname,
				middlename,
				lastname,
				gender,
				birthday,
				email,
				password,
				language,
				roleId,
				username
			);

			if (addressId > -1) customer.addressid = addressId;

			return await PostAsJson(ParseUrl(REGISTERCUSTOMERURL), customer);
		}

		/// <summary>
		/// The reply is an array. DownloadChildDetails reads the customer from element 0.
		/// </summary>
		public static async Task<ResultArrayJson> GetCustomer(int custid)
		{
			var customer = new GetCustomerJson
			{
				customerid = custid
			};

			return await PostAsJsonArray(ParseUrl(GETCUSTOMERURL), customer);
		}

		/// <summary>
		/// The nickname is passed last here but third to UpdateCustomerJson; the mapping below
		/// matches each argument to its field. The birthday is always DateTime.MinValue, so it's
		/// left at its default, and the password always comes from AppSettings.Password rather than
		/// from a parameter.
		/// </summary>
		public static async Task<ResultJson> UpdateCustomer(
			int customerId,
			int groupId,
			string firstname,
			string middlename,
			string lastname,
			string gender,
			string email,
			string language,
			int roleId,
			int addressId,
			string username,
			string nickname)
		{

			var customer = new UpdateCustomerJson(
				customerId,
				groupId,
				nickname,
				firstname,
				middlename,
				lastname,
				gender,
				DateTime.MinValue,
				email,
				AppSettings.Password,
				language,
				roleId,
				username
			);

			if (addressId > -1) customer.addressid = addressId;

			return await PostAsJson(ParseUrl(UPDATECUSTOMERURL), customer);
		}

		/// <summary>
		/// Runs the first-run setup in order: address, parent, phone device, watch serial check,
		/// child, watch device, login and avatars. Each step runs only while its stored id is still
		/// 0, so calling this again after a failure resumes at the missing step. It returns null
		/// when the sequence completes, or an alert config for the first step that aborts. Failed
		/// address, phone and watch-device registrations only leave their id at 0 and don't abort.
		/// The registrations list must hold at least one entry, because Last() throws on an empty
		/// list.
		/// </summary>
		public static async Task<Acr.UserDialogs.AlertConfig> Register(int familyId, bool existing)
		{
			var msg = new Acr.UserDialogs.AlertConfig();
			var registrations = Db.Instance.GetRegistrations();
            var parent = Db.Instance.GetParent();
			var address = Db.Instance.GetAddress();

			if (parent != null && parent.CustomerId > 0)
			{
				AppSettings.CustomerId = parent.CustomerId;
			}

		    // A parent already registered with a group overrides the familyId argument, and that
		    // group is used for every request below. Example: parent CustomerId 12, GroupId 7 and
		    // familyId 3 give familyId 7. An unregistered parent instead takes the passed familyId
		    // as its GroupId, which the parent registration then sends.
		    if (parent.CustomerId > 0 && parent.GroupId > 0)
			{
				familyId = parent.GroupId;
			}
			else
			{
				parent.GroupId = familyId;
			}

			//*************************************************** register address
			if (address.AddressId == 0)
			{
				var addressResult = await RegisterAddress(
				       (float)address.Latitude,
					(float)address.Longitude,
				       address.IsoCode,
				       address.Country,
				       address.AdministrativeArea,
				       address.Locality,
				       address.PostalCode,
				       address.Thoroughfare,
				       address.SubThoroughfare,
				       address.AddressLine,
				       familyId);
				// A timeout in PostAsJson returns null; the address then stays unregistered.
				if (addressResult != null && addressResult.status == OK)
				{
					address.AddressId = Convert.ToInt32(addressResult.value);
					Db.Instance.SaveAddress(address);
				}
			}

			//*************************************************** register customer (parent)
			if (parent.CustomerId == 0)
			{
				var parentResult = await RegisterCustomer(
					parent.GroupId,
				       parent.NickName,
				       parent.FirstName,
				       parent.MiddleName,
				       parent.LastName,
                    Genders.Adults[parent.Gender].Name,
					DateTime.MinValue,
				       parent.Email,
				       AppSettings.Password,
                    Languages.All[parent.Language].Name,
					1,
				       AppSettings.UserName,
                    address.AddressId > 0 ? address.AddressId : -1
				);
				if (parentResult != null && parentResult.status == OK)
				{
					parent.CustomerId = Convert.ToInt32(parentResult.value);
					Db.Instance.SaveCustomer(parent);
				}
				else
				{
					Log.Error("Registering customer failed!");
					msg.Message = AppResources.RegistrationFailed;
					msg.Title = AppResources.RegistrationFailed;
					msg.OkText = AppResources.Ok;
					return msg;
				}
			}
			// Set even when the parent was already registered, so later requests built from
			// AppSettings.CustomerId, such as the chat downloads, use this id.
			AppSettings.CustomerId = parent.CustomerId;

			//*************************************************** register device
			if (AppSettings.DeviceId == 0)
			{
                AppSettings.DeviceGuid = Plugin.DeviceInfo.CrossDevice.Device.DeviceId;
				var phoneResult = await RegisterDevice(
                    parent.CustomerId.ToString(),
                    Plugin.DeviceInfo.CrossDevice.Device.DeviceId,
				       Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? 3 : 1,
				       familyId);

				if (phoneResult != null && phoneResult.status == OK)
				{
					AppSettings.DeviceId = Convert.ToInt32(phoneResult.value);
				}
			}

			// only save the last one for now
			var reg = registrations.Last();
			// The serial check gates everything below. It runs while the child, the child's avatar
			// or the parent's avatar is still missing, and on OK its value becomes the producedid
			// sent with the watch device.
			if (reg.ChildId == 0 || reg.AvatarId == 0 || parent.AvatarId == 0)
			{
                var result7 = await VerifySerial(reg.Imei, reg.Iccid);

				if (result7 != null && result7.status == OK)
				{
					string buildnumber = result7.value;
					if (reg.ChildId == 0)
					{
						// The child gets role 2, with null nickname, email, password and username,
						// the registration's birthday, a gender from Genders.Kids and the parent's
						// language. Its id is saved before the watch step, which sends it as the
						// watch's customer id.
						var childResult = await RegisterCustomer(
							familyId,
						   null,
						   reg.FirstName,
						   reg.MiddleName,
						   reg.LastName,
                        Genders.Kids[reg.Gender].Name,
						   reg.Birthday,
						   null,
						   null,
                        Languages.All[parent.Language].Name,
						   2,
						   null);
						if (childResult != null && childResult.status == OK)
						{
							reg.ChildId = Convert.ToInt32(childResult.value);
							Db.Instance.SaveRegistration(reg);
						}
						else
						{
							Log.Error("Registering child failed!");
							msg.Message = AppResources.RegistrationFailed;
							msg.Title = AppResources.RegistrationFailed;
							msg.OkText = AppResources.Ok;
							return msg;
						}
					}

					// The watch registers as device type 2 with the child as its customer and the
					// IMEI as its uid. A failure is silent, and BelnotiaId stays 0 for a later
					// run.
					if (reg.BelnotiaId == 0)
					{
						var watchResult = await RegisterDevice(Convert.ToString(reg.ChildId), reg.Imei, 2, familyId, buildnumber);
						if (watchResult != null && watchResult.status == OK)
						{
							reg.BelnotiaId = Convert.ToInt32(watchResult.value);
							Db.Instance.SaveRegistration(reg);
						}
					}

					// A successful login marks the app configured and stores the token that the
					// avatar uploads below send in sestoken.
					var login = await Login(AppSettings.UserName, AppSettings.Password);
					if (login != null && login.status == OK)
					{
						AppSettings.IsConfigured = true;
						AppSettings.Token = login.value;

						// This runs for a registration with no local name. Once it succeeds,
						// FirstName is filled. If the server had an avatar, AvatarId becomes -1
						// and the upload just below is skipped. If not, AvatarId stays 0 and the
						// now-named child's reg.Avatar is uploaded.
						if (reg.BelnotiaId > 0 && reg.ChildId > 0 && string.IsNullOrEmpty(reg.FirstName))
						{
							await DownloadChildDetails(reg);
						}

						if (reg.AvatarId == 0 && !string.IsNullOrEmpty(reg.FirstName))
						{
							// The id the server returns for the child's avatar is kept on reg. A
							// failure aborts with the child-avatar alert.
							var childAvatarResult = await PutAvatar(reg.ChildId, reg.Avatar);
							if (childAvatarResult != null && childAvatarResult.status == OK)
							{
								reg.AvatarId = Convert.ToInt32(childAvatarResult.value);
							}
							else
							{
								Log.Error("Child avatar could not be uploaded!");
								msg.Message = AppResources.ChildAvatarUploadFail;
								msg.Title = AppResources.ChildAvatarUploadFailTitle;
								msg.OkText = AppResources.Ok;
								return msg;
							}
						}

						// A failed upload of the parent's avatar is only logged and doesn't
						// produce an alert.
						if (parent.AvatarId == 0)
						{
							var parentAvatarResult = await PutAvatar(parent.CustomerId, parent.Avatar);
							if (parentAvatarResult == null || parentAvatarResult.status != OK)
							{
								Log.Error("Parent avatar could not be uploaded!");
							}
						}
					}
					else
					{
						Log.Error("Login failed!");
						msg.Message = AppResources.LoginFailed;
						msg.Title = AppResources.LoginFailed;
						msg.OkText = AppResources.Ok;
						return msg;
					}
				}
				else
				{
					Log.Error("Could not verify watch authenticity! Please contact customer support");
					msg.Message = AppResources.NotGenuine;
					msg.Title = AppResources.NotGenuineTitle;
					msg.OkText = AppResources.Ok;
					return msg;
				}
			}
			// Every failure branch above returns msg straight away with Message set, so reaching
			// this line yields null.
			return msg.Message != null ? msg : null;
		}

		/// <summary>
		/// AddressJson doesn't inherit BaseJson, so the address is registered without a session
		/// token. isoCountry is sent as countryiso and houseNumber as housenumber.
		/// </summary>
		public static async Task<ResultJson> RegisterAddress(float latitude,
			float longitude,
			string isoCountry,
			string country,
			string administrativeArea,
			string city,
			string postalCode,
			string street,
			string houseNumber,
			string formatted,
			int groupid)
		{

			var address = new AddressJson(
				latitude,
				longitude,
				isoCountry,
				country,
				administrativeArea,
				city,
				postalCode,
				street,
				houseNumber,
				formatted,
				groupid);

			return await PostAsJson(ParseUrl(REGISTERADDRESSRURL), address);
		}

		/// <summary>
		/// Phones pass no producedid, so it is sent as null. Watches pass the value returned by
		/// VerifySerial.
		/// </summary>
		public static async Task<ResultJson> RegisterDevice(
            string customerid, 
            string deviceUid, 
            int deviceType, 
            int groupId, 
            string producedid = null)
		{
			var device = new DeviceJson(customerid, groupId, deviceUid, deviceType, producedid);

			return await PostAsJson(ParseUrl(REGISTERDEVICEURL), device);
		}

		public static async Task<ResultJson> RegisterPushToken(int customerid, int deviceid, string pushtoken)
		{
			// A request is sent only when both ids are positive. Otherwise this returns null
			// without sending, the same as a timed-out request.
			if (customerid > 0 && deviceid > 0)
			{
				var message = new RegisterPushTokenJson
				{
					customerid = customerid,
					deviceid = deviceid,
					pushtoken = pushtoken
				};
				return await PostAsJson(ParseUrl(PUSHTOKEN), message);
			}
			return null;
		}

       /// <summary>
       /// VerifySerialJson has no session token, and its serial field is always left null.
       /// </summary>
       public static async Task<ResultJson> VerifySerial(string imei, string iccid)
       {
           var message = new VerifySerialJson(imei, iccid);
           return await PostAsJson(ParseUrl(VERIFYSERIAL), message);
       }

		/// <summary>
		/// This, GetOrCreateGroup and GetGroupByCustomer all post to the group-create endpoint.
		/// Only GetOrCreateGroup reads the reply as a GroupJsonResponse, and it does so through
		/// PostAsJsonForGroup, outside the queue.
		/// </summary>
		public static async Task<ResultJson> GetGroupByDevice(string deviceUid)
		{
			var device = new GetJsonDevice
			{
				imeicode = deviceUid
			};
			return await PostAsJson(ParseUrl(REGISTERGROUPURL), device);
		}

		public static async Task<ResultGroupJson> GetOrCreateGroup(string imei)
		{
			var device = new GroupJsonDevice
			{
				imeicode = imei
			};
			return await PostAsJsonForGroup(ParseUrl(REGISTERGROUPURL), device);
		}

		public static async Task<ResultArrayJson> GetDeviceDetails(string imei)
		{
			var device = new GetJsonDevice()
			{
				imeicode = imei
			};
            Log.Debug("Call PostArrayJson");

			return await PostAsJsonArray(ParseUrl(GETDEVICEURL), device);
		}

		public static async Task<ResultJson> GetGroupByCustomer(string customerid)
		{
			var customer = new GroupJsonCustomer
			{
				customerid = customerid
			};

			return await PostAsJson(ParseUrl(REGISTERGROUPURL), customer);
		}

		public static async Task<ResultJson> PutAvatar(int customerid, string avatar)
		{
			var avatarTemp = new AvatarJson()
			{
				customerid = customerid,
				avatar = avatar
			};
			return await PostAsJson(ParseUrl(PUTAVATAR), avatarTemp);
		}

		public static async Task<ResultJson> GetAvatar(int customerid)
		{
			var avatarTemp = new AvatarGetJson
			{
				customerid = customerid
			};
			return await PostAsJson(ParseUrl(GETAVATAR), avatarTemp);
		}

		/// <summary>
		/// Friends and chats use the watch base path. belnotiaid is sent next to the customer id in
		/// each of these bodies.
		/// </summary>
		public static async Task<ResultArrayJson> GetFriends(int customerid, int belnotiaid)
		{
			var friends = new FriendsJson
			{
				customerid = customerid,
				belnotiaid = belnotiaid
			};
			return await PostAsJsonArray(ParseUrl(GETFRIENDS, true), friends);
		}

		public static async Task<ResultArrayJson> GetFriend(int customerid, int belnotiaid, int friendid)
		{
			var friend = new FriendJson
			{
				customerid = customerid,
				belnotiaid = belnotiaid,
				friendid = friendid
			};
			return await PostAsJsonArray(ParseUrl(GETFRIEND, true), friend);
		}

		/// <summary>
		/// With the default lastmessageid of 0, the body sends 0. GetChatsFromServer passes the
		/// highest message id stored locally.
		/// </summary>
		public static async Task<ResultArrayJson> GetChatList(int customerid, int belnotiaid, int lastmessageid = 0)
		{
			var chats = new ChatListJson
			{
				tocustomerid = customerid,
				belnotiaid = belnotiaid,
				lastmessageid = lastmessageid
			};
			return await PostAsJsonArray(ParseUrl(GETCHATLIST, true), chats);
		}

		public static async Task<ResultJson> GetChat(int id)
		{
			var chat = new ChatJson
			{
				chatid = id
			};
			return await PostAsJson(ParseUrl(GETCHAT, true), chat);
		}

		public static async Task<ResultJson> SendChat(SendChatJson json)
		{
			return await PostAsJson(ParseUrl(SENDCHAT, true), json);
		}

		/// <summary>
		/// The device id travels in the belnotiaid field, and the body's type is fixed to "KERNEL".
		/// </summary>
		public static async Task<ResultArrayJson> GetSoftwareVersion(int customerid, int deviceid, string mainversion)
		{
			var kernelVersionMessage = new KernelVersionMessage
			{
				customerid = customerid,
				belnotiaid = deviceid,
				mainversion = mainversion
			};

			return await PostAsJsonArray(ParseUrl(KERNELVERSION, true), kernelVersionMessage);
		}

		/// <summary>
		/// The int changetimestamp is widened to the long field in SettingsJson, and the body's id,
		/// value, appid and parameter are left null.
		/// </summary>
		public static async Task<ResultArrayJson> GetSettingsList(int customerid, int deviceid, int transport, int changetimestamp)
		{
			var settings = new SettingsJson
			{
				customerid = customerid,
				deviceid = deviceid,
				transport = transport,
				changetimestamp = changetimestamp
			};
			return await PostAsJsonArray(ParseUrl(GETSETTINGLIST, true), settings);
		}

		/// <summary>
		/// The id is sent as a string, and transport and changetimestamp stay 0.
		/// </summary>
		public static async Task<ResultArrayJson> GetSetting(int customerid, int deviceid, int id)
		{
			var settings = new SettingsJson
			{
				customerid = customerid,
				deviceid = deviceid,
				id = id.ToString()
			};
			return await PostAsJsonArray(ParseUrl(GETSETTING, true), settings);
		}

		public static async Task<ResultJson> SaveSetting(SettingsJson json)
		{
			return await PostAsJson(ParseUrl(SAVESETTING, true), json);
		}

		/// <summary>
		/// Returns true only if the highest stored message id grew during the download. Example: 40
		/// before and 45 after gives true. With CustomerId 0, no request is sent. With DeviceId 0,
		/// nothing is downloaded and both reads match. Either case gives false, and so does any
		/// exception, which is only logged.
		/// </summary>
		public static async Task<bool> DownloadNewChats()
		{
			var success = false;

			try
			{
				var lastMessageId = 0;
				if (AppSettings.CustomerId > 0)
				{
					lastMessageId = Db.Instance.GetLastMessageId((int)AppSettings.CustomerId);

					if (AppSettings.DeviceId > 0)
					{
						await GetChatsFromServer((int)AppSettings.CustomerId, AppSettings.DeviceId);
					}

					if (Db.Instance.GetLastMessageId((int)AppSettings.CustomerId) > lastMessageId)
					{
						success = true;
					}
				}
			}
			catch (Exception e)
			{
				Log.Error("Exeption occurred when downloading chat! " + e.Message);
			}
			return success;
		}

		/// <summary>
		/// Expects element 0 of the reply to be an object with birthday, firstname, lastname and
		/// gender, plus an optional middlename. Gender "M" maps to male, and any other value maps
		/// to female. Any exception is logged, and the registration is then not saved.
		/// </summary>
		public static async Task DownloadChildDetails(Registration reg)
		{
			try
			{
				if (reg != null && reg.ChildId > 0)
				{
					var customerResult = await GetCustomer(reg.ChildId);
					if (customerResult != null && customerResult.status == OK)
					{
						var customer = customerResult.value[0].Value<JObject>();
						reg.Birthday = customer.GetValue("birthday").Value<DateTime>();
						reg.FirstName = customer.GetValue("firstname").Value<string>();
						JToken middlename;
						if (customer.TryGetValue("middlename", out middlename))
						{
							reg.MiddleName = middlename.Value<string>();
						}
						reg.LastName = customer.GetValue("lastname").Value<string>();
						reg.Gender = customer.GetValue("gender").Value<string>() == "M" ? (int)EnumGenders.Male : (int)EnumGenders.Female;

						var avatarResult = await GetAvatar(reg.ChildId);
						if (avatarResult != null && avatarResult.status == OK)
						{
							// -1 marks an avatar that came from the server. Register only uploads
							// when AvatarId is 0, so this avatar is not sent back.
							reg.AvatarId = -1;
							reg.Avatar = avatarResult.value;
						}

						Db.Instance.SaveRegistration(reg);
					}
				}
			}
			catch (Exception)
			{
				Log.Error("Could not downlaod child details");
			}
		}

		/// <summary>
		/// The last message id is read for AppSettings.CustomerId, not for the customerId argument.
		/// Each listed chat is fetched by its chatid, its value is added under "message", and the
		/// chat is processed before the next one is fetched. A null fetch is logged and skipped. An
		/// exception, such as a non-object element or a chat that already has a message property,
		/// ends the loop through the catch.
		/// </summary>
		public static async Task GetChatsFromServer(int customerId, int deviceId)
		{
			try
			{
				var lastMessageId = 0;
				if (AppSettings.CustomerId > 0)
				{
					lastMessageId = Db.Instance.GetLastMessageId((int)AppSettings.CustomerId);
				}
				var chatListResult = await GetChatList(customerId, deviceId, lastMessageId);
				if (chatListResult != null && chatListResult.status == OK)
				{
					var chats = chatListResult.value;
					foreach (JObject chat in chats)
					{
						var chatResult = await GetChat(chat.GetValue("chatid").Value<int>());
						if (chatResult != null)
						{
							chat.Add("message", chatResult.value);
							await ChatProcessing.ProcessMessage(chat);
                        }
						else
						{
							Log.Error("Chat message was null");
						}
					}
				}
			}
			catch (Exception)
			{
				Log.Error("Could not load chats from server");
			}
		}

		/// <summary>
		/// Goes through PostAsJsonJson, which waits up to an hour. Any exception returns null, the
		/// same as a timeout.
		/// </summary>
		public static async Task<ResultJsonJson> GetDataUsageDetails(int childid)
		{
			try
			{
				var dataUsageMessage = new DataUsageMessage
				{
					customerid = childid
				};
				return await PostAsJsonJson(ParseUrl(DATASTATUSURL), dataUsageMessage);
			}
			catch (Exception)
			{
				Log.Error("Could not load data usage details");
				return null;
			}
		}

		/// <summary>
		/// The description is the localized PaymentDescription format filled with the child's first
		/// name, and App.AppVersion is sent with it.
		/// </summary>
		public static async Task<ResultJsonJson> InitiatePayment(string iccid, double amount, string firstname)
		{
			try
			{
				var payment = new PaymentJson(iccid, amount, string.Format(AppResources.PaymentDescription, firstname), App.AppVersion);
				return await PostAsJsonJson(ParseUrl(PAYMENTURL), payment);
			}
			catch (Exception)
			{
				Log.Error("Could initiate payment");
				return null;
			}
		}

		/// <summary>
		/// Only tranid is set, so iccid goes out as null.
		/// </summary>
		public static async Task<ResultArrayJson> CheckPayment(string transaction)
		{
			try
			{
				var check = new CheckTransactionJson(transaction);
				return await PostAsJsonArray(ParseUrl(CHECKTRANSACTIONRUL), check);
			}
			catch (Exception)
			{
				Log.Error("Could check transaction");
				return null;
			}
		}

        /// <summary>
        /// sestoken has no setter and reads AppSettings.Token on every get. Each subclass therefore
        /// carries whatever token is current when Json.NET serializes it, not the token from when
        /// the object was built.
        /// </summary>
        public class BaseJson
        {
			public string sestoken { get{return AppSettings.Token;} }
		}

        class ChatListJson : BaseJson
        {
            public int tocustomerid { get; set; }
            public int belnotiaid { get; set; }
            public int lastmessageid { get; set; }
        }

        public class SettingsJson : BaseJson
        {
            public string id { get; set; }
            public int customerid { get; set; }
            public int deviceid { get; set; }
            public string value { get; set; }
            public string appid { get; set; }
            public string parameter { get; set; }
            public int transport { get; set; }
            public long changetimestamp { get; set; }
        }

		public class CheckPushTokenJson : BaseJson
		{
			public int deviceid { get; set; }
			public long customerid { get; set; }
		}

		class ChatJson : BaseJson
        {
            public int chatid { get; set; }
        }

        class FriendsJson : BaseJson
        {
            public int customerid { get; set; }
            public int belnotiaid { get; set; }
        }


        class FriendJson : BaseJson
        {
            public int customerid { get; set; }
            public int belnotiaid { get; set; }
            public int friendid { get; set; }
        }

		/// <summary>
		/// category and filedate are public fields, so Json.NET serializes them along with the
		/// properties. checkSum is never set in this class.
		/// </summary>
		public class SendLogJson : BaseJson
		{
			public string category = "log";
			public DateTime filedate;
			public string filedata { get; set; }
            public int deviceid { get; set; }
			public string checkSum { get; set; }
		}

        public class SendChatJson : BaseJson
        {
            public long belnotiaid { get; set; }
            public long fromcustomerid { get; set; }
            public long tocustomerid { get; set; }
            public long chatgroupid { get; set; }
            public string message { get; set; }
            public string messagetype { get; set; }
        }

        class AvatarJson : BaseJson
        {
            public int customerid { get; set; }
            public string avatar { get; set; }
        }

		class RegisterPushTokenJson : BaseJson
		{
			public int customerid { get; set; }
			public int deviceid { get; set; }
			public string pushtoken { get; set; }
		}

        /// <summary>
        /// No BaseJson, because login is how a session token is obtained. token is the alternative
        /// to password that Login checks for.
        /// </summary>
        public class LoginJson
        {
            public string username { get; set; }
            public string password { get; set; }
            public string token { get; set; }
        }

        class AddressJson
        {
			public float latitude { get; set; }
			public float longitude { get; set; }
			public string countryiso { get; set; }
			public string country { get; set; }
			public string administrativearea { get; set; }
			public string city { get; set; }
			public string postalcode { get; set; }
			public string street { get; set; }
			public string housenumber { get; set; }
			public string formatted { get; set; }
			public int groupid { get; set; }

			public AddressJson(
				float latitude,
				float longitude,
				string isoCountry,
				string country,
				string administrativeArea,
				string city,
				string postalCode,
				string street,
				string houseNumber,
				string formatted,
				int groupId)
			{

                this.latitude = latitude;
                this.longitude = longitude;
                this.countryiso = isoCountry;
                this.country = country;
                this.administrativearea = administrativeArea;
                this.city = city;
                this.postalcode = postalCode;
                this.street = street;
                this.housenumber = houseNumber;
                this.formatted = formatted;
                this.groupid = groupId;
			}
		}

        class DeviceJson : BaseJson
        {
            public int groupid { get; set; }
            public string customerid { get; set; }
            public int devicetypeid { get; set; }
            public string uid { get; set; }
			public string producedid { get; set; }

			public DeviceJson(string customerId, int groupId, string deviceId, int deviceTypeId, string producedid)
			{
				uid = deviceId;
				customerid = customerId;
				groupid = groupId;
				devicetypeid = deviceTypeId;
				this.producedid = producedid;
			}
		}

		class PaymentJson : BaseJson
		{
			public string iccid { get; set; }
			public double amount { get; set; }
			public string description { get; set; }
			public string appversion { get; set; }

			public PaymentJson(string iccid, double amount, string description, string appversion)
			{
				this.iccid = iccid;
				this.amount = amount;
				this.description = description;
				this.appversion = appversion;
			}
		}

        class CheckTransactionJson : BaseJson
        {
            public string iccid { get; set; }
            public string tranid { get; set; }

			public CheckTransactionJson(string transaction_id)
			{
				tranid = transaction_id;
			}
        }

        class VerifySerialJson
        {
            public string imeicode { get; set; }
            public string iccid { get; set; }
            public string serial { get; set; }
            public VerifySerialJson(string imei, string iccid)
            {
                imeicode = imei;
                this.iccid = iccid;
            }
        }

		/// <summary>
		/// Used to register customers before any session exists, so it has no sestoken.
		/// loginattempts is a public field and is serialized as 0.
		/// </summary>
		class CustomerJson
		{
			public int groupid { get; set; }
			public string nickname { get; set; }
			public string firstname { get; set; }
			public string middlename { get; set; }
			public string lastname { get; set; }
			public string gender { get; set; }
			public DateTime birthday { get; set; }
			public string email { get; set; }
			public string password { get; set; }
			public string language { get; set; }
			public int roleid { get; set; }
			public int addressid { get; set; }
			public string username { get; set; }
			public int loginattempts;

			public CustomerJson(
				int groupId,
				string nickname,
				string firstname,
				string middlename,
				string lastname,
				string gender,
				DateTime birthday,
				string email,
				string password,
				string language,
				int roleId,
				string username)
			{
				groupid = groupId;
				this.nickname = nickname;
				this.firstname = firstname;
				this.middlename = middlename;
				this.lastname = lastname;
				this.gender = gender;
				if (birthday != DateTime.MinValue)
				{
					this.birthday = birthday;
				}
				this.email = email;
				this.password = password;
				this.language = language;
				this.roleid = roleId;
				this.username = username;
			}

			public CustomerJson(string username, string email, string password)
			{
				this.email = email;
				this.password = password;
				this.username = username;
			}
		}

		/// <summary>
		/// Same fields as CustomerJson, plus customerid and the session token from BaseJson.
		/// </summary>
		class UpdateCustomerJson : BaseJson
		{
			public int customerid { get; set; }
			public int groupid { get; set; }
			public string nickname { get; set; }
			public string firstname { get; set; }
			public string middlename { get; set; }
			public string lastname { get; set; }
			public string gender { get; set; }
            public DateTime birthday { get; set; }
			public string email { get; set; }
			public string password { get; set; }
			public string language { get; set; }
			public int roleid { get; set; }
			public int addressid { get; set; }
			public string username { get; set; }
			public int loginattempts;

			public UpdateCustomerJson(
				int customerId,
				int groupId,
				string nickname,
				string firstname,
				string middlename,
				string lastname,
				string gender,
                DateTime birthday,
				string email,
				string password,
				string language,
				int roleId,
				string username)
			{
				customerid = customerId;
				groupid = groupId;
				this.nickname = nickname;
				this.firstname = firstname;
				this.middlename = middlename;
				this.lastname = lastname;
				this.gender = gender;
				if (birthday != DateTime.MinValue)
				{
					this.birthday = birthday;
				}
				this.email = email;
				this.password = password;
				this.language = language;
				this.roleid = roleId;
				this.username = username;
			}

			public UpdateCustomerJson(string username, string email, string password)
			{
				this.email = email;
				this.password = password;
				this.username = username;
			}
		}

        class GetCustomerJson : BaseJson
        {
            public int customerid { get; set; }
        }

        class CheckUsernameJson
        {
			public string username { get; set; }

			public CheckUsernameJson(string username)
			{
				this.username = username;
			}
        }

        class AvatarGetJson : BaseJson
        {
            public int customerid { get; set; }
        }

        class GroupJsonCustomer : BaseJson
        {
            public string customerid { get; set; }
        }

        class MessageParentWatching : BaseJson
        {
            public int to;
            public string @event = "positionupdates";
            public int from = (int)AppSettings.CustomerId;
            public int level = 5;
        }

		/// <summary>
		/// message carries an already serialized JSON string, so the inner message is nested as a
		/// string inside this body.
		/// </summary>
		class SendDirectMessage : BaseJson
		{
			public int id;
			public string message;
			public string level = "individual";
		}

		class SendVersionInfo : BaseJson
		{
			public string version;
		}

		class NotificationJson : BaseJson
		{
			public int id { get; set; }
		}

        class DataUsageMessage : BaseJson
        {
            public int customerid;
        }

        class KernelVersionMessage : BaseJson
        {
            public int customerid;
            public int belnotiaid;
            public string mainversion;
            public string type = "KERNEL";
        }

        class GroupJsonDevice
        {
            public string imeicode { get; set; }
        }

        class GetJsonDevice
        {
            public string imeicode { get; set; }
        }

        public class GetAddressService
        {
            public string location { get; set; }
            public List<AddressServiceOption> options { get; private set; }

            public GetAddressService(string location)
            {
                new AddressServiceOption(true);
                this.location = location;
            }
        }

        public class AddressServiceOption
        {
            bool thumbMaps = true;

            public AddressServiceOption(bool generateTumbMap)
            {
                this.thumbMaps = generateTumbMap;
            }
        }

		public class GroupJsonResponse
		{
			public int group { get; set; }
			public bool exist { get; set; }
		}

		/// <summary>
		/// Deserialized only by PostAsJsonForGroup. Its token property is named sestoken to match
		/// the reply.
		/// </summary>
		public class ResultGroupJson
		{
			public string status { get; set; }
			public GroupJsonResponse value { get; set; }

			private string _sestoken;

		    public string sestoken {
				get
			    {
			        return _sestoken;
			    }
				// The setter runs during deserialization. Any token other than "failed token", in
				// any casing, is copied to AppSettings.Token, and a failed token clears
				// AppSettings.Token to null.
				set
				{
					if (value.ToLower () != FAILEDTOKEN.ToLower()) {
						_sestoken = value;
						Log.Debug("Token updated");
						AppSettings.Token = _sestoken;
					}
					else
					{
						AppSettings.Token = null;
					}
				}
			}

			public string error { get; set; }
		}

		public class ResultJson
		{
			public string status { get; set; }
			public string value { get; set; }

			private string _token;

		    /// <summary>
		    /// Same side effect as ResultGroupJson.sestoken. Merely deserializing a reply that
		    /// carries a token updates the app's stored token.
		    /// </summary>
		    public string token
			{
				get
			    {
			        return _token;
			    }
				set
				{
					if (value.ToLower () != FAILEDTOKEN.ToLower()) {
						_token = value;
						Log.Debug("Token updated");
						AppSettings.Token = _token;
					}
					else
					{
						AppSettings.Token = null;
					}
				}
			}

			public string error { get; set; }
		   
		    /// <summary>
		    /// Puts the error text in value, where the failed-token check in PostAsJson also looks.
		    /// </summary>
		    public static ResultJson FromError(string error)
		    {
				return new ResultJson { status = ERROR, value = error };
		    }
		}

		public class ResultJsonJson
		{
			public string status { get; set; }
			public JObject value { get; set; }

			private string _token;

		    public string token
			{
				get
			    {
			        return _token;
			    }
				set
				{
					if (value.ToLower () != FAILEDTOKEN.ToLower()) {
						_token = value;
						Log.Debug("Token updated");
						AppSettings.Token = _token;
					}
					else
					{
						AppSettings.Token = null;
					}
				}
			}

			public string error { get; set; }
		   
		    public static ResultJsonJson FromError(string error)
		    {
				var jobj = new JObject();
				jobj.Add("error", error);
				return new ResultJsonJson { status = ERROR, value = jobj };
		    }

			/// <summary>
			/// Going through the token setter clears AppSettings.Token as a side effect of building
			/// this result.
			/// </summary>
			public static ResultJsonJson FailedToken()
			{
				return new ResultJsonJson { status = ERROR, token = FAILEDTOKEN };
			}
		}

		public class ResultArrayJson
		{
			public string status { get; set; }
			public JArray value { get; set; }

			private string _token;

			public string token
			{
				get
				{
			        return _token;
			    }
				set
				{
					if (value.ToLower () != FAILEDTOKEN.ToLower()) {
						_token = value;
						Log.Debug("Token updated");
						AppSettings.Token = _token;
					}
					else
					{
						AppSettings.Token = null;
					}
				}
			}

			public string error { get; set; }
			
		    /// <summary>
		    /// Wraps the text as a one-element array, [{"error": text}], so value keeps the array
		    /// shape callers index into.
		    /// </summary>
		    public static ResultArrayJson FromError(string error)
		    {
				var temp = new JObject();
				temp.Add("error", error);
				var jarray = new JArray {temp};
				return new ResultArrayJson { status = ERROR, value = jarray };
		    }
		    
		    public static ResultArrayJson FailedToken()
			{
				return new ResultArrayJson { status = ERROR, token = FAILEDTOKEN };
			}
		}

        #region RESTful Calls
        /// <summary>
        /// Sends the request directly with HttpWebRequest, outside App.WebRequests, so it doesn't
        /// queue, retry or log in again. Any exception returns null. The cleanup after the catch
        /// runs only after an exception, because the success path returns from inside the try.
        /// </summary>
        static async Task<ResultGroupJson> PostAsJsonForGroup(string url, object body)
        {
            var jsonbody = JsonConvert.SerializeObject(body);

            byte[] raw = null;
            System.IO.Stream postStream = null;
            int exce = 0;

            try
            {
                raw = System.Text.Encoding.UTF8.GetBytes(jsonbody);
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = raw.Length;
                postStream = await httpWebRequest.GetRequestStreamAsync();
                postStream.Write(raw, 0, raw.Length);
                var response = await httpWebRequest.GetResponseAsync();
                var reader = new System.IO.StreamReader(response.GetResponseStream());
                var responseText = await reader.ReadToEndAsync();
                reader.Close();
                return JsonConvert.DeserializeObject<ResultGroupJson>(responseText);
            }
            catch (Exception)
            {
                exce = 1;
            }

            if (raw != null) raw = null;
            if (postStream != null) postStream.Close();
            GC.Collect();
            if (exce == 1)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// The first Task.Run only enqueues the request, and the callback runs later when the queue
        /// delivers a reply. The callback stores result and releases done. The second Task.Run then
        /// waits up to 60 seconds while holding the static _locker, so callers of this method wait
        /// one at a time. A timeout returns whatever result holds by then: null, or the first reply
        /// while a retry is pending.
        /// </summary>
        private static async Task<ResultJson> PostAsJson(string url, object body)
        {
            ResultJson result = null;
            var retrying = false;

            using (var done = new ManualResetEvent(false))
            {
                await Task.Run(() =>
                {
                    try
                    {
                        App.WebRequests.AddToQueue<ResultJson, ResultJson>(url, body, (arg) =>
                        {
                            try
                            {
								result = arg;
							    // For a login reply, an OK status means value is the new session
							    // token, so it is stored here before any other check.
							    if (url.EndsWith(LOGINURL)) {
                                    if(result.status == OK) {
                                        AppSettings.Token = result.value;
                                    }
                                }
								var baseJson = body as BaseJson;
								if (baseJson != null)
                                {
                                    Log.Error("Body token matches DB: " + (baseJson.sestoken == AppSettings.Token));
                                }
                                // Either of the two values compared below starts the
                                // login-and-retry path.
                                if (result.status == ERROR)
							    {
                                    if (result.value.ToLower () == FAILEDTOKEN || result.value == "error211") {
										Log.Error("TOKEN ERROR====================================================");

										var username = AppSettings.UserName;
                                        var password = AppSettings.Password;
                                        // Logging in again happens only when the app is configured
                                        // and has stored credentials. Otherwise nothing is
                                        // requeued, and the caller gets back the failed-token
                                        // result.
                                        if (AppSettings.IsConfigured && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                                        {
                                            var login = new LoginJson
                                            {
                                                username = username,
                                                password = password
                                            };

                                            // The login goes through AddToTopOfQueue and the retry
                                            // through AddToQueue. The retry relies on the login's
                                            // callback having updated AppSettings.Token before the
                                            // retry body's sestoken is read.
                                            App.WebRequests.AddToTopOfQueue<ResultJson, ResultJson>(ParseUrl(LOGINURL), login, (loginResult) =>
                                            {
                                                if (loginResult.status == OK)
                                                {
                                                    Log.Debug("Token updated! " + arg.value);
                                                    AppSettings.Token = loginResult.value;
                                                    App.Instance.IsLoggedIn = true;
                                                }
                                                return null;
                                            });

                                            // Set before the retry is queued, so the finally block
                                            // leaves done unset and only the retry callback
                                            // releases the waiter. If the retry never answers, the
                                            // 60-second wait ends with result still holding the
                                            // failed-token reply.
                                            retrying = true;
                                            App.WebRequests.AddToQueue<ResultJson, ResultJson>(url, body, (retryResult) =>
                                            {
                                                result = retryResult;
                                                done.Set();
                                                Device.BeginInvokeOnMainThread(() => 
												{ 
													Log.Error("END TOKEN ERROR===================================================="); 
												});
                                                return null;
                                            });
                                        }
                                        return null;
									}
								}
								if (result.status == OK)
								{
								    Log.Error("Status OK was returned for " + url);
                                    done.Set();
                                }
								else if (result.status == ERROR)
								{
								    Log.Error("Status ERROR was returned for " + url);
                                    done.Set();
                                }
                                else
                                {
                                    Log.Error("Something WEIRD happened! " + url);
                                    done.Set();
                                }
								return null;
							}
							catch (ObjectDisposedException)
							{
								Log.Error("Object was exposed for service: " + url);
							}
                            finally
                            {
                                try
                                {
                                    // Releases the waiter for every path except a queued retry,
                                    // including the early return after a failed token without
                                    // stored credentials.
                                    if (!retrying)
                                        done.Set();
                                }
                                catch (Exception e)
                                {
                                    Log.Error("Exception in PostAsJson: " + e.Message);
                                }
                            }
                            return null;
                        });
                    }
					catch (Exception)
					{
						Log.Error("Error occurred when processing JSON");
					}
				});

                await Task.Run(() => 
                {
                    lock(_locker)
                    {
                        // The return value of WaitOne is ignored, so a timeout and a signal look
                        // the same to the caller, apart from result possibly being null.
                        done.WaitOne(60000);
                    }
            	});
            }
            return result;
        }

        /// <summary>
        /// Bypasses the queue and sends form-encoded credentials with ?strategy=local. The whole
        /// response body is stored as the token without being parsed. Exceptions reach the caller,
        /// because there is no catch.
        /// </summary>
        public static async Task RefreshToken()
        {

            var url = String.Format("{0}{1}", ParseUrl(LOGINURL), "?strategy=local");
            var body = String.Format("username={0}&password={1}", AppSettings.UserName, AppSettings.Password);
            var raw = System.Text.Encoding.UTF8.GetBytes(body);
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.KeepAlive = false;
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/x-www-form-urlencoded";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.ContentLength = raw.Length;
            var postStream = await httpWebRequest.GetRequestStreamAsync();
            postStream.Write(raw, 0, raw.Length);
            var response = await httpWebRequest.GetResponseAsync();
            var reader = new System.IO.StreamReader(response.GetResponseStream());
            var responseText = await reader.ReadToEndAsync();
            reader.Close();
            AppSettings.Token = responseText;
        }

        /// <summary>
        /// Unlike the other two helpers, the enqueue is started with Task.Factory.StartNew and not
        /// awaited, so the wait below may begin before the request is queued. The failed-token
        /// check here reads result.token rather than result.value.
        /// </summary>
        static async Task<ResultJsonJson> PostAsJsonJson(string url, object body)
        {
            ResultJsonJson result = null;
            var retrying = false;
            using (var done = new ManualResetEvent(false))
            {
                Task.Factory.StartNew(() =>
                {
                    App.WebRequests.AddToQueue<ResultJsonJson, ResultJsonJson>(url, body, (arg) =>
                    {
                        try
                        {
                            result = arg;
                            // Failed token with stored credentials: the login is queued at the top
                            // and the request is queued again. Without credentials, nothing inside
                            // this branch sets done, but the finally block releases it because
                            // retrying is still false.
                            if (result.status == ERROR && result.token.ToLower() == FAILEDTOKEN)
                            {
                                var username = AppSettings.UserName;
                                var password = AppSettings.Password;
                                if (AppSettings.IsConfigured && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                                {
                                    var login = new LoginJson
                                    {
                                        username = username,
                                        password = password
                                    };

                                    App.WebRequests.AddToTopOfQueue<ResultJson, ResultJson>(ParseUrl(LOGINURL), login, (loginResult) =>
                                    {
                                        if (loginResult.status == OK)
                                        {
                                            Log.Debug("Token updated! " + arg.value);
                                            AppSettings.Token = loginResult.value;
                                        }
                                        return null;
                                    });

                                    retrying = true;
                                    App.WebRequests.AddToQueue<ResultJsonJson, ResultJsonJson>(url, body, (retryResult) =>
                                    {
                                        result = retryResult;
                                        done.Set();
                                        return null;
                                    });
                                }

                            }
                            else if (result.status == OK)
                            {
                                Log.Error("Status OK was returned for " + url);
                                done.Set();
                            }
                            else if (result.status == ERROR)
                            {
                                Log.Error("Status ERROR was returned for " + url);
                                done.Set();
                            }
                            else
                            {
                                Log.Error("Don't know what just happed with: " + url);
                                done.Set();
                            }
                            return null;
                        }
                        catch (Exception)
                        {
                            Log.Error("Exception while handling PostAsJsonJson");
                        }
                        finally
                        {
                            try
                            {
                                if (!retrying)
                                    done.Set();
                            }
                            catch (ObjectDisposedException)
                            {
                                Log.Error("Already exposed");
                            }
                        }
                        return null;
                    });
                });

                // wait for background thread to finish, but give up after 1 hour
                await Task.Run(() => done.WaitOne(60 * 60 * 1000));
            }
            return result;
        }

        /// <summary>
        /// Every status check also tests result for null, so a null reply is logged and releases
        /// the waiter instead of taking the failed-token path. Log calls are marshalled to the main
        /// thread with BeginInvokeOnMainThread.
        /// </summary>
        static async Task<ResultArrayJson> PostAsJsonArray(string url, object body)
        {
			ResultArrayJson result = null;
            var retrying = false;
            Log.Debug("PostJsonArray called!");

            using (var done = new ManualResetEvent(false))
            {
				await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() => Log.Debug("Adding call to queue 1: " + url));
                    App.WebRequests.AddToQueue<ResultArrayJson, ResultArrayJson>(url, body, (arg) =>
                    {
						try
						{
                            Device.BeginInvokeOnMainThread(() => Log.Debug("Call returned: " + url));
							result = arg;
							// The failed-token check only looks at the token field. A reply whose
							// value says "failed token" but carries no token goes to the ERROR
							// branch below without a retry.
							if (result != null && result.status == ERROR && result.token != null && result.token.ToLower() == FAILEDTOKEN)
							{
								var username = AppSettings.UserName;
								var password = AppSettings.Password;
                                if (AppSettings.IsConfigured && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                                {
                                    var login = new LoginJson
                                    {
                                        username = username,
                                        password = password
                                    };

                                    App.WebRequests.AddToTopOfQueue<ResultJson, ResultJson>(ParseUrl(LOGINURL), login, (loginResult) =>
                                    {
                                        if (loginResult.status == OK)
                                        {
                                            Device.BeginInvokeOnMainThread(() => Log.Debug("Token updated! " + arg.value));
                                            AppSettings.Token = loginResult.value;
                                        }
                                        return null;
                                    });



                                    // As in PostAsJson, this flag keeps the finally block from
                                    // releasing the wait, so the caller receives the retry's reply
                                    // rather than the failed first one.
                                    retrying = true;
                                    App.WebRequests.AddToQueue<ResultArrayJson, ResultArrayJson>(url, body, (retryResult) =>
                                    {
                                        result = retryResult;
                                        done.Set();
                                        return null;
                                    });
                                }
							}
							else if (result != null && result.status == OK)
							{
							    Device.BeginInvokeOnMainThread(() => Log.Error("Status OK was returned for " + url));
							    done.Set();
							}
							else if (result != null && result.status == ERROR)
							{
							    Device.BeginInvokeOnMainThread(() => Log.Error("Status ERROR was returned for " + url));
							    done.Set();
							}
							else if (result == null)
							{
							    Device.BeginInvokeOnMainThread(() => Log.Error("Resulting JSON was null for " + url));
							    done.Set();
							}
                            else
							{
								Device.BeginInvokeOnMainThread(() => Log.Error("Ouch! Painful thing happened with: " + url));
								done.Set();
							}
						}
						catch (Exception)
						{
                            Device.BeginInvokeOnMainThread(() => Log.Error("Exception occurred in PostAsJsonArray"));
						}
                        finally {
						   
							try 
							{
								if (!retrying)
									done.Set();
							}
                            catch (ObjectDisposedException)
							{
                                Device.BeginInvokeOnMainThread(() => Log.Debug("Object already exposed"));
							}
						}
						return null;
					});
				});

                await Task.Run(async () =>
			    {
			        Log.Debug("Starting the wait. Is this blocking??");
			        // Polls with a 200 ms WaitOne followed by a 1 second delay, so the wait ends
			        // within about 1.2 seconds of done being set. There is no upper bound: the
			        // loop runs until some callback signals.
			        while (done.WaitOne(200) == false)
			        {
			            await Task.Delay(1000);
			        }
			        Log.Debug("Wait is over!");
			    });
			}
            Log.Debug("RETURNING");
			return result;
		}

        #endregion RESTful Calls

        /// <summary>
        /// PostAsJson holds this lock while waiting for its reply.
        /// </summary>
        public static object _locker = new object();
        static Plugin.Settings.Abstractions.ISettings _settings = Plugin.Settings.CrossSettings.Current;

        /// <summary>
        /// Does nothing unless the app is configured and a stored registration has this child id,
        /// and only the first match is used. The alert is wrapped as a JSON string inside a direct
        /// message sent on the parent base path.
        /// </summary>
        public static async Task SendParentsWatching(int alertlevel, int customerId)
        {
            if (!AppSettings.IsConfigured)
            {
                return;
            }

            var reg = Db.Instance.GetRegistrations().Where(x => x.ChildId == customerId).FirstOrDefault();
            if (reg != null)
            {
                var directMessage = new SendDirectMessage
                {
                    id = reg.ChildId,
                    message = JsonConvert.SerializeObject(new MessageParentWatching
                    {
                        to = reg.ChildId,
                        level = alertlevel
                    })
                };

                var result = await PostAsJson(ParseUrl(SENDDIRECTMESSAGE), directMessage);
                if (result != null && result.status == OK)
                {
                    Log.Debug(string.Format("Sent alertlevel {0} to child", alertlevel));
                }
                else
                {
                    Log.Error(string.Format("Failed to send alertlevel {0} to child"
                        , alertlevel));
                }
            }
        }

        /// <summary>
        /// Sends one request per stored registration, one after another, with each request going to
        /// that registration's child. A failure is logged and doesn't stop the loop.
        /// </summary>
        public static async Task SendBatteryMonitoring(int alertlevel)
        {
            if (!AppSettings.IsConfigured)
            {
                return;
            }

            List<Registration> regs = Db.Instance.GetRegistrations();
            foreach (Registration reg in regs)
            {
                if (reg != null)
                {
                    var directMessage = new SendDirectMessage
                    {
                        id = reg.ChildId,
                        message = JsonConvert.SerializeObject(new BatteryMonitoringMessage
                        {
                            to = reg.ChildId,
                            level = alertlevel
                        })
                    };

                    var result = await PostAsJson(ParseUrl(SENDDIRECTMESSAGE), directMessage);
                    if (result != null && result.status == OK)
                    {
                        Log.Debug(string.Format("Sent battery monitoring {0} to child", alertlevel));
                    }
                    else
                    {
                        Log.Error(string.Format("Failed to send battery monitoring {0} to child"
                            , alertlevel));
                    }
                }
            }
        }

		/// <summary>
		/// Matches by substring, so "/chat/get" also covers "/chat/getlist" and "/setting/get" also
		/// covers "/setting/getlist". Example: ServerHost + "/DEV/index.php/watch/chat/getlist"
		/// returns true, while a login URL returns false.
		/// </summary>
		public static bool CanDeleteFromQueue(string url)
		{
			if (url.Contains(GETCHAT) ||
				url.Contains(GETCHATLIST) ||
				url.Contains(SENDDIRECTMESSAGE) ||
				url.Contains(GETSETTING) ||
				url.Contains(GETSETTINGLIST) ||
				url.Contains(DATASTATUSURL) ||
				url.Contains(CHECKPUSHTOKEN))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The loop body returns on its first pass, so at most one log request is sent, using
		/// AppSettings.DeviceId on the watch base path. An empty registration list or an
		/// unconfigured app returns false without sending.
		/// </summary>
		public static async Task<bool> SendLog(string log)
		{
			if (!AppSettings.IsConfigured)
			{
				return false;
			}
			var regs = Db.Instance.GetRegistrations();
			foreach (var reg in regs)
			{
				var message = new SendLogJson
				{
					deviceid = AppSettings.DeviceId,
					filedata = log,
					filedate = DateTime.UtcNow
				};

				var result = await PostAsJson(ParseUrl(PUSHLOG, true), message);
				if (result != null && result.status == OK)
				{
					Log.Debug("Sent log succeeded");
					return true;
				}
				Log.Error("Send log failed!");
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true only for an OK status. A null result from a timeout, or an ERROR reply,
		/// gives false.
		/// </summary>
		public static async Task<bool> ConfirmNotification(int id)
		{
			var message = new NotificationJson
			{
				id = id
			};

			var result = await PostAsJson(ParseUrl(NOTIFICATIONCONFIRMATION), message);
			return result != null && result.status == OK ? true : false;
		}
	}
}
