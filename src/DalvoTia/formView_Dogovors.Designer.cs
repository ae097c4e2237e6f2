namespace DalvoTia
{
    partial class formView_Dogovors
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.chFind = new DevExpress.XtraEditors.CheckButton();
            this.chFilter = new DevExpress.XtraEditors.CheckButton();
            this.bSumCalc = new DevExpress.XtraEditors.SimpleButton();
            this.cbImport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bImport = new DevExpress.XtraEditors.SimpleButton();
            this.cPeriod = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dDate1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.dDate2 = new DevExpress.XtraEditors.DateEdit();
            this.bImportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.bImportSmeta = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.tIKZ = new DevExpress.XtraEditors.TextEdit();
            this.tVers = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePredmet = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakupka = new DevExpress.XtraBars.BarButtonItem();
            this.bPrintOtchet = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZakView = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZak = new DevExpress.XtraBars.BarButtonItem();
            this.delDoc = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.SuspendLayout();

            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(814, 24);

            this.labelControl14.Appearance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl14.Location = new System.Drawing.Point(12, 5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(120, 14);
            this.labelControl14.Text = "Контракты:";

            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Size = new System.Drawing.Size(814, 442);
            this.splitContainerControl1.SplitterPosition = 120;

            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCategory_FocusedNodeChanged);

            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Size = new System.Drawing.Size(690, 442);
            this.splitContainerControl2.SplitterPosition = 170;

            gridLevelNode1.LevelTemplate = this.gridView4;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView4, this.gridView1 });

            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.GroupLevelStyle += new DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventHandler(this.gridView1_GroupLevelStyle);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gridView1_MasterRowGetRelationCount);
            this.gridView1.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gridView1_MasterRowGetRelationName);
            this.gridView1.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gridView1_MasterRowGetRelationDisplayCaption);
            this.gridView1.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridView1_MasterRowGetChildList);

            this.gridView4.GridControl = this.gridControl1;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView3_PopupMenuShowing);
            this.gridView4.GroupLevelStyle += new DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventHandler(this.gridView4_GroupLevelStyle);
            this.gridView4.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView4_CustomDrawRowFooter);
            this.gridView4.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gridView4_MasterRowGetRelationCount);

            this.panelControl2.Controls.Add(this.simpleAdd);
            this.panelControl2.Controls.Add(this.simpleEdit);
            this.panelControl2.Controls.Add(this.simpleDelete);
            this.panelControl2.Controls.Add(this.chFind);
            this.panelControl2.Controls.Add(this.chFilter);
            this.panelControl2.Controls.Add(this.bSumCalc);
            this.panelControl2.Controls.Add(this.cbImport);
            this.panelControl2.Controls.Add(this.bImport);
            this.panelControl2.Controls.Add(this.cPeriod);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.dDate1);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.dDate2);
            this.panelControl2.Controls.Add(this.bImportExcel);
            this.panelControl2.Controls.Add(this.bImportSmeta);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(690, 26);

            this.simpleAdd.Location = new System.Drawing.Point(2, 2);
            this.simpleAdd.Name = "simpleAdd";
            this.simpleAdd.Size = new System.Drawing.Size(65, 22);
            this.simpleAdd.Text = "Создать";
            this.simpleAdd.Click += new System.EventHandler(this.simpleAdd_Click);

            this.simpleEdit.Location = new System.Drawing.Point(69, 2);
            this.simpleEdit.Name = "simpleEdit";
            this.simpleEdit.Size = new System.Drawing.Size(65, 22);
            this.simpleEdit.Text = "Изменить";
            this.simpleEdit.Click += new System.EventHandler(this.simpleEdit_Click);

            this.simpleDelete.Location = new System.Drawing.Point(136, 2);
            this.simpleDelete.Name = "simpleDelete";
            this.simpleDelete.Size = new System.Drawing.Size(65, 22);
            this.simpleDelete.Text = "Удалить";
            this.simpleDelete.Click += new System.EventHandler(this.simpleDelete_Click);

            this.chFind.Location = new System.Drawing.Point(207, 2);
            this.chFind.Name = "chFind";
            this.chFind.Size = new System.Drawing.Size(55, 22);
            this.chFind.Text = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);

            this.chFilter.Location = new System.Drawing.Point(264, 2);
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size(60, 22);
            this.chFilter.Text = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);

            this.bSumCalc.Location = new System.Drawing.Point(330, 2);
            this.bSumCalc.Name = "bSumCalc";
            this.bSumCalc.Size = new System.Drawing.Size(90, 22);
            this.bSumCalc.Text = "Пересчитать";
            this.bSumCalc.Click += new System.EventHandler(this.bSumCalc_Click);

            this.cbImport.Location = new System.Drawing.Point(426, 3);
            this.cbImport.Name = "cbImport";
            this.cbImport.Size = new System.Drawing.Size(130, 20);
            this.cbImport.SelectedIndexChanged += new System.EventHandler(this.cbImport_SelectedIndexChanged);

            this.bImport.Location = new System.Drawing.Point(558, 2);
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(60, 22);
            this.bImport.Text = "Импорт";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);

            this.cPeriod.Location = new System.Drawing.Point(624, 3);
            this.cPeriod.Name = "cPeriod";
            this.cPeriod.Properties.Caption = "Период";
            this.cPeriod.Size = new System.Drawing.Size(65, 20);

            this.labelControl10.Location = new System.Drawing.Point(692, 6);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(8, 13);
            this.labelControl10.Text = "с";

            this.dDate1.Location = new System.Drawing.Point(704, 3);
            this.dDate1.Name = "dDate1";
            this.dDate1.Size = new System.Drawing.Size(100, 20);

            this.labelControl11.Location = new System.Drawing.Point(808, 6);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(14, 13);
            this.labelControl11.Text = "по";

            this.dDate2.Location = new System.Drawing.Point(826, 3);
            this.dDate2.Name = "dDate2";
            this.dDate2.Size = new System.Drawing.Size(100, 20);

            this.bImportExcel.Location = new System.Drawing.Point(932, 2);
            this.bImportExcel.Name = "bImportExcel";
            this.bImportExcel.Size = new System.Drawing.Size(90, 22);
            this.bImportExcel.Text = "Импорт Excel";
            this.bImportExcel.Click += new System.EventHandler(this.ImportExcel_Click);

            this.bImportSmeta.Location = new System.Drawing.Point(1024, 2);
            this.bImportSmeta.Name = "bImportSmeta";
            this.bImportSmeta.Size = new System.Drawing.Size(90, 22);
            this.bImportSmeta.Text = "Импорт Сметы";
            this.bImportSmeta.Visible = false;
            this.bImportSmeta.Click += new System.EventHandler(this.btnImportSmeta_Click);

            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.xtraTabPageInfo, this.xtraTabPagePredmet });

            this.xtraTabPageInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelControl1, this.textEdit1, this.labelControl2, this.textEdit2, this.labelControl3, this.textEdit3,
                this.labelControl4, this.textEdit4, this.labelControl5, this.textEdit5, this.labelControl6, this.textEdit6,
                this.labelControl7, this.textEdit7, this.labelControl8, this.textEdit8, this.labelControl9, this.textEdit9,
                this.labelControl12, this.tIKZ, this.labelControl13, this.tVers });
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            this.xtraTabPageInfo.Text = "Информация";
            Info(this.labelControl1, "Создал:", this.textEdit1, 10, 6);
            Info(this.labelControl2, "Дата создания:", this.textEdit2, 260, 6);
            Info(this.labelControl3, "Изменил:", this.textEdit3, 10, 32);
            Info(this.labelControl4, "Дата изменения:", this.textEdit4, 260, 32);
            Info(this.labelControl5, "Реестровый №:", this.textEdit5, 10, 58);
            Info(this.labelControl6, "Начало действия:", this.textEdit6, 260, 58);
            Info(this.labelControl7, "Окончание:", this.textEdit7, 500, 58);
            Info(this.labelControl8, "Сумма:", this.textEdit8, 10, 84);
            Info(this.labelControl9, "Аванс:", this.textEdit9, 260, 84);
            Info(this.labelControl13, "Версия:", this.tVers, 500, 84);
            Info(this.labelControl12, "ИКЗ:", this.tIKZ, 10, 110);
            this.tIKZ.Size = new System.Drawing.Size(340, 20);

            this.xtraTabPagePredmet.Controls.Add(this.gridControl2);
            this.xtraTabPagePredmet.Name = "xtraTabPagePredmet";
            this.xtraTabPagePredmet.Text = "Предмет контракта";

            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";

            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);

            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
                new DevExpress.XtraBars.BarManagerCategory("Dogovor", new System.Guid("5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11")),
                new DevExpress.XtraBars.BarManagerCategory("DogovorZakupka", new System.Guid("5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b12")),
                new DevExpress.XtraBars.BarManagerCategory("Documents", new System.Guid("5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b13"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.barBtnEdit, this.barBtnAdd, this.barBtnDelete, this.barBtnKontragent, this.barBtnZakupka, this.bPrintOtchet,
                this.barBtnZakView, this.barBtnZak, this.delDoc });
            this.barManager1.MaxItemId = 10;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlTop.Size = this.barDockControlBottom.Size = new System.Drawing.Size(814, 0);
            this.barDockControlLeft.Size = this.barDockControlRight.Size = new System.Drawing.Size(0, 466);

            Item(this.barBtnEdit, 1, "Просмотр/Редактирование", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.btnMenuMainDogovorView_ItemClick);
            Item(this.barBtnAdd, 2, "Создать", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.btnMenuMainDogovorAdd_ItemClick);
            Item(this.barBtnDelete, 3, "Удалить", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.btnMenuMainDogovorDelete_ItemClick);
            Item(this.barBtnKontragent, 4, "К Контрагенту", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.btnMenuMainMoveFromDogToKontr_ItemClick);
            this.barBtnKontragent.Tag = "-";
            Item(this.barBtnZakupka, 5, "К Закупке", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.btnMenuMainMoveFromDogToZak_ItemClick);
            Item(this.bPrintOtchet, 6, "Отчет об исполнении контракта", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b11", this.bPrintOtchet_ItemClick);
            this.bPrintOtchet.Tag = "-";
            Item(this.barBtnZakView, 7, "Просмотр Закупки", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b12", this.btnMenu1ZakView_ItemClick);
            Item(this.barBtnZak, 8, "К Закупкам", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b12", this.btnMenu1MoveToZak_ItemClick);
            Item(this.delDoc, 9, "Удалить Документ", "5b1e7c1a-3d2f-4e8a-9c61-0a4d2f7e8b13", this.btnMenu2DelDoc_ItemClick);

            this.popupMenuMain.Manager = this.barManager1;
            this.popupMenuMain.Name = "popupMenuMain";
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 466);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_Dogovors";
            this.Text = "Контракты";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_Dogovors_Load);
            this.ResumeLayout(false);
        }

        static void Info(DevExpress.XtraEditors.LabelControl label, string text, DevExpress.XtraEditors.TextEdit edit, int x, int y)
        {
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Size = new System.Drawing.Size(100, 13);
            label.Text = text;
            edit.Location = new System.Drawing.Point(x + 105, y);
            edit.Size = new System.Drawing.Size(125, 20);
            edit.Properties.ReadOnly = true;
        }

        static void Item(DevExpress.XtraBars.BarButtonItem item, int id, string caption, string category, DevExpress.XtraBars.ItemClickEventHandler click)
        {
            item.Caption = caption;
            item.CategoryGuid = new System.Guid(category);
            item.Id = id;
            item.ItemClick += click;
        }
    }
}
