// The Android host's part of the start: Android starts MainApplication and the MainLauncher activity; this prints what the screen shows until Enter is pressed.
using System;
using System.Threading;
using CalneFen;
using PridaRen;
using Xamarin.Forms.Platform.Android;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <backend address, e.g. http://127.0.0.1:5080>");
            return;
        }
        // The backend stand-in also answers the address search and lists the how-to videos.
        AppSettings.ServerHost = args[0];
        AppSettings.GeoCoderHost = args[0];
        AppSettings.YoutubeHost = args[0];
        Launcher.PageCameToFront += (sender, page) => Console.WriteLine($"[page] {page.GetType().Name}: {page.Title}");
        // Each dialog that shows is printed by the UserDialogs stand-in.

        Launcher.Start(typeof(MainApplication).Assembly);

        var enter = new CancellationTokenSource();
        new System.Threading.Thread(() => { Console.ReadLine(); enter.Cancel(); }) { IsBackground = true }.Start();
        Launcher.MainLoop.Run(enter.Token);
    }
}
