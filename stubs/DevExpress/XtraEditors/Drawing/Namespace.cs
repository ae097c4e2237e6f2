// Stand-in for the DevExpress.XtraEditors.Drawing namespace, which the program names only in `using` lines.
namespace DevExpress.XtraEditors.Drawing { internal static class NamespaceAnchor { } }
