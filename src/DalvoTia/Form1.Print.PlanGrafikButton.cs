/*
 * Handles the ribbon print button for the plan-grafik. It opens an XPO session and checks that the
 * session's organization has at least one set_PlanGrafikZak record. If so, it either reuses an
 * open formView_PlanGrafik or asks for a year and prints for that year. Any exception is logged
 * and shown to the user.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using Ionic.Zip;
using Microsoft.Office.Interop.Excel;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Diagnostics;
using DevExpress.Data.Filtering;

namespace DalvoTia {
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm {
        #region Формы: Печать_ПлануГрафику
        private void barBtnPrintPlanGrafik_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false)) {
                    // Only the existence of a record is tested, so the message below appears just
                    // when the organization has none.
                    if (ses.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses))) != null) {
                        // Only the first MDI child is checked, so an open formView_PlanGrafik in
                        // any other position leads to the year dialog instead.
                        if ((MdiChildren.Length > 0) && (MdiChildren[0].Name == "formView_PlanGrafik"))
                            ((formView_PlanGrafik)MdiChildren[0]).Print_Reports(null, null);
                        else {
                            formSelect_Year frmYear = new formSelect_Year(2);
                            frmYear.ShowDialog();
                            // An empty _god after the dialog closes skips printing.
                            if (frmYear._god != "")
                                Print_PlanGrafik(frmYear._god);
                        }
                    } else
                        XtraMessageBox.Show("В данной организации Планы-Графики Закупок не созданы!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ses.Disconnect();
                }
            } catch (Exception ex) {
                // The stack trace goes only to the debug log; the user sees just the message.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
    }


}
