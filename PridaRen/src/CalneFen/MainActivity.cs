/*
 * Hosts the Xamarin.Forms app on Android and exposes the device's file logs to shared code. On
 * creation it sets up the Forms runtime and its platform libraries, builds and loads the shared
 * app, and handles any push notification intent that launched it. It then asks for phone-state and
 * microphone permissions and registers platform services in an XLabs container the first time.
 * Permission answers come back through OnRequestPermissionsResult, matched by the request codes
 * used here, and later notification intents arrive through OnNewIntent.
 */
#region Using Directives

using System;
using System.Net;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Content.PM;
using Plugin.CurrentActivity;

using Xamarin.Forms.Platform.Android;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Newtonsoft.Json;
using Android.Speech.Tts;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLog;
using XLabs.Platform.Services.Geolocation;
using Plugin.Permissions;
using Android.Content;
using Acr.UserDialogs;
using Android.Gms.Common;
using Plugin.PushNotification;
using Plugin.LocalNotifications;
using PridaRen;

#endregion

[assembly: Xamarin.Forms.Dependency(typeof(CalneFen.LogParser_Droid))]

namespace CalneFen {
	[Activity (Label = "Belnotia", Icon = "@drawable/appicon", ScreenOrientation = ScreenOrientation.Portrait, Theme="@style/AppTheme", MainLauncher = false)]
	[IntentFilter(new[] { "com.belnotia.newmessage" }, Categories = new[] { Android.Content.Intent.CategoryDefault })]

	public class MainActivity : LocalizedActivity {


		/// <summary>
		/// Logger
		/// </summary>
		protected static Logger Log => LogManager.Default.GetLogger("PushNotificationsListener");


		// The order matters: the Forms runtime and the image, barcode and gesture libraries are
		// set up before LoadApplication builds pages, and UserDialogs.Init runs before any dialog
		// below is shown.
		protected override void OnCreate (Bundle bundle) {
			base.OnCreate (bundle);

            global::Xamarin.Forms.Forms.Init (this, bundle);
            // Lets up to 10 HTTP connections to the same endpoint run at once.
            ServicePointManager.DefaultConnectionLimit = 10;

            FFImageLoading.Forms.Droid.CachedImageRenderer.Init(true);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            MR.Gestures.Android.Settings.LicenseKey = "YOUR-MR-GESTURES-LICENSE-KEY";

            // Register HockeyApp
            HockeyApp.Android.CrashManager.Register(this, "YOUR_HOCKEYAPP_APP_ID");
            HockeyApp.Android.Metrics.MetricsManager.Register(Application, "YOUR_HOCKEYAPP_APP_ID");


            // The logger is set up before the shared app is built and loaded.
            MainApplication.InitLogger();

            this.LoadApplication (App.BuildApp());

            UserDialogs.Init(this);
            // Handles the intent that started the activity, so opening the app from a push
            // notification is processed; intents that arrive later go through OnNewIntent.
            PushNotificationManager.ProcessIntent(Intent, true);

            // Reads the version name from the package info and stores it on App.
            App.AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

            // Permissions
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadPhoneState) != Android.Content.PM.Permission.Granted) {
                UserDialogs.Instance.Alert(new AlertConfig {
                    Message = AppResources.DeviceinfoRequestPermission,
                    OnAction = () => {
                        // Request code 100 is matched in OnRequestPermissionsResult, where a
                        // denial closes the activity.
                        ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.ReadPhoneState }, 100);
                    }
                });
            }

            if(ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Android.Content.PM.Permission.Granted) {
                UserDialogs.Instance.Alert(new AlertConfig {
                    Message = AppResources.MicrophoneRequestPermission,
                    OnAction = () => {
                        // Request code 200 is matched in OnRequestPermissionsResult, where a
                        // denial only shows an alert.
                        ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.RecordAudio }, 200);
                    }
                });
            }


            // OnCreate runs again whenever the activity is recreated, but the resolver is global,
            // so only the first container is kept.
            if (!Resolver.IsSet) {
                var resolverContainer = new XLabs.Ioc.SimpleContainer();
                resolverContainer.Register(t => AndroidDevice.CurrentDevice);
                // The container registers itself so that services resolved from it can reach the
                // container.
                resolverContainer.Register<XLabs.Ioc.IDependencyContainer>(resolverContainer);
                resolverContainer.Register<IGeolocator, Geolocator>();
                resolverContainer.Register<ILocalNotification, Notifications_Droid>();
                resolverContainer.Register<ILogParser, LogParser_Droid>();
                resolverContainer.Register(d => AndroidDevice.CurrentDevice);
                resolverContainer.Register<IChatCacheImage, ChatCacheImageDroid>();

                Resolver.SetResolver(resolverContainer.GetResolver());
            }

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                // A transparent drawable takes the place of the app icon in the action bar, and
                // the title is set explicitly.
                this.ActionBar.SetIcon(new Android.Graphics.Drawables.ColorDrawable(Resources.GetColor(Android.Resource.Color.Transparent)));
                this.ActionBar.SetDisplayShowTitleEnabled(true);
                this.ActionBar.SetDisplayShowHomeEnabled(true);
                this.ActionBar.Title = "Belnotia";
            }

        }


        /// <summary>
        /// Check if the device can access google play services
        /// </summary>
        /// <returns></returns>
        public bool IsPlayServicesAvailable() {
            // Returns true only when Play Services reports Success. For a resolvable error it
            // shows the error text and returns false. Otherwise it asks for confirmation, and the
            // action closes the activity whichever answer is given.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success) {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                    UserDialogs.Instance.Alert(GoogleApiAvailability.Instance.GetErrorString(resultCode));
                else {
                    UserDialogs.Instance.Confirm(new ConfirmConfig {
                        Message = AppResources.NoGooglePlay,
                        OnAction = obj => {
                            Finish();
                        }
                    });
                }
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// On Request Permissions Result
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="permissions"></param>
        /// <param name="grantResults"></param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) {
            try {
                // These results are forwarded to the barcode scanner and the permissions plugin
                // first, so their pending permission requests can finish.
                ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

                switch (requestCode) {
                    // A denied phone-state permission closes the activity after the alert. An
                    // empty result from a cancelled request leaves the activity open.
                    case 100:

                        // If request is cancelled, the result arrays are empty.
                        if (grantResults.Length != 0 && grantResults[0] != Android.Content.PM.Permission.Granted) {
                            UserDialogs.Instance.Alert(new AlertConfig {
                                Message = AppResources.DeviceinfoPermissionDenied,
                                OnAction = () => {
                                    Finish();
                                }
                            });
                        }
                        break;
                    // A denied microphone permission only shows an alert, and the activity stays
                    // open.
                    case 200:
                        // If request is cancelled, the result arrays are empty.
                        if (grantResults.Length != 0 && grantResults[0] != Android.Content.PM.Permission.Granted) {
                            UserDialogs.Instance.Alert(new AlertConfig {
                                Message = AppResources.MicrophonePermissionDenied,
                            });
                        }
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                // Any failure here is only logged and the activity keeps running.
                Log.Error("Error processing permission: " + ex.Message);
            }

        }

        protected override void OnNewIntent(Intent intent) {
            base.OnNewIntent(intent);
            // Receives notification intents delivered to an activity that is already running, and
            // passes them to the same processing used in OnCreate.
            PushNotificationManager.ProcessIntent(intent, true);
        }
    }


    #region Classes
    /// <summary>
    /// Log Tranfer Method
    /// </summary>
    public class LogParser_Droid: ILogParser {
        public byte[] [] GetLogs() {
            // Returns null when no file logger exists; otherwise it returns the byte arrays from
            // GetLastLogs(1).
            if (MainApplication.FileLog != null)
                return MainApplication.FileLog.GetLastLogs(1);
            else
                return null;
        }
    }
    #endregion
}
