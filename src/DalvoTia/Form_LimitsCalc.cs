/*
 * Sets up a read-only grid form whose title and visible tools depend on a report kind passed to
 * the constructor, then fills the grid when it loads. The constructor stores the year and the
 * kind. The Load handler takes the year from the application work date, sets up the year editor,
 * shows the controls the chosen kind needs, and calls the calculate handler directly so the grid
 * fills without a click. Errors during loading are logged and shown, not rethrown.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraExport;
using DevExpress.Export;

using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    public partial class form_LimitsCalc : DevExpress.XtraEditors.XtraForm
    {
        int god; // год по лимитам
        int type; // 3-Зависимые лимиты и договоры, 4-Проверка на лимиты, 5-Наименования объектов и ИКЗ (макс.цена, извещения, контракты), 6-Наименования объектов и ИКЗ (планы закупок, планы-графики)

        /// <summary>
        /// An empty year or "Все" leaves god at 0, text such as "15" gives 15, and any other
        /// non-numeric text makes Convert.ToInt32 throw a FormatException. The default kind of -1
        /// matches no case in Load, so the designer title and hidden buttons stay as they are.
        /// </summary>
        public form_LimitsCalc(string _god="", int _type=-1)
        {
            InitializeComponent();
            god = 0;
            if (_god != "" && _god != "Все") god = Convert.ToInt32(_god);
            type = _type;
        }

        #region формы
        // Открытие формы
        private void form_LimitsCalc_Load(object sender, EventArgs e)
        {
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);
            try
            { 
                // Replaces any year given to the constructor with the work-date year, which the
                // year box then shows.
                god = SOLRILIAGlobal.oApp.WorkDate.Year;
                tGod.EditValue = god;
                gridControl1.DataSource = null;

                // The numeric "####" mask limits the year box to at most four digits and uses the
                // same pattern for display.
                this.tGod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tGod.Properties.Mask.EditMask = "####";
                this.tGod.Properties.Mask.UseMaskAsDisplayFormat = true;

                switch (type)
                {
                    // Зависимые лимиты и договоры
                    case 3:
                        this.Text = "Проверка на соответствие итоговых строг ПГ и договоров";
                        break;
                    
                    // Проверка на лимиты
                    case 4:
                        this.Text = "Ведомость по лимитам по всем организациям";
                        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        this.bPrint.Visible = true;
                        this.labelControl2.Visible = true;
                        this.labelControl3.Visible = true;
                        this.tKU.Visible = true;
                        this.tBAU.Visible = true;
                        this.bSave.Visible = true;
                        this.tKU.Text = SOLRILIAGlobal.oApp.AppParam.vidKU;
                        this.tBAU.Text = SOLRILIAGlobal.oApp.AppParam.vidBAU;
                        break;

                    // Наименования объектов и ИКЗ (макс.цена, извещения, контракты)
                    case 5:
                        this.Text = "Ведомость по ИКЗ (макс. цена контракта, извещения, контракты) по всем организациям";
                        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        this.bPrint.Visible = true;
                        // The session is opened only to read the current user and is disposed
                        // right after, so the contract buttons appear only for users whose
                        // FlControl is set.
                        using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_User oRole = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            if (oRole.FlControl)
                            {
                                this.bAddDog.Visible = true;
                                this.bEditDog.Visible = true;
                                this.bDelDog.Visible = true;
                            }
                        }
                        break;

                    // Наименования объектов и ИКЗ (план-графики, планы закупок)
                    case 6:
                        this.Text = "Ведомость по ИКЗ (планы закупок, планы-графики) по всем организациям";
                        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        this.bPrint.Visible = true;
                        break;
                }

                // Calling the handler with null sender and arguments runs the calculation as the
                // form opens.
                bCalc_Click(null, null);
            }
            catch (Exception ex)
            {
                // A failure in setup or in the first calculation is logged at debug level with its
                // stack trace, then shown to the user, and the form stays open.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
