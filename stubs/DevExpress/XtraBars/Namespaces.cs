// Stand-in for the XtraBars namespaces the program names in using lines but takes no type from.
namespace DevExpress.XtraBars.Localization { internal static class NamespaceHolder { } }
namespace DevExpress.XtraBars.Alerter { internal static class NamespaceHolder { } }
namespace DevExpress.XtraBars.Docking { internal static class NamespaceHolder { } }
namespace DevExpress.XtraBars.Ribbon.ViewInfo { internal static class NamespaceHolder { } }
