/*
 * Android implementation of the notification sound helper, registered with the Forms
 * DependencyService. It supplies the names of the siren and new-chat sounds, and MainApplication
 * uses the new-chat sound for its local notification. A private helper copies a named asset into
 * the public Downloads folder once and returns its path.
 */
using System;
using Xamarin.Forms;

using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Provider;

using System.IO;
using Path = System.IO.Path;
using CalneFen;

[assembly: Xamarin.Forms.Dependency(typeof(PridaRen.NotificationSoundHelperDroid))]


namespace PridaRen
{
    public class NotificationSoundHelperDroid : INotificationSoundHelper
    {
        public string SirenSound
        {
            get
            {
                return "siren";
            }
        }

        public string NewChatMessageSound
        {
            get
            {
                return "newmessage";
            }
        }

        private string CopyAssets(string soundfile)
        {
            // The path is returned whether or not the copy happened or succeeded.
            string path = Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath, soundfile);

            try
            {
                 // An existing file is kept, so the asset is copied only the first time.
                 if (!File.Exists(path))
                 {
                     using (BinaryReader br = new BinaryReader(Android.App.Application.Context.Assets.Open(soundfile)))
                     {
                         using (BinaryWriter bw = new BinaryWriter(new FileStream(path, FileMode.Create)))
                         {
                             // Copies in 2048-byte chunks until Read returns 0 at the end of the
                             // asset.
                             byte[] buffer = new byte[2048];
                             int length = 0;
                             while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                             {
                                 bw.Write(buffer, 0, length);
                             }
                         }
                     }
                 }
            }
            catch
            {

            }
            
            return path;
        }
    }
}
