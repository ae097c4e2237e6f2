/*
 * Asks for a year, or for a date in mode 4, with the title and default value chosen by the mode
 * number passed to the constructor. OK stores the choice in the public fields and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Выбор года (режимы 1-3, 5-7) или даты утверждения (режим 4).
    /// Отмена: _god = "", _date = DateTime.MinValue.
    /// </summary>
    public partial class formSelect_Year : XtraForm
    {
        public string _god = "";
        public DateTime _date = DateTime.MinValue;
        private int _mode;

        private LabelControl labelYear;
        private SpinEdit sYear;
        private DateEdit dDate;
        private SimpleButton bOK;
        private SimpleButton bCancel;

        public formSelect_Year(int mode)
        {
            InitializeComponent();
            _mode = mode;
            string[] titles = { "Печать плана закупок", "Печать плана-графика", "Год импорта", "Дата утверждения",
                                "Обоснование плана закупок", "Обоснование плана-графика", "Финансовый год" };
            // Mode n uses titles[n-1]; modes outside 1-7 get a generic title.
            Text = mode >= 1 && mode <= 7 ? titles[mode - 1] : "Выбор года";
            bool fl_date = mode == 4;
            labelYear.Text = fl_date ? "Дата:" : "Год:";
            sYear.Visible = !fl_date;
            dDate.Visible = fl_date;
            // Mode 7 starts one year ahead, e.g. a work date in year Y makes the spin editor show
            // Y+1.
            sYear.Value = SOLRILIAGlobal.oApp.WorkDate.Year + (mode == 7 ? 1 : 0);
            dDate.DateTime = SOLRILIAGlobal.oApp.WorkDate;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (_mode == 4)
            {
                // With an empty date the handler returns without setting DialogResult, so the form
                // stays open.
                if (dDate.EditValue == null) return;
                _date = dDate.DateTime;
                _god = _date.Year.ToString();
            }
            else
            {
                _god = Convert.ToInt32(sYear.Value).ToString();
                // The year modes also fill _date with 1 January of the chosen year, so both fields
                // are set in every mode.
                _date = new DateTime(Convert.ToInt32(sYear.Value), 1, 1);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The spin editor is limited to 2000-2100. bOK has no DialogResult of its own, so only
        /// bOK_Click closes the form with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelYear = new LabelControl();
            this.sYear = new SpinEdit();
            this.dDate = new DateEdit();
            this.bOK = new SimpleButton();
            this.bCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelYear.Location = new System.Drawing.Point(12, 15);
            this.sYear.Location = new System.Drawing.Point(60, 12);
            this.sYear.Size = new System.Drawing.Size(150, 20);
            this.sYear.Properties.MinValue = 2000;
            this.sYear.Properties.MaxValue = 2100;
            this.dDate.Location = new System.Drawing.Point(60, 12);
            this.dDate.Size = new System.Drawing.Size(150, 20);
            this.bOK.Location = new System.Drawing.Point(30, 50);
            this.bOK.Size = new System.Drawing.Size(80, 23);
            this.bOK.Text = "OK";
            this.bOK.Click += new EventHandler(this.bOK_Click);
            this.bCancel.Location = new System.Drawing.Point(120, 50);
            this.bCancel.Size = new System.Drawing.Size(80, 23);
            this.bCancel.Text = "Отмена";
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(225, 85);
            this.Controls.AddRange(new Control[] { this.labelYear, this.sYear, this.dDate, this.bOK, this.bCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
