/*
 * Holds process-wide static instances of the application, XPO session and helper objects, plus a
 * log4net logger named after this class, all created on first use of the class so every caller
 * shares them.
 */
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    class BVVGlobal
    {
        public static cls_App oApp = new cls_App();
        public static cls_Xpo oXpo = new cls_Xpo();
        public static cls_GlobalFunctions oFunc = new cls_GlobalFunctions();
        public static cls_GlobalFunctionsXpo oFuncXpo = new cls_GlobalFunctionsXpo();
        public static string string_1;

        public static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
