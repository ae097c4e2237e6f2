namespace DalvoTia
{
    partial class formEditUserSettings
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEditUserSettings));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listBox2 = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imageListBoxUser = new DevExpress.XtraEditors.ImageListBoxControl();
            this.listBox1 = new DevExpress.XtraEditors.ListBoxControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.saveUserOrg = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.UserRemove = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.listBox3 = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(16, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Пользователь";
            // 
            // listBox2
            // 
            this.listBox2.AllowDrop = true;
            this.listBox2.Location = new System.Drawing.Point(406, 29);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(203, 270);
            this.listBox2.TabIndex = 2;
            this.listBox2.Tag = "selectOgr";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(416, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(183, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Организации пользователя";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Location = new System.Drawing.Point(226, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 16);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Все организации";
            // 
            // imageListBoxUser
            // 
            this.imageListBoxUser.Location = new System.Drawing.Point(12, 30);
            this.imageListBoxUser.Name = "imageListBoxUser";
            this.imageListBoxUser.Size = new System.Drawing.Size(179, 270);
            this.imageListBoxUser.TabIndex = 7;
            this.imageListBoxUser.SelectedIndexChanged += new System.EventHandler(this.imageListBoxUser_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.AllowDrop = true;
            this.listBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listBox1.Location = new System.Drawing.Point(197, 30);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(203, 270);
            this.listBox1.TabIndex = 8;
            this.listBox1.Tag = "allOrg";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "user--plus.png");
            this.imageCollection1.Images.SetKeyName(1, "Ribbon_Save_16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "user--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "user--minus.png");
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageIndex = 0;
            this.simpleButton2.ImageList = this.imageCollection1;
            this.simpleButton2.Location = new System.Drawing.Point(76, 307);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(24, 23);
            this.simpleButton2.TabIndex = 63;
            this.simpleButton2.ToolTip = "Создать пользователя";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(743, 305);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 64;
            this.Cancel.Text = "Закрыть";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // saveUserOrg
            // 
            this.saveUserOrg.ImageIndex = 1;
            this.saveUserOrg.ImageList = this.imageCollection1;
            this.saveUserOrg.Location = new System.Drawing.Point(197, 306);
            this.saveUserOrg.Name = "saveUserOrg";
            this.saveUserOrg.Size = new System.Drawing.Size(24, 23);
            this.saveUserOrg.TabIndex = 65;
            this.saveUserOrg.ToolTip = "Сохранить изменения пользователя";
            this.saveUserOrg.Click += new System.EventHandler(this.saveUserOrg_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.ImageIndex = 2;
            this.simpleButton3.ImageList = this.imageCollection1;
            this.simpleButton3.Location = new System.Drawing.Point(46, 307);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(24, 23);
            this.simpleButton3.TabIndex = 67;
            this.simpleButton3.ToolTip = "Изменить пользователя";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // UserRemove
            // 
            this.UserRemove.ImageIndex = 3;
            this.UserRemove.ImageList = this.imageCollection1;
            this.UserRemove.Location = new System.Drawing.Point(16, 307);
            this.UserRemove.Name = "UserRemove";
            this.UserRemove.Size = new System.Drawing.Size(24, 23);
            this.UserRemove.TabIndex = 68;
            this.UserRemove.ToolTip = "Удалить пользователя";
            this.UserRemove.Click += new System.EventHandler(this.UserRemove_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Location = new System.Drawing.Point(620, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(190, 16);
            this.labelControl4.TabIndex = 70;
            this.labelControl4.Text = "Организации для просмотра";
            // 
            // listBox3
            // 
            this.listBox3.AllowDrop = true;
            this.listBox3.Location = new System.Drawing.Point(615, 29);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(203, 270);
            this.listBox3.TabIndex = 69;
            this.listBox3.Tag = "selectOgr";
            // 
            // formEditUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 336);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.UserRemove);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.saveUserOrg);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.imageListBoxUser);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEditUserSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настроить параметры пользователя";
            this.Load += new System.EventHandler(this.formEditUserSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
