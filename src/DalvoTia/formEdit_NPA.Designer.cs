namespace DalvoTia
{
    partial class formEdit_NPA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_NPA));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tNumReestr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tNum = new DevExpress.XtraEditors.TextEdit();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dDate = new DevExpress.XtraEditors.DateEdit();
            this.mFullName = new DevExpress.XtraEditors.MemoEdit();
            this.mParagraphs = new DevExpress.XtraEditors.MemoEdit();
            this.cActual = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumReestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mParagraphs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cActual.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(98, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Реестровый номер:";
            // 
            // tNumReestr
            // 
            this.tNumReestr.Location = new System.Drawing.Point(125, 9);
            this.tNumReestr.Name = "tNumReestr";
            this.tNumReestr.Size = new System.Drawing.Size(158, 20);
            this.tNumReestr.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(319, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 13);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Номер:";
            // 
            // tNum
            // 
            this.tNum.Location = new System.Drawing.Point(360, 9);
            this.tNum.Name = "tNum";
            this.tNum.Size = new System.Drawing.Size(155, 20);
            this.tNum.TabIndex = 1;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(360, 189);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(440, 189);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 6;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(38, 46);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(81, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "Дата принятия:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 80);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(116, 13);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "Полное наименование:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(76, 144);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 13);
            this.labelControl5.TabIndex = 12;
            this.labelControl5.Text = "Пункты:";
            // 
            // dDate
            // 
            this.dDate.EditValue = null;
            this.dDate.Location = new System.Drawing.Point(125, 43);
            this.dDate.Name = "dDate";
            this.dDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dDate.Size = new System.Drawing.Size(118, 20);
            this.dDate.TabIndex = 2;
            // 
            // mFullName
            // 
            this.mFullName.Location = new System.Drawing.Point(125, 69);
            this.mFullName.Name = "mFullName";
            this.mFullName.Size = new System.Drawing.Size(390, 66);
            this.mFullName.TabIndex = 3;
            // 
            // mParagraphs
            // 
            this.mParagraphs.Location = new System.Drawing.Point(125, 141);
            this.mParagraphs.Name = "mParagraphs";
            this.mParagraphs.Size = new System.Drawing.Size(390, 40);
            this.mParagraphs.TabIndex = 4;
            // 
            // cActual
            // 
            this.cActual.Location = new System.Drawing.Point(123, 187);
            this.cActual.Name = "cActual";
            this.cActual.Properties.Caption = "Актуально";
            this.cActual.Size = new System.Drawing.Size(81, 19);
            this.cActual.TabIndex = 5;
            // 
            // formEdit_NPA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 213);
            this.Controls.Add(this.cActual);
            this.Controls.Add(this.mParagraphs);
            this.Controls.Add(this.mFullName);
            this.Controls.Add(this.dDate);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.tNum);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tNumReestr);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_NPA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование НПА";
            this.Load += new System.EventHandler(this.formEdit_NPA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tNumReestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mParagraphs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cActual.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tNumReestr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tNum;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit dDate;
        private DevExpress.XtraEditors.MemoEdit mFullName;
        private DevExpress.XtraEditors.MemoEdit mParagraphs;
        private DevExpress.XtraEditors.CheckEdit cActual;
    }
}
