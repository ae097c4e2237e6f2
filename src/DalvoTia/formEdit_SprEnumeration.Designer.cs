namespace DalvoTia
{
    partial class formEdit_SprEnumeration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_SprEnumeration));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlPeriod = new DevExpress.XtraEditors.GroupControl();
            this.dateEditDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditDateBegin = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.memoFullName = new DevExpress.XtraEditors.MemoEdit();
            this.lblFullName = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.chkDefault = new DevExpress.XtraEditors.CheckEdit();
            this.imgImageIndex = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblImageIndex = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lPodvid = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lKosgu = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lVid = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lCsr = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lRasd = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lGrbs = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPeriod)).BeginInit();
            this.groupControlPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgImageIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lPodvid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lKosgu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lVid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCsr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lRasd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lGrbs.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(226, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(307, 193);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupControlPeriod
            // 
            this.groupControlPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlPeriod.Controls.Add(this.dateEditDateEnd);
            this.groupControlPeriod.Controls.Add(this.labelControl6);
            this.groupControlPeriod.Controls.Add(this.dateEditDateBegin);
            this.groupControlPeriod.Controls.Add(this.labelControl3);
            this.groupControlPeriod.Location = new System.Drawing.Point(139, 107);
            this.groupControlPeriod.Name = "groupControlPeriod";
            this.groupControlPeriod.Size = new System.Drawing.Size(243, 72);
            this.groupControlPeriod.TabIndex = 46;
            this.groupControlPeriod.Text = "Период действия";
            // 
            // dateEditDateEnd
            // 
            this.dateEditDateEnd.EditValue = null;
            this.dateEditDateEnd.Location = new System.Drawing.Point(126, 47);
            this.dateEditDateEnd.Name = "dateEditDateEnd";
            this.dateEditDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateEnd.Size = new System.Drawing.Size(100, 20);
            this.dateEditDateEnd.TabIndex = 4;
            this.dateEditDateEnd.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(27, 50);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(87, 13);
            this.labelControl6.TabIndex = 49;
            this.labelControl6.Text = "Дата окончания:";
            // 
            // dateEditDateBegin
            // 
            this.dateEditDateBegin.EditValue = null;
            this.dateEditDateBegin.Location = new System.Drawing.Point(126, 24);
            this.dateEditDateBegin.Name = "dateEditDateBegin";
            this.dateEditDateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateBegin.Size = new System.Drawing.Size(100, 20);
            this.dateEditDateBegin.TabIndex = 3;
            this.dateEditDateBegin.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(27, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(69, 13);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = "Дата начала:";
            // 
            // memoFullName
            // 
            this.memoFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoFullName.Location = new System.Drawing.Point(139, 57);
            this.memoFullName.Name = "memoFullName";
            this.memoFullName.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoFullName.Size = new System.Drawing.Size(243, 44);
            this.memoFullName.TabIndex = 2;
            // 
            // lblFullName
            // 
            this.lblFullName.Location = new System.Drawing.Point(11, 59);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(116, 13);
            this.lblFullName.TabIndex = 34;
            this.lblFullName.Text = "Наименование полное:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(11, 34);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(122, 13);
            this.lblName.TabIndex = 33;
            this.lblName.Text = "Наименование краткое:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(139, 31);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(243, 20);
            this.txtName.TabIndex = 1;
            // 
            // chkDefault
            // 
            this.chkDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDefault.Location = new System.Drawing.Point(207, 6);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Properties.Caption = "Использовать по Умолчанию:";
            this.chkDefault.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkDefault.Size = new System.Drawing.Size(175, 19);
            this.chkDefault.TabIndex = 47;
            this.chkDefault.TabStop = false;
            // 
            // imgImageIndex
            // 
            this.imgImageIndex.Location = new System.Drawing.Point(11, 6);
            this.imgImageIndex.Name = "imgImageIndex";
            this.imgImageIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imgImageIndex.Properties.DropDownRows = 20;
            this.imgImageIndex.Size = new System.Drawing.Size(50, 20);
            this.imgImageIndex.TabIndex = 87;
            this.imgImageIndex.TabStop = false;
            this.imgImageIndex.Visible = false;
            // 
            // lblImageIndex
            // 
            this.lblImageIndex.Location = new System.Drawing.Point(67, 9);
            this.lblImageIndex.Name = "lblImageIndex";
            this.lblImageIndex.Size = new System.Drawing.Size(49, 13);
            this.lblImageIndex.TabIndex = 88;
            this.lblImageIndex.Text = "Картинка";
            this.lblImageIndex.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lPodvid);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.lKosgu);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.lVid);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.lCsr);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.lRasd);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.lGrbs);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(11, 28);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(371, 73);
            this.panelControl1.TabIndex = 89;
            // 
            // lPodvid
            // 
            this.lPodvid.Location = new System.Drawing.Point(297, 24);
            this.lPodvid.Name = "lPodvid";
            this.lPodvid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lPodvid.Size = new System.Drawing.Size(45, 20);
            this.lPodvid.TabIndex = 11;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(310, 6);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 13);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "ПВР";
            // 
            // lKosgu
            // 
            this.lKosgu.Location = new System.Drawing.Point(247, 24);
            this.lKosgu.Name = "lKosgu";
            this.lKosgu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lKosgu.Size = new System.Drawing.Size(45, 20);
            this.lKosgu.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(254, 5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(35, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "КОСГУ";
            // 
            // lVid
            // 
            this.lVid.Location = new System.Drawing.Point(197, 24);
            this.lVid.Name = "lVid";
            this.lVid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lVid.Size = new System.Drawing.Size(45, 20);
            this.lVid.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(212, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(12, 13);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "ВР";
            // 
            // lCsr
            // 
            this.lCsr.Location = new System.Drawing.Point(107, 24);
            this.lCsr.Name = "lCsr";
            this.lCsr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lCsr.Size = new System.Drawing.Size(85, 20);
            this.lCsr.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(128, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(21, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "ЦСР";
            // 
            // lRasd
            // 
            this.lRasd.Location = new System.Drawing.Point(52, 24);
            this.lRasd.Name = "lRasd";
            this.lRasd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lRasd.Size = new System.Drawing.Size(50, 20);
            this.lRasd.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(60, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Р;Пр";
            // 
            // lGrbs
            // 
            this.lGrbs.Location = new System.Drawing.Point(2, 24);
            this.lGrbs.Name = "lGrbs";
            this.lGrbs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lGrbs.Size = new System.Drawing.Size(45, 20);
            this.lGrbs.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(25, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ГРБС";
            // 
            // formEdit_SprEnumeration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 217);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lblImageIndex);
            this.Controls.Add(this.imgImageIndex);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.groupControlPeriod);
            this.Controls.Add(this.memoFullName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formEdit_SprEnumeration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Добавление / Изменение";
            this.Load += new System.EventHandler(this.formEdit_SprEnumeration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPeriod)).EndInit();
            this.groupControlPeriod.ResumeLayout(false);
            this.groupControlPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgImageIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lPodvid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lKosgu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lVid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCsr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lRasd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lGrbs.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.GroupControl groupControlPeriod;
        private DevExpress.XtraEditors.MemoEdit memoFullName;
        private DevExpress.XtraEditors.LabelControl lblFullName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.DateEdit dateEditDateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit dateEditDateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkDefault;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgImageIndex;
        private DevExpress.XtraEditors.LabelControl lblImageIndex;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit lPodvid;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit lKosgu;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lVid;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit lCsr;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lRasd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lGrbs;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
