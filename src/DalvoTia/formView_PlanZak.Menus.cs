/*
 * Deletes plan rows (set_PlanZak) from the grid and backs the form's menu commands. Delete has two
 * modes: if no row in the grid's DataTable has Column2 ticked, only the focused row is deleted,
 * otherwise every ticked row is. For each plan it loads the linked set_Zakupka in a new XPO
 * session, deletes its set_ObosP, and clears the plan flag and reference. When no other plan
 * shares the same fin_god and org, it also deletes the matching status documents. It then deletes
 * the plan and reloads the category tree. The menu handlers forward to the button handlers, and
 * one opens formView_Zakupki focused on the linked record.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // selected stays true only when no row has Column2 set. With five rows and the
                // third ticked, it becomes false and the loop stops at index 2.
                bool selected = true;
                for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                    {
                        selected = false; break;
                    }
                }
                if (selected)
                {
                    //смотрю, есть ли позиция плана закупок
                    int focussedRow = gridView1.FocusedRowHandle;
                    // A negative handle means no data row is focused (empty grid or a group row),
                    // so nothing is deleted.
                    if (focussedRow >= 0)
                    {
                        int id = (int)gridView1.GetRowCellValue(focussedRow, "Oid");
                        string mes = "";
                        // Column17 only changes the prompt text, adding the justification warning;
                        // the deletion below runs the same either way.
                        if (Convert.ToBoolean(gridView1.GetRowCellValue(focussedRow, "Column17"))) mes = "Действительно удалить План Закупки?" + Environment.NewLine + "Также будет удалено обоснование для плана закупки.";
                        else mes = "Действительно удалить План Закупки?";
                        // Button2 as the default makes Enter answer No.
                        if (XtraMessageBox.Show(mes, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // fl is set only after a plan was found and deleted, so the grid and
                            // tree are refreshed only then.
                            bool fl = false;
                            using (DevExpress.Xpo.Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                //сначало удаляю обоснование
                                set_PlanZak pli = ses.GetObjectByKey<set_PlanZak>(id, true);
                                // If the key no longer exists, nothing is deleted and the grid row
                                // is left in place.
                                if (pli != null)
                                {
                                    set_Zakupka zaki = ses.GetObjectByKey<set_Zakupka>(pli.zakupka.Oid, true);
                                    // The obosP reference is cleared before the object is deleted,
                                    // so the saved zaki does not keep pointing at a deleted
                                    // record.
                                    if (zaki.obosP != null)
                                    {
                                        set_ObosP obosP = zaki.obosP;
                                        zaki.obosP = null;
                                        obosP.Delete();
                                    }
                                    zaki.fl_planZak = false;
                                    zaki.planZak = null;
                                    zaki.Save();
                                    //удаляю утвержденый статус
                                    if (ses.FindObject<set_PlanZak>(
                                   CriteriaOperator.Parse("fin_god==? and org==? and Oid!=?", pli.fin_god, pli.org, pli.Oid), false) == null)
                                    {
                                        // Reached only when this plan is the last one for its
                                        // fin_god and org. All set_StatusDoc rows of type "План
                                        // закупок" for that org and year are then deleted, with
                                        // fin_god converted to an int year.
                                        XPCollection<set_StatusDoc> sd = new XPCollection<set_StatusDoc>(ses, CriteriaOperator.Parse("type_doc==? and org==? and god==?", "План закупок", pli.org, Convert.ToInt32(pli.fin_god)));
                                        ses.Delete(sd);
                                    }
                                    // The plan itself is deleted last, after its dependents are
                                    // cleared.
                                    pli.Delete();
                                    fl = true;
                                }
                                ses.Disconnect();
                            }
                            if (fl)
                            {
                                // LoadCategory reloads the tree. The focused row is then removed
                                // from the view without reloading the whole grid.
                                LoadCategory();
                                gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            }
                        }
                    }
                }
                else
                {
                    // In multi-row mode, one session serves all ticked rows and is opened before
                    // the prompt.
                    using (DevExpress.Xpo.Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        string mes = "Действительно удалить выбранные позиции?" + Environment.NewLine + "Также будет удалено обоснование для выбранных позиций.";
                        if (XtraMessageBox.Show(mes, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The loop runs over DataTable rows, not visible view rows, so ticked
                            // rows hidden by a grid filter are deleted as well.
                            for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                                {
                                    //сначало удаляю обоснование
                                    set_PlanZak pli = ses.GetObjectByKey<set_PlanZak>(Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["Oid"]), true);
                                    if (pli != null)
                                    {
                                        // Each row goes through the same steps as the single-row
                                        // branch: clear the justification, unlink, drop the status
                                        // if last, then delete the plan.
                                        set_Zakupka zaki = ses.GetObjectByKey<set_Zakupka>(pli.zakupka.Oid, true);
                                        if (zaki.obosP != null)
                                        {
                                            set_ObosP obosP = zaki.obosP;
                                            zaki.obosP = null;
                                            obosP.Delete();
                                        }
                                        zaki.fl_planZak = false;
                                        zaki.planZak = null;
                                        zaki.Save();
                                        //удаляю утвержденый статус
                                        if (ses.FindObject<set_PlanZak>(
                                       CriteriaOperator.Parse("fin_god==? and org==? and Oid!=?", pli.fin_god, pli.org, pli.Oid), false) == null)
                                        {
                                            XPCollection<set_StatusDoc> sd = new XPCollection<set_StatusDoc>(ses, CriteriaOperator.Parse("type_doc==? and org==? and god==?", "План закупок", pli.org, Convert.ToInt32(pli.fin_god)));
                                            ses.Delete(sd);
                                        }
                                        pli.Delete();
                                    }
                                }
                            }
                            // The tree is reloaded, the grid is rebuilt by rerunning the
                            // focus-change handler, and the select-all box is cleared.
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            if (cbSelect.Checked) cbSelect.Checked = false;
                        }
                        ses.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and its message is shown; no
                // rethrow.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnMenuMainPlanView_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleEdit_Click(null, null);
        }

        private void btnMenuMainPlanAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleAdd_Click(null, null);
        }

        private void btnMenuMainPlanDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sender and args are passed as null; simpleDelete_Click uses neither.
            simpleDelete_Click(null, null);
        }

        private void btnMenuMainMoveToZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int focussedRow = gridView1.FocusedRowHandle;
                if (focussedRow >= 0)
                {
                    // The nested column path reads the Oid of the plan's linked zakupka.
                    int id = (int)gridView1.GetRowCellValue(focussedRow, "zakupka.Oid");
                    formView_Zakupki fv = new formView_Zakupki();
                    // The new form takes this form's MDI parent before Close runs. _focusId is set
                    // before Show so the new form can use it when it opens.
                    fv.MdiParent = MdiParent;
                    Close();
                    fv._focusId = id;
                    fv.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
