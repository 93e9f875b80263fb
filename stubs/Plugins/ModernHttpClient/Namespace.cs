// Stand-in for ModernHttpClient: a namespace the app only imports, held by a marker type.
namespace ModernHttpClient
{
    static class NamespaceMarker
    {
    }
}
