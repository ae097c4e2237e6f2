/*
 * Saves settings edited in a property grid and starts a reference-data import in the background.
 * When a cell changes, the grid field name is mapped to a stored parameter name and its new value
 * is turned into a string. Both are passed to SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param with
 * one of two sessions, chosen by a flag. The import button asks for confirmation first, then puts
 * its worker thread in SOLRILIAGlobal.oApp.AppWorkThread so that only one such thread runs at a
 * time.
 */
using System;

namespace DalvoTia
{
    using System.Threading;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using DevExpress.Data;
    using DevExpress.Xpo;
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraBars.Helpers;
    using DevExpress.XtraVerticalGrid;
    using Microsoft.Office.Interop;

    #region formProgramSettings - окно настроек программы
    public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
    {
        #region методы
        /// <summary>
        /// Uses the focused row rather than the event arguments to find which field changed and to
        /// read its new value.
        /// </summary>
        private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            string ss = propertyGridControl1.FocusedRow.Properties.FieldName;

            // A plain cast to String throws InvalidCastException if the value isn't a string, and
            // passes null through as null.
            object ss1 = propertyGridControl1.FocusedRow.Properties.Value;
            string Str_Par = "";
            string Str_Value = "";
            bool Flag_XPO = false;
            // Field names are case-sensitive. A name with no case here leaves both strings empty
            // and Flag_XPO false, so the local-session call still runs with empty arguments.
            switch (ss)
            {
                case "BaseDir":
                    Str_Par = "directory_base";
                    Str_Value = (String)ss1;
                    break;
                case "TmpDir":
                    Str_Par = "directory_temporary";
                    Str_Value = (String)ss1;
                    break;
                case "OutDir":
                    Str_Par = "directory_output";
                    Str_Value = (String)ss1;
                    break;
                case "TemplatesDir":
                    Str_Par = "directory_templates";
                    Str_Value = (String)ss1;
                    break;

                case "SmetaDir":
                    Str_Par = "directory_baseSmeta";
                    Str_Value = (String)ss1;
                    break;

                case "KristaDir":
                    Str_Par = "directory_baseKrista";
                    Str_Value = (String)ss1;
                    break;

                case "UrmDir":
                    Str_Par = "directory_baseUrm";
                    Str_Value = (String)ss1;
                    break;

                case "LimitDefault":
                    Str_Par = "lim_def";
                    Str_Value = (String)ss1;
                    break;

                // Flag-type fields use ToString() instead of a cast, so a bool becomes "True" or
                // "False". A null value would throw here.
                case "fl_localKristaBase":
                    Str_Par = "fl_locBase";
                    Str_Value = ss1.ToString();
                    break;

                case "NetName_Krista":
                    Str_Par = "net_krista";
                    Str_Value = (String)ss1;
                    break;

                case "LocPath_Krista":
                    Str_Par = "locPath_krista";
                    Str_Value = (String)ss1;
                    break;

                case "fl_OneBaseSmeta":
                    Str_Par = "fl_OneBaseSmeta";
                    Str_Value = ss1.ToString();
                    break;

                case "fl_LimitsURM":
                    Str_Par = "fl_LimitsURM";
                    Str_Value = ss1.ToString();
                    break;

                case "Import99Dir":
                    Str_Par = "directory_import99";
                    Str_Value = (String)ss1;
                    break;

                // Flag_XPO marks settings saved through the session from Get_Session("", false).
                // Here these are the logging flag and the service and server entries. All other
                // settings go through Get_SessionLocal("").
                case "FlLoging":
                    Str_Par = "FlLoging";
                    Str_Value = ss1.ToString();
                    Flag_XPO = true;
                    break;

                case "Service_Xpo_Sync":
                    Str_Par = "Service_Xpo_Sync";
                    Str_Value = (String)ss1;
                    Flag_XPO = true;
                    break;

                case "Service_URL_Mess":
                    Str_Par = "Service_URL_Mess";
                    Str_Value = (String)ss1;
                    Flag_XPO = true;
                    break;

                case "Service_to_Updates":
                    Str_Par = "Service_to_Updates";
                    Str_Value = (String)ss1;
                    Flag_XPO = true;
                    break;

                case "Server_to_Info":
                    Str_Par = "Server_to_Info";
                    Str_Value = (String)ss1;
                    Flag_XPO = true;
                    break;
            }

            // Both branches pass the same arguments and differ only in the session.
            if (Flag_XPO == true)
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(SOLRILIAGlobal.oXpo.Get_Session("", false), Str_Par
                                                          , Str_Value, true, true, 1
                                                          , "", "", "", "");
            else
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(SOLRILIAGlobal.oXpo.Get_SessionLocal(""), Str_Par
                                                          , Str_Value, true, true, 1
                                                          , "", "", "", "");
        }

        private void BtnImportSpr_Click(object sender, System.EventArgs e)
        {
            // The default button is No, so pressing Enter cancels the import.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(" Обновить справочники? ", " Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Any thread whose state lacks the Stopped bit counts as busy, including one that is
            // unstarted or waiting. Only a finished thread, or none at all, lets a new import
            // start.
            if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности."
                        , " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The new thread replaces the shared reference, so later checks here test this import
            // thread.
            SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(this.ImportSpr));
            // A background thread won't keep the process alive if the application closes while the
            // import is still running.
            SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true; ;
            SOLRILIAGlobal.oApp.AppWorkThread.Start();
        }
        #endregion
    }
    #endregion
}
