// Stand-in for ZXing.Net.Mobile.Forms: the scanner view, which reports the codes the host shows its camera (ShowCode) as ZXing.Net Results.
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerView : View
    {
        static readonly List<WeakReference<ZXingScannerView>> Views = new List<WeakReference<ZXingScannerView>>();

        public ZXingScannerView()
        {
            lock (Views)
                Views.Add(new WeakReference<ZXingScannerView>(this));
        }

        public event ScanResultDelegate OnScanResult;

        public MobileBarcodeScanningOptions Options { get; set; } = new MobileBarcodeScanningOptions();

        public bool IsScanning { get; set; }

        public bool IsAnalyzing { get; set; }

        public bool IsTorchOn { get; set; }

        public bool HasTorch => true;

        public void ToggleTorch()
        {
            IsTorchOn = !IsTorchOn;
        }

        public void AutoFocus()
        {
        }

        public void AutoFocus(int x, int y)
        {
        }

        /// <summary>
        /// Shows a code holding text to the camera: every scanner view that is scanning and analysing,
        /// and whose options allow the format, reports it through OnScanResult, as after decoding a
        /// camera frame. Returns whether any view reported it.
        /// </summary>
        public static bool ShowCode(string text, BarcodeFormat format = BarcodeFormat.QR_CODE)
        {
            var views = new List<ZXingScannerView>();
            lock (Views)
            {
                Views.RemoveAll(w => !w.TryGetTarget(out _));
                foreach (var w in Views)
                {
                    if (w.TryGetTarget(out var view))
                        views.Add(view);
                }
            }
            var reported = false;
            foreach (var view in views)
            {
                var formats = view.Options?.PossibleFormats;
                if (!view.IsScanning || !view.IsAnalyzing || (formats != null && formats.Count > 0 && !formats.Contains(format)))
                    continue;
                var handler = view.OnScanResult;
                if (handler == null)
                    continue;
                handler(new Result(text, System.Text.Encoding.UTF8.GetBytes(text), new ResultPoint[0], format));
                reported = true;
            }
            return reported;
        }
    }

    public class ZXingDefaultOverlay : Grid
    {
    }
}
