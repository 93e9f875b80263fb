// Stand-in for the ZXing.Net.Mobile.Forms assembly name: XAML that names assembly=ZXing.Net.Mobile.Forms gets this assembly, which holds the stand-in.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

namespace ZXing.Net.Mobile.Forms
{
    static class AssemblyNameResolver
    {
        [ModuleInitializer]
        internal static void Register()
        {
            // Only for XAML of this assembly's own load context: an app process loaded anew in another context has its own.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new System.Reflection.AssemblyName(args.Name).Name == "ZXing.Net.Mobile.Forms"
                && (args.RequestingAssembly == null || AssemblyLoadContext.GetLoadContext(args.RequestingAssembly) == AssemblyLoadContext.GetLoadContext(typeof(ZXingScannerView).Assembly))
                    ? typeof(ZXingScannerView).Assembly : null;
        }
    }
}
