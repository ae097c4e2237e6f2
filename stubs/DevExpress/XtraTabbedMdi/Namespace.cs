// Stand-in for the DevExpress.XtraTabbedMdi namespace, which the program names only in `using` lines.
namespace DevExpress.XtraTabbedMdi { internal static class NamespaceAnchor { } }
