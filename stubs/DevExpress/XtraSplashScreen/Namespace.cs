// Stand-in for the DevExpress.XtraSplashScreen namespace, which the program names only in `using` lines.
namespace DevExpress.XtraSplashScreen { internal static class NamespaceAnchor { } }
