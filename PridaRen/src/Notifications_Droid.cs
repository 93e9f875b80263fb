/*
 * Posts local alerts and vibrates the device through Android system services, and is registered
 * with the Forms DependencyService so shared code reaches it as ILocalNotification. Send builds
 * each alert on the "DefaultChannel" channel that MainApplication.CreateChannel creates, and posts
 * it under the fixed id 0, so a new alert replaces the one still showing.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Widget;
using Xamarin.Forms;
using Application = Android.App.Application;
using CalneFen;

[assembly: Xamarin.Forms.Dependency(typeof(PridaRen.Notifications_Droid))]

namespace PridaRen
{
    public class Notifications_Droid : ILocalNotification
    {
        public void Vibrate(long duration)
        {
            var v = (Vibrator)Application.Context.GetSystemService(Context.VibratorService);
            // When the system returns no vibrator service, the call does nothing; the duration is
            // in milliseconds.
            if (v != null)
            {
                v.Vibrate(duration);
            }         
        }       

        public void Send(string title, string message, string sound)
        {
            Intent resultIntent = new Intent(Application.Context, typeof(MainActivity));
            // Request code 0 with UpdateCurrent means every alert shares one pending intent that
            // is refreshed each time, opening MainActivity.
            PendingIntent resultPendingIntent =
                PendingIntent.GetActivity(Application.Context,
                                          0,
                                          resultIntent,
                                          PendingIntentFlags.UpdateCurrent);

            // Set up the Notification Builder
            NotificationCompat.Builder builder = new NotificationCompat.Builder(Application.Context, "DefaultChannel");
            if ((builder != null))
            {
                // The vibrate pattern waits 500 ms and then vibrates for 500 ms.
                builder.SetContentIntent(resultPendingIntent)
                                       .SetContentTitle(title)
                                       .SetContentText(message)
                                       .SetVibrate(new long[] { 500, 500 })
                                       .SetSmallIcon(Application.Context.Resources.GetIdentifier("icon", "drawable", Application.Context.PackageName))
                                       .SetColor(Application.Context.Resources.GetIdentifier("dorrivex", "colors", Application.Context.PackageName));

                // A null sound sets no sound on the builder.
                if (sound != null)
                {
                    if (!sound.Contains("://"))
                    {
                        sound = String.Format("{0}://{1}/raw/{2}", ContentResolver.SchemeAndroidResource, Application.Context.PackageName, sound);
                    }

                    var soundUri = Android.Net.Uri.Parse(sound);
                    builder.SetSound(soundUri);
                }                
            }

            // Build the notification:
            Notification notification = builder.Build();
            // AutoCancel removes the alert when the user taps it.
            notification.Flags = NotificationFlags.AutoCancel;

            // Get the notification manager:
            NotificationManager notificationManager = Application.Context.GetSystemService(Application.NotificationService) as NotificationManager;

            // Publish the notification:
            notificationManager.Notify(0, notification);          
        }
    }
}
