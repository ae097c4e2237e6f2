/*
 * Builds the yearly procurement schedule report for the current organization and exports it to
 * Excel through a template. Print_PlanGrafik first checks the template and output locations, then
 * fills numbered header slots of cls_MSExcel_VFP from the organization record. It then reads plan
 * rows, finance rows and purchases through one XPO session. Plan rows are flattened into a
 * DataTable by an XPView, and each one becomes a purchase line followed by lines for its objects;
 * lines for special articles, per-KBK totals and grand totals come after. A FormatLine code on
 * every row marks its kind, and the finished table is passed to ExportToExcel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid;
namespace DalvoTia
{
	public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
	{
        /// <summary>
        /// формирование план-графика
        /// </summary>
        internal void Print_PlanGrafik(string god, string name = "")
        {
            // god is the financial year as text. It is compared to fin_god as a string and parsed
            // with Convert.ToInt32 for the finance queries, so it must hold an integer; otherwise
            // the parse throws inside the try and is shown in a message box. A non-empty name
            // replaces the default output file name.
            string templ = "Plan-Grafik.xlt";           
            string templateDir = SOLRILIAGlobal.oApp.AppParam.TemplatesDir;
            // Each of the three checks below shows a message and returns before the exporter is
            // created, so nothing is exported when the template directory, the template file or
            // the output directory is missing.
            if (!System.IO.Directory.Exists(templateDir))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с шаблонами не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            string template = templateDir + @"\" + templ;
            if (!System.IO.File.Exists(template))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к шаблону не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            string outputDir = SOLRILIAGlobal.oApp.AppParam.OutDir;
            if (!System.IO.Directory.Exists(outputDir))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории вывода не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Every failure from here on, including database and Excel errors, is caught at the
            // end, logged at debug level with its stack trace and shown to the user.
            try
            {
                // The exporter gets the template name and the work date, then both directories.
                // SetName pairs the template with the output file name, which is 'Plan-Grafik
                // Zakupok ' plus today's short date and '.xls' when name is empty.
                cls_MSExcel_VFP Print;
                Print = new cls_MSExcel_VFP(templ, SOLRILIAGlobal.oApp.WorkDate);
                Print.SetPath(templateDir, outputDir);
                Print.SetEnebleNull(true, "");
                Print.SetName(templ, name != "" ? name : "Plan-Grafik Zakupok " + DateTime.Now.ToShortDateString() + ".xls");

                // Print_vid is passed unchanged to ExportToExcel as its second argument.
                bool Print_vid = true;

                // dt starts empty so that, when the view finds no plan rows, the row loop below
                // simply does not run.
                DataTable dt = new DataTable();
                // One session serves every query and object lookup in the report. It is
                // disconnected explicitly after the export and disposed by the using block.
                using (Session Sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // Header slots 1 to 20 are always written, with optional fields falling back
                    // to an empty string. Slot 1 gets the year, and slot 2 gets the full name or,
                    // if that is empty, the short name.
                    Print.SetText(1, god);
                    if (SOLRILIAGlobal.oXpo.Org.FullName != string.Empty) Print.SetText(2, SOLRILIAGlobal.oXpo.Org.FullName);
                    else Print.SetText(2, SOLRILIAGlobal.oXpo.Org.Name);
                    // OKOPFs is a reference that may be null. Its SingName goes to slot 3 here and
                    // its Kod to slot 14 below, and both slots are blank when it is missing.
                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) Print.SetText(3, SOLRILIAGlobal.oXpo.Org.OKOPFs.SingName);
                    else Print.SetText(3, "");
                    if (SOLRILIAGlobal.oXpo.Org.PPO != string.Empty) Print.SetText(4, SOLRILIAGlobal.oXpo.Org.PPO);
                    else Print.SetText(4, "");
                    // Slot 5 joins whichever of AdresU, Phone and AdresE are non-empty, in that
                    // order, with ', '. For example, AdresU 'A', an empty Phone and AdresE 'C'
                    // give 'A, C', and all three empty give ''.
                    if (SOLRILIAGlobal.oXpo.Org.AdresU != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.Phone != string.Empty)
                        {
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty) Print.SetText(5, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                            else Print.SetText(5, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone);
                        }
                        else if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty) Print.SetText(5, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                        else Print.SetText(5, SOLRILIAGlobal.oXpo.Org.AdresU);
                    }
                    else if (SOLRILIAGlobal.oXpo.Org.Phone != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty) Print.SetText(5, SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                        else Print.SetText(5, SOLRILIAGlobal.oXpo.Org.Phone);
                    }
                    else if (SOLRILIAGlobal.oXpo.Org.AdresE != string.Empty) Print.SetText(5, SOLRILIAGlobal.oXpo.Org.AdresE);
                    else Print.SetText(5, "");
                    if (SOLRILIAGlobal.oXpo.Org.NameUpoln != string.Empty) Print.SetText(6, SOLRILIAGlobal.oXpo.Org.NameUpoln);
                    else Print.SetText(6, "");
                    // Slot 7 applies the same joining rule to AdresUpoln, PhoneUpoln and
                    // MailUpoln.
                    if (SOLRILIAGlobal.oXpo.Org.AdresUpoln != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != string.Empty)
                        {
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty) Print.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else Print.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                        }
                        else if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty) Print.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                        else Print.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresUpoln);
                    }
                    else if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty) Print.SetText(7, SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                        else Print.SetText(7, SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                    }
                    else if (SOLRILIAGlobal.oXpo.Org.MailUpoln != string.Empty) Print.SetText(7, SOLRILIAGlobal.oXpo.Org.MailUpoln);
                    else Print.SetText(7, "");
                    // Slots 8, 9, 10 and 16 are always blank. Slots 18 and 19 are cleared here and
                    // overwritten later from the change data once the plan and finance rows have
                    // been read.
                    Print.SetText(8, "");
                    Print.SetText(9, "");
                    Print.SetText(10, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKPO != string.Empty) Print.SetText(11, SOLRILIAGlobal.oXpo.Org.OKPO);
                    else Print.SetText(11, "");
                    // INN goes to slot 12 as is, without the empty-string fallback used for the
                    // other codes.
                    Print.SetText(12, SOLRILIAGlobal.oXpo.Org.INN);
                    if (SOLRILIAGlobal.oXpo.Org.KPP != string.Empty) Print.SetText(13, SOLRILIAGlobal.oXpo.Org.KPP);
                    else Print.SetText(13, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) Print.SetText(14, SOLRILIAGlobal.oXpo.Org.OKOPFs.Kod);
                    else Print.SetText(14, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKTMO != string.Empty) Print.SetText(15, SOLRILIAGlobal.oXpo.Org.OKTMO);
                    else Print.SetText(15, "");
                    Print.SetText(16, "");
                    // Slot 15 takes OKTMO and slot 17 takes OKTMOUpoln, each blank when empty.
                    if (SOLRILIAGlobal.oXpo.Org.OKTMOUpoln != string.Empty) Print.SetText(17, SOLRILIAGlobal.oXpo.Org.OKTMOUpoln);
                    else Print.SetText(17, "");
                    Print.SetText(18, "");
                    Print.SetText(19, "");
                    // Slot 20 joins RukFIO and RukDolg with ', ' when both are present; otherwise
                    // it uses whichever one is non-empty.
                    if (SOLRILIAGlobal.oXpo.Org.RukFIO != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty) Print.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO + ", " + SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else Print.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO);
                    }
                    else if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty) Print.SetText(20, SOLRILIAGlobal.oXpo.Org.RukDolg);
                    else Print.SetText(20, "");
                    // Slot 21 is written only when both IspolF and IspolI are non-empty. It holds
                    // the surname followed by initials taken from the first character of the
                    // trimmed IspolI and IspolO. For example, 'X', ' Yy' and 'Zz' give 'X Y. Z.',
                    // and with IspolO empty the result is 'X Y.'. In every other case slot 21 is
                    // not set at all.
                    if (SOLRILIAGlobal.oXpo.Org.IspolF != string.Empty && SOLRILIAGlobal.oXpo.Org.IspolI != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.IspolO != string.Empty)
                            Print.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + " " + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ". " + SOLRILIAGlobal.oXpo.Org.IspolO.Trim().Substring(0, 1) + ".");
                        else
                            Print.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + " " + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ".");
                    }

                    // The organization is fetched through Sess, the session in which all the
                    // following queries and criteria run.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(Sess);
                    // BinaryOperator with two arguments tests equality, so filter keeps plan rows
                    // whose fin_god equals the year string and whose org equals this
                    // organization's Oid. The same filter is reused by the view below.
                    CriteriaOperator filter1 = new BinaryOperator("fin_god", god);
                    CriteriaOperator filter2 = new BinaryOperator("org", org.Oid);
                    CriteriaOperator filter = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[] { filter2, filter1 });
                    // last_izm becomes the highest num_izm across plan rows and finance rows (0 if
                    // there are none). last_izm_sum becomes the total of their pl_fin_god and
                    // amount values.
                    int last_izm = 0;
                    double last_izm_sum = 0;
                    XPCollection<set_PlanGrafikZak> pg = new XPCollection<set_PlanGrafikZak>(Sess, filter);
                    // Finance rows are matched on the numeric year, while plan rows and purchases
                    // compare fin_god with the year string.
                    XPCollection<set_FinancesPG> fpg = new XPCollection<set_FinancesPG>(Sess, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(god)));
                    foreach (set_PlanGrafikZak pg_row in pg)
                    {
                        if (pg_row.num_izm > last_izm) last_izm = pg_row.num_izm;
                        last_izm_sum += pg_row.pl_fin_god;
                    }
                    foreach (set_FinancesPG fpg_row in fpg)
                    {
                        if (fpg_row.num_izm > last_izm) last_izm = fpg_row.num_izm;
                        last_izm_sum += fpg_row.amount;
                    }
                    // zzz holds the organization's purchases for the year that are linked to a
                    // plan, either through planGrafikZak or through a non-empty PGs collection. It
                    // is used only for the per-KBK totals.
                    XPCollection<set_Zakupka> zzz = new XPCollection<set_Zakupka>(Sess, CriteriaOperator.Parse("org==? and fin_god==? and (!isnullorempty(planGrafikZak) or PGs.Count!=0)", org, god));



                    // Slot 18 gets the highest change number, and slot 19 gets the year total in
                    // thousands rounded to 2 decimals. For example, amounts of 1,500,000 and
                    // 250,000 give 1750.
                    Print.SetText(18, last_izm.ToString());
                    Print.SetText(19, Math.Round(last_izm_sum / 1000, 2).ToString());

                    // The view projects every column the purchase lines need, some as XPO criteria
                    // expressions. It sorts by the purchase code idkz, so purchase lines are
                    // numbered in code order.
                    XPView pzz = null;
                    pzz = new XPView(Sess, typeof(set_PlanGrafikZak));
                    if (pzz != null)
                    {
                        pzz.Criteria = filter;
                        pzz.AddProperty("Oid", "[Oid]", true, true, SortDirection.None);
                        pzz.AddProperty("idkz", "[zakupka.code.ikz]", true, true, SortDirection.Ascending);
                        pzz.AddProperty("num_in_pg", "[num_in_ikz]", true, true, SortDirection.None);
                        pzz.AddProperty("zakupka.name", "[zakupka.name]", true, true, SortDirection.None);
                        pzz.AddProperty("zakupka.type", "[zakupka.type.index]", true, true, SortDirection.None);
                        pzz.AddProperty("zakupka.usl", "[zakupka.usl]", true, true, SortDirection.None);
                        pzz.AddProperty("zakupka.usl.index", "[zakupka.usl.index]", true, true, SortDirection.None);
                        pzz.AddProperty("max_price", "[max_price]", true, true, SortDirection.None);
                        pzz.AddProperty("avans", "[avans]", true, true, SortDirection.None);
                        pzz.AddProperty("pl_fin_god", "[pl_fin_god]", true, true, SortDirection.None);
                        pzz.AddProperty("pl_1god", "[pl_1god]", true, true, SortDirection.None);
                        pzz.AddProperty("pl_2god", "[pl_2god]", true, true, SortDirection.None);
                        pzz.AddProperty("pl_posled", "[pl_posled]", true, true, SortDirection.None);
                        // sroki becomes sroki and period.name joined by '; ' when both exist,
                        // whichever one is present otherwise, or ''. The NewLine sits outside the
                        // quoted literal, so it only breaks the expression text and does not
                        // appear in the value.
                        pzz.AddProperty("sroki", CriteriaOperator.Parse("iif(IsNullOrEmpty(sroki),iif(IsNullOrEmpty(period.name),'',period.name),iif(IsNullOrEmpty(period.name),sroki,sroki+'; '+" + System.Environment.NewLine + "period.name))"), true, true, SortDirection.None);
                        pzz.AddProperty("razm_obes_zayavki", "[razm_obes_zayavki]", true, true, SortDirection.None);
                        pzz.AddProperty("razm_obes_kont", "[razm_obes_kont]", true, true, SortDirection.None);
                        // Both term columns are '' when month and year are both empty. Otherwise
                        // they read month, a space, year and ' г.'.
                        pzz.AddProperty("srok_nach_zak", CriteriaOperator.Parse("iif(IsNullOrEmpty(srok_nach_zak_mes) and IsNullOrEmpty(srok_nach_zak_god),'',srok_nach_zak_mes+' '+srok_nach_zak_god+' г.')"), true, true, SortDirection.None);
                        pzz.AddProperty("srok_isp_kont", CriteriaOperator.Parse("iif(IsNullOrEmpty(srok_isp_kont_mes) and IsNullOrEmpty(srok_isp_kont_god),'',srok_isp_kont_mes+' '+srok_isp_kont_god+' г.')"), true, true, SortDirection.None);
                        pzz.AddProperty("zakupka.type.name", "[zakupka.type.name]", true, true, SortDirection.None);
                        pzz.AddProperty("preferenses", "[preferenses]", true, true, SortDirection.None);
                        pzz.AddProperty("national", "[national]", true, true, SortDirection.None);
                        pzz.AddProperty("dop_treb", "[dop_treb]", true, true, SortDirection.None);
                        pzz.AddProperty("sved_ob_obs", "[sved_ob_obs]", true, true, SortDirection.None);
                        pzz.AddProperty("bank_sopr", "[bank_sopr]", true, true, SortDirection.None);
                        // obosnovanie_spr is a reference; the view yields its name, or '' when it
                        // is not set.
                        pzz.AddProperty("obosnovanie_spr", CriteriaOperator.Parse("iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name)"), true, true, SortDirection.None);
                        pzz.AddProperty("obosnovanie_izm", "[obosnovanie_izm]", true, true, SortDirection.None);
                        pzz.AddProperty("upoln_organ", "[upoln_organ]", true, true, SortDirection.None);
                        pzz.AddProperty("org_sz", "[org_sz]", true, true, SortDirection.None);
                        // XPViewToDataTable runs only when the view has rows, so dt keeps no
                        // columns and no rows when there are none.
                        if (pzz.Count > 0)
                        {
                            dt = SOLRILIAGlobal.oXpo.XPViewToDataTable(pzz);
                        }
                    }

                    // dtprint mirrors the template layout: 32 data columns, Field1 to Field32,
                    // plus FormatLine. Rows are added positionally, so the order of the f_
                    // arguments in every Rows.Add call below must match these columns, with
                    // strings going to string columns and doubles to double columns.
                    DataTable dtprint = new DataTable();
                    string f_num_str = "";
                    string f_num_plan = "";
                    string f_kod_pol = "";
                    string f_kod_pred = "";
                    string f_kod_ei = "";
                    string f_ei = "";
                    string f_period = "";
                    string f_way = "";
                    string f_way_name = "";
                    string f_zak_type = "";
                    string f_pref = "";
                    string f_subjects = "";
                    string f_national = "";
                    string f_dop_treb = "";
                    string f_info_obes = "";
                    string f_bank_sopr = "";
                    string f_obosn_prav = "";
                    string f_uoff_org = "";
                    string f_org_sz = "";
                    double f_sum = 0;
                    double f_sum_year = 0;
                    double f_sum_year1 = 0;
                    double f_sum_year2 = 0;
                    double f_sum_year3 = 0;
                    double f_kol = 0;
                    double f_kol_year = 0;
                    double f_kol_year1 = 0;
                    double f_kol_year2 = 0;
                    double f_kol_year3 = 0;
                    double f_avans = 0;
                    double f_obes_zayavki = 0;
                    double f_obes_kont = 0;
                    int f_type = -1;
                    dtprint.Columns.Add("Field1", typeof(string));
                    dtprint.Columns.Add("Field2", typeof(string));
                    dtprint.Columns.Add("Field3", typeof(string));
                    dtprint.Columns.Add("Field4", typeof(string));
                    dtprint.Columns.Add("Field5", typeof(double));
                    dtprint.Columns.Add("Field6", typeof(double));
                    dtprint.Columns.Add("Field7", typeof(double));
                    dtprint.Columns.Add("Field8", typeof(double));
                    dtprint.Columns.Add("Field9", typeof(double));
                    dtprint.Columns.Add("Field10", typeof(double));
                    dtprint.Columns.Add("Field11", typeof(string));
                    dtprint.Columns.Add("Field12", typeof(string));
                    dtprint.Columns.Add("Field13", typeof(double));
                    dtprint.Columns.Add("Field14", typeof(double));
                    dtprint.Columns.Add("Field15", typeof(double));
                    dtprint.Columns.Add("Field16", typeof(double));
                    dtprint.Columns.Add("Field17", typeof(double));
                    dtprint.Columns.Add("Field18", typeof(string));
                    dtprint.Columns.Add("Field19", typeof(double));
                    dtprint.Columns.Add("Field20", typeof(double));
                    dtprint.Columns.Add("Field21", typeof(string));
                    dtprint.Columns.Add("Field22", typeof(string));
                    dtprint.Columns.Add("Field23", typeof(string));
                    dtprint.Columns.Add("Field24", typeof(string));
                    dtprint.Columns.Add("Field25", typeof(string));
                    dtprint.Columns.Add("Field26", typeof(string));
                    dtprint.Columns.Add("Field27", typeof(string));
                    dtprint.Columns.Add("Field28", typeof(string));
                    dtprint.Columns.Add("Field29", typeof(string));
                    dtprint.Columns.Add("Field30", typeof(string));
                    dtprint.Columns.Add("Field31", typeof(string));
                    dtprint.Columns.Add("Field32", typeof(string));
                    // f_type fills FormatLine: 1 is a purchase line, 2 an object line, 3 a KBK
                    // total, 4 the grand total, 5 a heading or breakdown line, and 6 a
                    // special-article finance line.
                    dtprint.Columns.Add("FormatLine", typeof(int));
                    // sum_all, sum_zapr_kot and sum_subjects accumulate raw amounts and are
                    // divided by 1000 only when the totals are printed. The sum_all_year values
                    // collect KBK totals that are already divided.
                    double sum_all = 0;
                    double sum_all_year = 0;
                    double sum_all_year1 = 0;
                    double sum_all_year2 = 0;
                    double sum_all_year3 = 0;
                    double sum_zapr_kot = 0;
                    double sum_subjects = 0;
                    int ttp = -1;
                    int ltp = -1;
                    // Each plan row yields one purchase line (type 1) followed by one line per
                    // object of its purchase (type 2). The sequence number in Field1 counts
                    // purchase lines only, starting at 1.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ttp = -1;
                        ltp = -1;
                        if (dt.Rows[i]["zakupka.type"] != DBNull.Value)
                        {
                            ttp = (int)dt.Rows[i]["zakupka.type"];
                        }
                        if (!string.IsNullOrEmpty(dt.Rows[i]["zakupka.usl"].ToString())) ltp = (int)dt.Rows[i]["zakupka.usl.index"];
                        f_num_str = (i + 1).ToString();
                        // The plan number is the purchase code with characters 26 to 28 replaced
                        // by num_in_pg and anything after character 35 dropped, so idkz is
                        // expected to be at least 36 characters long. For example, a 36-character
                        // code with num_in_pg '005' keeps its first 26 and last 7 characters with
                        // '005' between them. Without num_in_pg, the code is used as is.
                        if (dt.Rows[i]["idkz"] != DBNull.Value)
                        {
                            string zak = (string)dt.Rows[i]["idkz"];
                            if (dt.Rows[i]["num_in_pg"] != DBNull.Value)
                                f_num_plan = zak.Substring(0, 26) + (string)dt.Rows[i]["num_in_pg"] + zak.Substring(29, 7);
                            else
                                f_num_plan = (string)dt.Rows[i]["idkz"];
                        }
                        f_kod_pol = "";
                        f_kod_pred = "";
                        // Money values are printed in thousands: a max_price of 2,500,000 prints
                        // as 2500, while sum_all receives the undivided 2,500,000.
                        f_sum =  (double)(dt.Rows[i]["max_price"]) / 1000;
                        sum_all += (double)dt.Rows[i]["max_price"];
                        // avans is copied without division, unlike the other amounts on the line.
                        f_avans = (double)dt.Rows[i]["avans"];
                        f_sum_year = (double)dt.Rows[i]["pl_fin_god"] / 1000;
                        f_sum_year1 = (double)dt.Rows[i]["pl_1god"] / 1000;
                        f_sum_year2 = (double)dt.Rows[i]["pl_2god"] / 1000;
                        f_sum_year3 = (double)dt.Rows[i]["pl_posled"] / 1000;
                        f_ei = "";
                        f_kod_ei = "";
                        f_kol = 0;
                        f_kol_year = 0;
                        f_kol_year1 = 0;
                        f_kol_year2 = 0;
                        f_kol_year3 = 0;
                        f_period = (string)dt.Rows[i]["sroki"];
                        f_obes_zayavki = (double)dt.Rows[i]["razm_obes_zayavki"] / 1000;
                        f_obes_kont = (double)dt.Rows[i]["razm_obes_kont"] / 1000;
                        // f_way and f_way_name carry the srok_nach_zak and srok_isp_kont
                        // expressions into Field21 and Field22.
                        f_way = (string)dt.Rows[i]["srok_nach_zak"];
                        f_way_name = (string)dt.Rows[i]["srok_isp_kont"];
                        if (dt.Rows[i]["zakupka.type"] != DBNull.Value)
                        {
                            f_zak_type = (string)dt.Rows[i]["zakupka.type.name"];
                            // sum_zapr_kot collects max_price only for purchases whose type name
                            // is exactly 'Запрос котировок'. It feeds the first breakdown line
                            // after the grand total.
                            if (f_zak_type == "Запрос котировок") sum_zapr_kot += (double)dt.Rows[i]["max_price"];
                        }
                        // preferenses is read as a string of digit flags. A '1' or '2' anywhere
                        // sets Field24 to 'Да'. A '3' or '4' sets Field25 to 'Да' and adds
                        // max_price to sum_subjects. A null value gives 'Нет' for both, and '14',
                        // for example, sets both to 'Да'.
                        if (dt.Rows[i]["preferenses"] != DBNull.Value && (((string)dt.Rows[i]["preferenses"]).IndexOf("1") >= 0 || ((string)dt.Rows[i]["preferenses"]).IndexOf("2") >= 0))
                            f_pref = "Да";
                        else f_pref = "Нет";
                        if (dt.Rows[i]["preferenses"] != DBNull.Value && (((string)dt.Rows[i]["preferenses"]).IndexOf("3") >= 0 || ((string)dt.Rows[i]["preferenses"]).IndexOf("4") >= 0))
                        {
                            f_subjects = "Да";
                            sum_subjects += (double)dt.Rows[i]["max_price"];
                        }
                        else f_subjects = "Нет";
                        // The optional text columns are cleared first, so an empty or null value
                        // in this row never leaves the previous row's text behind.
                        f_national = "";
                        f_dop_treb = "";
                        f_info_obes = "";
                        f_bank_sopr = "";
                        f_obosn_prav = "";
                        f_uoff_org = "";
                        f_org_sz = "";
                        if (!string.IsNullOrEmpty(dt.Rows[i]["national"].ToString())) f_national = (string)dt.Rows[i]["national"];
                        if (!string.IsNullOrEmpty(dt.Rows[i]["dop_treb"].ToString())) f_dop_treb = (string)dt.Rows[i]["dop_treb"];
                        if (!string.IsNullOrEmpty(dt.Rows[i]["sved_ob_obs"].ToString())) f_info_obes = (string)dt.Rows[i]["sved_ob_obs"];
                        if (!string.IsNullOrEmpty(dt.Rows[i]["bank_sopr"].ToString())) f_bank_sopr = (string)dt.Rows[i]["bank_sopr"];
                        if (!string.IsNullOrEmpty(dt.Rows[i]["obosnovanie_spr"].ToString())) f_obosn_prav = (string)dt.Rows[i]["obosnovanie_spr"];
                        // Field30 joins the obosnovanie_spr name and obosnovanie_izm with '; '
                        // when both exist; for example, 'A' and 'B' give 'A; B'.
                        if (!string.IsNullOrEmpty(dt.Rows[i]["obosnovanie_izm"].ToString()))
                        {
                            if (f_obosn_prav != "") f_obosn_prav = f_obosn_prav + "; " + (string)dt.Rows[i]["obosnovanie_izm"];
                            else f_obosn_prav = (string)dt.Rows[i]["obosnovanie_izm"];
                        }
                        if (!string.IsNullOrEmpty(dt.Rows[i]["upoln_organ"].ToString())) f_uoff_org = (string)dt.Rows[i]["upoln_organ"];
                        if (!string.IsNullOrEmpty(dt.Rows[i]["org_sz"].ToString())) f_org_sz = (string)dt.Rows[i]["org_sz"];
                        f_type = 1;
                        // The purchase line is added before its object lines, so each purchase's
                        // objects appear directly under it.
                        dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                            f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                            f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                            f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                       
                       
                        // The plan object is loaded by the Oid read from the view to reach its
                        // purchase objects and per-object quantities, which the view does not
                        // carry.
                        set_PlanGrafikZak PGN = Sess.GetObjectByKey<set_PlanGrafikZak>(((int)dt.Rows[i]["Oid"]));
                        foreach (set_ObjZakupka objz in PGN.zakupka.Objects)
                        {
                            f_num_str = "";
                            f_num_plan = "";
                            f_kod_pol = objz.obj.name;
                            f_kod_pred = objz.obj.description;
                            f_sum = 0;
                            f_avans = 0;
                            f_sum_year = 0;
                            f_sum_year1 = 0;
                            f_sum_year2 = 0;
                            f_sum_year3 = 0;
                            // The OKEI code gets a leading apostrophe so that Excel treats it as
                            // text and keeps leading zeros. Both unit columns are blank when the
                            // object has no okei.
                            if (objz.obj.okei != null)
                            {
                                f_kod_ei = "'" + objz.obj.okei.Kod;
                                f_ei = objz.obj.okei.Name;
                            }
                            else
                            {
                                f_kod_ei = "";
                                f_ei = "";
                            }
                            // Quantities come from the first PGN.Objects entry whose id_obj equals
                            // the purchase object's Oid. The total is the sum of the four period
                            // quantities; for example, 10, 5, 5 and 0 give 20.
                            if (PGN.Objects != null)
                            {
                                foreach (set_ObjectsInfoPG o_i_p in PGN.Objects)
                                {
                                    if (objz.Oid == o_i_p.id_obj)
                                    {
                                        f_kol = o_i_p.kol_fin + o_i_p.kol_1 + o_i_p.kol_2 + o_i_p.kol_posled;
                                        f_kol_year = o_i_p.kol_fin;
                                        f_kol_year1 = o_i_p.kol_1;
                                        f_kol_year2 = o_i_p.kol_2;
                                        f_kol_year3 = o_i_p.kol_posled;
                                        break;
                                    }
                                }
                            }
                            // Object lines keep only the name, description, unit and quantity
                            // columns; every money column is zeroed and every other text column is
                            // blanked.
                            f_period = "";
                            f_obes_zayavki = 0;
                            f_obes_kont = 0;
                            f_way = "";
                            f_way_name = "";
                            f_zak_type = "";
                            f_pref = "";
                            f_subjects = "";
                            f_national = "";
                            f_dop_treb = "";
                            f_info_obes = "";
                            f_bank_sopr = "";
                            f_obosn_prav = "";
                            f_uoff_org = "";
                            f_org_sz = "";
                            f_type = 2;
                            dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                                f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                                f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                                f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                        }

                    }
                    // All f_ values are reset before the closing sections, so the later lines
                    // carry only the columns each one sets explicitly.
                    f_num_str = "";
                    f_num_plan = "";
                    f_kod_pol = "";
                    f_kod_pred = "";
                    f_ei = "";
                    f_kod_ei = "";
                    f_period = "";
                    f_way = "";
                    f_way_name = "";
                    f_zak_type = "";
                    f_pref = "";
                    f_subjects = "";
                    f_national = "";
                    f_dop_treb = "";
                    f_obosn_prav = "";
                    f_uoff_org = "";
                    f_org_sz = "";
                    f_info_obes = "";
                    f_bank_sopr = "";
                    f_sum = 0;
                    f_avans = 0;
                    f_sum_year = 0;
                    f_sum_year1 = 0;
                    f_sum_year2 = 0;
                    f_sum_year3 = 0;
                    f_kol = 0;
                    f_kol_year = 0;
                    f_kol_year1 = 0;
                    f_kol_year2 = 0;
                    f_kol_year3 = 0;
                    f_obes_zayavki = 0;
                    f_obes_kont = 0;
                    //////////////////////
                    // СПЕЦ СТАТЬИ
                    //////////////////////
                    XPCollection<set_SpecialZak> ssp = new XPCollection<set_SpecialZak>(Sess, CriteriaOperator.Parse("actual and pg"));
                    // Only special articles flagged actual and pg are considered. An article is
                    // printed only when it has finance rows for this organization and year: first
                    // a type 5 heading with its name, then one type 6 line per finance row.
                    foreach (set_SpecialZak sp in ssp)
                    {
                        XPCollection<set_FinancesPG> fsp = new XPCollection<set_FinancesPG>(Sess, CriteriaOperator.Parse("org==? and year==? and type==?", org, Convert.ToInt32(god), sp));
                        if (fsp.Count > 0)
                        {
                            f_type = 5;
                            // The heading passes literal zeros for the first two year columns; the
                            // other amounts are still zero from the reset above.
                            dtprint.Rows.Add(sp.name, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, 0d, 0d, f_sum_year2,
                                                f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                                f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                                f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                            f_type = 6;
                            // Each finance line shows its ikz in Field1 and its amount in
                            // thousands in Field7. The raw amount is also added to sum_all, so
                            // special articles count toward the grand total.
                            foreach (set_FinancesPG fin in fsp)
                            {
                                f_sum_year1 = 0;
                                f_num_str = fin.ikz;
                                f_sum_year = fin.amount / 1000;
                                sum_all += fin.amount;
                                dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                                    f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                                    f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                                    f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                            }
                        }
                    }
                    sum_all_year = 0;
                    sum_all_year1 = 0;
                    sum_all_year2 = 0;
                    sum_all_year3 = 0;
                    f_sum_year = 0;
                    f_sum_year1 = 0;
                    f_sum_year2 = 0;
                    f_sum_year3 = 0;
                    // kbk_table groups amounts by a KBK key formed by concatenating the ved, rasd,
                    // csr and vid codes. fl marks groups that have already been printed.
                    DataTable kbk_table = new DataTable();
                    kbk_table.Columns.Add("kbk", typeof(string));
                    kbk_table.Columns.Add("sum", typeof(double));
                    kbk_table.Columns.Add("sum1", typeof(double));
                    kbk_table.Columns.Add("sum2", typeof(double));
                    kbk_table.Columns.Add("sum3", typeof(double));
                    kbk_table.Columns.Add("fl", typeof(bool));
                    string c_kbk_str = "";
                    // Finance rows add only to the current-year sum of their group, and rows
                    // without a kbk are skipped. A linear search finds an existing group, and a
                    // new group is added when none matches.
                    foreach (set_FinancesPG fpg_row in fpg)
                    {
                        c_kbk_str = "";
                        if (fpg_row.kbk != null)
                            c_kbk_str = fpg_row.kbk.ved.Kod + fpg_row.kbk.rasd.Kod + fpg_row.kbk.csr.Kod + fpg_row.kbk.vid.Kod;
                        if (c_kbk_str != "")
                        {
                            bool fl_kbk = true;
                            for (int k = 0; k < kbk_table.Rows.Count; k++)
                            {
                                if ((string)kbk_table.Rows[k]["kbk"] == c_kbk_str)
                                {
                                    kbk_table.Rows[k]["sum"] = (double)kbk_table.Rows[k]["sum"] + fpg_row.amount;
                                    fl_kbk = false;
                                    break;
                                }
                            }
                            if (fl_kbk)
                            {
                                kbk_table.Rows.Add(c_kbk_str, fpg_row.amount, 0d, 0d, 0d, false);
                            }
                        }
                    }
                    // Each KBK payment of a linked purchase adds its sum, sum1, sum2 and sum_posl
                    // to the four sums of its group. For example, two payments of 100 and 50 under
                    // the same key leave 150 in sum.
                    foreach (set_Zakupka z_spr in zzz)
                    {
                        c_kbk_str = "";
                        foreach (set_KbkPayments k_row in z_spr.KBKs)
                        {
                            c_kbk_str = k_row.kbk.ved.Kod + k_row.kbk.rasd.Kod + k_row.kbk.csr.Kod + k_row.kbk.vid.Kod;
                            if (c_kbk_str != "")
                            {
                                bool fl_kbk = true;
                                for (int k = 0; k < kbk_table.Rows.Count; k++)
                                {
                                    if ((string)kbk_table.Rows[k]["kbk"] == c_kbk_str)
                                    {
                                        kbk_table.Rows[k]["sum"] = (double)kbk_table.Rows[k]["sum"] + k_row.sum;
                                        kbk_table.Rows[k]["sum1"] = (double)kbk_table.Rows[k]["sum1"] + k_row.sum1;
                                        kbk_table.Rows[k]["sum2"] = (double)kbk_table.Rows[k]["sum2"] + k_row.sum2;
                                        kbk_table.Rows[k]["sum3"] = (double)kbk_table.Rows[k]["sum3"] + k_row.sum_posl;
                                        fl_kbk = false;
                                        break;
                                    }
                                }
                                if (fl_kbk)
                                {
                                    kbk_table.Rows.Add(c_kbk_str, k_row.sum, k_row.sum1, k_row.sum2, k_row.sum_posl, false);
                                }
                            }
                        }
                    }
                    f_sum_year = 0;
                    f_sum_year1 = 0;
                    f_sum_year2 = 0;
                    f_sum_year3 = 0;
                    // Every group is created with fl false, so each gets exactly one type 3 line,
                    // in the order the groups were first met. Its four sums are printed in
                    // thousands and added to the year totals.
                    for (int s = 0; s < kbk_table.Rows.Count; s++)
                    {
                        if (!(bool)kbk_table.Rows[s]["fl"])
                        {
                            f_sum_year = (double)kbk_table.Rows[s]["sum"];
                            f_sum_year1 = (double)kbk_table.Rows[s]["sum1"];
                            f_sum_year2 = (double)kbk_table.Rows[s]["sum2"];
                            f_sum_year3 = (double)kbk_table.Rows[s]["sum3"];
                            kbk_table.Rows[s]["fl"] = true;
                            f_sum_year = f_sum_year / 1000;
                            f_sum_year1 = f_sum_year1 / 1000;
                            f_sum_year2 = f_sum_year2 / 1000;
                            f_sum_year3 = f_sum_year3 / 1000;
                            sum_all_year += f_sum_year;
                            sum_all_year1 += f_sum_year1;
                            sum_all_year2 += f_sum_year2;
                            sum_all_year3 += f_sum_year3;
                            f_type = 3;
                            f_num_plan = "";
                            dtprint.Rows.Add("Итого по КБК: " + kbk_table.Rows[s]["kbk"].ToString(), "", f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                                f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                                f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                                f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                        }
                    }
                    // The grand total takes its year columns from the KBK totals but its overall
                    // amount from sum_all, so the two come from different sources.
                    f_num_str = "Итого предусмотрено на осуществление закупок - всего";
                    f_sum_year = sum_all_year;
                    f_sum_year1 = sum_all_year1;
                    f_sum_year2 = sum_all_year2;
                    f_sum_year3 = sum_all_year3;
                    f_sum = sum_all / 1000;
                    f_type = 4;
                    dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                        f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                        f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                        f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                    // The two breakdown lines under the grand total show only the overall amount
                    // column, in thousands; their advance and year columns are zeroed first.
                    f_num_plan = "";
                    f_num_str = " в том числе: закупок путем проведения запроса котировок";
                    f_sum = sum_zapr_kot / 1000;
                    f_avans = 0;
                    f_sum_year = 0;
                    f_sum_year1 = 0;
                    f_sum_year2 = 0;
                    f_sum_year3 = 0;
                    f_type = 5;
                    dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                        f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                        f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                        f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                    
                    // The second breakdown line reuses those zeroed columns and prints
                    // sum_subjects, the max_price total of purchases flagged with '3' or '4'.
                    f_num_str = " закупок, которые планируется осуществить у субъектов малого предпринимательства и социально ориентированных некоммерческих организаций";
                    f_sum = sum_subjects / 1000;
                    f_type = 5;
                    dtprint.Rows.Add(f_num_str, f_num_plan, f_kod_pol, f_kod_pred, f_sum, f_avans, f_sum_year, f_sum_year1, f_sum_year2,
                                        f_sum_year3, f_kod_ei, f_ei, f_kol, f_kol_year, f_kol_year1, f_kol_year2, f_kol_year3,
                                        f_period, f_obes_zayavki, f_obes_kont, f_way, f_way_name, f_zak_type, f_pref, f_subjects,
                                        f_national, f_dop_treb, f_info_obes, f_bank_sopr, f_obosn_prav, f_uoff_org, f_org_sz, f_type);
                    // The table is exported only after all lines are added, with Print_vid and
                    // false as the exporter's flags.
                    Print.ExportToExcel(dtprint, Print_vid, false);

					Print = null;
					// The session is disconnected inside the using block, which still disposes it
					// afterwards.
					Sess.Disconnect();
                }
            }
            catch (Exception e)
            {
                // An exception thrown before ExportToExcel ends the report with no export. It is
                // logged with message and stack trace, and only the message is shown to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
            }
        }
	}
}
