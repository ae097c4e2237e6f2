namespace DalvoTia
{
    partial class formEdit_ObjZakupka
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.tName = new DevExpress.XtraEditors.ButtonEdit();
            this.mDescription = new DevExpress.XtraEditors.MemoEdit();
            this.bOkei = new DevExpress.XtraEditors.ButtonEdit();
            this.bOkpd2 = new DevExpress.XtraEditors.ButtonEdit();
            this.tPrice = new DevExpress.XtraEditors.TextEdit();
            this.cQuantityUndefined = new DevExpress.XtraEditors.CheckEdit();
            this.tColTek = new DevExpress.XtraEditors.TextEdit();
            this.tCol1 = new DevExpress.XtraEditors.TextEdit();
            this.tCol2 = new DevExpress.XtraEditors.TextEdit();
            this.tColPosl = new DevExpress.XtraEditors.TextEdit();
            this.tSumTek = new DevExpress.XtraEditors.TextEdit();
            this.tSum1 = new DevExpress.XtraEditors.TextEdit();
            this.tSum2 = new DevExpress.XtraEditors.TextEdit();
            this.tSumPosl = new DevExpress.XtraEditors.TextEdit();
            this.mMinTreb = new DevExpress.XtraEditors.MemoEdit();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Text = "Наименование:";
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Text = "Описание:";
            this.labelControl3.Location = new System.Drawing.Point(12, 89);
            this.labelControl3.Text = "ОКЕИ:";
            this.labelControl4.Location = new System.Drawing.Point(300, 89);
            this.labelControl4.Text = "ОКПД2:";
            this.labelControl5.Location = new System.Drawing.Point(12, 115);
            this.labelControl5.Text = "Цена за единицу:";
            this.labelControl6.Location = new System.Drawing.Point(130, 143);
            this.labelControl6.Text = "Текущий год";
            this.labelControl7.Location = new System.Drawing.Point(235, 143);
            this.labelControl7.Text = "1-й плановый год";
            this.labelControl8.Location = new System.Drawing.Point(340, 143);
            this.labelControl8.Text = "2-й плановый год";
            this.labelControl9.Location = new System.Drawing.Point(445, 143);
            this.labelControl9.Text = "Последующие годы";
            this.labelControl10.Location = new System.Drawing.Point(12, 163);
            this.labelControl10.Text = "Количество:";
            this.labelControl11.Location = new System.Drawing.Point(12, 189);
            this.labelControl11.Text = "Сумма:";
            this.labelControl12.Location = new System.Drawing.Point(12, 215);
            this.labelControl12.Text = "Требования:";
            this.tName.Location = new System.Drawing.Point(130, 12);
            this.tName.Name = "tName";
            this.tName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tName.Size = new System.Drawing.Size(410, 20);
            this.tName.TabIndex = 12;
            this.tName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tName_ButtonClick);
            this.mDescription.Location = new System.Drawing.Point(130, 38);
            this.mDescription.Name = "mDescription";
            this.mDescription.Size = new System.Drawing.Size(410, 44);
            this.mDescription.TabIndex = 13;
            this.bOkei.Location = new System.Drawing.Point(130, 86);
            this.bOkei.Name = "bOkei";
            this.bOkei.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bOkei.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bOkei.Size = new System.Drawing.Size(150, 20);
            this.bOkei.TabIndex = 14;
            this.bOkei.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bOkei_ButtonClick);
            this.bOkpd2.Location = new System.Drawing.Point(350, 86);
            this.bOkpd2.Name = "bOkpd2";
            this.bOkpd2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bOkpd2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bOkpd2.Size = new System.Drawing.Size(190, 20);
            this.bOkpd2.TabIndex = 15;
            this.bOkpd2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bOkpd2_ButtonClick);
            this.tPrice.Location = new System.Drawing.Point(130, 112);
            this.tPrice.Name = "tPrice";
            this.tPrice.Size = new System.Drawing.Size(150, 20);
            this.tPrice.TabIndex = 16;
            this.tPrice.EditValueChanged += new System.EventHandler(this.Recalc);
            this.cQuantityUndefined.Location = new System.Drawing.Point(298, 112);
            this.cQuantityUndefined.Name = "cQuantityUndefined";
            this.cQuantityUndefined.Properties.Caption = "Количество не определено";
            this.cQuantityUndefined.Size = new System.Drawing.Size(240, 19);
            this.cQuantityUndefined.TabIndex = 17;
            this.tColTek.Location = new System.Drawing.Point(130, 160);
            this.tColTek.Name = "tColTek";
            this.tColTek.Size = new System.Drawing.Size(95, 20);
            this.tColTek.TabIndex = 18;
            this.tColTek.EditValueChanged += new System.EventHandler(this.Recalc);
            this.tCol1.Location = new System.Drawing.Point(235, 160);
            this.tCol1.Name = "tCol1";
            this.tCol1.Size = new System.Drawing.Size(95, 20);
            this.tCol1.TabIndex = 19;
            this.tCol1.EditValueChanged += new System.EventHandler(this.Recalc);
            this.tCol2.Location = new System.Drawing.Point(340, 160);
            this.tCol2.Name = "tCol2";
            this.tCol2.Size = new System.Drawing.Size(95, 20);
            this.tCol2.TabIndex = 20;
            this.tCol2.EditValueChanged += new System.EventHandler(this.Recalc);
            this.tColPosl.Location = new System.Drawing.Point(445, 160);
            this.tColPosl.Name = "tColPosl";
            this.tColPosl.Size = new System.Drawing.Size(95, 20);
            this.tColPosl.TabIndex = 21;
            this.tColPosl.EditValueChanged += new System.EventHandler(this.Recalc);
            this.tSumTek.Location = new System.Drawing.Point(130, 186);
            this.tSumTek.Name = "tSumTek";
            this.tSumTek.Size = new System.Drawing.Size(95, 20);
            this.tSumTek.TabIndex = 22;
            this.tSum1.Location = new System.Drawing.Point(235, 186);
            this.tSum1.Name = "tSum1";
            this.tSum1.Size = new System.Drawing.Size(95, 20);
            this.tSum1.TabIndex = 23;
            this.tSum2.Location = new System.Drawing.Point(340, 186);
            this.tSum2.Name = "tSum2";
            this.tSum2.Size = new System.Drawing.Size(95, 20);
            this.tSum2.TabIndex = 24;
            this.tSumPosl.Location = new System.Drawing.Point(445, 186);
            this.tSumPosl.Name = "tSumPosl";
            this.tSumPosl.Size = new System.Drawing.Size(95, 20);
            this.tSumPosl.TabIndex = 25;
            this.mMinTreb.Location = new System.Drawing.Point(130, 212);
            this.mMinTreb.Name = "mMinTreb";
            this.mMinTreb.Size = new System.Drawing.Size(410, 60);
            this.mMinTreb.TabIndex = 26;
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(385, 285);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 27;
            this.bCancel.Text = "Отмена";
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(465, 285);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 28;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(554, 320);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.mMinTreb);
            this.Controls.Add(this.tSumPosl);
            this.Controls.Add(this.tSum2);
            this.Controls.Add(this.tSum1);
            this.Controls.Add(this.tSumTek);
            this.Controls.Add(this.tColPosl);
            this.Controls.Add(this.tCol2);
            this.Controls.Add(this.tCol1);
            this.Controls.Add(this.tColTek);
            this.Controls.Add(this.cQuantityUndefined);
            this.Controls.Add(this.tPrice);
            this.Controls.Add(this.bOkpd2);
            this.Controls.Add(this.bOkei);
            this.Controls.Add(this.mDescription);
            this.Controls.Add(this.tName);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Location = new System.Drawing.Point(200, 150);
            this.Name = "formEdit_ObjZakupka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Объект закупки";
            this.Load += new System.EventHandler(this.formEdit_ObjZakupka_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ButtonEdit tName;
        private DevExpress.XtraEditors.MemoEdit mDescription;
        private DevExpress.XtraEditors.ButtonEdit bOkei;
        private DevExpress.XtraEditors.ButtonEdit bOkpd2;
        private DevExpress.XtraEditors.TextEdit tPrice;
        private DevExpress.XtraEditors.CheckEdit cQuantityUndefined;
        private DevExpress.XtraEditors.TextEdit tColTek;
        private DevExpress.XtraEditors.TextEdit tCol1;
        private DevExpress.XtraEditors.TextEdit tCol2;
        private DevExpress.XtraEditors.TextEdit tColPosl;
        private DevExpress.XtraEditors.TextEdit tSumTek;
        private DevExpress.XtraEditors.TextEdit tSum1;
        private DevExpress.XtraEditors.TextEdit tSum2;
        private DevExpress.XtraEditors.TextEdit tSumPosl;
        private DevExpress.XtraEditors.MemoEdit mMinTreb;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
    }
}
