namespace DalvoTia
{
    partial class formEdit_ItogPG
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_ItogPG));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tYear = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tSumma = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.bKodRas = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnEditKOSGU = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditKCSR = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditFKR = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEditGRBS = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditKVR = new DevExpress.XtraEditors.ButtonEdit();
            this.cbName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tSum1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tSum2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tSumPosl = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tNum = new DevExpress.XtraEditors.TextEdit();
            this.tNumIzm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tIkz = new DevExpress.XtraEditors.TextEdit();
            this.bEditIkz = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumPosl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(405, 159);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(485, 159);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tYear
            // 
            this.tYear.Location = new System.Drawing.Point(103, 37);
            this.tYear.Name = "tYear";
            this.tYear.Size = new System.Drawing.Size(74, 20);
            this.tYear.TabIndex = 19;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(88, 13);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "Финансовый год:";
            // 
            // tSumma
            // 
            this.tSumma.Location = new System.Drawing.Point(102, 110);
            this.tSumma.Name = "tSumma";
            this.tSumma.Size = new System.Drawing.Size(110, 20);
            this.tSumma.TabIndex = 20;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(34, 113);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(62, 13);
            this.labelControl14.TabIndex = 29;
            this.labelControl14.Text = "на тек. год:";
            // 
            // bKodRas
            // 
            this.bKodRas.ImageIndex = 3;
            this.bKodRas.ImageList = this.imageCollection1;
            this.bKodRas.Location = new System.Drawing.Point(6, 65);
            this.bKodRas.Name = "bKodRas";
            this.bKodRas.Size = new System.Drawing.Size(24, 20);
            this.bKodRas.TabIndex = 21;
            this.bKodRas.ToolTip = "Выбрать код из справочника";
            this.bKodRas.Click += new System.EventHandler(this.bKodRas_Click);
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
            this.imageCollection1.Images.SetKeyName(19, "highlighter.png");
            // 
            // btnEditKOSGU
            // 
            this.btnEditKOSGU.Location = new System.Drawing.Point(501, 65);
            this.btnEditKOSGU.Name = "btnEditKOSGU";
            this.btnEditKOSGU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKOSGU.Size = new System.Drawing.Size(55, 20);
            this.btnEditKOSGU.TabIndex = 26;
            this.btnEditKOSGU.ToolTip = "Код КОСГУ";
            this.btnEditKOSGU.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKOSGU_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(456, 68);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(39, 13);
            this.labelControl5.TabIndex = 34;
            this.labelControl5.Text = "КОСГУ:";
            // 
            // btnEditKCSR
            // 
            this.btnEditKCSR.Location = new System.Drawing.Point(266, 65);
            this.btnEditKCSR.Name = "btnEditKCSR";
            this.btnEditKCSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKCSR.Size = new System.Drawing.Size(94, 20);
            this.btnEditKCSR.TabIndex = 24;
            this.btnEditKCSR.ToolTip = "Код КЦСР";
            this.btnEditKCSR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKCSR_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(228, 68);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 32;
            this.labelControl4.Text = "КЦСР:";
            // 
            // btnEditFKR
            // 
            this.btnEditFKR.Location = new System.Drawing.Point(167, 65);
            this.btnEditFKR.Name = "btnEditFKR";
            this.btnEditFKR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditFKR.Size = new System.Drawing.Size(55, 20);
            this.btnEditFKR.TabIndex = 23;
            this.btnEditFKR.ToolTip = "Код ФКР";
            this.btnEditFKR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditFKR_ButtonClick);
            // 
            // btnEditGRBS
            // 
            this.btnEditGRBS.Location = new System.Drawing.Point(75, 65);
            this.btnEditGRBS.Name = "btnEditGRBS";
            this.btnEditGRBS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditGRBS.Size = new System.Drawing.Size(55, 20);
            this.btnEditGRBS.TabIndex = 22;
            this.btnEditGRBS.ToolTip = "Код ГРБС";
            this.btnEditGRBS.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditGRBS_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(136, 68);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(25, 13);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "ФКР:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(40, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "ГРБС:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(366, 68);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(23, 13);
            this.labelControl17.TabIndex = 33;
            this.labelControl17.Text = "КВР:";
            // 
            // btnEditKVR
            // 
            this.btnEditKVR.Location = new System.Drawing.Point(395, 65);
            this.btnEditKVR.Name = "btnEditKVR";
            this.btnEditKVR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKVR.Size = new System.Drawing.Size(55, 20);
            this.btnEditKVR.TabIndex = 25;
            this.btnEditKVR.ToolTip = "Код КВР";
            this.btnEditKVR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKVR_ButtonClick);
            // 
            // cbName
            // 
            this.cbName.Location = new System.Drawing.Point(275, 37);
            this.cbName.Name = "cbName";
            this.cbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbName.Size = new System.Drawing.Size(281, 20);
            this.cbName.TabIndex = 38;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(192, 39);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(77, 13);
            this.labelControl6.TabIndex = 39;
            this.labelControl6.Text = "Наименование:";
            // 
            // tSum1
            // 
            this.tSum1.Location = new System.Drawing.Point(275, 110);
            this.tSum1.Name = "tSum1";
            this.tSum1.Size = new System.Drawing.Size(110, 20);
            this.tSum1.TabIndex = 40;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(217, 113);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 41;
            this.labelControl7.Text = "на 1й год:";
            // 
            // tSum2
            // 
            this.tSum2.Location = new System.Drawing.Point(446, 110);
            this.tSum2.Name = "tSum2";
            this.tSum2.Size = new System.Drawing.Size(110, 20);
            this.tSum2.TabIndex = 42;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(388, 113);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 13);
            this.labelControl8.TabIndex = 43;
            this.labelControl8.Text = "на 2й год:";
            // 
            // tSumPosl
            // 
            this.tSumPosl.Location = new System.Drawing.Point(102, 136);
            this.tSumPosl.Name = "tSumPosl";
            this.tSumPosl.Size = new System.Drawing.Size(110, 20);
            this.tSumPosl.TabIndex = 44;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 139);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(88, 13);
            this.labelControl9.TabIndex = 45;
            this.labelControl9.Text = "на послед. годы:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(250, 91);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(35, 13);
            this.labelControl10.TabIndex = 46;
            this.labelControl10.Text = "Сумма:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(234, 140);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(35, 13);
            this.labelControl11.TabIndex = 47;
            this.labelControl11.Text = "Номер:";
            // 
            // tNum
            // 
            this.tNum.Location = new System.Drawing.Point(275, 136);
            this.tNum.Name = "tNum";
            this.tNum.Size = new System.Drawing.Size(85, 20);
            this.tNum.TabIndex = 48;
            // 
            // tNumIzm
            // 
            this.tNumIzm.Location = new System.Drawing.Point(103, 162);
            this.tNumIzm.Name = "tNumIzm";
            this.tNumIzm.Properties.ReadOnly = true;
            this.tNumIzm.Size = new System.Drawing.Size(85, 20);
            this.tNumIzm.TabIndex = 50;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(5, 165);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(91, 13);
            this.labelControl12.TabIndex = 49;
            this.labelControl12.Text = "Номер изменения:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(6, 12);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(134, 13);
            this.labelControl13.TabIndex = 51;
            this.labelControl13.Text = "Идентификационный код:";
            // 
            // tIkz
            // 
            this.tIkz.Location = new System.Drawing.Point(146, 9);
            this.tIkz.Name = "tIkz";
            this.tIkz.Properties.ReadOnly = true;
            this.tIkz.Size = new System.Drawing.Size(261, 20);
            this.tIkz.TabIndex = 52;
            this.tIkz.TabStop = false;
            // 
            // bEditIkz
            // 
            this.bEditIkz.ImageIndex = 19;
            this.bEditIkz.ImageList = this.imageCollection1;
            this.bEditIkz.Location = new System.Drawing.Point(413, 6);
            this.bEditIkz.Name = "bEditIkz";
            this.bEditIkz.Size = new System.Drawing.Size(23, 23);
            this.bEditIkz.TabIndex = 103;
            this.bEditIkz.ToolTip = "Редактировать ИКЗ";
            this.bEditIkz.Click += new System.EventHandler(this.bEditIkz_Click);
            // 
            // formEdit_ItogPG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 186);
            this.Controls.Add(this.bEditIkz);
            this.Controls.Add(this.tIkz);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.tNumIzm);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.tNum);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.tSumPosl);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.tSum2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.tSum1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cbName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tYear);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tSumma);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.bKodRas);
            this.Controls.Add(this.btnEditKOSGU);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnEditKCSR);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnEditFKR);
            this.Controls.Add(this.btnEditGRBS);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.btnEditKVR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_ItogPG";
            this.Text = "Редактирование итоговой позиции";
            this.Load += new System.EventHandler(this.formEdit_ItogPG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumPosl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNumIzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIkz.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit tYear;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tSumma;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton bKodRas;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.ButtonEdit btnEditKOSGU;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ButtonEdit btnEditKCSR;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit btnEditFKR;
        private DevExpress.XtraEditors.ButtonEdit btnEditGRBS;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ButtonEdit btnEditKVR;
        private DevExpress.XtraEditors.ComboBoxEdit cbName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tSum1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tSum2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tSumPosl;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit tNum;
        private DevExpress.XtraEditors.TextEdit tNumIzm;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit tIkz;
        private DevExpress.XtraEditors.SimpleButton bEditIkz;
    }
}
