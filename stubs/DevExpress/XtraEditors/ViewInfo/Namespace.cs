// Stand-in for the DevExpress.XtraEditors.ViewInfo namespace, which the program names only in `using` lines.
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceAnchor { } }
