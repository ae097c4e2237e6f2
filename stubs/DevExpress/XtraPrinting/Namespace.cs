// Stand-in for the DevExpress.XtraPrinting namespace, which the program names only in `using` lines.
namespace DevExpress.XtraPrinting { internal static class NamespaceAnchor { } }
