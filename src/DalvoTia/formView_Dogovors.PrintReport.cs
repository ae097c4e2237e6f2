/*
 * Handles three actions on a contracts form: choosing an import source, recalculating per-contract
 * totals, and building an Excel report on how one contract was executed. It also disposes the
 * form's components. The import choice writes a local setting into oApp.AppParam.ImportDog. The
 * recalculation walks every contract of the session's organization and rewrites sum_pl, sum_f and,
 * for contracts with a kbk, SumDog from their execution documents. The report reads the contract
 * focused in gridView1, fills thirteen numbered header text slots and five DataTables for the
 * report's sections, and passes them to cls_MSExcel_VFP with the template and output folders from
 * oApp.AppParam; it prints SumDog and sum_pl as last stored by the recalculation.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using static SOLRILIAGlobal;

namespace DalvoTia
{
    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Maps the combo box position to a local-settings entry under "imp_dog": position 0 reads
        /// the "smeta" entry and position 1 the "krista" entry. Any other index, including -1 when
        /// nothing is selected, leaves ImportDog unchanged.
        /// </summary>
        private void cbImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cbImport.SelectedIndex)
                {
                    case 0:
                        oApp.AppParam.ImportDog = oFuncXpo.Get_LocalSettings_Param(oXpo.Get_SessionLocal(), "imp_dog", "smeta", true, true, 1);
                        break;
                    case 1:
                        oApp.AppParam.ImportDog = oFuncXpo.Get_LocalSettings_Param(oXpo.Get_SessionLocal(), "imp_dog", "krista", true, true, 1);
                        break;
                }
            }
            catch (Exception ex)
            {
                // If reading the setting throws, the assignment never happens, so the previous
                // ImportDog value stays in place; the error is logged with its stack trace at
                // debug level and shown to the user.
                _logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Recomputes stored totals for every contract of the organization bound to a new session,
        /// then saves them all in one call. Documents with code 1 add to sum_pl, and also to SumDog
        /// when kbk is set; codes 2 to 6 add to sum_f; other codes are ignored. Example: code 1 =
        /// 100, code 1 = 50, code 3 = 30 gives sum_pl 150 and sum_f 30, and SumDog 150 only if kbk
        /// is non-empty.
        /// </summary>
        private void bSumCalc_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session ses = oXpo.Get_Session())
                {
                    // Only contracts whose Org equals this session's organization are loaded, so
                    // totals of other organizations are not touched.
                    XPCollection<set_Dogovor> coll = new XPCollection<set_Dogovor>(ses, CriteriaOperator.Parse("Org==?", oXpo.GetOrgBySession(ses)));
                    foreach (set_Dogovor docum in coll)
                    {
                        // Totals are zeroed before summing so that repeated clicks give the same
                        // result instead of adding onto the old values.
                        docum.sum_pl = 0;
                        docum.sum_f = 0;
                        // SumDog is rebuilt only when kbk has text; with a null or empty kbk the
                        // existing contract price is kept as entered.
                        if (docum.kbk != null && docum.kbk != "") { docum.SumDog = 0; }
                        foreach (set_DogovorIsp doc in docum.Documents)
                        {
                            if (doc.code == 1)
                            {
                                docum.sum_pl += doc.summa;
                                if (docum.kbk != null && docum.kbk != "") { docum.SumDog += doc.summa; }
                            }
                            // Code 1 lies outside this range, so a document counts toward at most
                            // one of sum_pl and sum_f.
                            if (doc.code >= 2 && doc.code <= 6) { docum.sum_f += doc.summa; }
                        }
                    }
                    // Saves every object of the collection together, then disconnects before the
                    // using block disposes the session.
                    ses.Save(coll);
                    ses.Disconnect();
                }
                // Invokes the category tree's focus-changed handler directly, with null sender and
                // arguments, once the totals are saved; that handler therefore has to work without
                // them.
                this.treeListCategory_FocusedNodeChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any failure while loading, summing or saving is logged with its stack trace at
                // debug level and its message is shown.
                _logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the contract execution report for the focused grid row. Four checks run first,
        /// and each one shows a message and stops on failure: the templates folder exists, the
        /// template file exists in it, the output folder exists, and a data row is focused. Only
        /// after all four does the try block start the export work.
        /// </summary>
        private void bPrintOtchet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The template file name is fixed; only its folder comes from settings.
            String ShablonName = "Otchet_ob_ispolnenii_kontrakta.xlt";
            //Шаблон
            string ShablonsPath = oApp.AppParam.TemplatesDir;

            //Если директория не найдена
            if (!System.IO.Directory.Exists(ShablonsPath))
            {
                // Directory.Exists also returns false for a null or empty path, so an unset
                // templates setting ends here as well.
                XtraMessageBox.Show("Путь к директории с шаблонами не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The file path is the templates folder, a backslash and the fixed name; the file
                // must exist before any Excel work begins.
                string ShablonFile = ShablonsPath + @"\" + ShablonName;
                if (!System.IO.File.Exists(ShablonFile))
                {
                    XtraMessageBox.Show("Путь к шаблону не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    //Если директория не найдена
                    string OutPath = oApp.AppParam.OutDir;
                    // The output folder is checked separately because the exporter receives both
                    // folders through SetPath.
                    if (!System.IO.Directory.Exists(OutPath))
                    {
                        XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Negative row handles do not denote data rows, for example when nothing
                        // is focused or a group row is focused, so only a handle of zero or more
                        // is accepted.
                        int rh = gridView1.FocusedRowHandle;
                        if (rh < 0)
                        {
                            XtraMessageBox.Show("Выберите договор.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            try
                            {
                                // The exporter is created with the template name and the
                                // application work date, and is configured with paths, null
                                // handling and a file name before any text or table is passed.
                                cls_MSExcel_VFP obj = new cls_MSExcel_VFP(ShablonName, oApp.WorkDate);
                                obj.SetPath(ShablonsPath, OutPath);
                                obj.SetEnebleNull(true, "");
                                // Sets a provisional output name containing only the current short
                                // date; it is replaced once the contract is loaded and its number
                                // is known.
                                obj.SetName(ShablonName, "Отчет об исполнении контракта " + DateTime.Now.ToShortDateString() + @".xls");

                                // Passed as the second argument of ExportTablesToExcel at the end.
                                bool nosave = true;
                                // One DataSet collects five tables, dt1 to dt5, each built for one
                                // report part and added in report order.
                                DataSet ds = new DataSet();
                                DataTable dt1 = new DataTable();
                                DataTable dt2 = new DataTable();
                                DataTable dt3 = new DataTable();
                                DataTable dt4 = new DataTable();
                                DataTable dt5 = new DataTable();
                                // A new session for this report; the using block disposes it on
                                // every path, including the early return when no purchase is
                                // linked.
                                using (Session ses = oXpo.Get_Session())
                                {
                                    // Loads the contract into this session by the Oid of the
                                    // focused row, so its purchase, counterparty and documents are
                                    // all read through the same session.
                                    set_Dogovor dogovor = ses.GetObjectByKey<set_Dogovor>(gridView1.GetRowCellValue(rh, "Oid"));
                                    // Without a linked purchase, neither the identification code
                                    // nor section 1 can be built, so printing stops and nothing is
                                    // exported.
                                    if (dogovor.Zakupka == null)
                                    {
                                        XtraMessageBox.Show("К договору не привязана закупка. Печать будет остановлена.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                    set_Zakupka zakupka = dogovor.Zakupka;
                                    set_Kontragent kontragent = dogovor.Kontragent;
                                    set_Org org = oXpo.GetOrgBySession(ses);

                                    // Slashes and backslashes in the contract number would act as
                                    // path separators, so "/" becomes "%" and "\" becomes "&"; for
                                    // example number 12/3 yields "№ 12%3" in the file name.
                                    string NameFile = "Отчет об исполнении контракта № " + dogovor.Number.Replace(@"/", @"%").Replace(@"\", @"&") + " " + DateTime.Now.ToShortDateString() + @".xls";
                                    obj.SetName(ShablonName, NameFile);

                                    // Genitive month names are indexed 1 to 12 to match
                                    // DateTime.Month; index 0 is an empty filler, so no offset is
                                    // needed.
                                    string[] MonthSpisok = { "", "января", "февраля", "марта", "апреля", "мая", "июня", "июля", "августа", "сентября", "октября", "ноября", "декабря" };
                                    // Builds the report date as a quoted day, a month word and the
                                    // year; on day 5 of month 3 it reads "5" in quotes, then
                                    // марта, then the four-digit year.
                                    string DateZP = "\"" + (DateTime.Now).Day.ToString() + "\" " + (MonthSpisok.GetValue(DateTime.Now.Month)).ToString() + " " + DateTime.Now.Year.ToString();


                                    // Header slots 1 to 13 receive the report date, organization
                                    // details, codes and fixed values; empty optional fields are
                                    // written as "" so that every slot is still set.
                                    obj.SetText(1, DateZP);
                                    // The full name is preferred; the short Name is used only when
                                    // FullName equals string.Empty.
                                    if (org.FullName != string.Empty) { obj.SetText(2, org.FullName); } else { obj.SetText(2, org.Name); }
                                    if (org.OKOPFs != null) { obj.SetText(3, org.OKOPFs.SingName); } else { obj.SetText(3, ""); }
                                    if (org.PPO != string.Empty) { obj.SetText(4, org.PPO); } else { obj.SetText(4, ""); }
                                    // Joins the legal address, phone and e-mail with ", ",
                                    // skipping any part that equals string.Empty. For example, an
                                    // empty address with phone and e-mail present gives "phone,
                                    // e-mail", and all three empty gives "".
                                    if (org.AdresU != string.Empty) { if (org.Phone != string.Empty) { if (org.AdresE != string.Empty) { obj.SetText(5, org.AdresU + ", " + org.Phone + ", " + org.AdresE); } else { obj.SetText(5, org.AdresU + ", " + org.Phone); } } else { if (org.AdresE != string.Empty) { obj.SetText(5, org.AdresU + ", " + org.AdresE); } else { obj.SetText(5, org.AdresU); } } } else { if (org.Phone != string.Empty) { if (org.AdresE != string.Empty) { obj.SetText(5, org.Phone + ", " + org.AdresE); } else { obj.SetText(5, org.Phone); } } else { if (org.AdresE != string.Empty) { obj.SetText(5, org.AdresE); } else { obj.SetText(5, ""); } } }
                                    // Slot 6 always receives the fixed word "базовый", and slot 7
                                    // the current short date.
                                    obj.SetText(6, "базовый");
                                    obj.SetText(7, DateTime.Now.ToShortDateString());
                                    if (org.OKPO != string.Empty) { obj.SetText(8, org.OKPO); } else { obj.SetText(8, ""); }
                                    obj.SetText(9, org.INN);
                                    if (org.KPP != string.Empty) { obj.SetText(10, org.KPP); } else { obj.SetText(10, ""); }
                                    // Slot 11 takes the OKOPF code, while slot 3 took SingName
                                    // from the same reference; both fall back to "" when no OKOPF
                                    // is linked.
                                    if (org.OKOPFs != null) { obj.SetText(11, org.OKOPFs.Kod); } else { obj.SetText(11, ""); }
                                    if (org.OKTMO != string.Empty) { obj.SetText(12, org.OKTMO); } else { obj.SetText(12, ""); }
                                    // Slot 13 is always the fixed text "0".
                                    obj.SetText(13, "0");
                                    

                                    // The scratch strings d1_1 to d1_6 and d2_7 to d2_9 are reused
                                    // across sections and cleared before each one; the format
                                    // integers go into each row's FormatLine column.
                                    string d1_1 = "";
                                    string d1_2 = "";
                                    string d1_3 = "";
                                    string d1_4 = "";
                                    string d1_5 = "";
                                    string d1_6 = "";
                                    int d1_format = 0;
                                    // Each table has string Field columns followed by an int
                                    // FormatLine column: section 1 has six fields, section 2 nine,
                                    // and the remaining three tables seven each. Every Rows.Add
                                    // call must therefore pass exactly that many values plus the
                                    // format.
                                    dt1.Columns.Add(@"Field1", typeof(String));
                                    dt1.Columns.Add(@"Field2", typeof(String));
                                    dt1.Columns.Add(@"Field3", typeof(String));
                                    dt1.Columns.Add(@"Field4", typeof(String));
                                    dt1.Columns.Add(@"Field5", typeof(String));
                                    dt1.Columns.Add(@"Field6", typeof(String));
                                    dt1.Columns.Add(@"FormatLine", typeof(int));

                                    string d2_7 = "";
                                    string d2_8 = "";
                                    string d2_9 = "";
                                    int d2_format = 0;
                                    dt2.Columns.Add(@"Field1", typeof(String));
                                    dt2.Columns.Add(@"Field2", typeof(String));
                                    dt2.Columns.Add(@"Field3", typeof(String));
                                    dt2.Columns.Add(@"Field4", typeof(String));
                                    dt2.Columns.Add(@"Field5", typeof(String));
                                    dt2.Columns.Add(@"Field6", typeof(String));
                                    dt2.Columns.Add(@"Field7", typeof(String));
                                    dt2.Columns.Add(@"Field8", typeof(String));
                                    dt2.Columns.Add(@"Field9", typeof(String));
                                    dt2.Columns.Add(@"FormatLine", typeof(int));

                                    int d3_format = 0;
                                    dt3.Columns.Add(@"Field1", typeof(String));
                                    dt3.Columns.Add(@"Field2", typeof(String));
                                    dt3.Columns.Add(@"Field3", typeof(String));
                                    dt3.Columns.Add(@"Field4", typeof(String));
                                    dt3.Columns.Add(@"Field5", typeof(String));
                                    dt3.Columns.Add(@"Field6", typeof(String));
                                    dt3.Columns.Add(@"Field7", typeof(String));
                                    dt3.Columns.Add(@"FormatLine", typeof(int));

                                    int d4_format = 0;
                                    dt4.Columns.Add(@"Field1", typeof(String));
                                    dt4.Columns.Add(@"Field2", typeof(String));
                                    dt4.Columns.Add(@"Field3", typeof(String));
                                    dt4.Columns.Add(@"Field4", typeof(String));
                                    dt4.Columns.Add(@"Field5", typeof(String));
                                    dt4.Columns.Add(@"Field6", typeof(String));
                                    dt4.Columns.Add(@"Field7", typeof(String));
                                    dt4.Columns.Add(@"FormatLine", typeof(int));

                                    int d5_format = 0;
                                    dt5.Columns.Add(@"Field1", typeof(String));
                                    dt5.Columns.Add(@"Field2", typeof(String));
                                    dt5.Columns.Add(@"Field3", typeof(String));
                                    dt5.Columns.Add(@"Field4", typeof(String));
                                    dt5.Columns.Add(@"Field5", typeof(String));
                                    dt5.Columns.Add(@"Field6", typeof(String));
                                    dt5.Columns.Add(@"Field7", typeof(String));
                                    dt5.Columns.Add(@"FormatLine", typeof(int));

                                    // Purchases with fin_god before 2016 use the okpd reference,
                                    // later ones okpd2, both in the identification code and in the
                                    // product list; fin_god must convert to an integer, otherwise
                                    // the exception is shown.
                                    bool NewOKPD = true;
                                    if (Convert.ToInt32(zakupka.fin_god) < 2016) { NewOKPD = false; }

                                    //*************************************************************************
                                    //***   1   СВЕДЕНИЯ О РЕЗУЛЬТАТАХ ОСУЩЕСТВЛЕНИЯ ЗАКУПКИ                  ***
                                    //*************************************************************************
                                    d1_format = 1;
                                    // d1_1 is built as an identification code by concatenating
                                    // fixed parts, each replaced by a run of zeros when missing.
                                    d1_1 = "";
                                    // Takes the third and fourth digits of the plan placement
                                    // year, so 2017 gives "17"; a missing plan or a zero year
                                    // gives "00". Substring(2, 2) requires the year to have at
                                    // least four digits.
                                    if (zakupka.planZak != null && zakupka.planZak.pl_god_razm != 0) { d1_1 = zakupka.planZak.pl_god_razm.ToString().Substring(2, 2); } else { d1_1 = "00"; }
                                    // Next comes the organization IKO, or twenty zeros when it is
                                    // empty.
                                    if (org.IKO != string.Empty) { d1_1 = d1_1 + org.IKO; } else { d1_1 = d1_1 + "00000000000000000000"; }
                                    // Next come the plan position numbers: numberPZ, or four zeros
                                    // when empty, then numberPG, or three zeros when empty.
                                    if (zakupka.code.numberPZ != string.Empty) { d1_1 = d1_1 + zakupka.code.numberPZ; } else { d1_1 = d1_1 + "0000"; }
                                    if (zakupka.code.numberPG != string.Empty) { d1_1 = d1_1 + zakupka.code.numberPG; } else { d1_1 = d1_1 + "000"; }
                                    // Next comes the OKPD or OKPD2 code with its dots removed, so
                                    // 12.34.5 becomes 12345; four zeros are used when no code is
                                    // linked.
                                    if (!NewOKPD) { if (zakupka.code.okpd != null) { d1_1 = d1_1 + zakupka.code.okpd.Kod.Replace(".", ""); } else { d1_1 = d1_1 + "0000"; } } else { if (zakupka.code.okpd2 != null) { d1_1 = d1_1 + zakupka.code.okpd2.Kod.Replace(".", ""); } else { d1_1 = d1_1 + "0000"; } }
                                    // The code ends with the vr code, or three zeros when none is
                                    // linked.
                                    if (zakupka.code.vr != null) { d1_1 = d1_1 + zakupka.code.vr.Kod; } else { d1_1 = d1_1 + "000"; }
                                    d1_2 = dogovor.Number;
                                    d1_3 = dogovor.NumReestr;
                                    d1_4 = zakupka.name;
                                    // Lists each purchase object's code followed by "\n", so the
                                    // cell holds a multi-line list; objects without the relevant
                                    // code are skipped.
                                    foreach (var pred in zakupka.Objects)
                                    {
                                        if (NewOKPD) { if (pred.okpd2 != null) { d1_5 = d1_5 + pred.okpd2.Kod + "\n"; } } else { if (pred.okpd != null) { d1_5 = d1_5 + pred.okpd.Kod + "\n"; } }
                                    }
                                    // The funding source code stays empty when no source is
                                    // linked.
                                    if (dogovor.ist_obesp != null) { d1_6 = dogovor.ist_obesp.kod; }
                                    // Section 1 holds exactly one row.
                                    dt1.Rows.Add(d1_1, d1_2, d1_3, d1_4, d1_5, d1_6, d1_format);
                                    ds.Tables.Add(dt1);


                                    //*************************************************************************
                                    //***   2   СВЕДЕНИЯ О ПОСТАВЩИКЕ (ПОДРЯДЧИКЕ, ИСПОЛНИТЕЛЕ)             ***
                                    //*************************************************************************
                                    d1_1 = "";
                                    d1_2 = "";
                                    d1_3 = "";
                                    d1_4 = "";
                                    d1_5 = "";
                                    d1_6 = "";
                                    // Section 2 is one row describing the counterparty; the d1_
                                    // strings are reused for its first six columns.
                                    if (kontragent.FullName != string.Empty) { d1_1 = kontragent.FullName; } else { d1_1 = kontragent.Name; }
                                    if (kontragent.OKOPF != null) { d1_2 = kontragent.OKOPF.SingName; }
                                    // Address, phone and e-mail are joined like the organization's
                                    // in slot 5, adding ", " only when something already precedes.
                                    if (kontragent.AdresU != string.Empty) { d1_3 = d1_3 + kontragent.AdresU; }
                                    if (kontragent.Phone != string.Empty) { if (d1_3 != "") { d1_3 = d1_3 + ", "; } d1_3 = d1_3 + kontragent.Phone; }
                                    if (kontragent.AdresE != string.Empty) { if (d1_3 != "") { d1_3 = d1_3 + ", "; } d1_3 = d1_3 + kontragent.AdresE; }
                                    if (kontragent.OKOPF != null) { d1_4 = kontragent.OKOPF.Kod; }
                                    // Produces "OKOPF code/OKFS"; when there is no OKOPF but an
                                    // OKFS is present, the result starts with "/".
                                    if (kontragent.OKFS != null) { d1_4 = d1_4 + "/" + kontragent.OKFS; }
                                    if (kontragent.OKSM != null) { d1_5 = kontragent.OKSM; }
                                    if (kontragent.OKPO != null) { d1_6 = kontragent.OKPO; }
                                    // INN and KPP are copied as they are, without an empty check.
                                    d2_7 = kontragent.INN;
                                    d2_8 = kontragent.KPP;
                                    if (kontragent.status != null) { d2_9 = kontragent.status.kod; }
                                    d2_format = 2;
                                    // Ten values: nine fields plus format 2.
                                    dt2.Rows.Add(d1_1, d1_2, d1_3, d1_4, d1_5, d1_6, d2_7, d2_8, d2_9, d2_format);
                                    ds.Tables.Add(dt2);


                                    //*************************************************************************
                                    //***   3   СВЕДЕНИЯ ОБ ИСПОЛНЕНИИ (ПРЕКРАЩЕНИИ ДЕЙСТВИЯ) КОНТРАКТА #1  ***
                                    //***       3.1   ИНФОРМАЦИЯ ТОЛЬКО ПО КОНТРАКТУ                       ***
                                    //***       3.3   ИНФОРМАЦИЯ О ПРОИЗВЕДЕННЫХ ПЛАТЕЖАХ ТОЛЬКО ПО КОНТРАКТУ ***
                                    //***       3.4   ИНФОРМАЦИЯ О ПОСТАВЛЕННЫХ ТОВАРАХ, ВЫПОЛНЕННЫХ РАБОТАХ, ***
                                    //***             ОКАЗАННЫХ УСЛУГАХ ТОЛЬКО ПО КОНТРАКТУ                 ***
                                    //***       3.5   ИСПОЛНЕНИЕ ЗАКАЗЧИКОМ ОБЯЗАТЕЛЬСТВ, КОНТРАКТОМ              ***
                                    //***             ПРЕДУСМОТРЕННЫХ, АВАНСОВЫЙ ПЛАТЕЖ                       ***
                                    //*************************************************************************
                                    d3_format = 3;
                                    // Clearing these makes the unused later columns of the date
                                    // rows empty.
                                    d1_1 = "";
                                    d1_2 = "";
                                    d1_3 = "";
                                    d1_4 = "";
                                    d1_5 = "";
                                    d1_6 = "";
                                    d2_7 = "";
                                    d2_8 = "";
                                    d2_9 = "";
                                    // In the date rows the third column holds the planned date and
                                    // the fourth the actual one. For the start date both are the
                                    // contract start date; for the end date the actual value is
                                    // today's date.
                                    dt3.Rows.Add(@"1.", "Дата начала исполнения контракта (отдельного этапа исполнения контракта)", dogovor.DateDeistviaBegin.ToShortDateString(), dogovor.DateDeistviaBegin.ToShortDateString(), d1_4, d1_5, d1_6, d3_format);
                                    d3_format = 3;
                                    dt3.Rows.Add(@"2.", "Дата окончания исполнения контракта (отдельного этапа исполнения контракта)", dogovor.DateDeistviaEnd.ToShortDateString(), DateTime.Now.ToShortDateString(), d1_4, d1_5, d1_6, d3_format);
                                    // idoc counts matching documents so that only the first one
                                    // opens the row with the item number and totals; later ones
                                    // add continuation rows.
                                    int idoc = 0;
                                    foreach (var doc32 in dogovor.Documents)
                                    {
                                        set_DogovorIsp doc = doc32;
                                        // Code 1 documents are listed as payment orders; this is
                                        // the same set that bSumCalc_Click adds into sum_pl.
                                        if (doc.code == 1)
                                        {
                                            if (idoc == 0)
                                            {
                                                d3_format = 7;
                                                // The first payment row carries SumDog and sum_pl as
                                                // last stored, with format 7. For example, three
                                                // code 1 documents produce one row "3." and two
                                                // format-4 rows holding only the payment-order text.
                                                dt3.Rows.Add(@"3.", "Цена контракта (отдельного этапа контракта): в валюте контракта в рублях", dogovor.SumDog.ToString(), dogovor.sum_pl.ToString(), "Платежное поручение № " + doc.number + " от " + doc.date.ToShortDateString(), d1_5, d1_6, d3_format);
                                            }
                                            else
                                            {
                                                d3_format = 4;
                                                dt3.Rows.Add("", "", "", "", "Платежное поручение № " + doc.number + " от " + doc.date.ToShortDateString(), d1_5, d1_6, d3_format);
                                            }
                                            idoc++;
                                        }
                                    }
                                    // The counter is reset so that the second group of documents
                                    // gets its own first row.
                                    idoc = 0;
                                    foreach (var doc32 in dogovor.Documents)
                                    {
                                        set_DogovorIsp doc = doc32;
                                        // Documents with codes 2 to 5 are listed under item 4 by
                                        // their code_name, number and date.
                                        if (doc.code >= 2 && doc.code <= 5)
                                        {

                                            if (idoc == 0)
                                            {
                                                // The planned quantity is computed only for the
                                                // first matching document. okei is the first unit
                                                // name found among the purchase objects, and sumcol
                                                // sums col_tek over objects whose quantity is
                                                // defined; objects with col_tek 10 and 5 and unit шт
                                                // give "15/шт".
                                                string okei = "";
                                                double sumcol = 0;
                                                foreach (var objZak in dogovor.Zakupka.Objects)
                                                {
                                                    if (okei == "" && objZak.obj.okei != null) { okei = objZak.obj.okei.Name; }
                                                    if (!objZak.quantityUndefined) { sumcol = sumcol + objZak.col_tek; }
                                                }
                                                d3_format = 7;
                                                // Without any unit the plain numbers are passed, and
                                                // the string columns hold them as text without a
                                                // "/unit" suffix.
                                                if (okei == "")
                                                {
                                                    dt3.Rows.Add(@"4.",
                                                                 "Количество (объем) поставляемых товаров, оказываемых услуг, выполняемых работ по контракту (по отдельному этапу исполнения контракта) с указанием через символ '/' единиц измерения по ОКЕИ (в случае если объект закупки может быть количественно измерен)",
                                                                 sumcol,
                                                                 doc.kolich,
                                                                 doc.code_name + @" № " + doc.number + @" от " + doc.date.ToShortDateString(),
                                                                 "",
                                                                 "",
                                                                 d3_format);
                                                }
                                                else
                                                {
                                                    // With a unit, the first unit found is appended both
                                                    // to the planned total and to this document's
                                                    // kolich.
                                                    dt3.Rows.Add(@"4.",
                                                                 "Количество (объем) поставляемых товаров, оказываемых услуг, выполняемых работ по контракту (по отдельному этапу исполнения контракта) с указанием через символ '/' единиц измерения по ОКЕИ (в случае если объект закупки может быть количественно измерен)",
                                                                 sumcol.ToString() + "/" + okei,
                                                                 doc.kolich.ToString() + "/" + okei,
                                                                 doc.code_name + @" № " + doc.number + @" от " + doc.date.ToShortDateString(),
                                                                 "",
                                                                 "",
                                                                 d3_format);
                                                }
                                            }
                                            else
                                            {
                                                d3_format = 4;
                                                // Continuation rows leave the item number and
                                                // quantities empty and show only the document
                                                // reference.
                                                dt3.Rows.Add("", "", "", "", doc.code_name + @" № " + doc.number + @" от " + doc.date.ToShortDateString(), d1_5, d1_6, d3_format);
                                            }
                                            idoc++;
                                        }
                                    }
                                    d3_format = 3;
                                    d1_3 = "";
                                    d1_4 = "";
                                    // A zero advance leaves both amount cells empty; otherwise the
                                    // same amount goes into both.
                                    if (dogovor.Avans != 0) { d1_3 = dogovor.Avans.ToString(); d1_4 = dogovor.Avans.ToString(); }
                                    // Item 5 is always added, with sub-item labels 5.1 and 5.2
                                    // separated by line breaks inside one cell.
                                    dt3.Rows.Add(@"5.", "Авансовый платеж (если контрактом предусмотрена выплата аванса):\n5.1. размер в рублях\n5.2. дата перечисления", d1_3, d1_4, "", "", "", d3_format);

                                    ds.Tables.Add(dt3);


                                    //*************************************************************************
                                    //***   3   СВЕДЕНИЯ ОБ ИСПОЛНЕНИИ (ПРЕКРАЩЕНИИ ДЕЙСТВИЯ) КОНТРАКТА #2  ***
                                    //***       3.8   СВЕДЕНИЯ О ПРИМЕНЕНИИ К ПОСТАВЩИКУ (ПОДРЯДЧИКУ,            ***
                                    //***             ИСПОЛНИТЕЛЮ) МЕРЫ ОТВЕТСТВЕННОСТИ                       ***
                                    //*************************************************************************
                                    d4_format = 5;
                                    // This table has fixed labels, one row per kind of breach,
                                    // with every value column an empty string and format 5.
                                    d1_1 = "";
                                    d1_2 = "";
                                    d1_3 = "";
                                    d1_4 = "";
                                    d1_5 = "";
                                    d1_6 = "";
                                    d2_7 = "";
                                    d2_8 = "";
                                    d2_9 = "";
                                    dt4.Rows.Add("1.",
                                                 "Ненадлежащее исполнение и (или) неисполнение заказчиком обязательств, предусмотренных контрактом, за исключением нарушения сроков исполнения обязательств",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d4_format);
                                    dt4.Rows.Add("2.",
                                                 "Нарушение заказчиком сроков исполнения обязательств",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d4_format);
                                    dt4.Rows.Add("3.",
                                                 "Ненадлежащее исполнение и (или) неисполнение исполнителем обязательств, за исключением нарушений сроков исполнения обязательств, предусмотренных контрактом",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d4_format);
                                    dt4.Rows.Add("4.",
                                                 "Нарушение поставщиком (подрядчиком, исполнителем) сроков исполнения обязательств",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d4_format);
                                    // Five rows in total, all with identical empty value cells.
                                    dt4.Rows.Add("5.",
                                                 "Ненадлежащее исполнение обязательств банком, выдавшим исполнителю банковскую гарантию для целей обеспечения исполнения контракта",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d4_format);
                                    ds.Tables.Add(dt4);


                                    //*************************************************************************
                                    //***   4   СВЕДЕНИЯ ОБ ИЗМЕНЕНИЯХ И РАСТОРЖЕНИЯХ КОНТРАКТА               ***
                                    //*************************************************************************
                                    d5_format = 6;
                                    // The last section has two fixed rows, contract change and
                                    // contract termination, with empty value cells and format 6.
                                    d1_1 = "";
                                    d1_2 = "";
                                    d1_3 = "";
                                    d1_4 = "";
                                    d1_5 = "";
                                    d1_6 = "";
                                    d2_7 = "";
                                    d2_8 = "";
                                    d2_9 = "";
                                    dt5.Rows.Add("1.",
                                                 "Изменение контракта",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d5_format);
                                    dt5.Rows.Add("2.",
                                                 "Расторжение контракта",
                                                 d1_3,
                                                 d1_4,
                                                 d1_5,
                                                 d1_6,
                                                 d2_7,
                                                 d5_format);
                                    ds.Tables.Add(dt5);

                                    // Passes all five tables to the exporter, which writes them
                                    // using the template and the name set above; nosave and false
                                    // are its two flags.
                                    obj.ExportTablesToExcel(ds, nosave, false);

                                    // Disconnects before the using block disposes the session.
                                    ses.Disconnect();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception from loading the contract, building the tables or
                                // exporting is logged with its stack trace at debug level, and its
                                // message is shown.
                                _logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                                XtraMessageBox.Show(ex.Message);
                            }
                        } //договор
                    } // директория
                } //шаблон
            } //директория
        }

        /// <summary>
        /// Releases the designer components only when called with disposing true, then lets the
        /// base form release its own resources; on the finalizer path only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
