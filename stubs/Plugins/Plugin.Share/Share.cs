// Stand-in for Plugin.Share: opening a web page records the URL instead of starting a browser.
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share.Abstractions
{
    public class ShareColor
    {
        public int A { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }

    public class BrowserOptions
    {
        public ShareColor SafariBarTintColor { get; set; }
        public ShareColor ChromeToolbarColor { get; set; }
    }

    public interface IShare
    {
        Task<bool> OpenBrowser(string url, BrowserOptions options = null);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        /// <summary>Every URL opened, oldest first.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        public static IShare Current { get; } = new ShareImpl();
    }

    class ShareImpl : IShare
    {
        /// <summary>
        /// The options are ignored here, whereas the library tints the browser's toolbar with these
        /// colours.
        /// </summary>
        public Task<bool> OpenBrowser(string url, BrowserOptions options = null)
        {
            lock (CrossShare.OpenedUrls)
                CrossShare.OpenedUrls.Add(url);
            Console.WriteLine("[browser] " + url);
            return Task.FromResult(true);
        }
    }
}
