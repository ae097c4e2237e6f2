namespace DalvoTia
{
    partial class formEdit_Dogovor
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
            this.bEditOrg = new DevExpress.XtraEditors.ButtonEdit();
            this.cCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tName = new DevExpress.XtraEditors.TextEdit();
            this.tNumber = new DevExpress.XtraEditors.TextEdit();
            this.dDate = new DevExpress.XtraEditors.DateEdit();
            this.tNumReestr = new DevExpress.XtraEditors.TextEdit();
            this.dBegin = new DevExpress.XtraEditors.DateEdit();
            this.dEnd = new DevExpress.XtraEditors.DateEdit();
            this.tSumDog = new DevExpress.XtraEditors.TextEdit();
            this.tAvans = new DevExpress.XtraEditors.TextEdit();
            this.tSumPl = new DevExpress.XtraEditors.TextEdit();
            this.tSumF = new DevExpress.XtraEditors.TextEdit();
            this.bKontragent = new DevExpress.XtraEditors.ButtonEdit();
            this.bZakupka = new DevExpress.XtraEditors.ButtonEdit();
            this.tKbk = new DevExpress.XtraEditors.TextEdit();
            this.tIKZ = new DevExpress.XtraEditors.TextEdit();
            this.tItogPG = new DevExpress.XtraEditors.TextEdit();
            this.cIstObesp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            Field("Организация:", this.bEditOrg, 10, 12, 500);
            Field("Категория:", this.cCategory, 10, 38, 180);
            Field("Тип:", this.cType, 320, 38, 190);
            Field("Наименование:", this.tName, 10, 64, 500);
            Field("Номер:", this.tNumber, 10, 90, 180);
            Field("Дата:", this.dDate, 320, 90, 120);
            Field("Реестровый номер:", this.tNumReestr, 10, 116, 180);
            Field("Действует с:", this.dBegin, 10, 142, 120);
            Field("по:", this.dEnd, 320, 142, 120);
            Field("Сумма контракта:", this.tSumDog, 10, 168, 120);
            Field("Аванс:", this.tAvans, 320, 168, 120);
            Field("Сумма ПлП:", this.tSumPl, 10, 194, 120);
            Field("Сумма Факт:", this.tSumF, 320, 194, 120);
            Field("Контрагент:", this.bKontragent, 10, 220, 500);
            Field("Закупка:", this.bZakupka, 10, 246, 500);
            Field("КБК:", this.tKbk, 10, 272, 180);
            Field("ИКЗ:", this.tIKZ, 320, 272, 180);
            Field("Итоговая строка ПГ:", this.tItogPG, 10, 298, 180);
            Field("Источник обесп.:", this.cIstObesp, 320, 298, 190);
            Field("Комментарий:", this.memoComment, 10, 324, 500);
            Field("Документы исполнения:", this.gridControl1, 10, 374, 500);
            this.memoComment.Height = 44;
            this.gridControl1.Height = 150;

            this.bEditOrg.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.bEditOrg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEditOrg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bEditOrg_ButtonClick);
            this.bKontragent.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.bKontragent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bKontragent_ButtonClick);
            this.bZakupka.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.bZakupka.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bZakupka.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bZakupka_ButtonClick);
            this.cCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cIstObesp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (DevExpress.XtraEditors.TextEdit t in new DevExpress.XtraEditors.TextEdit[] { this.tSumDog, this.tAvans, this.tSumPl, this.tSumF })
            {
                t.Properties.Mask.EditMask = "### ### ##0.00";
                t.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            }
            this.tSumPl.Properties.ReadOnly = true;
            this.tSumF.Properties.ReadOnly = true;

            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;

            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(494, 534);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.Text = "Отмена";
            this.bSave.Location = new System.Drawing.Point(575, 534);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(660, 566);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEdit_Dogovor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Редактирование Контракта";
            this.Load += new System.EventHandler(this.formEdit_Dogovor_Load);
            this.ResumeLayout(false);
        }

        /// <summary>A caption at (x, y) and its editor w wide to the right of it.</summary>
        void Field(string caption, System.Windows.Forms.Control edit, int x, int y, int w)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Size = new System.Drawing.Size(115, 13);
            label.Text = caption;
            edit.Location = new System.Drawing.Point(x + 120, y);
            edit.Size = new System.Drawing.Size(w, 20);
            this.Controls.Add(label);
            this.Controls.Add(edit);
        }

        private DevExpress.XtraEditors.ButtonEdit bEditOrg;
        private DevExpress.XtraEditors.ComboBoxEdit cCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cType;
        private DevExpress.XtraEditors.TextEdit tName;
        private DevExpress.XtraEditors.TextEdit tNumber;
        private DevExpress.XtraEditors.DateEdit dDate;
        private DevExpress.XtraEditors.TextEdit tNumReestr;
        private DevExpress.XtraEditors.DateEdit dBegin;
        private DevExpress.XtraEditors.DateEdit dEnd;
        private DevExpress.XtraEditors.TextEdit tSumDog;
        private DevExpress.XtraEditors.TextEdit tAvans;
        private DevExpress.XtraEditors.TextEdit tSumPl;
        private DevExpress.XtraEditors.TextEdit tSumF;
        private DevExpress.XtraEditors.ButtonEdit bKontragent;
        private DevExpress.XtraEditors.ButtonEdit bZakupka;
        private DevExpress.XtraEditors.TextEdit tKbk;
        private DevExpress.XtraEditors.TextEdit tIKZ;
        private DevExpress.XtraEditors.TextEdit tItogPG;
        private DevExpress.XtraEditors.ComboBoxEdit cIstObesp;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancel;
    }
}
