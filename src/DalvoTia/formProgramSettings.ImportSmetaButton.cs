/*
 * Handles the import-smeta button: it checks that the configured smeta directory is set and
 * exists, refuses to start if the shared application worker thread is still running, and otherwise
 * starts ImportDog on a new background thread stored in that shared slot. Each failed check shows
 * a message box and returns without starting anything.
 */
using System;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;
using Ionic.Zip;
using FirebirdSql.Data.FirebirdClient;

namespace DalvoTia
{
	public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
	{
        private void btnImportSmeta_Click(object sender, System.EventArgs e)
		{
			try
			{
                string sTT = BVVGlobal.oApp.AppParam.SmetaDir;
                // The empty check runs before Directory.Exists, so an unset path and a missing
                // directory get different messages.
                if (sTT == "")
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("Не выбран путь базы данных!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                if (!(Directory.Exists(sTT)))
				{
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с базой данных не найден." + Environment.NewLine + "Выберите другой путь.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// A null thread means none has started yet; an existing thread blocks a new one
				// until its state includes Stopped.
				if (((BVVGlobal.oApp.AppWorkThread == null)))
				{
				}
				else if ((BVVGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
				{
                    DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ImportDog));
                // Being a background thread, the import will not keep the process alive after the
                // foreground threads end.
                BVVGlobal.oApp.AppWorkThread.IsBackground = true;
                BVVGlobal.oApp.AppWorkThread.Start();

			}
			catch (System.Exception f)
			{
				// This only catches failures while validating and starting the thread; exceptions
				// inside ImportDog on the worker are not caught here.
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", f.Message, f.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(f.Message);
            }
		}
	}
}
