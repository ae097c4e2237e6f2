/*
 * Builds a procurement plan spreadsheet for one year from the Excel template Plan.xlt. It first
 * checks the template directory, the template file and the output directory, and shows a message
 * and returns if any is missing. Inside one XPO session it fills header cells 1–21 from the
 * organisation record and reads the plan rows for the organisation and year through an XPView. It
 * then assembles the output table tbl2 in this order: plan rows, funding records grouped by
 * special procurement type, per-KBK subtotals and one grand total, each tagged with a FormatLine
 * code. tbl2 goes to the Excel helper for export, and any exception is logged and shown to the
 * user.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Web.Services;
using log4net;
using DevExpress.Xpo;
using DevExpress.XtraSplashScreen;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Office.Interop;
using DevExpress.XtraEditors;
using DevExpress.Xpo.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Diagnostics;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars.Ribbon;

namespace DalvoTia
{
    public partial class Form1 : RibbonForm
    {
        /// <summary>
        /// god is the plan year as text. It is matched as a string against fin_god and converted
        /// with Convert.ToInt32 for the year+1, year+2 cells and the funding queries, so a
        /// non-numeric value throws inside the try block and ends up in the catch.
        /// </summary>
        private void Print_PlanZak(string god)
        {
            // The same template name is passed to the Excel helper's constructor and to SetName,
            // where it is paired with the output file name.
            string fl = "Plan.xlt";
            string srcFl = SOLRILIAGlobal.oApp.AppParam.TemplatesDir ;
            if (!Directory.Exists(srcFl))
            {
                XtraMessageBox.Show("Путь к директории с шаблонами не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The full template path is built only after the directory check, so a missing
            // directory and a missing file give different messages.
            srcFl = srcFl + "\\" + fl;
            if (!File.Exists(srcFl))
            {
                XtraMessageBox.Show("Путь к шаблону не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string dstDir = SOLRILIAGlobal.oApp.AppParam.OutDir;
            if (!Directory.Exists(dstDir))
            {
                XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                cls_MSExcel_VFP xls;
                // The application's work date is handed to the helper together with the template
                // name; the directory comes separately through SetPath.
                xls = new cls_MSExcel_VFP(fl, SOLRILIAGlobal.oApp.WorkDate);
                xls.SetPath(SOLRILIAGlobal.oApp.AppParam.TemplatesDir, dstDir);
                xls.SetEnebleNull(true, "");
                // The output name uses DateTime.Now in the current culture's short date format,
                // not the work date.
                xls.SetName(fl, "Plan Zakupok " + DateTime.Now.ToShortDateString() + ".xls");
                bool flagEnableWorkDate = true; // true - формировать файлы с именем и путём, соответвующими рабочей дате, false - с текущей
                // tbl stays an empty table with no rows if the view returns nothing, and the
                // plan-row loop below then adds no rows.
                DataTable tbl = new DataTable();

                // The using block disposes the session even when an exception jumps to the catch;
                // the explicit Disconnect at the end runs only on success.
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org org;
                    // org is the organisation bound to this session and is used only in query
                    // criteria; the header cells read the global SOLRILIAGlobal.oXpo.Org instead.
                    org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                    // Cells 1–3 hold the plan year and the two following years; for god "2024"
                    // they get "2024", 2025 and 2026.
                    xls.SetText(1, god);
                    xls.SetText(2, Convert.ToInt32(god) + 1);
                    xls.SetText(3, Convert.ToInt32(god) + 2);
                    // Cell 4 falls back to the short name only when FullName equals the empty
                    // string.
                    if (SOLRILIAGlobal.oXpo.Org.FullName != string.Empty) xls.SetText(4, SOLRILIAGlobal.oXpo.Org.FullName);
                    else xls.SetText(4, SOLRILIAGlobal.oXpo.Org.Name);
                    // Cell 5 takes the name of the legal-form reference and cell 15 takes its
                    // code, both blank when the reference is null.
                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) xls.SetText(5, SOLRILIAGlobal.oXpo.Org.OKOPFs.SingName);
                    else xls.SetText(5, "");
                    if (SOLRILIAGlobal.oXpo.Org.PPO != string.Empty) xls.SetText(6, SOLRILIAGlobal.oXpo.Org.PPO);
                    else xls.SetText(6, "");

                    // Cell 7 joins whichever of AdresU, Phone and AdresE are non-empty with ", ",
                    // in that order; for AdresU "A", Phone "" and AdresE "E" it becomes "A, E",
                    // and it is blank when all three are empty.
                    if (SOLRILIAGlobal.oXpo.Org.AdresU != string.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.Phone != string.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty)
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                            else
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone);
                        else
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty)
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                            else
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU);
                    else
                        if (SOLRILIAGlobal.oXpo.Org.Phone != string.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty)
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                            else
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.Phone);
                        else
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty)
                                xls.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresE);
                            else
                                xls.SetText(7, "");

                    if (SOLRILIAGlobal.oXpo.Org.NameUpoln != string.Empty) xls.SetText(8, SOLRILIAGlobal.oXpo.Org.NameUpoln);
                    else xls.SetText(8, "");
                    // Cell 9 follows the same pattern as cell 7 for AdresUpoln, PhoneUpoln and
                    // MailUpoln.
                    if (SOLRILIAGlobal.oXpo.Org.AdresUpoln != string.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != string.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty)
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                        else
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty)
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln);
                    else
                        if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != string.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty)
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                        else
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty)
                                xls.SetText(9, SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else
                                xls.SetText(9, "");

                    // Cell 10 is always written blank.
                    xls.SetText(10, "");

                    // Cell 11 gets today's date, not the work date.
                    xls.SetText(11, DateTime.Now.ToShortDateString());

                    if (SOLRILIAGlobal.oXpo.Org.OKPO != string.Empty) xls.SetText(12, SOLRILIAGlobal.oXpo.Org.OKPO);
                    else xls.SetText(12, "");

                    // INN is written as is, without the empty check used for the neighbouring
                    // cells.
                    xls.SetText(13, SOLRILIAGlobal.oXpo.Org.INN);
                    if (SOLRILIAGlobal.oXpo.Org.KPP != string.Empty) xls.SetText(14, SOLRILIAGlobal.oXpo.Org.KPP);
                    else xls.SetText(14, "");

                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) xls.SetText(15, SOLRILIAGlobal.oXpo.Org.OKOPFs.Kod);
                    else xls.SetText(15, "");

                    if (SOLRILIAGlobal.oXpo.Org.OKTMO != string.Empty) xls.SetText(16, SOLRILIAGlobal.oXpo.Org.OKTMO);
                    else xls.SetText(16, "");

                    if (SOLRILIAGlobal.oXpo.Org.OKPOUpoln != string.Empty) xls.SetText(17, SOLRILIAGlobal.oXpo.Org.OKPOUpoln);
                    else xls.SetText(17, "");

                    if (SOLRILIAGlobal.oXpo.Org.OKTMOUpoln != string.Empty) xls.SetText(18, SOLRILIAGlobal.oXpo.Org.OKTMOUpoln);
                    else xls.SetText(18, "");

                    // Cell 19 is blanked here and overwritten below with the change number once
                    // the queries have run.
                    xls.SetText(19, "");

                    // Cell 20 joins RukFIO and RukDolg with ", " and uses whichever one is
                    // non-empty when the other is empty.
                    if (SOLRILIAGlobal.oXpo.Org.RukFIO != string.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty)
                            xls.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO + ", " + SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else
                            xls.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO);
                    else
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty)
                            xls.SetText(20, SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else
                            xls.SetText(20, "");

                    // Cell 21 holds the surname with initials, for example F "Surname", I "Name",
                    // O "Patronymic" gives "Surname N. P."; if O is empty the second initial is
                    // dropped. Because the else belongs to the innermost if, nothing is written to
                    // cell 21 when IspolF or IspolI is empty.
                    if (SOLRILIAGlobal.oXpo.Org.IspolF != string.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.IspolI != string.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.IspolO != string.Empty)
                                xls.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + " " + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ". " + SOLRILIAGlobal.oXpo.Org.IspolO.Trim().Substring(0, 1) + ".");
                            else
                                xls.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + " " + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ".");


                    // Both criteria are combined with And into operatorBase00, which the plan
                    // collection and the XPView share, so both see the same plan rows for this
                    // organisation and year.
                    BinaryOperator binaryOperatorFin_god = new BinaryOperator("fin_god", god);
                    BinaryOperator binaryOperatorOrg = new BinaryOperator("org", org.Oid);
                    GroupOperator operatorBase00 = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[] { binaryOperatorOrg, binaryOperatorFin_god });

                    int numIzm = 0;

                    // shps is used twice: its first element gives the change number, and later
                    // every row's procurement KBK payments are added into the KBK buckets.
                    XPCollection<set_PlanZak> shps = new XPCollection<set_PlanZak>(ses,operatorBase00,new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    // Here the year is compared as an integer, while fin_god above is compared
                    // with the year string.
                    XPCollection<set_FinancesPZ> shp2 = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(god)), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    // The change number is the num_izm of the first plan row and of the first
                    // funding record in ascending order. The larger of the two goes into cell 19.
                    // If there are no funding records, the plan value is used (0 with no plan rows).
                    if (shps.Count > 0) numIzm = shps[0].num_izm;
                    if (shp2.Count > 0)
                        if (shp2[0].num_izm > numIzm)
                            numIzm = shp2[0].num_izm;

                    xls.SetText(19, numIzm.ToString());

                    XPView view = null;
                    // The view flattens each plan row and its referenced procurement into named
                    // columns. Sorting on idkz puts the output rows in procurement-code order.
                    view = new XPView(ses, typeof(set_PlanZak));
                    if (view != null)
                    {
                        view.Criteria = operatorBase00;
                        view.AddProperty("Oid", "[Oid]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("idkz", "[zakupka.code.ikz]", true, true, DevExpress.Xpo.SortDirection.Ascending);
                        view.AddProperty("merop", "[merop]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("rez_merop", "[rez_merop]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("zakupka.name", "[zakupka.name]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("zakupka.type", "[zakupka.type.index]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("zakupka.usl", "[zakupka.usl]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("zakupka.usl.index", "[zakupka.usl.index]", true, true, DevExpress.Xpo.SortDirection.None);
                        // fin_obes_vsego is calculated in the view as the sum of the current-year,
                        // next-year, year-after and later-year amounts.
                        view.AddProperty("fin_obes_vsego", CriteriaOperator.Parse("fin_obes_tek+fin_obes_1god+fin_obes_2god+fin_obes_posled"), true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("pl_god_razm", "[pl_god_razm]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fin_obes_tek", "[fin_obes_tek]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fin_obes_1god", "[fin_obes_1god]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fin_obes_2god", "[fin_obes_2god]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fin_obes_posled", "[fin_obes_posled]", true, true, DevExpress.Xpo.SortDirection.None);
                        // sroki shows the first 10 characters of each date string: "beg - end"
                        // when both dates are set, only the date that is set when just one of them
                        // is set, and '' when neither is.
                        view.AddProperty("sroki", CriteriaOperator.Parse("iif(beg_date==null or IsNullOrEmpty(ToStr(beg_date)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),'',Substring(ToStr(end_date),0,10)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),Substring(ToStr(beg_date),0,10),Substring(ToStr(beg_date),0,10)+' - '+Substring(ToStr(end_date),0,10)))"), true, true, DevExpress.Xpo.SortDirection.None);
                        // period and obosnovanie_spr resolve to the referenced object's name, or
                        // '' when there is no reference, so the casts to string in the loop get a
                        // value.
                        view.AddProperty("period", CriteriaOperator.Parse("iif(IsNullOrEmpty(period),'',period.name)"), true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fl_dop_info", "[fl_dop_info]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("fl_ob_obs", "[fl_ob_obs]", true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("obosnovanie_spr", CriteriaOperator.Parse("iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name)"), true, true, DevExpress.Xpo.SortDirection.None);
                        view.AddProperty("obosnovanie_izm", "[obosnovanie_izm]", true, true, DevExpress.Xpo.SortDirection.None);

                        // The helper is called only when the view has rows; otherwise tbl keeps
                        // its empty schema.
                        if (view.Count > 0)
                        {
                            tbl = SOLRILIAGlobal.oXpo.XPViewToDataTable(view);
                        }
                    }

                    DataTable tbl2 = new DataTable();

                    string Col1 = "";
                    string Col2 = "";
                    string Col3 = "";
                    string Col4 = "";
                    string Col5 = "";
                    string Col6 = "";
                    string Col10 = "";
                    string Col11 = "";
                    string Col12 = "";
                    string Col13 = "";

                    // sum1–sum5 hold one output row's amounts in thousands (total, current year,
                    // year+1, year+2, later years). sumI1–sumI5 accumulate amounts across rows.
                    double sum1 = 0, sum2 = 0, sum3 = 0, sum4 = 0, sum5 = 0;
                    double sumI1 = 0, sumI2 = 0, sumI3 = 0, sumI4 = 0, sumI5 = 0;
                    int formatLine = 0;
                    // tbl2 has 15 display fields plus FormatLine. Fields 7–11 are the five amount
                    // columns and the rest are text. FormatLine marks the row kind: 1 plan row, 5
                    // special-type header, 6 funding record under it, 3 KBK subtotal, 4 grand
                    // total.
                    tbl2.Columns.Add("Field1", typeof(string));
                    tbl2.Columns.Add("Field2", typeof(string));
                    tbl2.Columns.Add("Field3", typeof(string));
                    tbl2.Columns.Add("Field4", typeof(string));
                    tbl2.Columns.Add("Field5", typeof(string));
                    tbl2.Columns.Add("Field6", typeof(string));
                    tbl2.Columns.Add("Field7", typeof(double));
                    tbl2.Columns.Add("Field8", typeof(double));
                    tbl2.Columns.Add("Field9", typeof(double));
                    tbl2.Columns.Add("Field10", typeof(double));
                    tbl2.Columns.Add("Field11", typeof(double));
                    tbl2.Columns.Add("Field12", typeof(string));
                    tbl2.Columns.Add("Field13", typeof(string));
                    tbl2.Columns.Add("Field14", typeof(string));
                    tbl2.Columns.Add("Field15", typeof(string));
                    tbl2.Columns.Add("FormatLine", typeof(int));

                    sumI1 = 0;
                    sumI2 = 0;
                    sumI3 = 0;
                    sumI4 = 0;
                    sumI5 = 0;
                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        // Col1 is the 1-based running number of the plan row.
                        Col1 = (i + 1).ToString();
                        // The dots are removed from the code, the 0-based characters 26–28 are
                        // replaced by "000", and characters 29–35 are kept, so the result always
                        // has 36 characters. A code shorter than 36 characters after removing dots
                        // makes Substring throw, which goes to the catch.
                        string idkz = ((string)tbl.Rows[i]["idkz"]).Replace(".", "");
                        Col2 = idkz.Substring(0, 26) + "000" + idkz.Substring(29, 7);
                        // These columns are assigned only when the source is not DBNull, so they
                        // are reset for each row to keep the previous row's text from carrying
                        // over.
                        Col3 = ""; Col4 = ""; Col6 = ""; Col13 = "";
                        if (tbl.Rows[i]["merop"] != DBNull.Value) Col3 = (string)tbl.Rows[i]["merop"];
                        if (tbl.Rows[i]["rez_merop"] != DBNull.Value) Col4 = (string)tbl.Rows[i]["rez_merop"];
                        Col5 = (string)tbl.Rows[i]["zakupka.name"];
                        if (tbl.Rows[i]["pl_god_razm"] != DBNull.Value) Col6 = tbl.Rows[i]["pl_god_razm"].ToString();
                        // Amounts are shown in thousands; 1 500 000 becomes 1500.
                        sum1 = (double)tbl.Rows[i]["fin_obes_vsego"] / 1000.0;
                        sum2 = (double)tbl.Rows[i]["fin_obes_tek"] / 1000.0;
                        sum3 = (double)tbl.Rows[i]["fin_obes_1god"] / 1000.0;
                        sum4 = (double)tbl.Rows[i]["fin_obes_2god"] / 1000.0;
                        sum5 = (double)tbl.Rows[i]["fin_obes_posled"] / 1000.0;

                        // Col10 puts the date range and the period name on two lines of the cell;
                        // with no range, the cell starts with the line break.
                        if (tbl.Rows[i]["sroki"] != DBNull.Value)
                            Col10 = (string)tbl.Rows[i]["sroki"] + "\n" + (string)tbl.Rows[i]["period"];
                        else
                            Col10 = "\n" + (string)tbl.Rows[i]["period"];

                        // The two flags are cast directly to bool and written as "Да" or "Нет".
                        if ((bool)tbl.Rows[i]["fl_dop_info"]) Col11 = "Да"; else Col11 = "Нет";
                        if ((bool)tbl.Rows[i]["fl_ob_obs"]) Col12 = "Да"; else Col12 = "Нет";
                        // Col13 joins the reference justification and the change justification
                        // with "; ", and uses just one of them when the other is empty.
                        if (tbl.Rows[i]["obosnovanie_spr"] != DBNull.Value) if (!string.IsNullOrEmpty(tbl.Rows[i]["obosnovanie_spr"].ToString())) Col13 = (string)tbl.Rows[i]["obosnovanie_spr"];
                        if (tbl.Rows[i]["obosnovanie_izm"] != DBNull.Value) if (!string.IsNullOrEmpty(tbl.Rows[i]["obosnovanie_izm"].ToString())) if (Col13 != "") Col13 = Col13 + "; " + (string)tbl.Rows[i]["obosnovanie_izm"]; else Col13 = (string)tbl.Rows[i]["obosnovanie_izm"];

                        // These per-row accumulations do not reach the grand total: sumI2–sumI5
                        // are reset below, and the total is built from the KBK subtotals.
                        sumI1 += sum1;
                        sumI2 += sum2;
                        sumI3 += sum3;
                        sumI4 += sum4;
                        sumI5 += sum5;
                        formatLine = 1;
                        tbl2.Rows.Add(Col1, Col2, Col3, Col4, Col5, Col6, sum1, sum2, sum3, sum4, sum5, Col10, Col11, Col12, Col13, formatLine);
                    }

                    // Everything is cleared so the header rows for special types and the subtotal
                    // rows start with blank text and zero amounts.
                    Col1 = "";
                    Col2 = "";
                    Col3 = "";
                    Col4 = "";
                    Col5 = "";
                    Col6 = "";
                    Col10 = "";
                    Col11 = "";
                    Col12 = "";
                    Col13 = "";
                    sum1 = 0; sum2 = 0; sum3 = 0; sum4 = 0; sum5 = 0;

                    // Only special procurement types where actual is true and pg is false get a
                    // block in the output.
                    XPCollection<set_SpecialZak> shps2 = new XPCollection<set_SpecialZak>(ses, CriteriaOperator.Parse("actual and !pg"));
                    foreach (set_SpecialZak shp3 in shps2)
                    {
                        // The funding records are filtered by organisation, year and this type; a
                        // type with no records adds no rows at all.
                        XPCollection<set_FinancesPZ> shp4 = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==? and type==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses), Convert.ToInt32(god), shp3));
                        if (shp4.Count > 0)
                        {
                            // The header row carries the type name in the first column, and all of
                            // its amount columns are zero.
                            formatLine = 5;
                            tbl2.Rows.Add(shp3.name, Col2, Col3, Col4, Col5, Col6, sum1, 0.0, sum3, sum4, sum5, Col10, Col11, Col12, Col13, formatLine);
                            formatLine = 6;
                            // Each funding record becomes one row with its ikz and its amount in
                            // thousands in the current-year column only. These rows are not added
                            // to any total.
                            foreach (set_FinancesPZ shp in shp4)
                            {
                                sum2 = 0;
                                Col2 = shp.ikz;
                                sum2 = shp.amount / 1000.0;
                                tbl2.Rows.Add(Col1, Col2, Col3, Col4, Col5, Col6, sum1, sum2, sum3, sum4, sum5, Col10, Col11, Col12, Col13, formatLine);
                            }
                        }
                    }

                    // From here on, the grand-total accumulators collect only the KBK subtotals
                    // emitted in the loop below.
                    sumI2 = 0;
                    sumI3 = 0;
                    sumI4 = 0;
                    sumI5 = 0;
                    sum1 = 0; sum2 = 0; sum3 = 0; sum4 = 0; sum5 = 0;

                    // This query takes all funding records of the organisation for the year, with
                    // no type filter, and feeds the KBK buckets.
                    XPCollection<set_FinancesPZ> shp1 = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(god)));

                    // tbl3 holds one bucket per KBK string, with raw (not yet divided) amounts for
                    // the current year (sum), next year (sum1), the year after (sum2) and later
                    // years (sum3). fl marks buckets already written to tbl2.
                    DataTable tbl3 = new DataTable();
                    tbl3.Columns.Add("kbk", typeof(string));
                    tbl3.Columns.Add("sum", typeof(double));
                    tbl3.Columns.Add("sum1", typeof(double));
                    tbl3.Columns.Add("sum2", typeof(double));
                    tbl3.Columns.Add("sum3", typeof(double));
                    tbl3.Columns.Add("fl", typeof(bool));
                    foreach (set_FinancesPZ shp in shp1)
                    {
                        string kbk = "";
                        // The KBK key concatenates four codes. Records without a KBK give "", and
                        // those records are skipped.
                        if (shp.kbk != null) kbk = shp.kbk.ved.Kod + shp.kbk.rasd.Kod + shp.kbk.csr.Kod + shp.kbk.vid.Kod;
                        if (kbk != "")
                        {
                            bool notFound = true;
                            // A linear search merges records that share a key: records with
                            // amounts 100 and 50 under the same KBK leave one bucket with sum 150.
                            for (int ind = 0; ind < tbl3.Rows.Count; ind++)
                            {
                                if ((string)tbl3.Rows[ind]["kbk"] == kbk)
                                {
                                    tbl3.Rows[ind]["sum"] = (double)tbl3.Rows[ind]["sum"] + shp.amount;
                                    tbl3.Rows[ind]["sum1"] = (double)tbl3.Rows[ind]["sum1"] + shp.amount1;
                                    tbl3.Rows[ind]["sum2"] = (double)tbl3.Rows[ind]["sum2"] + shp.amount2;
                                    tbl3.Rows[ind]["sum3"] = (double)tbl3.Rows[ind]["sum3"] + shp.amount_posl;
                                    notFound = false;
                                    break;
                                }
                            }
                            if (notFound)
                            {
                                tbl3.Rows.Add(kbk, shp.amount, shp.amount1, shp.amount2, shp.amount_posl, false);
                            }
                        }
                    }
                    // The plan rows' procurement KBK payments go into the same buckets, so a
                    // subtotal covers both funding records and plan payments.
                    foreach (set_PlanZak shp in shps)
                    {
                        string kbk = "";
                        foreach (set_KbkPayments shp5 in shp.zakupka.KBKs)
                        {
                            kbk = shp5.kbk.ved.Kod + shp5.kbk.rasd.Kod + shp5.kbk.csr.Kod + shp5.kbk.vid.Kod;
                            if (kbk != "")
                            {
                                bool notFound = true;
                                for (int ind = 0; ind < tbl3.Rows.Count; ind++)
                                {
                                    if ((string)tbl3.Rows[ind]["kbk"] == kbk)
                                    {
                                        tbl3.Rows[ind]["sum"] = (double)tbl3.Rows[ind]["sum"] + shp5.fin;
                                        tbl3.Rows[ind]["sum1"] = (double)tbl3.Rows[ind]["sum1"] + shp5.fin1;
                                        tbl3.Rows[ind]["sum2"] = (double)tbl3.Rows[ind]["sum2"] + shp5.fin2;
                                        tbl3.Rows[ind]["sum3"] = (double)tbl3.Rows[ind]["sum3"] + shp5.fin_posl;
                                        notFound = false;
                                        break;
                                    }
                                }
                                if (notFound)
                                {
                                    tbl3.Rows.Add(kbk, shp5.fin, shp5.fin1, shp5.fin2, shp5.fin_posl, false);
                                }
                            }
                        }
                    }
                    sum1 = 0;
                    sum2 = 0;
                    sum3 = 0;
                    sum4 = 0;
                    sum5 = 0;
                    // Each bucket is written once as a subtotal row, and fl is set so the bucket
                    // is not written again.
                    for (int ind = 0; ind < tbl3.Rows.Count; ind++)
                    {
                        if (!(bool)tbl3.Rows[ind]["fl"])
                        {
                            // The row total is the sum of the four periods, then divided by 1000;
                            // for example 1 000 000 + 500 000 + 0 + 0 gives 1500.
                            sum1 = (double)tbl3.Rows[ind]["sum"] + (double)tbl3.Rows[ind]["sum1"] + (double)tbl3.Rows[ind]["sum2"] + (double)tbl3.Rows[ind]["sum3"];
                            sum2 = (double)tbl3.Rows[ind]["sum"];
                            sum3 = (double)tbl3.Rows[ind]["sum1"];
                            sum4 = (double)tbl3.Rows[ind]["sum2"];
                            sum5 = (double)tbl3.Rows[ind]["sum3"];
                            tbl3.Rows[ind]["fl"] = true;
                            sum1 /= 1000.0;
                            sum2 /= 1000.0;
                            sum3 /= 1000.0;
                            sum4 /= 1000.0;
                            sum5 /= 1000.0;
                            sumI2 += sum2;
                            sumI3 += sum3;
                            sumI4 += sum4;
                            sumI5 += sum5;
                            formatLine = 3;
                            Col2 = "";
                            // The subtotal's first column names the KBK. The other text columns
                            // are still blank from the clearing above.
                            tbl2.Rows.Add("Итого по КБК: " + tbl3.Rows[ind]["kbk"].ToString(), Col2, Col3, Col4, Col5, Col6, sum1, sum2, sum3, sum4, sum5, Col10, Col11, Col12, Col13, formatLine);
                        }
                    }

                    Col1 = "Итого объем финансового обеспечения, предусмотренного на заключение контрактов";
                    // The grand total adds up the subtotal columns; subtotals of 1500 and 500 in
                    // the current year give 2000 in Field8, and Field7 is the sum of the four
                    // period totals.
                    sum1 = sumI2 + sumI3 + sumI4 + sumI5;
                    sum2 = sumI2;
                    sum3 = sumI3;
                    sum4 = sumI4;
                    sum5 = sumI5;
                    formatLine = 4;
                    tbl2.Rows.Add(Col1, Col2, Col3, Col4, Col5, Col6, sum1, sum2, sum3, sum4, sum5, Col10, Col11, Col12, Col13, formatLine);

                    // The helper writes tbl2 into the template. flagEnableWorkDate is passed
                    // through to decide whether the output name and path follow the work date.
                    xls.ExportToExcel(tbl2, flagEnableWorkDate, false);
                    xls = null;
                    // Disconnect runs only on the success path, before the using block disposes
                    // the session.
                    ses.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged at Debug level, and only the message is
                // shown to the user. No file is produced when this happens.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
                return;
            }
        }
    }
}
