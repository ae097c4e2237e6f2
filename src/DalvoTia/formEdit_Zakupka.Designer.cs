namespace DalvoTia
{
    partial class formEdit_Zakupka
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Zakupka));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditOkpd = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtIko = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditTypeZak = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEditKVR = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtNumZak = new DevExpress.XtraEditors.TextEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.add = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.delete = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditUsl = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnAddObj1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelObj = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.tGodZak = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditGRBS = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditFKR = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEditKCSR = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditKOSGU = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.bKodRas = new DevExpress.XtraEditors.SimpleButton();
            this.bOkved = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.bDelKbk = new DevExpress.XtraEditors.SimpleButton();
            this.bAddKbk = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditOkpd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIko.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTypeZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditUsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tGodZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOkved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(32, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(115, 55);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(410, 20);
            this.txtName.TabIndex = 3;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(235, 84);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(34, 13);
            this.labelControl7.TabIndex = 25;
            this.labelControl7.Text = "ОКПД:";
            // 
            // btnEditOkpd
            // 
            this.btnEditOkpd.Enabled = false;
            this.btnEditOkpd.Location = new System.Drawing.Point(275, 81);
            this.btnEditOkpd.Name = "btnEditOkpd";
            this.btnEditOkpd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditOkpd.Size = new System.Drawing.Size(95, 20);
            this.btnEditOkpd.TabIndex = 5;
            this.btnEditOkpd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditOkpd_ButtonClick);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(84, 162);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(26, 13);
            this.labelControl9.TabIndex = 27;
            this.labelControl9.Text = "ИКО:";
            this.labelControl9.Visible = false;
            // 
            // txtIko
            // 
            this.txtIko.Location = new System.Drawing.Point(116, 159);
            this.txtIko.Name = "txtIko";
            this.txtIko.Properties.ReadOnly = true;
            this.txtIko.Size = new System.Drawing.Size(156, 20);
            this.txtIko.TabIndex = 28;
            this.txtIko.TabStop = false;
            this.txtIko.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(44, 32);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(66, 13);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "Тип закупки:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(450, 375);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(370, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Отмена";
            // 
            // btnEditTypeZak
            // 
            this.btnEditTypeZak.Location = new System.Drawing.Point(115, 29);
            this.btnEditTypeZak.Name = "btnEditTypeZak";
            this.btnEditTypeZak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTypeZak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTypeZak.Size = new System.Drawing.Size(410, 20);
            this.btnEditTypeZak.TabIndex = 2;
            this.btnEditTypeZak.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTypeZak_ButtonClick);
            // 
            // btnEditKVR
            // 
            this.btnEditKVR.Enabled = false;
            this.btnEditKVR.Location = new System.Drawing.Point(425, 81);
            this.btnEditKVR.Name = "btnEditKVR";
            this.btnEditKVR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKVR.Size = new System.Drawing.Size(45, 20);
            this.btnEditKVR.TabIndex = 8;
            this.btnEditKVR.ToolTip = "Код КВР";
            this.btnEditKVR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKVR_ButtonClick);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(400, 84);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(23, 13);
            this.labelControl17.TabIndex = 23;
            this.labelControl17.Text = "КВР:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(31, 6);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(79, 13);
            this.labelControl19.TabIndex = 26;
            this.labelControl19.Text = "Номер закупки:";
            // 
            // txtNumZak
            // 
            this.txtNumZak.Location = new System.Drawing.Point(115, 3);
            this.txtNumZak.Name = "txtNumZak";
            this.txtNumZak.Size = new System.Drawing.Size(96, 20);
            this.txtNumZak.TabIndex = 1;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(115, 136);
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(409, 100);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView2.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);
            // 
            // add
            // 
            this.add.Appearance.ForeColor = System.Drawing.Color.Black;
            this.add.Appearance.Options.UseForeColor = true;
            this.add.ImageIndex = 19;
            this.add.ImageList = this.imageCollection1;
            this.add.Location = new System.Drawing.Point(115, 108);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(24, 24);
            this.add.TabIndex = 12;
            this.add.TabStop = false;
            this.add.ToolTip = "Добавить Объект в Закупку";
            this.add.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.imageCollection1.Images.SetKeyName(19, "add.png");
            this.imageCollection1.Images.SetKeyName(20, "delete.png");
            // 
            // delete
            // 
            this.delete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.delete.Appearance.Options.UseForeColor = true;
            this.delete.ImageIndex = 20;
            this.delete.ImageList = this.imageCollection1;
            this.delete.Location = new System.Drawing.Point(145, 108);
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(24, 24);
            this.delete.TabIndex = 13;
            this.delete.TabStop = false;
            this.delete.ToolTip = "Исключить Объект из Закупки";
            this.delete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(58, 151);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(51, 13);
            this.labelControl12.TabIndex = 30;
            this.labelControl12.Text = "Объекты:";
            // 
            // btnEditUsl
            // 
            this.btnEditUsl.Location = new System.Drawing.Point(115, 55);
            this.btnEditUsl.Name = "btnEditUsl";
            this.btnEditUsl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditUsl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditUsl.Size = new System.Drawing.Size(410, 20);
            this.btnEditUsl.TabIndex = 3;
            this.btnEditUsl.Visible = false;
            this.btnEditUsl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUsl_ButtonClick);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(64, 58);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(46, 13);
            this.labelControl13.TabIndex = 18;
            this.labelControl13.Text = "Условие:";
            this.labelControl13.Visible = false;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("ZakupkaObjects", new System.Guid("ff990976-48d7-46ab-b685-948d08eec918"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAddObj1,
            this.barBtnViewObj,
            this.barBtnDelObj});
            this.barManager1.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(528, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 402);
            this.barDockControlBottom.Size = new System.Drawing.Size(528, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 402);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(528, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 402);
            // 
            // barBtnAddObj1
            // 
            this.barBtnAddObj1.Caption = "Добавить Объект";
            this.barBtnAddObj1.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnAddObj1.Id = 12;
            this.barBtnAddObj1.ImageIndex = 9;
            this.barBtnAddObj1.Name = "barBtnAddObj1";
            this.barBtnAddObj1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjAdd_ItemClick);
            // 
            // barBtnViewObj
            // 
            this.barBtnViewObj.Caption = "Редактировать Объект";
            this.barBtnViewObj.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnViewObj.Id = 6;
            this.barBtnViewObj.ImageIndex = 8;
            this.barBtnViewObj.Name = "barBtnViewObj";
            this.barBtnViewObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjView_ItemClick);
            // 
            // barBtnDelObj
            // 
            this.barBtnDelObj.Caption = "Исключить Объект";
            this.barBtnDelObj.CategoryGuid = new System.Guid("ff990976-48d7-46ab-b685-948d08eec918");
            this.barBtnDelObj.Id = 13;
            this.barBtnDelObj.ImageIndex = 7;
            this.barBtnDelObj.Name = "barBtnDelObj";
            this.barBtnDelObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjDel_ItemClick);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(357, 6);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(88, 13);
            this.labelControl14.TabIndex = 16;
            this.labelControl14.Text = "Финансовый год:";
            // 
            // tGodZak
            // 
            this.tGodZak.Location = new System.Drawing.Point(451, 3);
            this.tGodZak.MenuManager = this.barManager1;
            this.tGodZak.Name = "tGodZak";
            this.tGodZak.Size = new System.Drawing.Size(74, 20);
            this.tGodZak.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(81, 110);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "ГРБС:";
            this.labelControl2.Visible = false;
            // 
            // btnEditGRBS
            // 
            this.btnEditGRBS.Location = new System.Drawing.Point(2, 140);
            this.btnEditGRBS.Name = "btnEditGRBS";
            this.btnEditGRBS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditGRBS.Size = new System.Drawing.Size(45, 20);
            this.btnEditGRBS.TabIndex = 5;
            this.btnEditGRBS.ToolTip = "Код ГРБС";
            this.btnEditGRBS.Visible = false;
            this.btnEditGRBS.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditGRBS_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 166);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(25, 13);
            this.labelControl3.TabIndex = 21;
            this.labelControl3.Text = "ФКР:";
            this.labelControl3.Visible = false;
            // 
            // btnEditFKR
            // 
            this.btnEditFKR.Location = new System.Drawing.Point(12, 133);
            this.btnEditFKR.Name = "btnEditFKR";
            this.btnEditFKR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditFKR.Size = new System.Drawing.Size(45, 20);
            this.btnEditFKR.TabIndex = 6;
            this.btnEditFKR.ToolTip = "Код ФКР";
            this.btnEditFKR.Visible = false;
            this.btnEditFKR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditFKR_ButtonClick);
            // 
            // btnEditKCSR
            // 
            this.btnEditKCSR.Location = new System.Drawing.Point(275, 107);
            this.btnEditKCSR.Name = "btnEditKCSR";
            this.btnEditKCSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKCSR.Size = new System.Drawing.Size(84, 20);
            this.btnEditKCSR.TabIndex = 7;
            this.btnEditKCSR.ToolTip = "Код КЦСР";
            this.btnEditKCSR.Visible = false;
            this.btnEditKCSR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKCSR_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 185);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "КЦСР:";
            this.labelControl4.Visible = false;
            // 
            // btnEditKOSGU
            // 
            this.btnEditKOSGU.Location = new System.Drawing.Point(481, 107);
            this.btnEditKOSGU.Name = "btnEditKOSGU";
            this.btnEditKOSGU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKOSGU.Size = new System.Drawing.Size(45, 20);
            this.btnEditKOSGU.TabIndex = 9;
            this.btnEditKOSGU.ToolTip = "Код КОСГУ";
            this.btnEditKOSGU.Visible = false;
            this.btnEditKOSGU.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKOSGU_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(440, 110);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(39, 13);
            this.labelControl5.TabIndex = 24;
            this.labelControl5.Text = "КОСГУ:";
            this.labelControl5.Visible = false;
            // 
            // bKodRas
            // 
            this.bKodRas.ImageIndex = 3;
            this.bKodRas.ImageList = this.imageCollection1;
            this.bKodRas.Location = new System.Drawing.Point(44, 107);
            this.bKodRas.Name = "bKodRas";
            this.bKodRas.Size = new System.Drawing.Size(24, 20);
            this.bKodRas.TabIndex = 4;
            this.bKodRas.ToolTip = "Выбрать код из справочника";
            this.bKodRas.Visible = false;
            this.bKodRas.Click += new System.EventHandler(this.bKodRas_Click);
            // 
            // bOkved
            // 
            this.bOkved.Location = new System.Drawing.Point(115, 81);
            this.bOkved.Name = "bOkved";
            this.bOkved.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bOkved.Size = new System.Drawing.Size(96, 20);
            this.bOkved.TabIndex = 4;
            this.bOkved.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bOkved_ButtonClick);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(70, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 13);
            this.labelControl6.TabIndex = 36;
            this.labelControl6.Text = "ОКВЭД:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(69, 285);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(40, 13);
            this.labelControl8.TabIndex = 44;
            this.labelControl8.Text = "Код БК:";
            // 
            // bDelKbk
            // 
            this.bDelKbk.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bDelKbk.Appearance.Options.UseForeColor = true;
            this.bDelKbk.ImageIndex = 20;
            this.bDelKbk.ImageList = this.imageCollection1;
            this.bDelKbk.Location = new System.Drawing.Point(145, 241);
            this.bDelKbk.Name = "bDelKbk";
            this.bDelKbk.Size = new System.Drawing.Size(24, 24);
            this.bDelKbk.TabIndex = 42;
            this.bDelKbk.TabStop = false;
            this.bDelKbk.ToolTip = "Исключить КБК";
            this.bDelKbk.Click += new System.EventHandler(this.bDelKbk_Click);
            // 
            // bAddKbk
            // 
            this.bAddKbk.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bAddKbk.Appearance.Options.UseForeColor = true;
            this.bAddKbk.ImageIndex = 19;
            this.bAddKbk.ImageList = this.imageCollection1;
            this.bAddKbk.Location = new System.Drawing.Point(115, 241);
            this.bAddKbk.Name = "bAddKbk";
            this.bAddKbk.Size = new System.Drawing.Size(24, 24);
            this.bAddKbk.TabIndex = 41;
            this.bAddKbk.TabStop = false;
            this.bAddKbk.ToolTip = "Добавить КБК";
            this.bAddKbk.Click += new System.EventHandler(this.bAddKbk_Click);
            // 
            // gridControl2
            // 
            this.gridControl2.Location = new System.Drawing.Point(115, 269);
            this.gridControl2.MainView = this.gridView3;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(409, 100);
            this.gridControl2.TabIndex = 7;
            this.gridControl2.TabStop = false;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControl2;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // formEdit_Zakupka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(528, 402);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.bDelKbk);
            this.Controls.Add(this.bAddKbk);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.bOkved);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.bKodRas);
            this.Controls.Add(this.btnEditKOSGU);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnEditKCSR);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnEditFKR);
            this.Controls.Add(this.btnEditGRBS);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tGodZak);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.btnEditUsl);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.delete);
            this.Controls.Add(this.add);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.txtNumZak);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.btnEditKVR);
            this.Controls.Add(this.btnEditTypeZak);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.txtIko);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.btnEditOkpd);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_Zakupka";
            this.Text = "Редактирование Закупки";
            this.Load += new System.EventHandler(this.formEdit_Zakupka_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditOkpd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIko.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTypeZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditUsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tGodZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOkved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ButtonEdit btnEditOkpd;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtIko;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ButtonEdit btnEditTypeZak;
        private DevExpress.XtraEditors.ButtonEdit btnEditKVR;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtNumZak;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton add;
        private DevExpress.XtraEditors.SimpleButton delete;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ButtonEdit btnEditUsl;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.BarButtonItem barBtnAddObj1;
        private DevExpress.XtraBars.BarButtonItem barBtnDelObj;
        private DevExpress.XtraEditors.TextEdit tGodZak;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ButtonEdit btnEditGRBS;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit btnEditKCSR;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit btnEditFKR;
        private DevExpress.XtraEditors.ButtonEdit btnEditKOSGU;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton bKodRas;
        private DevExpress.XtraEditors.ButtonEdit bOkved;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton bDelKbk;
        private DevExpress.XtraEditors.SimpleButton bAddKbk;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    }
}
