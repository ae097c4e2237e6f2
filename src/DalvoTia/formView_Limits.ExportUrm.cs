/*
 * Builds an Excel export that merges, for each pair of KBK code and organisation INN, the purchase
 * plan and plan-financing sums with the purchase schedule and schedule-financing sums for the
 * application's work year. It also starts the background import of a chosen zip file. ExportUrm
 * first checks that the template directory, the template file and the output directory exist. It
 * then gathers rows into an intermediate table keyed by kbk and inn, copies them into a positional
 * Field1 to Field19 table and hands that to the Excel exporter. The click handler stores the
 * chosen file in xmlName and runs ImportXmlFile on a new thread unless an earlier worker thread is
 * in a non-stopped state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using log4net;

namespace DalvoTia
{
    public partial class formView_Limits : DevExpress.XtraEditors.XtraForm
    {
        #region Методы


        /// <summary>
        /// Static, so every setting comes from SOLRILIAGlobal.oApp and no form instance is needed.
        /// A failed precondition shows a message and returns before any exporter is created.
        /// Exceptions raised after the checks are logged and shown instead of propagating to the
        /// caller.
        /// </summary>
        internal static void ExportUrm()
        {
            string TemplateFile = "ExportURM.xlt";  //Имя шаблона отчета
            var templatePath = SOLRILIAGlobal.oApp.AppParam.TemplatesDir;  //Получим пут к директории с шаблонами
            // The three checks run in a fixed order: template directory, then the template file
            // inside it, then the output directory. The first missing one stops the export.
            if (!Directory.Exists(templatePath))  //Проверим, есть ли такая директория
            {
                XtraMessageBox.Show("Путь к директории с шаблонами не найден." + Environment.NewLine +
                                    "Попробуйте его переопределить в настройках.",
                                    " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;  //Сваливаем
            }

            //Проверим наличие файла с шаблоном
            string tmFile = templatePath + "\\" + TemplateFile;
            // The path is joined with a literal backslash, so a TemplatesDir ending in a backslash
            // yields a doubled separator in tmFile.
            if (!File.Exists(tmFile))
            {
                XtraMessageBox.Show("Путь к шаблону не найден." + Environment.NewLine +
                                    "Попробуйте его переопределить в настройках.",
                                    " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;  //Сваливаем
            }

            //Получим путь к каталогу, куда будем записывать сформированные отчеты
            var outDir = SOLRILIAGlobal.oApp.AppParam.OutDir;
            if (!Directory.Exists(outDir))  //Проверим, есть ли такая директория
            {
                XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine +
                                    "Попробуйте его переопределить в настройках.",
                                    " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;  //Сваливаем
            }
            // Exporter setup, all four gathering passes and the Excel write share one try block.
            // Any exception, such as a null org or kbk reference on a record, ends the whole
            // export with a single message and writes no partial file from this method.
            try
            {
                //Определим объект экспорта excel

                var mseNecessaryPayment = new cls_MSExcel_VFP(TemplateFile, SOLRILIAGlobal.oApp.WorkDate);
                mseNecessaryPayment.SetPath(templatePath, outDir);  //Установим путь к каталогу с шаблонами и каталогу для вывода
                mseNecessaryPayment.SetEnebleNull(false, ""); //установим значение, которе показывать если пусто
                // The output name embeds the current date in the culture's short date format, so
                // exports made on different days get different file names.
                mseNecessaryPayment.SetName(TemplateFile, "ExportURM " + DateTime.Now.ToShortDateString() + ".xls");

                bool bRez = false;
                // Aggregation table with one row per distinct kbk and inn pair. Columns without a
                // suffix hold plan and plan-financing values, and columns ending in g hold
                // schedule and schedule-financing values. A new row gets zeros and empty strings
                // on the side it was not created from.
                var dtData = new DataTable();
                dtData.Columns.Add("lic", typeof(string));
                dtData.Columns.Add("inn", typeof(string));
                dtData.Columns.Add("kbk", typeof(string));
                dtData.Columns.Add("sumt", typeof(double));
                dtData.Columns.Add("sum1", typeof(double));
                dtData.Columns.Add("sum2", typeof(double));
                dtData.Columns.Add("sump", typeof(double));
                dtData.Columns.Add("nvers", typeof(int));
                dtData.Columns.Add("nred", typeof(int));
                dtData.Columns.Add("date_cont", typeof(string));
                dtData.Columns.Add("date_zagr", typeof(string));
                dtData.Columns.Add("sumtg", typeof(double));
                dtData.Columns.Add("sum1g", typeof(double));
                dtData.Columns.Add("sum2g", typeof(double));
                dtData.Columns.Add("sumpg", typeof(double));
                dtData.Columns.Add("nversg", typeof(int));
                dtData.Columns.Add("nredg", typeof(int));
                dtData.Columns.Add("date_contg", typeof(string));
                dtData.Columns.Add("date_zagrg", typeof(string));

                // The session is used for every query below and is disconnected before the using
                // block disposes it.
                using (var sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    #region смотрим


                    // dtExport repeats dtData's column order under positional names Field1 to
                    // Field19, plus FormatLine. It is the only table passed to the exporter.
                    DataTable dtExport = new DataTable();
                    string sf_e1 = "", sf_e2 = "", sf_e3 = "", sf_e10 = "", sf_e17 = "", sf_s7 = "", sf_s8 = "";
                    double sf_e4 = 0, sf_e5 = 0, sf_e6 = 0, sf_e7 = 0, sf_s1 = 0, sf_s2 = 0, sf_s3 = 0, sf_s4 = 0;
                    // sf_e11 is never reassigned, so every exported row gets FormatLine 1.
                    int sf_e11 = 1, sf_e8 = 0, sf_e9 = 0, sf_s5 = 0, sf_s6 = 0;
                    dtExport.Columns.Add("Field1", typeof(string));
                    dtExport.Columns.Add("Field2", typeof(string));
                    dtExport.Columns.Add("Field3", typeof(string));
                    dtExport.Columns.Add("Field4", typeof(double));
                    dtExport.Columns.Add("Field5", typeof(double));
                    dtExport.Columns.Add("Field6", typeof(double));
                    dtExport.Columns.Add("Field7", typeof(double));
                    dtExport.Columns.Add("Field8", typeof(int));
                    dtExport.Columns.Add("Field9", typeof(int));
                    dtExport.Columns.Add("Field10", typeof(string));
                    dtExport.Columns.Add("Field11", typeof(string));
                    dtExport.Columns.Add("Field12", typeof(double));
                    dtExport.Columns.Add("Field13", typeof(double));
                    dtExport.Columns.Add("Field14", typeof(double));
                    dtExport.Columns.Add("Field15", typeof(double));
                    dtExport.Columns.Add("Field16", typeof(int));
                    dtExport.Columns.Add("Field17", typeof(int));
                    dtExport.Columns.Add("Field18", typeof(string));
                    dtExport.Columns.Add("Field19", typeof(string));
                    dtExport.Columns.Add("FormatLine", typeof(int));

                    int wgod = SOLRILIAGlobal.oApp.WorkDate.Year;       // Рабочий год
                    // Rows are gathered only for work years after 2016. For earlier years dtExport
                    // keeps its columns but has no rows, and it is still exported.
                    if (wgod > 2016)
                    {
                        // Plans are filtered on fin_god and financing records on year, both equal
                        // to the work year.
                        var plans_list = new XPCollection<set_PlanZak>(sess, CriteriaOperator.Parse("fin_god==?", wgod));
                        var fp_list = new XPCollection<set_FinancesPZ>(sess, CriteriaOperator.Parse("year==?", Convert.ToInt32(wgod)));
                        //Вначале по плану закупок
                        foreach (var set in plans_list)
                        {
                            // Looked up once per plan, before its KBK loop, so all KBK lines of
                            // one plan share the latest (fl_last) status. A null result leaves the
                            // version date and upload text empty.
                            var lastStatus =
                                sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                "План закупок", wgod, set.org),
                                false);
                            foreach (set_KbkPayments kp in set.zakupka.KBKs)
                            {
                                set_KbkPayments kpfin = kp;
                                string sKbk = "";
                                // Lines whose kbk has no vid are skipped, as is a vid with an
                                // empty Kod, so no row ever has an empty kbk.
                                if (kpfin.kbk.vid != null) sKbk = kpfin.kbk.vid.Kod;
                                if (sKbk != "")
                                {
                                    bool flInsert = true;
                                    // Linear search for a row with the same kbk and INN. The cost
                                    // grows with the number of rows already collected, and this
                                    // scan is repeated in all four passes.
                                    for (int i = 0; i < dtData.Rows.Count; i++)
                                    {
                                        if (sKbk == dtData.Rows[i]["kbk"].ToString() && set.org.INN == (string)dtData.Rows[i]["inn"])
                                        {
                                            flInsert = false;
                                            // A merge only adds the four sums. nvers, nred and
                                            // both dates keep the values set by whichever record
                                            // created the row. Example: a row created with sumt
                                            // 100, then a second line of the same pair with fin
                                            // 50, ends with sumt 150.
                                            dtData.Rows[i]["sumt"] = (double)dtData.Rows[i]["sumt"] + kpfin.fin;
                                            dtData.Rows[i]["sum1"] = (double)dtData.Rows[i]["sum1"] + kpfin.fin1;
                                            dtData.Rows[i]["sum2"] = (double)dtData.Rows[i]["sum2"] + kpfin.fin2;
                                            dtData.Rows[i]["sump"] = (double)dtData.Rows[i]["sump"] + kpfin.fin_posl;
                                            break;
                                        }
                                    }
                                    if (flInsert)
                                    {
                                        string ssch = "";
                                        // The account column takes the first non-empty
                                        // comma-separated entry of LSch, so "A,B" gives "A". An
                                        // empty LSch leaves it empty.
                                        if (set.org.LSch != "")
                                        {
                                            string[] str = set.org.LSch.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                            ssch = str[0];
                                        }
                                        // Replace removes every occurrence of the "Загружено: "
                                        // prefix text, not only a leading one.
                                        string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                        // Keeps the text before ". Н". When ". Н" is absent, the
                                        // whole remaining comment is kept.
                                        if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));
                                        // Arguments follow dtData's column order: the plan side is
                                        // filled and the g side starts at 0 and empty strings.
                                        dtData.Rows.Add(ssch, set.org.INN, sKbk, kpfin.fin, kpfin.fin1, kpfin.fin2, kpfin.fin_posl, set.num_izm, set.num_edit, lastStatus != null ? (object)lastStatus.date_update : "", sDate_zagr,
                                            0, 0, 0, 0, 0, 0, "", "");
                                    }
                                }
                            }
                        }

                        //Потом по финансированию
                        foreach (var set in fp_list)
                        {
                            // Uses the same plan status type as the plan pass, so a row created
                            // here gets the plan document's status date and upload text.
                            var lastStatus =
                                sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                "План закупок", wgod, set.org),
                                false);
                            // Each financing record is itself a single KBK line, so there is no
                            // inner loop. amount, amount1, amount2 and amount_posl land in the
                            // same columns as fin, fin1, fin2 and fin_posl.
                            set_FinancesPZ kpfin = set;
                            string sKbk = "";
                            if (kpfin.kbk.vid != null) sKbk = kpfin.kbk.vid.Kod;
                            if (sKbk != "")
                            {
                                bool flInsert = true;
                                for (int i = 0; i < dtData.Rows.Count; i++)
                                {
                                    if (sKbk == dtData.Rows[i]["kbk"].ToString() && set.org.INN == (string)dtData.Rows[i]["inn"])
                                    {
                                        flInsert = false;
                                        // A plan and its financing with the same kbk and INN
                                        // therefore add into one row. Plan fin 100 plus financing
                                        // amount 40 gives sumt 140.
                                        dtData.Rows[i]["sumt"] = (double)dtData.Rows[i]["sumt"] + kpfin.amount;
                                        dtData.Rows[i]["sum1"] = (double)dtData.Rows[i]["sum1"] + kpfin.amount1;
                                        dtData.Rows[i]["sum2"] = (double)dtData.Rows[i]["sum2"] + kpfin.amount2;
                                        dtData.Rows[i]["sump"] = (double)dtData.Rows[i]["sump"] + kpfin.amount_posl;
                                        break;
                                    }
                                }
                                if (flInsert)
                                {
                                    string ssch = "";
                                    if (set.org.LSch != "")
                                    {
                                        string[] str = set.org.LSch.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        ssch = str[0];
                                    }
                                    string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                    if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));
                                    // Version numbers for a row created here come from the
                                    // financing record, not from a plan.
                                    dtData.Rows.Add(ssch, set.org.INN, sKbk, kpfin.amount, kpfin.amount1, kpfin.amount2, kpfin.amount_posl, kpfin.num_izm, kpfin.num_edit, lastStatus != null ? (object)lastStatus.date_update : "", sDate_zagr,
                                            0, 0, 0, 0, 0, 0, "", "");
                                }
                            }
                        }

                        //по графику
                        var gp_list = new XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("year==?", Convert.ToInt32(wgod)));
                        // The schedule passes run after both plan passes. They find rows created
                        // there and fill their g columns instead of adding separate rows.
                        var plg_list = new XPCollection<set_PlanGrafikZak>(sess, CriteriaOperator.Parse("fin_god==?", wgod));
                        foreach (var set in plg_list)
                        {
                            // Status is now taken from the schedule document type rather than the
                            // plan.
                            var lastStatus =
                                sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                "План-график", wgod, set.org),
                                false);
                            foreach (set_KbkPayments kp in set.zakupka.KBKs)
                            {
                                set_KbkPayments kpfin = kp;
                                string sKbk = "";
                                if (kpfin.kbk.vid != null) sKbk = kpfin.kbk.vid.Kod;
                                if (sKbk != "")
                                {
                                    bool flInsert = true;
                                    for (int i = 0; i < dtData.Rows.Count; i++)
                                    {
                                        if (sKbk == dtData.Rows[i]["kbk"].ToString() && set.org.INN == (string)dtData.Rows[i]["inn"])
                                        {
                                            flInsert = false;
                                            // Unlike the plan passes, a schedule merge also
                                            // overwrites nversg, nredg and both g dates. The last
                                            // merged schedule record for a pair decides these
                                            // values.
                                            dtData.Rows[i]["sumtg"] = (double)dtData.Rows[i]["sumtg"] + kpfin.sum;
                                            dtData.Rows[i]["sum1g"] = (double)dtData.Rows[i]["sum1g"] + kpfin.sum1;
                                            dtData.Rows[i]["sum2g"] = (double)dtData.Rows[i]["sum2g"] + kpfin.sum2;
                                            dtData.Rows[i]["sumpg"] = (double)dtData.Rows[i]["sumpg"] + kpfin.sum_posl;

                                            // The upload text is only needed on a merge, so it is
                                            // computed inside the matching branch.
                                            string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                            if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));

                                            dtData.Rows[i]["date_contg"] = lastStatus != null ? lastStatus.date_update.ToShortDateString() : "";
                                            dtData.Rows[i]["date_zagrg"] = sDate_zagr;
                                            dtData.Rows[i]["nversg"] = set.num_izm;
                                            dtData.Rows[i]["nredg"] = set.num_edit;
                                            break;
                                        }
                                    }
                                    if (flInsert)
                                    {
                                        string ssch = "";
                                        if (set.org.LSch != "")
                                        {
                                            string[] str = set.org.LSch.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                            ssch = str[0];
                                        }
                                        string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                        if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));
                                        // A new schedule row carries zeros and empty strings on
                                        // the plan side and the schedule sums and status in the g
                                        // columns.
                                        dtData.Rows.Add(ssch, set.org.INN, sKbk,
                                            0, 0, 0, 0, 0, 0, "", "",
                                            kpfin.sum, kpfin.sum1, kpfin.sum2, kpfin.sum_posl, set.num_izm, set.num_edit, lastStatus != null ? (object)lastStatus.date_update : "", sDate_zagr);
                                    }
                                }
                            }
                        }

                        // Schedule financing adds only its amount to sumtg. On a merge sum1g,
                        // sum2g and sumpg stay unchanged, and on insert they are set to 0.
                        foreach (var set in gp_list)
                        {
                            var lastStatus =
                                sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                "План-график", wgod, set.org),
                                false);
                            string sKbk = "";
                            // Same skip rule as the other passes: no vid or an empty Kod means the
                            // record is ignored.
                            if (set.kbk.vid != null) sKbk = set.kbk.vid.Kod;
                            if (sKbk != "")
                            {
                                bool flInsert = true;
                                for (int i = 0; i < dtData.Rows.Count; i++)
                                {
                                    if (sKbk == dtData.Rows[i]["kbk"].ToString() && set.org.INN == (string)dtData.Rows[i]["inn"])
                                    {
                                        flInsert = false;

                                        dtData.Rows[i]["sumtg"] = (double)dtData.Rows[i]["sumtg"] + set.amount;

                                        string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                        if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));

                                        // Runs on a merge even if a schedule line already set
                                        // these fields, so the financing pass has the final word
                                        // on the g-side status fields.
                                        dtData.Rows[i]["date_contg"] = lastStatus != null ? lastStatus.date_update.ToShortDateString() : "";
                                        dtData.Rows[i]["date_zagrg"] = sDate_zagr;
                                        dtData.Rows[i]["nversg"] = set.num_izm;
                                        dtData.Rows[i]["nredg"] = set.num_edit;
                                        break;
                                    }
                                }
                                if (flInsert)
                                {
                                    string ssch = "";
                                    if (set.org.LSch != "")
                                    {
                                        string[] str = set.org.LSch.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        ssch = str[0];
                                    }
                                    string sDate_zagr = lastStatus != null ? lastStatus.comment.Replace("Загружено: ", "") : "";
                                    if (sDate_zagr != "" && sDate_zagr.IndexOf(". Н") >= 0) sDate_zagr = sDate_zagr.Substring(0, sDate_zagr.IndexOf(". Н"));
                                    dtData.Rows.Add(ssch, set.org.INN, sKbk,
                                        0, 0, 0, 0, 0, 0, "", "",
                                        set.amount, 0, 0, 0, set.num_izm, set.num_edit, lastStatus != null ? (object)lastStatus.date_update : "", sDate_zagr);
                                }
                            }
                        }


                        //заполним массив для экспорта
                        for (int i = 0; i < dtData.Rows.Count; i++)
                        {
                            // Every cell is cast back to its column type. lic and kbk get a
                            // leading apostrophe, which in Excel cell input marks the value as
                            // text.
                            sf_e1 = "'" + (string)dtData.Rows[i]["lic"];
                            sf_e2 = (string)dtData.Rows[i]["inn"];
                            sf_e3 = "'" + (string)dtData.Rows[i]["kbk"];
                            sf_e4 = (double)dtData.Rows[i]["sumt"];
                            sf_e5 = (double)dtData.Rows[i]["sum1"];
                            sf_e6 = (double)dtData.Rows[i]["sum2"];
                            sf_e7 = (double)dtData.Rows[i]["sump"];
                            sf_e8 = (int)dtData.Rows[i]["nvers"];
                            sf_e9 = (int)dtData.Rows[i]["nred"];
                            sf_e10 = (string)dtData.Rows[i]["date_cont"];
                            sf_e17 = (string)dtData.Rows[i]["date_zagr"];
                            sf_s1 = (double)dtData.Rows[i]["sumtg"];
                            sf_s2 = (double)dtData.Rows[i]["sum1g"];
                            sf_s3 = (double)dtData.Rows[i]["sum2g"];
                            sf_s4 = (double)dtData.Rows[i]["sumpg"];
                            sf_s5 = (int)dtData.Rows[i]["nversg"];
                            sf_s6 = (int)dtData.Rows[i]["nredg"];
                            sf_s7 = (string)dtData.Rows[i]["date_contg"];
                            sf_s8 = (string)dtData.Rows[i]["date_zagrg"];
                            // Argument order matches dtExport's columns: sf_e17, the plan upload
                            // text, goes to Field11, and sf_e11 goes to FormatLine.
                            dtExport.Rows.Add(sf_e1, sf_e2, sf_e3, sf_e4, sf_e5, sf_e6, sf_e7, sf_e8, sf_e9, sf_e10, sf_e17,
                                                sf_s1, sf_s2, sf_s3, sf_s4, sf_s5, sf_s6, sf_s7, sf_s8, sf_e11);
                        }
                    }
                    // Called even when no rows were collected, including for work years up to
                    // 2016.
                    mseNecessaryPayment.ExportToExcel(dtExport, bRez, true);

                    mseNecessaryPayment = null;
                    sess.Disconnect();

                    #endregion
                }
            }

            catch (Exception ex)
            {
                // The message and stack trace are logged at Debug level, and only the message is
                // shown to the user.
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);  //Просто покажем сообщение, если была ошибка
            }
        }

        #endregion

        #region События
        /// <summary>
        /// Asks for a zip archive and starts ImportXmlFile on the application-wide worker thread.
        /// The chosen path reaches the thread through the xmlName field, not as a thread argument.
        /// </summary>
        private void bImportXmlFile_Click(object sender, EventArgs e)
        {
            #region проверки

            try
            {
                // The dialog opens in the configured Import99Dir and lists only zip files.
                var dlg = new OpenFileDialog
                {
                    DefaultExt = "*.zip",
                    Filter = "zip (*.zip)|*.zip",
                    Title = "Выберите файл для импорта плана-графика закупок",
                    InitialDirectory = SOLRILIAGlobal.oApp.AppParam.Import99Dir
                };
                // Cancelling shows an error, leaves xmlName unchanged and starts no thread.
                if (dlg.ShowDialog() == DialogResult.OK)
                    xmlName = dlg.FileName;
                else
                {
                    MessageBox.Show("Не выбран файл для загрузки!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only one worker thread may run at a time. Any state without the Stopped
                // flag, including Unstarted, blocks a new start.
                if ((SOLRILIAGlobal.oApp.AppWorkThread != null) &&
                    ((SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & ThreadState.Stopped) == 0))
                {
                    XtraMessageBox.Show(
                        "Уже запущен некоторый поток. 2-й запустить нет возможности.",
                        " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // IsBackground lets the process exit without waiting for the import. Storing the
                // thread in AppWorkThread lets the state check above see it on the next click.
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(ImportXmlFile) { IsBackground = true };
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception ex)
            {
                // Only errors raised while choosing the file or starting the thread land here.
                // Errors inside ImportXmlFile occur on the worker thread and are not caught by
                // this block.
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }

            #endregion
        }

        #endregion

    }
}
