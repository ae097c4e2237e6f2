/*
 * Tests a Firebird database connection from the settings form. A button handler builds a
 * connection string from the form's path and host fields and the stored application credentials,
 * opens the connection and reads one table. It then reports the second column of the last row
 * read, or logs and shows any exception. The Dispose override releases the form's component
 * container.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using FirebirdSql.Data.FirebirdClient;

namespace DalvoTia
{
    public partial class formProgramSettings : XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string pathToBudgetBaza = txtPathToInterBase.Text.Trim();
                // An empty or whitespace-only path falls back to the fixed local database file.
                pathToBudgetBaza = pathToBudgetBaza == string.Empty ? @"c:\dat\Budgetrm2016.gdb" : pathToBudgetBaza;

                string hostInterBase = txtHostInterBase.Text.Trim();
                // An empty host likewise means localhost.
                hostInterBase = hostInterBase == string.Empty ? "localhost" : hostInterBase;


                string connectionString = "User=" + BVVGlobal.oApp.AppParam.User_Krista + ";Password=" + BVVGlobal.oApp.AppParam.Password_Krista + ";Database=" + pathToBudgetBaza + ";Data Source="
                    + hostInterBase + ";ServerType=0";

                FbConnection conn = new FbConnection(connectionString);

                conn.Open();

                string sqlQ = "select * from acc_cls";

                FbCommand command = conn.CreateCommand();
                command.CommandText = sqlQ;
                string ss = "";

                FbDataReader reader = command.ExecuteReader();
                if (reader != null)
                {

                    // Each row overwrites ss, so only the last row's second column (index 1) is
                    // shown; with no rows ss stays empty.
                    while (reader.Read())
                    {
                        ss = reader.GetString(1);
                    }

                    reader.Close();
                    reader.Dispose();
                }

                conn.Close();

                XtraMessageBox.Show("All of OK !  : " + ss, " ok ok ok", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                // Logs the message and stack trace at debug level, but the user sees only the
                // message.
                BVVGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));

                XtraMessageBox.Show(ex.Message);
            }

        }


        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
