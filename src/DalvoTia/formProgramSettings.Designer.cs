namespace DalvoTia
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    #endregion

    public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer layout; overlapping buttons at same positions differ by Visible, so only one
        /// shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formProgramSettings));
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.xtraTabPageUtils = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtHostInterBase = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtPathToInterBase = new DevExpress.XtraEditors.TextEdit();
            this.bDeleteOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportKrista = new DevExpress.XtraEditors.SimpleButton();
            this.copyBase = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bApply = new DevExpress.XtraEditors.SimpleButton();
            this.bPathDB = new DevExpress.XtraEditors.ButtonEdit();
            this.checkRecovery = new DevExpress.XtraEditors.CheckEdit();
            this.checkCopy = new DevExpress.XtraEditors.CheckEdit();
            this.btnImportSmeta = new DevExpress.XtraEditors.SimpleButton();
            this.BtnImportSpr = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportSprBankFromInternet = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.xtraTabPageUtils.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostInterBase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathToInterBase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyBase)).BeginInit();
            this.copyBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bPathDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRecovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCopy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(550, 434);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(469, 434);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 53);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageParameters;
            this.xtraTabControl1.Size = new System.Drawing.Size(627, 379);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtraTabPageParameters,
                this.xtraTabPageUtils});
            // 
            // xtraTabPageParameters
            // 
            this.xtraTabPageParameters.Controls.Add(this.propertyGridControl1);
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabPageParameters.Size = new System.Drawing.Size(621, 351);
            this.xtraTabPageParameters.Text = "Параметры";
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Appearance.Category.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.propertyGridControl1.Appearance.Category.BorderColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.propertyGridControl1.Appearance.Category.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.propertyGridControl1.Appearance.Category.ForeColor = System.Drawing.Color.Black;
            this.propertyGridControl1.Appearance.Category.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.Category.Options.UseBorderColor = true;
            this.propertyGridControl1.Appearance.Category.Options.UseFont = true;
            this.propertyGridControl1.Appearance.Category.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.CategoryExpandButton.BackColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.propertyGridControl1.Appearance.CategoryExpandButton.BorderColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.propertyGridControl1.Appearance.CategoryExpandButton.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.CategoryExpandButton.Options.UseBorderColor = true;
            this.propertyGridControl1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.propertyGridControl1.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.propertyGridControl1.Appearance.Empty.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.ExpandButton.BackColor = System.Drawing.Color.FromArgb(197, 220, 204);
            this.propertyGridControl1.Appearance.ExpandButton.BorderColor = System.Drawing.Color.FromArgb(197, 220, 204);
            this.propertyGridControl1.Appearance.ExpandButton.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.ExpandButton.Options.UseBorderColor = true;
            this.propertyGridControl1.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.propertyGridControl1.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.propertyGridControl1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.FocusedCell.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.FocusedRecord.BackColor = System.Drawing.Color.FromArgb(245, 247, 240);
            this.propertyGridControl1.Appearance.FocusedRecord.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.propertyGridControl1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.propertyGridControl1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.propertyGridControl1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.propertyGridControl1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.propertyGridControl1.Appearance.HorzLine.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.RecordValue.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.propertyGridControl1.Appearance.RecordValue.ForeColor = System.Drawing.Color.Black;
            this.propertyGridControl1.Appearance.RecordValue.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.RecordValue.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.RowHeaderPanel.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.propertyGridControl1.Appearance.RowHeaderPanel.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.propertyGridControl1.Appearance.RowHeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.propertyGridControl1.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.RowHeaderPanel.Options.UseBorderColor = true;
            this.propertyGridControl1.Appearance.RowHeaderPanel.Options.UseForeColor = true;
            this.propertyGridControl1.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.propertyGridControl1.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.propertyGridControl1.Appearance.VertLine.Options.UseBackColor = true;
            this.propertyGridControl1.Appearance.VertLine.Options.UseBorderColor = true;
            this.propertyGridControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.RecordWidth = 130;
            this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemButtonEdit1});
            this.propertyGridControl1.RowHeaderWidth = 70;
            this.propertyGridControl1.Size = new System.Drawing.Size(621, 351);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanged);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // xtraTabPageUtils
            // 
            this.xtraTabPageUtils.Controls.Add(this.labelControl2);
            this.xtraTabPageUtils.Controls.Add(this.txtHostInterBase);
            this.xtraTabPageUtils.Controls.Add(this.simpleButton1);
            this.xtraTabPageUtils.Controls.Add(this.simpleButton7);
            this.xtraTabPageUtils.Controls.Add(this.simpleButton6);
            this.xtraTabPageUtils.Controls.Add(this.labelControl9);
            this.xtraTabPageUtils.Controls.Add(this.txtPathToInterBase);
            this.xtraTabPageUtils.Controls.Add(this.bDeleteOut);
            this.xtraTabPageUtils.Controls.Add(this.btnImportKrista);
            this.xtraTabPageUtils.Controls.Add(this.copyBase);
            this.xtraTabPageUtils.Controls.Add(this.btnImportSmeta);
            this.xtraTabPageUtils.Controls.Add(this.BtnImportSpr);
            this.xtraTabPageUtils.Controls.Add(this.btnImportSprBankFromInternet);
            this.xtraTabPageUtils.Name = "xtraTabPageUtils";
            this.xtraTabPageUtils.Size = new System.Drawing.Size(621, 351);
            this.xtraTabPageUtils.Text = "Операции";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(98, 283);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Host:";
            this.labelControl2.Visible = false;
            // 
            // txtHostInterBase
            // 
            this.txtHostInterBase.Location = new System.Drawing.Point(130, 280);
            this.txtHostInterBase.Name = "txtHostInterBase";
            this.txtHostInterBase.Size = new System.Drawing.Size(109, 20);
            this.txtHostInterBase.TabIndex = 32;
            this.txtHostInterBase.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(503, 277);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(109, 23);
            this.simpleButton1.TabIndex = 31;
            this.simpleButton1.Text = "OleDb";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(503, 323);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(109, 23);
            this.simpleButton7.TabIndex = 30;
            this.simpleButton7.Text = "Тест ADODB";
            this.simpleButton7.Visible = false;
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(503, 300);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(109, 23);
            this.simpleButton6.TabIndex = 29;
            this.simpleButton6.Text = "Тест OleDb";
            this.simpleButton6.Visible = false;
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(73, 305);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(51, 13);
            this.labelControl9.TabIndex = 28;
            this.labelControl9.Text = "InterBase:";
            this.labelControl9.Visible = false;
            // 
            // txtPathToInterBase
            // 
            this.txtPathToInterBase.Location = new System.Drawing.Point(130, 302);
            this.txtPathToInterBase.Name = "txtPathToInterBase";
            this.txtPathToInterBase.Size = new System.Drawing.Size(367, 20);
            this.txtPathToInterBase.TabIndex = 27;
            this.txtPathToInterBase.Visible = false;
            // 
            // bDeleteOut
            // 
            this.bDeleteOut.Location = new System.Drawing.Point(454, 88);
            this.bDeleteOut.Name = "bDeleteOut";
            this.bDeleteOut.Size = new System.Drawing.Size(158, 23);
            this.bDeleteOut.TabIndex = 26;
            this.bDeleteOut.Text = "Очистка директории вывода";
            this.bDeleteOut.Click += new System.EventHandler(this.bDeleteOut_Click);
            // 
            // btnImportKrista
            // 
            this.btnImportKrista.ImageIndex = 19;
            this.btnImportKrista.Location = new System.Drawing.Point(454, 88);
            this.btnImportKrista.Name = "btnImportKrista";
            this.btnImportKrista.Size = new System.Drawing.Size(158, 23);
            this.btnImportKrista.TabIndex = 25;
            this.btnImportKrista.Text = "Импортировать из \"Кристы\"";
            this.btnImportKrista.ToolTip = "Импорт контрактов, контрагентов, платёжных документов для текущей организации.";
            this.btnImportKrista.Visible = false;
            this.btnImportKrista.Click += new System.EventHandler(this.btnImportKrista_Click);
            // 
            // copyBase
            // 
            this.copyBase.Controls.Add(this.labelControl1);
            this.copyBase.Controls.Add(this.bApply);
            this.copyBase.Controls.Add(this.bPathDB);
            this.copyBase.Controls.Add(this.checkRecovery);
            this.copyBase.Controls.Add(this.checkCopy);
            this.copyBase.Location = new System.Drawing.Point(9, 30);
            this.copyBase.Name = "copyBase";
            this.copyBase.Size = new System.Drawing.Size(290, 128);
            this.copyBase.TabIndex = 24;
            this.copyBase.Text = "Резеврное копирование/ восстановление БД";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 52);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Путь:";
            // 
            // bApply
            // 
            this.bApply.Location = new System.Drawing.Point(95, 97);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(88, 19);
            this.bApply.TabIndex = 3;
            this.bApply.Text = "Применить";
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // bPathDB
            // 
            this.bPathDB.Location = new System.Drawing.Point(5, 71);
            this.bPathDB.Name = "bPathDB";
            this.bPathDB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bPathDB.Size = new System.Drawing.Size(278, 20);
            this.bPathDB.TabIndex = 2;
            this.bPathDB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bPathDB_ButtonClick);
            // 
            // checkRecovery
            // 
            this.checkRecovery.Location = new System.Drawing.Point(123, 27);
            this.checkRecovery.Name = "checkRecovery";
            this.checkRecovery.Properties.Caption = "Восстановление";
            this.checkRecovery.Size = new System.Drawing.Size(107, 19);
            this.checkRecovery.TabIndex = 1;
            this.checkRecovery.CheckedChanged += new System.EventHandler(this.checkRecovery_CheckedChanged);
            // 
            // checkCopy
            // 
            this.checkCopy.Location = new System.Drawing.Point(5, 27);
            this.checkCopy.Name = "checkCopy";
            this.checkCopy.Properties.Caption = "Копирование";
            this.checkCopy.Size = new System.Drawing.Size(93, 19);
            this.checkCopy.TabIndex = 0;
            this.checkCopy.CheckedChanged += new System.EventHandler(this.checkCopy_CheckedChanged);
            // 
            // btnImportSmeta
            // 
            this.btnImportSmeta.ImageIndex = 19;
            this.btnImportSmeta.Location = new System.Drawing.Point(454, 59);
            this.btnImportSmeta.Name = "btnImportSmeta";
            this.btnImportSmeta.Size = new System.Drawing.Size(158, 23);
            this.btnImportSmeta.TabIndex = 23;
            this.btnImportSmeta.Text = "Импортировать из \"Сметы\"";
            this.btnImportSmeta.ToolTip = "Импорт контрактов, контрагентов, платёжных документов, фактур для текущей организации.\r\nЕсли база пустая, то + импорт материалов (услуг).";
            this.btnImportSmeta.Visible = false;
            this.btnImportSmeta.Click += new System.EventHandler(this.btnImportSmeta_Click);
            // 
            // BtnImportSpr
            // 
            this.BtnImportSpr.Location = new System.Drawing.Point(454, 59);
            this.BtnImportSpr.Name = "BtnImportSpr";
            this.BtnImportSpr.Size = new System.Drawing.Size(158, 23);
            this.BtnImportSpr.TabIndex = 21;
            this.BtnImportSpr.Text = "Обновление справочников";
            this.BtnImportSpr.Click += new System.EventHandler(this.BtnImportSpr_Click);
            // 
            // btnImportSprBankFromInternet
            // 
            this.btnImportSprBankFromInternet.Location = new System.Drawing.Point(454, 30);
            this.btnImportSprBankFromInternet.Name = "btnImportSprBankFromInternet";
            this.btnImportSprBankFromInternet.Size = new System.Drawing.Size(158, 23);
            this.btnImportSprBankFromInternet.TabIndex = 18;
            this.btnImportSprBankFromInternet.Text = "Импорт Банков";
            this.btnImportSprBankFromInternet.Click += new System.EventHandler(this.btnImportSprBankFromInternet_Click);
            // 
            // formProgramSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 458);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formProgramSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Настройки программы";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formProgramSettings_FormClosing);
            this.Load += new System.EventHandler(this.formProgramSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.xtraTabPageUtils.ResumeLayout(false);
            this.xtraTabPageUtils.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostInterBase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathToInterBase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyBase)).EndInit();
            this.copyBase.ResumeLayout(false);
            this.copyBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bPathDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRecovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCopy.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
