namespace DalvoTia
{
    partial class formEdit_Preferenses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Preferenses));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.sProcInvalid = new DevExpress.XtraEditors.SpinEdit();
            this.sProcUis = new DevExpress.XtraEditors.SpinEdit();
            this.cSmp_sub = new DevExpress.XtraEditors.CheckEdit();
            this.cSmp = new DevExpress.XtraEditors.CheckEdit();
            this.cInvalid = new DevExpress.XtraEditors.CheckEdit();
            this.cUis = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.mInoe = new DevExpress.XtraEditors.MemoEdit();
            this.cInoe = new DevExpress.XtraEditors.CheckEdit();
            this.cSpec = new DevExpress.XtraEditors.CheckEdit();
            this.cOpRab = new DevExpress.XtraEditors.CheckEdit();
            this.cMat = new DevExpress.XtraEditors.CheckEdit();
            this.cFin = new DevExpress.XtraEditors.CheckEdit();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.c155 = new DevExpress.XtraEditors.CheckEdit();
            this.s155 = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sProcInvalid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sProcUis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSmp_sub.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cInvalid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cUis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mInoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cInoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOpRab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c155.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s155.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.s155);
            this.groupControl1.Controls.Add(this.c155);
            this.groupControl1.Controls.Add(this.sProcInvalid);
            this.groupControl1.Controls.Add(this.sProcUis);
            this.groupControl1.Controls.Add(this.cSmp_sub);
            this.groupControl1.Controls.Add(this.cSmp);
            this.groupControl1.Controls.Add(this.cInvalid);
            this.groupControl1.Controls.Add(this.cUis);
            this.groupControl1.Location = new System.Drawing.Point(2, 1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(553, 153);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Преимущества";
            // 
            // sProcInvalid
            // 
            this.sProcInvalid.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sProcInvalid.Location = new System.Drawing.Point(471, 50);
            this.sProcInvalid.Name = "sProcInvalid";
            this.sProcInvalid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sProcInvalid.Properties.ReadOnly = true;
            this.sProcInvalid.Size = new System.Drawing.Size(75, 20);
            this.sProcInvalid.TabIndex = 3;
            // 
            // sProcUis
            // 
            this.sProcUis.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sProcUis.Location = new System.Drawing.Point(471, 24);
            this.sProcUis.Name = "sProcUis";
            this.sProcUis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sProcUis.Properties.ReadOnly = true;
            this.sProcUis.Size = new System.Drawing.Size(75, 20);
            this.sProcUis.TabIndex = 1;
            // 
            // cSmp_sub
            // 
            this.cSmp_sub.Location = new System.Drawing.Point(5, 102);
            this.cSmp_sub.Name = "cSmp_sub";
            this.cSmp_sub.Properties.Caption = "Участникам привлекающим СМП и СОНО в качестве соисполнителей, субподрядчиков (ст.30 44 ФЗ) ";
            this.cSmp_sub.Properties.ReadOnly = true;
            this.cSmp_sub.Size = new System.Drawing.Size(541, 19);
            this.cSmp_sub.TabIndex = 5;
            // 
            // cSmp
            // 
            this.cSmp.Location = new System.Drawing.Point(5, 76);
            this.cSmp.Name = "cSmp";
            this.cSmp.Properties.Caption = "СМП и СОНО (ст.30 44 ФЗ)";
            this.cSmp.Properties.ReadOnly = true;
            this.cSmp.Size = new System.Drawing.Size(162, 19);
            this.cSmp.TabIndex = 4;
            // 
            // cInvalid
            // 
            this.cInvalid.Location = new System.Drawing.Point(5, 50);
            this.cInvalid.Name = "cInvalid";
            this.cInvalid.Properties.Caption = "Организациям инвалидов (ст.29 44 ФЗ)";
            this.cInvalid.Properties.ReadOnly = true;
            this.cInvalid.Size = new System.Drawing.Size(227, 19);
            this.cInvalid.TabIndex = 2;
            this.cInvalid.CheckedChanged += new System.EventHandler(this.cInvalid_CheckedChanged);
            // 
            // cUis
            // 
            this.cUis.Location = new System.Drawing.Point(5, 24);
            this.cUis.Name = "cUis";
            this.cUis.Properties.Caption = "Учреждениям и предприятиям уголовно-исполнительной системы (ст.28 44 ФЗ)";
            this.cUis.Properties.ReadOnly = true;
            this.cUis.Size = new System.Drawing.Size(437, 19);
            this.cUis.TabIndex = 0;
            this.cUis.CheckedChanged += new System.EventHandler(this.cUis_CheckedChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.mInoe);
            this.groupControl2.Controls.Add(this.cInoe);
            this.groupControl2.Controls.Add(this.cSpec);
            this.groupControl2.Controls.Add(this.cOpRab);
            this.groupControl2.Controls.Add(this.cMat);
            this.groupControl2.Controls.Add(this.cFin);
            this.groupControl2.Location = new System.Drawing.Point(2, 152);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(553, 200);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Требования";
            // 
            // mInoe
            // 
            this.mInoe.Location = new System.Drawing.Point(7, 148);
            this.mInoe.Name = "mInoe";
            this.mInoe.Properties.ReadOnly = true;
            this.mInoe.Size = new System.Drawing.Size(539, 49);
            this.mInoe.TabIndex = 5;
            // 
            // cInoe
            // 
            this.cInoe.Location = new System.Drawing.Point(5, 129);
            this.cInoe.Name = "cInoe";
            this.cInoe.Properties.Caption = "Иные дополнительные требования (ч.2 ст.31 44 ФЗ)";
            this.cInoe.Properties.ReadOnly = true;
            this.cInoe.Size = new System.Drawing.Size(294, 19);
            this.cInoe.TabIndex = 4;
            this.cInoe.CheckedChanged += new System.EventHandler(this.cInoe_CheckedChanged);
            // 
            // cSpec
            // 
            this.cSpec.Location = new System.Drawing.Point(5, 103);
            this.cSpec.Name = "cSpec";
            this.cSpec.Properties.Caption = "О наличии необходимого количества специалистов и иных работников определенного уровня квал...";
            this.cSpec.Properties.ReadOnly = true;
            this.cSpec.Size = new System.Drawing.Size(539, 19);
            this.cSpec.TabIndex = 3;
            this.cSpec.ToolTip = "О наличии необходимого количества специалистов и иных работников определенного уровня квалификации для исполнения контракта (п.4 ч.2 ст.31 44 ФЗ)";
            // 
            // cOpRab
            // 
            this.cOpRab.Location = new System.Drawing.Point(5, 77);
            this.cOpRab.Name = "cOpRab";
            this.cOpRab.Properties.Caption = "О наличии опыта работы, связанного с предметом контракта, и деловой репутации (п.3 ч.2 ст.31...";
            this.cOpRab.Properties.ReadOnly = true;
            this.cOpRab.Size = new System.Drawing.Size(539, 19);
            this.cOpRab.TabIndex = 2;
            this.cOpRab.ToolTip = "О наличии опыта работы, связанного с предметом контракта, и деловой репутации (п.3 ч.2 ст.31 44 ФЗ)";
            // 
            // cMat
            // 
            this.cMat.Location = new System.Drawing.Point(5, 51);
            this.cMat.Name = "cMat";
            this.cMat.Properties.Caption = "О наличии на праве собственности или ином законном основании оборудования и других материал...";
            this.cMat.Properties.ReadOnly = true;
            this.cMat.Size = new System.Drawing.Size(541, 19);
            this.cMat.TabIndex = 1;
            this.cMat.ToolTip = "О наличии на праве собственности или ином законном основании оборудования и других материальных ресурсов для исполнения контракта (п.2 ч.2 ст.31 44 ФЗ)";
            // 
            // cFin
            // 
            this.cFin.Location = new System.Drawing.Point(5, 25);
            this.cFin.Name = "cFin";
            this.cFin.Properties.Caption = "О наличии финансовых ресурсов для исполнения контракта (п.1 ч.2 ст.31 44 ФЗ)";
            this.cFin.Properties.ReadOnly = true;
            this.cFin.Size = new System.Drawing.Size(445, 19);
            this.cFin.TabIndex = 0;
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(480, 355);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 3;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(401, 355);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Отмена";
            // 
            // c155
            // 
            this.c155.Location = new System.Drawing.Point(5, 128);
            this.c155.Name = "c155";
            this.c155.Properties.Caption = "Участникам, заявки или окончательные предложения которых содержат предл...";
            this.c155.Properties.ReadOnly = true;
            this.c155.Size = new System.Drawing.Size(458, 19);
            this.c155.TabIndex = 6;
            this.c155.ToolTip = "Участникам, заявки или окончательные предложения которых содержат предложения о поставке товаров в соответствии с приказом Минэкономразвития России № 155 от 25.03.2014";
            this.c155.CheckedChanged += new System.EventHandler(this.c155_CheckedChanged);
            // 
            // s155
            // 
            this.s155.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.s155.Location = new System.Drawing.Point(471, 128);
            this.s155.Name = "s155";
            this.s155.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.s155.Properties.ReadOnly = true;
            this.s155.Size = new System.Drawing.Size(75, 20);
            this.s155.TabIndex = 7;
            // 
            // formEdit_Preferenses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 381);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_Preferenses";
            this.Text = "Преимущества и требования к участникам закупки";
            this.Load += new System.EventHandler(this.formEdit_Preferenses_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sProcInvalid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sProcUis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSmp_sub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cInvalid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cUis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mInoe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cInoe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOpRab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c155.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s155.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SpinEdit sProcInvalid;
        private DevExpress.XtraEditors.SpinEdit sProcUis;
        private DevExpress.XtraEditors.CheckEdit cSmp_sub;
        private DevExpress.XtraEditors.CheckEdit cSmp;
        private DevExpress.XtraEditors.CheckEdit cInvalid;
        private DevExpress.XtraEditors.CheckEdit cUis;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.MemoEdit mInoe;
        private DevExpress.XtraEditors.CheckEdit cInoe;
        private DevExpress.XtraEditors.CheckEdit cSpec;
        private DevExpress.XtraEditors.CheckEdit cOpRab;
        private DevExpress.XtraEditors.CheckEdit cMat;
        private DevExpress.XtraEditors.CheckEdit cFin;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SpinEdit s155;
        private DevExpress.XtraEditors.CheckEdit c155;
    }
}
