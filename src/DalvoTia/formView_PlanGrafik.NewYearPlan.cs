/*
 * Handles row double-clicks and two commands on the plan-schedule form. A double-click on the
 * first grid reuses the edit handler. A double-click on the second grid opens an editor for the
 * focused item together with the focused plan row, then reloads and refocuses both rows. The
 * new-year command reads the focused plan entry and its procurement through one XPO session,
 * refuses if a next-year copy exists or the next year is closed, and then walks the user through
 * creating the linked next-year procurement and plan entry. Excel import stores the chosen path in
 * xlsName and runs ImportExcel on the shared AppWorkThread.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;

using System.Threading;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Passes null sender and args, so simpleEdit_Click must not depend on them.
            this.simpleEdit_Click(null, null);
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int i_v2 = gridView2.FocusedRowHandle;
                int i_v1 = gridView1.FocusedRowHandle;
                // A negative handle means no data row is focused, for example in an empty grid, so
                // nothing happens.
                if (i_v2 < 0)
                {
                }
                else
                {
                    // These casts throw if a cell is null, for example when gridView1 has no
                    // focused row. The catch block below then logs the error and shows its
                    // message.
                    int ioid = (int)gridView2.GetRowCellValue(i_v2, "Oid");
                    int oidPlan = (int)gridView1.GetRowCellValue(i_v1, "Oid");
                    formEdit_ObjZakupka f = new formEdit_ObjZakupka(ioid,oidPlan);
                    // Carries the form's read-only mode into the editor.
                    if (flRead) f.fl_readOnly = true;
                    f.Location = cls_App.GetStartPositionPoint(200, 150, f.Width, f.Height);
                    f.ShowDialog();
                    if (f.FlagOK)
                    {
                        // On OK the editor's idO replaces the id used for refocusing. On cancel
                        // the original row is searched for instead.
                        ioid = f.idO;
                    }

                    // Reloads the grids through the category focus handler. This must run before
                    // LocateByValue, because the reload resets focus.
                    treeListCategory_FocusedNodeChanged(null, null);

                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", ioid);     //переходим к данным
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", oidPlan);  //переходим к данным
                }
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace at debug level, then shows only the message to
                // the user.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);

            };
        }

        //новый год план-график
        private void bNewGodPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (Session ssn = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    bool fl_readOnly = true;
                    // Assumes the grid is bound to a DataTable; any other DataSource makes the
                    // cast throw. The scan stops at the first row whose Column2 is true.
                    for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                        {
                            fl_readOnly = false;
                            break;
                        }
                    }
                    // If any row has Column2 set, the command silently does nothing.
                    if (!fl_readOnly)
                    {
                    }
                    else
                    {
                        int ih = gridView1.FocusedRowHandle;
                        if (ih < 0)
                        {
                        }
                        else
                        {
                            int oid = (int)gridView1.GetRowCellValue(ih, "Oid");
                            int ioid_zak = (int)gridView1.GetRowCellValue(ih, "zakupka.Oid");

                            set_PlanGrafikZak objPG = null;
                            set_Zakupka objZ = null;

                            objPG = ssn.GetObjectByKey<set_PlanGrafikZak>(oid);
                            objZ = ssn.GetObjectByKey<set_Zakupka>(ioid_zak);

                            // The next year is derived numerically: a fin_god that converts to 10
                            // looks for a closed year 11. Here it is compared as an int, while the
                            // two lookups below compare its string form "11".
                            set_CloseYear clo_year = ssn.FindObject<set_CloseYear>(CriteriaOperator.Parse(@"org==? and year==?",
                                                                                     SOLRILIAGlobal.oXpo.GetOrgBySession(ssn),
                                                                                     Convert.ToInt32(objPG.fin_god) + 1), false);

                            // Looks for a next-year procurement whose old_zak points back to the
                            // current procurement.
                            set_Zakupka objZ_v1 = ssn.FindObject<set_Zakupka>(CriteriaOperator.Parse(@"org==? and fin_god==? and (old_zak==?)",
                                                                                     SOLRILIAGlobal.oXpo.GetOrgBySession(ssn), 
                                                                                     (Convert.ToInt32(objZ.fin_god) + 1).ToString(), objZ.Oid), false);

                            set_PlanGrafikZak objPG_v1 = ssn.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse(@"org==? and fin_god==? and zakupka==?",
                                                                                     SOLRILIAGlobal.oXpo.GetOrgBySession(ssn), 
                                                                                     (Convert.ToInt32(objPG.fin_god) + 1).ToString(), objZ_v1), false);

                            // The duplicate check runs before the closed-year check, so an
                            // existing copy reports that message even when the year is closed.
                            if (objPG_v1 != null)
                            {
                                XtraMessageBox.Show(String.Format(
                          "Такой план-график закупки уже создан."), " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (clo_year != null)
                            {
                                XtraMessageBox.Show(String.Format(
                          "Невозможно создать план-график закупки, т.к. {0} финансовый год закрыт."
                         , Convert.ToInt32(objPG.fin_god) + 1), " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // fl_n gates the plan dialog. It is true when the next-year
                            // procurement already existed or was just created in the dialog.
                            bool fl_n = false;
                            if (objZ_v1 == null)
                            {
                                int ioid_z = -1;
                                // The procurement editor gets id -1 and the source link _old_zak.
                                // A result counts only if FlagOK is set and idZ is not -1.
                                formEdit_Zakupka fE = new formEdit_Zakupka(ioid_z, false);
                                fE.Location = cls_App.GetStartPositionPoint(200, 150, fE.Width, fE.Height);
                                fE._old_zak = ioid_zak;
                                fE.ShowDialog();
                                if (fE.FlagOK && fE.idZ != -1)
                                {
                                    ioid_z = fE.idZ;
                                    fl_n = true;
                                    // Reloads the new procurement into this same session so its
                                    // Oid can be handed to the plan editor.
                                    objZ_v1 = ssn.GetObjectByKey<set_Zakupka>(ioid_z);
                                }
                            }
                            else fl_n = true;

                            if (fl_n)
                            {
                                int ioid_pz = -1;
                                formEdit_PlanGrafik f = new formEdit_PlanGrafik(ioid_pz);
                                f.Location = cls_App.GetStartPositionPoint(200, 150, f.Width, f.Height);
                                f.Set_idZ((objZ_v1).Oid);
                                // _god receives the source year unchanged, and _old_pg links the
                                // new entry to the plan it was created from.
                                f._god = objPG.fin_god;
                                f._old_pg = objPG.Oid;
                                f.ShowDialog();
                                if (f.FlagOK && f.idPZ != -1)
                                {
                                    ioid_pz = f.idPZ;
                                    // Reloads the categories and grids before locating the new
                                    // row, so the new entry is present to be focused.
                                    LoadCategory();
                                    treeListCategory_FocusedNodeChanged(null, null);
                                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", ioid_pz);     //переходим к данным
                                }
                            }
                        }
                    }
                    // Disconnects explicitly before the using block disposes the session.
                    ssn.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);

            };
        }

        private void ImportExcel_Click(object sender, EventArgs e)
        {
            // ThreadState is a flag set. A zero Stopped bit means the previous thread has not
            // finished (unstarted, running or waiting), so a second one is refused.
            if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & ThreadState.Stopped) == 0)
            {
                XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "*.xls;*.xlsx";
            ofd.Filter = "Excel 2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx";
            ofd.Title = "Выберите документ для загрузки данных";
            // Cancelling the dialog is reported as an error and aborts the import.
            if (ofd.ShowDialog() == DialogResult.OK)
                xlsName = ofd.FileName;
            else
            {
                MessageBox.Show("Не выбран файл для открытия!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ImportExcel reads xlsName, which must be assigned before Start.
            SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportExcel));
            // As a background thread it does not keep the process alive when the application
            // exits.
            SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
            SOLRILIAGlobal.oApp.AppWorkThread.Start();

        }

    }
}
