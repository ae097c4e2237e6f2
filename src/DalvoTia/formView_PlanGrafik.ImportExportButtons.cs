/*
 * Resolves budget classification codes into a combined code record and routes the form's import
 * and export buttons to their handlers. kodras_return opens its own session, finds or creates each
 * code component by its Kod, then finds or creates the set_KodRas that joins them and returns its
 * Oid. bImpExp_Click dispatches on the cbImpExp selection, and when any user carries FlControl it
 * allows export only after the plan-schedule for the chosen year is approved. bExportIzm_Click
 * checks the output directory and the shared worker-thread slot on SOLRILIAGlobal.oApp, then runs
 * ExportIzmXml on a background thread.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
#region EXCEL
using Excel = Microsoft.Office.Interop.Excel;
#endregion
using Ionic.Zip;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the Oid of the set_KodRas matching ved, rd, cst, vr and optional koss, creating
        /// any missing pieces on the way; returns 0 if an exception is thrown before _ras is
        /// assigned.
        /// </summary>
        int kodras_return(string ved, string rd, string cst, string vr, string koss = "")
        {
            set_KodRas _ras = null;
            try
            {
                using (Session _Session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // The validity window depends on koss: with koss empty, new records run from
                    // 2016-01-01 to DateTime.MaxValue; with koss given, they run from
                    // DateTime.MinValue to 2015-12-31. Only the set_KCSR and set_KodRas created
                    // below use this window.
                    DateTime begin_date = DateTime.MinValue;
                    DateTime end_date = DateTime.MaxValue;
                    if (koss == "") begin_date = new DateTime(2016, 1, 1);
                    else end_date = new DateTime(2015, 12, 31);

                    // Components are matched by Kod alone, ignoring dates; a missing one is
                    // created with fl_imp set and ImageIndex 3, and saved at once so the combined
                    // record can reference it.
                    set_GRBS _grbs = _Session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ved));
                    if (_grbs == null)
                    {
                        _grbs = new set_GRBS(_Session)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = ved,
                            fl_imp = true,
                            ImageIndex = 3,
                            begin_date = DateTime.MinValue,
                            end_date = DateTime.MaxValue
                        };
                        _grbs.Save();
                    }
                    set_FKR _fkr = _Session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", rd));
                    if (_fkr == null)
                    {
                        _fkr = new set_FKR(_Session)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = rd,
                            fl_imp = true,
                            ImageIndex = 3,
                            begin_date = DateTime.MinValue,
                            end_date = DateTime.MaxValue
                        };
                        _fkr.Save();
                    }
                    set_KCSR _csr = _Session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", cst));
                    if (_csr == null)
                    {
                        _csr = new set_KCSR(_Session)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = cst,
                            fl_imp = true,
                            ImageIndex = 3,
                            begin_date = begin_date,
                            end_date = end_date
                        };
                        _csr.Save();
                    }
                    set_KVR _vr = _Session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", vr));
                    if (_vr == null)
                    {
                        _vr = new set_KVR(_Session)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = vr,
                            fl_imp = true,
                            ImageIndex = 3,
                            begin_date = DateTime.MinValue,
                            end_date = DateTime.MaxValue
                        };
                        _vr.Save();
                    }
                    // The KOSGU component is resolved only when koss is non-empty; otherwise it
                    // stays null and is stored as null in a new set_KodRas.
                    set_KOSGU _kosgu = null;
                    if (koss != "")
                    {
                        _kosgu = _Session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", koss));
                        if (_kosgu == null)
                        {
                            _kosgu = new set_KOSGU(_Session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                Kod = koss,
                                fl_imp = true,
                                ImageIndex = 3,
                                begin_date = DateTime.MinValue,
                                end_date = DateTime.MaxValue
                            };
                            _kosgu.Save();
                        }
                    }
                    string s = "ved==? and rasd==? and csr==? and vid==? and kosgu==?";
                    object[] a = null;
                    // With koss empty the kosgu placeholder is swapped for IsNullOrEmpty(kosgu),
                    // so the criteria keeps four placeholders matching the four-element array;
                    // with koss given, all five placeholders receive five values.
                    if (koss == "")
                    {
                        s = s.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                        a = new object[] { _grbs, _fkr, _csr, _vr };
                    }
                    else
                    {
                        a = new object[] { _grbs, _fkr, _csr, _vr, _kosgu };
                    }
                    _ras = _Session.FindObject<set_KodRas>(CriteriaOperator.Parse(s, a));
                    if (_ras == null)
                    {
                        _ras = new set_KodRas(_Session)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            begin_date = begin_date,
                            end_date = end_date,
                            fl_imp = true,
                            ImageIndex = 3,
                            ved = _grbs,
                            rasd = _fkr,
                            csr = _csr,
                            vid = _vr,
                            kosgu = _kosgu
                        };
                        _ras.Save();
                    }
                    // The session is disconnected explicitly before the using block disposes it.
                    _Session.Disconnect();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and shown to the user but not rethrown, so callers only see
                // the returned Oid or 0.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
            return _ras == null ? 0 : _ras.Oid;
        }
        /// <summary>
        /// Selection 0 imports (the older routine when the work date's year is 2016 or earlier, the
        /// 2017 routine otherwise), 1 exports, and 2 imports from an XML file.
        /// </summary>
        private void bImpExp_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbImpExp.SelectedIndex == 0)
                {
                    if (SOLRILIAGlobal.oApp.WorkDate.Year <= 2016) bImportXml1_Click(null, null);
                    else bImportXml2017_Click(null, null);
                }
                if (cbImpExp.SelectedIndex == 1)
                {
                    using (Session _Session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        // The approval check applies only when at least one set_User has FlControl
                        // set; otherwise export runs without it.
                        if (_Session.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null)
                        {
                            TreeListNode _node = null;
                            string s = "";
                            _node = treeList1.FocusedNode;
                            if (_node != null) s = (string)_node.GetValue(0);
                            // "Все" in the tree means no single year is focused, so the year is
                            // read from the fin_god cell of the focused grid row; with no focused
                            // row the user is warned and nothing happens.
                            if (s == "Все")
                            {
                                int i = gridView1.FocusedRowHandle;
                                if (i >= 0)
                                {
                                    s = (string)gridView1.GetRowCellValue(i, "fin_god");
                                }
                                else
                                {
                                    XtraMessageBox.Show("Выберите год.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            // A non-numeric year makes Convert.ToInt32 throw, which lands in the
                            // outer catch and is shown as a message.
                            int iGod = Convert.ToInt32(s);
                            // Export needs a status record for this organization and year with
                            // type "План-график", fl_last set and status "Утверждён".
                            if (_Session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and org==? and god==? and fl_last and status==?", "План-график", SOLRILIAGlobal.oXpo.GetOrgBySession(_Session), iGod, "Утверждён")) != null)
                            {
                                if (cbImpExp.SelectedIndex == 1) bExport_Click(null, null);
                            }
                            else
                            {
                                XtraMessageBox.Show("Для выгрузки статус документов должен быть \"Утверждён\"", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Returning here skips the explicit Disconnect, though leaving the
                                // using block still disposes the session.
                                return;
                            }
                        }
                        else
                        {
                            if (cbImpExp.SelectedIndex == 1) bExport_Click(null, null);
                        }
                        _Session.Disconnect();
                    }
                }
                if (cbImpExp.SelectedIndex == 2) bImportXmlFile_Click(null, null);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void bExportIzm_Click(object sender, EventArgs e)
        {
            try
            {
                #region Проверка физического существования файла настроек и директории для выгрузки
                // OutDir comes from the application parameters and must already exist; the method
                // never creates it.
                string FileName = SOLRILIAGlobal.oApp.AppParam.OutDir;
                if (!Directory.Exists(FileName))
                {
                    XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках."
                        , " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion
                #region Проверка на выполнения потока
                // A thread counts as busy whenever its Stopped flag is clear, which includes
                // threads not yet started as well as running or waiting ones.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение"
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion
                ///Засылка файла
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(ExportIzmXml);
                // As a background thread it does not keep the process alive when the application
                // exits.
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                // The new thread is stored in the shared slot before starting, so later clicks
                // here see it as busy until ExportIzmXml finishes.
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception ex)
            {
                // This catch covers only setting up and starting the thread; exceptions inside
                // ExportIzmXml occur on the worker thread and are not caught here.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
