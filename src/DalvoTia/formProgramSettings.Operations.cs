/*
 * Handlers for the program settings form that back up and restore the local data, import contracts
 * from an external Firebird database, clear the output folder and test an OLE DB connection. The
 * copy and recovery check boxes choose the backup mode: a folder is picked and three data files
 * are zipped into it, or an archive is picked and copied next to the program before the
 * application closes. The import and the folder cleanup run on a background thread kept in the
 * shared SOLRILIAGlobal.oApp.AppWorkThread, and only one such thread is started at a time. That
 * thread reports progress by posting calls back to the form with BeginInvoke. The import reads
 * three tables in order, and each later pass depends on the objects collected by the earlier ones.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;


using Ionic.Zip;
using DevExpress.XtraEditors;
using log4net;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;
using System.Threading;

namespace DalvoTia
{
    public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Picks the path shown in bPathDB, and the kind of dialog depends on checkCopy. In backup
        /// mode a folder is chosen as the archive target, otherwise a .zip or .rar file is chosen
        /// as the source for restoring. Both dialogs start in AppParam.CopyDir. Cancelling shows an
        /// error and leaves the previous value of bPathDB in place.
        /// </summary>
        private void bPathDB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Unchecked checkCopy means restore mode, so an existing archive file is requested.
            if (!(bool)checkCopy.EditValue)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = SOLRILIAGlobal.oApp.AppParam.CopyDir;
                dlg.DefaultExt = "*.zip";
                dlg.Filter = "Архив (*.zip, *.rar)|*.zip;*.rar";
                dlg.Title = "Выберите архив для восстановления данных";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bPathDB.EditValue = dlg.FileName;
                }
                else MessageBox.Show("Не выбран файл для открытия!", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Backup mode: only a target directory is needed, and the new-folder button is
                // hidden, so the folder must already exist.
                string initDir = SOLRILIAGlobal.oApp.AppParam.CopyDir;

                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.SelectedPath = initDir;
                dlg.Description = "Выберите директорию:";
                dlg.ShowNewFolderButton = false;

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bPathDB.EditValue = dlg.SelectedPath;
                }
                else MessageBox.Show("Не выбран путь!", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps checkRecovery opposite to checkCopy. Setting the other box raises its own
        /// CheckedChanged, whose handler sets this box back to the value it already holds, so the
        /// pair ends up opposite.
        /// </summary>
        private void checkCopy_CheckedChanged(object sender, EventArgs e)
        {
            if (!(bool)checkCopy.EditValue)
                checkRecovery.EditValue = true;
            else
                checkRecovery.EditValue = false;
        }

        /// <summary>
        /// Mirror of checkCopy_CheckedChanged, so either box can be clicked to switch the mode.
        /// </summary>
        private void checkRecovery_CheckedChanged(object sender, EventArgs e)
        {
            if (!(bool)checkRecovery.EditValue)
                checkCopy.EditValue = true;
            else
                checkCopy.EditValue = false;
        }

        /// <summary>
        /// Runs the selected operation for the path in bPathDB and does nothing if that path is
        /// empty. In backup mode it zips the data files into that folder. In restore mode it copies
        /// the chosen archive into the program directory, then closes this form and the main form.
        /// </summary>
        private void bApply_Click(object sender, EventArgs e)
        {
            if (bPathDB.EditValue.ToString() != String.Empty)
            {
                if ((bool)checkCopy.EditValue)
                {
                    // Stores the chosen backup folder in the local settings under the key
                    // directory_copy, so it is remembered.
                    SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(SOLRILIAGlobal.oXpo.Get_SessionLocal(""), "directory_copy", this.bPathDB.EditValue.ToString(), true, true, 1, "", "", "", "");

                    // The archive name is copy_ followed by the current culture's short date, so
                    // at most one default name exists per day. The separators in that name follow
                    // the culture setting.
                    string fileCopy = this.bPathDB.EditValue.ToString() + "\\copy_" + DateTime.Now.ToShortDateString() + ".zip";
                    // An existing archive of the same day leads to a three-way choice. Yes
                    // overwrites it, No writes to the next free numbered name, and Cancel writes
                    // nothing.
                    if (File.Exists(fileCopy))
                    {
                        System.Windows.Forms.DialogResult res = XtraMessageBox.Show("Такой файл уже существует. Перезаписать?", "Сообщение", MessageBoxButtons.YesNoCancel,
                                                                                                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                        if (res == System.Windows.Forms.DialogResult.Yes)
                        {
                            using (ZipFile zip = new ZipFile())
                            {
                                // Each archive is built the same way: best compression, code page
                                // 866 as the alternate encoding for entry names, and the same
                                // three files.
                                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                                System.Text.Encoding cp866 = System.Text.Encoding.GetEncoding(866);
                                zip.AlternateEncoding = cp866;
                                // The empty directory argument puts each file at the archive root.
                                // The database comes from AppParam.BaseDir, while the settings
                                // database and XpoSettingsDB.xml come from the program directory.
                                zip.AddFile(SOLRILIAGlobal.oApp.AppParam.BaseDir + "\\ZakupkiBase.s3db", "");
                                zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\LocalSettingsDB.s3db", "");
                                zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml", "");
                                zip.Save(fileCopy);
                            }
                            XtraMessageBox.Show("Архив сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (res == System.Windows.Forms.DialogResult.No)
                        {
                            // Tries copy_<date>(1).zip up to copy_<date>(20).zip and writes the
                            // first name that does not exist yet. When all twenty exist, nothing
                            // is written, but the completion message is still shown.
                            for (int i = 1; i < 21; i++)
                            {
                                string fileCopyAlt = this.bPathDB.EditValue.ToString() + "\\copy_" + DateTime.Now.ToShortDateString() + "(" + i.ToString() + ").zip";
                                if (!File.Exists(fileCopyAlt))
                                {
                                    using (ZipFile zip = new ZipFile())
                                    {
                                        zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                                        System.Text.Encoding cp866 = System.Text.Encoding.GetEncoding(866);
                                        zip.AlternateEncoding = cp866;
                                        zip.AddFile(SOLRILIAGlobal.oApp.AppParam.BaseDir + "\\ZakupkiBase.s3db", "");
                                        zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\LocalSettingsDB.s3db", "");
                                        zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml", "");
                                        zip.Save(fileCopyAlt);
                                    }
                                    // Stops after one archive, so a single No produces a single
                                    // numbered copy.
                                    break;
                                }
                            }
                            XtraMessageBox.Show("Архив сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // No archive for today exists yet, so the default name is written without
                        // asking.
                        using (ZipFile zip = new ZipFile())
                        {
                            zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                            System.Text.Encoding cp866 = System.Text.Encoding.GetEncoding(866);
                            zip.AlternateEncoding = cp866;
                            zip.AddFile(SOLRILIAGlobal.oApp.AppParam.BaseDir + "\\ZakupkiBase.s3db", "");
                            zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\LocalSettingsDB.s3db", "");
                            zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml", "");
                            zip.Save(fileCopy);
                        }
                        XtraMessageBox.Show("Архив сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {

                    // Restore mode: bPathDB holds the archive file chosen in bPathDB_ButtonClick.
                    if (File.Exists(this.bPathDB.EditValue.ToString()))
                    {
                        // The archive is copied as rec_copy.zip into the program directory, and
                        // the user is only told to restart. File.Copy is called without overwrite,
                        // so an existing rec_copy.zip makes this call throw.
                        File.Copy(this.bPathDB.EditValue.ToString(), SOLRILIAGlobal.oApp.BaseDirectory + "\\rec_copy.zip");
                    }
                    else XtraMessageBox.Show("База не будет восстановлена. Выбранного файла не существует.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error); ;

                    XtraMessageBox.Show("Для восстановления базы выполните перезапуск программы.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    // The main form is closed once this dialog is gone: a form under a modal dialog ignores Close under Mono.
                    Disposed += delegate { Program._mainForm.Close(); };
                    Close();
                }
            }
        }

        /// <summary>
        /// Asks for the external database file and starts ImportKrista on a background thread. The
        /// chosen file is kept in the field fName, which is set before the thread starts and read
        /// by that thread.
        /// </summary>
        private void btnImportKrista_Click(object sender, EventArgs e)
        {
            try
            {
                string initDir = SOLRILIAGlobal.oApp.AppParam.KristaDir;

                // AppParam.KristaDir must be set and must exist, because the file dialog starts
                // there.
                if (initDir == "")
                {
                    XtraMessageBox.Show("Не выбран путь базы данных!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    return;
                }

                if (!Directory.Exists(initDir))
                {
                    XtraMessageBox.Show("Путь к директории с базой данных не найден." + Environment.NewLine + "Выберите другой путь.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    return;
                }

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = initDir;
                dlg.Title = "Выберите базу для загрузки данных";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fName = dlg.FileName;
                }
                else
                {
                    MessageBox.Show("Не выбран файл базы!", "Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // A previous worker counts as still active until its ThreadState includes Stopped.
                // An unstarted or running thread therefore blocks a new one, and only a finished
                // or absent thread allows a new start.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    return;
                }
                else
                {
                    // IsBackground lets the process exit without waiting for the import.
                    SOLRILIAGlobal.oApp.AppWorkThread = new Thread(ImportKrista);
                    SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                    SOLRILIAGlobal.oApp.AppWorkThread.Start();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports from the Firebird database in three passes over one connection and one XPO
        /// session. The agreements pass creates contracts and finds or creates their
        /// counterparties. The organizations pass fills in details for those counterparties. The
        /// execution documents pass attaches documents to contracts created in this same run. All
        /// objects are saved only after the three passes, so an exception before that point skips
        /// the saves. The error is logged at Debug level and shown to the user.
        /// </summary>
        private void ImportKrista()
        {
            try
            {
                // The two-second pause follows the status text update and comes before the import
                // begins.
                Program._mainForm.SetFormInfo("Идет импорт данных");
                Thread.Sleep(2000);
                string path = SOLRILIAGlobal.oApp.AppParam.KristaDir;
                // The database opened is the file chosen in btnImportKrista_Click, not the
                // directory setting read one line above.
                path = fName;
                // {DataSource} is a placeholder that the next step replaces with the file path.
                // The server is fixed to localhost, and the credentials come from
                // AppParam.User_Krista and AppParam.Password_Krista.
                string strConn = @"Provider=OLEDB;" 
                                + "User=" + SOLRILIAGlobal.oApp.AppParam.User_Krista + ";" 
                                + "Password=" + SOLRILIAGlobal.oApp.AppParam.Password_Krista + ";" 
                                + @"Database={DataSource};"
                                + "Data Source=localhost;"
                                + "ServerType=0";
                strConn = strConn.Replace("{DataSource}", path);
                FbConnection myConnection = new FbConnection(strConn);
                myConnection.Open();
                FbCommand cmd = myConnection.CreateCommand();
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // All imported contracts and counterparties are assigned to the organization
                    // of this session, and its INN filters the agreements.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                    // The column order matters, because every later read uses indexes. 0 is id, 3
                    // to 5 are the dates, 6 is executer_ref, 7 is client_inn, 8 is executer_inn, 9
                    // is accepted, 10 is acceptdate, 12 is reestrnumber, 15 is cardadvancepercent,
                    // and 17 to 20 are rnclientid, rnyear, rnnumber and note.
                    cmd.CommandText = "select id,summa,docnumber,agreementdate,agreementbegindate,agreementenddate"
                                        + ",executer_ref,client_inn,executer_inn,accepted,acceptdate,purportdoc,reestrnumber"
                                        + ",agreementsumma,agreementfinsumma,cardadvancepercent,cardadvance"
                                        + ",rnclientid,rnyear,rnnumber,note from agreements";

                    FbDataReader reader = cmd.ExecuteReader();
                    // These collections hold what this run creates or touches. Later passes search
                    // them instead of the database, and all three are saved together at the end.
                    XPCollection<set_Dogovor> xpcoldog = new XPCollection<set_Dogovor>(ses);
                    XPCollection<set_Kontragent> xpcolkonk = new XPCollection<set_Kontragent>(ses);
                    XPCollection<set_DogovorIsp> xpcolispdog = new XPCollection<set_DogovorIsp>(ses);
                    set_Dogovor din = null;
                    set_DogovorIsp disp = null;
                    set_Kontragent konkg = null;
                    string line;
                    DateTime date;
                    bool bskip;
                    // Progress calls are posted to the UI thread with BeginInvoke because this
                    // method runs on the worker thread. The range is fixed at 0 to 1000 whatever
                    // the row count.
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Start(0, 1000); });
                    int i = 0;
                    while (reader.Read())
                    {
                        din = null;
                        konkg = null;
                        // A contract is imported only if no contract with this id_krista is
                        // already stored and the first ten characters of client_inn equal the
                        // organization's INN. The ten-character prefix means a longer stored value
                        // such as 1234567890 followed by a suffix still matches 1234567890. A
                        // value shorter than ten characters is skipped as not matching.
                        if (ses.FindObject<set_Dogovor>(CriteriaOperator.Parse("id_krista==?", Convert.ToInt32(reader[0])), false) == null
                                            && reader[7].ToString().Length >= 10
                                            && reader[7].ToString().Substring(0, 10) == org.INN)
                            if (Convert.ToInt32(reader[9]) == 1
                            && reader[10].ToString().Trim() != string.Empty//дата принятия
                            && reader[12].ToString().Trim() != string.Empty)//Ном. реестра
                            {
                                // Only accepted agreements with a non-empty acceptance date and
                                // registry number get here. The contract starts with sum_f at 0,
                                // so the documents pass can add to it. Avans takes column 15,
                                // cardadvancepercent.
                                din = new set_Dogovor(ses)
                                {
                                    g_id = System.Guid.NewGuid().ToString(),
                                    Org = org,
                                    id_krista = Convert.ToInt32(reader[0]),
                                    SumDog = Convert.ToDouble(reader[1]),
                                    Number = reader[2].ToString(),
                                    Date_create = DateTime.Now,
                                    Date_update = DateTime.Now,
                                    Name = reader[11].ToString(),
                                    Avans = Convert.ToDouble(reader[15]),
                                    User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                    User_update = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                    sum_f = 0,
                                    sum_pl = 0
                                };
                                // The category is the organization's category marked fl_def. If
                                // none matches, the category stays null.
                                din.CategoryDogovor = ses.FindObject<set_CategoryDogovor>(CriteriaOperator.Parse("Org==? and fl_def", org));

                                // The registry number is built only when all three parts are
                                // present. For example, rnclientid 7, rnyear 21 and rnnumber 345
                                // give 7.21.000345, because the last part is padded to six digits
                                // with zeros.
                                if (reader[17].ToString().Trim() != string.Empty
                                    && reader[18].ToString().Trim() != string.Empty
                                    && reader[19].ToString().Trim() != string.Empty)
                                    din.NumReestr = reader[17].ToString()
                                                    + "."
                                                    + reader[18].ToString()
                                                    + "."
                                                    + reader[19].ToString().PadLeft(6, '0');
                                din.Comment = reader[20].ToString();

                                // Dates are read as text whose first eight characters are
                                // yyyyMMdd. "20160315..." gives 15 March 2016. Fewer than eight
                                // characters, or an invalid day or month, throws and stops the
                                // import. Only an end date shorter than eight characters is left
                                // unset instead.
                                line = reader[3].ToString();
                                line = line.Substring(0, 8);
                                date = new DateTime(Convert.ToInt32(line.Substring(0, 4)), Convert.ToInt32(line.Substring(4, 2)), Convert.ToInt32(line.Substring(6, 2)));
                                din.Date = date;
                                line = reader[4].ToString();
                                line = line.Substring(0, 8);
                                date = new DateTime(Convert.ToInt32(line.Substring(0, 4)), Convert.ToInt32(line.Substring(4, 2)), Convert.ToInt32(line.Substring(6, 2)));
                                din.DateDeistviaBegin = date;
                                line = reader[5].ToString();
                                if (line.Length >= 8)
                                {
                                    line = line.Substring(0, 8);
                                    date = new DateTime(Convert.ToInt32(line.Substring(0, 4)), Convert.ToInt32(line.Substring(4, 2)), Convert.ToInt32(line.Substring(6, 2)));
                                    din.DateDeistviaEnd = date;
                                }

                                // The counterparty is the executer, matched by executer_inn within
                                // the organization. A stored counterparty is looked up first.
                                konkg = ses.FindObject<set_Kontragent>(CriteriaOperator.Parse("Org==? and INN==?", org, reader[8].ToString().Trim()), false);

                                if (konkg == null)
                                {
                                    bskip = false;
                                    // If none is stored, the counterparties collected earlier in
                                    // this run are searched by INN. Several agreements with the
                                    // same executer then share one new object instead of creating
                                    // duplicates.
                                    foreach (set_Kontragent ki in xpcolkonk)
                                        if (ki.INN == reader[8].ToString().Trim())
                                        {
                                            bskip = true;
                                            konkg = ki;
                                            break;
                                        }
                                    // A new counterparty keeps executer_ref as its id_krista. The
                                    // organizations pass uses that value to find it and fill in
                                    // its name and contacts.
                                    if (!bskip)
                                    {
                                        konkg = new set_Kontragent(ses)
                                        {
                                            g_id = System.Guid.NewGuid().ToString(),
                                            Org = org,
                                            id_krista = Convert.ToInt32(reader[6]),
                                            INN = reader[8].ToString().Trim()
                                        };
                                    }
                                }
                                // The link is set on both sides. The contract and its counterparty
                                // are added to the collections whether the counterparty was
                                // stored, found in this run or new.
                                din.Kontragent = konkg;
                                konkg.Dogovors.Add(din);
                                xpcoldog.Add(din);
                                xpcolkonk.Add(konkg);
                            }

                        // The lambda reads i when the UI thread runs it, so the number shown can
                        // be ahead of the row that posted it.
                        this.BeginInvoke(new MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Replace("КОНТРАКТЫ: " + i.ToString()); }));
                        i++;
                    }
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Stop(); });

                    reader.Close();
                    // Columns: 0 is id, 2 is name, 3 is inn20, 5 is shortname, 6 is address, 7 is
                    // phone, 8 is email, 9 is dirname and 10 is bugname. Columns 1 and 4 are read
                    // but not used.
                    cmd.CommandText = "select id,inn,name,inn20,city,shortname,address,phone,email,dirname,bugname from organizations";
                    reader = cmd.ExecuteReader();
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Start(0, 1000); });
                    i = 0;
                    while (reader.Read())
                    {
                        konkg = null;
                        // Only counterparties collected in this run are updated, matched by their
                        // id_krista against the organization id. Rows with no match are skipped.
                        foreach (set_Kontragent ki in xpcolkonk)
                            if (ki.id_krista == Convert.ToInt32(reader[0]))
                            {
                                // FullName prefers name and falls back to shortname. Name prefers
                                // them the other way round. If both are blank, the old value is
                                // kept.
                                if (reader[2].ToString().Trim() != string.Empty) ki.FullName = reader[2].ToString();
                                else if (reader[5].ToString().Trim() != string.Empty) ki.FullName = reader[5].ToString();

                                // KPP is taken from column inn20. The remaining fields are
                                // overwritten even when the source value is empty.
                                ki.KPP = reader[3].ToString();
                                if (reader[5].ToString().Trim() != string.Empty) ki.Name = reader[5].ToString();
                                else if (reader[2].ToString().Trim() != string.Empty) ki.Name = reader[2].ToString();
                                ki.AdresU = reader[6].ToString();
                                ki.Phone = reader[7].ToString();
                                ki.AdresE = reader[8].ToString();
                                ki.RukFIO = reader[9].ToString();
                                ki.GbFIO = reader[10].ToString();
                                break;
                            }
                        this.BeginInvoke(new MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Replace("КОНТРАГЕНТЫ: " + i.ToString()); }));
                        i++;
                    }
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Stop(); });

                    reader.Close();

                    // Columns: 0 is id, 1 is docnumber, 2 is documentdate, 3 is summa, 4 is
                    // agreementref, 5 is reestrnumber, 6 is note, 7 is accepted and 8 is doctype.
                    cmd.CommandText = "select id,docnumber,documentdate,summa,agreementref,reestrnumber,note,accepted,doctype from EXECUTIONDOCUMENTSCAPTION";
                    reader = cmd.ExecuteReader();
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Start(0, 1000); });
                    i = 0;
                    while (reader.Read())
                    {
                        din = null;
                        disp = null;

                        // A document is imported only if it is accepted, has a registry number, is
                        // not stored yet by id_krista, and its agreementref matches a contract
                        // created in this run. Documents of contracts imported earlier are
                        // skipped.
                        if (Convert.ToInt32(reader[7]) == 1
                            && reader[5].ToString().Trim() != string.Empty)//Ном. реестра товарки
                            if (ses.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==?", Convert.ToInt32(reader[0])), false) == null)
                                foreach (set_Dogovor ki in xpcoldog)
                                    if (ki.id_krista == Convert.ToInt32(reader[4]))
                                    {
                                        disp = new set_DogovorIsp(ses)
                                        {
                                            g_id = System.Guid.NewGuid().ToString(),
                                            org = org,
                                            id_krista = Convert.ToInt32(reader[0]),
                                            summa = Convert.ToDouble(reader[3]),
                                            number = reader[1].ToString(),
                                            comment = reader[6].ToString()
                                        };
                                        // Same yyyyMMdd parsing as for contracts. A date shorter
                                        // than eight characters leaves the document date unset.
                                        line = reader[2].ToString();
                                        if (line.Length >= 8)
                                        {
                                            line = line.Substring(0, 8);
                                            date = new DateTime(Convert.ToInt32(line.Substring(0, 4)), Convert.ToInt32(line.Substring(4, 2)), Convert.ToInt32(line.Substring(6, 2)));
                                            disp.date = date;
                                        }
                                        // Only doctype 5020, 5030 and 5010 set a code and name,
                                        // mapped to codes 5, 4 and 2. Each of these adds its sum
                                        // to the contract's sum_f, so documents of 100 and 50 give
                                        // 150. Any other type is still attached, with no code and
                                        // no change to sum_f.
                                        if (Convert.ToInt32(reader[8]) == 5020)
                                        {
                                            disp.code = 5;
                                            disp.code_name = "Накладная";
                                            ki.sum_f += disp.summa;
                                        }
                                        if (Convert.ToInt32(reader[8]) == 5030)
                                        {
                                            disp.code = 4;
                                            disp.code_name = "Акт выполненных работ";
                                            ki.sum_f += disp.summa;
                                        }
                                        if (Convert.ToInt32(reader[8]) == 5010)
                                        {
                                            disp.code = 2;
                                            disp.code_name = "Фактура";
                                            ki.sum_f += disp.summa;
                                        }

                                        // The document is linked to its contract and collected for
                                        // saving. The break stops the search after the first
                                        // contract with that id.
                                        ki.Documents.Add(disp);
                                        xpcolispdog.Add(disp);
                                        break;
                                    }
                        this.BeginInvoke(new MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Replace("ДОКУМЕНТЫ: " + i.ToString()); }));
                        i++;
                    }
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Stop(); });

                    reader.Close();

                    // Contracts, counterparties and documents are saved in that order, after all
                    // three readers are closed.
                    ses.Save(xpcoldog);
                    ses.Save(xpcolkonk);
                    ses.Save(xpcolispdog);
                    myConnection.Close();
                    ses.Disconnect();
                }
                // The completion message and the status reset are called directly from the worker
                // thread, after the session block ends.
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After confirmation, starts DelOut on the shared worker thread. The same rule as the
        /// import applies: only one worker at a time.
        /// </summary>
        private void bDeleteOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(SOLRILIAGlobal.oApp.AppParam.OutDir))
                {
                    XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine + "Выберите другой путь.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    return;
                }

                // The default button is No, so pressing Enter does not delete anything.
                if (XtraMessageBox.Show("Очистить папку? Все файлы будут удалены.", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                    {
                        XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                        return;
                    }
                    else
                    {
                        SOLRILIAGlobal.oApp.AppWorkThread = new Thread(DelOut);
                        SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                        SOLRILIAGlobal.oApp.AppWorkThread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Deletes every file directly inside AppParam.OutDir on the worker thread and reports each
        /// deleted name. Subfolders and their contents are left alone.
        /// </summary>
        private void DelOut()
        {
            try
            {
                Program._mainForm.SetFormInfo("Идет удаление файлов");
                Thread.Sleep(2000);
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // The file list is taken once at the start, so files added during the loop are
                    // not deleted.
                    string[] file_list = Directory.GetFiles(SOLRILIAGlobal.oApp.AppParam.OutDir);
                    int count = file_list.GetLength(0);
                    int count2 = file_list.Length;

                    this.BeginInvoke((MethodInvoker)delegate()
                                                        {
                                                            // The progress range is set to the number of files
                                                            // found.
                                                            SOLRILIAGlobal.oApp.Progress_Start(0, count);
                                                        });
                    int i = 0;
                    foreach (string sss in file_list)
                    {
                        // A file that cannot be deleted throws. The loop stops there, the files
                        // after it remain, and the catch block logs and shows the error.
                        File.Delete(sss);

                        // Each lambda captures its own sss, so every message names the file
                        // deleted in that iteration.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            SOLRILIAGlobal.oApp.Progress_Replace("Файл удалён: " + sss);
                        }));
                        i++;
                    }
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Stop(); });

                    ses.Disconnect();
                }
                XtraMessageBox.Show("Очистка завершена.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens an InterBase database through the OLE DB provider with the Krista credentials and
        /// reads table acc_cls to check the connection.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            try
            {
                string path = txtPathToInterBase.Text.Trim();
                // An empty path box falls back to a fixed default database file.
                path = path == String.Empty ? "c:\\dat\\Budgetrm2016.gdb" : path;
                // auto_commit and ctype=win1251 are provider options in the connection string. The
                // path and the credentials are inserted into it as they are.
                string strConn = @"Provider=LCPI.IBProvider.2;Data Source=" + path + ";User ID=" + SOLRILIAGlobal.oApp.AppParam.User_Krista + ";Password=" + SOLRILIAGlobal.oApp.AppParam.Password_Krista + ";auto_commit=true;ctype=win1251";
                System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(strConn);
                myConnection.Open();
                System.Data.OleDb.OleDbDataReader reader = null;
                string SQL = "select * from acc_cls";
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd = new System.Data.OleDb.OleDbCommand(SQL, myConnection);
                string aaa = "";
                reader = cmd.ExecuteReader();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // Each row overwrites aaa, so only the second column of the last row
                        // remains. If the table is empty, aaa stays empty. GetString throws if
                        // that column holds a non-string or a null value.
                        aaa = reader.GetString(1);
                    }
                    reader.Close();
                    reader.Dispose();
                }
                myConnection.Close();
                // The message shows that one value as proof that the read succeeded. Any failure
                // goes to the catch block, where it is logged and shown.
                XtraMessageBox.Show("All of OK !  : " + aaa, " ok ok ok", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

    }
}
