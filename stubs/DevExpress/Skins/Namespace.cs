// Stand-in for the DevExpress.Skins namespace, which the program names only in `using` lines.
namespace DevExpress.Skins { internal static class NamespaceAnchor { } }
