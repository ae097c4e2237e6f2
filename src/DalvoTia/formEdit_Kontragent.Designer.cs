namespace DalvoTia
{
    partial class formEdit_Kontragent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Kontragent));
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
            this.txtGbDolg = new DevExpress.XtraEditors.TextEdit();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.imgComboCategoryKontragent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.imgComboTypeKontragent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukDolg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukFIO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtGbFIO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtAdresE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.bOkopf = new DevExpress.XtraEditors.ButtonEdit();
            this.tOkopf = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.tOKPO = new DevExpress.XtraEditors.TextEdit();
            this.cStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboCategoryKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboTypeKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOkopf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOkopf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(498, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(579, 449);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(69, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 109;
            this.labelControl2.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(152, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(368, 20);
            this.txtName.TabIndex = 1;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(30, 64);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(116, 13);
            this.labelControl14.TabIndex = 140;
            this.labelControl14.Text = "Полное наименование:";
            // 
            // memoFullName
            // 
            this.memoFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoFullName.Location = new System.Drawing.Point(152, 61);
            this.memoFullName.Name = "memoFullName";
            this.memoFullName.Size = new System.Drawing.Size(496, 39);
            this.memoFullName.TabIndex = 4;
            this.memoFullName.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(326, 330);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 160;
            this.labelControl1.Text = "Банк:";
            // 
            // btnEditBank
            // 
            this.btnEditBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditBank.Location = new System.Drawing.Point(360, 327);
            this.btnEditBank.Name = "btnEditBank";
            this.btnEditBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditBank.Size = new System.Drawing.Size(288, 20);
            this.btnEditBank.TabIndex = 10;
            this.btnEditBank.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditBank_ButtonClick);
            // 
            // memoAdresP
            // 
            this.memoAdresP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresP.Location = new System.Drawing.Point(152, 282);
            this.memoAdresP.Name = "memoAdresP";
            this.memoAdresP.Size = new System.Drawing.Size(496, 39);
            this.memoAdresP.TabIndex = 6;
            this.memoAdresP.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(57, 285);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 161;
            this.labelControl3.Text = "Почтовый Адрес:";
            // 
            // memoAdresU
            // 
            this.memoAdresU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresU.Location = new System.Drawing.Point(152, 237);
            this.memoAdresU.Name = "memoAdresU";
            this.memoAdresU.Size = new System.Drawing.Size(496, 39);
            this.memoAdresU.TabIndex = 5;
            this.memoAdresU.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(38, 240);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(108, 13);
            this.labelControl4.TabIndex = 163;
            this.labelControl4.Text = "Юридический Адрес:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(61, 330);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(85, 13);
            this.labelControl5.TabIndex = 166;
            this.labelControl5.Text = "Расчетный счет:";
            // 
            // txtRSch
            // 
            this.txtRSch.Location = new System.Drawing.Point(152, 327);
            this.txtRSch.Name = "txtRSch";
            this.txtRSch.Size = new System.Drawing.Size(160, 20);
            this.txtRSch.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(121, 109);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(25, 13);
            this.labelControl6.TabIndex = 168;
            this.labelControl6.Text = "ИНН:";
            // 
            // txtINN
            // 
            this.txtINN.Location = new System.Drawing.Point(152, 106);
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new System.Drawing.Size(130, 20);
            this.txtINN.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(302, 109);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(25, 13);
            this.labelControl7.TabIndex = 170;
            this.labelControl7.Text = "КПП:";
            // 
            // txtKPP
            // 
            this.txtKPP.Location = new System.Drawing.Point(333, 106);
            this.txtKPP.Name = "txtKPP";
            this.txtKPP.Size = new System.Drawing.Size(130, 20);
            this.txtKPP.TabIndex = 3;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(90, 187);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(56, 13);
            this.labelControl8.TabIndex = 172;
            this.labelControl8.Text = "Телефоны:";
            // 
            // txtPhone
            // 
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.Location = new System.Drawing.Point(152, 184);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(496, 20);
            this.txtPhone.TabIndex = 8;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 382);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(135, 13);
            this.labelControl9.TabIndex = 174;
            this.labelControl9.Text = "Гл. бухгалтер должность:";
            // 
            // txtGbDolg
            // 
            this.txtGbDolg.Location = new System.Drawing.Point(152, 379);
            this.txtGbDolg.Name = "txtGbDolg";
            this.txtGbDolg.Size = new System.Drawing.Size(160, 20);
            this.txtGbDolg.TabIndex = 7;
            // 
            // memoComment
            // 
            this.memoComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoComment.Location = new System.Drawing.Point(152, 404);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(496, 35);
            this.memoComment.TabIndex = 13;
            this.memoComment.TabStop = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(81, 406);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(65, 13);
            this.labelControl10.TabIndex = 176;
            this.labelControl10.Text = "Примечание:";
            // 
            // imgComboCategoryKontragent
            // 
            this.imgComboCategoryKontragent.Location = new System.Drawing.Point(152, 9);
            this.imgComboCategoryKontragent.Name = "imgComboCategoryKontragent";
            this.imgComboCategoryKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.imgComboCategoryKontragent.Size = new System.Drawing.Size(160, 20);
            this.imgComboCategoryKontragent.TabIndex = 11;
            this.imgComboCategoryKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imgComboCategoryKontragent_ButtonClick);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(88, 13);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(58, 13);
            this.labelControl12.TabIndex = 182;
            this.labelControl12.Text = "Категория:";
            // 
            // imgComboTypeKontragent
            // 
            this.imgComboTypeKontragent.Location = new System.Drawing.Point(360, 10);
            this.imgComboTypeKontragent.Name = "imgComboTypeKontragent";
            this.imgComboTypeKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.imgComboTypeKontragent.Size = new System.Drawing.Size(160, 20);
            this.imgComboTypeKontragent.TabIndex = 12;
            this.imgComboTypeKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imgComboTypeKontragent_ButtonClick);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(332, 13);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(22, 13);
            this.labelControl13.TabIndex = 184;
            this.labelControl13.Text = "Тип:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(10, 356);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(136, 13);
            this.labelControl11.TabIndex = 188;
            this.labelControl11.Text = "Руководитель должность:";
            // 
            // txtRukDolg
            // 
            this.txtRukDolg.Location = new System.Drawing.Point(152, 353);
            this.txtRukDolg.Name = "txtRukDolg";
            this.txtRukDolg.Size = new System.Drawing.Size(160, 20);
            this.txtRukDolg.TabIndex = 185;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(327, 356);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(27, 13);
            this.labelControl15.TabIndex = 187;
            this.labelControl15.Text = "ФИО:";
            // 
            // txtRukFIO
            // 
            this.txtRukFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRukFIO.Location = new System.Drawing.Point(360, 353);
            this.txtRukFIO.Name = "txtRukFIO";
            this.txtRukFIO.Size = new System.Drawing.Size(288, 20);
            this.txtRukFIO.TabIndex = 186;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(327, 382);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(27, 13);
            this.labelControl16.TabIndex = 190;
            this.labelControl16.Text = "ФИО:";
            // 
            // txtGbFIO
            // 
            this.txtGbFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGbFIO.Location = new System.Drawing.Point(360, 379);
            this.txtGbFIO.Name = "txtGbFIO";
            this.txtGbFIO.Size = new System.Drawing.Size(288, 20);
            this.txtGbFIO.TabIndex = 189;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(90, 214);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(54, 13);
            this.labelControl17.TabIndex = 191;
            this.labelControl17.Text = "Эл. почта:";
            // 
            // txtAdresE
            // 
            this.txtAdresE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdresE.Location = new System.Drawing.Point(152, 211);
            this.txtAdresE.Name = "txtAdresE";
            this.txtAdresE.Size = new System.Drawing.Size(496, 20);
            this.txtAdresE.TabIndex = 192;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl18.Location = new System.Drawing.Point(10, 129);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(136, 26);
            this.labelControl18.TabIndex = 193;
            this.labelControl18.Text = "Организационно-правовая\r\nформа:";
            // 
            // bOkopf
            // 
            this.bOkopf.Location = new System.Drawing.Point(289, 132);
            this.bOkopf.Name = "bOkopf";
            this.bOkopf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bOkopf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bOkopf.Size = new System.Drawing.Size(359, 20);
            this.bOkopf.TabIndex = 194;
            this.bOkopf.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bOkopf_ButtonClick);
            // 
            // tOkopf
            // 
            this.tOkopf.Location = new System.Drawing.Point(152, 132);
            this.tOkopf.Name = "tOkopf";
            this.tOkopf.Properties.ReadOnly = true;
            this.tOkopf.Size = new System.Drawing.Size(130, 20);
            this.tOkopf.TabIndex = 195;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(493, 109);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(34, 13);
            this.labelControl19.TabIndex = 196;
            this.labelControl19.Text = "ОКПО:";
            // 
            // tOKPO
            // 
            this.tOKPO.Location = new System.Drawing.Point(533, 106);
            this.tOKPO.Name = "tOKPO";
            this.tOKPO.Size = new System.Drawing.Size(115, 20);
            this.tOKPO.TabIndex = 197;
            // 
            // cStatus
            // 
            this.cStatus.Location = new System.Drawing.Point(152, 158);
            this.cStatus.Name = "cStatus";
            this.cStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cStatus.Size = new System.Drawing.Size(496, 20);
            this.cStatus.TabIndex = 198;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(106, 161);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(40, 13);
            this.labelControl20.TabIndex = 199;
            this.labelControl20.Text = "Статус:";
            // 
            // formEdit_Kontragent
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(656, 473);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.cStatus);
            this.Controls.Add(this.tOKPO);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.tOkopf);
            this.Controls.Add(this.bOkopf);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.txtAdresE);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.txtGbFIO);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.txtRukDolg);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.txtRukFIO);
            this.Controls.Add(this.imgComboTypeKontragent);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.imgComboCategoryKontragent);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.memoComment);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.txtGbDolg);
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
            this.Name = "formEdit_Kontragent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Редактирование Организации-Контрагента";
            this.Load += new System.EventHandler(this.formEdit_Kontragent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboCategoryKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboTypeKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOkopf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOkopf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOKPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cStatus.Properties)).EndInit();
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
        private DevExpress.XtraEditors.TextEdit txtGbDolg;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComboCategoryKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComboTypeKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtRukDolg;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtRukFIO;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtGbFIO;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtAdresE;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ButtonEdit bOkopf;
        private DevExpress.XtraEditors.TextEdit tOkopf;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit tOKPO;
        private DevExpress.XtraEditors.ComboBoxEdit cStatus;
        private DevExpress.XtraEditors.LabelControl labelControl20;
    }
}
