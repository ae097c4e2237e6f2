/*
 * Checks that the configured output folder exists and that no other shared work thread is still
 * running, then starts ExportXml on a new background thread stored in the application-wide thread
 * slot. Each failed check shows a message and returns without creating a thread.
 */
using System;
using System.Windows.Forms;

using System.IO;
using Ionic.Zip;
using System.Web.Services;
using log4net;
using log4net.Appender;

using System.Threading;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;

using System.Diagnostics;
using DevExpress.BonusSkins;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Office.Interop.Excel;

namespace DalvoTia
{   
    /// <summary>
    /// Отображение плана-графика
    /// </summary>    
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        #region Экспортирование данных
        /// <summary>
        /// Начало выгрузки
        /// </summary>
        private void bExport_Click(object sender, EventArgs e)
        {
            // Only failures in the checks or in creating and starting the thread reach this catch;
            // exceptions thrown inside ExportXml occur on the other thread.
            try
            {
                //Проверим путь вывода;
                string outdir = SOLRILIAGlobal.oApp.AppParam.OutDir;
                if (!Directory.Exists(outdir))
                {
                    //Папка не найдена
                    XtraMessageBox.Show("Путь к директории вывода не найден." + System.Environment.NewLine
                            + "Попробуйте его переопределить в настройках."
                        , " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returning here leaves the shared thread slot untouched.
                    return;
                }

                // Any state without the Stopped flag blocks a second export, including a thread created
                // but never started, so only a null or finished thread frees the shared slot.
                if ((SOLRILIAGlobal.oApp.AppWorkThread != null) && ((SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0))
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности."
                        , " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //Вывод пойдет асинхронно
                SOLRILIAGlobal.oApp.AppWorkThread = new System.Threading.Thread(this.ExportXml);
                // A background thread does not keep the process alive, so closing the application
                // ends an unfinished export.
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                // Start returns at once, so the click handler finishes while the export runs.
                SOLRILIAGlobal.oApp.AppWorkThread.Start();


            }
            catch (Exception x)
            {
                // The stack trace goes on its own indented line after the message.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}",x.Message, x.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(x.Message +"");
            }
        }
        #endregion Экспортирование данных
    }
}
