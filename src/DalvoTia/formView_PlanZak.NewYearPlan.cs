/*
 * Event handlers for a form with two grids: gridView1 lists purchase plans and gridView2 lists the
 * objects shown next to them. Most handlers read the Oid of the focused rows and open a modal
 * editor. They then reload both grids through treeListCategory_FocusedNodeChanged and find the
 * rows again by Oid, because row handles read before the reload may no longer point at the same
 * records. The flags flRead and flControl decide which context-menu items are shown and whether
 * editors open read-only. The next-year plan handler works through closed-year, existing-plan and
 * next-year-purchase checks before it opens the plan editor, and the Excel import starts a
 * background thread kept in the shared SOLRILIAGlobal.oApp.AppWorkThread slot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the object editor for the focused gridView2 row, then reloads and puts the focus
        /// back on the same records. Only the gridView2 handle is tested. The gridView1 key is read
        /// anyway, so an unusable value there makes the cast throw, and the catch block handles it.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int handle = gridView2.FocusedRowHandle;
                int handle1 = gridView1.FocusedRowHandle;
                if (handle >= 0)
                {
                    // The cast needs a boxed int. A null or other cell value throws before any
                    // dialog opens, and the exception goes to the catch block below.
                    int o_Oid = (int)gridView2.GetRowCellValue(handle, "Oid");
                    int pz_Oid = (int)gridView1.GetRowCellValue(handle1, "Oid");

                    formEdit_ObjZakupka frmA = new formEdit_ObjZakupka(o_Oid, -1);
                    frmA.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, frmA.Width, frmA.Height);
                    frmA.ShowDialog();
                    // On confirmation the key reported by the editor (idO) replaces the original
                    // one, so focus after the reload follows the record the editor reports. On
                    // cancel the original key is used.
                    if (frmA.FlagOK)
                    {
                        o_Oid = frmA.idO;
                    }

                    // Перегрузить информацию и пересчитать итоги.
                    treeListCategory_FocusedNodeChanged(null, null);
                    // Focus is set only after the reload. Handles taken before it would refer to
                    // rows of the previous data.
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", o_Oid);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", pz_Oid);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure is logged at debug level with its stack trace and shown as a
                // message box. The form stays open and the grids are left as they were at the
                // moment of the exception.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the purchase that owns the focused object, not the object itself, then reloads and
        /// restores only the plan grid focus.
        /// </summary>
        private void btnMenu1ZakView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int handle = gridView2.FocusedRowHandle;
                int handle1 = gridView1.FocusedRowHandle;
                if (handle >= 0)
                {
                    int o_Oid = (int)gridView2.GetRowCellValue(handle, "Oid");
                    int pz_Oid = (int)gridView1.GetRowCellValue(handle1, "Oid");

                    set_ObjZakupka obj_one = null;
                    // A short-lived session is used only to turn the object key into its purchase
                    // key. For example, object 17 belonging to purchase 5 opens the purchase
                    // editor with 5.
                    using (Session our_session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        obj_one = our_session.GetObjectByKey<set_ObjZakupka>(o_Oid);
                        // If no object has that key, obj_one is null, this line throws, and the
                        // catch block reports the error.
                        o_Oid = obj_one.Zakupka.Oid;
                        our_session.Disconnect();
                    }

                    // The dialog result is not checked, so the reload always runs. gridView2 focus
                    // is not restored because o_Oid now holds a purchase key, not an object key.
                    formEdit_Zakupka frmA = new formEdit_Zakupka(o_Oid, false);
                    frmA.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, frmA.Width, frmA.Height);
                    frmA.ShowDialog();
                    // Перегрузить информацию и пересчитать итоги.
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", pz_Oid);
                }
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the row context menu of the plan grid. Item visibility persists between shows, so
        /// each branch sets every item it cares about again. In editable mode all items become
        /// visible except barBtnZakupka, whose visibility is left unchanged. In read-only mode
        /// everything except barBtnPrint, barStatusDoc and bObosP is hidden. In both branches the
        /// barStatusDoc check runs last, so it wins: for flRead true and flControl false only
        /// barBtnPrint and bObosP stay.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                if (!flRead)
                {
                    foreach (DevExpress.XtraBars.BarItemLink itm in popupMenuMain.ItemLinks)
                    {
                        if (itm.Item.Name != "barBtnZakupka")
                            itm.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        if ((!flControl) && (itm.Item.Name == "barStatusDoc"))
                            itm.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
                else
                {
                    foreach (DevExpress.XtraBars.BarItemLink itm in popupMenuMain.ItemLinks)
                    {
                        if ((itm.Item.Name != "barBtnPrint") && (itm.Item.Name != "barStatusDoc") && (itm.Item.Name != "bObosP"))
                            itm.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        if ((!flControl) && (itm.Item.Name == "barStatusDoc"))
                            itm.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
                // The menu opens at the current cursor position instead of the point carried in
                // the event arguments.
                popupMenuMain.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// The object grid has a context menu only for row clicks in editable mode. In read-only
        /// mode no menu appears.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if ((e.MenuType == GridMenuType.Row) && (!flRead))
            {
                popupMenu1.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// Double-click on a plan row does the same as the edit button. Null arguments are passed
        /// because simpleEdit_Click is called directly.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            simpleEdit_Click(null, null);
        }

        /// <summary>
        /// Works like btnMenu1ObjView_ItemClick, with one difference: in read-only mode the editor
        /// is switched to fl_readOnly. This lets a double-click still show objects when the context
        /// menu is suppressed.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int handle = gridView2.FocusedRowHandle;
                int handle1 = gridView1.FocusedRowHandle;
                if (handle >= 0)
                {
                    int o_Oid = (int)gridView2.GetRowCellValue(handle, "Oid");
                    int pz_Oid = (int)gridView1.GetRowCellValue(handle1, "Oid");

                    formEdit_ObjZakupka frmA = new formEdit_ObjZakupka(o_Oid, -1);
                    if (flRead) frmA.fl_readOnly = true;
                    frmA.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, frmA.Width, frmA.Height);
                    frmA.ShowDialog();
                    if (frmA.FlagOK)
                    {
                        o_Oid = frmA.idO;
                    }

                    // Перегрузить информацию и пересчитать итоги.
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", o_Oid);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", pz_Oid);
                }
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates the plan for the next financial year from the focused plan. The checks run in
        /// order: an existing next-year plan, a closed next year, then the next-year purchase,
        /// which may be created here. Each failed check ends with a message.
        /// </summary>
        private void bNewGodPlan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int handle = gridView1.FocusedRowHandle;
                if (handle >= 0)
                {
                    int pz_Oid = (int)gridView1.GetRowCellValue(handle, "Oid");
                    // The purchase key is read from the "zakupka.Oid" column of the same row, so
                    // the plan and its purchase come from one grid row.
                    int z_Oid = (int)gridView1.GetRowCellValue(handle, "zakupka.Oid");

                    set_PlanZak pz = null;
                    set_Zakupka z = null;
                    set_CloseYear cY = null;
                    set_Zakupka z_new = null;
                    // One session stays open across every nested dialog. Purchases created by the
                    // editors are fetched into it by key, and z_new is read from it when the plan
                    // editor is opened.
                    using (Session our_session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        pz = our_session.GetObjectByKey<set_PlanZak>(pz_Oid);
                        z = our_session.GetObjectByKey<set_Zakupka>(z_Oid);
                        // fin_god is stored as text and converted to a number. A plan with fin_god
                        // N looks for a closed-year record of N+1 for the session's organisation.
                        cY = our_session.FindObject<set_CloseYear>(
                            CriteriaOperator.And(
                            new BinaryOperator("org", SOLRILIAGlobal.oXpo.GetOrgBySession(our_session)),
                            new BinaryOperator("year", Convert.ToInt32(pz.fin_god) + 1)));
                        // The next-year purchase must match the organisation, have fin_god N+1
                        // written back as text, and have old_zak pointing to the current purchase.
                        z_new = our_session.FindObject<set_Zakupka>(
                            CriteriaOperator.And(
                            new BinaryOperator("org", SOLRILIAGlobal.oXpo.GetOrgBySession(our_session)),
                            new BinaryOperator("fin_god", (Convert.ToInt32(z.fin_god) + 1).ToString()),
                            new BinaryOperator("old_zak", z.Oid)));

                        // The duplicate test is done first. An existing plan for N+1 tied to z_new
                        // stops the process even if the year is open.
                        if (our_session.FindObject<set_PlanZak>(CriteriaOperator.And(
                                new BinaryOperator("org", SOLRILIAGlobal.oXpo.GetOrgBySession(our_session)),
                                new BinaryOperator("fin_god", (Convert.ToInt32(pz.fin_god) + 1).ToString()),
                                new BinaryOperator("zakupka", z_new))) == null)
                        {
                            if (cY == null)
                            {
                                if (z_new == null)
                                {
                                    if (DevExpress.XtraEditors.XtraMessageBox.Show(
                                        "Закупка на следующий фин. год не создана." + Environment.NewLine +
                                        "Создать новую закупку?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                                        ) == DialogResult.Yes)
                                    {
                                        if (DevExpress.XtraEditors.XtraMessageBox.Show(
                                            "Перенести данные в закупку с прошлого года?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                                            ) == DialogResult.Yes)
                                        {
                                            // flCheck becomes true as soon as any object of the
                                            // current purchase has a positive col_1god. The loop
                                            // stops at the first match.
                                            bool flCheck = false;
                                            if (z != null)
                                            {
                                                foreach (set_ObjZakupka item1 in z.Objects)
                                                {
                                                    if (item1.col_1god > 0)
                                                    {
                                                        flCheck = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            // A key of -1 opens the purchase editor for a new
                                            // record. idZ of -1 after the dialog means no record
                                            // was produced.
                                            int id = -1;
                                            if (flCheck)
                                            {
                                                formEdit_Zakupka frmA = new formEdit_Zakupka(id, false);
                                                frmA.Location = cls_App.GetStartPositionPoint(200, 150, frmA.Width, frmA.Height);
                                                // Only in this branch does the editor receive the
                                                // old purchase key through _old_zak. The other two
                                                // paths open a blank purchase.
                                                frmA._old_zak = z_Oid;
                                                frmA.ShowDialog();
                                                if (frmA.FlagOK)
                                                {
                                                    if (frmA.idZ != -1)
                                                    {
                                                        id = frmA.idZ;
                                                        // The new purchase is loaded into the long-lived
                                                        // session, so z_new can be passed to the plan editor
                                                        // below.
                                                        z_new = our_session.GetObjectByKey<set_Zakupka>(id);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Carrying data over was requested but no object has
                                                // first-year data, so the user is warned and a blank
                                                // purchase editor opens instead.
                                                DevExpress.XtraEditors.XtraMessageBox.Show("Невозможно создать новую закупку из текущей." + Environment.NewLine +
                                                "Нет данных на 1й год планирования по объектам.",
                                                " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                formEdit_Zakupka frmA = new formEdit_Zakupka(id, false);
                                                frmA.Location = cls_App.GetStartPositionPoint(200, 150, frmA.Width, frmA.Height);
                                                frmA.ShowDialog();
                                                if (frmA.FlagOK)
                                                {
                                                    if (frmA.idZ != -1)
                                                    {
                                                        id = frmA.idZ;
                                                        z_new = our_session.GetObjectByKey<set_Zakupka>(id);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The user declined carrying data over, so an empty
                                            // purchase editor opens without _old_zak.
                                            int id = -1;
                                            formEdit_Zakupka frmA = new formEdit_Zakupka(id, false);
                                            frmA.Location = cls_App.GetStartPositionPoint(200, 150, frmA.Width, frmA.Height);
                                            frmA.ShowDialog();
                                            if (frmA.FlagOK)
                                            {
                                                if (frmA.idZ != -1)
                                                {
                                                    id = frmA.idZ;
                                                    z_new = our_session.GetObjectByKey<set_Zakupka>(id);
                                                }
                                            }
                                        }
                                    }
                                    else DevExpress.XtraEditors.XtraMessageBox.Show("Невозможно создать план закупки без закупки.",
                                        " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                // This point is reached when the next-year purchase already
                                // existed or was just created. If the user cancelled or declined,
                                // z_new stays null and no plan editor opens.
                                if (z_new != null)
                                {
                                    // создать план закупки
                                    int id = -1;
                                    // The plan editor gets the new purchase key, the old plan's
                                    // fin_god through _god, and the old plan key through _old_pz.
                                    formEdit_PlanZak frmA = new formEdit_PlanZak(id);
                                    frmA.Location = cls_App.GetStartPositionPoint(200, 150, frmA.Width, frmA.Height);
                                    frmA.Set_idZ(z_new.Oid);
                                    frmA._god = pz.fin_god;
                                    frmA._old_pz = pz.Oid;
                                    frmA.ShowDialog();
                                    if (frmA.FlagOK)
                                    {
                                        if (frmA.idPZ != -1)
                                        {
                                            id = frmA.idPZ;
                                            // LoadCategory runs before the focus-change handler,
                                            // so the reload sees the rebuilt category data. The
                                            // new plan is then focused by its key.
                                            LoadCategory();
                                            // Перегрузить информацию и пересчитать итоги.                               
                                            treeListCategory_FocusedNodeChanged(null, null);
                                            gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The message shows the closed year as fin_god plus one, the same
                                // value used in the closed-year lookup.
                                DevExpress.XtraEditors.XtraMessageBox.Show("Невозможно создать план закупки, т.к. " +
                                    (Convert.ToInt32(pz.fin_god) + 1).ToString() + " финансовый год закрыт.",
                                " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Такой план закупки уже создан.",
                                " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // Reached after every branch of the checks. If an exception is thrown,
                        // this line is skipped and the using block still disposes the session.
                        our_session.Disconnect();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts the Excel import on a worker thread. Only one worker is allowed per application
        /// through the shared AppWorkThread slot.
        /// </summary>
        private void ImportExcel_Click(object sender, EventArgs e)
        {
            // Any state without the Stopped flag counts as busy, including Unstarted and
            // WaitSleepJoin. Only a finished or never-assigned thread lets a new import start.
            if ((SOLRILIAGlobal.oApp.AppWorkThread != null) && ((SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.",
                    " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                OpenFileDialog fileDlg = new OpenFileDialog();
                fileDlg.DefaultExt = "*.xls;*.xlsx";
                // FilterIndex keeps its default of 1, so the dialog first lists only .xls files.
                // The user has to switch the filter to see .xlsx files.
                fileDlg.Filter = "Excel 2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx";
                fileDlg.Title = "Выберите документ для загрузки данных";

                // xlsName is a form field that ImportExcel reads on the worker thread. It is
                // assigned before the thread starts, so the worker sees the chosen path.
                if (fileDlg.ShowDialog() == DialogResult.OK)
                    xlsName = fileDlg.FileName;
                else
                {
                    MessageBox.Show("Не выбран файл для открытия!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The thread is stored in the shared slot before Start, so the busy check above
                // sees it on the next click. IsBackground keeps it from holding the process open
                // when the application exits.
                SOLRILIAGlobal.oApp.AppWorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(ImportExcel));
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
        }
    }
}
