using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo;
using Ionic.Zip;
using log4net;
using System.Threading;
using System.Diagnostics;
using FirebirdSql.Data.FirebirdClient;


namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        #region XML для 223 закона

        private void bImportXml1_Click(object sender, EventArgs e)
        {
            try
            {
                // One shared worker slot serves every long task in the app, so any thread not yet
                // Stopped (including Unstarted or blocked) refuses a second start here.
                if (BVVGlobal.oApp.AppWorkThread != null && (BVVGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(this.ImportXml1);
                // A background thread does not keep the process alive, so closing the app ends an
                // import mid-run.
                BVVGlobal.oApp.AppWorkThread.IsBackground = true;
                BVVGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception exc)
            {
                // This catch only sees failures in creating or starting the thread; exceptions
                // raised inside the import run on the worker and never reach it.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }            
        }

        private void bImportXml2017_Click(object sender, EventArgs e)
        {
            try
            {
                // Same single-worker guard as the 223 import.
                if (BVVGlobal.oApp.AppWorkThread != null && (BVVGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(this.ImportXml2017);
                BVVGlobal.oApp.AppWorkThread.IsBackground = true;
                BVVGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception exc)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }         
        }
        #endregion
    }
}
