// Stand-in for XLabs and XLabs.Serialization: namespaces the app only imports, held by a marker type.
namespace XLabs
{
    static class NamespaceMarker
    {
    }
}

namespace XLabs.Serialization
{
    static class NamespaceMarker
    {
    }
}
