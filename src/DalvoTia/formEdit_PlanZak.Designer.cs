namespace DalvoTia {
    partial class formEdit_PlanZak {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tIkz;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tFin_god;
        private DevExpress.XtraEditors.MemoEdit mMerop;
        private DevExpress.XtraEditors.MemoEdit mRez;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit tNameZak;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit tFinVsego;
        private DevExpress.XtraEditors.TextEdit tFinTekGod;
        private DevExpress.XtraEditors.TextEdit tFin1god;
        private DevExpress.XtraEditors.TextEdit tFin2god;
        private DevExpress.XtraEditors.TextEdit tFinPosled;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.BarButtonItem barBtnViewZak;
        private DevExpress.XtraBars.BarButtonItem barBtnZak;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.ComboBoxEdit Period;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.TextEdit tPl_god_razm;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tNumIzm;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ButtonEdit bObosnIzm;
        private DevExpress.XtraEditors.MemoEdit mObosnovanie;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.MemoEdit mDopInfo_teh;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit dBegDate;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.DateEdit dEndDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SimpleButton bDelSrok;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.MemoEdit mDopInfo;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit tKbk;
        private DevExpress.XtraEditors.SimpleButton bFinKbk;
        private DevExpress.XtraEditors.SimpleButton bEditIkz;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_PlanZak));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tIkz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tFin_god = new DevExpress.XtraEditors.TextEdit();
            this.mMerop = new DevExpress.XtraEditors.MemoEdit();
            this.mRez = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tNameZak = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.tFinVsego = new DevExpress.XtraEditors.TextEdit();
            this.tFinTekGod = new DevExpress.XtraEditors.TextEdit();
            this.tFin1god = new DevExpress.XtraEditors.TextEdit();
            this.tFin2god = new DevExpress.XtraEditors.TextEdit();
            this.tFinPosled = new DevExpress.XtraEditors.TextEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnViewObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZak = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.Period = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tPl_god_razm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tNumIzm = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.bObosnIzm = new DevExpress.XtraEditors.ButtonEdit();
            this.mObosnovanie = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.mDopInfo_teh = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.bDelSrok = new DevExpress.XtraEditors.SimpleButton();
            this.dEndDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.dBegDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.mDopInfo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.tKbk = new DevExpress.XtraEditors.TextEdit();
            this.bFinKbk = new DevExpress.XtraEditors.SimpleButton();
            this.bEditIkz = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin_god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMerop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRez.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNameZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinVsego.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinTekGod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin1god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin2god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinPosled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Period.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl_god_razm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bObosnIzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObosnovanie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDopInfo_teh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBegDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBegDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDopInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(45, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(134, 13);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "Идентификационный код:";
            // 
            // tIkz
            // 
            this.tIkz.Location = new System.Drawing.Point(185, 8);
            this.tIkz.Name = "tIkz";
            this.tIkz.Properties.ReadOnly = true;
            this.tIkz.Size = new System.Drawing.Size(261, 20);
            this.tIkz.TabIndex = 0;
            this.tIkz.TabStop = false;
            this.tIkz.DoubleClick += new System.EventHandler(this.tIkz_DoubleClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(656, 11);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 13);
            this.labelControl4.TabIndex = 25;
            this.labelControl4.Text = "Финансовый год:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Location = new System.Drawing.Point(23, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(155, 52);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "Наименование мероприятия\r\nгос. (мун.) программы /\r\nнепрограммные направления\r\nдеят. (функции, полномочия):";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Location = new System.Drawing.Point(466, 36);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(128, 39);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "Ожидаемый результат\r\nреализации мероприятия\r\nгос. (мун.) программы:";
            // 
            // tFin_god
            // 
            this.tFin_god.Location = new System.Drawing.Point(750, 8);
            this.tFin_god.Name = "tFin_god";
            this.tFin_god.Size = new System.Drawing.Size(112, 20);
            this.tFin_god.TabIndex = 1;
            // 
            // mMerop
            // 
            this.mMerop.Location = new System.Drawing.Point(185, 34);
            this.mMerop.Name = "mMerop";
            this.mMerop.Size = new System.Drawing.Size(260, 46);
            this.mMerop.TabIndex = 2;
            // 
            // mRez
            // 
            this.mRez.Location = new System.Drawing.Point(602, 34);
            this.mRez.Name = "mRez";
            this.mRez.Size = new System.Drawing.Size(260, 46);
            this.mRez.TabIndex = 3;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.Location = new System.Drawing.Point(25, 272);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(155, 13);
            this.labelControl7.TabIndex = 36;
            this.labelControl7.Text = "Срок осуществления закупки:";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(183, 299);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = " Информация о проведении общественного обсуждения закупки (да или нет)";
            this.checkEdit1.Size = new System.Drawing.Size(433, 19);
            this.checkEdit1.TabIndex = 17;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(712, 508);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 22;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(793, 508);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 23;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(441, 113);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(421, 90);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(340, 122);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 13);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Объекты закупки:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(58, 90);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(121, 13);
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "Наименование закупки:";
            // 
            // tNameZak
            // 
            this.tNameZak.Location = new System.Drawing.Point(185, 87);
            this.tNameZak.Name = "tNameZak";
            this.tNameZak.Properties.ReadOnly = true;
            this.tNameZak.Size = new System.Drawing.Size(597, 20);
            this.tNameZak.TabIndex = 4;
            this.tNameZak.TabStop = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.Location = new System.Drawing.Point(77, 231);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(102, 26);
            this.labelControl11.TabIndex = 30;
            this.labelControl11.Text = "Объём финансового \r\nобеспечения:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(215, 222);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(32, 13);
            this.labelControl12.TabIndex = 31;
            this.labelControl12.Text = "Всего:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(309, 222);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(90, 13);
            this.labelControl13.TabIndex = 32;
            this.labelControl13.Text = "На тек. фин. год:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl14.Location = new System.Drawing.Point(425, 209);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(103, 26);
            this.labelControl14.TabIndex = 33;
            this.labelControl14.Text = "На 1й год \r\nпланового периода:";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl15.Location = new System.Drawing.Point(552, 209);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(103, 26);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "На 2й год \r\nпланового периода:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(661, 222);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(121, 13);
            this.labelControl16.TabIndex = 35;
            this.labelControl16.Text = "На последующие годы:";
            // 
            // tFinVsego
            // 
            this.tFinVsego.Location = new System.Drawing.Point(186, 237);
            this.tFinVsego.Name = "tFinVsego";
            this.tFinVsego.Properties.ReadOnly = true;
            this.tFinVsego.Size = new System.Drawing.Size(100, 20);
            this.tFinVsego.TabIndex = 6;
            // 
            // tFinTekGod
            // 
            this.tFinTekGod.Location = new System.Drawing.Point(309, 237);
            this.tFinTekGod.Name = "tFinTekGod";
            this.tFinTekGod.Size = new System.Drawing.Size(100, 20);
            this.tFinTekGod.TabIndex = 7;
            this.tFinTekGod.EditValueChanged += new System.EventHandler(this.tFinTekGod_EditValueChanged);
            // 
            // tFin1god
            // 
            this.tFin1god.Location = new System.Drawing.Point(429, 237);
            this.tFin1god.Name = "tFin1god";
            this.tFin1god.Size = new System.Drawing.Size(100, 20);
            this.tFin1god.TabIndex = 8;
            this.tFin1god.EditValueChanged += new System.EventHandler(this.tFin1god_EditValueChanged);
            // 
            // tFin2god
            // 
            this.tFin2god.Location = new System.Drawing.Point(549, 237);
            this.tFin2god.Name = "tFin2god";
            this.tFin2god.Size = new System.Drawing.Size(100, 20);
            this.tFin2god.TabIndex = 9;
            this.tFin2god.EditValueChanged += new System.EventHandler(this.tFin2god_EditValueChanged);
            // 
            // tFinPosled
            // 
            this.tFinPosled.Location = new System.Drawing.Point(674, 237);
            this.tFinPosled.Name = "tFinPosled";
            this.tFinPosled.Size = new System.Drawing.Size(100, 20);
            this.tFinPosled.TabIndex = 10;
            this.tFinPosled.EditValueChanged += new System.EventHandler(this.tFinPosled_EditValueChanged);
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
            this.imageCollection1.Images.SetKeyName(19, "document-task.png");
            this.imageCollection1.Images.SetKeyName(20, "highlighter.png");
            // 
            // barManager1
            // 
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Objects", new System.Guid("d3408905-427c-49ca-9759-0e42e05a6e06"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnViewObj,
            this.barBtnViewZak,
            this.barBtnZak});
            this.barManager1.MaxItemId = 20;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(870, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Size = new System.Drawing.Size(870, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 534);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(870, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 534);
            // 
            // barBtnViewObj
            // 
            this.barBtnViewObj.Caption = "Просмотр Объекта";
            this.barBtnViewObj.CategoryGuid = new System.Guid("d3408905-427c-49ca-9759-0e42e05a6e06");
            this.barBtnViewObj.Id = 6;
            this.barBtnViewObj.ImageIndex = 3;
            this.barBtnViewObj.Name = "barBtnViewObj";
            this.barBtnViewObj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ObjView_ItemClick);
            // 
            // barBtnViewZak
            // 
            this.barBtnViewZak.Caption = "Просмотр Закупки";
            this.barBtnViewZak.CategoryGuid = new System.Guid("d3408905-427c-49ca-9759-0e42e05a6e06");
            this.barBtnViewZak.Id = 18;
            this.barBtnViewZak.ImageIndex = 3;
            this.barBtnViewZak.Name = "barBtnViewZak";
            this.barBtnViewZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenu1ViewZak_ItemClick);
            // 
            // barBtnZak
            // 
            this.barBtnZak.Caption = "К Закупкам";
            this.barBtnZak.CategoryGuid = new System.Guid("d3408905-427c-49ca-9759-0e42e05a6e06");
            this.barBtnZak.Id = 19;
            this.barBtnZak.ImageIndex = 0;
            this.barBtnZak.Name = "barBtnZak";
            this.barBtnZak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuMainMoveToZak_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // Period
            // 
            this.Period.Location = new System.Drawing.Point(185, 177);
            this.Period.MenuManager = this.barManager1;
            this.Period.Name = "Period";
            this.Period.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Period.Size = new System.Drawing.Size(250, 20);
            this.Period.TabIndex = 16;
            this.Period.ToolTip = "Периодичность";
            this.Period.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnPeriod_ButtonClick);
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl17.Location = new System.Drawing.Point(53, 171);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(127, 26);
            this.labelControl17.TabIndex = 37;
            this.labelControl17.Text = "Периодичность \r\nосуществления закупки:";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(183, 324);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Дополнительная информация в соответствии с п.7 ч.2 ст.17 ФЗ 44 (да или нет)";
            this.checkEdit2.Size = new System.Drawing.Size(432, 19);
            this.checkEdit2.TabIndex = 18;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Location = new System.Drawing.Point(23, 113);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(157, 52);
            this.labelControl3.TabIndex = 38;
            this.labelControl3.Text = "Планируемый год размещения\r\nизвещения, направления\r\nприглашения, заключения \r\nконтракта с ед. поставщиком:";
            // 
            // tPl_god_razm
            // 
            this.tPl_god_razm.Location = new System.Drawing.Point(185, 130);
            this.tPl_god_razm.Name = "tPl_god_razm";
            this.tPl_god_razm.Size = new System.Drawing.Size(100, 20);
            this.tPl_god_razm.TabIndex = 19;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(36, 513);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(146, 13);
            this.labelControl8.TabIndex = 40;
            this.labelControl8.Text = "Порядковый код изменения:";
            // 
            // tNumIzm
            // 
            this.tNumIzm.Location = new System.Drawing.Point(188, 510);
            this.tNumIzm.Name = "tNumIzm";
            this.tNumIzm.Properties.ReadOnly = true;
            this.tNumIzm.Size = new System.Drawing.Size(72, 20);
            this.tNumIzm.TabIndex = 21;
            this.tNumIzm.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.bObosnIzm);
            this.panelControl2.Controls.Add(this.mObosnovanie);
            this.panelControl2.Controls.Add(this.labelControl29);
            this.panelControl2.Location = new System.Drawing.Point(186, 453);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(683, 51);
            this.panelControl2.TabIndex = 69;
            // 
            // bObosnIzm
            // 
            this.bObosnIzm.Location = new System.Drawing.Point(5, 18);
            this.bObosnIzm.MenuManager = this.barManager1;
            this.bObosnIzm.Name = "bObosnIzm";
            this.bObosnIzm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bObosnIzm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bObosnIzm.Size = new System.Drawing.Size(343, 20);
            this.bObosnIzm.TabIndex = 67;
            this.bObosnIzm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bObosnIzm_ButtonClick);
            // 
            // mObosnovanie
            // 
            this.mObosnovanie.Location = new System.Drawing.Point(417, 6);
            this.mObosnovanie.Name = "mObosnovanie";
            this.mObosnovanie.Size = new System.Drawing.Size(260, 40);
            this.mObosnovanie.TabIndex = 24;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(354, 21);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(57, 13);
            this.labelControl29.TabIndex = 66;
            this.labelControl29.Text = "Доп. инфо:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.Location = new System.Drawing.Point(3, 474);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(177, 13);
            this.labelControl9.TabIndex = 68;
            this.labelControl9.Text = "Обоснование внесения изменений:";
            // 
            // mDopInfo_teh
            // 
            this.mDopInfo_teh.Location = new System.Drawing.Point(185, 349);
            this.mDopInfo_teh.MenuManager = this.barManager1;
            this.mDopInfo_teh.Name = "mDopInfo_teh";
            this.mDopInfo_teh.Size = new System.Drawing.Size(250, 98);
            this.mDopInfo_teh.TabIndex = 74;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.bDelSrok);
            this.panelControl1.Controls.Add(this.dEndDate);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.dBegDate);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Location = new System.Drawing.Point(186, 263);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(463, 30);
            this.panelControl1.TabIndex = 79;
            // 
            // bDelSrok
            // 
            this.bDelSrok.ImageIndex = 6;
            this.bDelSrok.ImageList = this.imageCollection1;
            this.bDelSrok.Location = new System.Drawing.Point(436, 3);
            this.bDelSrok.Name = "bDelSrok";
            this.bDelSrok.Size = new System.Drawing.Size(23, 23);
            this.bDelSrok.TabIndex = 4;
            this.bDelSrok.ToolTip = "Очистить даты";
            this.bDelSrok.Click += new System.EventHandler(this.bDelSrok_Click_1);
            // 
            // dEndDate
            // 
            this.dEndDate.EditValue = null;
            this.dEndDate.Location = new System.Drawing.Point(316, 5);
            this.dEndDate.MenuManager = this.barManager1;
            this.dEndDate.Name = "dEndDate";
            this.dEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEndDate.Size = new System.Drawing.Size(114, 20);
            this.dEndDate.TabIndex = 3;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(223, 8);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(87, 13);
            this.labelControl19.TabIndex = 2;
            this.labelControl19.Text = "Дата окончания:";
            // 
            // dBegDate
            // 
            this.dBegDate.EditValue = null;
            this.dBegDate.Location = new System.Drawing.Point(81, 5);
            this.dBegDate.MenuManager = this.barManager1;
            this.dBegDate.Name = "dBegDate";
            this.dBegDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dBegDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dBegDate.Size = new System.Drawing.Size(114, 20);
            this.dBegDate.TabIndex = 1;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(6, 8);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(69, 13);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "Дата начала:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(9, 352);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(170, 52);
            this.labelControl20.TabIndex = 84;
            this.labelControl20.Text = "Доп. информация о технической\r\nсложности, инновационности,\r\nвысокотехнологичности или\r\nспециальном характере закупки:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(441, 352);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(179, 52);
            this.labelControl21.TabIndex = 86;
            this.labelControl21.Text = "Дополнительные сведения о\r\nпозиции плана закупок,\r\nустановленные субъектом\r\nили муниципальным образованием:";
            // 
            // mDopInfo
            // 
            this.mDopInfo.Location = new System.Drawing.Point(621, 349);
            this.mDopInfo.MenuManager = this.barManager1;
            this.mDopInfo.Name = "mDopInfo";
            this.mDopInfo.Size = new System.Drawing.Size(241, 98);
            this.mDopInfo.TabIndex = 85;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(155, 202);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(24, 13);
            this.labelControl28.TabIndex = 92;
            this.labelControl28.Text = "КБК:";
            // 
            // tKbk
            // 
            this.tKbk.Location = new System.Drawing.Point(186, 199);
            this.tKbk.MenuManager = this.barManager1;
            this.tKbk.Name = "tKbk";
            this.tKbk.Properties.ReadOnly = true;
            this.tKbk.Size = new System.Drawing.Size(249, 20);
            this.tKbk.TabIndex = 91;
            this.tKbk.TabStop = false;
            this.tKbk.ToolTip = "Код КБК закупки";
            // 
            // bFinKbk
            // 
            this.bFinKbk.ImageIndex = 19;
            this.bFinKbk.ImageList = this.imageCollection1;
            this.bFinKbk.Location = new System.Drawing.Point(793, 235);
            this.bFinKbk.Name = "bFinKbk";
            this.bFinKbk.Size = new System.Drawing.Size(23, 23);
            this.bFinKbk.TabIndex = 97;
            this.bFinKbk.Tag = "Расписать суммы по КБК";
            this.bFinKbk.Visible = false;
            this.bFinKbk.Click += new System.EventHandler(this.bFinKbk_Click);
            // 
            // bEditIkz
            // 
            this.bEditIkz.ImageIndex = 20;
            this.bEditIkz.ImageList = this.imageCollection1;
            this.bEditIkz.Location = new System.Drawing.Point(452, 5);
            this.bEditIkz.Name = "bEditIkz";
            this.bEditIkz.Size = new System.Drawing.Size(23, 23);
            this.bEditIkz.TabIndex = 102;
            this.bEditIkz.ToolTip = "Редактировать ИКЗ";
            this.bEditIkz.Click += new System.EventHandler(this.bEditIkz_Click);
            // 
            // formEdit_PlanZak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 534);
            this.Controls.Add(this.bEditIkz);
            this.Controls.Add(this.bFinKbk);
            this.Controls.Add(this.labelControl28);
            this.Controls.Add(this.tKbk);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.mDopInfo);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.mDopInfo_teh);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.tNumIzm);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.tPl_god_razm);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.Period);
            this.Controls.Add(this.tFinPosled);
            this.Controls.Add(this.tFin2god);
            this.Controls.Add(this.tFin1god);
            this.Controls.Add(this.tFinTekGod);
            this.Controls.Add(this.tFinVsego);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.tNameZak);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.mRez);
            this.Controls.Add(this.mMerop);
            this.Controls.Add(this.tFin_god);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tIkz);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEdit_PlanZak";
            this.Tag = "";
            this.Text = "Редактирование Плана Закупки";
            this.Load += new System.EventHandler(this.formEdit_PlanZak_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin_god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMerop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRez.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNameZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinVsego.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinTekGod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin1god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin2god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFinPosled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Period.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl_god_razm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bObosnIzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObosnovanie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDopInfo_teh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBegDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBegDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDopInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
