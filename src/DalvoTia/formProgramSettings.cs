/*
 * Settings form that shows application parameters in a property grid and runs a bank-directory
 * import on a worker thread. On load, FillAppParam builds category and editor rows whose names
 * match cls_AppParam members, then binds a freshly loaded parameter object so the grid fills each
 * row from it. Folder rows open a folder picker through repositoryItemButtonEdit1_ButtonClick.
 * Saving reloads the global parameters and rewrites the database path line in the XPO settings
 * file. The bank import downloads and unpacks an archive, updates or inserts set_SprBank records
 * by BIK from a tab-separated file, and reports progress to the UI through BeginInvoke; closing
 * the form is blocked while the global process flag is set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Xpo;
using System.Threading;
using DevExpress.Data.Filtering;
using System.Xml.XPath;

using DevExpress.BonusSkins;
using DalvoTia;

    namespace DalvoTia
    {
        public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
        {
            /// <summary>
            /// Address of the archive that ImportBanks_from_Internet downloads into the temporary
            /// directory before unpacking it.
            /// </summary>
            private const string www_path_to_bnk = "http://cbrates.rbc.ru/bnk/bnk.exe";
            private const string path = "";

            private DevExpress.XtraEditors.SimpleButton btnSave;
            private DevExpress.XtraEditors.SimpleButton btnCancel;
            private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
            private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
            private DevExpress.XtraTab.XtraTabPage xtraTabPageUtils;
            private DevExpress.XtraEditors.SimpleButton btnImportSprBankFromInternet;
            private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
            private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
            private DevExpress.XtraEditors.SimpleButton BtnImportSpr;
            private DevExpress.XtraEditors.SimpleButton btnImportSmeta;
            private DevExpress.XtraEditors.GroupControl copyBase;
            private DevExpress.XtraEditors.LabelControl labelControl1;
            private DevExpress.XtraEditors.SimpleButton bApply;
            private DevExpress.XtraEditors.ButtonEdit bPathDB;
            private DevExpress.XtraEditors.CheckEdit checkRecovery;
            private DevExpress.XtraEditors.CheckEdit checkCopy;
            private DevExpress.XtraEditors.SimpleButton btnImportKrista;
            private DevExpress.XtraEditors.SimpleButton bDeleteOut;
            private DevExpress.XtraEditors.SimpleButton simpleButton7;
            private DevExpress.XtraEditors.SimpleButton simpleButton6;
            private DevExpress.XtraEditors.LabelControl labelControl9;
            private DevExpress.XtraEditors.TextEdit txtPathToInterBase;
            private DevExpress.XtraEditors.SimpleButton simpleButton1;
            private DevExpress.XtraEditors.LabelControl labelControl2;
            private DevExpress.XtraEditors.TextEdit txtHostInterBase;

            /// <summary>
            /// Paths of reference files under the tmp subfolder of the application base directory.
            /// They are computed once when the form is constructed, so a later change of
            /// BaseDirectory does not reach them.
            /// </summary>
            private string path_to_vr = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\vr.txt");
            private string path_to_okved = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\ОКВЭД.xml");
            private string path_to_okp = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\ОКП.xml");
            private string path_to_okpd = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\ОКПД.xml");
            private string path_to_okpd2 = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\nsiOKPD2_all_20150823000003_006.xml");
            private string path_to_okdp = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\ОКДП.xml");
            private string path_to_okei = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\ОКЕИ.xml");
            private string path_to_okved2 = string.Concat(SOLRILIAGlobal.oApp.BaseDirectory, "\\tmp\\nsiOKVED2_all_20151213000003_001.xml");
            private string fName = "";
            private System.ComponentModel.IContainer components = null;

            public formProgramSettings()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Load handler. Any failure while building the grid is logged with its stack trace and
            /// shown, and the form stays open with whatever rows were added before the error.
            /// </summary>
            private void formProgramSettings_Load(object sender, EventArgs e)
            {
                try
                {
                    FillAppParam();
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Save handler. It runs a transaction on a local session, reloads the global
            /// parameters, then points the DataSource entry of XpoSettingsDB.xml at the current
            /// base directory.
            /// </summary>
            private void btnSave_Click(object sender, EventArgs e)
            {
                try
                {
                    // The commit sits in its own try, so a failed commit is rolled back before the
                    // exception rises to the outer handler, which logs and shows it.
                    using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                    {
                        session.BeginTransaction();
                        try
                        {
                            session.CommitTransaction();
                        }
                        catch
                        {
                            session.RollbackTransaction();
                            throw;
                        }
                        session.Disconnect();
                    }
                    // Reloads the global parameters from the database, so the BaseDir written
                    // below is the stored value.
                    SOLRILIAGlobal.oApp.AppParam = SOLRILIAGlobal.oFuncXpo.FillAppParam();

                    string settingsFile = SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml";
                    // The settings file is only rewritten when it already exists; if it is absent,
                    // nothing is created.
                    if (File.Exists(settingsFile))
                    {
                        FileStream readStream = new FileStream(settingsFile, FileMode.Open);
                        if (readStream != null)
                        {
                            StreamReader reader = new StreamReader(readStream, Encoding.UTF8);
                            string[] separators = new string[] { "\n" };
                            string content = reader.ReadToEnd();
                            // Splitting on "\n" alone leaves the "\r" of each CRLF pair at the end
                            // of every line. RemoveEmptyEntries drops blank lines, so the
                            // rewritten file has no empty lines.
                            string[] lines = content.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            // The reader is disposed before the same path is reopened for writing.
                            // This releases the read handle, which would otherwise conflict with
                            // the FileMode.Create open below.
                            reader.Dispose();

                            // FileMode.Create truncates the file, so every line has to be written
                            // back from the array.
                            FileStream writeStream = new FileStream(settingsFile, FileMode.Create, FileAccess.Write);
                            StreamWriter writer = new StreamWriter(writeStream, Encoding.UTF8);
                            for (int index = 0; index < lines.Length; index++)
                            {
                                // Any line holding the database file name and its closing tag is
                                // replaced whole. For BaseDir "D:\Data" it becomes six spaces,
                                // then "<DataSource>D:\Data\ZakupkiBase.s3db</DataSource>", with a
                                // trailing "\r" like the other lines.
                                if (lines[index].IndexOf("ZakupkiBase.s3db</DataSource>") >= 0)
                                {
                                    lines[index] = "      <DataSource>" + SOLRILIAGlobal.oApp.AppParam.BaseDir + "\\ZakupkiBase.s3db</DataSource>\r";
                                }
                                writer.WriteLine(lines[index]);
                            }
                            writer.Dispose();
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
            /// Cancels closing while the global process flag reports a running operation, so the
            /// user has to wait for it to finish.
            /// </summary>
            private void formProgramSettings_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (SOLRILIAGlobal.oApp.Get_flagProcess())
                {
                    e.Cancel = true;
                    XtraMessageBox.Show(this, "This operation in not completed yet. Please wait.", "Cannot close this form");
                }
            }

            /// <summary>
            /// Starts the bank import only after confirmation. No is the default button, so
            /// pressing Enter cancels.
            /// </summary>
            private void btnImportSprBankFromInternet_Click(object sender, EventArgs e)
            {
                if (XtraMessageBox.Show(" Загрузить?", " Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

                // One worker thread is shared through the global application object. Any state
                // without the Stopped bit, including Unstarted or WaitSleepJoin, counts as busy
                // and blocks a second start.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможностей.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportBanks_from_Internet));
                    // As a background thread, it does not keep the process alive if the
                    // application exits during the import.
                    SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                    SOLRILIAGlobal.oApp.AppWorkThread.Start();
                }
            }

            /// <summary>
            /// Runs on the worker thread. It downloads the archive, unpacks it, then updates or
            /// inserts one bank per line of bnkseek.txt. An error from any step is logged and shown
            /// by the catch at the end.
            /// </summary>
            private void ImportBanks_from_Internet()
            {
                try
                {
                    string tmpDir = SOLRILIAGlobal.oApp.AppParam.TmpDir;
                    Program._mainForm.SetFormInfo("Идет скачивание файла");
                    // DownloadFile receives this form and the temporary directory and returns the
                    // local file name. UnRarFile turns that file into the unpack directory.
                    string downloadedFile = cls_App.DownloadFile(this, www_path_to_bnk, tmpDir);
                    string unpackDir = SOLRILIAGlobal.oApp.UnRarFile(downloadedFile);
                    // Makes sure the directory ends with a backslash before the file name is
                    // appended. "C:\tmp\bnk" becomes "C:\tmp\bnk\", while "C:\tmp\bnk\" is left as
                    // it is. An empty result stays empty, so the file is then looked up relative
                    // to the current directory.
                    if (unpackDir != string.Empty) unpackDir = !(unpackDir.LastIndexOf("\\") != 0 && unpackDir.LastIndexOf("\\") == unpackDir.Length - 1) ? unpackDir + "\\" : unpackDir;
                    // Waits two seconds before the unpacked file is opened.
                    Thread.Sleep(2000);

                    Session session = SOLRILIAGlobal.oXpo.Get_Session("", false);
                    FileStream fileStream = new FileStream(unpackDir + "bnkseek.txt", FileMode.Open);
                    if (fileStream != null)
                    {
                        Program._mainForm.SetFormInfo("Идет Обновление Справочника Банков");
                        // The file is decoded with code page 1251 rather than UTF-8.
                        using (StreamReader reader = new StreamReader(fileStream, Encoding.GetEncoding(1251)))
                        {
                            string[] lineSeparators = new string[] { "\n" };
                            string[] fieldSeparators = new string[] { "\t" };
                            string content = reader.ReadToEnd();
                            string[] lines = content.Split(lineSeparators, StringSplitOptions.RemoveEmptyEntries);

                            // m carries the line count to the UI thread. Its mu method sets the
                            // progress maximum and resets the value to zero.
                            formProgramSettings.m progress = new formProgramSettings.m();
                            progress.num_lines = lines.Length;

                            string city = "";
                            string name = "";
                            string okpo = "";
                            string bik = "";
                            string corrAccount = "";
                            set_SprBank bank = null;

                            // BeginInvoke queues the call on the form's UI thread and returns at
                            // once, because the progress controls must be touched from that
                            // thread.
                            BeginInvoke(new MethodInvoker(progress.mu));

                            MethodInvoker stepInvoker = null;
                            // q holds the loop counter itself, so mw reads step.i when the queued
                            // call runs, not when it was queued. The value shown can therefore be
                            // ahead of the row that queued it.
                            formProgramSettings.q step = new formProgramSettings.q();
                            step.mv = progress;
                            for (step.i = 0; step.i < progress.num_lines; step.i++)
                            {
                                // Fields are tab-separated and taken by position: 1 is the city, 3
                                // the name, 4 OKPO, 5 BIK and 6 the correspondent account. A line
                                // with fewer than seven fields throws IndexOutOfRangeException,
                                // which ends the whole import through the catch below.
                                string[] fields = lines[step.i].Split(fieldSeparators, StringSplitOptions.None);
                                city = fields[1].Trim();
                                name = fields[3].Trim();
                                okpo = fields[4].Trim();
                                bik = fields[5].Trim();
                                corrAccount = fields[6].Trim();

                                // BIK is the match key. An existing bank with that BIK is
                                // overwritten field by field; otherwise a new record with a fresh
                                // GUID in g_id is created.
                                bank = session.FindObject<set_SprBank>(new BinaryOperator("BIK", bik));
                                if (bank == null) bank = new set_SprBank(session) { g_id = Guid.NewGuid().ToString() };
                                if (bank != null)
                                {
                                    bank.Gorod = city;
                                    bank.Name = name;
                                    bank.OKPO = okpo;
                                    bank.BIK = bik;
                                    bank.KSch = corrAccount;
                                    // Each record is saved as soon as its fields are set.
                                    bank.Save();
                                }

                                // One delegate is created on the first row and reused for every
                                // later row.
                                if (stepInvoker == null) stepInvoker = new MethodInvoker(step.mw);
                                BeginInvoke(stepInvoker);
                            }

                            // Queued after all the row updates, so on the UI thread it runs after
                            // them and stops the progress display.
                            BeginInvoke(new MethodInvoker(() =>
                            {
                                SOLRILIAGlobal.oApp.Progress_Stop();
                            }));
                        }
                    }
                    if (session != null) session.Disconnect();
                    Program._mainForm.SetFormInfo("Информация");
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// The worker sets these public fields before the delegates are queued.
            /// </summary>
            internal class m { public int num_lines; public void mu() { SOLRILIAGlobal.oApp.Progress_Maximum = num_lines; SOLRILIAGlobal.oApp.Progress_Value = 0; } }
            /// <summary>
            /// mv links to the shared m instance, and mw copies i into the global progress value.
            /// </summary>
            internal class q { public m mv; public int i; public void mw() { SOLRILIAGlobal.oApp.Progress_Value = i; } }

            /// <summary>
            /// Builds the property grid. It creates combo editors that map captions to stored
            /// values, adds two categories of editor rows named after cls_AppParam members, then
            /// binds a freshly loaded parameter object.
            /// </summary>
            private void FillAppParam()
            {
                try
                {
                    // The database copy controls start from the stored copy directory, with copy
                    // checked and recovery unchecked.
                    bPathDB.EditValue = SOLRILIAGlobal.oApp.AppParam.CopyDir;
                    checkCopy.EditValue = true;
                    checkRecovery.EditValue = false;

                    cls_AppParam appParam = SOLRILIAGlobal.oFuncXpo.FillAppParam();

                    // ImageComboBoxItem takes a caption, a stored value and an image index, so
                    // each caption here stands for a boolean in the bound property.
                    RepositoryItemImageComboBox comboLogging = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    comboLogging.Items.Add(new ImageComboBoxItem("Да", true, 0));
                    comboLogging.Items.Add(new ImageComboBoxItem("Нет", false, 1));

                    RepositoryItemImageComboBox comboLimitSource = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    // The first item stores an empty string, so a parameter with no limit source
                    // still matches an item. The other three items store lower-case keys.
                    comboLimitSource.Items.Add(new ImageComboBoxItem("", "", 0));
                    comboLimitSource.Items.Add(new ImageComboBoxItem("Смета", "smeta", 0));
                    comboLimitSource.Items.Add(new ImageComboBoxItem("Криста", "krista", 1));
                    comboLimitSource.Items.Add(new ImageComboBoxItem("УРМ", "urm", 2));

                    RepositoryItemImageComboBox comboNoYes = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    comboNoYes.Items.Add(new ImageComboBoxItem("Нет", false, 0));
                    comboNoYes.Items.Add(new ImageComboBoxItem("Да", true, 1));

                    RepositoryItemImageComboBox comboLocalKrista = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    comboLocalKrista.Items.Add(new ImageComboBoxItem("Да", true, 0));
                    comboLocalKrista.Items.Add(new ImageComboBoxItem("Нет", false, 1));

                    RepositoryItemImageComboBox comboOneBaseSmeta = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    comboOneBaseSmeta.Items.Add(new ImageComboBoxItem("Да", true, 0));
                    comboOneBaseSmeta.Items.Add(new ImageComboBoxItem("Нет", false, 1));

                    RepositoryItemImageComboBox comboLimitsUrm = propertyGridControl1.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    comboLimitsUrm.Items.Add(new ImageComboBoxItem("Лимиты", true, 0));
                    comboLimitsUrm.Items.Add(new ImageComboBoxItem("Ассигнования", false, 1));

                    // The grid is unbound and its rows are cleared first, so a repeated call
                    // rebuilds the rows instead of adding a second set.
                    propertyGridControl1.SelectedObject = null;
                    propertyGridControl1.Rows.Clear();

                    CategoryRow category = new CategoryRow("Локальные параметры приложения");
                    propertyGridControl1.Rows.Add(category);

                    // The row name is the field the grid binds to. Rows that use
                    // repositoryItemButtonEdit1 get a folder-picker button.
                    EditorRow row = new EditorRow("BaseDir");
                    row.Properties.Caption = "Директория базы данных";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    // The value is preset to the application's base directory.
                    row.Properties.Value = SOLRILIAGlobal.oApp.BaseDirectory;
                    category.ChildRows.Add(row);

                    row = new EditorRow("TmpDir");
                    row.Properties.Caption = "Временная директория";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("OutDir");
                    row.Properties.Caption = "Директория вывода";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("TemplatesDir");
                    row.Properties.Caption = "Шаблоны документов";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("SmetaDir");
                    row.Properties.Caption = "Директория базы Сметы";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("KristaDir");
                    row.Properties.Caption = "База данных Кристы";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("UrmDir");
                    row.Properties.Caption = "Директория базы УРМ";
                    row.Properties.RowEdit = repositoryItemButtonEdit1;
                    category.ChildRows.Add(row);

                    row = new EditorRow("LimitDefault");
                    row.Properties.Caption = "Лимиты по умолчанию";
                    row.Properties.RowEdit = comboLimitSource;
                    category.ChildRows.Add(row);

                    // The import directory row is added only when the user tied to this session
                    // has FlControl set.
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        if (SOLRILIAGlobal.oXpo.GetUserBySession(session).FlControl)
                        {
                            row = new EditorRow("Import99Dir");
                            row.Properties.Caption = "Директория импорта объектов контроля";
                            row.Properties.RowEdit = repositoryItemButtonEdit1;
                            category.ChildRows.Add(row);
                        }
                        session.Disconnect();
                    }

                    row = new EditorRow("fl_localKristaBase");
                    row.Properties.Caption = "База Кристы на локальном компьютере?";
                    row.Properties.RowEdit = comboLocalKrista;
                    category.ChildRows.Add(row);

                    // Rows without a RowEdit use the grid's default editor for the property type.
                    row = new EditorRow("NetName_Krista");
                    row.Properties.Caption = "Имя компьютера в сети, на котором находится база Кристы";
                    category.ChildRows.Add(row);

                    row = new EditorRow("LocPath_Krista");
                    row.Properties.Caption = "Локальный путь к базе Кристы";
                    category.ChildRows.Add(row);

                    row = new EditorRow("fl_OneBaseSmeta");
                    row.Properties.Caption = "Одна база Сметы?";
                    row.Properties.RowEdit = comboOneBaseSmeta;
                    category.ChildRows.Add(row);

                    row = new EditorRow("fl_LimitsURM");
                    row.Properties.Caption = "Использовать лимиты или ассигнования (УРМ)?";
                    row.Properties.RowEdit = comboLimitsUrm;
                    category.ChildRows.Add(row);

                    // Second category. The variable is reused, so the rows that follow go under
                    // it.
                    category = new CategoryRow("Глобальные параметры приложения");
                    propertyGridControl1.Rows.Add(category);

                    row = new EditorRow("FlLoging");
                    row.Properties.Caption = "Логирование";
                    row.Properties.RowEdit = comboLogging;
                    category.ChildRows.Add(row);

                    row = new EditorRow("Service_Xpo_Sync");
                    row.Properties.Caption = "Xpo-URL для синхронизации";
                    category.ChildRows.Add(row);

                    row = new EditorRow("Service_URL_Mess");
                    row.Properties.Caption = "Mess-URL обмен сообщениями";
                    category.ChildRows.Add(row);

                    row = new EditorRow("Service_to_Updates");
                    row.Properties.Caption = "Upd-URL для обновлений";
                    category.ChildRows.Add(row);

                    row = new EditorRow("Server_to_Info");
                    row.Properties.Caption = "IP сервера для синхронизации";
                    category.ChildRows.Add(row);

                    // Binding comes last, after every row exists, so each named row takes its
                    // value from appParam.
                    propertyGridControl1.SelectedObject = appParam;
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Folder-picker button handler. A null value leaves the starting path empty, an empty
            /// value starts at the base directory, and anything else starts at the current path.
            /// Choosing OK writes the folder back into the editor; Cancel leaves it unchanged.
            /// </summary>
            private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
            {
                ButtonEdit edit = (ButtonEdit)sender;
                string selectedPath = "";
                if (edit.EditValue != null) selectedPath = edit.EditValue.ToString() == string.Empty ? SOLRILIAGlobal.oApp.BaseDirectory : edit.EditValue.ToString();

                // ShowNewFolderButton is false, so only existing folders can be chosen.
                FolderBrowserDialog dialog = new FolderBrowserDialog() { SelectedPath = selectedPath, Description = "Выберите директорию:", ShowNewFolderButton = false };
                if (dialog.ShowDialog() == DialogResult.OK) edit.EditValue = dialog.SelectedPath;
            }
        }
    }
