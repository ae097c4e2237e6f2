namespace DalvoTia
{
    partial class formView_Zakupki
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formView_Zakupki));
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleCopy = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.cbSelect = new DevExpress.XtraEditors.CheckButton();
            this.chFind = new DevExpress.XtraEditors.CheckButton();
            this.chFilter = new DevExpress.XtraEditors.CheckButton();
            this.simpleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.textEdit17 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit16 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit15 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit14 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit13 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePredmet = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bNewGodZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddDog = new DevExpress.XtraBars.BarButtonItem();
            this.btnPlan = new DevExpress.XtraBars.BarButtonItem();
            this.btnPlanGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.bObosP = new DevExpress.XtraBars.BarButtonItem();
            this.bObosPG = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDogovors = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddObj1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnKont = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPlanZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPlanGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            this.xtraTabPagePredmet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(867, 135);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 41);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1018, 471);
            this.splitContainerControl1.SplitterPosition = 140;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.Size = new System.Drawing.Size(140, 471);
            this.treeList1.TabIndex = 0;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCategory_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 32;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 91;
            // 
            // splitContainerControl2
            // 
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
            this.splitContainerControl2.Size = new System.Drawing.Size(873, 471);
            this.splitContainerControl2.SplitterPosition = 163;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 24);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(873, 279);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleCopy);
            this.panelControl2.Controls.Add(this.cbSelect);
            this.panelControl2.Controls.Add(this.chFind);
            this.panelControl2.Controls.Add(this.chFilter);
            this.panelControl2.Controls.Add(this.simpleDelete);
            this.panelControl2.Controls.Add(this.simpleEdit);
            this.panelControl2.Controls.Add(this.simpleAdd);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(873, 24);
            this.panelControl2.TabIndex = 3;
            // 
            // simpleCopy
            // 
            this.simpleCopy.ImageIndex = 23;
            this.simpleCopy.ImageList = this.imageCollection1;
            this.simpleCopy.Location = new System.Drawing.Point(74, 2);
            this.simpleCopy.Name = "simpleCopy";
            this.simpleCopy.Size = new System.Drawing.Size(24, 20);
            this.simpleCopy.TabIndex = 24;
            this.simpleCopy.ToolTip = "Копировать";
            this.simpleCopy.Click += new System.EventHandler(this.simpleCopy_Click);
            // 
            // imageCollection1
            // 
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
            this.imageCollection1.Images.SetKeyName(19, "printer.png");
            this.imageCollection1.Images.SetKeyName(20, "binocular.png");
            this.imageCollection1.Images.SetKeyName(21, "funnel.png");
            this.imageCollection1.Images.SetKeyName(22, "tick-small.png");
            this.imageCollection1.Images.SetKeyName(23, "document-copy.png");
            // 
            // cbSelect
            // 
            this.cbSelect.ImageIndex = 22;
            this.cbSelect.ImageList = this.imageCollection1;
            this.cbSelect.Location = new System.Drawing.Point(2, 2);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(24, 20);
            this.cbSelect.TabIndex = 23;
            this.cbSelect.ToolTip = "Выделить всё/снять выделения";
            this.cbSelect.CheckedChanged += new System.EventHandler(this.cbSelect_CheckedChanged);
            // 
            // chFind
            // 
            this.chFind.ImageIndex = 20;
            this.chFind.ImageList = this.imageCollection1;
            this.chFind.Location = new System.Drawing.Point(146, 2);
            this.chFind.Name = "chFind";
            this.chFind.Size = new System.Drawing.Size(24, 20);
            this.chFind.TabIndex = 17;
            this.chFind.ToolTip = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);
            // 
            // chFilter
            // 
            this.chFilter.ImageIndex = 21;
            this.chFilter.ImageList = this.imageCollection1;
            this.chFilter.Location = new System.Drawing.Point(122, 2);
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size(24, 20);
            this.chFilter.TabIndex = 16;
            this.chFilter.ToolTip = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
            // 
            // simpleDelete
            // 
            this.simpleDelete.ImageIndex = 7;
            this.simpleDelete.ImageList = this.imageCollection1;
            this.simpleDelete.Location = new System.Drawing.Point(98, 2);
            this.simpleDelete.Name = "simpleDelete";
            this.simpleDelete.Size = new System.Drawing.Size(24, 20);
            this.simpleDelete.TabIndex = 3;
            this.simpleDelete.ToolTip = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);
            // 
            // simpleEdit
            // 
            this.simpleEdit.ImageIndex = 8;
            this.simpleEdit.ImageList = this.imageCollection1;
            this.simpleEdit.Location = new System.Drawing.Point(50, 2);
            this.simpleEdit.Name = "simpleEdit";
            this.simpleEdit.Size = new System.Drawing.Size(24, 20);
            this.simpleEdit.TabIndex = 2;
            this.simpleEdit.ToolTip = "Редактировать";
            this.simpleEdit.Click += new System.EventHandler(this.simpleEdit_Click);
            // 
            // simpleAdd
            // 
            this.simpleAdd.ImageIndex = 9;
            this.simpleAdd.ImageList = this.imageCollection1;
            this.simpleAdd.Location = new System.Drawing.Point(26, 2);
            this.simpleAdd.Name = "simpleAdd";
            this.simpleAdd.Size = new System.Drawing.Size(24, 20);
            this.simpleAdd.TabIndex = 1;
            this.simpleAdd.ToolTip = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(873, 163);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageInfo,
            this.xtraTabPagePredmet});
            // 
            // xtraTabPageInfo
            // 
            this.xtraTabPageInfo.Controls.Add(this.textEdit17);
            this.xtraTabPageInfo.Controls.Add(this.labelControl13);
            this.xtraTabPageInfo.Controls.Add(this.textEdit16);
            this.xtraTabPageInfo.Controls.Add(this.labelControl12);
            this.xtraTabPageInfo.Controls.Add(this.textEdit15);
            this.xtraTabPageInfo.Controls.Add(this.labelControl11);
            this.xtraTabPageInfo.Controls.Add(this.textEdit14);
            this.xtraTabPageInfo.Controls.Add(this.labelControl10);
            this.xtraTabPageInfo.Controls.Add(this.textEdit13);
            this.xtraTabPageInfo.Controls.Add(this.labelControl9);
            this.xtraTabPageInfo.Controls.Add(this.textEdit11);
            this.xtraTabPageInfo.Controls.Add(this.labelControl7);
            this.xtraTabPageInfo.Controls.Add(this.labelControl6);
            this.xtraTabPageInfo.Controls.Add(this.textEdit10);
            this.xtraTabPageInfo.Controls.Add(this.labelControl5);
            this.xtraTabPageInfo.Controls.Add(this.textEdit9);
            this.xtraTabPageInfo.Controls.Add(this.labelControl3);
            this.xtraTabPageInfo.Controls.Add(this.textEdit7);
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            this.xtraTabPageInfo.Size = new System.Drawing.Size(867, 135);
            this.xtraTabPageInfo.Text = "Информация";
            // 
            // textEdit17
            // 
            this.textEdit17.Location = new System.Drawing.Point(594, 59);
            this.textEdit17.Name = "textEdit17";
            this.textEdit17.Properties.ReadOnly = true;
            this.textEdit17.Size = new System.Drawing.Size(90, 20);
            this.textEdit17.TabIndex = 28;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(537, 62);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 13);
            this.labelControl13.TabIndex = 27;
            this.labelControl13.Text = "Аванс, %:";
            // 
            // textEdit16
            // 
            this.textEdit16.Location = new System.Drawing.Point(594, 33);
            this.textEdit16.Name = "textEdit16";
            this.textEdit16.Properties.ReadOnly = true;
            this.textEdit16.Size = new System.Drawing.Size(90, 20);
            this.textEdit16.TabIndex = 2;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(554, 36);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(35, 13);
            this.labelControl12.TabIndex = 26;
            this.labelControl12.Text = "Сумма:";
            // 
            // textEdit15
            // 
            this.textEdit15.Location = new System.Drawing.Point(93, 59);
            this.textEdit15.Name = "textEdit15";
            this.textEdit15.Properties.ReadOnly = true;
            this.textEdit15.Size = new System.Drawing.Size(429, 20);
            this.textEdit15.TabIndex = 25;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(23, 62);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(64, 13);
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "Контрагент:";
            // 
            // textEdit14
            // 
            this.textEdit14.Location = new System.Drawing.Point(285, 87);
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Properties.ReadOnly = true;
            this.textEdit14.Size = new System.Drawing.Size(90, 20);
            this.textEdit14.TabIndex = 23;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(192, 90);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(87, 13);
            this.labelControl10.TabIndex = 22;
            this.labelControl10.Text = "Дата окончания:";
            // 
            // textEdit13
            // 
            this.textEdit13.Location = new System.Drawing.Point(93, 87);
            this.textEdit13.Name = "textEdit13";
            this.textEdit13.Properties.ReadOnly = true;
            this.textEdit13.Size = new System.Drawing.Size(90, 20);
            this.textEdit13.TabIndex = 21;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(18, 90);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(69, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "Дата начала:";
            // 
            // textEdit11
            // 
            this.textEdit11.Location = new System.Drawing.Point(389, 33);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.ReadOnly = true;
            this.textEdit11.Size = new System.Drawing.Size(133, 20);
            this.textEdit11.TabIndex = 17;
            this.textEdit11.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(285, 36);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(98, 13);
            this.labelControl7.TabIndex = 16;
            this.labelControl7.Text = "Реестровый номер:";
            this.labelControl7.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(34, 36);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(53, 13);
            this.labelControl6.TabIndex = 15;
            this.labelControl6.Text = "Контракт:";
            // 
            // textEdit10
            // 
            this.textEdit10.Location = new System.Drawing.Point(93, 33);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.ReadOnly = true;
            this.textEdit10.Size = new System.Drawing.Size(173, 20);
            this.textEdit10.TabIndex = 14;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(473, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(116, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "Количество объектов:";
            // 
            // textEdit9
            // 
            this.textEdit9.Location = new System.Drawing.Point(594, 4);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.ReadOnly = true;
            this.textEdit9.Size = new System.Drawing.Size(90, 20);
            this.textEdit9.TabIndex = 12;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(4, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(178, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Идентификационный код закупки:";
            // 
            // textEdit7
            // 
            this.textEdit7.Location = new System.Drawing.Point(185, 4);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.Size = new System.Drawing.Size(253, 20);
            this.textEdit7.TabIndex = 8;
            // 
            // xtraTabPagePredmet
            // 
            this.xtraTabPagePredmet.Controls.Add(this.gridControl2);
            this.xtraTabPagePredmet.Name = "xtraTabPagePredmet";
            this.xtraTabPagePredmet.Size = new System.Drawing.Size(867, 135);
            this.xtraTabPagePredmet.Text = "Объекты закупки";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1018, 41);
            this.panelControl1.TabIndex = 3;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl14.Location = new System.Drawing.Point(12, 5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(61, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "Закупки:";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Zakupka", new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615")),
            new DevExpress.XtraBars.BarManagerCategory("ZakupkaObjects", new System.Guid("ff990976-48d7-46ab-b685-948d08eec918"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.bNewGodZak,
            this.barBtnEdit,
            this.barBtnDelete,
            this.barBtnAddDog,
            this.btnPlan,
            this.btnPlanGrafik,
            this.bObosP,
            this.bObosPG,
            this.barBtnDogovors,
            this.barBtnAddObj1,
            this.barBtnViewObj,
            this.barBtnKont,
            this.barBtnDelObj,
            this.barBtnPlanZak,
            this.barBtnPlanGrafik});
            this.barManager1.MaxItemId = 24;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1018, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 512);
            this.barDockControlBottom.Size = new System.Drawing.Size(1018, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 512);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1018, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 512);
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "Создать";
            this.barBtnAdd.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnAdd.Id = 2;
            this.barBtnAdd.ImageIndex = 9;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainZakupkaAdd_ItemClick);
            // 
            // bNewGodZak
            // 
            this.bNewGodZak.Caption = "Перенести данные на новую закупку";
            this.bNewGodZak.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.bNewGodZak.Id = 19;
            this.bNewGodZak.ImageIndex = 9;
            this.bNewGodZak.Name = "bNewGodZak";
            this.bNewGodZak.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bNewGodZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNewGodZak_ItemClick);
            // 
            // barBtnEdit
            // 
            this.barBtnEdit.Caption = "Редактировать";
            this.barBtnEdit.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnEdit.Id = 1;
            this.barBtnEdit.ImageIndex = 8;
            this.barBtnEdit.Name = "barBtnEdit";
            this.barBtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainZakupkaView_ItemClick);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "Удалить";
            this.barBtnDelete.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnDelete.Id = 3;
            this.barBtnDelete.ImageIndex = 7;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainZakupkaDelete_ItemClick);
            // 
            // barBtnAddDog
            // 
            this.barBtnAddDog.Caption = "Создать Контракт";
            this.barBtnAddDog.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnAddDog.Id = 14;
            this.barBtnAddDog.ImageIndex = 5;
            this.barBtnAddDog.Name = "barBtnAddDog";
            this.barBtnAddDog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainAddDog_ItemClick);
            // 
            // btnPlan
            // 
            this.btnPlan.Caption = "Создать План Закупки";
            this.btnPlan.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.btnPlan.Id = 15;
            this.btnPlan.ImageIndex = 5;
            this.btnPlan.Name = "btnPlan";
            this.btnPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainAddPlan_ItemClick);
            // 
            // btnPlanGrafik
            // 
            this.btnPlanGrafik.Caption = "Создать План-График";
            this.btnPlanGrafik.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.btnPlanGrafik.Id = 17;
            this.btnPlanGrafik.ImageIndex = 5;
            this.btnPlanGrafik.Name = "btnPlanGrafik";
            this.btnPlanGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainAddPlanGrafik_ItemClick);
            // 
            // bObosP
            // 
            this.bObosP.Caption = "Обоснование к плану закупки";
            this.bObosP.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.bObosP.Id = 21;
            this.bObosP.ImageIndex = 5;
            this.bObosP.Name = "bObosP";
            this.bObosP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bObosP_ItemClick);
            // 
            // bObosPG
            // 
            this.bObosPG.Caption = "Обоснование к плану-графику";
            this.bObosPG.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.bObosPG.Id = 20;
            this.bObosPG.ImageIndex = 5;
            this.bObosPG.Name = "bObosPG";
            this.bObosPG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bObosPG_ItemClick);
            // 
            // barBtnDogovors
            // 
            this.barBtnDogovors.Caption = "К Контрактам";
            this.barBtnDogovors.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnDogovors.Id = 4;
            this.barBtnDogovors.ImageIndex = 0;
            this.barBtnDogovors.Name = "barBtnDogovors";
            this.barBtnDogovors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveFromZakToDog_ItemClick);
            // 
            // barBtnAddObj1
            // 
            this.barBtnAddObj1.Caption = "Добавить Объект";
            this.barBtnAddObj1.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnAddObj1.Id = 12;
            this.barBtnAddObj1.ImageIndex = 14;
            this.barBtnAddObj1.Name = "barBtnAddObj1";
            this.barBtnAddObj1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjAdd_ItemClick);
            // 
            // barBtnViewObj
            // 
            this.barBtnViewObj.Caption = "Просмотр Объекта";
            this.barBtnViewObj.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnViewObj.Id = 6;
            this.barBtnViewObj.ImageIndex = 16;
            this.barBtnViewObj.Name = "barBtnViewObj";
            this.barBtnViewObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjView_ItemClick);
            // 
            // barBtnKont
            // 
            this.barBtnKont.Caption = "К Контрагентам";
            this.barBtnKont.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnKont.Id = 10;
            this.barBtnKont.ImageIndex = 0;
            this.barBtnKont.Name = "barBtnKont";
            this.barBtnKont.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveToKontr_ItemClick);
            // 
            // barBtnDelObj
            // 
            this.barBtnDelObj.Caption = "Исключить Объект";
            this.barBtnDelObj.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnDelObj.Id = 13;
            this.barBtnDelObj.ImageIndex = 15;
            this.barBtnDelObj.Name = "barBtnDelObj";
            this.barBtnDelObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjDel_ItemClick);
            // 
            // barBtnPlanZak
            // 
            this.barBtnPlanZak.Caption = "К Планам Закупок";
            this.barBtnPlanZak.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnPlanZak.Id = 16;
            this.barBtnPlanZak.ImageIndex = 0;
            this.barBtnPlanZak.Name = "barBtnPlanZak";
            this.barBtnPlanZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveToPlanZak_ItemClick);
            // 
            // barBtnPlanGrafik
            // 
            this.barBtnPlanGrafik.Caption = "К Планам-Графикам Закупок";
            this.barBtnPlanGrafik.CategoryGuid = new System.Guid("0bdc9042-4cb4-46d9-b142-702e5a22a615");
            this.barBtnPlanGrafik.Id = 18;
            this.barBtnPlanGrafik.ImageIndex = 0;
            this.barBtnPlanGrafik.Name = "barBtnPlanGrafik";
            this.barBtnPlanGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveToPlanGrafikZak_ItemClick);
            // 
            // popupMenuMain
            // 
            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenuMain.Name = "popupMenuMain";
            // 
            // formView_Zakupki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 512);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_Zakupki";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_Zakupki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            this.xtraTabPagePredmet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePredmet;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.BarButtonItem barBtnKont;
        private DevExpress.XtraBars.BarButtonItem barBtnAddObj1;
        private DevExpress.XtraBars.BarButtonItem barBtnDelObj;
        private DevExpress.XtraBars.BarButtonItem barBtnAddDog;
        private DevExpress.XtraBars.BarButtonItem btnPlan;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanZak;
        private DevExpress.XtraBars.BarButtonItem btnPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanGrafik;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraBars.BarButtonItem bNewGodZak;
        private DevExpress.XtraBars.BarButtonItem bObosPG;
        private DevExpress.XtraBars.BarButtonItem bObosP;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.XtraEditors.CheckButton cbSelect;
        private DevExpress.XtraEditors.SimpleButton simpleCopy;
    }
}
