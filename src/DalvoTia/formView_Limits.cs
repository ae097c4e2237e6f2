/*
 * A Windows Forms MDI child that lists budget limit records (set_Limit) for the current user's
 * organisation, with a tree of years on the left and a grouped grid on the right. Load fills the
 * year tree through LoadCategory and then calls the tree's focus handler, which builds an XPView
 * filtered by year, organisation and the configured limit source and binds it to the grid. Two
 * flags coordinate the calls: _load_category makes the handler return early while the tree is
 * being rebuilt, and _FIRST_INIT_gridView1 makes the next grid build recreate and restyle the
 * columns. The add, edit and delete buttons open formEdit_Limit or delete through a fresh XPO
 * session, then reload the tree and the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;

namespace DalvoTia
{
    public partial class formView_Limits : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// _load_category is true while the tree is being rebuilt so the focus handler does
        /// nothing; _FIRST_INIT_gridView1 is true when the next grid build must regenerate columns
        /// and apply captions, widths, grouping and summaries.
        /// </summary>
        bool _load_category, _FIRST_INIT_gridView1;
        /// <summary>
        /// Oid of a limit row to focus after the first grid build; -1 means no row is focused.
        /// </summary>
        public int _focusId;
        /// <summary>
        /// True when the user's OrgsRead list contains their own organisation; the form then
        /// disables editing controls and opens the editor read-only.
        /// </summary>
        bool flRead;
        string xmlName = "";

        string folderData = "";
        string folder_tmp = "";

        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarButtonItem bNewGodZak;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem barBtnAddDog;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.BarButtonItem barBtnAddObj1;
        private DevExpress.XtraBars.BarButtonItem barBtnKont;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanZak;
        private DevExpress.XtraBars.BarButtonItem barBtnDelObj;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.BarButtonItem btnPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem bObosP;
        private DevExpress.XtraBars.BarButtonItem btnPlan;
        private DevExpress.XtraBars.BarButtonItem bObosPG;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbImport;
        private DevExpress.XtraEditors.DateEdit dDate2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.DateEdit dDate1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit cPeriod;
        private DevExpress.XtraEditors.SimpleButton bImport;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.XtraEditors.CheckButton cbSelect;
        private DevExpress.XtraEditors.SimpleButton bCalcLimits;
        private DevExpress.XtraEditors.SimpleButton bAllLimits;
        private DevExpress.XtraEditors.SimpleButton bIkz;
        private DevExpress.XtraEditors.SimpleButton bIkzPgPz;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _load_category starts true, so any focus event raised before Load runs is ignored by the
        /// handler.
        /// </summary>
        public formView_Limits()
        {
            InitializeComponent();
            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridView1 = false;
            flRead = false;
        }
        
        /// <summary>
        /// Registered with the MDI parent in Load; it rebuilds the year tree and then rebinds the
        /// grid, the same order Load uses.
        /// </summary>
        private void RefreshForm()
        {
            LoadCategory();
            // LoadCategory has just cleared _load_category and set _FIRST_INIT_gridView1, so this
            // call rebinds the grid with fresh columns for the "Все" node.
            this.treeListCategory_FocusedNodeChanged(null, null);
        }

        private void formView_Limits_Load(object sender, EventArgs e)
        {
            //запоминание метода обновления формы
            ((Form1)this.MdiParent).SetRefreshChildForm(RefreshForm);
            this.Location = cls_App.GetStartPositionPoint(0, 0, this.Width, this.Height);

            LoadCategory();
            
            gridView1.ColumnPanelRowHeight = 20;

            // LoadCategory already set this flag; it is set again so the first grid build creates
            // and styles the columns.
            _FIRST_INIT_gridView1 = true;
            treeListCategory_FocusedNodeChanged(null, null);

            // The period defaults to the start of the work year through the work date, e.g. work
            // date in March gives 1 January of that year to that March date.
            cPeriod.Checked = true;
            this.dDate2.EditValue = SOLRILIAGlobal.oApp.WorkDate;
            this.dDate1.EditValue = new DateTime(SOLRILIAGlobal.oApp.WorkDate.Year,1,1);

cbImport.Properties.Items.Clear();
cbImport.Properties.Items.Add("Импорт из Сметы");
cbImport.Properties.Items.Add("Импорт из Кристы");
cbImport.Properties.Items.Add("Импорт из УРМ");

            // A separate session is used only to read the current user and organisation, and it is
            // released in the finally block.
            DevExpress.Xpo.Session tmpSession = SOLRILIAGlobal.oXpo.Get_Session("");
            try
            {
                // ImportLimits picks the default import source: "smeta" selects 0, "krista"
                // selects 1, and any other value, including an empty one, selects 2, the third
                // item.
                if (SOLRILIAGlobal.oApp.AppParam.ImportLimits == "smeta") cbImport.SelectedIndex = 0;
                else if (SOLRILIAGlobal.oApp.AppParam.ImportLimits == "krista") cbImport.SelectedIndex = 1;
                else cbImport.SelectedIndex = 2; 

                //Ответственная служба по учету и контролю: тек.(ГРБС) сч
                if(SOLRILIAGlobal.oXpo.GetUserBySession(tmpSession).FlControl)
                {
                    cbImport.Properties.Items.Add("Импорт плановых показателей (по всем организациям)");
                    cbImport.Properties.Items.Add("Импорт объектов контроля из файла");
                    cbImport.SelectedIndex = 4;
                }

                set_Org myOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(tmpSession);

                // flRead is computed after the handler has already run once above, so the first
                // grid build uses the flag's earlier value. Later calls from a focus change or a
                // refresh use this value.
                if (SOLRILIAGlobal.oXpo.GetUserBySession(tmpSession).OrgsRead.IndexOf(myOrg) >= 0) flRead = true;
                else flRead = false;

                tmpSession.Disconnect();
            }
            finally
            {
                if (tmpSession != null) tmpSession.Dispose(); tmpSession = null;
            }

        }

        /// <summary>
        /// Rebuilds the year tree: one "Все" root followed by one node per distinct year found in
        /// the organisation's limits. It ends with "Все" focused and the grid marked for a full
        /// column rebuild.
        /// </summary>
        private void LoadCategory()
        {
            // Guards the focus handler against the focus and node changes made below; it is
            // cleared again even after a caught exception.
            _load_category = true;
            try
            {
                //Формирование источника -ссылки на категории справочника
                treeList1.Columns.Clear();
                // A single unbound column is recreated each time. Nodes are looked up and read by
                // its field name "Наименование" or by index 0.
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;
                treeList1.ClearNodes();

                using (Session tmpSession = SOLRILIAGlobal.oXpo.Get_Session(""))
                {
                    // The "Все" node is appended first, so Nodes[0] used below always refers to
                    // it.
                    treeList1.AppendNode(new object[] { "Все" }, -1, 0, 0, 0);

                    set_Org myOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(tmpSession);
                    // Only limits of the current organisation with a non-empty Year are read,
                    // newest year first, so the year nodes appear in descending order.
                    XPCollection<set_Limit> lims = new XPCollection<set_Limit>(tmpSession, CriteriaOperator.Parse("Org==? and !IsNullOrEmpty(Year)", myOrg), new SortProperty("Year", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (lims != null)
                    {
                        foreach (set_Limit lim in lims)
                            if (treeList1.FindNodeByFieldValue("Наименование", lim.Year.ToString()) == null)
                            {
                                treeList1.AppendNode(new object[] { lim.Year.ToString() }, -1, 0, 0, 0);
                            }
                    }
                    tmpSession.Disconnect();
                }
                // Focusing "Все" here does not reload the grid because _load_category is still
                // true; callers run the focus handler themselves afterwards.
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception exc)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);

            }

            _load_category = false;
            // Forces the next grid build to clear and regenerate columns, because the data source
            // shape may change between a DataTable and an XPView.
            _FIRST_INIT_gridView1 = true;
        }

        /// <summary>
        /// Binds the grid to the limits of the focused year. It is called directly with null
        /// arguments by Load, RefreshForm and the add, edit and delete handlers, so it reads the
        /// tree's FocusedNode instead of the event args.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
          
            if (_load_category) return;

            if (flRead)
            {
                this.simpleAdd.Enabled = false;
                this.simpleEdit.Enabled = false;
                this.simpleDelete.Enabled = false;
                this.cbSelect.Enabled = false;
                this.bImport.Enabled = false;
            }
            else
            {
                this.simpleAdd.Enabled = true;
                this.simpleEdit.Enabled = true;
                this.simpleDelete.Enabled = true;
                this.cbSelect.Enabled = true;
                this.bImport.Enabled = true;
            }
       
            // The grid is unbound first, so a failure below leaves an empty grid rather than stale
            // rows.
            gridControl1.DataSource = null;

            try
            {
                TreeListNode node = treeList1.FocusedNode;
                if (node != null)
                {
                    using (Session tmpSession = SOLRILIAGlobal.oXpo.Get_Session(""))
                    {
                        bAllLimits.Visible = true;
                        bIkz.Visible = true;
                        bIkzPgPz.Visible = true;

                        GroupOperator groupOperator = null;
                        CriteriaOperator cYear = null;
                        CriteriaOperator cindex = null;
                        set_Org myOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(tmpSession);
                        XPView view = null;

                        // A year condition is built only for a specific year node; for "Все" cYear
                        // stays null and the filter covers every year.
                        if ((string)node.GetValue(0) != "Все") cYear = new BinaryOperator("Year", (string)node.GetValue(0));

                        // LimitDefault chooses which rows count as the active limit source: Smeta
                        // rows have id_smeta set, Krista rows have id_krista set, and URM rows
                        // have neither. Any other value leaves cindex null.
                        switch (SOLRILIAGlobal.oApp.AppParam.LimitDefault)
                        {
                            case "smeta":
                                cindex = CriteriaOperator.Parse("id_smeta!=0");
                                break;
                            case "krista":
                                cindex = CriteriaOperator.Parse("id_krista!=0");
                                break;
                            case "urm":
                                cindex = CriteriaOperator.Parse("id_smeta==0 and id_krista==0");
                                break;
                        }

                        groupOperator = new GroupOperator(GroupOperatorType.And, cYear, new BinaryOperator("Org", myOrg),cindex);
                        // The view's unnamed expressions, the constant false and the KOSGU iif,
                        // are referenced later as "Column2" and "Column8", their 1-based positions
                        // in this list. Inserting or removing a property here shifts those names.
                        // Column2 acts as the per-row selection checkbox that delete reads.
                        view = new XPView(tmpSession, typeof(set_Limit), "Oid;false;Year;Kod.ved.Kod;Kod.rasd.Kod;Kod.csr.Kod;Kod.vid.Kod;iif(!ISNullOrEmpty(Kod.kosgu),Kod.kosgu.Kod,'');Summ;Kod.Oid", groupOperator);
                        view.Sorting = new SortingCollection(
                            new SortProperty("Year", DevExpress.Xpo.DB.SortingDirection.Descending),
                            new SortProperty("Kod.ved.Kod", DevExpress.Xpo.DB.SortingDirection.Ascending),
                            new SortProperty("Kod.rasd.Kod", DevExpress.Xpo.DB.SortingDirection.Ascending),
                            new SortProperty("Kod.csr.Kod", DevExpress.Xpo.DB.SortingDirection.Ascending),
                            new SortProperty("Kod.vid.Kod", DevExpress.Xpo.DB.SortingDirection.Ascending),
                            new SortProperty("Column8", DevExpress.Xpo.DB.SortingDirection.Ascending));

                        if (view != null)
                        {

                            // Columns are cleared only on a rebuild, so the grid regenerates them
                            // from the new source. On other calls the existing layout and user
                            // changes are kept.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns.Clear();
                            }

                            // Non-empty results are copied into a DataTable, which is what
                            // simpleDelete_Click casts DataSource to and what lets the Column2
                            // checkbox be edited. An empty result binds the view itself.
                            if (view.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(view);
                            else gridControl1.DataSource = view;


                            if (_FIRST_INIT_gridView1)
                            {
                                // The key columns stay in the source for locating and deleting
                                // rows but are hidden from the user.
                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["Kod.Oid"].Visible = false;

                                gridView1.Columns["Column2"].Caption = "!";
                                gridView1.Columns["Kod.ved.Kod"].Caption = "ГРБС";
                                gridView1.Columns["Kod.rasd.Kod"].Caption = "Р;Пр";
                                gridView1.Columns["Year"].Caption = "Год";
                                gridView1.Columns["Kod.csr.Kod"].Caption = "ЦСР";
                                gridView1.Columns["Kod.vid.Kod"].Caption = "ВР";
                                gridView1.Columns["Column8"].Caption = "КОСГУ";
                                gridView1.Columns["Summ"].Caption = "Сумма";

                                gridView1.Columns["Year"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Kod.ved.Kod"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Kod.rasd.Kod"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Kod.csr.Kod"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Kod.vid.Kod"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Column8"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["Summ"].OptionsColumn.FixedWidth = true;

                                gridView1.Columns["Year"].Width = 60;
                                gridView1.Columns["Kod.ved.Kod"].Width = 50;
                                gridView1.Columns["Kod.rasd.Kod"].Width = 60;
                                gridView1.Columns["Kod.csr.Kod"].Width = 100;
                                gridView1.Columns["Kod.vid.Kod"].Width = 50;
                                gridView1.Columns["Column8"].Width = 80;
                                gridView1.Columns["Summ"].Width = 160;

                                gridView1.Columns["Summ"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                gridView1.Columns["Summ"].DisplayFormat.FormatString = "{0:c2}"; 
                                // Grouping by Year plus the group summary below shows a per-year
                                // total of Summ in each group footer. The view footer shows the
                                // grand total.
                                gridView1.Columns["Year"].Group();

                                gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
                                GridGroupSummaryItem item_all = new GridGroupSummaryItem();
                                item_all.FieldName = "Summ";
                                item_all.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                item_all.ShowInGroupColumnFooter = gridView1.Columns["Summ"];
                                item_all.DisplayFormat = "{0:c2}";
                                gridView1.GroupSummary.Add(item_all);

                                gridView1.Columns["Summ"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                gridView1.Columns["Summ"].SummaryItem.DisplayFormat = "{0:c2}";
                                gridView1.OptionsView.ShowFooter = true;


                                gridView1.Columns["Year"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                gridView1.Columns["Kod.ved.Kod"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                gridView1.Columns["Kod.rasd.Kod"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                gridView1.Columns["Kod.csr.Kod"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                gridView1.Columns["Kod.vid.Kod"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                gridView1.Columns["Column8"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

                                // The view is editable only so the Column2 checkbox can be ticked;
                                // the loop below locks every other column.
                                gridView1.OptionsBehavior.Editable = true;

                                foreach (GridColumn col in gridView1.Columns)
                                    if (col.FieldName != "Column2") { col.OptionsColumn.ReadOnly = true; col.OptionsColumn.AllowEdit = false; }
                                    else col.OptionsColumn.ReadOnly = false;

                                gridView1.OptionsView.ColumnAutoWidth = false;

                                // Styling is applied once per rebuild; it stays off until
                                // LoadCategory sets the flag again.
                                _FIRST_INIT_gridView1 = false;

                                // Lets a caller preselect a row by Oid; LocateByValue returns the
                                // handle of the matching row.
                                if (_focusId != -1)
                                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);
                            }
                        }
                        gridView1.ExpandGroupRow(-1);
                        tmpSession.Disconnect();
                    }
                }
                // For a single year all groups are expanded, since there is only one year group.
                // For "Все" the groups keep their default state.
                if ((string)node.GetValue(0) != "Все") gridView1.ExpandAllGroups();
            }
            catch (Exception exc)
            {
                
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }
            _load_category = false;
        }

        /// <summary>
        /// Creates a new limit: the editor gets id -1, and when a year node is focused its year is
        /// passed as the default.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
 
            int id = -1;
            try
            {
                TreeListNode node = null;
                string god = "";

                node = treeList1.FocusedNode;
                if (node != null) god = (string)node.GetValue(0); else god = "";

                formEdit_Limit _edit = new formEdit_Limit(id);
                
                _edit.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, _edit.Width, _edit.Height);

                if (god != "Все") _edit._god = god;
                
                _edit.ShowDialog();

                // On success idZ holds the new record's Oid. The tree is rebuilt, because the
                // record may add a new year, and the grid is rebound to "Все". The new row is then
                // focused by Oid.
                if (_edit.FlagOK && (_edit.idZ != -1))
                {
                    id = _edit.idZ;

                    LoadCategory();

                    treeListCategory_FocusedNodeChanged(null, null);

                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                }
            }
            catch (Exception exc)
            {
                
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }

        }

        /// <summary>
        /// Opens the focused row in formEdit_Limit; negative handles, such as group rows, are
        /// skipped.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = gridView1.FocusedRowHandle;
                if (rowHandle >= 0)
                {
                    // The Oid column holds an int in both the DataTable and the view source, which
                    // the unboxing cast relies on.
                    int id = (int)gridView1.GetRowCellValue(rowHandle, "Oid");

                    formEdit_Limit _edit = new formEdit_Limit(id);

                    if (flRead) _edit.fl_readOnly = true;

                    _edit.Location = cls_App.GetStartPositionPoint(Cursor.Position.X-50, Cursor.Position.Y-50, _edit.Width, _edit.Height);
                    
                    _edit.ShowDialog();

                    // After a save the tree and grid are rebuilt from the store and the edited row
                    // is refocused by the Oid the editor reports.
                    if (_edit.FlagOK)
                    {
                        id = _edit.idZ;

                        LoadCategory();

                        treeListCategory_FocusedNodeChanged(null, null);

                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                    }
                }
            }
            catch (Exception exc)
            {
                
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }

        }

        /// <summary>
        /// Deletes either the focused row alone or every row whose Column2 checkbox is ticked. The
        /// batch path is taken as soon as one ticked row is found.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool fl = true;
                // This scan, and the batch loop below, read the grid source as a DataTable, the
                // shape bound only when the view returned rows.
                for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                    {
                        fl = false;
                        break;
                    }
                }

                if (fl)
                {
                    int rowHandle = gridView1.FocusedRowHandle;
                    if (rowHandle >= 0)
                    {
                        int id = (int)gridView1.GetRowCellValue(rowHandle, "Oid");

                        if (XtraMessageBox.Show("Действительно удалить? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bool flag = false;
                            using (Session tmpSession = SOLRILIAGlobal.oXpo.Get_Session(""))
                            {
                                // The record is reloaded from the store by its Oid, so a row
                                // already removed elsewhere yields null and nothing is deleted.
                                set_Limit tek = tmpSession.GetObjectByKey(typeof(set_Limit), id, true) as set_Limit;
                                if (tek != null) { tek.Delete(); flag = true; }

                                tmpSession.Disconnect();
                            }

                            if (flag)
                            {
                                // Only the tree is rebuilt, because removing a year's last limit
                                // removes its node. The grid row is then dropped locally without
                                // requerying the store.
                                LoadCategory();
                                gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            }
                        }
                    }
                }
                else
                {
                    // One session serves every checked row, so all deletions in this pass go
                    // through the same session.
                    using (Session tmpSession = SOLRILIAGlobal.oXpo.Get_Session(""))
                    {
                        string slist = "Действительно удалить выбранные позиции?";
                        if (XtraMessageBox.Show(slist, " Сообщение",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                                {
                                    set_Limit tek = tmpSession.GetObjectByKey(typeof(set_Limit), Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["Oid"]), true) as set_Limit;
                                    if (tek != null) 
                                    { 
                                        tek.Delete(); 
                                    }
                                }
                            }
                            // After the batch delete the tree and grid are both rebuilt, and
                            // select mode is switched off through cbSelect.
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            if (cbSelect.Checked) cbSelect.Checked = false;

                        }

                        tmpSession.Disconnect();
                    }
                }
            }
            catch (Exception exc)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Double-clicking a row goes through the Edit handler, so a read-only user gets a
        /// read-only editor here as well.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            simpleEdit_Click(null, null);
        }
    }
}
