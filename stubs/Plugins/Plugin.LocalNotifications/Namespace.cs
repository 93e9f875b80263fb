// Stand-in for Plugin.LocalNotifications: a namespace the app only imports, held by a marker type.
namespace Plugin.LocalNotifications
{
    static class NamespaceMarker
    {
    }
}
