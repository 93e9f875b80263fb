/*
 * Draws a chat message's JSON or image content through a short-lived Android signature pad,
 * passing the message id and the device's display scale.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using XLabs.Ioc;
using XLabs.Platform.Device;
using CalneFen;

namespace PridaRen
{
    public class ChatCacheImageDroid : IChatCacheImage
    {
        public async Task SaveImageAsync(string json, int messageid)
        {
            // The display scale is passed to the pad as the drawing density.
            float density = (float)Resolver.Resolve<IDevice>().Display.Scale;
            using (SignaturePad_android pad = new SignaturePad_android(Application.Context.ApplicationContext, new SignaturePad()))
            {
                await pad.DrawFromJsonOrImage(json, null, density, Android.Graphics.Color.White, messageid);
            }
        }
    }
}
