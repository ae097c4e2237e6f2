using System;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraExport;
using DevExpress.Export;

using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using DevExpress.XtraGrid;

namespace DalvoTia
{
    partial class form_LimitsCalc
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_LimitsCalc));
            this.bCalc = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tGod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chFilter = new DevExpress.XtraEditors.CheckButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.chFind = new DevExpress.XtraEditors.CheckButton();
            this.bPrint = new DevExpress.XtraEditors.SimpleButton();
            this.tKU = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tBAU = new DevExpress.XtraEditors.TextEdit();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bAddDog = new DevExpress.XtraEditors.SimpleButton();
            this.bEditDog = new DevExpress.XtraEditors.SimpleButton();
            this.bDelDog = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tGod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBAU.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bCalc
            // 
            this.bCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCalc.Location = new System.Drawing.Point(991, 452);
            this.bCalc.Name = "bCalc";
            this.bCalc.Size = new System.Drawing.Size(60, 23);
            this.bCalc.TabIndex = 28;
            this.bCalc.Text = "Расчет";
            this.bCalc.Click += new System.EventHandler(this.bCalc_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(927, 452);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(60, 23);
            this.bCancel.TabIndex = 29;
            this.bCancel.Text = "Отмена";
            // 
            // tGod
            // 
            this.tGod.Location = new System.Drawing.Point(106, 4);
            this.tGod.Name = "tGod";
            this.tGod.Size = new System.Drawing.Size(82, 20);
            this.tGod.TabIndex = 30;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(88, 13);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "Финансовый год:";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 30);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1039, 416);
            this.gridControl1.TabIndex = 32;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.CustomDrawRowFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawRowFooter);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // chFilter
            // 
            this.chFilter.ImageIndex = 21;
            this.chFilter.ImageList = this.imageCollection1;
            this.chFilter.Location = new System.Drawing.Point(204, 4);
            this.chFilter.Name = "chFilter";
            this.chFilter.Size = new System.Drawing.Size(24, 20);
            this.chFilter.TabIndex = 33;
            this.chFilter.ToolTip = "Фильтр";
            this.chFilter.CheckedChanged += new System.EventHandler(this.chFilter_CheckedChanged);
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
            this.imageCollection1.Images.SetKeyName(19, "printer.png");
            this.imageCollection1.Images.SetKeyName(20, "binocular.png");
            this.imageCollection1.Images.SetKeyName(21, "funnel.png");
            this.imageCollection1.Images.SetKeyName(22, "tick-small.png");
            this.imageCollection1.Images.SetKeyName(23, "coins_in_hand.png");
            this.imageCollection1.Images.SetKeyName(24, "bookopentext.png");
            this.imageCollection1.Images.SetKeyName(25, "clipboard-list.png");
            this.imageCollection1.Images.SetKeyName(26, "application-table.png");
            this.imageCollection1.Images.SetKeyName(27, "report.png");
            this.imageCollection1.Images.SetKeyName(28, "disk-black.png");
            // 
            // chFind
            // 
            this.chFind.ImageIndex = 20;
            this.chFind.ImageList = this.imageCollection1;
            this.chFind.Location = new System.Drawing.Point(229, 4);
            this.chFind.Name = "chFind";
            this.chFind.Size = new System.Drawing.Size(24, 20);
            this.chFind.TabIndex = 34;
            this.chFind.ToolTip = "Поиск";
            this.chFind.CheckedChanged += new System.EventHandler(this.chFind_CheckedChanged);
            // 
            // bPrint
            // 
            this.bPrint.ImageIndex = 19;
            this.bPrint.ImageList = this.imageCollection1;
            this.bPrint.Location = new System.Drawing.Point(254, 4);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(24, 20);
            this.bPrint.TabIndex = 35;
            this.bPrint.ToolTip = "Печать";
            this.bPrint.Visible = false;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // tKU
            // 
            this.tKU.Location = new System.Drawing.Point(395, 4);
            this.tKU.Name = "tKU";
            this.tKU.Size = new System.Drawing.Size(315, 20);
            this.tKU.TabIndex = 36;
            this.tKU.ToolTip = "Виды расходов, учитываемые в\"000\" для КУ";
            this.tKU.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(371, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(18, 13);
            this.labelControl2.TabIndex = 37;
            this.labelControl2.Text = "КУ:";
            this.labelControl2.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(720, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 13);
            this.labelControl3.TabIndex = 39;
            this.labelControl3.Text = "БАУ:";
            this.labelControl3.Visible = false;
            // 
            // tBAU
            // 
            this.tBAU.Location = new System.Drawing.Point(750, 4);
            this.tBAU.Name = "tBAU";
            this.tBAU.Size = new System.Drawing.Size(267, 20);
            this.tBAU.TabIndex = 38;
            this.tBAU.ToolTip = "Виды расходов, учитываемые в\"000\" для БАУ";
            this.tBAU.Visible = false;
            // 
            // bSave
            // 
            this.bSave.ImageIndex = 28;
            this.bSave.ImageList = this.imageCollection1;
            this.bSave.Location = new System.Drawing.Point(1023, 3);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(23, 23);
            this.bSave.TabIndex = 40;
            this.bSave.ToolTip = "Сохранить";
            this.bSave.Visible = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bAddDog
            // 
            this.bAddDog.ImageIndex = 9;
            this.bAddDog.ImageList = this.imageCollection1;
            this.bAddDog.Location = new System.Drawing.Point(292, 4);
            this.bAddDog.Name = "bAddDog";
            this.bAddDog.Size = new System.Drawing.Size(24, 20);
            this.bAddDog.TabIndex = 41;
            this.bAddDog.ToolTip = "Добавить договор";
            this.bAddDog.Visible = false;
            this.bAddDog.Click += new System.EventHandler(this.bAddDog_Click);
            // 
            // bEditDog
            // 
            this.bEditDog.ImageIndex = 8;
            this.bEditDog.ImageList = this.imageCollection1;
            this.bEditDog.Location = new System.Drawing.Point(317, 4);
            this.bEditDog.Name = "bEditDog";
            this.bEditDog.Size = new System.Drawing.Size(24, 20);
            this.bEditDog.TabIndex = 42;
            this.bEditDog.ToolTip = "Изменить договор";
            this.bEditDog.Visible = false;
            this.bEditDog.Click += new System.EventHandler(this.bEditDog_Click);
            // 
            // bDelDog
            // 
            this.bDelDog.ImageIndex = 7;
            this.bDelDog.ImageList = this.imageCollection1;
            this.bDelDog.Location = new System.Drawing.Point(342, 4);
            this.bDelDog.Name = "bDelDog";
            this.bDelDog.Size = new System.Drawing.Size(24, 20);
            this.bDelDog.TabIndex = 43;
            this.bDelDog.ToolTip = "Удалить договор";
            this.bDelDog.Visible = false;
            this.bDelDog.Click += new System.EventHandler(this.bDelDog_Click);
            // 
            // form_LimitsCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 477);
            this.Controls.Add(this.bDelDog);
            this.Controls.Add(this.bEditDog);
            this.Controls.Add(this.bAddDog);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tBAU);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tKU);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.chFind);
            this.Controls.Add(this.chFilter);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tGod);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.bCalc);
            this.Controls.Add(this.bCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_LimitsCalc";
            this.Text = "Проверка на лимиты";
            this.Load += new System.EventHandler(this.form_LimitsCalc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tGod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBAU.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bCalc;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.TextEdit tGod;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.XtraEditors.SimpleButton bPrint;
        private DevExpress.XtraEditors.TextEdit tKU;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tBAU;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bAddDog;
        private DevExpress.XtraEditors.SimpleButton bEditDog;
        private DevExpress.XtraEditors.SimpleButton bDelDog;
    }
}
