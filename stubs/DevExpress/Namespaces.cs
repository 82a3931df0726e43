// Stand-in for the DevExpress library, built on plain Windows Forms: namespaces that the program
// imports (using directives) without using any type from them. Each holds one internal marker so that
// the namespace exists; nothing public is added.
namespace DevExpress.Skins
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Menu
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Internal
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.KeyboardHandler
{
    internal static class NamespaceMarker { }
}
