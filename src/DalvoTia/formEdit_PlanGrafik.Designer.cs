namespace DalvoTia
    {
    partial class formEdit_PlanGrafik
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_PlanGrafik));
            this.tPlPosled = new DevExpress.XtraEditors.TextEdit();
            this.tPl2god = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.tPlTekGod = new DevExpress.XtraEditors.TextEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.tPl1god = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tNameZak = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.mObosnovanie = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tFin_god = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tIkz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tMaxPrice = new DevExpress.XtraEditors.TextEdit();
            this.tAvans = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.tRazmObZayavki = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.tRazmObKont = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.tTypeZak = new DevExpress.XtraEditors.TextEdit();
            this.mNational = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.mObObs = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.mBankSopr = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.tUpolnOrgan = new DevExpress.XtraEditors.TextEdit();
            this.tOrgSz = new DevExpress.XtraEditors.TextEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barBtnViewObj = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnViewZak = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZak = new DevExpress.XtraBars.BarButtonItem();
            this.godZak = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.godKon = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.srokGod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.srokKvart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.Period = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.mesZak = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mesKon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tNumIzm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.mSroki = new DevExpress.XtraEditors.MemoEdit();
            this.bDelSrok = new DevExpress.XtraEditors.SimpleButton();
            this.bAddSrok = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.tOst = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.bObosnIzm = new DevExpress.XtraEditors.ButtonEdit();
            this.bPrefReq = new DevExpress.XtraEditors.SimpleButton();
            this.tVsego = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.bFinKbk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.tKbk = new DevExpress.XtraEditors.TextEdit();
            this.bEditIkz = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tPlPosled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl2god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPlTekGod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl1god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNameZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObosnovanie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin_god.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMaxPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAvans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRazmObZayavki.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRazmObKont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTypeZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNational.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObObs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBankSopr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tUpolnOrgan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOrgSz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.godZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.godKon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srokGod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srokKvart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Period.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mesZak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mesKon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSroki.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tOst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bObosnIzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVsego.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tPlPosled
            // 
            this.tPlPosled.Location = new System.Drawing.Point(635, 117);
            this.tPlPosled.Name = "tPlPosled";
            this.tPlPosled.Size = new System.Drawing.Size(105, 20);
            this.tPlPosled.TabIndex = 6;
            this.tPlPosled.EditValueChanged += new System.EventHandler(this.tPlPosled_EditValueChanged);
            // 
            // tPl2god
            // 
            this.tPl2god.Location = new System.Drawing.Point(526, 117);
            this.tPl2god.Name = "tPl2god";
            this.tPl2god.Size = new System.Drawing.Size(105, 20);
            this.tPl2god.TabIndex = 5;
            this.tPl2god.EditValueChanged += new System.EventHandler(this.tPl2god_EditValueChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(657, 101);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(76, 13);
            this.labelControl16.TabIndex = 40;
            this.labelControl16.Text = "На посл. годы:";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl15.Location = new System.Drawing.Point(541, 101);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(72, 13);
            this.labelControl15.TabIndex = 39;
            this.labelControl15.Text = "На 2й пл. год:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl14.Location = new System.Drawing.Point(433, 101);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(72, 13);
            this.labelControl14.TabIndex = 38;
            this.labelControl14.Text = "На 1й пл. год:";
            // 
            // tPlTekGod
            // 
            this.tPlTekGod.Location = new System.Drawing.Point(306, 117);
            this.tPlTekGod.Name = "tPlTekGod";
            this.tPlTekGod.Size = new System.Drawing.Size(105, 20);
            this.tPlTekGod.TabIndex = 3;
            this.tPlTekGod.EditValueChanged += new System.EventHandler(this.tPlTekGod_EditValueChanged);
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
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(465, 266);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(441, 108);
            this.gridControl1.TabIndex = 47;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // tPl1god
            // 
            this.tPl1god.Location = new System.Drawing.Point(415, 117);
            this.tPl1god.Name = "tPl1god";
            this.tPl1god.Size = new System.Drawing.Size(105, 20);
            this.tPl1god.TabIndex = 4;
            this.tPl1god.EditValueChanged += new System.EventHandler(this.tPl1god_EditValueChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(332, 101);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(63, 13);
            this.labelControl13.TabIndex = 37;
            this.labelControl13.Text = "На тек. год:";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.Location = new System.Drawing.Point(74, 118);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(120, 13);
            this.labelControl11.TabIndex = 36;
            this.labelControl11.Text = "Планируемые платежи:";
            // 
            // tNameZak
            // 
            this.tNameZak.Location = new System.Drawing.Point(199, 28);
            this.tNameZak.Name = "tNameZak";
            this.tNameZak.Properties.ReadOnly = true;
            this.tNameZak.Size = new System.Drawing.Size(285, 20);
            this.tNameZak.TabIndex = 27;
            this.tNameZak.TabStop = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(72, 31);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(121, 13);
            this.labelControl10.TabIndex = 31;
            this.labelControl10.Text = "Наименование закупки:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(638, 247);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 13);
            this.labelControl2.TabIndex = 46;
            this.labelControl2.Text = "Объекты закупки:";
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(831, 504);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 61;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(752, 504);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 60;
            this.bCancel.Text = "Отмена";
            // 
            // mObosnovanie
            // 
            this.mObosnovanie.Location = new System.Drawing.Point(439, 5);
            this.mObosnovanie.Name = "mObosnovanie";
            this.mObosnovanie.Size = new System.Drawing.Size(260, 40);
            this.mObosnovanie.TabIndex = 24;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.Location = new System.Drawing.Point(16, 468);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(177, 13);
            this.labelControl9.TabIndex = 58;
            this.labelControl9.Text = "Обоснование внесения изменений:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Location = new System.Drawing.Point(11, 287);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(182, 26);
            this.labelControl8.TabIndex = 52;
            this.labelControl8.Text = "Применение национального режима \r\nпри осуществлении закупок:";
            // 
            // tFin_god
            // 
            this.tFin_god.Location = new System.Drawing.Point(700, 4);
            this.tFin_god.Name = "tFin_god";
            this.tFin_god.Size = new System.Drawing.Size(112, 20);
            this.tFin_god.TabIndex = 0;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Location = new System.Drawing.Point(550, 26);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(137, 26);
            this.labelControl6.TabIndex = 34;
            this.labelControl6.Text = "Начальная (максимальная)\r\nцена контракта:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(598, 59);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(96, 13);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "Размер Аванса, %:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(606, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 13);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "Финансовый год:";
            // 
            // tIkz
            // 
            this.tIkz.Location = new System.Drawing.Point(199, 3);
            this.tIkz.Name = "tIkz";
            this.tIkz.Properties.ReadOnly = true;
            this.tIkz.Size = new System.Drawing.Size(285, 20);
            this.tIkz.TabIndex = 26;
            this.tIkz.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(59, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(134, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Идентификационный код:";
            // 
            // tMaxPrice
            // 
            this.tMaxPrice.Location = new System.Drawing.Point(700, 30);
            this.tMaxPrice.Name = "tMaxPrice";
            this.tMaxPrice.Size = new System.Drawing.Size(112, 20);
            this.tMaxPrice.TabIndex = 1;
            // 
            // tAvans
            // 
            this.tAvans.Location = new System.Drawing.Point(700, 58);
            this.tAvans.Name = "tAvans";
            this.tAvans.Size = new System.Drawing.Size(112, 20);
            this.tAvans.TabIndex = 2;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(48, 196);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(145, 13);
            this.labelControl12.TabIndex = 48;
            this.labelControl12.Text = "Размер обеспечения заявки:";
            // 
            // tRazmObZayavki
            // 
            this.tRazmObZayavki.Location = new System.Drawing.Point(199, 193);
            this.tRazmObZayavki.Name = "tRazmObZayavki";
            this.tRazmObZayavki.Size = new System.Drawing.Size(105, 20);
            this.tRazmObZayavki.TabIndex = 10;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(475, 196);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(226, 13);
            this.labelControl17.TabIndex = 49;
            this.labelControl17.Text = "Размер обеспечения исполнения контракта:";
            // 
            // tRazmObKont
            // 
            this.tRazmObKont.Location = new System.Drawing.Point(707, 193);
            this.tRazmObKont.Name = "tRazmObKont";
            this.tRazmObKont.Size = new System.Drawing.Size(105, 20);
            this.tRazmObKont.TabIndex = 11;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl18.Location = new System.Drawing.Point(9, 215);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(184, 26);
            this.labelControl18.TabIndex = 50;
            this.labelControl18.Text = "Планируемый срок начала\r\nосуществления закупки (мес., год):";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl19.Location = new System.Drawing.Point(433, 215);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(157, 26);
            this.labelControl19.TabIndex = 51;
            this.labelControl19.Text = "Планируемый срок исполнения\r\nконтракта (мес., год):";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl20.Location = new System.Drawing.Point(22, 48);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(171, 26);
            this.labelControl20.TabIndex = 32;
            this.labelControl20.Text = "Способ определения поставщика\r\n(подрядчика, исполнителя):";
            // 
            // tTypeZak
            // 
            this.tTypeZak.Location = new System.Drawing.Point(199, 52);
            this.tTypeZak.Name = "tTypeZak";
            this.tTypeZak.Properties.ReadOnly = true;
            this.tTypeZak.Size = new System.Drawing.Size(285, 20);
            this.tTypeZak.TabIndex = 28;
            this.tTypeZak.TabStop = false;
            // 
            // mNational
            // 
            this.mNational.Location = new System.Drawing.Point(199, 290);
            this.mNational.Name = "mNational";
            this.mNational.Size = new System.Drawing.Size(260, 36);
            this.mNational.TabIndex = 18;
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl22.Location = new System.Drawing.Point(35, 335);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(158, 39);
            this.labelControl22.TabIndex = 54;
            this.labelControl22.Text = "Сведения о проведении \r\nобязательного общественного\r\n обсуждения закупок:";
            // 
            // mObObs
            // 
            this.mObObs.Location = new System.Drawing.Point(199, 338);
            this.mObObs.Name = "mObObs";
            this.mObObs.Size = new System.Drawing.Size(260, 36);
            this.mObObs.TabIndex = 20;
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl23.Location = new System.Drawing.Point(47, 251);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(147, 26);
            this.labelControl23.TabIndex = 55;
            this.labelControl23.Text = "Информация о банковском \r\nсопровождении контрактов:";
            // 
            // mBankSopr
            // 
            this.mBankSopr.Location = new System.Drawing.Point(199, 248);
            this.mBankSopr.Name = "mBankSopr";
            this.mBankSopr.Size = new System.Drawing.Size(260, 36);
            this.mBankSopr.TabIndex = 21;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl24.Location = new System.Drawing.Point(28, 380);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(165, 26);
            this.labelControl24.TabIndex = 56;
            this.labelControl24.Text = "Наименование уполномоченного \r\nоргана (учреждения):";
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl25.Location = new System.Drawing.Point(48, 412);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(146, 39);
            this.labelControl25.TabIndex = 57;
            this.labelControl25.Text = "Наименование организатора\r\nсовместного конкурса\r\nили аукциона:";
            // 
            // tUpolnOrgan
            // 
            this.tUpolnOrgan.Location = new System.Drawing.Point(199, 380);
            this.tUpolnOrgan.Name = "tUpolnOrgan";
            this.tUpolnOrgan.Size = new System.Drawing.Size(707, 20);
            this.tUpolnOrgan.TabIndex = 22;
            // 
            // tOrgSz
            // 
            this.tOrgSz.Location = new System.Drawing.Point(199, 421);
            this.tOrgSz.Name = "tOrgSz";
            this.tOrgSz.Size = new System.Drawing.Size(707, 20);
            this.tOrgSz.TabIndex = 23;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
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
            this.barDockControlTop.Size = new System.Drawing.Size(910, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 531);
            this.barDockControlBottom.Size = new System.Drawing.Size(910, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 531);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(910, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 531);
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
            // godZak
            // 
            this.godZak.Location = new System.Drawing.Point(310, 221);
            this.godZak.MenuManager = this.barManager1;
            this.godZak.Name = "godZak";
            this.godZak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.godZak.Size = new System.Drawing.Size(105, 20);
            this.godZak.TabIndex = 13;
            this.godZak.ToolTip = "Год";
            // 
            // godKon
            // 
            this.godKon.Location = new System.Drawing.Point(707, 221);
            this.godKon.MenuManager = this.barManager1;
            this.godKon.Name = "godKon";
            this.godKon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.godKon.Size = new System.Drawing.Size(105, 20);
            this.godKon.TabIndex = 15;
            this.godKon.ToolTip = "Год";
            // 
            // srokGod
            // 
            this.srokGod.Location = new System.Drawing.Point(300, 143);
            this.srokGod.MenuManager = this.barManager1;
            this.srokGod.Name = "srokGod";
            this.srokGod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.srokGod.Size = new System.Drawing.Size(95, 20);
            this.srokGod.TabIndex = 8;
            this.srokGod.ToolTip = "Год";
            // 
            // srokKvart
            // 
            this.srokKvart.Location = new System.Drawing.Point(199, 143);
            this.srokKvart.MenuManager = this.barManager1;
            this.srokKvart.Name = "srokKvart";
            this.srokKvart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.srokKvart.Size = new System.Drawing.Size(95, 20);
            this.srokKvart.TabIndex = 7;
            this.srokKvart.ToolTip = "Квартал";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.Location = new System.Drawing.Point(66, 163);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(127, 26);
            this.labelControl7.TabIndex = 45;
            this.labelControl7.Text = "Периодичность \r\nосуществления закупки:";
            // 
            // Period
            // 
            this.Period.Location = new System.Drawing.Point(199, 169);
            this.Period.MenuManager = this.barManager1;
            this.Period.Name = "Period";
            this.Period.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Period.Size = new System.Drawing.Size(236, 20);
            this.Period.TabIndex = 9;
            this.Period.ToolTip = "Периодичность";
            this.Period.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnPeriod_ButtonClick);
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl26.Location = new System.Drawing.Point(32, 146);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(161, 13);
            this.labelControl26.TabIndex = 41;
            this.labelControl26.Text = "Сроки осуществления закупки:";
            // 
            // mesZak
            // 
            this.mesZak.Location = new System.Drawing.Point(199, 221);
            this.mesZak.MenuManager = this.barManager1;
            this.mesZak.Name = "mesZak";
            this.mesZak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mesZak.Size = new System.Drawing.Size(105, 20);
            this.mesZak.TabIndex = 12;
            // 
            // mesKon
            // 
            this.mesKon.Location = new System.Drawing.Point(601, 221);
            this.mesKon.MenuManager = this.barManager1;
            this.mesKon.Name = "mesKon";
            this.mesKon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mesKon.Size = new System.Drawing.Size(100, 20);
            this.mesKon.TabIndex = 14;
            // 
            // tNumIzm
            // 
            this.tNumIzm.Location = new System.Drawing.Point(568, 504);
            this.tNumIzm.Name = "tNumIzm";
            this.tNumIzm.Properties.ReadOnly = true;
            this.tNumIzm.Size = new System.Drawing.Size(72, 20);
            this.tNumIzm.TabIndex = 25;
            this.tNumIzm.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(416, 507);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(146, 13);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = "Порядковый код изменения:";
            // 
            // mSroki
            // 
            this.mSroki.Location = new System.Drawing.Point(475, 141);
            this.mSroki.MenuManager = this.barManager1;
            this.mSroki.Name = "mSroki";
            this.mSroki.Properties.ReadOnly = true;
            this.mSroki.Size = new System.Drawing.Size(431, 32);
            this.mSroki.TabIndex = 44;
            this.mSroki.DoubleClick += new System.EventHandler(this.mSroki_DoubleClick);
            // 
            // bDelSrok
            // 
            this.bDelSrok.ImageIndex = 17;
            this.bDelSrok.ImageList = this.imageCollection1;
            this.bDelSrok.Location = new System.Drawing.Point(437, 143);
            this.bDelSrok.Name = "bDelSrok";
            this.bDelSrok.Size = new System.Drawing.Size(26, 20);
            this.bDelSrok.TabIndex = 43;
            this.bDelSrok.TabStop = false;
            this.bDelSrok.Click += new System.EventHandler(this.bDelSrok_Click);
            // 
            // bAddSrok
            // 
            this.bAddSrok.ImageIndex = 18;
            this.bAddSrok.ImageList = this.imageCollection1;
            this.bAddSrok.Location = new System.Drawing.Point(405, 143);
            this.bAddSrok.Name = "bAddSrok";
            this.bAddSrok.Size = new System.Drawing.Size(26, 20);
            this.bAddSrok.TabIndex = 42;
            this.bAddSrok.TabStop = false;
            this.bAddSrok.Click += new System.EventHandler(this.bAddSrok_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl27);
            this.panelControl1.Controls.Add(this.tOst);
            this.panelControl1.Location = new System.Drawing.Point(831, 190);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(267, 51);
            this.panelControl1.TabIndex = 29;
            this.panelControl1.Visible = false;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(4, 7);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(95, 13);
            this.labelControl27.TabIndex = 2;
            this.labelControl27.Text = "Остаток по плану:";
            // 
            // tOst
            // 
            this.tOst.Location = new System.Drawing.Point(105, 4);
            this.tOst.Name = "tOst";
            this.tOst.Properties.ReadOnly = true;
            this.tOst.Size = new System.Drawing.Size(160, 20);
            this.tOst.TabIndex = 0;
            this.tOst.TabStop = false;
            this.tOst.ToolTip = "Остаток по плану по КБК\r\nна текущий финансовый год";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(376, 21);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(57, 13);
            this.labelControl29.TabIndex = 66;
            this.labelControl29.Text = "Доп. инфо:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.bObosnIzm);
            this.panelControl2.Controls.Add(this.mObosnovanie);
            this.panelControl2.Controls.Add(this.labelControl29);
            this.panelControl2.Location = new System.Drawing.Point(199, 447);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(705, 51);
            this.panelControl2.TabIndex = 67;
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
            // bPrefReq
            // 
            this.bPrefReq.Location = new System.Drawing.Point(199, 504);
            this.bPrefReq.Name = "bPrefReq";
            this.bPrefReq.Size = new System.Drawing.Size(168, 23);
            this.bPrefReq.TabIndex = 72;
            this.bPrefReq.Text = "Преимущества и требования";
            this.bPrefReq.Click += new System.EventHandler(this.bPrefReq_Click);
            // 
            // tVsego
            // 
            this.tVsego.Location = new System.Drawing.Point(199, 117);
            this.tVsego.Name = "tVsego";
            this.tVsego.Properties.ReadOnly = true;
            this.tVsego.Size = new System.Drawing.Size(105, 20);
            this.tVsego.TabIndex = 77;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(224, 101);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(32, 13);
            this.labelControl21.TabIndex = 78;
            this.labelControl21.Text = "Всего:";
            // 
            // bFinKbk
            // 
            this.bFinKbk.ImageIndex = 19;
            this.bFinKbk.ImageList = this.imageCollection1;
            this.bFinKbk.Location = new System.Drawing.Point(747, 115);
            this.bFinKbk.Name = "bFinKbk";
            this.bFinKbk.Size = new System.Drawing.Size(23, 23);
            this.bFinKbk.TabIndex = 98;
            this.bFinKbk.Visible = false;
            this.bFinKbk.Click += new System.EventHandler(this.bFinKbk_Click);
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(171, 80);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(24, 13);
            this.labelControl28.TabIndex = 104;
            this.labelControl28.Text = "КБК:";
            // 
            // tKbk
            // 
            this.tKbk.Location = new System.Drawing.Point(199, 77);
            this.tKbk.MenuManager = this.barManager1;
            this.tKbk.Name = "tKbk";
            this.tKbk.Properties.ReadOnly = true;
            this.tKbk.Size = new System.Drawing.Size(285, 20);
            this.tKbk.TabIndex = 103;
            this.tKbk.TabStop = false;
            this.tKbk.ToolTip = "Код КБК закупки";
            // 
            // bEditIkz
            // 
            this.bEditIkz.ImageIndex = 20;
            this.bEditIkz.ImageList = this.imageCollection1;
            this.bEditIkz.Location = new System.Drawing.Point(490, 1);
            this.bEditIkz.Name = "bEditIkz";
            this.bEditIkz.Size = new System.Drawing.Size(23, 23);
            this.bEditIkz.TabIndex = 109;
            this.bEditIkz.ToolTip = "Редактировать ИКЗ";
            this.bEditIkz.Click += new System.EventHandler(this.bEditIkz_Click);
            // 
            // formEdit_PlanGrafik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 531);
            this.Controls.Add(this.bEditIkz);
            this.Controls.Add(this.labelControl28);
            this.Controls.Add(this.tKbk);
            this.Controls.Add(this.bFinKbk);
            this.Controls.Add(this.tVsego);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.bPrefReq);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.mSroki);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.bDelSrok);
            this.Controls.Add(this.bAddSrok);
            this.Controls.Add(this.tNumIzm);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.mesKon);
            this.Controls.Add(this.mesZak);
            this.Controls.Add(this.srokGod);
            this.Controls.Add(this.srokKvart);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.Period);
            this.Controls.Add(this.labelControl26);
            this.Controls.Add(this.godKon);
            this.Controls.Add(this.godZak);
            this.Controls.Add(this.tOrgSz);
            this.Controls.Add(this.tUpolnOrgan);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.mBankSopr);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.mObObs);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.mNational);
            this.Controls.Add(this.tTypeZak);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.tRazmObKont);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.tRazmObZayavki);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.tAvans);
            this.Controls.Add(this.tMaxPrice);
            this.Controls.Add(this.tPlPosled);
            this.Controls.Add(this.tPl2god);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.tPlTekGod);
            this.Controls.Add(this.tPl1god);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.tNameZak);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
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
            this.Name = "formEdit_PlanGrafik";
            this.Text = "Редактирование Плана-Графика Закупки";
            this.Load += new System.EventHandler(this.formEdit_PlanGrafikZak_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tPlPosled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl2god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPlTekGod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPl1god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNameZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObosnovanie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFin_god.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMaxPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAvans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRazmObZayavki.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tRazmObKont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTypeZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNational.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mObObs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBankSopr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tUpolnOrgan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOrgSz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.godZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.godKon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srokGod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srokKvart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Period.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mesZak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mesKon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSroki.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tOst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bObosnIzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVsego.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        private DevExpress.XtraEditors.TextEdit tPlPosled;
        private DevExpress.XtraEditors.TextEdit tPl2god;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit tPlTekGod;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.TextEdit tPl1god;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit tNameZak;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.MemoEdit mObosnovanie;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tFin_god;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit tIkz;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tMaxPrice;
        private DevExpress.XtraEditors.TextEdit tAvans;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit tRazmObZayavki;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit tRazmObKont;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit tTypeZak;
        private DevExpress.XtraEditors.MemoEdit mNational;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.MemoEdit mObObs;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.MemoEdit mBankSopr;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit tUpolnOrgan;
        private DevExpress.XtraEditors.TextEdit tOrgSz;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barBtnViewObj;
        private DevExpress.XtraBars.BarButtonItem barBtnViewZak;
        private DevExpress.XtraBars.BarButtonItem barBtnZak;
        private DevExpress.XtraEditors.ImageComboBoxEdit godZak;
        private DevExpress.XtraEditors.ImageComboBoxEdit godKon;
        private DevExpress.XtraEditors.ComboBoxEdit srokGod;
        private DevExpress.XtraEditors.ComboBoxEdit srokKvart;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit Period;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.ComboBoxEdit mesKon;
        private DevExpress.XtraEditors.ComboBoxEdit mesZak;
        private DevExpress.XtraEditors.TextEdit tNumIzm;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit mSroki;
        private DevExpress.XtraEditors.SimpleButton bDelSrok;
        private DevExpress.XtraEditors.SimpleButton bAddSrok;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit tOst;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ButtonEdit bObosnIzm;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.SimpleButton bPrefReq;
        private DevExpress.XtraEditors.TextEdit tVsego;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.SimpleButton bFinKbk;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit tKbk;
        private DevExpress.XtraEditors.SimpleButton bEditIkz;
        }
    }
