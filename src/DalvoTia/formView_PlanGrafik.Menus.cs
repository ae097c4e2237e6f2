/*
 * Deletes plan-schedule records and handles the form's menu commands and grid context menus.
 * Deletion works in one of two modes: it removes the focused gridView1 row, or every row of the
 * bound DataTable whose Column2 is checked. For each plan it clears and deletes the linked
 * justification, unlinks the purchase, may drop the year's status documents, deletes child objects
 * and then the plan, all within one XPO session. Menu items either forward to the button handlers
 * or open other forms, then rebuild the grids and restore focus by Oid. The popup handlers set
 * item visibility from flRead and flControl before showing the menu at the cursor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using log4net;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Any exception in either mode is logged and shown in a message box, so a partly finished
        /// cascade is not rolled back here.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // fl stays true only when no row has Column2 set. For example, rows with Column2
                // false, true, false stop at index 1 and select batch mode. The DataSource must be
                // a DataTable, otherwise the cast throws into the catch.
                Boolean fl = true;
                for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                    { fl = false; break; }
                }

                if (fl)
                {
                    // A negative handle, such as no focused row, skips deletion without any
                    // message.
                    int index = gridView1.FocusedRowHandle;
                    if (index >= 0)
                    {
                        int iPG = (int)gridView1.GetRowCellValue(index, "Oid");
                        string ss = "";
                        // Column16 only changes the prompt by adding a note that the justification
                        // is also removed; the deletion steps below are the same either way.
                        if (Convert.ToBoolean(gridView1.GetRowCellValue(index, "Column16")))
                            ss = "Действительно удалить План-График Закупки?" + Environment.NewLine + "Также будет удалено обоснование для плана-графика.";
                        else
                            ss = "Действительно удалить План-График Закупки?";
                        // Button2 is the default button, so pressing Enter answers No.
                        if (XtraMessageBox.Show(ss, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // flDel is set only when the plan was found and deleted, so the grid
                            // is refreshed only after a real deletion.
                            Boolean flDel = false;
                            using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                            {
                                // Passing true makes XPO reload the object from the database
                                // instead of using a cached copy; null means the row no longer
                                // exists.
                                set_PlanGrafikZak plan = session.GetObjectByKey<set_PlanGrafikZak>(iPG, true);
                                if (plan != null)
                                {
                                    // The purchase is reached through plan.zakupka, so a plan
                                    // without a purchase throws a NullReferenceException that the
                                    // catch reports.
                                    set_Zakupka zak = session.GetObjectByKey<set_Zakupka>(plan.zakupka.Oid, true);
                                    if (zak.obosPG != null)
                                    {
                                        // The link is cleared before Delete so that the purchase,
                                        // once saved, no longer points at the deleted
                                        // justification.
                                        set_ObosPG obos = zak.obosPG;
                                        zak.obosPG = null;
                                        obos.Delete();
                                    }
                                    // The purchase is unflagged and unlinked from this plan and
                                    // saved before the plan itself is deleted.
                                    zak.fl_planGrafikZak = false;
                                    zak.planGrafikZak = null;
                                    zak.Save();

                                    // Status documents of type "План-график" for this organisation
                                    // and year are removed only when no other plan with the same
                                    // fin_god and org exists; fin_god is converted to int to match
                                    // god.
                                    if (session.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("fin_god==? and org==? and Oid!=?", plan.fin_god, plan.org, plan.Oid)) == null)
                                    {
                                        XPCollection<set_StatusDoc> statusPG = new XPCollection<set_StatusDoc>(session, CriteriaOperator.Parse("type_doc==? and org==? and god==?", "План-график", plan.org, Convert.ToInt32(plan.fin_god)));
                                        session.Delete(statusPG);
                                    }

                                    // The count is read once and index 0 is taken each pass
                                    // because Remove shrinks the collection; indexing with i would
                                    // skip every second child.
                                    int iCount = plan.Objects.Count;
                                    for (int i = 0; i < iCount; i++)
                                    {
                                        set_ObjectsInfoPG obj = plan.Objects[0];
                                        plan.Objects.Remove(obj);
                                        obj.Delete();
                                    }
                                    // The plan is deleted only after its children have been
                                    // removed.
                                    plan.Delete();
                                    flDel = true;
                                }
                                session.Disconnect();
                            }
                            if (flDel)
                            {
                                // LoadCategory reloads the category data, then the deleted row is
                                // removed from the grid directly instead of reloading the list.
                                LoadCategory();
                                gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            }
                        }
                    }
                }
                else 
                {
                    // Batch mode opens one session for all checked rows and asks for confirmation
                    // once.
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        String ss = "Действительно удалить выбранные позиции?" + Environment.NewLine + "Также будет удалено обоснование для выбранных позиций.";
                        if (XtraMessageBox.Show(ss, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Each checked row goes through the same cascade as single mode, keyed
                            // by its Oid column; rows whose plan is no longer found are skipped.
                            for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                                {
                                    set_PlanGrafikZak plan = session.GetObjectByKey<set_PlanGrafikZak>(Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["Oid"]), true);
                                    if (plan != null)
                                    {
                                        set_Zakupka zak = session.GetObjectByKey<set_Zakupka>(plan.zakupka.Oid, true);
                                        if (zak.obosPG != null)
                                        {
                                            set_ObosPG obos = zak.obosPG;
                                            zak.obosPG = null;
                                            obos.Delete();
                                        }
                                        zak.fl_planGrafikZak = false;
                                        zak.planGrafikZak = null;
                                        zak.Save();

                                        if (session.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("fin_god==? and org==? and Oid!=?", plan.fin_god, plan.org, plan.Oid)) == null)
                                        {
                                            XPCollection<set_StatusDoc> statusPG = new XPCollection<set_StatusDoc>(session, CriteriaOperator.Parse("type_doc==? and org==? and god==?", "План-график", plan.org, Convert.ToInt32(plan.fin_god)));
                                            session.Delete(statusPG);
                                        }

                                        int iCount = plan.Objects.Count;
                                        for (int j = 0; j < iCount; j++)
                                        {
                                            set_ObjectsInfoPG obj = plan.Objects[0];
                                            plan.Objects.Remove(obj);
                                            obj.Delete();
                                        }
                                        plan.Delete();
                                    }
                                }
                            }

                            // Several rows may be gone, so the grid is rebuilt through the
                            // focused-node handler rather than by deleting rows one by one.
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);

                            // cbSelect is unticked after a batch delete.
                            if (cbSelect.Checked)
                                cbSelect.Checked = false;
                        }
                        // Disconnect runs whether or not the user confirmed, before the using
                        // block disposes the session.
                        session.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged at Debug level; the user sees only the
                // message.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The menu items call the button handlers with null sender and args, so those handlers
        /// must not depend on them.
        /// </summary>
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
            simpleDelete_Click(null, null);
        }

        /// <summary>
        /// Opens the purchases form positioned on the purchase of the focused plan row, read from
        /// its "zakupka.Oid" cell.
        /// </summary>
        private void btnMenuMainMoveToZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int index = gridView1.FocusedRowHandle;
                if (index >= 0)
                {
                    int idZ = (int)gridView1.GetRowCellValue(index, "zakupka.Oid");
                    formView_Zakupki _ctrl = new formView_Zakupki();
                    _ctrl.MdiParent = this.MdiParent;
                    // This form is closed before the new one is shown; the new form already holds
                    // the MdiParent and receives the focus id before Show.
                    this.Close();
                    _ctrl._focusId = idZ;
                    _ctrl.Show();
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Also reads the focused plan's Oid from gridView1, so that both grids can be refocused
        /// after the data is reloaded.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int index = gridView2.FocusedRowHandle;
                int idG1 = gridView1.FocusedRowHandle;
                if (index >= 0)
                {
                    int idO = (int)gridView2.GetRowCellValue(index, "Oid");
                    int idG = (int)gridView1.GetRowCellValue(idG1, "Oid");
                    formEdit_ObjZakupka fZp = new formEdit_ObjZakupka(idO, -1);
                    fZp.Location = cls_App.GetStartPositionPoint(200, 150, fZp.Width, fZp.Height);
                    fZp.ShowDialog();
                    // When the dialog reports FlagOK, the object id it returns is used for
                    // refocusing instead of the original one.
                    if (fZp.FlagOK)
                    {
                        idO = fZp.idO;
                    }
                    // The grids are rebuilt, so rows are found again by Oid because row handles
                    // are not stable across a reload.
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", idO);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idG);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the editor of the purchase that owns the focused object in gridView2.
        /// </summary>
        private void btnMenu1ZakView_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int index = gridView2.FocusedRowHandle;
                int idG1 = gridView1.FocusedRowHandle;
                if (index >= 0)
                {
                    int idO = (int)gridView2.GetRowCellValue(index, "Oid");
                    int idG = (int)gridView1.GetRowCellValue(idG1, "Oid");


                    set_ObjZakupka objZ = null;
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        // The object is loaded only to read its owning purchase; idO is then
                        // reused to hold the purchase Oid.
                        objZ = session.GetObjectByKey<set_ObjZakupka>(idO);
                        idO = objZ.Zakupka.Oid;
                        session.Disconnect();
                    }

                    formEdit_Zakupka fZp = new formEdit_Zakupka(idO, false);
                    fZp.Location = cls_App.GetStartPositionPoint(200, 150, fZp.Width, fZp.Height);
                    fZp.ShowDialog();
                    // After the editor closes, the grids are rebuilt and only gridView1 focus is
                    // restored by plan Oid.
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idG);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For row menus in editable mode, every item is made visible except barBtnZakupka and
        /// bNewPlanZak, which keep their current state. In read-only mode, every item except
        /// btnPrint, barStatusDoc and bObosPG is hidden. In both modes barStatusDoc is hidden
        /// without flControl and bNewGodPlan is hidden.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                if (!flRead)
                {
                    foreach (BarItemLink B in popupMenuMain.ItemLinks)
                    {
                        if (B.Item.Name != "barBtnZakupka" && B.Item.Name != "bNewPlanZak")
                            B.Item.Visibility = BarItemVisibility.Always;
                        if (!flControl && B.Item.Name == "barStatusDoc")
                            B.Item.Visibility = BarItemVisibility.Never;
                        if (B.Item.Name == "bNewGodPlan")
                            B.Item.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    foreach (BarItemLink B in popupMenuMain.ItemLinks)
                    {
                        if (B.Item.Name != "btnPrint" && B.Item.Name != "barStatusDoc" && B.Item.Name != "bObosPG")
                            B.Item.Visibility = BarItemVisibility.Never;
                        if (!flControl && B.Item.Name == "barStatusDoc")
                            B.Item.Visibility = BarItemVisibility.Never;
                        if (B.Item.Name == "bNewGodPlan")
                            B.Item.Visibility = BarItemVisibility.Never;
                    }

                }
                // The popup is shown at the current screen cursor position.
                popupMenuMain.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// The object grid's row menu appears only while the form is not read-only.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row && !flRead)
            {
                popupMenu1.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
    }
}
