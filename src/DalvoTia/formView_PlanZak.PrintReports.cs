/*
 * Builds a purchase-plan report from the spreadsheet template Plan.xlt for the plan row focused in
 * gridView1. Print_Reports first checks that the template directory, the template file and the
 * output directory exist. It then opens its own XPO session and passes numbered header values to
 * the cls_MSExcel_VFP helper: the plan's year and the next two years, organization details and the
 * highest change number. Next it fills one DataTable whose FormatLine column tags each row as a
 * plan entry, a special-purchase heading or line, a per-KBK subtotal, or the grand total, and
 * exports that table. Exceptions are logged and shown in a message box, and the session is
 * disposed in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using FirebirdSql.Data.FirebirdClient;

using DevExpress.XtraBars;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraVerticalGrid;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        #region Печать отчетов
        /// <summary>
        /// Each of the three setting checks below shows a message and returns before any database
        /// work starts. All remaining work runs inside try, so an exception is logged and shown
        /// instead of leaving this click handler.
        /// </summary>
        public void Print_Reports(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string sPath, sFullName, sOutPath;

            // Shared loop index for the two KBK lookup loops and the subtotal loop further down.
            int i_find;
            // Holds the template file name until the helper is created and named. After that it is
            // reused as scratch text for the cleaned identifier and for the KBK keys.
            string cur_name;
            // Nothing can be built without the template directory, so it is checked first.
            sPath = SOLRILIAGlobal.oApp.AppParam.TemplatesDir;
            if (!System.IO.Directory.Exists(sPath))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с шаблонами не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            cur_name = "Plan.xlt";
            // The path is joined with a literal backslash, not Path.Combine.
            sFullName = sPath + @"\" + cur_name;
            if (!System.IO.File.Exists(sFullName))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к шаблону не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The output directory is checked before a session is opened, so a bad setting fails
            // without touching the database.
            sOutPath = SOLRILIAGlobal.oApp.AppParam.OutDir;
            if (!System.IO.Directory.Exists(sOutPath))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории вывода не найден." + System.Environment.NewLine + "Попробуйте его переопределить в настройках.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                TreeListNode tn = treeList1.FocusedNode;

                // The helper receives the template name and the application's working date.
                cls_MSExcel_VFP oXL = new cls_MSExcel_VFP(cur_name, SOLRILIAGlobal.oApp.WorkDate);

                // Both directories passed here were confirmed to exist above.
                oXL.SetPath(sPath, sOutPath);
                oXL.SetEnebleNull(true, "");

                // With no name_file set, the default output name is "Plan Zakupok " plus today's
                // date in the current culture's short date format plus ".xls".
                if (name_file == "") oXL.SetName(cur_name, "Plan Zakupok " + DateTime.Now.ToShortDateString() + ".xls");
                else oXL.SetName(cur_name, name_file);

                // Always true here; passed unchanged as the second argument of ExportToExcel.
                bool in_one = true;
                // Starts as an empty table, so if the view below returns no rows, the plan-entry
                // loop adds nothing and the report still gets its special-purchase, KBK and total
                // rows.
                DataTable dt = new DataTable();
                // A separate session for this report. The finally block disposes it on every exit,
                // including the early return when no row is selected.
                Session ses_work = SOLRILIAGlobal.oXpo.Get_Session("", false);
                try
                {
                    // Organization of this session, used in the criteria for plans and finance
                    // rows.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses_work);

                    int xy = gridView1.FocusedRowHandle;
                    // A negative row handle means the grid has no focused data row (for example a
                    // group row), so there is no plan to read.
                    if (xy < 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Выберите строку.", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }

                    // The Oid cell is cast straight to int. Reloading the object through ses_work
                    // keeps it in the same session as the collections built below.
                    set_PlanZak zak = ses_work.GetObjectByKey<set_PlanZak>((int)gridView1.GetRowCellValue(xy, "Oid"));

                    // Header values 1 to 3 are the plan year Y, then Y+1 and Y+2, computed with
                    // Convert.ToInt32 on fin_god.
                    oXL.SetText(1, zak.fin_god);
                    oXL.SetText(2, System.Convert.ToInt32(zak.fin_god) + 1);
                    oXL.SetText(3, System.Convert.ToInt32(zak.fin_god) + 2);

                    if (SOLRILIAGlobal.oXpo.Org.FullName != String.Empty) oXL.SetText(4, SOLRILIAGlobal.oXpo.Org.FullName);
                    else oXL.SetText(4, SOLRILIAGlobal.oXpo.Org.Name);
                    // Values 5 and 15 both depend on OKOPFs and are blank when it is null.
                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) oXL.SetText(5, SOLRILIAGlobal.oXpo.Org.OKOPFs.SingName);
                    else oXL.SetText(5, "");
                    if (SOLRILIAGlobal.oXpo.Org.PPO != String.Empty) oXL.SetText(6, SOLRILIAGlobal.oXpo.Org.PPO);
                    else oXL.SetText(6, "");

                    // Value 7 joins whichever of AdresU, Phone and AdresE are non-empty, in that
                    // order, with ", ". The nested ifs cover all eight cases; for example, AdresU
                    // and AdresE alone give "AdresU, AdresE", and none gives "".
                    if (SOLRILIAGlobal.oXpo.Org.AdresU != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.Phone != String.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.AdresE != String.Empty) oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                            else oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.Phone);
                        else if (SOLRILIAGlobal.oXpo.Org.AdresE != String.Empty) oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                        else oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresU);
                    else if (SOLRILIAGlobal.oXpo.Org.Phone != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.AdresE != String.Empty) oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.Phone + ", " + SOLRILIAGlobal.oXpo.Org.AdresE);
                        else oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.Phone);
                    else if (SOLRILIAGlobal.oXpo.Org.AdresE != String.Empty) oXL.SetText(7, SOLRILIAGlobal.oXpo.Org.AdresE);
                    else oXL.SetText(7, "");

                    // Value 8 is NameUpoln, or blank when it is empty.
                    if (SOLRILIAGlobal.oXpo.Org.NameUpoln != String.Empty) oXL.SetText(8, SOLRILIAGlobal.oXpo.Org.NameUpoln);
                    else oXL.SetText(8, "");
                    // Value 9 follows the same joining rule as value 7, using AdresUpoln,
                    // PhoneUpoln and MailUpoln.
                    if (SOLRILIAGlobal.oXpo.Org.AdresUpoln != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != String.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.MailUpoln != String.Empty) oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                            else oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                        else if (SOLRILIAGlobal.oXpo.Org.MailUpoln != String.Empty) oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                        else oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.AdresUpoln);
                    else if (SOLRILIAGlobal.oXpo.Org.PhoneUpoln != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.MailUpoln != String.Empty) oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.PhoneUpoln + ", " + SOLRILIAGlobal.oXpo.Org.MailUpoln);
                        else oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.PhoneUpoln);
                    else if (SOLRILIAGlobal.oXpo.Org.MailUpoln != String.Empty) oXL.SetText(9, SOLRILIAGlobal.oXpo.Org.MailUpoln);
                    else oXL.SetText(9, "");

                    // Value 10 is always blank. Value 11 is today's date in the short date format.
                    oXL.SetText(10, "");
                    oXL.SetText(11, DateTime.Now.ToShortDateString());

                    // Values 12 to 18 are organization codes. Each is blank when empty, except INN
                    // at 13, which is written as is.
                    if (SOLRILIAGlobal.oXpo.Org.OKPO != String.Empty) oXL.SetText(12, SOLRILIAGlobal.oXpo.Org.OKPO);
                    else oXL.SetText(12, "");

                    oXL.SetText(13, SOLRILIAGlobal.oXpo.Org.INN);
                    if (SOLRILIAGlobal.oXpo.Org.KPP != String.Empty) oXL.SetText(14, SOLRILIAGlobal.oXpo.Org.KPP);
                    else oXL.SetText(14, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKOPFs != null) oXL.SetText(15, SOLRILIAGlobal.oXpo.Org.OKOPFs.Kod);
                    else oXL.SetText(15, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKTMO != String.Empty) oXL.SetText(16, SOLRILIAGlobal.oXpo.Org.OKTMO);
                    else oXL.SetText(16, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKPOUpoln != String.Empty) oXL.SetText(17, SOLRILIAGlobal.oXpo.Org.OKPOUpoln);
                    else oXL.SetText(17, "");
                    if (SOLRILIAGlobal.oXpo.Org.OKTMOUpoln != String.Empty) oXL.SetText(18, SOLRILIAGlobal.oXpo.Org.OKTMOUpoln);
                    else oXL.SetText(18, "");
                    oXL.SetText(19, "");

                    // Value 20 joins RukFIO and RukDolg with ", ", keeping whichever is present.
                    if (SOLRILIAGlobal.oXpo.Org.RukFIO != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != String.Empty) oXL.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO + ", " + SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else oXL.SetText(20, SOLRILIAGlobal.oXpo.Org.RukFIO);
                    else if (SOLRILIAGlobal.oXpo.Org.RukDolg != String.Empty) oXL.SetText(20, SOLRILIAGlobal.oXpo.Org.RukDolg);
                    else oXL.SetText(20, "");

                    // Value 21 is the surname followed by initials taken from the first character
                    // of each trimmed name. For example, F="Xxx", I="Yyy", O="Zzz" gives "Xxx Y.
                    // Z.". This value is set only when both IspolF and IspolI are non-empty.
                    if (SOLRILIAGlobal.oXpo.Org.IspolF != String.Empty)
                        if (SOLRILIAGlobal.oXpo.Org.IspolI != String.Empty)
                            if (SOLRILIAGlobal.oXpo.Org.IspolO != String.Empty) oXL.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + ' ' + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ". " + SOLRILIAGlobal.oXpo.Org.IspolO.Trim().Substring(0, 1) + ".");
                            else oXL.SetText(21, SOLRILIAGlobal.oXpo.Org.IspolF + ' ' + SOLRILIAGlobal.oXpo.Org.IspolI.Trim().Substring(0, 1) + ".");

                    // These criteria (same year as the selected plan and the session's
                    // organization) are shared by dc2 and by the view below.
                    CriteriaOperator cr1 = new BinaryOperator("fin_god", zak.fin_god);
                    CriteriaOperator cr2 = new BinaryOperator("org", org.Oid);
                    GroupOperator grop = new GroupOperator(GroupOperatorType.And, cr2, cr1);

                    int nizm = 0;

                    // Both collections are sorted by num_izm in descending order, so element 0
                    // holds the highest change number of each.
                    XPCollection<set_PlanZak> dc2 = new XPCollection<set_PlanZak>(ses_work, grop, new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    XPCollection<set_FinancesPZ> dc5 = new XPCollection<set_FinancesPZ>(ses_work, CriteriaOperator.Parse("org==? and year==?", org, System.Convert.ToInt32(zak.fin_god)), new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    // The reported change number is the larger of the two maxima. For example,
                    // plans topping at 3 and finance rows at 5 give 5.
                    nizm = dc2[0].num_izm;
                    if (dc5.Count > 0) if (dc5[0].num_izm > nizm) nizm = dc5[0].num_izm;
                    oXL.SetText(19, nizm.ToString());

                    DevExpress.Xpo.XPView dxView1 = null;

                    // The view queries set_PlanZak with the same criteria as dc2 and returns only
                    // the listed properties.
                    dxView1 = new DevExpress.Xpo.XPView(ses_work, typeof(set_PlanZak));

                    if (dxView1 != null)
                    {
                        dxView1.Criteria = grop;
                        // Every property is added with both fetch and group set to true. Because
                        // Oid is among them, grouping still yields one row per plan record.
                        dxView1.AddProperty("Oid", "[Oid]", true, true, SortDirection.None);
                        // This is the only sorted property, so plan rows appear in ascending order
                        // of the purchase code's ikz.
                        dxView1.AddProperty("idkz", "[zakupka.code.ikz]", true, true, SortDirection.Ascending);
                        dxView1.AddProperty("merop", "[merop]", true, true, SortDirection.None);
                        dxView1.AddProperty("rez_merop", "[rez_merop]", true, true, SortDirection.None);
                        dxView1.AddProperty("zakupka.name", "[zakupka.name]", true, true, SortDirection.None);
                        dxView1.AddProperty("zakupka.type", "[zakupka.type.index]", true, true, SortDirection.None);
                        dxView1.AddProperty("zakupka.usl", "[zakupka.usl]", true, true, SortDirection.None);
                        dxView1.AddProperty("zakupka.usl.index", "[zakupka.usl.index]", true, true, SortDirection.None);
                        // The overall amount is computed in the query as the sum of the four
                        // period amounts. For example, 100+200+0+50 gives 350.
                        dxView1.AddProperty("fin_obes_vsego", DevExpress.Data.Filtering.CriteriaOperator.Parse("fin_obes_tek+fin_obes_1god+fin_obes_2god+fin_obes_posled"), true, true, SortDirection.None);
                        dxView1.AddProperty("pl_god_razm", "[pl_god_razm]", true, true, SortDirection.None);
                        dxView1.AddProperty("fin_obes_tek", "[fin_obes_tek]", true, true, SortDirection.None);
                        dxView1.AddProperty("fin_obes_1god", "[fin_obes_1god]", true, true, SortDirection.None);
                        dxView1.AddProperty("fin_obes_2god", "[fin_obes_2god]", true, true, SortDirection.None);
                        dxView1.AddProperty("fin_obes_posled", "[fin_obes_posled]", true, true, SortDirection.None);
                        // Dates become text. With both dates missing the result is ''; with only
                        // one date, it is that date's first 10 characters; with both, it is "beg -
                        // end". Each date is cut to the first 10 characters of its ToStr form.
                        dxView1.AddProperty("sroki", CriteriaOperator.Parse("iif(beg_date==null or IsNullOrEmpty(ToStr(beg_date)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),'',Substring(ToStr(end_date),0,10)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),Substring(ToStr(beg_date),0,10),Substring(ToStr(beg_date),0,10)+' - '+Substring(ToStr(end_date),0,10)))"), true, true, SortDirection.None);
                        // period and obosnovanie_spr yield the referenced name, or '' when the
                        // reference is empty.
                        dxView1.AddProperty("period", CriteriaOperator.Parse("iif(IsNullOrEmpty(period),'',period.name)"), true, true, SortDirection.None);
                        dxView1.AddProperty("fl_dop_info", "[fl_dop_info]", true, true, SortDirection.None);
                        dxView1.AddProperty("fl_ob_obs", "[fl_ob_obs]", true, true, SortDirection.None);
                        dxView1.AddProperty("obosnovanie_spr", CriteriaOperator.Parse("iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name)"), true, true, SortDirection.None);
                        dxView1.AddProperty("obosnovanie_izm", "[obosnovanie_izm]", true, true, SortDirection.None);

                        if (dxView1.Count > 0)
                        {
                            dt = SOLRILIAGlobal.oXpo.XPViewToDataTable(dxView1);
                        }
                    }

                    #region Таблица

                    // dt1 is the table that gets exported. It has fifteen data columns plus the
                    // FormatLine code.
                    DataTable dt1 = new DataTable();
                    string field1 = "";
                    string field2 = "";
                    string field3 = "";
                    string field4 = "";
                    string field5 = "";
                    string field6 = "";
                    string field9 = "";
                    string field10 = "";
                    string field12 = "";
                    string field13 = "";
                    double sum_all = 0, sum_all_tek = 0, sum_all_1 = 0, sum_all_2 = 0, sum_all_p = 0;
                    // FormatLine codes used below: 1 plan entry, 5 special-purchase heading, 6
                    // special-purchase finance line, 3 KBK subtotal, 4 grand total.
                    int flgLine = 0;

                    dt1.Columns.Add("Field1", typeof(string));
                    dt1.Columns.Add("Field2", typeof(string));
                    dt1.Columns.Add("Field3", typeof(string));
                    dt1.Columns.Add("Field4", typeof(string));
                    dt1.Columns.Add("Field5", typeof(string));
                    dt1.Columns.Add("Field6", typeof(string));
                    dt1.Columns.Add("Field7", typeof(double));
                    dt1.Columns.Add("Field8", typeof(double));
                    dt1.Columns.Add("Field9", typeof(double));
                    dt1.Columns.Add("Field10", typeof(double));
                    dt1.Columns.Add("Field11", typeof(double));
                    dt1.Columns.Add("Field12", typeof(string));
                    dt1.Columns.Add("Field13", typeof(string));
                    dt1.Columns.Add("Field14", typeof(string));
                    dt1.Columns.Add("Field15", typeof(string));
                    dt1.Columns.Add("FormatLine", typeof(int));

                    double sum_kbk0 = 0, sum_kbk1 = 0, sum_kbk2 = 0, sum_kbk3 = 0, sum_kbk4 = 0;

                    // Таблица
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Report rows are numbered from 1.
                        field1 = (i + 1).ToString();
                        // Optional text fields are cleared for each row so a previous row's values
                        // do not carry over. field10 and field12 are always reassigned below.
                        field3 = ""; field4 = ""; field6 = ""; field13 = "";

                        // The dots are removed from the identifier.
                        cur_name = ((string)dt.Rows[i]["idkz"]).Replace(".", "");
                        // Characters 0 to 25 are kept, positions 26 to 28 are replaced by "000",
                        // and characters 29 to 35 follow, giving 36 characters. The cleaned
                        // identifier must therefore have at least 36 characters.
                        field2 = cur_name.Substring(0, 26) + "000" + cur_name.Substring(29, 7);
                        if (dt.Rows[i]["merop"] != DBNull.Value) field3 = (string)dt.Rows[i]["merop"];
                        if (dt.Rows[i]["rez_merop"] != DBNull.Value) field4 = (string)dt.Rows[i]["rez_merop"];
                        field5 = (string)dt.Rows[i]["zakupka.name"];
                        if (dt.Rows[i]["pl_god_razm"] != DBNull.Value) field6 = dt.Rows[i]["pl_god_razm"].ToString();


                        // The casts expect non-null doubles. Dividing by 1000 puts amounts in
                        // thousands; for example, 1250000 becomes 1250.
                        sum_all = ((double)dt.Rows[i]["fin_obes_vsego"]) / 1000.0;
                        sum_all_tek = ((double)dt.Rows[i]["fin_obes_tek"]) / 1000.0;
                        sum_all_1 = ((double)dt.Rows[i]["fin_obes_1god"]) / 1000.0;
                        sum_all_2 = ((double)dt.Rows[i]["fin_obes_2god"]) / 1000.0;
                        sum_all_p = ((double)dt.Rows[i]["fin_obes_posled"]) / 1000.0;

                        // Dates and period share one cell on two lines, joined by "\n".
                        field9 = (string)dt.Rows[i]["sroki"] + "\n" + (string)dt.Rows[i]["period"];

                        // Boolean flags are printed as "Да" (yes) or "Нет" (no).
                        if ((bool)dt.Rows[i]["fl_dop_info"]) field10 = "Да";
                        else field10 = "Нет";

                        if ((bool)dt.Rows[i]["fl_ob_obs"]) field12 = "Да";
                        else field12 = "Нет";

                        // The two justification texts are joined with "; " when both are present;
                        // otherwise whichever exists is used.
                        if (!String.IsNullOrEmpty(dt.Rows[i]["obosnovanie_spr"].ToString())) field13 = (string)dt.Rows[i]["obosnovanie_spr"];
                        if (!String.IsNullOrEmpty(dt.Rows[i]["obosnovanie_izm"].ToString()))
                        {
                            if (field13 != "") field13 = field13 + "; " + (string)dt.Rows[i]["obosnovanie_izm"];
                            else field13 = (string)dt.Rows[i]["obosnovanie_izm"];
                        }

                        sum_kbk0 += sum_all;
                        sum_kbk1 += sum_all_tek;
                        sum_kbk2 += sum_all_1;
                        sum_kbk3 += sum_all_2;
                        sum_kbk4 += sum_all_p;

                        flgLine = 1;

                        dt1.Rows.Add(field1, field2, field3, field4, field5, field6, sum_all, sum_all_tek, sum_all_1, sum_all_2, sum_all_p, field9, field10, field12, field13, flgLine);
                    }

                    #region 2 таблица

                    //Спец. закупки
                    field1 = "";
                    // Fields and sums are blanked so heading rows carry only the special-purchase
                    // name and finance lines carry only ikz and the current-year amount.
                    field2 = "";
                    field3 = "";
                    field4 = "";
                    field5 = "";
                    field6 = "";
                    field9 = "";
                    field10 = "";
                    field12 = "";
                    field13 = "";
                    sum_all = 0;
                    sum_all_tek = 0;
                    sum_all_1 = 0;
                    sum_all_2 = 0;
                    sum_all_p = 0;

                    // Special purchases with actual true and pg false, in no defined order.
                    XPCollection<set_SpecialZak> dc4 = new XPCollection<set_SpecialZak>(ses_work, CriteriaOperator.Parse("actual and !pg"), new SortProperty[] { });
                    foreach (set_SpecialZak pc in dc4)
                    {
                        // Finance rows of the session's organization for the plan year whose type
                        // is this special purchase. A purchase with none of these rows produces no
                        // output rows.
                        XPCollection<set_FinancesPZ> dc3 = new XPCollection<set_FinancesPZ>(ses_work, CriteriaOperator.Parse("org==? and year==? and type==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses_work), System.Convert.ToInt32(zak.fin_god), pc), null as SortProperty[]);
                        if (dc3.Count > 0)
                        {
                            // The heading row puts the purchase name in the first column, with
                            // zero amounts.
                            flgLine = 5;
                            dt1.Rows.Add(pc.name, field2, field3, field4, field5, field6, sum_all, 0, sum_all_1, sum_all_2, sum_all_p, field9, field10, field12, field13, flgLine);

                            flgLine = 6;
                            foreach (set_FinancesPZ pr in dc3)
                            {
                                // Each finance line shows its ikz and its amount divided by 1000
                                // in the current-year column. All other amount columns stay zero.
                                sum_all_tek = 0;
                                field2 = pr.ikz;
                                sum_all_tek = ((double)pr.amount) / 1000.0;

                                dt1.Rows.Add(field1, field2, field3, field4, field5, field6, sum_all, sum_all_tek, sum_all_1, sum_all_2, sum_all_p, field9, field10, field12, field13, flgLine);
                            }
                        }
                    }
                    #endregion

                    // All sums are reset so the grand total is built from KBK subtotals alone.
                    sum_kbk0 = 0;
                    sum_kbk1 = 0;
                    sum_kbk2 = 0;
                    sum_kbk3 = 0;
                    sum_kbk4 = 0;
                    sum_all = 0;
                    sum_all_tek = 0;
                    sum_all_1 = 0;
                    sum_all_2 = 0;
                    sum_all_p = 0;

                    // Итого КБК 
                    XPCollection<set_FinancesPZ> dc6 = new XPCollection<set_FinancesPZ>(ses_work, CriteriaOperator.Parse("org==? and year==?", org, System.Convert.ToInt32(zak.fin_god)), null as SortProperty[]);
                    // dt2 aggregates amounts by KBK key. fl marks rows already written as subtotal
                    // lines; it starts false.
                    DataTable dt2 = new DataTable();
                    dt2.Columns.Add("kbk", typeof(string));
                    dt2.Columns.Add("sum", typeof(double));
                    dt2.Columns.Add("sum1", typeof(double));
                    dt2.Columns.Add("sum2", typeof(double));
                    dt2.Columns.Add("sum3", typeof(double));
                    dt2.Columns.Add("fl", typeof(bool));
                    #region Источники
                    foreach (set_FinancesPZ pr in dc6)
                    {
                        cur_name = "";
                        // The key concatenates four code parts of the KBK. Rows without a KBK
                        // produce an empty key and are skipped.
                        if (pr.kbk != null) cur_name = pr.kbk.ved.Kod + pr.kbk.rasd.Kod + pr.kbk.csr.Kod + pr.kbk.vid.Kod;
                        if (cur_name != "")
                        {
                            bool fl = true;
                            // Linear search for an existing key. A match adds the four amounts to
                            // that row; otherwise a new row is appended. For example, two rows
                            // with key K and amounts 100 and 40 end as one row with sum 140.
                            for (i_find = 0; i_find < dt2.Rows.Count; i_find++)
                            {
                                if ((string)dt2.Rows[i_find]["kbk"] == cur_name)
                                {
                                    dt2.Rows[i_find]["sum"] = (double)dt2.Rows[i_find]["sum"] + pr.amount;
                                    dt2.Rows[i_find]["sum1"] = (double)dt2.Rows[i_find]["sum1"] + pr.amount1;
                                    dt2.Rows[i_find]["sum2"] = (double)dt2.Rows[i_find]["sum2"] + pr.amount2;
                                    dt2.Rows[i_find]["sum3"] = (double)dt2.Rows[i_find]["sum3"] + pr.amount_posl;
                                    fl = false;
                                    break;
                                }
                            }
                            if (fl) dt2.Rows.Add(cur_name, pr.amount, pr.amount1, pr.amount2, pr.amount_posl, false);
                        }
                    }
                    #endregion

                    #region Закупки

                    // Payment lines of every plan entry in dc2 are added into the same keyed
                    // table. Each key's totals therefore combine finance rows and purchase
                    // payments.
                    foreach (set_PlanZak zk in dc2)
                    {
                        cur_name = "";
                        foreach (set_KbkPayments kb in zk.zakupka.KBKs)
                        {
                            cur_name = kb.kbk.ved.Kod + kb.kbk.rasd.Kod + kb.kbk.csr.Kod + kb.kbk.vid.Kod;
                            if (cur_name != "")
                            {
                                bool fl = true;
                                for (i_find = 0; i_find < dt2.Rows.Count; i_find++)
                                {
                                    if ((string)dt2.Rows[i_find]["kbk"] == cur_name)
                                    {
                                        dt2.Rows[i_find]["sum"] = (double)dt2.Rows[i_find]["sum"] + kb.fin;
                                        dt2.Rows[i_find]["sum1"] = (double)dt2.Rows[i_find]["sum1"] + kb.fin1;
                                        dt2.Rows[i_find]["sum2"] = (double)dt2.Rows[i_find]["sum2"] + kb.fin2;
                                        dt2.Rows[i_find]["sum3"] = (double)dt2.Rows[i_find]["sum3"] + kb.fin_posl;
                                        fl = false;
                                        break;
                                    }
                                }
                                if (fl) dt2.Rows.Add(cur_name, kb.fin, kb.fin1, kb.fin2, kb.fin_posl, false);
                            }
                        }
                    }
                    #endregion

                    sum_all = 0; sum_all_tek = 0; sum_all_1 = 0; sum_all_2 = 0; sum_all_p = 0;
                    // One subtotal row is written per distinct key. fl is set to true on each key
                    // as it is written.
                    for (i_find = 0; i_find < dt2.Rows.Count; i_find++)
                    {
                        if (!(bool)dt2.Rows[i_find]["fl"])
                        {
                            // The row total is the sum of the four columns before scaling. For
                            // example, 1000+2000+0+500 becomes 3.5 after dividing by 1000.
                            sum_all = (double)dt2.Rows[i_find]["sum"] + (double)dt2.Rows[i_find]["sum1"] + (double)dt2.Rows[i_find]["sum2"] + (double)dt2.Rows[i_find]["sum3"];
                            sum_all_tek = (double)dt2.Rows[i_find]["sum"];
                            sum_all_1 = (double)dt2.Rows[i_find]["sum1"];
                            sum_all_2 = (double)dt2.Rows[i_find]["sum2"];
                            sum_all_p = (double)dt2.Rows[i_find]["sum3"];
                            dt2.Rows[i_find]["fl"] = true;

                            sum_all = sum_all / 1000;
                            sum_all_tek = sum_all_tek / 1000;
                            sum_all_1 = sum_all_1 / 1000;
                            sum_all_2 = sum_all_2 / 1000;
                            sum_all_p = sum_all_p / 1000;

                            // Only the subtotal columns feed the grand total. Plan entries and
                            // special-purchase lines do not.
                            sum_kbk1 += sum_all_tek;
                            sum_kbk2 += sum_all_1;
                            sum_kbk3 += sum_all_2;
                            sum_kbk4 += sum_all_p;

                            flgLine = 3;
                            // The label is "Итого по КБК: " plus the key. field2 is cleared
                            // because it may still hold the last special-purchase ikz.
                            field1 = "Итого по КБК: " + dt2.Rows[i_find]["kbk"];
                            field2 = "";
                            dt1.Rows.Add(field1, field2, field3, field4, field5, field6, sum_all, sum_all_tek, sum_all_1, sum_all_2, sum_all_p, field9, field10, field12, field13, flgLine);
                        }
                    }
                    #endregion

                    #region Итого
                    // This label reads as a total of the financing planned for contracts.
                    field1 = "Итого объем финансового обеспечения, предусмотренного на заключение контрактов";

                    // The overall total is the sum of the four column totals, which equals the sum
                    // of the subtotal rows' overall values.
                    sum_kbk0 = sum_kbk1 + sum_kbk2 + sum_kbk3 + sum_kbk4;

                    sum_all = sum_kbk0;
                    sum_all_tek = sum_kbk1;
                    sum_all_1 = sum_kbk2;
                    sum_all_2 = sum_kbk3;
                    sum_all_p = sum_kbk4;

                    flgLine = 4;
                    dt1.Rows.Add(field1, field2, field3, field4, field5, field6, sum_all, sum_all_tek, sum_all_1, sum_all_2, sum_all_p, field9, field10, field12, field13, flgLine);
                    #endregion

                    // The third argument is true only when a custom output name was set.
                    if (name_file == "") oXL.ExportToExcel(dt1, in_one, false);
                    else oXL.ExportToExcel(dt1, in_one, true);

                    oXL = null;
                    // The session is disconnected after the export; it is disposed in finally.
                    ses_work.Disconnect();
                }
                finally
                {
                    // Runs on every exit from the inner block, including the early return and any
                    // exception.
                    if (ses_work != null) ses_work.Dispose();
                }

            }
            catch (Exception e1)
            {
                // Logs the message and stack trace at debug level, then shows the message to the
                // user.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", e1.Message, e1.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }

        }
        #endregion

    }
}
