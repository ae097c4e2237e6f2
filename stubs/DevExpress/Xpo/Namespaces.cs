// Stand-in for XPO namespaces the program imports but takes nothing from; each needs a type to exist.
namespace DevExpress.Xpo.Logger { class Unused { } }
namespace DevExpress.Xpo.Logger.Transport { class Unused { } }
namespace DevExpress.Xpo.Providers { class Unused { } }
namespace DevExpress.Xpo.DB.Helpers { class Unused { } }
namespace DevExpress.Xpo.DB.Exceptions { class Unused { } }
