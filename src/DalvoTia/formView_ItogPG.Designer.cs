namespace DalvoTia
{
    partial class formView_ItogPG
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formView_ItogPG));
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.chFind = new DevExpress.XtraEditors.CheckButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chFilter = new DevExpress.XtraEditors.CheckButton();
            this.simpleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.bCalcLimits = new DevExpress.XtraEditors.SimpleButton();
            this.simpleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bNewGodZak = new DevExpress.XtraBars.BarButtonItem();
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
            this.barStatusDoc = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
            this.SuspendLayout();
            // 
            // barBtnEdit
            // 
            this.barBtnEdit.Caption = "Редактировать";
            this.barBtnEdit.Id = 1;
            this.barBtnEdit.ImageIndex = 8;
            this.barBtnEdit.Name = "barBtnEdit";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(0, 0);
            this.xtraTabControl1.TabIndex = 0;
            // 
            // chFind
            // 
            this.chFind.ImageIndex = 20;
            this.chFind.ImageList = this.imageCollection1;
            this.chFind.Location = new System.Drawing.Point(98, 2);
            this.chFind.Name = "chFind";
            this.chFind.Size = new System.Drawing.Size(24, 20);
            this.chFind.TabIndex = 5;
            this.chFind.ToolTip = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);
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
            this.imageCollection1.Images.SetKeyName(22, "coins_in_hand.png");
            this.imageCollection1.Images.SetKeyName(23, "highlighter.png");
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
            // chFilter
            // 
            this.chFilter.ImageIndex = 21;
            this.chFilter.ImageList = this.imageCollection1;
            this.chFilter.Location = new System.Drawing.Point(74, 2);
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size(24, 20);
            this.chFilter.TabIndex = 4;
            this.chFilter.ToolTip = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
            // 
            // simpleDelete
            // 
            this.simpleDelete.ImageIndex = 7;
            this.simpleDelete.ImageList = this.imageCollection1;
            this.simpleDelete.Location = new System.Drawing.Point(50, 2);
            this.simpleDelete.Name = "simpleDelete";
            this.simpleDelete.Size = new System.Drawing.Size(24, 20);
            this.simpleDelete.TabIndex = 3;
            this.simpleDelete.ToolTip = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);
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
            this.splitContainerControl2.SplitterPosition = 0;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 24);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(873, 442);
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
            this.gridView1.GroupLevelStyle += new DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventHandler(this.gridView1_GroupLevelStyle);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.bCalcLimits);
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
            // bCalcLimits
            // 
            this.bCalcLimits.ImageIndex = 22;
            this.bCalcLimits.ImageList = this.imageCollection1;
            this.bCalcLimits.Location = new System.Drawing.Point(122, 2);
            this.bCalcLimits.Name = "bCalcLimits";
            this.bCalcLimits.Size = new System.Drawing.Size(24, 20);
            this.bCalcLimits.TabIndex = 22;
            this.bCalcLimits.ToolTip = "Проверка соответствия итоговых строк ПГ и Договоров";
            this.bCalcLimits.Click += new System.EventHandler(this.bCalcLimits_Click);
            // 
            // simpleEdit
            // 
            this.simpleEdit.ImageIndex = 8;
            this.simpleEdit.ImageList = this.imageCollection1;
            this.simpleEdit.Location = new System.Drawing.Point(26, 2);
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
            this.simpleAdd.Location = new System.Drawing.Point(2, 2);
            this.simpleAdd.Name = "simpleAdd";
            this.simpleAdd.Size = new System.Drawing.Size(24, 20);
            this.simpleAdd.TabIndex = 1;
            this.simpleAdd.ToolTip = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("menu", new System.Guid("cc8d3147-4efe-418d-bf93-d6d222eff748"))});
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
            this.barBtnPlanGrafik,
            this.barStatusDoc});
            this.barManager1.MaxItemId = 25;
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
            this.barBtnAdd.Id = 2;
            this.barBtnAdd.ImageIndex = 9;
            this.barBtnAdd.Name = "barBtnAdd";
            // 
            // bNewGodZak
            // 
            this.bNewGodZak.Caption = "Перенести данные на новую закупку";
            this.bNewGodZak.Id = 19;
            this.bNewGodZak.ImageIndex = 9;
            this.bNewGodZak.Name = "bNewGodZak";
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "Удалить";
            this.barBtnDelete.Id = 3;
            this.barBtnDelete.ImageIndex = 7;
            this.barBtnDelete.Name = "barBtnDelete";
            // 
            // barBtnAddDog
            // 
            this.barBtnAddDog.Caption = "Создать Контракт";
            this.barBtnAddDog.Id = 14;
            this.barBtnAddDog.ImageIndex = 5;
            this.barBtnAddDog.Name = "barBtnAddDog";
            // 
            // btnPlan
            // 
            this.btnPlan.Caption = "Создать План Закупки";
            this.btnPlan.Id = 15;
            this.btnPlan.ImageIndex = 5;
            this.btnPlan.Name = "btnPlan";
            // 
            // btnPlanGrafik
            // 
            this.btnPlanGrafik.Caption = "Создать План-График";
            this.btnPlanGrafik.Id = 17;
            this.btnPlanGrafik.ImageIndex = 5;
            this.btnPlanGrafik.Name = "btnPlanGrafik";
            // 
            // bObosP
            // 
            this.bObosP.Caption = "Обоснование к плану закупки";
            this.bObosP.Id = 21;
            this.bObosP.ImageIndex = 5;
            this.bObosP.Name = "bObosP";
            // 
            // bObosPG
            // 
            this.bObosPG.Caption = "Обоснование к плану-графику";
            this.bObosPG.CategoryGuid = new System.Guid("cc8d3147-4efe-418d-bf93-d6d222eff748");
            this.bObosPG.Id = 20;
            this.bObosPG.ImageIndex = 5;
            this.bObosPG.Name = "bObosPG";
            this.bObosPG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bObosPG_ItemClick);
            // 
            // barBtnDogovors
            // 
            this.barBtnDogovors.Caption = "К Контрактам";
            this.barBtnDogovors.Id = 4;
            this.barBtnDogovors.ImageIndex = 0;
            this.barBtnDogovors.Name = "barBtnDogovors";
            // 
            // barBtnAddObj1
            // 
            this.barBtnAddObj1.Caption = "Добавить Объект";
            this.barBtnAddObj1.Id = 12;
            this.barBtnAddObj1.ImageIndex = 14;
            this.barBtnAddObj1.Name = "barBtnAddObj1";
            // 
            // barBtnViewObj
            // 
            this.barBtnViewObj.Caption = "Просмотр Объекта";
            this.barBtnViewObj.Id = 6;
            this.barBtnViewObj.ImageIndex = 16;
            this.barBtnViewObj.Name = "barBtnViewObj";
            // 
            // barBtnKont
            // 
            this.barBtnKont.Caption = "К Контрагентам";
            this.barBtnKont.Id = 10;
            this.barBtnKont.ImageIndex = 0;
            this.barBtnKont.Name = "barBtnKont";
            // 
            // barBtnDelObj
            // 
            this.barBtnDelObj.Caption = "Исключить Объект";
            this.barBtnDelObj.Id = 13;
            this.barBtnDelObj.ImageIndex = 15;
            this.barBtnDelObj.Name = "barBtnDelObj";
            // 
            // barBtnPlanZak
            // 
            this.barBtnPlanZak.Caption = "К Планам Закупок";
            this.barBtnPlanZak.Id = 16;
            this.barBtnPlanZak.ImageIndex = 0;
            this.barBtnPlanZak.Name = "barBtnPlanZak";
            // 
            // barBtnPlanGrafik
            // 
            this.barBtnPlanGrafik.Caption = "К Планам-Графикам Закупок";
            this.barBtnPlanGrafik.Id = 18;
            this.barBtnPlanGrafik.ImageIndex = 0;
            this.barBtnPlanGrafik.Name = "barBtnPlanGrafik";
            // 
            // barStatusDoc
            // 
            this.barStatusDoc.Caption = "Изменить статус документа";
            this.barStatusDoc.CategoryGuid = new System.Guid("cc8d3147-4efe-418d-bf93-d6d222eff748");
            this.barStatusDoc.Id = 24;
            this.barStatusDoc.ImageIndex = 23;
            this.barStatusDoc.Name = "barStatusDoc";
            this.barStatusDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatusDoc_ItemClick);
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
            this.splitContainerControl1.TabIndex = 6;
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
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl14.Location = new System.Drawing.Point(12, 5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(269, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "Итоговые позиции к планам-графикам:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1018, 41);
            this.panelControl1.TabIndex = 7;
            // 
            // popupMenuMain
            // 
            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenuMain.Name = "popupMenuMain";
            // 
            // formView_ItogPG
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
            this.Name = "formView_ItogPG";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_ItogPG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem bNewGodZak;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarButtonItem barBtnAddDog;
        private DevExpress.XtraBars.BarButtonItem btnPlan;
        private DevExpress.XtraBars.BarButtonItem btnPlanGrafik;
        private DevExpress.XtraBars.BarButtonItem bObosP;
        private DevExpress.XtraBars.BarButtonItem bObosPG;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.BarButtonItem barBtnAddObj1;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.BarButtonItem barBtnKont;
        private DevExpress.XtraBars.BarButtonItem barBtnDelObj;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanZak;
        private DevExpress.XtraBars.BarButtonItem barBtnPlanGrafik;
        private DevExpress.XtraEditors.SimpleButton bCalcLimits;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.BarButtonItem barStatusDoc;
    }
}
