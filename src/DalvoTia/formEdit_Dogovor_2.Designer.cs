namespace DalvoTia
{
    partial class formEdit_Dogovor_2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Dogovor_2));
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bEditOrg = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tSumDog = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.tIKZ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tYear = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bEditOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumDog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(406, 95);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 12;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(487, 95);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 11;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bEditOrg
            // 
            this.bEditOrg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bEditOrg.Location = new System.Drawing.Point(119, 12);
            this.bEditOrg.Name = "bEditOrg";
            this.bEditOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bEditOrg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bEditOrg.Size = new System.Drawing.Size(440, 20);
            this.bEditOrg.TabIndex = 5;
            this.bEditOrg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bEditOrg_ButtonClick);
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl14.Location = new System.Drawing.Point(39, 15);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(70, 13);
            this.labelControl14.TabIndex = 140;
            this.labelControl14.Text = "Организация:";
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl13.Location = new System.Drawing.Point(21, 41);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(92, 13);
            this.labelControl13.TabIndex = 150;
            this.labelControl13.Text = "Сумма контракта:";
            // 
            // tSumDog
            // 
            this.tSumDog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tSumDog.Location = new System.Drawing.Point(119, 38);
            this.tSumDog.Name = "tSumDog";
            this.tSumDog.Properties.Appearance.Options.UseTextOptions = true;
            this.tSumDog.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tSumDog.Properties.EditFormat.FormatString = "### ### ##0.00";
            this.tSumDog.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tSumDog.Properties.Mask.EditMask = "### ### ##0.00";
            this.tSumDog.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tSumDog.Size = new System.Drawing.Size(128, 20);
            this.tSumDog.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 201;
            this.label1.Text = "ИКЗ:";
            // 
            // tIKZ
            // 
            this.tIKZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tIKZ.Location = new System.Drawing.Point(119, 64);
            this.tIKZ.Name = "tIKZ";
            this.tIKZ.Properties.Appearance.Options.UseTextOptions = true;
            this.tIKZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tIKZ.Size = new System.Drawing.Size(250, 20);
            this.tIKZ.TabIndex = 211;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(458, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(23, 13);
            this.labelControl1.TabIndex = 213;
            this.labelControl1.Text = "Год:";
            // 
            // tYear
            // 
            this.tYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tYear.Location = new System.Drawing.Point(487, 38);
            this.tYear.Name = "tYear";
            this.tYear.Properties.Appearance.Options.UseTextOptions = true;
            this.tYear.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tYear.Properties.EditFormat.FormatString = "### ### ##0.00";
            this.tYear.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tYear.Properties.Mask.EditMask = "### ### ##0.00";
            this.tYear.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tYear.Size = new System.Drawing.Size(72, 20);
            this.tYear.TabIndex = 212;
            // 
            // formEdit_Dogovor_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(564, 119);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tYear);
            this.Controls.Add(this.tIKZ);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.tSumDog);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.bEditOrg);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formEdit_Dogovor_2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Редактирование Контракта";
            this.Load += new System.EventHandler(this.form_EditDogovor_2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bEditOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSumDog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tYear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.ButtonEdit bEditOrg;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit tSumDog;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit tIKZ;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tYear;
    }
}
