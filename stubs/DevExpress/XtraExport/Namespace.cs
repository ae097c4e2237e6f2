// Stand-in for the DevExpress.XtraExport namespace, which the program names only in `using` lines.
namespace DevExpress.XtraExport { internal static class NamespaceAnchor { } }
