/*
 * Builds a summary table of one organisation's plan-schedule positions for a given year. It groups
 * the positions by the way the supplier is chosen and shows for each group the count, the sum
 * planned for the current year and its share of the total. Each position is read once. Its amount
 * is added to its group row and to the overall total, and also to the small-business subtotal when
 * one of its listed preferences has code MP44. The subtotal and the total rows are appended after
 * the loop, and then the shares are computed for every row.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// Доли закупок года по способам определения поставщика и у СМП и СОНО
    /// </summary>
    public partial class form_ProcentZakupok : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The year as text. It is used in the window title and compared with fin_god in the query.
        /// </summary>
        private string _god;

        public form_ProcentZakupok(string year)
        {
            InitializeComponent();
            _god = year;
        }

        private void form_ProcentZakupok_Load(object sender, EventArgs e)
        {
            Location = cls_App.GetStartPositionPoint(200, 150, Width, Height);
            try
            {
                Text = "Проценты закупок на " + _god + " год";
                DataTable dt = new DataTable();
                dt.Columns.Add("name", typeof(string));
                dt.Columns.Add("count", typeof(int));
                dt.Columns.Add("sum", typeof(double));
                dt.Columns.Add("proc", typeof(double));
                // Making the name the primary key lets Rows.Find locate an existing group row, so
                // positions with the same way add into one row.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["name"] };
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // Shares are taken of the planned payments of the current year over the
                    // organisation's plan-schedule positions of the year.
                    XPCollection<set_PlanGrafikZak> pgs = new XPCollection<set_PlanGrafikZak>(ses, CriteriaOperator.Parse("org==? and fin_god==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses), _god));
                    double all = 0, smp = 0;
                    int nSmp = 0;
                    foreach (set_PlanGrafikZak pg in pgs)
                    {
                        // A position with no purchase or no purchase type is counted under "Способ
                        // не указан".
                        string way = pg.zakupka != null && pg.zakupka.type != null ? pg.zakupka.type.name : "Способ не указан";
                        DataRow r = dt.Rows.Find(way) ?? dt.Rows.Add(way, 0, 0.0, 0.0);
                        r["count"] = (int)r["count"] + 1;
                        r["sum"] = (double)r["sum"] + pg.pl_fin_god;
                        all += pg.pl_fin_god;
                        // Preferences are stored as a semicolon-separated list of keys. A null or
                        // empty value means the position has none.
                        foreach (string p in (pg.preferenses ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            set_Preferenses pp = ses.GetObjectByKey<set_Preferenses>(Convert.ToInt32(p));
                            // The break counts a position at most once, even if more than one of
                            // its preferences has code MP44.
                            if (pp != null && pp.code == "MP44") { smp += pg.pl_fin_god; nSmp++; break; }
                        }
                    }
                    dt.Rows.Add("в т.ч. у СМП и СОНО (ст.30 44-ФЗ)", nSmp, smp, 0.0);
                    dt.Rows.Add("Итого", pgs.Count, all, 0.0);
                    foreach (DataRow r in dt.Rows)
                        r["proc"] = all != 0 ? Math.Round((double)r["sum"] * 100 / all, 2) : 0;
                    ses.Disconnect();
                }
                gridControl1.DataSource = dt;
                gridView1.Columns["name"].Caption = "Способ определения поставщика";
                gridView1.Columns["count"].Caption = "Кол-во";
                gridView1.Columns["sum"].Caption = "Планируемые платежи на тек.год";
                gridView1.Columns["proc"].Caption = "Доля, %";
                gridView1.Columns["sum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["sum"].DisplayFormat.FormatString = "{0:c2}";
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton bClose;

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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(560, 250);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(497, 270);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Закрыть";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // form_ProcentZakupok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 305);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ProcentZakupok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.form_ProcentZakupok_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
