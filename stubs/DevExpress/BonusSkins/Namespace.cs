// Stand-in for the DevExpress.BonusSkins namespace, which the program names only in `using` lines.
namespace DevExpress.BonusSkins { internal static class NamespaceAnchor { } }
