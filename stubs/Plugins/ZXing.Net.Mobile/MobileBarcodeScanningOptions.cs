// Stand-in for ZXing.Mobile (ZXing.Net.Mobile): the scanning options, built on ZXing.Net's BarcodeFormat.
using System.Collections.Generic;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        /// <summary>The formats the scanner reports; empty means every format.</summary>
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
    }
}
