// Stand-in for the DevExpress.UserSkins namespace, which the program names only in `using` lines.
namespace DevExpress.UserSkins { internal static class NamespaceAnchor { } }
