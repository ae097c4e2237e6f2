namespace DalvoTia
{
    partial class formEdit_Limit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Limit));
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
            this.tSumma = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.tYear = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPVR = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditPVR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bKodRas
            // 
            this.bKodRas.ImageIndex = 3;
            this.bKodRas.ImageList = this.imageCollection1;
            this.bKodRas.Location = new System.Drawing.Point(9, 37);
            this.bKodRas.Name = "bKodRas";
            this.bKodRas.Size = new System.Drawing.Size(24, 20);
            this.bKodRas.TabIndex = 2;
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
            // 
            // btnEditKOSGU
            // 
            this.btnEditKOSGU.Location = new System.Drawing.Point(446, 37);
            this.btnEditKOSGU.Name = "btnEditKOSGU";
            this.btnEditKOSGU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKOSGU.Size = new System.Drawing.Size(45, 20);
            this.btnEditKOSGU.TabIndex = 7;
            this.btnEditKOSGU.ToolTip = "Код КОСГУ";
            this.btnEditKOSGU.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKOSGU_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(405, 40);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(39, 13);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = "КОСГУ:";
            // 
            // btnEditKCSR
            // 
            this.btnEditKCSR.Location = new System.Drawing.Point(240, 37);
            this.btnEditKCSR.Name = "btnEditKCSR";
            this.btnEditKCSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKCSR.Size = new System.Drawing.Size(84, 20);
            this.btnEditKCSR.TabIndex = 5;
            this.btnEditKCSR.ToolTip = "Код КЦСР";
            this.btnEditKCSR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKCSR_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(206, 40);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "КЦСР:";
            // 
            // btnEditFKR
            // 
            this.btnEditFKR.Location = new System.Drawing.Point(156, 37);
            this.btnEditFKR.Name = "btnEditFKR";
            this.btnEditFKR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditFKR.Size = new System.Drawing.Size(45, 20);
            this.btnEditFKR.TabIndex = 4;
            this.btnEditFKR.ToolTip = "Код ФКР";
            this.btnEditFKR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditFKR_ButtonClick);
            // 
            // btnEditGRBS
            // 
            this.btnEditGRBS.Location = new System.Drawing.Point(81, 37);
            this.btnEditGRBS.Name = "btnEditGRBS";
            this.btnEditGRBS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditGRBS.Size = new System.Drawing.Size(45, 20);
            this.btnEditGRBS.TabIndex = 3;
            this.btnEditGRBS.ToolTip = "Код ГРБС";
            this.btnEditGRBS.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditGRBS_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(128, 40);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(25, 13);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "ФКР:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(46, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "ГРБС:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(330, 40);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(23, 13);
            this.labelControl17.TabIndex = 14;
            this.labelControl17.Text = "КВР:";
            // 
            // btnEditKVR
            // 
            this.btnEditKVR.Location = new System.Drawing.Point(355, 37);
            this.btnEditKVR.Name = "btnEditKVR";
            this.btnEditKVR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditKVR.Size = new System.Drawing.Size(45, 20);
            this.btnEditKVR.TabIndex = 6;
            this.btnEditKVR.ToolTip = "Код КВР";
            this.btnEditKVR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditKVR_ButtonClick);
            // 
            // tSumma
            // 
            this.tSumma.Location = new System.Drawing.Point(331, 9);
            this.tSumma.Name = "tSumma";
            this.tSumma.Size = new System.Drawing.Size(160, 20);
            this.tSumma.TabIndex = 1;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(290, 12);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(35, 13);
            this.labelControl14.TabIndex = 10;
            this.labelControl14.Text = "Сумма:";
            // 
            // tYear
            // 
            this.tYear.Location = new System.Drawing.Point(106, 9);
            this.tYear.Name = "tYear";
            this.tYear.Size = new System.Drawing.Size(74, 20);
            this.tYear.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(88, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Финансовый год:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(336, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(416, 68);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEditPVR
            // 
            this.btnEditPVR.Location = new System.Drawing.Point(196, 71);
            this.btnEditPVR.Name = "btnEditPVR";
            this.btnEditPVR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditPVR.Size = new System.Drawing.Size(45, 20);
            this.btnEditPVR.TabIndex = 8;
            this.btnEditPVR.ToolTip = "Код КОСГУ";
            this.btnEditPVR.Visible = false;
            this.btnEditPVR.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditPVR_ButtonClick);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(147, 74);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Подвид:";
            this.labelControl6.Visible = false;
            // 
            // formEdit_Limit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 99);
            this.Controls.Add(this.btnEditPVR);
            this.Controls.Add(this.labelControl6);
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
            this.Name = "formEdit_Limit";
            this.Text = "Редактирование плана по расходам";
            this.Load += new System.EventHandler(this.formEdit_Limit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKOSGU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKCSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFKR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditGRBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditKVR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditPVR.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton bKodRas;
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
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.TextEdit tSumma;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit tYear;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.ButtonEdit btnEditPVR;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
