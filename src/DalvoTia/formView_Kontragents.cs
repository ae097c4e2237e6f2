/*
 * Shows an MDI child window for browsing counterparties (set_Kontragent) by category, with the
 * focused one's details and contracts, and for editing, deleting or bulk-importing them through
 * XPO sessions. Control flows from the category tree to the main grid to the detail panel. A focus
 * change in the tree rebuilds gridView1 from an XPView, and a focus change in gridView1 refills
 * the text boxes and gridView2. The _load_category flag mutes both handlers while the tree is
 * rebuilt, and the two _FIRST_INIT flags decide when grid columns are cleared and reconfigured.
 * Edit and delete actions open dialogs, then re-run the tree handler and refocus rows by Oid,
 * while the Excel import runs on a background thread and posts its progress and the final reload
 * back with BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoTia
{
    /// <summary>
    /// Grid rows carry only Oid values and display fields, so each handler re-fetches the entities
    /// it needs by Oid in a session of its own. It disconnects that session before the using block
    /// disposes it.
    /// </summary>
    public class formView_Kontragents : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// While true, the tree and main-grid focus handlers return at once. It starts true so that
        /// focus events raised before the first LoadCategory are ignored, and LoadCategory and the
        /// tree handler set it back to false when they finish.
        /// </summary>
        private bool _load_category = false;
        /// <summary>
        /// When true, the next tree-focus pass clears gridView1's columns and reapplies editors,
        /// captions, widths and read-only rules, then sets the flag to false. LoadCategory sets it
        /// to true, so every tree reload rebuilds the main grid's layout once.
        /// </summary>
        private bool _FIRST_INIT_gridViewMain = false;
        /// <summary>
        /// Same role as the flag above, for gridView2 and the contract columns configured in
        /// gridViewMain_FocusedRowChanged.
        /// </summary>
        private bool _FIRST_INIT_gridView2 = false;

        /// <summary>
        /// Oid of a counterparty to focus after the first grid build; -1 means none. It is public
        /// so another form can set it before showing this one, the same way this form sets _focusId
        /// on formView_Zakupki and formView_Dogovors.
        /// </summary>
        public int _focusId = -1;
        /// <summary>
        /// Full path picked in ImportExcel_Click. It is written on the UI thread before the worker
        /// thread starts, and ImportExcel reads it on that worker.
        /// </summary>
        public string xlsName;

        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDogovor;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.BarButtonItem barBtnViewDog;
        private DevExpress.XtraBars.BarButtonItem barBtnMoveToDog;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barBtnViewZak;
        private DevExpress.XtraBars.BarButtonItem barBtnMoveToZak;
        private DevExpress.XtraBars.BarButtonItem barBtnAddDog1;
        private DevExpress.XtraBars.BarButtonItem barBtnDelDog;
        private DevExpress.XtraBars.BarButtonItem barBtnAddDog;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton bImportExcel;
        private DevExpress.XtraEditors.CheckButton cbSelect;
        /// <summary>
        /// Container that owns the image collection, both popup menus and the bar manager created
        /// in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public formView_Kontragents()
        {
            InitializeComponent();

            // The flags are set after InitializeComponent has wired the tree's FocusedNodeChanged
            // event, so that handler stays muted until the Load handler's LoadCategory finishes.
            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridViewMain = false;
            _FIRST_INIT_gridView2 = false;

        }

        /// <summary>
        /// Callback registered with the MDI parent. It rebuilds the category tree and then runs the
        /// tree handler explicitly, because LoadCategory ignores the focus events it raises itself;
        /// afterwards the first node is focused and the list is reloaded for it.
        /// </summary>
        private void RefreshForm()
        {
            // категории контрагента
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Registers RefreshForm with the parent window, builds the tree, fills both popup menus
        /// from the bar manager's categories, then loads the grid for the focused node. MdiParent
        /// must be a Form1: the as-cast otherwise yields null and the first call throws, outside
        /// any try block.
        /// </summary>
        private void formView_Kontragents_Load(object sender, EventArgs e)
        {
            (base.MdiParent as Form1).SetRefreshChildForm(this.RefreshForm);
            // категории контрагента
            LoadCategory();
            // права доступа
            int CountItemLinks = -1;
            DevExpress.XtraBars.BarItem bar;
            // The menu is rebuilt from scratch: ClearLinks drops any existing links, then each
            // item of the named category is added in index order.
            popupMenuMain.ClearLinks();
            CountItemLinks = barManager1.Categories["Kontragent"].GetItemCount();
            if (CountItemLinks > 0)
            {
                for (int i = 0; i < CountItemLinks; i++)
                {
                    bool oPlusDelimitter = false;

                    bar = (DevExpress.XtraBars.BarItem)barManager1.Categories["Kontragent"].GetItem(i);
                    // A non-null Tag marks an item that starts a new group. The second argument to
                    // ItemLinks.Add is the begin-group flag, which draws a separator before that
                    // link.
                    if (bar.Tag != null)
                        oPlusDelimitter = true;

                    popupMenuMain.ItemLinks.Add(bar, oPlusDelimitter);
                }
            }
            // Same procedure for the contract grid's menu, using the KontragentDogovor category.
            popupMenu1.ClearLinks();
            CountItemLinks = barManager1.Categories["KontragentDogovor"].GetItemCount();
            if (CountItemLinks > 0)
            {
                for (int i = 0; i < CountItemLinks; i++)
                {
                    bool oPlusDelimitter = false;

                    bar = (DevExpress.XtraBars.BarItem)barManager1.Categories["KontragentDogovor"].GetItem(i);
                    if (bar.Tag != null)
                        oPlusDelimitter = true;

                    popupMenu1.ItemLinks.Add(bar, oPlusDelimitter);
                }
            }

            // Makes sure the explicit tree-handler call below performs the full column setup for
            // gridView1.
            _FIRST_INIT_gridViewMain = true;

            // Called directly because the focus change made inside LoadCategory happened while
            // _load_category was true and was ignored.
            treeListCategory_FocusedNodeChanged(null, null);

        }

        #region *** Категории Контрагента ***
        /// <summary>
        /// Rebuilds the category tree: first one in-memory '* Все' node, then one node per
        /// set_CategoryKontragent in the database. Each node stores the entity itself in column 0,
        /// with its ImageIndex as both image and selected image. The method then focuses the first
        /// node and re-arms both _FIRST_INIT flags. An exception is logged and shown, and the flags
        /// are still reset because those assignments follow the catch.
        /// </summary>
        private void LoadCategory()
        {
            // Set before AppendNode and the FocusedNode assignment, so the FocusedNodeChanged
            // events they cause return early in treeListCategory_FocusedNodeChanged.
            _load_category = true;

            try
            {
                // категории контрактов
                treeList1.Columns.Clear();
                // The designer's column is replaced by a fresh one. Every node stores its value at
                // index 0, which is what the handlers read back with GetValue(0).
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;
                treeList1.ClearNodes();

                using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    this.treeList1.SelectImageList = cls_App.ImgCol.imageCollectionCategoryKontragent;

                    set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(Session);

                    // The '* Все' node holds a set_CategoryKontragent built only in memory as the
                    // tree value. The tree handler reads its Oid the same way as for any other
                    // node.
                    treeList1.AppendNode(new object[] { new set_CategoryKontragent { Name = "* Все", FullName = "* Все", Index = 0, ImageIndex = 0 } }, -1, 0, 0, 0);      // признак - создание договоров

                    // The XPCollection has no filter or sort, so every stored category is appended
                    // in the order the session returns them.
                    DevExpress.Xpo.XPCollection<set_CategoryKontragent> t = new DevExpress.Xpo.XPCollection<set_CategoryKontragent>(Session);
                    if (t != null)
                    {
                        foreach (set_CategoryKontragent oT in t)
                        {
                            treeList1.AppendNode(new object[] { oT }, -1, oT.ImageIndex, oT.ImageIndex, 0);
                        }
                    }
                    // Disconnect releases the session's connection before the using block disposes
                    // it; the same pair closes each session in this form.
                    Session.Disconnect();
                }

                // Makes node 0 ('* Все') the node that the explicit refresh calls read; the event
                // this assignment raises is swallowed by the flag.
                treeList1.FocusedNode = treeList1.Nodes[0];

            }
            catch (Exception ex)
            {
                // Errors are written to the debug log with their stack trace and shown in a
                // message box; execution then continues after the catch.
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // Reset only here, after the tree is complete; from now on tree and grid focus changes
            // reach their handlers.
            _load_category = false;

            // Both grids rebuild their columns and combo editors on their next fill, because the
            // stored categories may have changed.
            _FIRST_INIT_gridViewMain = true;
            _FIRST_INIT_gridView2 = true;
        }
        #endregion

        #region *** Контрагенты ***
        /// <summary>
        /// Reloads gridView1 with the counterparties of the focused node's category, ordered by
        /// Name. It is both the tree's event handler and the common refresh entry point that other
        /// handlers call with null arguments after each edit; it never reads its parameters. On the
        /// first pass after a reload it also configures columns and in-cell editors, and it always
        /// ends by refilling the detail panel through gridViewMain_FocusedRowChanged.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (_load_category)
                return;

            // Detaching the old source first means a failed query leaves an empty grid instead of
            // stale rows.
            this.gridControl1.DataSource = null;

            try
            {
                // With no focused node the grid stays unbound.
                DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListNode = treeList1.FocusedNode;
                if (oTreeListNode != null)
                {
                    using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        DevExpress.Data.Filtering.GroupOperator oGroupOperator = null;
                        DevExpress.Data.Filtering.CriteriaOperator oCriteriaOperator = null;

                        set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(Session);

                        int Id = -1;
                        // Column 0 of every node holds a set_CategoryKontragent, so the cast also
                        // holds for the '* Все' node. A category condition is built only when the
                        // Oid differs from -1. It compares the CategoryKontragent reference with
                        // the category re-read from the database (the true argument) in this
                        // session, rather than with the node's object from LoadCategory's disposed
                        // session.
                        Id = ((set_CategoryKontragent)oTreeListNode.GetValue(0)).Oid;
                        if (Id != -1)
                            oCriteriaOperator = new DevExpress.Data.Filtering.BinaryOperator("CategoryKontragent", Session.GetObjectByKey<set_CategoryKontragent>(Id, true));

                        // Wraps the single category condition in an And group, which is the filter
                        // passed to the XPView below.
                        oGroupOperator = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And,
                            new DevExpress.Data.Filtering.CriteriaOperator[] {
                                oCriteriaOperator
                            });


                        // Property list: Oid, then a constant false in second position, which the
                        // code below treats as the column named Column2 (the per-row selection
                        // mark). Next come each reference property paired with its Name, then the
                        // plain fields, whose paths are used as FieldName in the setup block.
                        DevExpress.Xpo.XPView oXPView = new DevExpress.Xpo.XPView(Session,

                            typeof(set_Kontragent),

                            // поля таблицы
                            "Oid;false;" +
                            "CategoryKontragent;CategoryKontragent.Name;" +
                            "TypeKontragent;TypeKontragent.Name;" +
                            "Name;INN;AdresU;AdresE;Phone;RukFIO;GbFIO;Comment",

                            oGroupOperator);
                        // Rows are ordered by Name ascending.
                        oXPView.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
                        if (oXPView != null)
                        {
                            // Auto-width is off so the fixed pixel widths assigned below hold, and
                            // the grid scrolls horizontally instead of squeezing the columns.
                            this.gridView1.OptionsView.ColumnAutoWidth = false;

                            // Clearing before binding lets the grid create its columns from the
                            // new source's fields, which the setup block then looks up by name.
                            if (this._FIRST_INIT_gridViewMain)
                            {
                                this.gridView1.Columns.Clear();
                            }

                            // A non-empty view is copied into a DataTable whose Column2 cells can
                            // be toggled, and simpleDelete_Click and cbSelect_CheckedChanged cast
                            // the source back to DataTable. An empty result is bound as the XPView
                            // itself.
                            if (oXPView.Count > 0)
                                this.gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(oXPView);
                            else
                                this.gridControl1.DataSource = oXPView;

                            // One-time setup: attach the image combo editors, hide Oid, set
                            // captions and widths, and make every column except Column2 read-only.
                            if (this._FIRST_INIT_gridViewMain)
                            {
                                // ComboBox для категорий Контрагентов
                                DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ImageComboBoxEdit_CategoryKon = this.gridControl1.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                                ImageComboBoxEdit_CategoryKon.SmallImages = cls_App.ImgCol.imageCollectionCategoryKontragent;

                                // Items are keyed by category Oid with the category's image index,
                                // so a cell shows the icon whose Oid equals the cell value.
                                DevExpress.Xpo.XPCollection<set_CategoryKontragent> oT = new DevExpress.Xpo.XPCollection<set_CategoryKontragent>(Session);
                                foreach (set_CategoryKontragent item in oT)

                                    ImageComboBoxEdit_CategoryKon.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Name, item.Oid, item.ImageIndex));

                                // The category and type reference columns are 20 px icon columns
                                // with the header '!', so the glyph is centred.
                                ImageComboBoxEdit_CategoryKon.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                                this.gridView1.Columns["CategoryKontragent"].ColumnEdit = ImageComboBoxEdit_CategoryKon;

                                // ComboBox для типов Контрагентов
                                DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ImageComboBoxEdit_TKon = this.gridControl1.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                                ImageComboBoxEdit_TKon.SmallImages = cls_App.ImgCol.imageCollectionTypeKontragent;

                                // Same pattern for counterparty types, using the type image
                                // collection.
                                DevExpress.Xpo.XPCollection<set_TypeKontragent> k = new DevExpress.Xpo.XPCollection<set_TypeKontragent>(Session);
                                foreach (set_TypeKontragent item in k)
                                    ImageComboBoxEdit_TKon.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Name, item.Oid, item.ImageIndex));

                                ImageComboBoxEdit_TKon.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                                this.gridView1.Columns["TypeKontragent"].ColumnEdit = ImageComboBoxEdit_TKon;


                                // Oid stays in the source for GetRowCellValue and LocateByValue
                                // lookups but is not shown.
                                this.gridView1.Columns["Oid"].Visible = false;
                                    this.gridView1.Columns["Column2"].Caption = "!";
                                    this.gridView1.Columns["Column2"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                this.gridView1.Columns["CategoryKontragent"].Caption = "!";
                                this.gridView1.Columns["CategoryKontragent"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                this.gridView1.Columns["CategoryKontragent.Name"].Caption = "Категория";
                                this.gridView1.Columns["TypeKontragent"].Caption = "!";
                                this.gridView1.Columns["TypeKontragent"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                this.gridView1.Columns["TypeKontragent.Name"].Caption = "Тип";
                                this.gridView1.Columns["Name"].Caption = "Название";
                                this.gridView1.Columns["INN"].Caption = "ИНН";
                                this.gridView1.Columns["AdresU"].Caption = "Адрес";
                                this.gridView1.Columns["AdresE"].Caption = "Эл. почта";
                                this.gridView1.Columns["Phone"].Caption = "Телефоны";
                                this.gridView1.Columns["RukFIO"].Caption = "Руководитель";
                                this.gridView1.Columns["GbFIO"].Caption = "Бухгалтер";
                                this.gridView1.Columns["Comment"].Caption = "Комментарий";

                                    // Widths are in pixels. With auto-width off they add up to
                                    // 40+20+70+20+70+380+100+200+5×170 = 1750 px, wider than the
                                    // 669 px designer grid, so the grid scrolls horizontally.
                                    this.gridView1.Columns["Column2"].Width = 40;
                                this.gridView1.Columns["CategoryKontragent"].Width = 20;
                                this.gridView1.Columns["CategoryKontragent.Name"].Width = 70;
                                this.gridView1.Columns["TypeKontragent"].Width = 20;
                                this.gridView1.Columns["TypeKontragent.Name"].Width = 70;
                                this.gridView1.Columns["Name"].Width = 380;
                                this.gridView1.Columns["INN"].Width = 100;
                                this.gridView1.Columns["AdresU"].Width = 200;
                                this.gridView1.Columns["AdresE"].Width = 170;
                                this.gridView1.Columns["Phone"].Width = 170;
                                this.gridView1.Columns["RukFIO"].Width = 170;
                                this.gridView1.Columns["GbFIO"].Width = 170;
                                this.gridView1.Columns["Comment"].Width = 170;

                                // The view is made editable, overriding the designer's setting,
                                // but every column except Column2 is locked. The selection mark is
                                // therefore the only thing a user can change in the grid.
                                this.gridView1.OptionsBehavior.Editable = true;
                                foreach (DevExpress.XtraGrid.Columns.GridColumn item in this.gridView1.Columns)
                                {
                                    if (item.FieldName != "Column2")
                                    {
                                        item.OptionsColumn.ReadOnly = true;
                                        item.OptionsColumn.AllowEdit = false;
                                    }
                                    else
                                        item.OptionsColumn.ReadOnly = false;
                                }

                                // Cleared here so later refreshes keep the configured columns
                                // until LoadCategory sets the flag again.
                                this._FIRST_INIT_gridViewMain = false;

                                // Fills the detail panel for the row focused after binding.
                                gridViewMain_FocusedRowChanged(null, null);

                                // _focusId is applied only in this first-setup pass. LocateByValue
                                // returns GridControl.InvalidRowHandle when the Oid is not in the
                                // current list, and a successful focus change refills the detail
                                // panel through FocusedRowChanged.
                                if (_focusId != -1)
                                    this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", _focusId);

                            }
                        }
                        Session.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            _load_category = false;

            // Refreshes the detail panel for whatever row is focused now, including passes where
            // the setup block did not run.
            gridViewMain_FocusedRowChanged(null, null);
        }
        /// <summary>
        /// Clears the information tab and contract grid. If a data row is focused, it loads that
        /// counterparty by Oid and fills the text boxes; when the counterparty has contracts, it
        /// also fills gridView2 with those that belong to the current organisation. It serves as
        /// the grid's event handler and is also called directly with null arguments; its parameters
        /// are not read.
        /// </summary>
        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_load_category)
                return;

            // Cleared first, so no focused row, a negative handle (group or new-item rows) or a
            // failed lookup leaves the panel empty.
            this.textEdit1.Text = null;
            this.textEdit2.Text = null;
            this.textEdit4.Text = null;
            this.textEdit3.Text = null;
            this.textEdit5.Text = null;
            this.textEdit6.Text = null;
            this.textEdit7.Text = null;
            this.gridControl2.DataSource = null;

            try
            {
                var oKontragent = -1;
                int rowIndex = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)
                {
                    if (gridView1.GetRow(rowIndex) != null)
                    {
                        // Unboxing cast: the Oid cell must hold an int.
                        oKontragent = (int)gridView1.GetRowCellValue(rowIndex, "Oid");
                    }
                }

                using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    DevExpress.Data.Filtering.GroupOperator oGroupOperator = null;

                    if (oKontragent != -1)
                    {
                        // FindObject with false excludes objects marked as deleted while it
                        // re-reads the counterparty in this session.
                        var o = Session.FindObject<set_Kontragent>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oKontragent, DevExpress.Data.Filtering.BinaryOperatorType.Equal), false);

                        // Matches contracts whose Kontragent reference is this counterparty.
                        DevExpress.Data.Filtering.CriteriaOperator f1 = new DevExpress.Data.Filtering.BinaryOperator("Kontragent", o);

                        this.textEdit1.Text = o.FullName;
                        // INN and KPP are null-checked before ToString. A Bank reference fills
                        // both the bank name box and the BIK box.
                        if (o.INN != null)
                            this.textEdit2.Text = o.INN.ToString();
                        if (o.KPP != null)
                            this.textEdit3.Text = o.KPP.ToString();
                        this.textEdit4.Text = o.AdresP;
                        this.textEdit5.Text = o.RSch;
                        if (o.Bank != null)
                            this.textEdit6.Text = o.Bank.Name;
                        if (o.Bank != null)
                            this.textEdit7.Text = o.Bank.BIK;

                        // The contract query runs only when the Dogovors collection is non-empty;
                        // otherwise gridView2 stays unbound from the reset above. The Org
                        // condition further limits rows to the session's organisation, so a
                        // counterparty whose contracts all belong to another organisation gets an
                        // empty list.
                        if (o.Dogovors.Count != 0)
                        {

                            set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(Session);

                            oGroupOperator = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And,
                                new DevExpress.Data.Filtering.CriteriaOperator[] {
                                f1,
                                new DevExpress.Data.Filtering.BinaryOperator("Org", oOrg)
                                });

                            // Field list for the contract grid. Zakupka.Oid is kept, hidden, so
                            // the procurement handlers can read it from the focused row.
                            string oF = "Oid;CategoryDogovor;CategoryDogovor.Name;Name;Number;Date;Zakupka.Oid;Zakupka.name;DateDeistviaBegin;DateDeistviaEnd;SumDog;Avans;Comment";

                            DevExpress.Xpo.XPView oXPView = new DevExpress.Xpo.XPView(Session,
                                typeof(set_Dogovor),
                                oF,
                                oGroupOperator);
                            if (oXPView != null)
                            {
                                // Same clear-then-configure pattern as the main grid, controlled
                                // by _FIRST_INIT_gridView2.
                                if (this._FIRST_INIT_gridView2)
                                {
                                    this.gridView2.Columns.Clear();
                                }

                                if (oXPView.Count > 0)
                                    this.gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(oXPView);
                                else
                                    this.gridControl2.DataSource = oXPView;

                                this.gridControl2.DataSource = oXPView;

                                // One-time setup: category icon editor, hidden key columns,
                                // captions, widths, short date formats and fixed widths for the
                                // first five visible data columns.
                                if (this._FIRST_INIT_gridView2)
                                {
                                    // ComboBox для категорий Dogovors
                                    DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ImageComboBoxEdit_CategoryDogovors = this.gridControl1.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                                    ImageComboBoxEdit_CategoryDogovors.SmallImages = cls_App.ImgCol.imageCollectionCategoryDogovor;

                                    DevExpress.Xpo.XPCollection<set_CategoryDogovor> k = new DevExpress.Xpo.XPCollection<set_CategoryDogovor>(Session);
                                    foreach (set_CategoryDogovor item in k)
                                        ImageComboBoxEdit_CategoryDogovors.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Name, item.Oid, item.ImageIndex));

                                    ImageComboBoxEdit_CategoryDogovors.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                                    this.gridView2.Columns["CategoryDogovor"].ColumnEdit = ImageComboBoxEdit_CategoryDogovors;

                                    this.gridView2.Columns["Oid"].Visible = false;
                                    this.gridView2.Columns["Zakupka.Oid"].Visible = false;
                                    this.gridView2.Columns["CategoryDogovor"].Caption = "!";
                                    this.gridView2.Columns["CategoryDogovor"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                    this.gridView2.Columns["CategoryDogovor.Name"].Caption = "Категория";
                                    this.gridView2.Columns["Name"].Caption = "Наименование";
                                    this.gridView2.Columns["Number"].Caption = "Номер";
                                    this.gridView2.Columns["Date"].Caption = "Дата";
                                    this.gridView2.Columns["Zakupka.name"].Caption = "Закупка";
                                    this.gridView2.Columns["DateDeistviaBegin"].Caption = "Дата начала";
                                    this.gridView2.Columns["DateDeistviaEnd"].Caption = "Дата окончания";
                                    this.gridView2.Columns["SumDog"].Caption = "Сумма";
                                    this.gridView2.Columns["Avans"].Caption = "Аванс, %";
                                    this.gridView2.Columns["Comment"].Caption = "Комментарий";

                                    this.gridView2.Columns["CategoryDogovor"].Width = 20;
                                    this.gridView2.Columns["CategoryDogovor.Name"].Width = 70;
                                    this.gridView2.Columns["Name"].Width = 80;
                                    this.gridView2.Columns["Number"].Width = 60;
                                    this.gridView2.Columns["Date"].Width = 70;
                                    this.gridView2.Columns["Zakupka.name"].Width = 80;
                                    this.gridView2.Columns["DateDeistviaBegin"].Width = 60;
                                    this.gridView2.Columns["DateDeistviaEnd"].Width = 60;
                                    this.gridView2.Columns["SumDog"].Width = 60;
                                    this.gridView2.Columns["Avans"].Width = 60;
                                    this.gridView2.Columns["Comment"].Width = 80;

                                    // Date columns show two-digit day, month and year separated by
                                    // dots.
                                    this.gridView2.Columns["Date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridView2.Columns["Date"].DisplayFormat.FormatString = "dd.MM.yy";
                                    this.gridView2.Columns["DateDeistviaBegin"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridView2.Columns["DateDeistviaBegin"].DisplayFormat.FormatString = "dd.MM.yy";
                                    this.gridView2.Columns["DateDeistviaEnd"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridView2.Columns["DateDeistviaEnd"].DisplayFormat.FormatString = "dd.MM.yy";
                                    // FixedWidth keeps these columns at their set widths when
                                    // other columns are resized.
                                    this.gridView2.Columns["CategoryDogovor"].OptionsColumn.FixedWidth = true;
                                    this.gridView2.Columns["CategoryDogovor.Name"].OptionsColumn.FixedWidth = true;
                                    this.gridView2.Columns["Name"].OptionsColumn.FixedWidth = true;
                                    this.gridView2.Columns["Number"].OptionsColumn.FixedWidth = true;
                                    this.gridView2.Columns["Date"].OptionsColumn.FixedWidth = true;

                                    // Set to false only after the whole block succeeds; if a
                                    // column lookup throws, the next focus change runs the setup
                                    // again.
                                    this._FIRST_INIT_gridView2 = false;

                                }
                            }

                        }

                    }
                    Session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Opens formEdit_Kontragent for a new record (Id -1), with the focused tree category as
        /// the default. On OK with a real Id, it reloads the current category's list and focuses
        /// the new row by Oid.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            var Id = -1;
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = null;
                set_CategoryKontragent oCat = null;

                oNode = treeList1.FocusedNode;
                if (oNode != null)
                    oCat = (set_CategoryKontragent)oNode.GetValue(0);

                var oFormEdit = new formEdit_Kontragent(Id);
                oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                oFormEdit._CategoryKontragent = oCat;
                oFormEdit.ShowDialog();
                // OK?
                if (oFormEdit.FlagOK && oFormEdit.Id != -1)
                {
                    // The Id != -1 check skips the refresh when the dialog reports OK without
                    // producing a key.
                    Id = oFormEdit.Id;

                    this.treeListCategory_FocusedNodeChanged(null, null);
                    this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Id);
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens formEdit_Kontragent for the focused row's Oid. After OK it reloads the list and
        /// refocuses by the Id the form returns; Cancel leaves the grid untouched. The context-menu
        /// item and the grid double-click also come here.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    int Id = (int)gridView1.GetRowCellValue(rowIndex, "Oid");

                    var oFormEdit = new formEdit_Kontragent(Id);
                    oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                    oFormEdit.ShowDialog();
                    // OK?
                    if (oFormEdit.FlagOK)
                    {
                        Id = oFormEdit.Id;

                        this.treeListCategory_FocusedNodeChanged(null, null);
                        this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Id);
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Chooses between single and bulk delete. If no row of the bound DataTable has Column2
        /// set, the focused row is deleted after confirmation; otherwise each marked row is
        /// processed. Both paths keep counterparties that still have contracts: single delete
        /// explains this in a message, bulk delete skips them without notice.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool oPay = true;
                // oPay stays true only when no row is marked, and the first marked row ends the
                // scan. Example: rows marked false, true, false set oPay to false at index 1.
                for (int i = 0; i < ((System.Data.DataTable)gridControl1.DataSource).Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"]) == true)
                    {
                        oPay = false;
                        break;
                    }
                }

                if (oPay)
                {
                    int rowIndex = gridView1.FocusedRowHandle;
                    if (rowIndex >= 0)   //хотя бы одна строка была
                    {
                        int Id = (int)gridView1.GetRowCellValue(rowIndex, "Oid");
                        // The dialog defaults to Button2 (No), so pressing Enter cancels.
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно удалить Контрагента", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bool oDeleted = false;
                            using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                var o = Session.GetObjectByKey<set_Kontragent>(Id, true);
                                if (o != null)
                                {
                                    // Counterparties with contracts are not deleted here; the user
                                    // is told why instead.
                                    if (o.Dogovors.Count != 0)
                                        DevExpress.XtraEditors.XtraMessageBox.Show("С Контрагентом заключены контракты." + Environment.NewLine + "Удалить, к сожалению, не получится.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    else
                                    {
                                        o.Delete();

                                        // oDeleted records the deletion so the grid row is removed
                                        // only after the session is closed.
                                        oDeleted = true;
                                    }
                                }
                                Session.Disconnect();
                            }

                            if (oDeleted)
                            {
                                // Only the grid row is removed; the list is not reloaded from the
                                // database.
                                this.gridView1.DeleteRow(this.gridView1.FocusedRowHandle);
                            }
                        }

                    }
                }
                else    // mass delete
                {
                    // Bulk path: one confirmation covers all marked rows, then each marked Oid is
                    // fetched and deleted if it has no contracts.
                    using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        string oMessage = "Действительно удалить выбранные позиции?";
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(oMessage, " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            for (int i = 0; i < ((System.Data.DataTable)this.gridControl1.DataSource).Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                                {
                                    var oKontragent = Session.GetObjectByKey<set_Kontragent>(Convert.ToInt32(((System.Data.DataTable)this.gridControl1.DataSource).Rows[i]["Oid"]), true);
                                    if (oKontragent != null)
                                    {
                                        if (oKontragent.Dogovors.Count == 0)
                                            oKontragent.Delete();
                                    }
                                }
                            }
                            // After deleting, the tree and list are rebuilt from the database,
                            // which also re-arms the column setup. Unchecking cbSelect then runs
                            // its handler, which clears Column2 on the freshly loaded table.
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            if (this.cbSelect.Checked) this.cbSelect.Checked = false;
                        }
                        Session.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        // редактировать Контрагента
        private void btnMenuMainKontragentView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The menu and double-click entries reuse the button handlers with null arguments,
            // which those handlers never read.
            this.simpleEdit_Click(null, null);
        }
        // создать Контрагента
        private void btnMenuMainKontragentAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.simpleAdd_Click(null, null);
        }
        // удалить Контрагента
        private void btnMenuMainKontragentDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.simpleDelete_Click(null, null);
        }

        // перейти к контрактам
        private void btnMenuMainMoveFromKonToDog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    // Opens the contracts list as another MDI child and closes this form. No
                    // _focusId is passed, so the new form starts without a preselected row; the
                    // focused-row check only requires that some counterparty be focused.
                    var oFormViewDogovors = new formView_Dogovors();
                    oFormViewDogovors.MdiParent = base.MdiParent;
                    // Close comes after MdiParent has been copied from this form, while this form
                    // is still attached to the parent.
                    this.Close();
                    oFormViewDogovors.Show();
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        // перейти к закупке
        private void btnMenu1MoveToZak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    // The focused contract's Zakupka.Oid becomes the procurement list's _focusId,
                    // set before Show.
                    int Id = (int)gridView2.GetRowCellValue(rowIndex, "Zakupka.Oid");

                    var oFormViewZakupki = new formView_Zakupki();
                    oFormViewZakupki.MdiParent = base.MdiParent;
                    this.Close();
                    oFormViewZakupki._focusId = Id;
                    oFormViewZakupki.Show();
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        // перейти к контрактам
        private void btnMenu1MoveToDog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    // Passes the contract's own Oid as the focus for formView_Dogovors.
                    int Id = (int)gridView2.GetRowCellValue(rowIndex, "Oid");

                    var oFormViewDogovors = new formView_Dogovors();
                    oFormViewDogovors.MdiParent = base.MdiParent;
                    this.Close();
                    oFormViewDogovors._focusId = Id;
                    oFormViewDogovors.Show();
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }


        // просмотр закупки
        private void btnMenu1ZakView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    // привяжем Закупку
                    var Id = (int)gridView2.GetRowCellValue(rowIndex, "Zakupka.Oid");

                    // Opens formEdit_Zakupka for the contract's procurement, with false as the
                    // second argument. On OK the form's idZ replaces Id, and the contract grid is
                    // then refocused by Zakupka.Oid without reloading any data.
                    var oFormEdit = new formEdit_Zakupka(Id, false);
                    oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                    oFormEdit.ShowDialog();
                    // OK?
                    if (oFormEdit.FlagOK)
                    {
                        Id = oFormEdit.idZ;
                    }

                    this.gridView2.FocusedRowHandle = this.gridView2.LocateByValue("Zakupka.Oid", Id);
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        // просмотр договора
        private void btnMenu1DogView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                // Both focused Oids are read before the dialog, because the refresh afterwards
                // rebinds the grids and would lose the focus.
                int rowIndex1 = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    int Id = (int)gridView2.GetRowCellValue(rowIndex, "Oid");
                    int Ido = (int)gridView1.GetRowCellValue(rowIndex1, "Oid");

                    var oFormEdit = new formEdit_Dogovor(Id);
                    oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                    oFormEdit.ShowDialog();
                    // OK?
                    if (oFormEdit.FlagOK)
                    {
                        Id = oFormEdit.IdDogovor;
                    }
                    // обновим 
                    this.treeListCategory_FocusedNodeChanged(null, null);

                    // The counterparty is refocused first, because that refills gridView2; only
                    // then can the contract be located in it.
                    this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Ido);
                    this.gridView2.FocusedRowHandle = this.gridView2.LocateByValue("Oid", Id);

                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        // создать договор
        private void btnMenuMainDogAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    int Id = (int)gridView1.GetRowCellValue(rowIndex, "Oid");

                    // Creates a contract (-1) bound to the focused counterparty through
                    // Set_Kontragent. On OK it refreshes, focuses the counterparty, then focuses
                    // the new contract by IdDogovor.
                    var oFormEdit = new formEdit_Dogovor(-1);
                    oFormEdit.Set_Kontragent(Id);
                    oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                    oFormEdit.ShowDialog();
                    // OK?
                    if (oFormEdit.FlagOK)
                    {
                        int Idc = oFormEdit.IdDogovor;

                        //обновим 
                        this.treeListCategory_FocusedNodeChanged(null, null);

                        this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Id);
                        this.gridView2.FocusedRowHandle = this.gridView2.LocateByValue("Oid", Idc);
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        // отменить договор
        private void btnMenu1DogDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                int rowIndex1 = gridView1.FocusedRowHandle;
                if(rowIndex >= 0)   // хотя бы одна строка была
                {
                    int Id = (int)gridView2.GetRowCellValue(rowIndex, "Oid");
                    int Ido = (int)gridView1.GetRowCellValue(rowIndex1, "Oid");
                    // Builds the confirmation label as Name, "№", Number, "от", the short date and
                    // "г."; for a Name "Supply" and Number "12" it reads "Supply № 12 от <date>
                    // г.". The casts require Name and Number to be strings or null and Date to
                    // hold a DateTime, otherwise the catch reports the error.
                    string comment = (string)gridView2.GetRowCellValue(rowIndex,"Name")+" № "+(string)gridView2.GetRowCellValue(rowIndex, "Number")+" от "+((DateTime)gridView2.GetRowCellValue(rowIndex, "Date")).ToShortDateString()+" г.";


                    // подтвержение
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно удалить Контракт: \""+comment+"\"", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bool oDeleted = false;
                        using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            var oDogovor = Session.GetObjectByKey<set_Dogovor>(Id, true);
                            if (oDogovor != null)
                            {
                                // A second Yes/No prompt is shown for each found contract before
                                // anything changes; both prompts default to No.
                                if (DevExpress.XtraEditors.XtraMessageBox.Show("Контракт создан на закупку. Удалить?", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    // зполнеяем уточнения закупку
                                    if (oDogovor.Zakupka != null) {
                                    // When the contract is linked to a procurement, that
                                    // procurement's Dogovor reference and fl_dog flag are cleared
                                    // and saved first, so it no longer points at the deleted
                                    // contract.
                                    var oZakupka = Session.GetObjectByKey<set_Zakupka>(oDogovor.Zakupka.Oid);
                                    oZakupka.Dogovor = null;
                                    oZakupka.fl_dog=false;
                                    oZakupka.Save(); }
                                    // The contract is also removed from its counterparty's
                                    // Dogovors collection before Delete. That collection's count
                                    // decides whether simpleDelete_Click allows a delete and
                                    // whether the detail grid is filled.
                                    var oKontragent = Session.GetObjectByKey<set_Kontragent>(oDogovor.Kontragent.Oid);
                                    oKontragent.Dogovors.Remove(oDogovor);
                                    oKontragent.Save();

                                    oDogovor.Delete();

                                    oDeleted = true;
                                }

                            }
                            Session.Disconnect();
                        }

                        if (oDeleted)
                        {
                            this.gridView2.DeleteRow(this.gridView2.FocusedRowHandle);
                        }
                        // Only the contract's grid row was removed; gridView1 is refocused by the
                        // Oid saved before the prompts.
                        this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Ido);
                    }

                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region *** Popup Menu ***
        /// <summary>
        /// The bar-manager popup is shown at the cursor only for right-clicks in the row area;
        /// other grid menu types are left to the grid.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                this.popupMenuMain.ShowPopup(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
            }
        }

        private void gridView2_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                this.popupMenu1.ShowPopup(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
            }

        }


        // редактировать Kontragent
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            this.simpleEdit_Click(null, null);
        }


        /// <summary>
        /// Same sequence as btnMenu1DogView_ItemClick: open the contract editor, reload, then
        /// refocus the counterparty and the contract by the Oids read before the dialog.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = gridView2.FocusedRowHandle;
                int rowIndex1 = gridView1.FocusedRowHandle;
                if (rowIndex >= 0)   // хотя бы одна строка была
                {
                    int Id = (int)gridView2.GetRowCellValue(rowIndex, "Oid");
                    int Ido = (int)gridView1.GetRowCellValue(rowIndex1, "Oid");

                    var oFormEdit = new formEdit_Dogovor(Id);
                    oFormEdit.Location = cls_App.GetStartPositionPoint(200, 150, oFormEdit.Width, oFormEdit.Height);
                    oFormEdit.ShowDialog();
                    // OK?
                    if (oFormEdit.FlagOK)
                    {
                        Id = oFormEdit.IdDogovor;
                    }
                    // обновим 
                    this.treeListCategory_FocusedNodeChanged(null, null);

                    this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", Ido);
                    this.gridView2.FocusedRowHandle = this.gridView2.LocateByValue("Oid", Id);

                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region область импорта документов 
        // импорт документов
        private void ImportExcel_Click(object sender, EventArgs e)
        {
            // Only one background job may run across the application. If AppWorkThread exists and
            // its state lacks the Stopped bit, the import is refused; a finished thread carries
            // Stopped and does not block a new run.
            if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
            /* Настройка параметров формы для поиска документов */
            //Учитываем два формата документов - старый XLS и новый XLSx
            op.DefaultExt = "*.xls;*.xlsx";
            // The file type filter offers .xls and .xlsx. Both are opened below with the ACE
            // provider, with the properties of the chosen file's format.
            op.Filter = "Excel 2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx";
            op.Title = "Выберите документ для загрузки данных";
            // Cancelling the file dialog aborts with an error message; otherwise the chosen path
            // is kept in xlsName for the worker.
            if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                xlsName = op.FileName;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Не выбран файл для открытия!", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // The worker is a background thread, so it does not keep the process alive after the
            // main window closes.
            SOLRILIAGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportExcel);
            SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
            SOLRILIAGlobal.oApp.AppWorkThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It reads the first sheet of the workbook through OLE DB and
        /// creates a set_Kontragent for each data row whose trimmed INN and Name pair is not found,
        /// creating missing counterparty types along the way. Both collections are saved once at
        /// the end, then a tree and grid reload is queued on the UI thread. Existing counterparties
        /// are left unchanged.
        /// </summary>
        private void ImportExcel()
        {
            try
            {
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                System.Threading.Thread.Sleep(200);

                using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // progress bar
                    int col_row = 0;

                    Program._mainForm.SetFormInfo("Идет загрузка документа");

                    /* открытие excel документа */
                    var connectionBuilder = new System.Data.OleDb.OleDbConnectionStringBuilder();
                    connectionBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
                    connectionBuilder.DataSource = xlsName;
                    // HDR=YES treats the first sheet row as column headers. The extension test
                    // picks the format: "a.XLS" lowercases to end with .xls and gets Excel 8.0,
                    // while "a.xlsx" does not end with .xls and gets Excel 12.0 XML.
                    connectionBuilder["Extended Properties"] = (xlsName.ToLower().EndsWith(".xls") ? "Excel 8.0" : "Excel 12.0 XML") + ";HDR=YES;";
                    string connectionstring = connectionBuilder.ConnectionString;

                    System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(connectionstring);
                    connection.Open();

                    System.Data.DataSet dataset = new System.Data.DataSet();

                    // Schema rows of type TABLE list the workbook's sheets. Item 2 of the first
                    // row is its TABLE_NAME, so only that one sheet is imported, and a workbook
                    // with no such row throws at Rows[0].
                    System.Data.DataTable dt1 = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                    string Sheet1 = (string)dt1.Rows[0].ItemArray[2];
                    string select = String.Format("SELECT * FROM [{0}]", Sheet1);

                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(select, connection);

                    // массив данных по столбцам в таблице excel
                    adapter.Fill(dataset);
                    System.Data.DataTable datatable1 = dataset.Tables[0];

                    // The connection is closed once the DataSet is filled; all later work reads
                    // datatable1 in memory.
                    connection.Close();
                    col_row = datatable1.Rows.Count;

                    // организацию назначим вкаждого читаемого контрагента
                    set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(Session);

                    // Both collections start with the stored rows. New objects are added to them
                    // and saved together after the loop.
                    DevExpress.Xpo.XPCollection<set_Kontragent> oTKons = new DevExpress.Xpo.XPCollection<set_Kontragent>(Session);

                    // oTType also serves as an in-memory lookup, so a type created for an earlier
                    // row is reused by later rows before anything is saved.
                    DevExpress.Xpo.XPCollection<set_TypeKontragent> oTType = new DevExpress.Xpo.XPCollection<set_TypeKontragent>(Session);

                    set_Kontragent oKontragent = null;
                    set_TypeKontragent oTypeKontragent = null;
                    set_CategoryKontragent oCategoryKontragent = null;

                    /* чтение таблицы документа, загрузка результата в БД */
                    /*
                     1 наименование
                     2 типконтр
                     3 инн
                     4 кпп
                     5 фамилия
                     6 имя
                     7 отчество
                     8 полноенаименование
                     */
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        // The progress range is 0 to col_row-1, for example 0 to 9 for ten data
                        // rows. The UI calls go through BeginInvoke because this code runs on the
                        // worker thread.
                        SOLRILIAGlobal.oApp.Progress_Start(0, col_row - 1);
                    });

                    // smi is created once and queued after every row. It captures the loop
                    // variable i, which C# shares across all iterations of a for loop, so each
                    // queued call reports the value i has when the UI thread runs it.
                    MethodInvoker smi = null;
                    // Data row 0 is the first row after the header.
                    for (var i = 0; i < col_row; i++)
                    {
                        //------------  Заполняем Контрагент ------------------------------                                                        
                        /* проверка 
                         - есть ли эта запись -- ищем по ИНН + Название (Name)
                        если есть бросаем загрузку
                         */

                        oKontragent = Session.FindObject<set_Kontragent>(
                            DevExpress.Data.Filtering.CriteriaOperator.Parse("INN==? and Name==?", datatable1.Rows[i].ItemArray[2].ToString().Trim(), datatable1.Rows[i].ItemArray[0].ToString().Trim()));
                        // A match on both trimmed INN (column 2) and trimmed Name (column 0) skips
                        // the row; nothing in the existing record is changed.
                        if (oKontragent == null)
                        {
                            // Each new counterparty gets a fresh GUID string in g_id and the
                            // current organisation.
                            oKontragent = new set_Kontragent(Session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                Org = oOrg
                            };

                            oKontragent.Name = datatable1.Rows[i].ItemArray[0].ToString().Trim();
                            oKontragent.FullName = datatable1.Rows[i].ItemArray[7].ToString().Trim();
                            oKontragent.INN = datatable1.Rows[i].ItemArray[2].ToString().Trim();
                            oKontragent.KPP = datatable1.Rows[i].ItemArray[3].ToString().Trim();

                            // RukFIO joins columns 4, 5 and 6 with single spaces after trimming
                            // each one; parts "A", "B" and an empty cell give "A B " with a
                            // trailing space.
                            oKontragent.RukFIO = datatable1.Rows[i].ItemArray[4].ToString().Trim() + " " + datatable1.Rows[i].ItemArray[5].ToString().Trim() + " " + datatable1.Rows[i].ItemArray[6].ToString().Trim();

                            // завидуем тип контрагента
                            oTypeKontragent = Session.FindObject<set_TypeKontragent>(
                                DevExpress.Data.Filtering.CriteriaOperator.Parse("Name==?", datatable1.Rows[i].ItemArray[1].ToString().Trim()));

                            // Type lookup: first a database query by the trimmed name, then a scan
                            // of oTType, which also holds types created by earlier rows of this
                            // import. A new type is created only for a non-empty name found
                            // neither way; an empty name with no stored match leaves
                            // TypeKontragent null.
                            if (oTypeKontragent == null && datatable1.Rows[i].ItemArray[1].ToString().Trim() != String.Empty)
                            {
                                bool fl = true;

                                foreach (var item in oTType)
                                {
                                    if (item.Name == datatable1.Rows[i].ItemArray[1].ToString().Trim())
                                    {
                                        fl = false;
                                        oTypeKontragent = item;
                                        break;
                                    }
                                }
                                if (fl)
                                {
                                    oTypeKontragent = new set_TypeKontragent(Session)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        Org = oOrg
                                    };
                                    // New types get ImageIndex 1 and fl_def false, with Name and
                                    // FullName both set to the cell text.
                                    oTypeKontragent.ImageIndex = 1;
                                    oTypeKontragent.Name = datatable1.Rows[i].ItemArray[1].ToString().Trim();
                                    oTypeKontragent.FullName = datatable1.Rows[i].ItemArray[1].ToString().Trim();
                                    oTypeKontragent.fl_def = false;
                                    oTType.Add(oTypeKontragent);
                                }

                            }
                            oKontragent.TypeKontragent = oTypeKontragent;

                            // категория
                            oCategoryKontragent = Session.GetObjectByKey<set_CategoryKontragent>(5);
                            // The category is looked up by the fixed key 5 for each new row; if no
                            // such category exists, the reference stays unset.
                            if (oCategoryKontragent != null)
                                oKontragent.CategoryKontragent = oCategoryKontragent;

                            // Added to oTKons so that Session.Save after the loop persists it
                            // together with the other new rows.
                            oTKons.Add(oKontragent);

                        }

                        if (smi == null)
                            smi = new MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Position(i, true); });

                        this.BeginInvoke(smi);
                    }
                    // Saving happens only after the loop, so an exception while processing any row
                    // skips both saves.
                    Session.Save(oTKons);
                    Session.Save(oTType);

                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    });
                    /*---------   разлогинимся, освободим ресурсы                   ---------*/
                    Session.Disconnect();
                }

                Program._mainForm.SetFormInfo("Информация");
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The completion box is shown from the worker thread. The reloads are then queued
                // to the UI thread in order, LoadCategory first, so the tree handler sees the new
                // tree and the re-armed column setup.
                MethodInvoker m1 = new MethodInvoker(() =>
                {
                    this.LoadCategory();
                });
                this.BeginInvoke(m1);
                MethodInvoker m2 = new MethodInvoker(() =>
                {
                    this.treeListCategory_FocusedNodeChanged(null, null);
                });
                this.BeginInvoke(m2);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Выделение/снятие выделений всех записей
        /// <summary>
        /// Sets Column2 on every row of the bound DataTable to the button's new checked state, so
        /// simpleDelete_Click sees either all rows or no rows as marked. Nothing happens when the
        /// grid has no rows.
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView1.RowCount > 0)
                {
                    using (DevExpress.Xpo.Session Session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        if (this.cbSelect.Checked)
                            for (int i = 0; i < ((System.Data.DataTable)this.gridControl1.DataSource).Rows.Count; i++)
                                ((System.Data.DataTable)this.gridControl1.DataSource).Rows[i]["Column2"] = true;
                        else
                            for (int i = 0; i < ((System.Data.DataTable)this.gridControl1.DataSource).Rows.Count; i++)
                                ((System.Data.DataTable)this.gridControl1.DataSource).Rows[i]["Column2"] = false;

                        Session.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the component container (image collection, bar manager and popup menus) when
        /// disposing, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the category tree sits in the left panel of splitContainerControl1.
        /// The right panel stacks the counterparty grid, under a toolbar with select, add, edit and
        /// delete buttons and a hidden Excel import button, above a bottom-tabbed control holding
        /// the read-only details and the contract grid. Bar items are tied to the Kontragent and
        /// KontragentDogovor categories by GUID, which is how the Load handler gathers them for the
        /// two popup menus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formView_Kontragents));
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.bImportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageDogovor = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewDog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddDog1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelDog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveToDog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveToZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddDog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDogovors = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cbSelect = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.xtraTabPageDogovor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();

            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(663, 136);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});

            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);

            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 41);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(814, 425);
            this.splitContainerControl1.SplitterPosition = 140;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";

            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.Size = new System.Drawing.Size(140, 425);
            this.treeList1.TabIndex = 0;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCategory_FocusedNodeChanged);

            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 32;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 91;

            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(669, 425);
            this.splitContainerControl2.SplitterPosition = 164;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";

            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 24);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(669, 232);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});

            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);

            this.panelControl2.Controls.Add(this.cbSelect);
            this.panelControl2.Controls.Add(this.bImportExcel);
            this.panelControl2.Controls.Add(this.simpleDelete);
            this.panelControl2.Controls.Add(this.simpleEdit);
            this.panelControl2.Controls.Add(this.simpleAdd);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(669, 24);
            this.panelControl2.TabIndex = 5;

            this.bImportExcel.Location = new System.Drawing.Point(329, 1);
            this.bImportExcel.Name = "bImportExcel";
            this.bImportExcel.Size = new System.Drawing.Size(75, 23);
            this.bImportExcel.TabIndex = 5;
            this.bImportExcel.Text = "Импорт Excel";
            this.bImportExcel.Visible = false;
            this.bImportExcel.Click += new System.EventHandler(this.ImportExcel_Click);

            this.simpleDelete.ImageIndex = 7;
            this.simpleDelete.ImageList = this.imageCollection1;
            this.simpleDelete.Location = new System.Drawing.Point(74, 2);
            this.simpleDelete.Name = "simpleDelete";
            this.simpleDelete.Size = new System.Drawing.Size(24, 20);
            this.simpleDelete.TabIndex = 3;
            this.simpleDelete.ToolTip = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);

            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "arrow-curve-000-left.png");
            this.imageCollection1.Images.SetKeyName(1, "magnifier-left.png");
            this.imageCollection1.Images.SetKeyName(2, "magnifier-medium.png");
            this.imageCollection1.Images.SetKeyName(3, "magnifier-zoom.png");
            this.imageCollection1.Images.SetKeyName(4, "report--pencil.png");
            this.imageCollection1.Images.SetKeyName(5, "report--plus.png");
            this.imageCollection1.Images.SetKeyName(6, "cross-script.png");
            this.imageCollection1.Images.SetKeyName(7, "document--minus.png");
            this.imageCollection1.Images.SetKeyName(8, "documentpencil.png");
            this.imageCollection1.Images.SetKeyName(9, "document--plus.png");
            this.imageCollection1.Images.SetKeyName(10, "plus-circle.png");
            this.imageCollection1.Images.SetKeyName(11, "minus.png");
            this.imageCollection1.Images.SetKeyName(12, "plus.png");
            this.imageCollection1.Images.SetKeyName(13, "tick.png");
            this.imageCollection1.Images.SetKeyName(14, "book_add.png");
            this.imageCollection1.Images.SetKeyName(15, "book_delete.png");
            this.imageCollection1.Images.SetKeyName(16, "book_edit.png");
            this.imageCollection1.Images.SetKeyName(17, "minus-circle.png");
            this.imageCollection1.Images.SetKeyName(18, "plus-circle.png");
            this.imageCollection1.Images.SetKeyName(19, "report--minus.png");
            this.imageCollection1.Images.SetKeyName(20, "tick-small.png");

            this.simpleEdit.ImageIndex = 8;
            this.simpleEdit.ImageList = this.imageCollection1;
            this.simpleEdit.Location = new System.Drawing.Point(50, 2);
            this.simpleEdit.Name = "simpleEdit";
            this.simpleEdit.Size = new System.Drawing.Size(24, 20);
            this.simpleEdit.TabIndex = 2;
            this.simpleEdit.ToolTip = "Редактировать";
            this.simpleEdit.Click += new System.EventHandler(this.simpleEdit_Click);

            this.simpleAdd.ImageIndex = 9;
            this.simpleAdd.ImageList = this.imageCollection1;
            this.simpleAdd.Location = new System.Drawing.Point(26, 2);
            this.simpleAdd.Name = "simpleAdd";
            this.simpleAdd.Size = new System.Drawing.Size(24, 20);
            this.simpleAdd.TabIndex = 1;
            this.simpleAdd.ToolTip = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);

            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(669, 164);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageInfo,
            this.xtraTabPageDogovor});

            this.xtraTabPageInfo.Controls.Add(this.labelControl5);
            this.xtraTabPageInfo.Controls.Add(this.textEdit7);
            this.xtraTabPageInfo.Controls.Add(this.textEdit5);
            this.xtraTabPageInfo.Controls.Add(this.labelControl2);
            this.xtraTabPageInfo.Controls.Add(this.labelControl1);
            this.xtraTabPageInfo.Controls.Add(this.labelControl8);
            this.xtraTabPageInfo.Controls.Add(this.labelControl6);
            this.xtraTabPageInfo.Controls.Add(this.labelControl4);
            this.xtraTabPageInfo.Controls.Add(this.labelControl3);
            this.xtraTabPageInfo.Controls.Add(this.textEdit6);
            this.xtraTabPageInfo.Controls.Add(this.textEdit3);
            this.xtraTabPageInfo.Controls.Add(this.textEdit4);
            this.xtraTabPageInfo.Controls.Add(this.textEdit2);
            this.xtraTabPageInfo.Controls.Add(this.textEdit1);
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            this.xtraTabPageInfo.Size = new System.Drawing.Size(663, 136);
            this.xtraTabPageInfo.Text = "Информация";

            this.labelControl5.Location = new System.Drawing.Point(404, 110);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Бик:";

            this.textEdit7.Location = new System.Drawing.Point(432, 107);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.Size = new System.Drawing.Size(213, 20);
            this.textEdit7.TabIndex = 21;

            this.textEdit5.Location = new System.Drawing.Point(112, 81);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(213, 20);
            this.textEdit5.TabIndex = 20;

            this.labelControl2.Location = new System.Drawing.Point(78, 110);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Банк:";

            this.labelControl1.Location = new System.Drawing.Point(282, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(25, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "КПП:";

            this.labelControl8.Location = new System.Drawing.Point(18, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(88, 13);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = "Почтовый адрес:";

            this.labelControl6.Location = new System.Drawing.Point(21, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 13);
            this.labelControl6.TabIndex = 14;
            this.labelControl6.Text = "Расчетный счет:";

            this.labelControl4.Location = new System.Drawing.Point(81, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(25, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "ИНН:";

            this.labelControl3.Location = new System.Drawing.Point(15, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(91, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Полное название:";

            this.textEdit6.Location = new System.Drawing.Point(112, 107);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.ReadOnly = true;
            this.textEdit6.Size = new System.Drawing.Size(213, 20);
            this.textEdit6.TabIndex = 5;

            this.textEdit3.Location = new System.Drawing.Point(313, 29);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(106, 20);
            this.textEdit3.TabIndex = 3;

            this.textEdit4.Location = new System.Drawing.Point(112, 55);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(533, 20);
            this.textEdit4.TabIndex = 2;

            this.textEdit2.Location = new System.Drawing.Point(112, 29);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(106, 20);
            this.textEdit2.TabIndex = 1;

            this.textEdit1.Location = new System.Drawing.Point(112, 3);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(533, 20);
            this.textEdit1.TabIndex = 0;

            this.xtraTabPageDogovor.Controls.Add(this.gridControl2);
            this.xtraTabPageDogovor.Name = "xtraTabPageDogovor";
            this.xtraTabPageDogovor.Size = new System.Drawing.Size(663, 136);
            this.xtraTabPageDogovor.Text = "Контракты";

            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(814, 41);
            this.panelControl1.TabIndex = 3;

            this.labelControl14.Appearance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl14.Location = new System.Drawing.Point(12, 5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(91, 14);
            this.labelControl14.TabIndex = 4;
            this.labelControl14.Text = "Контрагенты:";

            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenuMain.Name = "popupMenuMain";

            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Kontragent", new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615")),
            new DevExpress.XtraBars.BarManagerCategory("KontragentDogovor", new System.Guid("ff990976-48d7-46ab-b685-948d08eec918"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.barBtnEdit,
            this.barBtnDelete,
            this.barBtnViewDog,
            this.barBtnAddDog1,
            this.barBtnDelDog,
            this.barBtnMoveToDog,
            this.barBtnViewZak,
            this.barBtnMoveToZak,
            this.barBtnAddDog,
            this.barBtnDogovors});
            this.barManager1.MaxItemId = 13;

            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(814, 0);

            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 466);
            this.barDockControlBottom.Size = new System.Drawing.Size(814, 0);

            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 466);

            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(814, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 466);

            this.barBtnAdd.Caption = "Создать";
            this.barBtnAdd.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnAdd.Id = 2;
            this.barBtnAdd.ImageIndex = 9;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainKontragentAdd_ItemClick);

            this.barBtnEdit.Caption = "Редактировать";
            this.barBtnEdit.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnEdit.Id = 1;
            this.barBtnEdit.ImageIndex = 8;
            this.barBtnEdit.Name = "barBtnEdit";
            this.barBtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainKontragentView_ItemClick);

            this.barBtnDelete.Caption = "Удалить";
            this.barBtnDelete.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnDelete.Id = 3;
            this.barBtnDelete.ImageIndex = 7;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainKontragentDelete_ItemClick);

            this.barBtnViewDog.Caption = "Просмотр Контракта";
            this.barBtnViewDog.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnViewDog.Id = 6;
            this.barBtnViewDog.ImageIndex = 3;
            this.barBtnViewDog.Name = "barBtnViewDog";
            this.barBtnViewDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1DogView_ItemClick);

            this.barBtnAddDog1.Caption = "Создать Контракт";
            this.barBtnAddDog1.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnAddDog1.Id = 11;
            this.barBtnAddDog1.ImageIndex = 5;
            this.barBtnAddDog1.Name = "barBtnAddDog1";
            this.barBtnAddDog1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogAdd_ItemClick);

            this.barBtnDelDog.Caption = "Удалить Контракт";
            this.barBtnDelDog.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnDelDog.Id = 12;
            this.barBtnDelDog.ImageIndex = 19;
            this.barBtnDelDog.Name = "barBtnDelDog";
            this.barBtnDelDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1DogDel_ItemClick);

            this.barBtnMoveToDog.Caption = "К Контрактам";
            this.barBtnMoveToDog.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnMoveToDog.Id = 7;
            this.barBtnMoveToDog.ImageIndex = 0;
            this.barBtnMoveToDog.Name = "barBtnMoveToDog";
            this.barBtnMoveToDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveToDog_ItemClick);

            this.barBtnViewZak.Caption = "Просмотр Закупки";
            this.barBtnViewZak.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnViewZak.Id = 8;
            this.barBtnViewZak.ImageIndex = 3;
            this.barBtnViewZak.Name = "barBtnViewZak";
            this.barBtnViewZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ZakView_ItemClick);

            this.barBtnMoveToZak.Caption = "К Закупкам";
            this.barBtnMoveToZak.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnMoveToZak.Id = 9;
            this.barBtnMoveToZak.ImageIndex = 0;
            this.barBtnMoveToZak.Name = "barBtnMoveToZak";
            this.barBtnMoveToZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1MoveToZak_ItemClick);

            this.barBtnAddDog.Caption = "Добавить Контракт";
            this.barBtnAddDog.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnAddDog.Id = 10;
            this.barBtnAddDog.ImageIndex = 5;
            this.barBtnAddDog.Name = "barBtnAddDog";
            this.barBtnAddDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainDogAdd_ItemClick);

            this.barBtnDogovors.Caption = "К Контрактам";
            this.barBtnDogovors.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnDogovors.Id = 4;
            this.barBtnDogovors.ImageIndex = 0;
            this.barBtnDogovors.Name = "barBtnDogovors";
            this.barBtnDogovors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveFromKonToDog_ItemClick);

            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";

            this.cbSelect.ImageIndex = 20;
            this.cbSelect.ImageList = this.imageCollection1;
            this.cbSelect.Location = new System.Drawing.Point(2, 2);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(24, 20);
            this.cbSelect.TabIndex = 23;
            this.cbSelect.ToolTip = "Выделить всё/снять выделения";
            this.cbSelect.CheckedChanged += new System.EventHandler(this.cbSelect_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 466);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_Kontragents";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_Kontragents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageInfo.ResumeLayout(false);
            this.xtraTabPageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.xtraTabPageDogovor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
