// Stand-in for the DevExpress.XtraEditors.DXErrorProvider namespace, which the program names only in `using` lines.
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceAnchor { } }
