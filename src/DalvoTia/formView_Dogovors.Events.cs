/*
 * Event handlers for a contracts journal form. Focusing a row in gridView1 reads that contract
 * through an XPO session, fills the read-only detail fields and binds its purchase objects to
 * gridView2. Add, edit and delete re-read categories through LoadCategory and
 * treeListCategory_FocusedNodeChanged, then put focus back on a row by its Oid. Navigation items
 * close this form and open the counterparty or purchase view in the same MDI parent, and the
 * import button starts one background work thread. Shared state is read across handlers:
 * _load_category, _FIRST_INIT_gridView2, flRead, id_doc and the global AppWorkThread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo.DB;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
//
using System.Xml.XPath;
using Microsoft.Win32;

using System.Security.Cryptography.X509Certificates;

namespace DalvoTia
{
    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        //
        #region ============== события JournalGrid ==============
        //
        // в gridViewMain переход на другую строку
        private void gridViewMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // если загрузка категорий то ничего не делаем
            if (_load_category)
                return;
            //
            //
            textEdit1.Text = null;
            // These resets, with the textEdit1 reset above, run before any lookup, so a group row,
            // an empty grid or a thrown exception leaves the panel blank instead of showing the
            // previously focused contract.
            textEdit2.Text = null;
            textEdit3.Text = null;
            textEdit4.Text = null;
            textEdit5.Text = null;
            textEdit6.Text = null;
            textEdit7.Text = null;
            textEdit8.Text = null;
            textEdit9.Text = null;
            tIKZ.Text = null;
            tVers.Text = null;
            gridControl2.DataSource = null;
            //
            try
            {
                // The focused row is read from gridView1, not from the sender. idZakupka holds
                // that row's Oid and stays -1 for a negative handle or a null row, in which case
                // the session is only opened and disconnected.
                int idZakupka = -1;
                int CurRow = gridView1.FocusedRowHandle;
                //
                // если это строка не пустая
                if ((CurRow >= 0) && (gridView1.GetRow(CurRow) != null))
                    idZakupka = (int)gridView1.GetRowCellValue(CurRow, "Oid");
                //
                using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // rulez stays null unless the contract has a purchase, so for a contract
                    // without one gridView2 keeps the null DataSource set above.
                    GroupOperator rulez = null;
                    //
                    if (idZakupka != -1)
                    {
                        // Looks the contract up by Oid in the fresh session. Its fields are read
                        // straight away, so the Oid must exist in the store.
                        set_Dogovor currDog = oSession.FindObject<set_Dogovor>(new BinaryOperator("Oid", idZakupka));

                        CriteriaOperator whereClause3 = new BinaryOperator("Dogovor", currDog);
                        //
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(oSession);
                        // A missing creator shows as an empty string, while the creation date is
                        // always formatted.
                        textEdit1.Text = currDog.User_create != null ? currDog.User_create.ToString() : "";
                        // For the fields below, a default value means "not set" and leaves the
                        // field empty: DateTime.MinValue for dates, 0 for amounts, null for the
                        // register number and null or "" for ikz.
                        textEdit2.Text = currDog.Date_create.ToShortDateString();
                        // The update user and the dates that follow are filled only when they hold
                        // a real value.
                        if (currDog.User_update != null)
                            textEdit3.Text = currDog.User_update.ToString();
                        //                      
                        if (currDog.Date_update != DateTime.MinValue)
                            textEdit4.Text = currDog.Date_update.ToShortDateString();
                        //
                        if (currDog.NumReestr != null)
                            textEdit5.Text = currDog.NumReestr;
                        //
                        if (currDog.DateDeistviaBegin != DateTime.MinValue)
                            textEdit6.Text = currDog.DateDeistviaBegin.ToShortDateString();
                        //
                        if (currDog.DateDeistviaEnd != DateTime.MinValue)
                            textEdit7.Text = currDog.DateDeistviaEnd.ToShortDateString();
                        //

                        if (currDog.SumDog != 0)
                            textEdit8.Text = currDog.SumDog.ToString();
                        //
                        if (currDog.Avans != 0)
                            textEdit9.Text = currDog.Avans.ToString();
                        //
                        if ((currDog.ikz != null) && (currDog.ikz != ""))
                            tIKZ.Text = currDog.ikz;
                        //
                        // версия
                        tVers.Text = currDog.num_vers.ToString() + '.' + currDog.num_edit.ToString();
                        //
                        if (currDog.Zakupka != null)
                        {
                            // Both conditions must hold: the object belongs to this contract's
                            // purchase and to the current organisation.
                            rulez = new GroupOperator(
                                GroupOperatorType.And,
                                new BinaryOperator("Zakupka", currDog.Zakupka),
                                new BinaryOperator("org", org)
                            );
                            //
                            string viewPropeties = "Oid;obj.name;obj.description;obj.okei.Name;obj.okei.Kod;col_tek;col_1god;col_2god;col_posled;date";
                            // The XPView runs against the same session, so it has to be bound
                            // while the session is still open, before Disconnect.
                            XPView xpview3 = new XPView(oSession, typeof(set_ObjZakupka), viewPropeties, rulez);
                            //
                            if (xpview3 != null)
                            {
                                // On first use the existing columns are removed, so that binding
                                // the new source lets the view build its columns from the view
                                // properties.
                                if (_FIRST_INIT_gridView2)
                                {
                                    gridView2.Columns.Clear();
                                }
                                //
                                if (xpview3.Count > 0)
                                    gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpview3);
                                else
                                    gridControl2.DataSource = xpview3;
                                // After this assignment the grid is bound to the XPView itself,
                                // whichever branch ran above.
                                gridControl2.DataSource = xpview3;
                                //
                                //
                                if (_FIRST_INIT_gridView2)
                                {
                                    // This setup runs only once, guarded by _FIRST_INIT_gridView2.
                                    // Later focus changes rebind the data but keep these column
                                    // settings, and any renamed property path makes these indexer
                                    // lookups fail.
                                    gridView2.Columns["Oid"].Visible = false;
                                    //
                                    #region Captions
                                    gridView2.Columns["obj.name"].Caption = "Наименование Объекта";
                                    gridView2.Columns["obj.description"].Caption = "Описание Объекта";
                                    gridView2.Columns["date"].Caption = "Дата";
                                    gridView2.Columns["obj.okei.Name"].Caption = "ЕИ";
                                    gridView2.Columns["obj.okei.Kod"].Caption = "Код ЕИ";
                                    gridView2.Columns["col_tek"].Caption = "Кол-во (тек. фин. год)";
                                    gridView2.Columns["col_1god"].Caption = "Кол-во (1й плановый год)";
                                    gridView2.Columns["col_2god"].Caption = "Кол-во (2й плановый год)";
                                    gridView2.Columns["col_posled"].Caption = "Кол-во (послед.годы)";
                                    #endregion
                                    //
                                    #region FixedWidth
                                    gridView2.Columns["date"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["col_tek"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["col_1god"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["col_2god"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["col_posled"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["obj.okei.Kod"].OptionsColumn.FixedWidth = true;
                                    gridView2.Columns["obj.okei.Name"].OptionsColumn.FixedWidth = true;
                                    #endregion
                                    //
                                    #region Width
                                    gridView2.Columns["obj.name"].Width = 100;
                                    gridView2.Columns["date"].Width = 60;
                                    gridView2.Columns["obj.description"].Width = 120;
                                    gridView2.Columns["obj.okei.Name"].Width = 60;
                                    gridView2.Columns["obj.okei.Kod"].Width = 60;
                                    gridView2.Columns["col_tek"].Width = 130;
                                    gridView2.Columns["col_1god"].Width = 140;
                                    gridView2.Columns["col_2god"].Width = 140;
                                    gridView2.Columns["col_posled"].Width = 130;
                                    #endregion
                                    // Dates are shown as day.month.two-digit year.
                                    gridView2.Columns["date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    gridView2.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";
                                    //
                                    _FIRST_INIT_gridView2 = false; // первичная инициализация колонок ВЫПОЛНЕНА
                                    //
                                }
                            }
                        }
                    }
                    // отключаемся
                    oSession.Disconnect();
                } // using
            } // try
            catch (Exception ex)
            {
                // This pattern repeats in every try/catch in this file: the message and stack
                // trace go to the debug log, only the message is shown, and the exception is not
                // rethrown, so the form stays usable.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            } // catch
        } // gridViewMain_FocusedRowChanged(...
        #endregion
        //
        #region ============== события TreeListCategory ==============
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            // -1 is passed to the edit form as the id when creating. After the dialog closes, an
            // IdDogovor of -1 is treated as nothing to refresh or focus.
            int id = -1;
            try
            {
                TreeListNode tln = null;
                tln = treeList1.FocusedNode;
                formEdit_Dogovor file = new formEdit_Dogovor(id);
                //
                file.Location = cls_App.GetStartPositionPoint(200, 150, file.Width, file.Height);
                file.ShowDialog();
                // The refresh runs only when the dialog reports success and a real id. Cancelling
                // leaves the journal untouched.
                if (file.FlagOK && (file.IdDogovor != -1))
                {
                    id = file.IdDogovor;
                    //
                    LoadCategory();
                    // Categories are reloaded and the category handler is called with null
                    // arguments before focus is set. Focusing last makes LocateByValue search the
                    // grid as it is after both calls.
                    treeListCategory_FocusedNodeChanged(null, null);
                    //
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            // метод вывода формы редактирования Контракта
            try
            {
                // Despite its name, idZakupka is a row handle, not an id. Negative handles (group
                // rows, no focus) open nothing.
                int idZakupka = gridView1.FocusedRowHandle;
                //
                if (idZakupka >= 0)
                {
                    // The Oid cell is unboxed straight to int, so the column must hold an int
                    // value for this row.
                    int id = (int)gridView1.GetRowCellValue(idZakupka, "Oid");
                    //
                    formEdit_Dogovor file = new formEdit_Dogovor(id);
                    //
                    if (flRead)
                        file.fl_readOnly = true;
                    //
                    file.Location = cls_App.GetStartPositionPoint(200, 150, file.Width, file.Height);
                    // With flRead set the dialog opens read-only, but a FlagOK result still
                    // triggers the same reload.
                    file.ShowDialog();
                    //
                    // если изменения на форме были то перезагружаем основную форму и устанавливаем идентификатор на ранее выбранное значение
                    if (file.FlagOK)
                    {
                        // The id returned by the dialog, not the one passed in, is focused after
                        // reload.
                        id = file.IdDogovor;
                        //
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                        //
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        } // simpleEdit_Click
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            // процедура удаления
            try
            {
                // Despite its name, idDogovor is a row handle. Only data rows (handle >= 0) can be
                // deleted.
                int idDogovor = gridView1.FocusedRowHandle;
                if (idDogovor >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(idDogovor, "Oid");
                    string Name = "";
                    // The label omits the date part when the Date cell is null, e.g. Name "Supply"
                    // and Number "12" give "Supply № 12".
                    if (gridView1.GetRowCellValue(idDogovor, "Date") != null)
                        Name = (string)gridView1.GetRowCellValue(idDogovor, "Name") + " № " + (string)gridView1.GetRowCellValue(idDogovor, "Number")
                            + " от " + ((DateTime)gridView1.GetRowCellValue(idDogovor, "Date")).ToShortDateString() + " г.";
                    else
                        Name = (string)gridView1.GetRowCellValue(idDogovor, "Name") + " № " + (string)gridView1.GetRowCellValue(idDogovor, "Number");
                    //
                    if (XtraMessageBox.Show("Действительно удалить Контракт: \"" + Name + "\"", " Сообщение"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bool fl_OK = false;
                        Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false);
                        using (ses)
                        {
                            // The second argument makes XPO read the contract from the data store
                            // rather than from the session cache.
                            set_Dogovor dog = ses.GetObjectByKey<set_Dogovor>(id, true);
                            //
                            if (dog != null)
                            {
                                // A contract linked to a purchase needs a second confirmation. On
                                // Yes the purchase's link and fl_dog flag are cleared and saved;
                                // on No the handler returns and nothing is deleted.
                                if (dog.Zakupka != null)
                                {
                                    if (XtraMessageBox.Show("Контракт создан на закупку. Удалить?", " Сообщение"
                                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        set_Zakupka zak = ses.GetObjectByKey<set_Zakupka>(dog.Zakupka.Oid);
                                        zak.Dogovor = null;
                                        zak.fl_dog = false;
                                        zak.Save();
                                    }
                                    else return;
                                }
                                //
                                if (dog.Kontragent != null)
                                {
                                    set_Kontragent kontr = ses.GetObjectByKey<set_Kontragent>(dog.Kontragent.Oid);
                                    kontr.Dogovors.Remove(dog);
                                    kontr.Save();
                                }
                                // 
                                while (dog.Documents.Count > 0)
                                {
                                    set_DogovorIsp dogIsp = ses.FindObject<set_DogovorIsp>(
                                        new BinaryOperator("dogovor", dog));
                                    dog.Documents.Remove(dogIsp);
                                    dogIsp.Delete();
                                }
                                //
                                dog.Delete();
                                //
                                fl_OK = true;
                            }
                            //
                            ses.Disconnect();
                        }
                        //
                        if (fl_OK)
                        {
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            //
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                        }
                    } // if (XtraMessageBox.Show
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        } // simpleDelete_Click
        #endregion
        //
        #region ============== события ToolMenu Main ==============
        private void btnMenuMainDogovorView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu items call the button handlers directly with null arguments, so menu and
            // button behave identically.
            simpleEdit_Click(null, null);
        }
        private void btnMenuMainDogovorAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleAdd_Click(null, null);
        }
        private void btnMenuMainDogovorDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleDelete_Click(null, null);
        }
        private void btnMenuMainMoveFromDogToKontr_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int CurRow = gridView1.FocusedRowHandle;
                if (CurRow >= 0)
                {
                    // The Kontragent cell of the focused contract row is unboxed to int and used
                    // as the id to focus in the counterparty view.
                    int Id_Kontr = (int)gridView1.GetRowCellValue(CurRow, "Kontragent");
                    formView_Kontragents file = new formView_Kontragents();
                    //
                    file.MdiParent = this.MdiParent;
                    this.Close();
                    file._focusId = Id_Kontr;
                    file.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void btnMenuMainMoveFromDogToZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int CurRow = gridView1.FocusedRowHandle;
                //
                if (CurRow >= 0)
                {
                    // The same pattern as the counterparty jump, using the contract's Zakupka cell
                    // as the id to focus in the purchases view.
                    int Id_Zakup = (int)gridView1.GetRowCellValue(CurRow, "Zakupka");
                    formView_Zakupki file = new formView_Zakupki();
                    //
                    file.MdiParent = this.MdiParent;
                    this.Close();
                    file._focusId = Id_Zakup;
                    file.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
        //
        #region ============== события ToolMenu1 ==============
        private void btnMenu1MoveToZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The id passed here is the Oid of the focused row in the objects grid
                // (gridView2), not the contract's purchase.
                int CurRow = gridView2.FocusedRowHandle;
                //
                if (CurRow >= 0)
                {
                    int id = (int)gridView2.GetRowCellValue(CurRow, "Oid");
                    formView_Zakupki file = new formView_Zakupki();
                    //
                    file.MdiParent = this.MdiParent;
                    this.Close();
                    file._focusId = id;
                    file.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void btnMenu1ZakView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // метод вывода формы редактирования Закупки
            try
            {
                // Both row handles are read up front. The object row must be a data row, and the
                // contract row is used to restore contract focus afterwards.
                int idZakupka = gridView2.FocusedRowHandle;
                int idDogovor = gridView1.FocusedRowHandle;
                //
                if (idZakupka >= 0)
                {
                    int id = (int)gridView2.GetRowCellValue(idZakupka, "Oid");
                    int Id_Dogovor = (int)gridView1.GetRowCellValue(idDogovor, "Oid");
                    //
                    formEdit_Zakupka file = new formEdit_Zakupka(id, false);
                    //
                    file.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, file.Width, file.Height);
                    // The dialog is placed near the mouse pointer, offset by 50 pixels up and
                    // left.
                    file.ShowDialog();
                    //
                    // если изменения на форме были то перезагружаем основную форму и устанавливаем идентификатор на ранее выбранное значение
                    if (file.FlagOK)
                    {
                        // Only a successful dialog replaces id with the id it reports. Otherwise
                        // the originally focused object Oid is searched for.
                        id = file.idZ;
                    }
                    //
                    treeListCategory_FocusedNodeChanged(null, null);
                    //
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", Id_Dogovor);
                    //
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        } // btnMenu1ZakView_ItemClick
        #endregion
        //
        #region ============== события GridView1 ==============
        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The row context menu appears only for right-clicks on rows and never in read-only
            // mode (flRead).
            if (e.MenuType == GridMenuType.Row && !flRead)
            {
                popupMenuMain.ShowPopup(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
        private void gridView2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row && !flRead)
            {
                popupMenu1.ShowPopup(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
        private void gridView3_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row && !flRead)
            {
                GridView view = sender as GridView;
                //
                id_doc = System.Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Oid"]));
                popupMenu2.ShowPopup(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a contract row works like the Edit button.
            simpleEdit_Click(null, null);
        }
        #endregion
        //
        #region ============== события GridView2 ==============
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            // метод вывода формы редактирования объекта закупки
            try
            {
                // This works like btnMenu1ZakView_ItemClick, except that the purchase dialog is
                // always opened read-only.
                int idZakupka = gridView2.FocusedRowHandle;
                int idDogovor = gridView1.FocusedRowHandle;
                //
                if (idZakupka >= 0)
                {
                    int id = (int)gridView2.GetRowCellValue(idZakupka, "Oid");
                    int Id_Dogovor = (int)gridView1.GetRowCellValue(idDogovor, "Oid");
                    //
                    formEdit_Zakupka file = new formEdit_Zakupka(id, false);
                    //
                    file.fl_readOnly = true;
                    //
                    file.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, file.Width, file.Height);
                    file.ShowDialog();
                    //
                    // если изменения на форме были то перезагружаем основную форму и устанавливаем идентификатор на ранее выбранное значение
                    if (file.FlagOK)
                    {
                        // Only a successful dialog replaces id with the id it reports. Otherwise
                        // the originally focused object Oid is searched for.
                        id = file.idZ;
                    }
                    //
                    treeListCategory_FocusedNodeChanged(null, null);
                    //
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", Id_Dogovor);
                    //
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
        //
        #region ============== РАСКРАСКА ==============
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void gridView1_GroupLevelStyle(object sender, GroupLevelStyleEventArgs e)
        {
            // раскраска группировок 
            try
            {
                GridView view = sender as GridView;
                // Every group level gets the same colour. The first FromArgb argument is alpha,
                // 105 of 255, so the grid background shows through.
                e.LevelAppearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.LevelAppearance.ForeColor = Color.DarkSlateGray;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void gridView1_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Setting Handled stops the grid's default drawing of this element, so only the
                // background painted here is shown for it.
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void gridView1_CustomDrawRowFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                // The row footer uses the same RGB as the group rows but alpha 25, so it is much
                // fainter than the view footer's 105.
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
        //
        #region ============ ИМПОРТ СМЕТ ===========
        private void btnImportSmeta_Click(object sender, EventArgs e)
        {
            try
            {
                // Two checks run before any thread is started. An empty SmetaDir setting and a
                // directory that does not exist both end with a message and no import.
                string pathDB = SOLRILIAGlobal.oApp.AppParam.SmetaDir;
                //
                if (pathDB == "")
                {
                    XtraMessageBox.Show("Не выбран путь базы данных!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //
                if (!Directory.Exists(pathDB))
                {
                    XtraMessageBox.Show("Путь к директории с базой данных не найден." + System.Environment.NewLine + "Выберите другой путь."
                        , " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //
                if ((SOLRILIAGlobal.oApp.AppWorkThread != null) && ((SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0))
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                //
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportDog));
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
        //
    } // class
} // namespace
