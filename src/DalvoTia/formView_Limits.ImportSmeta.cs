/*
 * Starts a background import of budget limits for the source chosen in cbImport, and carries out
 * the Smeta source itself. bImport_Click resolves the source folder into the shared folderData
 * field and checks it. It refuses to start while AppWorkThread is still running, then starts one
 * worker method on a new background thread. ImportSmeta reads the organisation's rows from FoxPro
 * tables in folderData through OLE DB and creates or reuses classification codes and code
 * combinations in an XPO session. It merges the rows into yearly limit objects and saves the
 * buffered objects together after the loop, while progress updates and the final grid refresh go
 * to the UI thread through BeginInvoke.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace DalvoTia
{
    public partial class formView_Limits
    {
        /// <summary>
        /// Checks the chosen import source, then starts the matching import method on
        /// AppWorkThread. Every failure path shows a message and returns without starting a thread.
        /// Any exception is logged and shown here and is not passed out of the click handler.
        /// </summary>
        private void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores the source folder in folderData, which the worker thread reads later. An
                // index that matches no case leaves folderData with its value from the previous
                // click.
                switch (cbImport.SelectedIndex)
                {
                    case (int)enum_Import.enum_ImportLimits.smeta:
                        // With fl_OneBaseSmeta set, the application-wide SmetaDir is used for
                        // every organisation; otherwise the current organisation's own PathSmeta
                        // is used.
                        if (BVVGlobal.oApp.AppParam.fl_OneBaseSmeta)
                            folderData = BVVGlobal.oApp.AppParam.SmetaDir;
                        else
                            folderData = BVVGlobal.oXpo.Org.PathSmeta;
                            break;
                    case (int)enum_Import.enum_ImportLimits.krista:
                            folderData = BVVGlobal.oApp.AppParam.KristaDir;
                            break;
                    case (int)enum_Import.enum_ImportLimits.urm:
                            folderData = BVVGlobal.oApp.AppParam.UrmDir;
                            break;
                    // The zip variant reads the same UrmDir folder as the plain URM import; only
                    // the worker method chosen in the second switch differs.
                    case (int)enum_Import.enum_ImportLimits.urm_zip:
                            folderData = BVVGlobal.oApp.AppParam.UrmDir;
                            break;
                    // For this source folderData is only the last used import folder; the actual
                    // file is picked in the dialog further down.
                    case (int)enum_Import.enum_ImportLimits.krista99:
                            folderData = BVVGlobal.oApp.AppParam.Import99Dir;
                            break;
                }


                // An empty path stops the import before any thread is created; the krista99 source
                // gets a different message text.
                if (folderData == "")
                {
                    if (cbImport.SelectedIndex != (int)enum_Import.enum_ImportLimits.krista99)
                        DevExpress.XtraEditors.XtraMessageBox.Show("Не выбран путь базы данных!", @" Сообщение",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("Не выбран к файлу объектов контроля!", @" Сообщение",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
                // The folder's existence is checked only when fl_localKristaBase is set; otherwise
                // the path is passed to the worker as it is.
                if (BVVGlobal.oApp.AppParam.fl_localKristaBase && !(System.IO.Directory.Exists(folderData)))
                {
                    if (cbImport.SelectedIndex != (int)enum_Import.enum_ImportLimits.krista99)
                        DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с базой данных не найден." + Environment.NewLine + "Выберите другой путь.", @" Сообщение",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("Путь к папке с данными объектов контроля не найден." + Environment.NewLine + "Выберите другой путь.", @" Сообщение",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only one work thread is allowed at a time. Any state without the Stopped flag,
                // including a thread that is not yet started, blocks a new import.
                if (BVVGlobal.oApp.AppWorkThread != null && (BVVGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", @" Предупреждение",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Picks the worker method by the same SelectedIndex as the first switch, so
                // folderData and the thread target belong to the same source.
                switch (cbImport.SelectedIndex)
                {
                    case (int)enum_Import.enum_ImportLimits.smeta:
                        BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportSmeta);
                        break;
                    case (int)enum_Import.enum_ImportLimits.krista:
                        BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportKrista);
                        break;
                    case (int)enum_Import.enum_ImportLimits.urm:
                        BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportUrm);
                        break;
                    case (int)enum_Import.enum_ImportLimits.urm_zip:
                        BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportUrmAll);
                        break;
                    case (int)enum_Import.enum_ImportLimits.krista99:
                        // The krista99 source asks for a zip file on the UI thread before the
                        // thread is created; cancelling the dialog returns with no thread started.
                        OpenFileDialog _importXmlDialog = new OpenFileDialog();
                        _importXmlDialog.DefaultExt = "*.zip";
                        _importXmlDialog.Filter = "zip (*.zip)|*.zip";
                        _importXmlDialog.Title = "Выберите файл для импорта объектов контроля";
                        _importXmlDialog.InitialDirectory = BVVGlobal.oApp.AppParam.Import99Dir;
                        if (_importXmlDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen file's full path is kept in the xmlName field, and its
                            // folder in folder_tmp.
                            xmlName = _importXmlDialog.FileName;
                            folder_tmp = System.IO.Path.GetDirectoryName(_importXmlDialog.FileName);
                            // When the file lies in a different folder, that folder becomes
                            // Import99Dir, so the next dialog opens there. It is also passed to
                            // Get_LocalSettings_Param under the directory_import99 key.
                            if (folder_tmp != BVVGlobal.oApp.AppParam.Import99Dir)
                            {
                                BVVGlobal.oApp.AppParam.Import99Dir = folder_tmp;
                                BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "directory_import99", BVVGlobal.oApp.AppParam.Import99Dir, true, true, 1, "", "", "", "");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Не выбран файл для загрузки!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        BVVGlobal.oApp.AppWorkThread = new System.Threading.Thread(ImportXmlFile);
                        break;
                }

                // A background thread does not keep the process alive, so closing the application
                // does not wait for a running import.
                BVVGlobal.oApp.AppWorkThread.IsBackground = true;
                BVVGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception exp)
            {
                // The message and stack trace are logged, then the message is shown to the user;
                // the exception is not rethrown.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exp.Message, exp.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Runs on AppWorkThread. It finds the organisation in konfigb.dbf by INN and loads its
        /// rows from budb.dbf joined with tsp12.dbf. For each row inside the optional period, it
        /// makes sure the five codes exist and finds or creates their combination. It then adds the
        /// row's sum into a limit for that combination and year. New codes and limits are buffered
        /// in XPCollections and saved together after the loop.
        /// </summary>
        private void ImportSmeta()
        {
            try
            {
                Program._mainForm.SetFormInfo("Идет импорт данных");
                System.Threading.Thread.Sleep(1000);
                string DataSource = folderData;
                // Uses the Visual FoxPro OLE DB provider. Data Source is the folder holding the
                // .dbf tables, put in by replacing the {DataSource} placeholder.
                string strOleConnect = @"Provider=VFPOLEDB.1;Data Source={DataSource}";
                strOleConnect = strOleConnect.Replace("{DataSource}", DataSource);

                System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(strOleConnect);
                oleDbConnection.Open();
                System.Data.OleDb.OleDbCommand oleDbCommand = oleDbConnection.CreateCommand();

                // All lookups, new objects and the final saves use this one session, which the
                // using block disposes even on an early return.
                using (DevExpress.Xpo.Session _ses = BVVGlobal.oXpo.Get_Session("", false))
                {
                    set_Org _org = BVVGlobal.oXpo.GetOrgBySession(_ses);

                    // FoxPro AT(a, b) returns the position of a inside b, so a row matches when
                    // its trimmed inn occurs anywhere within the organisation's trimmed INN. OLE
                    // DB binds the ? marker by position; the name "inn" only labels the parameter.
                    oleDbCommand.CommandText = "select * from '" + DataSource + "\\konfigb.dbf' where at(alltrim(inn), ?)>0";
                    oleDbCommand.Parameters.AddWithValue("inn", _org.INN.Trim());
                    DataTable t_org = new DataTable();
                    t_org.Load(oleDbCommand.ExecuteReader());
                    // When no organisation row matches, the import ends with an error message
                    // before any progress bar is started.
                    if (t_org.Rows.Count == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("В базе Сметы нет данного ИНН", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    DateTime dt1 = Convert.ToDateTime(dDate1.EditValue), dt2 = Convert.ToDateTime(dDate2.EditValue);

                    // The same command object is reused, and its ? markers are filled by position,
                    // so the old INN parameter must be removed first.
                    oleDbCommand.Parameters.Clear();
                    // The column order here sets the ItemArray indexes used below: 0 c_tab, 1
                    // data, 2 razdel, 3 cstat, 4 vrash, 5 stat, 6 statadm, 7 to 10 sum1 to sum4,
                    // 11 im, 12 imdop. Only rows with fl_what 'R' are taken, for the organisation
                    // code in the first column of the first konfigb row.
                    oleDbCommand.CommandText = @"SELECT c_tab,data,razdel,a1.cstat,vrash,stat,statadm,sum1,sum2,sum3,sum4,im,imdop FROM '" + DataSource + "\\budb.dbf' as a1 left join '" + DataSource + "\\tsp12.dbf' as a2 on alltr(a1.cstat)==alltr(a2.cstat) WHERE fl_what=='R' and c_org==?";
                    oleDbCommand.Parameters.AddWithValue("c_org", t_org.Rows[0].ItemArray[0]);

                    DataTable t_tab = new DataTable();
                    t_tab.Load(oleDbCommand.ExecuteReader());
                    // Both result sets are fully loaded into DataTables, so the connection is
                    // closed before the long per-row processing.
                    oleDbConnection.Close();

                    // Progress controls belong to the UI thread, so the call goes through
                    // BeginInvoke. The maximum is the full row count, because every row advances
                    // the bar.
                    BeginInvoke((MethodInvoker)delegate
                    {
                        BVVGlobal.oApp.Progress_Start(BVVGlobal.string_1, t_tab.Rows.Count, 100);
                    });

                    int ii = 0;

                    // These collections buffer objects created during this run. New codes and
                    // limits are added to them and saved in bulk after the loop, and later rows
                    // search them as well as the database.
                    DevExpress.Xpo.XPCollection<set_Limit> _rows = new DevExpress.Xpo.XPCollection<set_Limit>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_KodRas> _kod = new DevExpress.Xpo.XPCollection<set_KodRas>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_GRBS> _grbs = new DevExpress.Xpo.XPCollection<set_GRBS>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_FKR> _fkr = new DevExpress.Xpo.XPCollection<set_FKR>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_KCSR> _kcsr = new DevExpress.Xpo.XPCollection<set_KCSR>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_KVR> _kvr = new DevExpress.Xpo.XPCollection<set_KVR>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));
                    DevExpress.Xpo.XPCollection<set_KOSGU> _kosgu = new DevExpress.Xpo.XPCollection<set_KOSGU>(_ses, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid==-1"));

                    for (int i = 0; i < t_tab.Rows.Count; i++)
                    {
                        // The period bounds are inclusive: with dt1 on 1 January and dt2 on 31
                        // March, a row dated 31 March is taken and one dated 1 April is skipped.
                        // With cPeriod unchecked every row passes.
                        DateTime dt0 = Convert.ToDateTime(t_tab.Rows[i].ItemArray[1]);//дата добавления
                        if ((cPeriod.Checked && dt0 <= dt2 && dt0 >= dt1) || !cPeriod.Checked)//если указан период, то смотрим в рамках этого периода
                        {
                            // The row's year decides how KOSGU is handled and is the year key of
                            // the resulting limit.
                            int _year = Convert.ToDateTime(t_tab.Rows[i].ItemArray[1]).Year;

                            // The row's amount is the total of its four sum columns; for example
                            // 100, 50, 0 and 25 give 175.
                            double summ_temp = Convert.ToDouble(t_tab.Rows[i].ItemArray[7]) + Convert.ToDouble(t_tab.Rows[i].ItemArray[8]) + Convert.ToDouble(t_tab.Rows[i].ItemArray[9]) + Convert.ToDouble(t_tab.Rows[i].ItemArray[10]);
                            // A row is used only when statadm and razdel are non-blank after
                            // removing spaces, and cstat is either 7 characters long with a
                            // non-blank stat or 10 characters long. For example "12 34567" becomes
                            // "1234567" and needs a stat value, while "1234567890" passes with a
                            // blank stat.
                            if (((string)t_tab.Rows[i].ItemArray[6]).Replace(" ", "") != "" && ((string)t_tab.Rows[i].ItemArray[2]).Replace(" ", "") != "" && ((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", "") != null && ((string)t_tab.Rows[i].ItemArray[4]).Replace(" ", "") != null 
                                    && (
                                            (((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", "").Length == 7 && ((string)t_tab.Rows[i].ItemArray[5]).Replace(" ", "") != "" )
                                            ||
                                            (((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", "").Length == 10)
                                        )
                                )
                            {
                                // Each code is looked up by its space-free Kod first in the
                                // database, then in this run's buffer, and only then created, so
                                // rows sharing a Kod share one object. New codes are valid from
                                // DateTime.MinValue to DateTime.MaxValue.
                                set_GRBS oKod_1 = _ses.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod == ?", ((string)t_tab.Rows[i].ItemArray[6]).Replace(" ", "")), false);
                                if (oKod_1 == null)
                                {
                                    bool fl_yes = true;
                                    foreach (set_GRBS _row in _grbs)
                                    {
                                        if (_row.Kod == ((string)t_tab.Rows[i].ItemArray[6]).Replace(" ", ""))
                                        {
                                            fl_yes = false;
                                            oKod_1 = _row;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        oKod_1 = new set_GRBS(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, fl_imp = false, begin_date = DateTime.MinValue, end_date = DateTime.MaxValue };
                                        oKod_1.Kod = ((string)t_tab.Rows[i].ItemArray[6]).Replace(" ", "");
                                        _grbs.Add(oKod_1);
                                    }
                                }

                                // The same three-step lookup for the razdel column, buffered in
                                // _fkr.
                                set_FKR oKod_6 = _ses.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod == ?", ((string)t_tab.Rows[i].ItemArray[2]).Replace(" ", "")), false);
                                if (oKod_6 == null)
                                {
                                    bool fl_yes = true;
                                    foreach (set_FKR _row in _fkr)
                                    {
                                        if (_row.Kod == ((string)t_tab.Rows[i].ItemArray[2]).Replace(" ", ""))
                                        {
                                            fl_yes = false;
                                            oKod_6 = _row;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        oKod_6 = new set_FKR(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, fl_imp = false, begin_date = DateTime.MinValue, end_date = DateTime.MaxValue };
                                        oKod_6.Kod = ((string)t_tab.Rows[i].ItemArray[2]).Replace(" ", "");
                                        _fkr.Add(oKod_6);
                                    }
                                }

                                // Same lookup for cstat. A newly created code takes its Name by
                                // joining the im and imdop values of the row that first introduced
                                // it.
                                set_KCSR oKod_2 = _ses.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod == ?", ((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", "")), false);
                                if (oKod_2 == null)
                                {
                                    bool fl_yes = true;
                                    foreach (set_KCSR _row in _kcsr)
                                    {
                                        if (_row.Kod == ((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", ""))
                                        {
                                            fl_yes = false;
                                            oKod_2 = _row;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        oKod_2 = new set_KCSR(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, fl_imp = false, begin_date = DateTime.MinValue, end_date = DateTime.MaxValue };
                                        oKod_2.Kod = ((string)t_tab.Rows[i].ItemArray[3]).Replace(" ", "");
                                        oKod_2.Name = Convert.ToString(t_tab.Rows[i].ItemArray[11]) + Convert.ToString(t_tab.Rows[i].ItemArray[12]);
                                        _kcsr.Add(oKod_2);
                                    }
                                }


                                // Same lookup for the vrash column, buffered in _kvr.
                                set_KVR oKod_3 = _ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod == ?", ((string)t_tab.Rows[i].ItemArray[4]).Replace(" ", "")), false);
                                if (oKod_3 == null)
                                {
                                    bool fl_yes = true;
                                    foreach (set_KVR _row in _kvr)
                                    {
                                        if (_row.Kod == ((string)t_tab.Rows[i].ItemArray[4]).Replace(" ", ""))
                                        {
                                            fl_yes = false;
                                            oKod_3 = _row;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        oKod_3 = new set_KVR(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, fl_imp = false, begin_date = DateTime.MinValue, end_date = DateTime.MaxValue };
                                        oKod_3.Kod = ((string)t_tab.Rows[i].ItemArray[4]).Replace(" ", "");
                                        _kvr.Add(oKod_3);
                                    }
                                }

                                // KOSGU is resolved only for rows dated before 2016; for later
                                // years oKod_4 stays null. A blank stat never creates a new code,
                                // although a stored code with an empty Kod can still be found.
                                set_KOSGU oKod_4 = null;
                                if (_year < 2016)
                                {
                                        oKod_4 = _ses.FindObject<set_KOSGU>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod == ?", ((string)t_tab.Rows[i].ItemArray[5]).Replace(" ", "")), false);
                                        if (((string)t_tab.Rows[i].ItemArray[5]).Replace(" ", "") != "" && oKod_4 == null)
                                        {
                                            bool fl_yes = true;
                                            foreach (set_KOSGU _row in _kosgu)
                                            {
                                                if (_row.Kod == ((string)t_tab.Rows[i].ItemArray[5]).Replace(" ", ""))
                                                {
                                                    fl_yes = false;
                                                    oKod_4 = _row;
                                                    break;
                                                }
                                            }
                                            if (fl_yes)
                                            {
                                                oKod_4 = new set_KOSGU(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, fl_imp = false, begin_date = DateTime.MinValue, end_date = DateTime.MaxValue };
                                                oKod_4.Kod = ((string)t_tab.Rows[i].ItemArray[5]).Replace(" ", "");
                                                _kosgu.Add(oKod_4);
                                            }
                                        }
                                }



                                // A combination matches on all five codes and must be valid on
                                // dt0, where an empty begin_date or end_date counts as open-ended.
                                string _kod_param = "ved==? and rasd==? and csr==? and vid==? and kosgu==? and (IsNullOrEmpty(begin_date) or begin_date<=?) and (IsNullOrEmpty(end_date) or end_date>=?)";
                                object[] _kod_values;

                                set_KodRas _coll_kod = null;
                                // For years after 2015 the kosgu term is rewritten to require an
                                // empty kosgu, and oKod_4 is left out of the values because the ?
                                // markers are filled in order. A 2016 row therefore passes six
                                // values and a 2015 row seven.
                                if (_year > 2015)
                                {
                                    _kod_values = new object[] { oKod_1, oKod_6, oKod_2, oKod_3, dt0, dt0 };
                                    _kod_param = _kod_param.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                                }
                                else
                                {
                                    _kod_values = new object[] { oKod_1, oKod_6, oKod_2, oKod_3, oKod_4, dt0, dt0 };
                                }
                                _coll_kod = _ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse(_kod_param, _kod_values), false);

                                if (_coll_kod == null)
                                {
                                    bool fl_yes = true;
                                    foreach (set_KodRas _code in _kod)
                                    {
                                        // vid and kosgu may be null, so a buffered combination
                                        // matches when both sides are the same object or both are
                                        // null.
                                        if (_code.ved == oKod_1 && _code.rasd == oKod_6 && _code.csr == oKod_2 && (_code.vid == oKod_3 || (_code.vid == null && oKod_3 == null)) && (_code.kosgu == oKod_4 || (_code.kosgu == null && oKod_4 == null)))
                                        {
                                            fl_yes = false;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        // A new combination is valid for all dates and is stored
                                        // at once with Save() rather than added to the _kod
                                        // buffer.
                                        _coll_kod = new set_KodRas(_ses) { g_id = Guid.NewGuid().ToString(), ImageIndex = 0, podvid = null, fl_imp = false };
                                        _coll_kod.ved = oKod_1;
                                        _coll_kod.rasd = oKod_6;
                                        _coll_kod.csr = oKod_2;
                                        _coll_kod.vid = oKod_3;
                                        _coll_kod.kosgu = oKod_4;
                                        _coll_kod.begin_date = DateTime.MinValue;
                                        _coll_kod.end_date = DateTime.MaxValue;
                                        _coll_kod.Save();
                                    }
                                }

                                // A stored limit is tied to its source row by id_smeta, which
                                // holds the c_tab column, together with the organisation and
                                // id_krista 0. New limits from this import are created with those
                                // same values.
                                set_Limit oLimit_Year = _ses.FindObject<set_Limit>(DevExpress.Data.Filtering.CriteriaOperator.Parse("id_smeta==? and Org==? and id_krista==0", Convert.ToInt32(t_tab.Rows[i].ItemArray[0]), _org));

                                if (oLimit_Year == null)    //если не нашли, то будем работать с коллекцией (которая формируется внутри программы), но это тормозит,
                                                            //поэтому их в конце сохраним
                                {
                                    // With no stored match, rows are merged in memory by
                                    // combination and year. For example, two 2015 rows for one
                                    // combination with sums 100 and 50, dated 1 March and 1
                                    // February, give one limit of 150 dated 1 March, the later
                                    // date.
                                    bool fl_yes = true;
                                    foreach (set_Limit _row in _rows)
                                    {
                                        set_Limit _item = (set_Limit)_row;
                                        if (_item.Kod == _coll_kod && _item.Year == _year)
                                        {
                                            fl_yes = false;
                                            oLimit_Year = _item;
                                            break;
                                        }
                                    }
                                    if (fl_yes)
                                    {
                                        // A new limit records the creating user and time and keeps
                                        // the id_smeta of the row that created it.
                                        oLimit_Year = new set_Limit(_ses) { g_id = Guid.NewGuid().ToString(), User_create = BVVGlobal.oXpo.GetUserBySession(_ses), Date_create = DateTime.Now, id_krista = 0 };
                                        oLimit_Year.Year = _year;
                                        oLimit_Year.Kod = _coll_kod;
                                        oLimit_Year.Summ = summ_temp; ;
                                        oLimit_Year.Org = _org;
                                        oLimit_Year.Date = Convert.ToDateTime(t_tab.Rows[i].ItemArray[1]);
                                        oLimit_Year.id_smeta = Convert.ToInt32(t_tab.Rows[i].ItemArray[0]);  //для смет добавляем номер из БД
                                    }
                                    else
                                    {
                                        oLimit_Year.Date = (oLimit_Year.Date < dt0) ? dt0 : oLimit_Year.Date;
                                        oLimit_Year.Kod = _coll_kod;
                                        oLimit_Year.Summ = oLimit_Year.Summ + summ_temp;
                                    }
                                    _rows.Add(oLimit_Year);
                                }
                                else
                                {
                                    // A stored match is still checked against the buffer. If a
                                    // limit for this combination and year is already buffered,
                                    // that limit takes the sum and the stored match is left
                                    // unchanged; otherwise the stored limit is overwritten.
                                    bool fl_yes = true;
                                    foreach (set_Limit _row in _rows)
                                    {
                                        set_Limit _item = (set_Limit)_row;
                                        if (_item.Kod == _coll_kod && _item.Year == _year)
                                        {
                                            fl_yes = false;
                                            oLimit_Year = _item;
                                            break;
                                        }
                                    }

                                    if (fl_yes) //если не нашли в сформированной коллекции, то добавляем новые записи
                                    {
                                        // The stored limit's values are replaced rather than added
                                        // to, so importing the same source row again does not
                                        // double its sum.
                                        oLimit_Year.Date = dt0;
                                        oLimit_Year.Year = _year;
                                        oLimit_Year.Kod = _coll_kod;
                                        oLimit_Year.Summ = summ_temp;
                                        oLimit_Year.Date_update = DateTime.Now;
                                        oLimit_Year.User_update = BVVGlobal.oXpo.GetUserBySession(_ses);
                                    }
                                    else  //иначе обновляем (но уже в памяти)
                                    {
                                        oLimit_Year.Date = (oLimit_Year.Date < dt0) ? dt0 : oLimit_Year.Date;
                                        oLimit_Year.Kod = _coll_kod;
                                        oLimit_Year.Summ = oLimit_Year.Summ + summ_temp;
                                        oLimit_Year.Date_update = DateTime.Now;
                                        oLimit_Year.User_update = BVVGlobal.oXpo.GetUserBySession(_ses);
                                    }

                                    _rows.Add(oLimit_Year);
                                }
                            }
                        }
                        // Progress advances for every source row, whether or not the row passed
                        // the period and validity checks, so the bar ends at the count given to
                        // Progress_Start.
                        BeginInvoke((MethodInvoker)delegate
                        {
                            BVVGlobal.oApp.Progress_Input();
                        });

                        ii++;   //счетчик для отображения процента
                    }

                    // The buffered codes are saved first, then the limits that refer to them, and
                    // the combination buffer last.
                    _ses.Save(_grbs);
                    _ses.Save(_fkr);
                    _ses.Save(_kcsr);
                    _ses.Save(_kvr);
                    _ses.Save(_kosgu);
                    _ses.Save(_rows);
                    _ses.Save(_kod);

                    BeginInvoke((MethodInvoker)delegate
                    {
                        BVVGlobal.oApp.Progress_Stop();
                    });

                    _ses.Disconnect();
                }
                // SetFormInfo and the completion message run on this worker thread. The message
                // box blocks it until closed, and only then is FillGrid queued on the UI thread.
                Program._mainForm.SetFormInfo("Информация");
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                BeginInvoke((MethodInvoker)FillGrid);
            }
            catch (Exception exp)
            {
                // An exception before the bulk saves means the codes and limits still held in the
                // buffers of this run are not written; the error is logged and shown.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exp.Message, exp.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message);
            }
        }

    }
}
