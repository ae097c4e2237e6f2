namespace DalvoTia
{
    partial class formView_Limits
    {
        private DevExpress.XtraEditors.ProgressBarControl progressBar2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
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
            this.bAllLimits = new DevExpress.XtraEditors.SimpleButton();
            this.bIkz = new DevExpress.XtraEditors.SimpleButton();
            this.bIkzPgPz = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cbImport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bImport = new DevExpress.XtraEditors.SimpleButton();
            this.cPeriod = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dDate1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.dDate2 = new DevExpress.XtraEditors.DateEdit();
            this.progressBar2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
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
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.GroupLevelStyle += new DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventHandler(this.gridView1_GroupLevelStyle);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbSelect, this.simpleAdd, this.simpleEdit, this.simpleDelete, this.chFilter, this.chFind,
                this.bCalcLimits, this.bAllLimits, this.bIkz, this.bIkzPgPz });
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
            this.bCalcLimits.Size = new System.Drawing.Size(110, 22);
            this.bCalcLimits.Text = "Проверка лимитов";
            this.bCalcLimits.Click += new System.EventHandler(this.bCalcLimits_Click);
            this.bAllLimits.Location = new System.Drawing.Point(480, 2);
            this.bAllLimits.Size = new System.Drawing.Size(130, 22);
            this.bAllLimits.Text = "Лимиты по всем орг.";
            this.bAllLimits.Click += new System.EventHandler(this.bAllLimits_Click);
            this.bIkz.Location = new System.Drawing.Point(612, 2);
            this.bIkz.Size = new System.Drawing.Size(70, 22);
            this.bIkz.Text = "ИКЗ";
            this.bIkz.ToolTip = "ИКЗ (макс.цена, извещения, контракты)";
            this.bIkz.Click += new System.EventHandler(this.bIkz_Click);
            this.bIkzPgPz.Location = new System.Drawing.Point(684, 2);
            this.bIkzPgPz.Size = new System.Drawing.Size(90, 22);
            this.bIkzPgPz.Text = "ИКЗ (ПЗ, ПГ)";
            this.bIkzPgPz.ToolTip = "ИКЗ (планы закупок, планы-графики)";
            this.bIkzPgPz.Click += new System.EventHandler(this.bIkzPgPz_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl14, this.cbImport, this.bImport, this.cPeriod,
                this.labelControl10, this.dDate1, this.labelControl11, this.dDate2, this.progressBar2 });
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1018, 30);
            this.labelControl14.Location = new System.Drawing.Point(12, 8);
            this.labelControl14.Text = "План по расходам:";
            this.labelControl14.AutoSize = false;
            this.labelControl14.Size = new System.Drawing.Size(150, 16);
            this.cbImport.Location = new System.Drawing.Point(170, 5);
            this.cbImport.Size = new System.Drawing.Size(300, 20);
            this.cbImport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbImport.SelectedIndexChanged += new System.EventHandler(this.cbImport_SelectedIndexChanged);
            this.bImport.Location = new System.Drawing.Point(472, 4);
            this.bImport.Size = new System.Drawing.Size(70, 22);
            this.bImport.Text = "Импорт";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            this.cPeriod.Location = new System.Drawing.Point(550, 6);
            this.cPeriod.Size = new System.Drawing.Size(70, 20);
            this.cPeriod.Properties.Caption = "Период";
            this.labelControl10.Location = new System.Drawing.Point(624, 8);
            this.labelControl10.Text = "с";
            this.dDate1.Location = new System.Drawing.Point(636, 4);
            this.dDate1.Size = new System.Drawing.Size(130, 22);
            this.labelControl11.Location = new System.Drawing.Point(772, 8);
            this.labelControl11.Text = "по";
            this.dDate2.Location = new System.Drawing.Point(790, 4);
            this.dDate2.Size = new System.Drawing.Size(130, 22);
            this.progressBar2.Location = new System.Drawing.Point(930, 6);
            this.progressBar2.Size = new System.Drawing.Size(80, 18);
            this.progressBar2.Visible = false;
            // 
            // formView_Limits
            // 
            this.ClientSize = new System.Drawing.Size(1018, 512);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formView_Limits";
            this.Text = "План по расходам";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formView_Limits_Load);
            this.ResumeLayout(false);
        }
    }
}
