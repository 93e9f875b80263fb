// Stand-in for the UXDivers Artina/Grial namespaces the app imports without using any of their members (CommonViews.xaml.cs, Scanning.xaml.cs).
namespace UXDivers.Artina.Shared.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace UXDivers.Artina.Shared.Services
{
    internal static class NamespaceMarker
    {
    }
}

namespace UXDivers.Artina.Shared.ThemeAnalyzer.Services
{
    internal static class NamespaceMarker
    {
    }
}

namespace UXDivers.Artina.Grial
{
    internal static class NamespaceMarker
    {
    }
}
