namespace DalvoTia
{
    partial class formView_PlanGrafik
    {
        private bool _load_category;
        private bool _FIRST_INIT_gridViewMain;
        private bool _FIRST_INIT_gridView2;
        private bool flRead;
        private bool flControl;
        private bool flUnion;
        public int _focusId;
        private int num_file;
        private int fl_open_mode;
        private System.Collections.Generic.List<int> id_pg;
        private DevExpress.Xpo.Session sessON;
        public string xlsName;
        private string dop_treb;
        private System.Windows.Forms.MethodInvoker mi;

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
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cbSelect = new DevExpress.XtraEditors.CheckButton();
            this.simpleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.chFilter = new DevExpress.XtraEditors.CheckButton();
            this.chFind = new DevExpress.XtraEditors.CheckButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageObjects = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.bImportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.bImportXml = new DevExpress.XtraEditors.SimpleButton();
            this.bCalcLimits = new DevExpress.XtraEditors.SimpleButton();
            this.bCalcProc = new DevExpress.XtraEditors.SimpleButton();
            this.bExportIzm = new DevExpress.XtraEditors.SimpleButton();
            this.cbImpExp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bImpExp = new DevExpress.XtraEditors.SimpleButton();
            this.progBar_Main = new DevExpress.XtraEditors.ProgressBarControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZak = new DevExpress.XtraBars.BarButtonItem();
            this.bNewGodPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bNewPlanZak = new DevExpress.XtraBars.BarButtonItem();
            this.barPGfromPZ = new DevExpress.XtraBars.BarButtonItem();
            this.bObosPG = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusDoc = new DevExpress.XtraBars.BarButtonItem();
            this.bStatusZak = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnObjView = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakView = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImpExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progBar_Main.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 41);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Size = new System.Drawing.Size(1018, 471);
            this.splitContainerControl1.SplitterPosition = 140;
            this.splitContainerControl1.TabIndex = 2;
            // 
            // treeList1
            // 
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.Size = new System.Drawing.Size(140, 471);
            this.treeList1.TabIndex = 0;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCategory_FocusedNodeChanged);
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
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Size = new System.Drawing.Size(873, 471);
            this.splitContainerControl2.SplitterPosition = 163;
            this.splitContainerControl2.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 26);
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
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.progBar_Main);
            this.panelControl2.Controls.Add(this.chFind);
            this.panelControl2.Controls.Add(this.chFilter);
            this.panelControl2.Controls.Add(this.simpleDelete);
            this.panelControl2.Controls.Add(this.simpleEdit);
            this.panelControl2.Controls.Add(this.simpleAdd);
            this.panelControl2.Controls.Add(this.cbSelect);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(873, 26);
            this.panelControl2.TabIndex = 3;
            // 
            // cbSelect
            // 
            this.cbSelect.Location = new System.Drawing.Point(2, 2);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(90, 22);
            this.cbSelect.TabIndex = 0;
            this.cbSelect.Text = "Выделить всё";
            this.cbSelect.ToolTip = "Выделить всё/снять выделения";
            this.cbSelect.CheckedChanged += new System.EventHandler(this.cbSelect_CheckedChanged);
            // 
            // simpleAdd
            // 
            this.simpleAdd.Location = new System.Drawing.Point(92, 2);
            this.simpleAdd.Name = "simpleAdd";
            this.simpleAdd.Size = new System.Drawing.Size(70, 22);
            this.simpleAdd.TabIndex = 1;
            this.simpleAdd.Text = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);
            // 
            // simpleEdit
            // 
            this.simpleEdit.Location = new System.Drawing.Point(162, 2);
            this.simpleEdit.Name = "simpleEdit";
            this.simpleEdit.Size = new System.Drawing.Size(100, 22);
            this.simpleEdit.TabIndex = 2;
            this.simpleEdit.Text = "Редактировать";
            this.simpleEdit.Click += new System.EventHandler(this.simpleEdit_Click);
            // 
            // simpleDelete
            // 
            this.simpleDelete.Location = new System.Drawing.Point(262, 2);
            this.simpleDelete.Name = "simpleDelete";
            this.simpleDelete.Size = new System.Drawing.Size(70, 22);
            this.simpleDelete.TabIndex = 3;
            this.simpleDelete.Text = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);
            // 
            // chFilter
            // 
            this.chFilter.Location = new System.Drawing.Point(332, 2);
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size(70, 22);
            this.chFilter.TabIndex = 4;
            this.chFilter.Text = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
            // 
            // chFind
            // 
            this.chFind.Location = new System.Drawing.Point(402, 2);
            this.chFind.Name = "chFind";
            this.chFind.Size = new System.Drawing.Size(70, 22);
            this.chFind.TabIndex = 5;
            this.chFind.Text = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(873, 163);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageInfo,
            this.xtraTabPageObjects});
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageObjects;
            // 
            // xtraTabPageInfo
            // 
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            this.xtraTabPageInfo.Text = "Информация";
            // 
            // xtraTabPageObjects
            // 
            this.xtraTabPageObjects.Controls.Add(this.gridControl2);
            this.xtraTabPageObjects.Name = "xtraTabPageObjects";
            this.xtraTabPageObjects.Text = "Объекты закупки";
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(867, 135);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.bImpExp);
            this.panelControl1.Controls.Add(this.cbImpExp);
            this.panelControl1.Controls.Add(this.bExportIzm);
            this.panelControl1.Controls.Add(this.bCalcProc);
            this.panelControl1.Controls.Add(this.bCalcLimits);
            this.panelControl1.Controls.Add(this.bImportXml);
            this.panelControl1.Controls.Add(this.bImportExcel);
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
            this.labelControl14.Location = new System.Drawing.Point(12, 12);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(170, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "Планы-Графики Закупок:";
            // 
            // bImportExcel
            // 
            this.bImportExcel.Location = new System.Drawing.Point(185, 9);
            this.bImportExcel.Name = "bImportExcel";
            this.bImportExcel.Size = new System.Drawing.Size(110, 22);
            this.bImportExcel.TabIndex = 1;
            this.bImportExcel.Text = "Импорт из Excel";
            this.bImportExcel.Click += new System.EventHandler(this.ImportExcel_Click);
            // 
            // bImportXml
            // 
            this.bImportXml.Location = new System.Drawing.Point(297, 9);
            this.bImportXml.Name = "bImportXml";
            this.bImportXml.Size = new System.Drawing.Size(110, 22);
            this.bImportXml.TabIndex = 2;
            this.bImportXml.Text = "Импорт из XML";
            this.bImportXml.Click += new System.EventHandler(this.bImportXml_Click);
            // 
            // bCalcLimits
            // 
            this.bCalcLimits.Location = new System.Drawing.Point(409, 9);
            this.bCalcLimits.Name = "bCalcLimits";
            this.bCalcLimits.Size = new System.Drawing.Size(110, 22);
            this.bCalcLimits.TabIndex = 3;
            this.bCalcLimits.Text = "Расчет лимитов";
            this.bCalcLimits.Click += new System.EventHandler(this.bCalcLimits_Click);
            // 
            // bCalcProc
            // 
            this.bCalcProc.Location = new System.Drawing.Point(521, 9);
            this.bCalcProc.Name = "bCalcProc";
            this.bCalcProc.Size = new System.Drawing.Size(110, 22);
            this.bCalcProc.TabIndex = 4;
            this.bCalcProc.Text = "Проценты закупок";
            this.bCalcProc.Click += new System.EventHandler(this.bCalcProc_Click);
            // 
            // bExportIzm
            // 
            this.bExportIzm.Location = new System.Drawing.Point(633, 9);
            this.bExportIzm.Name = "bExportIzm";
            this.bExportIzm.Size = new System.Drawing.Size(120, 22);
            this.bExportIzm.TabIndex = 5;
            this.bExportIzm.Text = "Экспорт изменений";
            this.bExportIzm.Click += new System.EventHandler(this.bExportIzm_Click);
            // 
            // cbImpExp
            // 
            this.cbImpExp.Location = new System.Drawing.Point(757, 10);
            this.cbImpExp.Name = "cbImpExp";
            this.cbImpExp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbImpExp.Size = new System.Drawing.Size(150, 20);
            this.cbImpExp.TabIndex = 6;
            // 
            // bImpExp
            // 
            this.bImpExp.Location = new System.Drawing.Point(909, 9);
            this.bImpExp.Name = "bImpExp";
            this.bImpExp.Size = new System.Drawing.Size(80, 22);
            this.bImpExp.TabIndex = 7;
            this.bImpExp.Text = "Выполнить";
            this.bImpExp.Click += new System.EventHandler(this.bImpExp_Click);
            // 
            // progBar_Main
            // 
            this.progBar_Main.Location = new System.Drawing.Point(480, 5);
            this.progBar_Main.Name = "progBar_Main";
            this.progBar_Main.Size = new System.Drawing.Size(150, 16);
            this.progBar_Main.TabIndex = 8;
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Plan", new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01")),
            new DevExpress.XtraBars.BarManagerCategory("Objects", new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a02"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.barBtnEdit,
            this.barBtnDelete,
            this.barBtnZak,
            this.bNewGodPlan,
            this.bNewPlanZak,
            this.barPGfromPZ,
            this.bObosPG,
            this.barStatusDoc,
            this.bStatusZak,
            this.btnPrint,
            this.barBtnObjView,
            this.barBtnZakView});
            this.barManager1.MaxItemId = 13;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Size = new System.Drawing.Size(1018, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Size = new System.Drawing.Size(1018, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 512);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 512);
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "Создать";
            this.barBtnAdd.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barBtnAdd.Id = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainPlanAdd_ItemClick);
            // 
            // barBtnEdit
            // 
            this.barBtnEdit.Caption = "Редактировать";
            this.barBtnEdit.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barBtnEdit.Id = 1;
            this.barBtnEdit.Name = "barBtnEdit";
            this.barBtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainPlanView_ItemClick);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "Удалить";
            this.barBtnDelete.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barBtnDelete.Id = 2;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainPlanDelete_ItemClick);
            // 
            // barBtnZak
            // 
            this.barBtnZak.Caption = "К Закупкам";
            this.barBtnZak.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barBtnZak.Id = 3;
            this.barBtnZak.Name = "barBtnZak";
            this.barBtnZak.Tag = "";
            this.barBtnZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveToZak_ItemClick);
            // 
            // bNewGodPlan
            // 
            this.bNewGodPlan.Caption = "Перенести на следующий год";
            this.bNewGodPlan.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.bNewGodPlan.Id = 4;
            this.bNewGodPlan.Name = "bNewGodPlan";
            this.bNewGodPlan.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bNewGodPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNewGodPlan_ItemClick);
            // 
            // bNewPlanZak
            // 
            this.bNewPlanZak.Caption = "Сформировать План-График";
            this.bNewPlanZak.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.bNewPlanZak.Id = 5;
            this.bNewPlanZak.Name = "bNewPlanZak";
            this.bNewPlanZak.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bNewPlanZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNewPlanZak_ItemClick);
            // 
            // barPGfromPZ
            // 
            this.barPGfromPZ.Caption = "План-График из Плана Закупок";
            this.barPGfromPZ.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barPGfromPZ.Id = 6;
            this.barPGfromPZ.Name = "barPGfromPZ";
            this.barPGfromPZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPGfromPZ_ItemClick);
            // 
            // bObosPG
            // 
            this.bObosPG.Caption = "Обоснование к плану-графику";
            this.bObosPG.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.bObosPG.Id = 7;
            this.bObosPG.Name = "bObosPG";
            this.bObosPG.Tag = "";
            this.bObosPG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bObosPG_ItemClick);
            // 
            // barStatusDoc
            // 
            this.barStatusDoc.Caption = "Статус документа";
            this.barStatusDoc.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.barStatusDoc.Id = 8;
            this.barStatusDoc.Name = "barStatusDoc";
            this.barStatusDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatusDoc_ItemClick);
            // 
            // bStatusZak
            // 
            this.bStatusZak.Caption = "Статус закупки";
            this.bStatusZak.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.bStatusZak.Id = 9;
            this.bStatusZak.Name = "bStatusZak";
            this.bStatusZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bStatusZak_ItemClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Печать";
            this.btnPrint.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a01");
            this.btnPrint.Id = 10;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Tag = "";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Print_Reports);
            // 
            // barBtnObjView
            // 
            this.barBtnObjView.Caption = "Просмотр Объекта";
            this.barBtnObjView.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a02");
            this.barBtnObjView.Id = 11;
            this.barBtnObjView.Name = "barBtnObjView";
            this.barBtnObjView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjView_ItemClick);
            // 
            // barBtnZakView
            // 
            this.barBtnZakView.Caption = "Просмотр Закупки";
            this.barBtnZakView.CategoryGuid = new System.Guid("5b0e3c61-8a3e-4f57-9d2a-1c6f0e7b4a02");
            this.barBtnZakView.Id = 12;
            this.barBtnZakView.Name = "barBtnZakView";
            this.barBtnZakView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ZakView_ItemClick);
            // 
            // popupMenuMain
            // 
            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenuMain.Name = "popupMenuMain";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // formView_PlanGrafik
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
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_PlanGrafik";
            this.Text = "Планы-Графики Закупок";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_PlanGrafik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbImpExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progBar_Main.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckButton cbSelect;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageObjects;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton bImportExcel;
        private DevExpress.XtraEditors.SimpleButton bImportXml;
        private DevExpress.XtraEditors.SimpleButton bCalcLimits;
        private DevExpress.XtraEditors.SimpleButton bCalcProc;
        private DevExpress.XtraEditors.SimpleButton bExportIzm;
        private DevExpress.XtraEditors.ComboBoxEdit cbImpExp;
        private DevExpress.XtraEditors.SimpleButton bImpExp;
        private DevExpress.XtraEditors.ProgressBarControl progBar_Main;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarButtonItem barBtnZak;
        private DevExpress.XtraBars.BarButtonItem bNewGodPlan;
        private DevExpress.XtraBars.BarButtonItem bNewPlanZak;
        private DevExpress.XtraBars.BarButtonItem barPGfromPZ;
        private DevExpress.XtraBars.BarButtonItem bObosPG;
        private DevExpress.XtraBars.BarButtonItem barStatusDoc;
        private DevExpress.XtraBars.BarButtonItem bStatusZak;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem barBtnObjView;
        private DevExpress.XtraBars.BarButtonItem barBtnZakView;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
