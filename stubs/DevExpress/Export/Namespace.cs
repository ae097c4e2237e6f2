// Stand-in for the DevExpress.Export namespace, which the program names only in `using` lines.
namespace DevExpress.Export { internal static class NamespaceAnchor { } }
