namespace DalvoTia
{
    partial class formEdit_Org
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Org));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.memoFullName = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditBank = new DevExpress.XtraEditors.ButtonEdit();
            this.memoAdresP = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.memoAdresU = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtRSch = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtINN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtKPP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukDolg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtOKTMO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukFIO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtGbFIO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtGbDolg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtAdresE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.tPPO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.tOKOPF = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.tOKPO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.tOKIO = new DevExpress.XtraEditors.TextEdit();
            this.bDopInfo = new DevExpress.XtraEditors.SimpleButton();
            this.tIKO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.tSPZ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtLSch = new DevExpress.XtraEditors.TextEdit();
            this.bUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.bClear = new DevExpress.XtraEditors.SimpleButton();
            this.bOKOPF = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.tLogin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.tPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKTMO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKOPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIKO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSPZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLSch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOKOPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(498, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(579, 444);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(69, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(152, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(498, 20);
            this.txtName.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(30, 41);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(116, 13);
            this.labelControl14.TabIndex = 27;
            this.labelControl14.Text = "Полное наименование:";
            // 
            // memoFullName
            // 
            this.memoFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoFullName.Location = new System.Drawing.Point(152, 39);
            this.memoFullName.Name = "memoFullName";
            this.memoFullName.Size = new System.Drawing.Size(498, 30);
            this.memoFullName.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(327, 361);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Банк:";
            // 
            // btnEditBank
            // 
            this.btnEditBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditBank.Location = new System.Drawing.Point(361, 358);
            this.btnEditBank.Name = "btnEditBank";
            this.btnEditBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditBank.Size = new System.Drawing.Size(262, 20);
            this.btnEditBank.TabIndex = 21;
            this.btnEditBank.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditBank_ButtonClick);
            // 
            // memoAdresP
            // 
            this.memoAdresP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresP.Location = new System.Drawing.Point(152, 270);
            this.memoAdresP.Name = "memoAdresP";
            this.memoAdresP.Size = new System.Drawing.Size(498, 30);
            this.memoAdresP.TabIndex = 15;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(57, 273);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 41;
            this.labelControl3.Text = "Почтовый Адрес:";
            // 
            // memoAdresU
            // 
            this.memoAdresU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresU.Location = new System.Drawing.Point(152, 234);
            this.memoAdresU.Name = "memoAdresU";
            this.memoAdresU.Size = new System.Drawing.Size(498, 30);
            this.memoAdresU.TabIndex = 14;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(38, 237);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(108, 13);
            this.labelControl4.TabIndex = 40;
            this.labelControl4.Text = "Юридический Адрес:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(61, 361);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(85, 13);
            this.labelControl5.TabIndex = 44;
            this.labelControl5.Text = "Расчетный счет:";
            // 
            // txtRSch
            // 
            this.txtRSch.Location = new System.Drawing.Point(152, 358);
            this.txtRSch.Name = "txtRSch";
            this.txtRSch.Size = new System.Drawing.Size(161, 20);
            this.txtRSch.TabIndex = 20;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(112, 133);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(34, 13);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "* ИНН:";
            // 
            // txtINN
            // 
            this.txtINN.Location = new System.Drawing.Point(152, 130);
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new System.Drawing.Size(111, 20);
            this.txtINN.TabIndex = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(314, 133);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(25, 13);
            this.labelControl7.TabIndex = 31;
            this.labelControl7.Text = "КПП:";
            // 
            // txtKPP
            // 
            this.txtKPP.Location = new System.Drawing.Point(345, 130);
            this.txtKPP.Name = "txtKPP";
            this.txtKPP.Size = new System.Drawing.Size(110, 20);
            this.txtKPP.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(90, 211);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(56, 13);
            this.labelControl8.TabIndex = 38;
            this.labelControl8.Text = "Телефоны:";
            // 
            // txtPhone
            // 
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.Location = new System.Drawing.Point(152, 208);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(190, 20);
            this.txtPhone.TabIndex = 12;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 309);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(136, 13);
            this.labelControl9.TabIndex = 42;
            this.labelControl9.Text = "Руководитель должность:";
            // 
            // txtRukDolg
            // 
            this.txtRukDolg.Location = new System.Drawing.Point(152, 306);
            this.txtRukDolg.Name = "txtRukDolg";
            this.txtRukDolg.Size = new System.Drawing.Size(160, 20);
            this.txtRukDolg.TabIndex = 16;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(484, 133);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(50, 13);
            this.labelControl10.TabIndex = 32;
            this.labelControl10.Text = "* ОКТМО:";
            // 
            // txtOKTMO
            // 
            this.txtOKTMO.Location = new System.Drawing.Point(540, 130);
            this.txtOKTMO.Name = "txtOKTMO";
            this.txtOKTMO.Size = new System.Drawing.Size(110, 20);
            this.txtOKTMO.TabIndex = 6;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(327, 309);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(27, 13);
            this.labelControl11.TabIndex = 40;
            this.labelControl11.Text = "ФИО:";
            // 
            // txtRukFIO
            // 
            this.txtRukFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRukFIO.Location = new System.Drawing.Point(361, 306);
            this.txtRukFIO.Name = "txtRukFIO";
            this.txtRukFIO.Size = new System.Drawing.Size(289, 20);
            this.txtRukFIO.TabIndex = 17;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(327, 335);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(27, 13);
            this.labelControl13.TabIndex = 41;
            this.labelControl13.Text = "ФИО:";
            // 
            // txtGbFIO
            // 
            this.txtGbFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGbFIO.Location = new System.Drawing.Point(361, 332);
            this.txtGbFIO.Name = "txtGbFIO";
            this.txtGbFIO.Size = new System.Drawing.Size(289, 20);
            this.txtGbFIO.TabIndex = 19;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(30, 335);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(116, 13);
            this.labelControl15.TabIndex = 43;
            this.labelControl15.Text = "Бухгалтер должность:";
            // 
            // txtGbDolg
            // 
            this.txtGbDolg.Location = new System.Drawing.Point(152, 332);
            this.txtGbDolg.Name = "txtGbDolg";
            this.txtGbDolg.Size = new System.Drawing.Size(160, 20);
            this.txtGbDolg.TabIndex = 18;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(381, 211);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(54, 13);
            this.labelControl12.TabIndex = 39;
            this.labelControl12.Text = "Эл. почта:";
            // 
            // txtAdresE
            // 
            this.txtAdresE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdresE.Location = new System.Drawing.Point(441, 208);
            this.txtAdresE.Name = "txtAdresE";
            this.txtAdresE.Size = new System.Drawing.Size(209, 20);
            this.txtAdresE.TabIndex = 13;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl16.Location = new System.Drawing.Point(10, 69);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(136, 26);
            this.labelControl16.TabIndex = 28;
            this.labelControl16.Text = "Организационно-правовая\r\nформа:";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl17.Location = new System.Drawing.Point(18, 101);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(128, 26);
            this.labelControl17.TabIndex = 29;
            this.labelControl17.Text = "Наименование публично-\r\nправового образования:";
            // 
            // tPPO
            // 
            this.tPPO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tPPO.Location = new System.Drawing.Point(152, 101);
            this.tPPO.Name = "tPPO";
            this.tPPO.Size = new System.Drawing.Size(498, 20);
            this.tPPO.TabIndex = 3;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(297, 159);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(42, 13);
            this.labelControl18.TabIndex = 34;
            this.labelControl18.Text = "ОКОПФ:";
            // 
            // tOKOPF
            // 
            this.tOKOPF.Location = new System.Drawing.Point(345, 156);
            this.tOKOPF.Name = "tOKOPF";
            this.tOKOPF.Properties.ReadOnly = true;
            this.tOKOPF.Size = new System.Drawing.Size(110, 20);
            this.tOKOPF.TabIndex = 8;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(112, 159);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(34, 13);
            this.labelControl19.TabIndex = 33;
            this.labelControl19.Text = "ОКПО:";
            // 
            // tOKPO
            // 
            this.tOKPO.Location = new System.Drawing.Point(152, 156);
            this.tOKPO.Name = "tOKPO";
            this.tOKPO.Size = new System.Drawing.Size(111, 20);
            this.tOKPO.TabIndex = 7;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(500, 159);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(34, 13);
            this.labelControl20.TabIndex = 35;
            this.labelControl20.Text = "ОКИО:";
            this.labelControl20.Visible = false;
            // 
            // tOKIO
            // 
            this.tOKIO.Location = new System.Drawing.Point(540, 156);
            this.tOKIO.Name = "tOKIO";
            this.tOKIO.Size = new System.Drawing.Size(110, 20);
            this.tOKIO.TabIndex = 9;
            this.tOKIO.Visible = false;
            // 
            // bDopInfo
            // 
            this.bDopInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDopInfo.Location = new System.Drawing.Point(345, 443);
            this.bDopInfo.Name = "bDopInfo";
            this.bDopInfo.Size = new System.Drawing.Size(147, 23);
            this.bDopInfo.TabIndex = 23;
            this.bDopInfo.Text = "Дополнительные данные";
            this.bDopInfo.Click += new System.EventHandler(this.bDopInfo_Click);
            // 
            // tIKO
            // 
            this.tIKO.Location = new System.Drawing.Point(152, 182);
            this.tIKO.Name = "tIKO";
            this.tIKO.Size = new System.Drawing.Size(190, 20);
            this.tIKO.TabIndex = 10;
            this.tIKO.ToolTip = "ИКО";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl21.Location = new System.Drawing.Point(29, 178);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(117, 26);
            this.labelControl21.TabIndex = 36;
            this.labelControl21.Text = "* Идентификационный \r\nкод заказчика:";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl22.Location = new System.Drawing.Point(431, 185);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(56, 13);
            this.labelControl22.TabIndex = 37;
            this.labelControl22.Text = "* Код СПЗ:";
            // 
            // tSPZ
            // 
            this.tSPZ.Location = new System.Drawing.Point(493, 182);
            this.tSPZ.Name = "tSPZ";
            this.tSPZ.Size = new System.Drawing.Size(157, 20);
            this.tSPZ.TabIndex = 11;
            this.tSPZ.ToolTip = "Код в Сводном Перечне Заказчиков";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(10, 443);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(253, 13);
            this.labelControl23.TabIndex = 46;
            this.labelControl23.Text = "* - отмечены поля обязательные для заполнения";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(73, 387);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(73, 13);
            this.labelControl24.TabIndex = 45;
            this.labelControl24.Text = "Лицевой счет:";
            // 
            // txtLSch
            // 
            this.txtLSch.Location = new System.Drawing.Point(152, 384);
            this.txtLSch.Name = "txtLSch";
            this.txtLSch.Size = new System.Drawing.Size(160, 20);
            this.txtLSch.TabIndex = 22;
            // 
            // bUpdate
            // 
            this.bUpdate.ImageIndex = 0;
            this.bUpdate.ImageList = this.imageCollection1;
            this.bUpdate.Location = new System.Drawing.Point(18, 9);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(24, 20);
            this.bUpdate.TabIndex = 47;
            this.bUpdate.ToolTip = "Обновить";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "arrow-circle-225-left.png");
            this.imageCollection1.Images.SetKeyName(1, "cross-script.png");
            // 
            // bClear
            // 
            this.bClear.ImageIndex = 1;
            this.bClear.ImageList = this.imageCollection1;
            this.bClear.Location = new System.Drawing.Point(626, 358);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(24, 20);
            this.bClear.TabIndex = 207;
            this.bClear.ToolTip = "Очистить поле";
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bOKOPF
            // 
            this.bOKOPF.Location = new System.Drawing.Point(152, 75);
            this.bOKOPF.Name = "bOKOPF";
            this.bOKOPF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bOKOPF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bOKOPF.Size = new System.Drawing.Size(498, 20);
            this.bOKOPF.TabIndex = 208;
            this.bOKOPF.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bOKOPF_ButtonClick);
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(112, 414);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(34, 13);
            this.labelControl25.TabIndex = 209;
            this.labelControl25.Text = "Логин:";
            // 
            // tLogin
            // 
            this.tLogin.Location = new System.Drawing.Point(152, 411);
            this.tLogin.Name = "tLogin";
            this.tLogin.Size = new System.Drawing.Size(160, 20);
            this.tLogin.TabIndex = 210;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(318, 414);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(41, 13);
            this.labelControl26.TabIndex = 211;
            this.labelControl26.Text = "Пароль:";
            // 
            // tPassword
            // 
            this.tPassword.Location = new System.Drawing.Point(361, 411);
            this.tPassword.Name = "tPassword";
            this.tPassword.Size = new System.Drawing.Size(182, 20);
            this.tPassword.TabIndex = 212;
            // 
            // formEdit_Org
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(656, 468);
            this.Controls.Add(this.tPassword);
            this.Controls.Add(this.labelControl26);
            this.Controls.Add(this.tLogin);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.bOKOPF);
            this.Controls.Add(this.bClear);
            this.Controls.Add(this.bUpdate);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.txtLSch);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.tSPZ);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.bDopInfo);
            this.Controls.Add(this.tOKIO);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.tIKO);
            this.Controls.Add(this.tOKPO);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.tOKOPF);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.tPPO);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.txtAdresE);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.txtGbFIO);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.txtGbDolg);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.txtRukFIO);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.txtOKTMO);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.txtRukDolg);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtKPP);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtINN);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtRSch);
            this.Controls.Add(this.memoAdresU);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.memoAdresP);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnEditBank);
            this.Controls.Add(this.memoFullName);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formEdit_Org";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Редактирование Организации";
            this.Load += new System.EventHandler(this.formEdit_Org_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKTMO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKOPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIKO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSPZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLSch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOKOPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.MemoEdit memoFullName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit btnEditBank;
        private DevExpress.XtraEditors.MemoEdit memoAdresP;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit memoAdresU;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtRSch;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtINN;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtKPP;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtRukDolg;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtOKTMO;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtRukFIO;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtGbFIO;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtGbDolg;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtAdresE;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit tPPO;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit tOKOPF;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit tOKPO;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit tOKIO;
        private DevExpress.XtraEditors.SimpleButton bDopInfo;
        private DevExpress.XtraEditors.TextEdit tIKO;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit tSPZ;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtLSch;
        private DevExpress.XtraEditors.SimpleButton bUpdate;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton bClear;
        private DevExpress.XtraEditors.ButtonEdit bOKOPF;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit tLogin;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit tPassword;
    }
}
