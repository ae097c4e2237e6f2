/*
 * Shows the current organisation's notifications as a grid grouped by year, with a tree of years
 * on the left and, below the grid, the lots of the focused notification. Load backfills missing
 * years and reads the read-only flag, then LoadCategory builds the year tree and
 * treeListCategory_FocusedNodeChanged fills gridView1 from an XPView, with Summ_calc writing each
 * row's total and purchase codes into the bound DataTable. Focusing a data row makes
 * gridViewMain_FocusedRowChanged load that notification's lots into gridView2. The _load_category
 * flag mutes the tree and grid handlers while the tree is rebuilt, and the _FIRST_INIT flags make
 * column setup run once after each rebuild. Each database step opens its own session and
 * disconnects it at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DalvoTia
{
    public partial class formView_Notification : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True while LoadCategory rebuilds the tree; the focus handlers return at once when it is
        /// set, so the node changes made by ClearNodes, AppendNode and the FocusedNode assignment
        /// do not reload the grids halfway through.
        /// </summary>
        bool _load_category;
        /// <summary>
        /// When true, the next fill of gridView1 clears its columns and runs the full caption,
        /// width, format, grouping and summary setup, then sets it to false; LoadCategory sets it
        /// back to true.
        /// </summary>
        bool _FIRST_INIT_gridView1;
        /// <summary>
        /// Same role as the flag above, for the lot grid gridView2; it is first set to true by
        /// LoadCategory, not by the constructor.
        /// </summary>
        bool _FIRST_INIT_gridView2;

        /// <summary>
        /// Oid of the notification to focus after the first full column setup; -1 means no row is
        /// focused by key. It is public, so it can be set before the form loads.
        /// </summary>
        public int _focusId;

        /// <summary>
        /// True when the current user may only read the current organisation; it disables the
        /// delete and select-all buttons on every grid reload.
        /// </summary>
        bool flRead;

        //----------------------------------------------------------
        public formView_Notification()
        {
            InitializeComponent();

            // Starts muted so that no handler fires before Load has built the tree and worked out
            // flRead.
            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridView1 = false;
            flRead = false;
        }
        //---------------------------------------------------------- 

        private void RefreshForm()
        {
            // Registered with the MDI parent in Load so it can ask this form to reload; it
            // rebuilds the year tree and then refills the grid, which is the same pair of calls
            // used after a delete.
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }


        //---------------------------------------------------------- 
        private void formView_Notification_Load(object sender, EventArgs e)
        {
            ((Form1)(this.MdiParent)).SetRefreshChildForm(new RefreshChildForm(RefreshForm));
            // The form is maximised by the designer settings; this only sets the position used
            // when it is restored.
            this.Location = cls_App.GetStartPositionPoint(0, 0, this.Width, this.Height);
            this.LoadCategory();
            // Taller column headers leave room for the long captions, which the designer set to
            // wrap.
            gridView1.ColumnPanelRowHeight = 60;
            _FIRST_INIT_gridView1 = true;

            using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
            {
                set_Org oOrg0 = BVVGlobal.oXpo.GetOrgBySession(oSession0);

                // flRead is set before the first treeListCategory_FocusedNodeChanged call, so the
                // buttons reflect the read-only state from the start.
                if (BVVGlobal.oXpo.GetUserBySession(oSession0).OrgsRead.IndexOf(oOrg0) >= 0) flRead = true;
                else flRead = false;

                // The criterion has no org condition, so rows of any organisation whose year is
                // empty or zero get the year of their date_publish before the grid groups by year.
                XPCollection<set_Notification> oCollNotification = new XPCollection<set_Notification>(oSession0, CriteriaOperator.Parse("IsNullOrEmpty(year) or year==0"));
                foreach (set_Notification itemcNotification in oCollNotification)
                {
                    itemcNotification.year = itemcNotification.date_publish.Year;
                }
                // Saving only when the query found rows avoids a save call for an empty
                // collection.
                if (oCollNotification.Count > 0) oSession0.Save(oCollNotification);

                oSession0.Disconnect();
            }
            // Runs after flRead is known and after the backfill; LoadCategory has already cleared
            // _load_category, so this call is not muted.
            this.treeListCategory_FocusedNodeChanged(null, null);

        }
        //---------------------------------------------------------- 

        //-----------------------------------------------------------------
        private void LoadCategory()
        {
            // Set before any node is touched; it stays set until the end of the method, even when
            // the try block throws.
            _load_category = true;

            try
            {
                // The single tree column is recreated under the field name "Наименование", which
                // the duplicate check below searches by.
                treeList1.Columns.Clear();

                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;

                treeList1.ClearNodes();                
                    
                using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                {
                    // The "Все" node is always node 0; the grid handler treats that text as no
                    // year filter, and any other node text as a year.
                    treeList1.AppendNode(new object[] { "Все" }, -1);
           
                    set_Org oOrg0 = BVVGlobal.oXpo.GetOrgBySession(oSession0);
                    // Takes only this organisation's notifications that have a year, newest year
                    // first, so the tree nodes come out in descending year order.
                    XPCollection<set_Notification> coll = new XPCollection<set_Notification>(oSession0, CriteriaOperator.Parse("org==? and !IsNullOrEmpty(year)", oOrg0),
                                     new SortProperty("year", DevExpress.Xpo.DB.SortingDirection.Descending));

                    if (coll != null)
                    {
                        foreach (set_Notification itemcNotification in coll)
                        {
                            // A node is added only for a year not already in the tree, so several
                            // notifications of one year give a single node; for example, two
                            // notifications of one year and one of an earlier year give "Все" plus
                            // two year nodes, newest first.
                            if (treeList1.FindNodeByFieldValue("Наименование", itemcNotification.year.ToString()) == null)
                            {
                                treeList1.AppendNode(new object[] { itemcNotification.date_publish.Year.ToString() }, -1);
                            }

                        }
                    }

                    oSession0.Disconnect();
                }

                // Focusing "Все" happens while the handlers are muted, so the caller must fill the
                // grid itself, as Load, RefreshForm and the delete handler do.
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
            // Both first-init flags are raised again so the next fills rebuild the columns of both
            // grids against the new data source.
            this._load_category = false;
            _FIRST_INIT_gridView1 = true;
            _FIRST_INIT_gridView2 = true;
        } 


        private void treeListCategory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Ignores focus changes made by LoadCategory; callers invoke this method directly once
            // the tree is ready.
            if (_load_category) return;

            // Button state is refreshed on every reload so it always follows flRead.
            if (flRead)
            {
                this.simpleDelete.Enabled = false;
                this.cbSelect.Enabled = false;
            }
            else
            {
                this.simpleDelete.Enabled = true;
                this.cbSelect.Enabled = true;
            }

            // The grid is cleared first, so it stays empty if the query below throws.
            gridControl1.DataSource = null;

            try
            {
                TreeListNode node = treeList1.FocusedNode;
                if (node != null)
                {

                    using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                    {
                        DevExpress.Data.Filtering.GroupOperator opMain = null;
                        DevExpress.Data.Filtering.CriteriaOperator op = null;
                        set_Org oOrg0 = BVVGlobal.oXpo.GetOrgBySession(oSession0);
                        DevExpress.Xpo.XPView xpv = null;
                        

                        // For a year node the criterion compares year with the node text; for
                        // "Все" op stays null and no year condition is built.
                        if (((String)node.GetValue(0)) != "Все") op = new BinaryOperator("year", node.GetValue(0));

                        opMain = new DevExpress.Data.Filtering.GroupOperator(GroupOperatorType.And, op, new BinaryOperator("org", oOrg0));
                        // The constants false, '' and 0.0 become extra columns; the code addresses
                        // them by position as Column2 (select checkbox), Column6 (purchase codes)
                        // and Column8 (total), which Summ_calc and the checkbox handlers fill in
                        // later.
                        xpv = new DevExpress.Xpo.XPView(oSession0, typeof(set_Notification), "Oid;false;year;dateUpdate;date_publish;''" +
                            ";num_reestr_zak;0.0;num_vers;num_edit"
                          , opMain);
                        xpv.Sorting = new SortingCollection(new SortProperty("dateUpdate", DevExpress.Xpo.DB.SortingDirection.Descending));

                        if (xpv != null)
                        {
                            // Clearing the columns makes the grid create them afresh from the new
                            // data source before the setup below renames and formats them.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns.Clear();
                            }

                            // A DataTable is bound only when the view has rows; the delete, select
                            // and Summ_calc code casts DataSource to DataTable only after checking
                            // that the grid has rows.
                            if (xpv.Count > 0) gridControl1.DataSource = BVVGlobal.oXpo.XPViewToDataTable(xpv);
                            else gridControl1.DataSource = xpv;
                            gridView1.OptionsView.ColumnAutoWidth = false;

                            if (_FIRST_INIT_gridView1)
                            {

                                gridView1.Columns["Oid"].Visible = false;

                                ((DevExpress.XtraGrid.Columns.GridColumn)gridView1.Columns["Column2"]).Caption = "!";

                                //---------------------------------------------------------------------------------------------------------------------------------
                                gridView1.Columns["year"].Caption = "Год";
                                gridView1.Columns["dateUpdate"].Caption = "Дата обновления";
                                gridView1.Columns["date_publish"].Caption = "Дата размещения (планируемая или фактическая)";
                                gridView1.Columns["num_reestr_zak"].Caption = "Реестровый номер закупки";
                                gridView1.Columns["num_vers"].Caption = "Номер версии";
                                gridView1.Columns["num_edit"].Caption = "Номер редакции";
                                gridView1.Columns["Column8"].Caption = "Сумма";
                                gridView1.Columns["Column6"].Caption = "ИКЗ";

                                gridView1.Columns["year"].Width = 60;
                                gridView1.Columns["dateUpdate"].Width = 100;
                                gridView1.Columns["date_publish"].Width = 130;
                                gridView1.Columns["num_reestr_zak"].Width = 150;
                                gridView1.Columns["num_vers"].Width = 70;
                                gridView1.Columns["num_edit"].Width = 70;
                                gridView1.Columns["Column8"].Width = 100;
                                gridView1.Columns["Column6"].Width = 230;

                                gridView1.Columns["dateUpdate"].DisplayFormat.FormatType = FormatType.DateTime;
                                gridView1.Columns["dateUpdate"].DisplayFormat.FormatString = "dd.MM.yy";

                                gridView1.Columns["date_publish"].DisplayFormat.FormatType = FormatType.DateTime;
                                gridView1.Columns["date_publish"].DisplayFormat.FormatString = "dd.MM.yy";


                                gridView1.Columns["Column8"].DisplayFormat.FormatType = FormatType.Numeric;
                                gridView1.Columns["Column8"].DisplayFormat.FormatString = "{0:c2}";
                             
                                
                                // Grouping by year makes each year a group row; the "Все" node
                                // then shows one group per year.
                                gridView1.Columns["year"].Group();
                              
                                gridView1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;



                                // The group summary adds up Column8 within each year and shows it
                                // in that year's group footer under the total column.
                                GridGroupSummaryItem item1 = new GridGroupSummaryItem();
                                item1.FieldName = "Column8";
                                item1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                item1.ShowInGroupColumnFooter = gridView1.Columns["Column8"];
                                item1.DisplayFormat = "{0:c2}";
                                gridView1.GroupSummary.Add(item1);

                                // The column summary gives a grand total of Column8 in the view
                                // footer, which the next lines turn on.
                                gridView1.Columns["Column8"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                gridView1.Columns["Column8"].SummaryItem.DisplayFormat = "{0:c2}";

                                gridView1.OptionsView.ShowFooter = true;



                                gridView1.Columns["year"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                gridView1.Columns["num_reestr_zak"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;                        

                                // The view is editable so the checkbox can be ticked; the loop
                                // below locks every other column.
                                gridView1.OptionsBehavior.Editable = true;

                                // Only Column2, the select checkbox, stays editable; every other
                                // column is both read-only and barred from editing.
                                foreach (GridColumn c in gridView1.Columns)
                                {
                                    if (c.FieldName != "Column2")
                                    {
                                        c.OptionsColumn.ReadOnly = true;
                                        c.OptionsColumn.AllowEdit = false;
                                    }
                                    else c.OptionsColumn.ReadOnly = false;
                                }
                                // Totals and purchase codes are filled into the DataTable after
                                // the columns are configured. They cover only the rows just
                                // loaded; later loads fill them after this block.
                                this.Summ_calc();

                                gridView1.OptionsView.ColumnAutoWidth = false;
                                _FIRST_INIT_gridView1 = false;

                                // LocateByValue finds the row handle of the row whose Oid equals
                                // _focusId, so a caller can open the form on a given notification.
                                if (_focusId != -1) gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);
                            } 
                            else this.Summ_calc();
                        }


                        // -1 is the handle of the first group row, so the newest year's group is
                        // opened even on the "Все" node.
                        gridView1.ExpandGroupRow(-1);  

                        oSession0.Disconnect();
                    }

                }

                // With a year node there is only one group, and this opens it.
                if (((String)node.GetValue(0)) != "Все") gridView1.ExpandAllGroups();

            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }

            // Cleared again here so a failed reload cannot leave the handlers muted.
            this._load_category = false;
        }
     //--------------------------------------------- 



        private void gridViewMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focus changes made while the tree is rebuilt do not load lots.
            if (_load_category) return;

            // The lot grid is emptied first, so it stays empty when a group row is focused or the
            // query fails.
            gridControl2.DataSource = null;  

            try
            {
                int Notification_Oid = -1;

                // Group rows have negative handles, so only a focused data row gives an Oid;
                // otherwise Notification_Oid stays -1 and no lots are loaded.
                int rh = gridView1.FocusedRowHandle;
                if ((rh >= 0) && (gridView1.GetRow(rh) != null)) Notification_Oid = (int)(gridView1.GetRowCellValue(rh, "Oid"));

                using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                {
                    DevExpress.Data.Filtering.GroupOperator opMain = null;

                    if (Notification_Oid != -1)
                    {                    
                            // The notification object is needed because the lot criterion compares
                            // the notification reference, together with the current organisation.
                            set_Notification oNotification = oSession0.FindObject<set_Notification>(new BinaryOperator("Oid", Notification_Oid), false);
                            set_Org oOrg0 = BVVGlobal.oXpo.GetOrgBySession(oSession0);

                            opMain = new DevExpress.Data.Filtering.GroupOperator(GroupOperatorType.And, new BinaryOperator("notification", oNotification), new BinaryOperator("org", oOrg0));
                            // Only the lot number, purchase code and maximum price are shown; Oid
                            // is loaded but hidden below.
                            string PropertiesView = "Oid;num;ikz;maxPrice";

                            DevExpress.Xpo.XPView xpv = new DevExpress.Xpo.XPView(oSession0, typeof(set_Lot), PropertiesView, opMain);

                            if (xpv != null)
                            {
                                // As for gridView1, the columns are rebuilt only on the first fill
                                // after LoadCategory.
                                if (_FIRST_INIT_gridView2)
                                {
                                    gridView2.Columns.Clear();
                                }

                                if (xpv.Count > 0) gridControl2.DataSource = BVVGlobal.oXpo.XPViewToDataTable(xpv);
                                else gridControl2.DataSource = xpv;
                                gridControl2.DataSource = xpv;
                                gridView2.OptionsView.ColumnAutoWidth = false;

                                if (_FIRST_INIT_gridView2)
                                {

                                    // The column setup addresses the lot columns by the property
                                    // names listed in PropertiesView.
                                    gridView2.Columns["Oid"].Visible = false;
                                    //---------------------------------------------------------------------------------------------------------------------------------

                                    gridView2.Columns["num"].Caption = "Номер лота";
                                    gridView2.Columns["ikz"].Caption = "ИКЗ";
                                    gridView2.Columns["maxPrice"].Caption = "Сумма";

                                    gridView2.Columns["num"].Width = 80;
                                    gridView2.Columns["ikz"].Width = 250;
                                    gridView2.Columns["maxPrice"].Width = 150;

                                    gridView2.Columns["maxPrice"].DisplayFormat.FormatType = FormatType.Numeric;
                                    gridView2.Columns["maxPrice"].DisplayFormat.FormatString = "{0:c2}";

                                    // Later row changes keep these column settings and only swap
                                    // the data source.
                                    _FIRST_INIT_gridView2 = false;
                                }
                            }


                    }

                    oSession0.Disconnect();
                }
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }
        //--------------------------------------------- 

        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows the DataSource may be the XPView rather than a DataTable, so
                // nothing below runs.
                if (gridView1.RowCount > 0)
                {
                    // flFind stays true only when no row has its Column2 checkbox ticked; in that
                    // case only the focused row is deleted.
                    bool flFind = true;
                    for (int gv = 0; gv < ((DataTable)(gridControl1.DataSource)).Rows.Count; gv++)
                    {
                        if (System.Convert.ToBoolean(((DataTable)(gridControl1.DataSource)).Rows[gv]["Column2"]))
                        {
                            flFind = false;
                            break;
                        }
                    }

                    int rh0;
                    int Notification_Oid = -1;
                    if (flFind)
                    {
                        // A group row or no focus gives a negative handle and the click does
                        // nothing.
                        rh0 = gridView1.FocusedRowHandle;
                        if (rh0 >= 0)
                        {
                            Notification_Oid = (int)(gridView1.GetRowCellValue(rh0, "Oid"));
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The default button is No, so pressing Enter does not delete.
                    if (XtraMessageBox.Show("Действительно удалить? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bool FlagRefresh = false;
                        
                        using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                        {

                            if (flFind)
                            {
                                // The true argument makes XPO reload the object from the database
                                // rather than reuse a cached copy.
                                set_Notification oNotification = oSession0.GetObjectByKey<set_Notification>(Notification_Oid, true);
                                if (oNotification != null)
                                {
                                    int cL = oNotification.Lots.Count;
                                    // Each pass takes Lots[0] because removing an item shifts the
                                    // rest down; with three lots, cL is 3 and three passes empty
                                    // the collection, while indexing by i would skip every other
                                    // lot.
                                    for (int i = 0; i < cL; i++)
                                    {
                                        set_Lot oSumm = oNotification.Lots[0];
                                        oNotification.Lots.Remove(oSumm);
                                        oSumm.Delete();
                                    }

                                    // The notification is deleted only after its lots.
                                    oNotification.Delete();
                                    FlagRefresh = true;
                                }
                            }
                            else
                            {
                                string reportName = "Действительно удалить выбранные позиции?";



                                // Deleting the ticked rows asks for a second confirmation with its
                                // own text; answering No leaves FlagRefresh false and nothing is
                                // reloaded.
                                if (XtraMessageBox.Show(reportName, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    // Every DataTable row with a ticked Column2 is deleted the
                                    // same way as the single row above, lots first.
                                    for (int gv = 0; gv < ((DataTable)(gridControl1.DataSource)).Rows.Count; gv++)
                                    {
                                        if (System.Convert.ToBoolean(((DataTable)(gridControl1.DataSource)).Rows[gv]["Column2"]))
                                        {
                                            set_Notification oNotification = oSession0.GetObjectByKey<set_Notification>(System.Convert.ToInt32(((DataTable)(gridControl1.DataSource)).Rows[gv]["Oid"]), true);
                                            if (oNotification != null)
                                            {
                                                int cL = oNotification.Lots.Count;
                                                for (int i = 0; i < cL; i++)
                                                {
                                                    set_Lot oSumm = oNotification.Lots[0];
                                                    oNotification.Lots.Remove(oSumm);
                                                    oSumm.Delete();
                                                }

                                                oNotification.Delete();
                                            }
                                        }
                                    }

                                     FlagRefresh = true;

                                    // Unticking the select-all button runs its handler, which
                                    // clears every Column2 flag in the current table before the
                                    // reload.
                                    if (cbSelect.Checked) cbSelect.Checked = false;
                                }
                            }

                            oSession0.Disconnect();

                            // After a delete the year tree is rebuilt, since a year may have lost
                            // its last notification, and the grid is refilled.
                            if (FlagRefresh)
                            {
                                LoadCategory();
                                treeListCategory_FocusedNodeChanged(null, null);
                            }
                            
                        }
                    }
                }
                 
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }

        }

        private void gridView1_GroupLevelStyle(object sender, DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Every group level gets the same semi-transparent green background, with alpha
                // 105 out of 255.
                e.LevelAppearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.LevelAppearance.ForeColor = Color.DarkSlateGray;
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }

        private void gridView1_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Handled skips the default background of the view footer; only the colour set
                // here is painted over its bounds.
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }

        private void gridView1_CustomDrawRowFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                // Group footers use the same green at alpha 25, lighter than the view footer's
                // 105.
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }

        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session oSession0 = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The find panel searches the rows of gridView1 that are shown.
                    if (chFind.Checked)
                    {
                        gridView1.ShowFindPanel();
                    }
                    else
                    {
                        gridView1.HideFindPanel();
                    }

                    oSession0.Disconnect();
                }

            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }

        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session oSession0 = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The auto-filter row follows the toggle button.
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    oSession0.Disconnect();
                }
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }
        }

        private void cbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The year to tick comes from the tree node, or from the focused row when "Все" is
                // selected.
                TreeListNode node = treeList1.FocusedNode;
                if (node != null)
                {
                    if (this.gridView1.RowCount > 0)
                    {
                        using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                        {
                            if (cbSelect.Checked)
                            {
                                string pp = "";

                                // With a year node, every row in the grid already has that year,
                                // so all of them are ticked.
                                if (((String)node.GetValue(0)) != "Все") pp = ((String)node.GetValue(0)).ToString();
                                else
                                {
                                     // On "Все" a focused data row gives its own year, so every
                                     // notification of that year is ticked.
                                     if (gridView1.FocusedRowHandle >= 0)
                                     {
                                         pp = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "year").ToString();
                                     }
                                     else
                                     {
                                         // A group row has a negative handle; its group value is
                                         // the year, and the group is opened so the ticked rows
                                         // are visible.
                                         pp = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["year"]).ToString();
                                         gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                                     }
                                }

                                // The year is compared as text with each row's year, so only rows
                                // whose year prints the same are ticked.
                                if (pp != "")
                                {
                                    for (int gv = 0; gv < ((DataTable)(gridControl1.DataSource)).Rows.Count; gv++)
                                    {
                                        if (pp == ((DataTable)(gridControl1.DataSource)).Rows[gv]["year"].ToString()) ((DataTable)(gridControl1.DataSource)).Rows[gv]["Column2"] = true;
                                    }
                                }

                            }
                            else
                            {
                                // Unticking the button clears the flag on every row, not only on
                                // the rows of one year.
                                for (int gv = 0; gv < ((DataTable)(gridControl1.DataSource)).Rows.Count; gv++)
                                {
                                    ((DataTable)(gridControl1.DataSource)).Rows[gv]["Column2"] = false;
                                }

                            }
                            oSession0.Disconnect();
                        }

                    }
                }
            }
            catch (Exception eee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                XtraMessageBox.Show(eee.Message);
            }

        }

        /// <summary>
        /// Writes into Column8 the sum of maxPrice over the notification's lots, and into Column6
        /// their purchase codes joined by "; ".
        /// </summary>
        private void Summ_calc()
        { 
             try
             {
                // With no rows the DataSource may be the XPView, which cannot be cast to
                // DataTable.
                if (gridView1.RowCount > 0)
                {
                    using (Session oSession0 = BVVGlobal.oXpo.Get_Session("", false))
                    {
                        for (int i = 0; i < ((DataTable)(gridControl1.DataSource)).Rows.Count; i++)
                        {                        
                            // Each row's Oid is used to load its notification so its lots can be
                            // read.
                            set_Notification oNotification = oSession0.GetObjectByKey<set_Notification>((System.Convert.ToInt32(((DataTable)(gridControl1.DataSource)).Rows[i]["Oid"])));
                            double ss = 0;
                            string ikz = "";
                            // Lots with maxPrice 100 and 250.5 and codes A and B give 350.5 and
                            // "A; B"; a notification with no lots gets 0 and an empty string.
                            foreach (set_Lot oc in oNotification.Lots)
                            {
                                ss += oc.maxPrice;
                                if (ikz == "") ikz = oc.ikz;
                                else ikz = ikz + "; " + oc.ikz;
                            }
                            ((DataTable)(gridControl1.DataSource)).Rows[i]["Column8"] = ss;
                            ((DataTable)(gridControl1.DataSource)).Rows[i]["Column6"] = ikz;
                        }

                        // Any exception, in this loop or above, stops the fill at that row and is
                        // logged and shown in the catch below.
                        oSession0.Disconnect();
                    }
                }
             }
             catch (Exception eee)
             {
                 BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", eee.Message, eee.StackTrace));
                 XtraMessageBox.Show(eee.Message);
             }
        }

    }
}
