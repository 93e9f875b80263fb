// Stand-in for the ZXing.Net.Mobile.Forms assembly name: XAML that names assembly=ZXing.Net.Mobile.Forms gets this assembly, which holds the stand-in.
using System;
using System.Runtime.CompilerServices;

namespace ZXing.Net.Mobile.Forms
{
    static class AssemblyNameResolver
    {
        [ModuleInitializer]
        internal static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new System.Reflection.AssemblyName(args.Name).Name == "ZXing.Net.Mobile.Forms" ? typeof(ZXingScannerView).Assembly : null;
        }
    }
}
