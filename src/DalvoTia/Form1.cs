/*
 * Runs the main ribbon window's startup and keeps a few shared services for child forms.
 * Form1_Load goes in a fixed order. First it may restore the database from a pending rec_copy.zip.
 * Then InitFirstSettings sets logging and connection strings on SOLRILIAGlobal.oXpo, SetFirstData
 * seeds reference tables, and FillAppParam loads AppParam. After that it writes a dated zip
 * backup, prunes old backups, and repeats the login dialog until it succeeds or the user cancels.
 * Finally LoadOrgs fills the organization picker. Public methods let child forms set status text,
 * drive a progress bar and register refresh callbacks, and the work-date editor stays in sync with
 * SOLRILIAGlobal.oApp.WorkDate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using Ionic.Zip;
using Ionic.Zlib;
using System.Text;
using System.IO;

namespace DalvoTia
{
    /// <summary>
    /// Parameterless callback type that child forms hand to SetRefreshChildForm; handlers are
    /// combined into OnRefreshChildForm.
    /// </summary>
    public delegate void RefreshChildForm();

    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Builds the ribbon UI, selects the work page and sets the window title from the product
        /// version and the executable's last-write time.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Fills the rgbiSkins gallery so the user can switch skins; the saved skin itself is
            // applied later in Form1_Load from AppParam.TmpSkin.
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(rgbiSkins, true);
            ribbonControl.SelectedPage = ribbonPageWork;

            // The timestamp in the title comes from the executable file's last write time on disk,
            // not from the current clock.
            FileInfo myFile = new FileInfo(Application.ExecutablePath);
            this.Text = "Управление государственными (муниципальными) закупками v" + base.ProductVersion + " (" + myFile.LastWriteTime.ToShortDateString() + " " + myFile.LastWriteTime.ToShortTimeString() + ")";
            // Publishes the product version on the global app object so code outside this form can
            // read it.
            SOLRILIAGlobal.oApp.ProgramVersion = base.ProductVersion;
            //
            kod_b = "";
            // Both fields start empty here. The last block of Form1_Load reads them and runs only
            // when kod_b trims to "1033", so with kod_b still empty that block is skipped.
            path_base_urm = "";
        }

        /// <summary>
        /// Lets any form write to the status-bar caption siStatus; the text replaces the previous
        /// caption.
        /// </summary>
        public void SetFormStatus(string status)
        {
            siStatus.Caption = status;
        }
        /// <summary>
        /// Same as SetFormStatus but for the second status item, siInfo.
        /// </summary>
        public void SetFormInfo(string info)
        {
            siInfo.Caption = info;
        }

        // устанавливает делагат для формы
        public void SetRefreshChildForm(RefreshChildForm funcRefresh)
        {
            // Passing null drops every registered handler. A non-null delegate is added to the
            // multicast list, so registering the same method twice makes it run twice per
            // invocation.
            if (funcRefresh == null) OnRefreshChildForm = null;
            else OnRefreshChildForm += funcRefresh;
        }

        /// <summary>
        /// Startup sequence. The whole body is one try block, so an exception at any step shows its
        /// message and skips every later step, and the form stays open.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // A rec_copy.zip in the base directory marks a pending restore. Yes restores and
                // then deletes it, and No deletes it without restoring. Either way the question is
                // asked once per archive, and the default button is No.
                if (System.IO.File.Exists(SOLRILIAGlobal.oApp.BaseDirectory + "\\rec_copy.zip"))
                {
                    if (MessageBox.Show("Продолжить восстановление базы?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // распаковать архив из временного каталога
                        using (ZipFile zip = new ZipFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\rec_copy.zip", Encoding.GetEncoding(866)))
                        {
                            // The settings XML and the local settings database are extracted
                            // first, because the XML is read next to find out where the main
                            // database file must go.
                            zip.ExtractSelectedEntries("name=XpoSettingsDB.xml", "", SOLRILIAGlobal.oApp.BaseDirectory + "\\settings", ExtractExistingFileAction.OverwriteSilently);
                            zip.ExtractSelectedEntries("name=LocalSettingsDB.s3db", "", SOLRILIAGlobal.oApp.BaseDirectory, ExtractExistingFileAction.OverwriteSilently);

                            // Где хранится база?
                            string sPathDB = "";
                            // The XML is scanned as plain text, not parsed. The last line that
                            // mentions ZakupkiBase.s3db decides the target directory, and sPathDB
                            // stays empty if no line matches.
                            FileStream fss = new FileStream(SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml", FileMode.Open);
                            if (fss != null)
                            {
                                using (StreamReader sr = new StreamReader(fss, Encoding.GetEncoding(866)))
                                {
                                    string[] pchSeparators = { "\n" };
                                    string alltext = sr.ReadToEnd();
                                    // Splitting only on "\n" can leave a trailing "\r" on each
                                    // line; Trim on the matching line removes it before the tags
                                    // are stripped.
                                    string[] words = alltext.Split(pchSeparators, StringSplitOptions.RemoveEmptyEntries);
                                    int iCount = words.Length; // количество слов в строке words
                                    for (int i = 0; i < iCount; i++)
                                    {
                                        if (words[i].IndexOf("ZakupkiBase.s3db") >= 0)
                                        {

                                            // Example: the line "
                                            // <DataSource>D:\Data\ZakupkiBase.s3db</DataSource>"
                                            // becomes "D:\Data\ZakupkiBase.s3db</DataSource>"
                                            // after Trim and tag removal. Removing the file name
                                            // and closing tag then leaves "D:\Data". Any other
                                            // text on that line stays in sPathDB.
                                            string sTmp = words[i].Trim().Replace("<DataSource>", "");
                                            sPathDB = sTmp.Replace("\\ZakupkiBase.s3db</DataSource>", "");

                                        }
                                    }
                                }
                            }
                            // The stream is released before the main database is extracted; the
                            // StreamReader using block has already closed it.
                            fss.Dispose();
                            // With no DataSource line found, the main database is written into the
                            // base directory; otherwise it goes to the directory taken from the
                            // XML.
                            if (sPathDB == string.Empty) zip.ExtractSelectedEntries("name=ZakupkiBase.s3db", "", SOLRILIAGlobal.oApp.BaseDirectory, ExtractExistingFileAction.OverwriteSilently);
                            else zip.ExtractSelectedEntries("name=ZakupkiBase.s3db", "", sPathDB, ExtractExistingFileAction.OverwriteSilently);
                        }

                        // Удаляем из временной папки базу
                        System.IO.File.Delete(SOLRILIAGlobal.oApp.BaseDirectory + "\\rec_copy.zip");

                        // Reached only after all three entries were extracted and the archive was
                        // deleted; an extraction error skips the delete, so the prompt appears
                        // again on the next start.
                        XtraMessageBox.Show("База восстановлена.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Удаляем из временной папки базу
                    else System.IO.File.Delete(SOLRILIAGlobal.oApp.BaseDirectory + "\\rec_copy.zip");
                }

                // Logging and connection strings are set up here, before SetFirstData opens its
                // first session.
                InitFirstSettings();
                // устанавливает первоначальные данные
                SetFirstData();
                //
                SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
                //
                SOLRILIAGlobal.oApp.AppParam = SOLRILIAGlobal.oFuncXpo.FillAppParam();
                // AppParam was just loaded by FillAppParam, so the saved skin is applied only
                // after the settings tables are readable.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(SOLRILIAGlobal.oApp.AppParam.TmpSkin);
                //
               string sPathCopy = SOLRILIAGlobal.oApp.BaseDirectory + "\\copy\\copy_" + System.DateTime.Now.ToShortDateString() + ".zip";
                // The backup name contains today's short date, so only the first launch of a day
                // writes a backup and later launches that day skip it.
                if (!System.IO.File.Exists(sPathCopy))
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // The compression level is cast straight from the integer 9.
                        // AlternateEncoding sets the encoding used for entry names in the archive.
                        zip.CompressionLevel = (Ionic.Zlib.CompressionLevel)9;
                        zip.AlternateEncoding = Encoding.GetEncoding(866);
                        // The empty directory path puts every entry at the archive root. These are
                        // the same file names the restore block selects with its name= filters, so
                        // a copy renamed to rec_copy.zip can be restored.
                        zip.AddFile(SOLRILIAGlobal.oApp.AppParam.BaseDir + "\\ZakupkiBase.s3db", "");
                        zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\LocalSettingsDB.s3db", "");
                        zip.AddFile(SOLRILIAGlobal.oApp.BaseDirectory + "\\settings\\XpoSettingsDB.xml", "");
                        zip.Save(sPathCopy);
                    }
                }
                //
                // Удаление резревных копий базы - через 10 дней после создания
                //
                string[] aFile = System.IO.Directory.GetFiles(SOLRILIAGlobal.oApp.BaseDirectory + "\\copy", "*.zip");
                // Every zip in the copy folder is checked, not only copy_ files. Only calendar
                // dates of the creation time are compared: a file created on the 1st is deleted on
                // the 12th (11 > 10) but kept on the 11th (10).
                foreach (string myFile in aFile)
                {
                    DateTime dtf = System.IO.File.GetCreationTime(myFile);
                    TimeSpan tmr = DateTime.Now.Date - dtf.Date;
                    if (tmr.Days > 10)
                    {
                        System.IO.File.Delete(myFile);
                    }
                }
                //
                formLogin fl = new formLogin(org_arg);
                fl.ShowDialog();
                if (fl.DialogResult != DialogResult.OK) { this.Close(); }
                else
                {
                    // OK without FlagOK means the credentials were not accepted. The dialog is
                    // then recreated and shown again until FlagOK is set or the user leaves it
                    // without OK.
                    if (!fl.FlagOK)
                    {
                        bool flExit = false;
                        do
                        {
                            fl = new formLogin(org_arg);
                            fl.ShowDialog();
                            if (fl.DialogResult != DialogResult.OK) { flExit = true; }
                        } while (!fl.FlagOK && !(flExit));

                        // Leaving the retry loop without OK closes the form; otherwise the same
                        // setup as the first-try branch runs, plus the controller check below.
                        if (flExit) this.Close();
                        else
                        {
                            //Maximized: развернуть во весь экран
                            this.WindowState = FormWindowState.Maximized;
                            // заполняем список организаций
                            LoadOrgs();
                            // по коду причины, если у пользователя флаг "Контроллер" то включаем  в меню
                            using (Session cs = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                // The criterion "FlControl" matches any user with that flag set,
                                // not specifically the logged-in one. So the two menu items become
                                // visible when at least one set_User in the database has
                                // FlControl.
                                if (cs.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null)
                                {
                                    bStatusDoc.Visibility = BarItemVisibility.Always;
                                    barStatJournal.Visibility = BarItemVisibility.Always;
                                }
                                // Here the logged-in user's own FlControl decides whether
                                // RunAnySpr is called with 36 and -1. This happens only in the
                                // retry branch; the first-try branch below does not make that
                                // call.
                                set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(cs);
                                if (user.FlControl) SOLRILIAGlobal.oFuncXpo.RunAnySpr(36,
                                -1, null, null, null, "");
                                // ------------------------------------- 
                                cs.Disconnect();
                            }
                        }
                    }
                    else
                    {
                        //Maximized: развернуть во весь экран
                        this.WindowState = FormWindowState.Maximized;
                        // заполняем список организаций
                        LoadOrgs();
                        // по коду причины, если у пользователя флаг "Контроллер" то включаем  в меню
                        using (Session cs = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            // Same database-wide FlControl check as in the retry branch: any
                            // flagged user makes bStatusDoc and barStatJournal visible.
                            if (cs.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null)
                            {
                                bStatusDoc.Visibility = BarItemVisibility.Always;
                                barStatJournal.Visibility = BarItemVisibility.Always;
                            }
                            // The session is disconnected explicitly before the using block
                            // disposes it, the same as in the other sessions in this form.
                            cs.Disconnect();
                        }
                    }
                }
                //
                if ((SOLRILIAGlobal.oApp.AppParam.UrmDir == "" || SOLRILIAGlobal.oApp.AppParam.UrmDir == "C:\\") && kod_b.Trim() == "1033")
                {
                    // Reached only when UrmDir is empty or "C:\\" and kod_b trims to "1033". Then
                    // UrmDir takes path_base_urm and LimitDefault becomes "urm".
                    SOLRILIAGlobal.oApp.AppParam.UrmDir = path_base_urm;
                    SOLRILIAGlobal.oApp.AppParam.LimitDefault = "urm";

                    // Passes the new value under the key directory_baseUrm with both boolean flags
                    // true. InitFirstSettings makes the same call with both flags false to read
                    // Connection_stringSQL.
                    SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "directory_baseUrm", SOLRILIAGlobal.oApp.AppParam.UrmDir,
                     true, true, 1, "", "", "", "");

                    // Same call shape for lim_def, with the LimitDefault value just assigned.
                    SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "lim_def", SOLRILIAGlobal.oApp.AppParam.LimitDefault,
                      true, true, 1, "", "", "", "");

                    // Shows both values that were just set so the user sees the directory and
                    // limit mode chosen.
                    XtraMessageBox.Show(string.Format("dir={0}  lim={1}", SOLRILIAGlobal.oApp.AppParam.UrmDir, SOLRILIAGlobal.oApp.AppParam.LimitDefault),
                        "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A catch-all for the whole load: the message is shown, nothing is logged, and the
                // form remains open with whatever state the earlier steps set.
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the work-date editor and skin tag, then configures logging from
        /// settings\log4net.config.xml. After that it sets the local SQLite connection string and
        /// picks the remote connection. A Connection_stringSQL entry in local settings wins; only
        /// when it is empty is XpoSettingsDB.xml loaded.
        /// </summary>
        private void InitFirstSettings()
        {
            try
            {
                //Заполняем значение даты работы
                barEditItemWorkDate.EditValue = SOLRILIAGlobal.oApp.WorkDate;
                //--------------------------------------------
                //Заполняем значение рисунка скина
                rgbiSkins.Tag = SOLRILIAGlobal.oApp.AppParam.TmpSkin;
                //--------------------------------------------
                string baseDirectory = SOLRILIAGlobal.oApp.BaseDirectory;
                // Logging is configured before anything in this method can throw, so later errors
                // can be logged.
                System.IO.FileInfo fileLogger = new System.IO.FileInfo(baseDirectory + "\\" + "settings" + "\\" + "log4net.config.xml");
                log4net.Config.XmlConfigurator.Configure(fileLogger);
                //--------------------------------------------                
                //Строка соединеия с локальной базой
                SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString("LocalSettingsDB.s3db");
                //Строка соединеия с удаленной базой
                string Connection_stringSQL = SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "Connection_stringSQL",
                string.Empty, false, false, 1, "", "", "", "");

                // An empty stored value means no override was saved, so the connection comes from
                // XpoSettingsDB.xml instead.
                if (Connection_stringSQL == string.Empty)
                {
                    //Загружаем файл конфигурации Xpo
                    cls_XpoSettings XpoSettings = new cls_XpoSettings();
                    string pchFilePath = baseDirectory + "\\settings" + "\\XpoSettingsDB.xml";
                    string key = "";
                    string vector = "";
                    string pchSettingsPassword = "";
                    string pchSettingsLogin = "";
                    string errorLoadXpoSettings = "";
                    // The empty key, vector, password and login strings are passed by value, so
                    // errorLoadXpoSettings cannot receive a message from this call.
                    if (XpoSettings.LoadXpoSettingsDB(pchFilePath, key, vector, pchSettingsPassword, pchSettingsLogin, errorLoadXpoSettings))
                    {
                        // With WebServiceFlag the ConnectionString is used as a service URL and
                        // web sessions are enabled; otherwise it becomes the SQL connection
                        // string.
                        if (XpoSettings.WebServiceFlag)
                        {
                            SOLRILIAGlobal.oXpo.Service_URL_Xpo = XpoSettings.ConnectionString;
                            SOLRILIAGlobal.oXpo.WebSessionFlag = true;
                        }
                        else SOLRILIAGlobal.oXpo.Connection_stringSQL = XpoSettings.ConnectionString;
                    }
                    else throw (new Exception("Error for read Settings File!"));
                }
                else SOLRILIAGlobal.oXpo.Connection_stringSQL = Connection_stringSQL;
                //
            }
            catch (Exception ex)
            {
                // The exception thrown for an unreadable settings file ends up here. Form1_Load
                // then continues to SetFirstData with whatever connection state exists.
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Seeds reference data in one session. Most tables are seeded only when they hold no rows
        /// at all, since FindObject with null criteria finds any row, so a partly filled table is
        /// left as is. OKPD2 and KVR are instead checked for one specific code. Every new row gets
        /// a fresh GUID string in g_id.
        /// </summary>
        private void SetFirstData()
        {
            try
            {
                using (Session MySession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // добавляем ОКПД2 'нет ОКПД' (цифровой код 0000)
                    if (MySession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000")) == null)
                    {

                        // Placeholder OKPD2 entry with code "0000", ref1 "-1" and empty name and
                        // parent, added whenever no row with that code exists.
                        set_Okpd2 rk = new set_Okpd2(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "0000",
                            actual = true,
                            ref1 = "-1",
                            comment = "",
                            Name = "",
                            parent = ""
                        };
                        rk.Save();
                    }

                    // добавляем вид расходов с кодом 000
                    if (MySession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", "000")) == null)
                    {
                        // Основной справочник видов расходов
                        set_KVR rk = new set_KVR(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "000",
                            Name = "",
                            begin_date = DateTime.MinValue,
                            end_date = DateTime.MaxValue
                        };
                        // The "000" expense kind gets begin_date MinValue and end_date MaxValue,
                        // so any date lies between its begin and end dates.
                        rk.Save();
                    }

                    // если нет организаций добавляем организацию
                    if (MySession.FindObject<set_Org>(null) == null)
                    {
                        // Организации
                        set_Org Org = new set_Org(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Наша Организация",
                            FullName = "Наша Организация"
                        };
                        // An organization is created only when the table is empty. If
                        // organizations already exist, SOLRILIAGlobal.oXpo.Org is not set by this
                        // method.
                        Org.Save();
                        // The new organization becomes the global current Org. The default users
                        // created below are linked to SOLRILIAGlobal.oXpo.Org.
                        SOLRILIAGlobal.oXpo.Org = Org;
                    }
                    // Users are created only when there are none. One group, three rules and two
                    // users are added. The RuleAdmin variable is reused for each rule, and the
                    // third rule is linked to no user here.
                    if (MySession.FindObject<set_User>(null) == null)
                    {
                        // Основная группа
                        set_UserGroup UserGroup = new set_UserGroup(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Основная группа",
                            FullName = "Основная группа",
                            Index = 0,
                            ImageIndex = 0
                        };
                        // The group is saved before the users that reference it.
                        UserGroup.Save();

                        //Правило пользователя
                        set_Rule RuleAdmin = null;
                        RuleAdmin = new set_Rule(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 0,
                            Name = "Администратор",
                            FullName = "Администратор",
                            FlRuleAdmin = true,
                            FlRuleOnlyView = false

                        };
                        // The admin rule is saved before UserAdmin references it.
                        RuleAdmin.Save();
                        //Администратор
                        set_User UserAdmin = new set_User(MySession)
                        {
                            Index = -1,
                            ImageIndex = 1,
                            UserGroup = UserGroup,
                            FlRoot = true,
                            Rule = RuleAdmin,
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Администратор",
                            Password = cls_App.GetHashString("admin"),
                            FullName = "Администратор",
                            PasswordChange = true
                        };
                        // Links the admin to SOLRILIAGlobal.oXpo.Org, which this method sets only
                        // when it also created the organization above. The password is stored as
                        // the hash from cls_App.GetHashString, and PasswordChange is true.
                        UserAdmin.Orgs.Add(SOLRILIAGlobal.oXpo.Org);
                        UserAdmin.Save();

                        //Правило пользователя - минимальное
                        RuleAdmin = new set_Rule(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 1,
                            Name = "ПустоеПравило",
                            FullName = "Пустое правило"
                        };
                        // The second rule has neither flag set explicitly; it is assigned to
                        // UserUser below.
                        RuleAdmin.Save();
                        //Пользователь
                        set_User UserUser = new set_User(MySession)
                        {
                            Index = 1,
                            ImageIndex = 3,
                            UserGroup = UserGroup,
                            FlRoot = false,
                            Rule = RuleAdmin,
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Пользователь",
                            PasswordChange = false,
                            FullName = "Пользователь"
                        };
                        // The ordinary user is linked to the same organization as the admin. No
                        // Password is assigned, and PasswordChange is false.
                        UserUser.Orgs.Add(SOLRILIAGlobal.oXpo.Org);
                        UserUser.Save();

                        //Правило пользователя "Только просмотр"
                        RuleAdmin = new set_Rule(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 2,
                            Name = "Только просмотр",
                            FullName = "Только просмотр",
                            FlRuleAdmin = false,
                            FlRuleOnlyView = true

                        };
                        // The view-only rule has FlRuleOnlyView true and FlRuleAdmin false, the
                        // reverse of the admin rule.
                        RuleAdmin.Save();

                    }
                    //добавляем основные категории контрагентов
                    if (MySession.FindObject<set_CategoryKontragent>(null) == null)
                    {
                        // Five counterparty categories with Index 0 to 4. Only the last one,
                        // "Другие организации", has fl_def true.
                        MySession.Save(new set_CategoryKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Учреждения и предприятия уголовно-исполнительной системы",
                            FullName = "Учреждения и предприятия уголовно-исполнительной системы",
                            Index = 0,
                            ImageIndex = 1,
                            fl_def = false
                        });
                        MySession.Save(new set_CategoryKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Организации инвалидов",
                            FullName = "Организации инвалидов",
                            Index = 1,
                            ImageIndex = 2,
                            fl_def = false
                        });
                        MySession.Save(new set_CategoryKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Субъекты малого предпринимательства",
                            FullName = "Субъекты малого предпринимательства",
                            Index = 2,
                            ImageIndex = 3,
                            fl_def = false
                        });
                        MySession.Save(new set_CategoryKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Социально ориентированные некоммерческие организации",
                            FullName = "Социально ориентированные некоммерческие организации",
                            Index = 3,
                            ImageIndex = 4,
                            fl_def = false
                        });
                        MySession.Save(new set_CategoryKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Другие организации",
                            FullName = "Другие организации",
                            Index = 4,
                            ImageIndex = 5,
                            fl_def = true
                        });
                    }

                    //добавляем типы контрагентов
                    if (MySession.FindObject<set_TypeKontragent>(null) == null)
                    {
                        // Three counterparty types with Index 0 to 2. Only the second one,
                        // "Юр.Лица", has fl_def true.
                        MySession.Save(new set_TypeKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Физ.Лица",
                            FullName = "Физические лица",
                            Index = 0,
                            ImageIndex = 1,
                            fl_def = false
                        });

                        MySession.Save(new set_TypeKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Юр.Лица",
                            FullName = "Юридические лица",
                            Index = 1,
                            ImageIndex = 2,
                            fl_def = true
                        });

                        MySession.Save(new set_TypeKontragent(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "ИП",
                            FullName = "Индивидуальный предприниматель",
                            Index = 2,
                            ImageIndex = 3,
                            fl_def = false
                        });
                    }
                    //добавляем типы закупок
                    if (MySession.FindObject<set_TypeZakupka>(null) == null)
                    {
                        // Eleven procurement types with index 0 to 10. Each has a distinct code
                        // ending in 44, and all are marked actual.
                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 0,
                            name = "Открытый конкурс",
                            actual = true,
                            code = "OK44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 1,
                            name = "Конкурс с ограниченным участием",
                            actual = true,
                            code = "OKU44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 2,
                            name = "Двухэтапный конкурс",
                            actual = true,
                            code = "OKD44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 3,
                            name = "Закрытый конкурс",
                            actual = true,
                            code = "ZKK44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 4,
                            name = "Закрытый конкурс с ограниченным участием",
                            actual = true,
                            code = "ZKKU44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 5,
                            name = "Закрытый двухэтапный конкурс",
                            actual = true,
                            code = "ZKKD44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 6,
                            name = "Электронный аукцион",
                            actual = true,
                            code = "EA44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 7,
                            name = "Закрытый аукцион",
                            actual = true,
                            code = "ZA44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 8,
                            name = "Запрос котировок",
                            actual = true,
                            code = "ZK44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 9,
                            name = "Запрос предложений",
                            actual = true,
                            code = "ZP44"
                        });

                        MySession.Save(new set_TypeZakupka(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            index = 10,
                            name = "Закупка у единственного поставщика (подрядчика, исполнителя)",
                            actual = true,
                            code = "EP44"
                        });
                    }
                    //добавляем основные источники
                    if (MySession.FindObject<set_IstObesp>(null) == null)
                    {
                        // Funding sources with two-digit codes "01" to "05", stored as strings.
                        MySession.Save(new set_IstObesp(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            kod = "01",
                            name = "Федеральный бюджет"
                        });
                        MySession.Save(new set_IstObesp(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            kod = "02",
                            name = "Бюджет субъекта Российской Федерации"
                        });
                        MySession.Save(new set_IstObesp(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            kod = "03",
                            name = "Бюджет муниципального образования"
                        });
                        MySession.Save(new set_IstObesp(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            kod = "04",
                            name = "Бюджет государственного внебюджетного фонда"
                        });
                        MySession.Save(new set_IstObesp(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            kod = "05",
                            name = "Внебюджетные и иные источники финансового обеспечения"
                        });
                    }

                    //Основные статусы контрагентов
                    if (MySession.FindObject<set_StatusKont>(null) == null)
                    {
                        // Counterparty statuses with string codes "1" to "4".
                        MySession.Save(new set_StatusKont(MySession) { g_id = Guid.NewGuid().ToString(), kod = "1", name = "Субъект малого предпринимательства" });
                        MySession.Save(new set_StatusKont(MySession) { g_id = Guid.NewGuid().ToString(), kod = "2", name = "Социально ориентированная некоммерческая организация" });
                        MySession.Save(new set_StatusKont(MySession) { g_id = Guid.NewGuid().ToString(), kod = "3", name = "Учреждение уголовно-исправительной системы" });
                        MySession.Save(new set_StatusKont(MySession) { g_id = Guid.NewGuid().ToString(), kod = "4", name = "Общероссийская общественная организация инвалидов" });
                    }

                    // добавляем периодичность (14-ФЗ)
                    if (MySession.FindObject<set_PeriodZak>(null) == null)
                    {
                        // The period list starts with a row whose name and id_site are empty.
                        // Three later rows also have an empty id_site; the other seven carry a
                        // one-letter id_site.
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "", id_site = "" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Еженедельно", id_site = "W" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Два раза в месяц", id_site = "B" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Ежемесячно", id_site = "M" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Ежеквартально", id_site = "Q" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Один раз в полгода", id_site = "S" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Один раз в год", id_site = "Y" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Один раз в два месяца", id_site = "" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Один раз в три месяца", id_site = "" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "Два раза в год", id_site = "" });
                        MySession.Save(new set_PeriodZak(MySession) { g_id = Guid.NewGuid().ToString(), name = "К указанному сроку", id_site = "T" });
                    }

                    // добавляем методы формирования начальной цены (14-ФЗ)
                    if (MySession.FindObject<set_Methods>(null) == null)
                    {
                        // Price-formation methods numbered 1 to 6 in num.
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 1, name = "Метод сопоставимых рыночных цен (анализа рынка)" });
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 2, name = "Нормативный метод" });
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 3, name = "Тарифный метод" });
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 4, name = "Проектно-сметный метод" });
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 5, name = "Затратный метод" });
                        MySession.Save(new set_Methods(MySession) { g_id = Guid.NewGuid().ToString(), num = 6, name = "Иные методы" });
                    }
                    // добавляем преференции заказчика (44-ФЗ)
                    if (MySession.FindObject<set_Preferenses>(null) == null)
                    {
                        // Ten preferences and requirements, each with a numeric id_site and a
                        // distinct code ending in 44.
                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361033,
                            code = "UG44",
                            name = "Учреждениям и предприятиям уголовно-исполнительной системы (в соответствии со Статьей 28 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361032,
                            code = "IN44",
                            name = "Организациям инвалидов (в соответствии со Статьей 29 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361034,
                            code = "MP44",
                            name = "Субъектам малого предпринимательства и социально ориентированным некоммерческим организациям (в соответствии со Статьей 30 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361036,
                            code = "MPSP44",
                            name = "Участникам, привлекающим Субъекты малого предпринимательства в качестве соисполнителей, субподрядчиков для исполнения контракта, и участникам, привлекающим Социально ориентированные некоммерческие организации в качестве соисполнителей, субподрядчиков для исполнения контракта (в соответствии со Статьей 30 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361974,
                            code = "TF44",
                            name = "Требование о наличии финансовых ресурсов для исполнения контракта (в соответствии с пунктом 1 части 2 Статьи 31 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361975,
                            code = "TS44",
                            name = "Требование о наличии на праве собственности или ином законном основании оборудования и других материальных ресурсов для исполнения контракта (в соответствии с пунктом 2 части 2 Статьи 31 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361976,
                            code = "TO44",
                            name = "Требование о наличии опыта работы, связанного с предметом контракта, и деловой репутации (в соответствии с пунктом 3 части 2 Статьи 31 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361977,
                            code = "TK44",
                            name = "Требование о наличии необходимого количества специалистов и иных работников определенного уровня квалификации для исполнения контракта (в соответствии с пунктом 4 части 2 Статьи 31 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8361978,
                            code = "IDT44",
                            name = "Иные дополнительные требования к участникам (в соответствии с частью 2 Статьи 31 Федерального закона № 44-ФЗ)"
                        });

                        MySession.Save(new set_Preferenses(MySession)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            id_site = 8445051,
                            code = "RBK44",
                            name = "Участникам, заявки или окончательные предложения которых содержат предложения о поставке товаров в соответствии с приказом Минэкономразвития России № 155 от 25.03.2014"
                        });
                    }
                    // Disconnects the one session used for all the seeding above.
                    MySession.Disconnect();
                }
            }
            catch (Exception Ex)
            {
                // Unlike InitFirstSettings, errors here are both shown and logged with the stack
                // trace.
                XtraMessageBox.Show(Ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", Ex.Message, Ex.StackTrace));
            }
        }

        /// <summary>
        /// Rebuilds the organization combo from the organizations whose Users collection contains
        /// the logged-in user. It then selects the global current organization if the user belongs
        /// to it, otherwise the user's first organization, and leaves the selection unchanged when
        /// the user has none.
        /// </summary>
        private void LoadOrgs()
        {
            try
            {
                // Clearing first lets repeated calls replace the list instead of appending
                // duplicates.
                repositoryItemComboBoxOrg.Items.Clear();
                using (Session MySession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(MySession);
                    // ContainsOperator on "Users" with "This" equal to the user selects
                    // organizations that list this user among their users.
                    XPCollection<set_Org> namedOrgs = new XPCollection<set_Org>(MySession, new ContainsOperator("Users", new BinaryOperator("This", user)));
                    if (namedOrgs != null)
                    {
                        foreach (set_Org org in namedOrgs) repositoryItemComboBoxOrg.Items.Add(org);
                    }
                    // More than seven organizations enlarges the drop-down to 25 visible rows;
                    // otherwise the default row count is kept.
                    if (namedOrgs.Count > 7) repositoryItemComboBoxOrg.DropDownRows = 25;
                    if (SOLRILIAGlobal.oXpo.Org != null)
                    {
                        // The current organization is re-read through this session and looked up
                        // in user.Orgs; if it is not there, the user's first organization is used
                        // instead.
                        if (user.Orgs.IndexOf(SOLRILIAGlobal.oXpo.GetOrgBySession(MySession)) >= 0)
                            barEditItemOrg.EditValue = SOLRILIAGlobal.oXpo.GetOrgBySession(MySession);
                        else if (user.Orgs.Count != 0) barEditItemOrg.EditValue = user.Orgs[0];
                    }
                    else if (user.Orgs.Count != 0) barEditItemOrg.EditValue = user.Orgs[0];
                    // The combo items and edit value are objects loaded by this session, which is
                    // disconnected here.
                    MySession.Disconnect();
                }
            }
            catch (Exception Ex)
            {
                // Errors are logged with the stack trace and then shown to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", Ex.Message, Ex.StackTrace));
                XtraMessageBox.Show(Ex.Message);
            }
        }
        /// <summary>
        /// Sets the range of the status-bar progress editor and makes it visible; the position is
        /// set separately through Progress_Position.
        /// </summary>
        public void Progress_Start(int iBegin, int iEnd)
        {
            repositoryProgress.Minimum = iBegin;
            repositoryProgress.Maximum = iEnd;
            barProgress.Visibility = BarItemVisibility.Always;
        }
        /// <summary>
        /// Moves the bar. With flCaption the value is also shown as text, for example 42 becomes
        /// the caption "42 ".
        /// </summary>
        public void Progress_Position(int iValue, bool flCaption = false)
        {
            barProgress.EditValue = iValue;
            if (flCaption) barProgress.Caption = iValue.ToString() + " ";
        }
        /// <summary>
        /// Shows the given progress bar between min and max at pos; a null bar means the status
        /// bar's own progress.
        /// </summary>
        public void ProgressBar(bool show, ProgressBarControl bar, int min, int max, int pos)
        {
            if (bar == null)
            {
                // For the status-bar progress, hiding goes through Progress_Stop, which also
                // resets the value and clears the caption.
                if (!show) { Progress_Stop(); return; }
                Progress_Start(min, max);
                Progress_Position(pos);
                return;
            }
            // For a caller's own control, the range is set before the position and visibility is
            // applied last. The status-bar progress is not touched in this case.
            bar.Properties.Minimum = min;
            bar.Properties.Maximum = max;
            bar.Position = pos;
            bar.Visible = show;
        }
        /// <summary>
        /// Resets the value, hides the bar and clears the caption, so a later Progress_Position
        /// call without flCaption does not show old text.
        /// </summary>
        public void Progress_Stop()
        {
            barProgress.Reset();
            barProgress.Visibility = BarItemVisibility.Never;
            barProgress.Caption = "";
        }
        /// <summary>
        /// Keeps the editor and the global work date in step. Clearing the field puts the current
        /// global date back, so the field never stays empty, and any other value is cast to
        /// DateTime and stored globally.
        /// </summary>
        private void barEditItemWorkDate_EditValueChanged(object sender, EventArgs e)
        {
            if (barEditItemWorkDate.EditValue == null)
                barEditItemWorkDate.EditValue = SOLRILIAGlobal.oApp.WorkDate;
            else
                SOLRILIAGlobal.oApp.WorkDate = (DateTime)barEditItemWorkDate.EditValue;
        }
    }
}
