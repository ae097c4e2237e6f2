namespace DalvoTia
{
    partial class formView_PlanZak
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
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
            this.bCalcLimits = new DevExpress.XtraEditors.SimpleButton();
            this.bImportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.bExport = new DevExpress.XtraEditors.SimpleButton();
            this.cbImpExp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bImpExp = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageObjects = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakupka = new DevExpress.XtraBars.BarButtonItem();
            this.barNewPlanGrafikAll = new DevExpress.XtraBars.BarButtonItem();
            this.bObosP = new DevExpress.XtraBars.BarButtonItem();
            this.bStatusDoc = new DevExpress.XtraBars.BarButtonItem();
            this.bStatusZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnObjView = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakView = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.SplitterPosition = 140;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumn1 });
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCategory_FocusedNodeChanged);
            this.treeListColumn1.Caption = "Наименование";
            this.treeListColumn1.Visible = true;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.SplitterPosition = 163;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbSelect, this.simpleAdd, this.simpleEdit, this.simpleDelete, this.chFilter, this.chFind,
                this.bCalcLimits, this.bImportExcel, this.bExport, this.cbImpExp, this.bImpExp });
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Size = new System.Drawing.Size(873, 26);
            this.cbSelect.Location = new System.Drawing.Point(2, 2);
            this.cbSelect.Size = new System.Drawing.Size(24, 22);
            this.cbSelect.Text = "✓";
            this.cbSelect.ToolTip = "Выделить всё/снять выделения";
            this.cbSelect.CheckedChanged += new System.EventHandler(this.cbSelect_CheckedChanged);
            this.simpleAdd.Location = new System.Drawing.Point(28, 2);
            this.simpleAdd.Size = new System.Drawing.Size(70, 22);
            this.simpleAdd.Text = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);
            this.simpleEdit.Location = new System.Drawing.Point(100, 2);
            this.simpleEdit.Size = new System.Drawing.Size(70, 22);
            this.simpleEdit.Text = "Изменить";
            this.simpleEdit.Click += new System.EventHandler(this.simpleEdit_Click);
            this.simpleDelete.Location = new System.Drawing.Point(172, 2);
            this.simpleDelete.Size = new System.Drawing.Size(70, 22);
            this.simpleDelete.Text = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);
            this.chFilter.Location = new System.Drawing.Point(244, 2);
            this.chFilter.Size = new System.Drawing.Size(60, 22);
            this.chFilter.Text = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
            this.chFind.Location = new System.Drawing.Point(306, 2);
            this.chFind.Size = new System.Drawing.Size(60, 22);
            this.chFind.Text = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);
            this.bCalcLimits.Location = new System.Drawing.Point(368, 2);
            this.bCalcLimits.Size = new System.Drawing.Size(130, 22);
            this.bCalcLimits.Text = "Проверка лимитов";
            this.bCalcLimits.Click += new System.EventHandler(this.bCalcLimits_Click);
            this.bImportExcel.Location = new System.Drawing.Point(500, 2);
            this.bImportExcel.Size = new System.Drawing.Size(110, 22);
            this.bImportExcel.Text = "Импорт из Excel";
            this.bImportExcel.Click += new System.EventHandler(this.ImportExcel_Click);
            this.bExport.Visible = false;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            this.cbImpExp.Location = new System.Drawing.Point(612, 2);
            this.cbImpExp.Size = new System.Drawing.Size(150, 22);
            this.cbImpExp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bImpExp.Location = new System.Drawing.Point(764, 2);
            this.bImpExp.Size = new System.Drawing.Size(70, 22);
            this.bImpExp.Text = "Imp/Exp";
            this.bImpExp.Click += new System.EventHandler(this.bImpExp_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPageInfo, this.xtraTabPageObjects });
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageObjects;
            this.xtraTabPageInfo.Text = "Информация";
            this.xtraTabPageObjects.Controls.Add(this.gridControl2);
            this.xtraTabPageObjects.Text = "Объекты закупки";
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1018, 30);
            this.labelControl14.Location = new System.Drawing.Point(12, 8);
            this.labelControl14.Text = "Планы Закупок:";
            // 
            // barManager1: the "Plan" items make the plan's context menu, the "Objects" items the objects' one
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
                new DevExpress.XtraBars.BarManagerCategory("Plan", new System.Guid("4f6c1b2e-2b8e-4c55-9a57-0d3c2f1a9e01")),
                new DevExpress.XtraBars.BarManagerCategory("Objects", new System.Guid("4f6c1b2e-2b8e-4c55-9a57-0d3c2f1a9e02"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barBtnAdd, this.barBtnEdit, this.barBtnDelete, this.barBtnZakupka,
                this.barNewPlanGrafikAll, this.bObosP, this.bStatusDoc, this.bStatusZak, this.barBtnPrint, this.barBtnZak, this.barBtnObjView, this.barBtnZakView });
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.SetItem(this.barBtnAdd, "barBtnAdd", "Создать", 1, null, this.btnMenuMainPlanAdd_ItemClick);
            this.SetItem(this.barBtnEdit, "barBtnEdit", "Редактировать", 1, null, this.btnMenuMainPlanView_ItemClick);
            this.SetItem(this.barBtnDelete, "barBtnDelete", "Удалить", 1, null, this.btnMenuMainPlanDelete_ItemClick);
            this.SetItem(this.barBtnZakupka, "barBtnZakupka", "Перенести план на следующий год", 1, "", this.bNewGodPlan_ItemClick);
            this.SetItem(this.barNewPlanGrafikAll, "barNewPlanGrafikAll", "Сформировать план-график", 1, null, this.barNewPlanGrafikAll_ItemClick);
            this.SetItem(this.bObosP, "bObosP", "Обоснование к плану закупки", 1, "", this.bObosP_ItemClick);
            this.SetItem(this.bStatusDoc, "bStatusDoc", "Статус документа", 1, null, this.bStatusDoc_ItemClick);
            this.SetItem(this.bStatusZak, "bStatusZak", "Статус позиции", 1, null, this.bStatusZak_ItemClick);
            this.SetItem(this.barBtnPrint, "barBtnPrint", "Печать", 1, "", this.Print_Reports);
            this.SetItem(this.barBtnZak, "barBtnZak", "К Закупкам", 1, "", this.btnMenuMainMoveToZak_ItemClick);
            this.SetItem(this.barBtnObjView, "barBtnObjView", "Просмотр Объекта", 2, null, this.btnMenu1ObjView_ItemClick);
            this.SetItem(this.barBtnZakView, "barBtnZakView", "Просмотр Закупки", 2, null, this.btnMenu1ZakView_ItemClick);
            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenu1.Manager = this.barManager1;
            // 
            // formView_PlanZak
            // 
            this.ClientSize = new System.Drawing.Size(1018, 512);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_PlanZak";
            this.Text = "Планы Закупок";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_PlanZak_Load);
            this.ResumeLayout(false);
        }

        /// <summary>A bar item of category 1 ("Plan") or 2 ("Objects"); a non-null tag starts a new group in its menu.</summary>
        private void SetItem(DevExpress.XtraBars.BarButtonItem item, string name, string caption, int category, object tag, DevExpress.XtraBars.ItemClickEventHandler click)
        {
            item.Name = name;
            item.Caption = caption;
            item.CategoryGuid = this.barManager1.Categories[category - 1].Guid;
            item.Tag = tag;
            item.ItemClick += click;
        }
    }
}
