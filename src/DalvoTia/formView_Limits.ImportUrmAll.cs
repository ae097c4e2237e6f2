/*
 * Imports budget limits and payment records from a directory of Visual FoxPro tables into the XPO
 * database, one organization at a time, as part of the limits form. ImportUrmAll sets the year in
 * the configured directory path. For each organization that has accounts and an existing
 * directory, it opens an OLE DB connection, checks that the organization appears in bspl.dbf, and
 * reads its rows from bd01, bd02, bd03, bd11 and bd15. It closes the connection before writing
 * anything. Rows from bd01–bd03 become set_Limit records, bd11 rows become set_DogPlatURM records
 * with fl_dog false, and bd15 rows become set_DogPlatURM records with fl_dog true; the classifier
 * and code records each row points to are found or created along the way. The progress indicator
 * is started, stepped once per organization and stopped through BeginInvoke and the static helpers
 * ls and lt, and the grid is refilled at the end.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static SOLRILIAGlobal;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using System.Threading;

namespace DalvoTia
{
    //Лимиты бюджетные обязательства
    public partial class formView_Limits : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole import inside one XPO session. Any exception, from the FoxPro provider, a
        /// type conversion or XPO, ends the method in the catch block, which logs it and shows its
        /// message. Organizations not yet reached at that point are not processed.
        /// </summary>
        private void ImportUrmAll()
        {
            try
            {
                // Two separate gates. A work date before 2017 ends the import with no message at
                // all. A LimitDefault setting other than "urm" ends it with a warning asking the
                // user to set the default limits to URM in the service settings. Both checks run
                // before any status text or progress indicator appears.
                if (oApp.WorkDate.Year < 2017||oApp.AppParam.LimitDefault != "urm")
                {
                    if (oApp.AppParam.LimitDefault != "urm") XtraMessageBox.Show("В \"Сервисе\" необходимо установить \"Лимиты по умолчанию\": \"УРМ\".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The status text set here stays in place until the import finishes normally and
                // it is reset after the organization loop.
                Program._mainForm.SetFormInfo(@"Идет импорт данных");
                Thread.Sleep(1000);
                // source starts as the configured URM directory and is rewritten below. First its
                // year is changed, then, for each organization, its M/B marker is switched, so its
                // value carries over from one organization to the next.
                string source = oApp.AppParam.UrmDir;
                using (Session s = oXpo.Get_Session())
                {
                    // Every set_Org in the database is loaded. Organizations with no accounts or
                    // no matching directory still pass through the loop and still advance the
                    // progress indicator.
                    XPCollection<set_Org> orgs=new XPCollection<set_Org>(s);
                    int countImpl = orgs.Count;
                    string sYear = oApp.WorkDate.Year.ToString();
                    // The path must contain a marker M20xx or B20xx. The four characters after the
                    // first "M20", or after "B20" if there is no "M20", are taken as the path's
                    // year. Example: a path ending in \M2016 with a work date in 2018 gives
                    // oldYear "2016". Every occurrence of "2016" in the path is then replaced,
                    // giving \M2018.
                    int p = source.IndexOf("M20");
                    if (p < 0) p = source.IndexOf("B20");
                    string oldYear = source.Substring(p+1, 4);
                    source=source.Replace(oldYear,sYear);
                    // BeginInvoke only queues Progress_Start on the form's thread and returns at
                    // once, so the start of the progress indicator is not synchronized with the
                    // start of the loop below.
                    BeginInvoke(new MethodInvoker(
                            delegate()
                            {
                                formView_Limits.ls();
                            }
                            ));
                    int ii = 0;
                    foreach (set_Org org in orgs)
                    {
                        // An organization with an empty LSch gets nothing imported, but the
                        // progress step after this block still runs for it.
                        if (org.LSch != string.Empty)
                        {
                            // LSch holds the organization's accounts as a comma-separated list.
                            // Empty pieces, such as the one between ",," or after a trailing
                            // comma, are dropped before the accounts are checked.
                            string[] sls = org.LSch.Split(new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries);
                            // isM stays true unless some account begins with "03". It chooses both
                            // the M or B directory for this organization and which filter the
                            // bd01–bd03 queries apply.
                            bool isM = true;
                            foreach (string sls2 in sls)
                            {
                                if (sls2.IndexOf("03") == 0)
                                {
                                    isM = false;
                                    // An account beginning with "03" switches the path to the B
                                    // variant for the work year. The guard leaves the path alone
                                    // when it already holds "B" plus the year. Example: after an
                                    // organization whose accounts all begin with "04", …\M2018
                                    // becomes …\B2018 here.
                                    if (source.IndexOf("B" + sYear) < 0)
                                    {
                                        source=source.Replace("M" + sYear, "B"+sYear);
                                    }
                                    break;
                                }
                            }
                            // Because source keeps its last value across organizations, an
                            // organization with no "03" account must switch the path back. …\B2018
                            // left by the previous organization becomes …\M2018 again, while a
                            // path already holding "M" plus the year is left unchanged.
                            if (isM)
                                if (source.IndexOf("M" + sYear) < 0)
                                {
                                    source = source.Replace("B" + sYear, "M" + sYear);
                                }

                            // If the year's M or B directory does not exist, the organization is
                            // skipped with no message.
                            if (Directory.Exists(source))
                            {
                                // VFPOLEDB is the Visual FoxPro OLE DB provider. Its Data Source
                                // is the table directory, and every query below also names each
                                // .dbf file by its full path inside that directory.
                                string connectionString = "Provider=VFPOLEDB.1;Data Source={DataSource}";
                                connectionString = connectionString.Replace("{DataSource}", source);
                                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString);
                                conn.Open();
                                System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand();
                                // FoxPro AT(needle, haystack) returns the 1-based position of
                                // needle, or 0 if it is absent. A row therefore passes when its
                                // trimmed inn occurs inside the organization's INN and its trimmed
                                // lich occurs inside the LSch list. Example: lich "03123" with
                                // LSch "04555,03123" gives a position above 0. OLE DB parameters
                                // are positional, so the two AddWithValue calls must stay in the
                                // order of the ? marks.
                                cmd.CommandText = "select * from '" + source + "\\bspl.dbf' where at(alltrim(inn), ?)>0 and at(alltrim(lich), ?)>0";
                                cmd.Parameters.AddWithValue("inn", org.INN.Trim());
                                cmd.Parameters.AddWithValue("lich", org.LSch.Trim());
                                DataTable dteDbf = new DataTable();
                                dteDbf.Load(cmd.ExecuteReader());
                                // bspl.dbf is only a presence check. Its rows are not read
                                // further, and an organization with no matching row gets no limits
                                // or payment records from this run.
                                if (dteDbf != null && dteDbf.Rows.Count != 0)
                                {
                                    // The two date editors bound the period filter applied to the
                                    // bd01–bd03 rows below, and only while cPeriod is checked.
                                    DateTime dt1 = Convert.ToDateTime(dDate1.EditValue);
                                    DateTime dt2 = Convert.ToDateTime(dDate2.EditValue);
                                    string cmdWhere = "";
                                    // cmdWhere selects which vo codes from bsp9.dbf count for
                                    // organizations with an "03" account. With fl_LimitsURM set,
                                    // only rows whose prvd is 'll' count; otherwise every other
                                    // prvd counts, including an empty one. In FoxPro, # means not
                                    // equal.
                                    if (oApp.AppParam.fl_LimitsURM)cmdWhere="where prvd='ll'"; else cmdWhere="where prvd#'ll' or empty(prvd)";

                                    // The bspl parameters are dropped, and the single ? used by
                                    // all five following queries is bound to the full, untrimmed
                                    // LSch list.
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("lich", org.LSch);

                                    DataTable tbl1 = null, tbl2 = null, tbl3=null;
                                    // For an "03" organization, a bd01 row must have a vo among
                                    // the bsp9 codes chosen by cmdWhere. For the other
                                    // organizations, any vo not starting with 'Y' passes. In both
                                    // cases the row's nbank+chet must match a nomb+chet in
                                    // bchet.dbf whose pbank is empty or contains no dash.
                                    if (!isM)
                                    {
                                        // tsp12.dbf is left-joined on cst, so rows keep their
                                        // place even without a name entry. The column order
                                        // matters: later code reads rk at 3, rasd at 4, cst at 5,
                                        // cstv at 6, dv at 9, sum1–sum4 at 10–13 and im, imdop,
                                        // imdop2 at 14–16. Changing this list means changing those
                                        // indexes.
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd01.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + source + "\\bsp9.dbf'" + cmdWhere + "))";

                                        tbl1 = new DataTable();
                                        tbl1.Load(cmd.ExecuteReader());
                                    }
                                    else
                                    {
                                        // Same column list as the "03" query, so the same indexes
                                        // apply. Only the vo filter differs.
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd01.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                                        tbl1 = new DataTable();
                                        tbl1.Load(cmd.ExecuteReader());
                                    }


                                    if (!isM)
                                    {
                                        // bd02 uses the same columns and filters as bd01. Only the
                                        // table name changes.
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd02.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + source + "\\bsp9.dbf'" + cmdWhere + "))";

                                        tbl2 = new DataTable();
                                        tbl2.Load(cmd.ExecuteReader());
                                    }
                                    else
                                    {
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd02.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                                        tbl2 = new DataTable();
                                        tbl2.Load(cmd.ExecuteReader());
                                    }

                                    // Same rules as for bd01, applied to bd03.
                                    if (!isM)
                                    {
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd03.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + source + "\\bsp9.dbf'" + cmdWhere + "))";

                                        tbl3 = new DataTable();
                                        tbl3.Load(cmd.ExecuteReader());
                                    }
                                    else
                                    {
                                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + source + "\\bd03.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                                        tbl3 = new DataTable();
                                        tbl3.Load(cmd.ExecuteReader());
                                    }


                                    // The first Merge into the empty table takes tbl1's columns
                                    // through MissingSchemaAction.Add, and the next two merges
                                    // bring in the bd02 and bd03 rows with the same columns. This
                                    // lets a single loop below process the rows of all three
                                    // tables together.
                                    DataTable tbl = new DataTable();
                                    tbl.Merge(tbl1, true, MissingSchemaAction.Add);
                                    tbl.Merge(tbl2, true, MissingSchemaAction.Add);
                                    tbl.Merge(tbl3, true, MissingSchemaAction.Add);

                                    // bd11 rows are read for every organization, whatever isM and
                                    // cmdWhere are. Their vo must belong to a bsp9 row whose prnal
                                    // is '0'. Columns: dv 0, rk 1, rasd 2, cst 3, cstv 4, st 5,
                                    // sum1–sum4 6–9, im, imdop, imdop2 10–12.
                                    cmd.CommandText = "SELECT dv,rk,rasd,a1.cst,cstv,st,sum1,sum2,sum3,sum4,a2.im,a2.imdop,a2.imdop2 FROM '" + source + "\\bd11.dbf' as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(vo)) in (select (alltr(vo)) from '" + source + "\\bsp9.dbf' WHERE alltr(prnal)=='0')";
                                    DataTable tblUrm = new DataTable();
                                    tblUrm.Load(cmd.ExecuteReader());

                                    // bd15 rows qualify when their vo belongs to a bsp9 row whose
                                    // voko is 'zo'. This table has a single amount column: sumst
                                    // at 6, followed by im, imdop, imdop2 at 7–9. The other
                                    // positions match the bd11 query.
                                    cmd.CommandText = "SELECT dv,rk,rasd,a1.cst,cstv,st,sumst,a2.im,a2.imdop,a2.imdop2 FROM '" + source + "\\bd15.dbf'  as a1 left join '" + source + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + source + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))and (alltr(vo)) in (select (alltr(vo)) from '" + source + "\\bsp9.dbf' WHERE alltr(voko)=='zo')";
                                    DataTable tblUrmZO = new DataTable();
                                    tblUrmZO.Load(cmd.ExecuteReader());

                                    // All five reads are done at this point. The rest of the
                                    // organization's work uses only the in-memory tables and the
                                    // XPO session, so the connection is closed first.
                                    conn.Close();
                                    // Built with the criterion Oid==-1, this collection holds the
                                    // set_Limit objects touched for the current organization in
                                    // this pass. A new collection is made for each organization.
                                    XPCollection<set_Limit> limits = new XPCollection<set_Limit>(s,CriteriaOperator.Parse("Oid==-1"));             
                                    set_Limit limit = null;
                                    if (tbl != null && tbl.Rows.Count != 0)
                                    {
                                        for (int i = 0; i < tbl.Rows.Count; i++)
                                        {
                                            DateTime date = Convert.ToDateTime(tbl.Rows[i].ItemArray[9]);
                                            // With cPeriod checked, only rows dated from dt1 to
                                            // dt2, both ends included, are imported. Example: with
                                            // dt1 1 January and dt2 31 March, a row dated 2 April
                                            // is skipped. With cPeriod unchecked, every row passes
                                            // regardless of its date.
                                            if ((cPeriod.Checked && date <= dt2 && date >= dt1) || !cPeriod.Checked)
                                            {
                                                int year = date.Year;
                                                double summ = Convert.ToDouble(tbl.Rows[i].ItemArray[10]) +
                                                             Convert.ToDouble(tbl.Rows[i].ItemArray[11]) +
                                                             Convert.ToDouble(tbl.Rows[i].ItemArray[12]) +
                                                             Convert.ToDouble(tbl.Rows[i].ItemArray[13]);
                                                // A row is taken only if rk and rasd are non-empty
                                                // once spaces are removed, and cst is exactly 10
                                                // characters without spaces. Example: "01 1 00
                                                // 00010" becomes "0110000010", which has 10
                                                // characters and passes. Rows that fail are skipped
                                                // without notice.
                                                if (((string)tbl.Rows[i].ItemArray[3]).Replace(" ", "") != "" &&
                                                    ((string)tbl.Rows[i].ItemArray[4]).Replace(" ", "") != "" &&
                                                    ((string)tbl.Rows[i].ItemArray[5]).Replace(" ", "") != null &&
                                                    ((string)tbl.Rows[i].ItemArray[6]).Replace(" ", "") != null &&
                                                    ((string)tbl.Rows[i].ItemArray[5]).Replace(" ", "").Length==10)
                                                {
                                                    // Every classifier follows the same find-or-create
                                                    // step. It looks up the space-stripped code, skips
                                                    // deleted objects because of the false argument, and
                                                    // otherwise creates a record valid from
                                                    // DateTime.MinValue to DateTime.MaxValue. The new
                                                    // record is saved at once, before the row is
                                                    // processed further.
                                                    set_GRBS grbs = s.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)tbl.Rows[i].ItemArray[3]).Replace(" ", "")),false);
                                                    if (grbs == null)
                                                    {
                                                        grbs = new set_GRBS(s);
                                                        grbs.g_id = Guid.NewGuid().ToString();
                                                        grbs.ImageIndex = 0;
                                                        grbs.fl_imp = false;
                                                        grbs.begin_date = DateTime.MinValue;
                                                        grbs.end_date = DateTime.MaxValue;
                                                        grbs.Kod = ((string)tbl.Rows[i].ItemArray[3]).Replace(" ", "");
                                                        grbs.Save();
                                                    }
                                                    set_FKR fkr = s.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)tbl.Rows[i].ItemArray[4]).Replace(" ", "")),false);
                                                    if (fkr == null)
                                                    {
                                                        fkr = new set_FKR(s);
                                                        fkr.g_id = Guid.NewGuid().ToString();
                                                        fkr.ImageIndex = 0;
                                                        fkr.fl_imp = false;
                                                        fkr.begin_date = DateTime.MinValue;
                                                        fkr.end_date = DateTime.MaxValue;
                                                        fkr.Kod = ((string)tbl.Rows[i].ItemArray[4]).Replace(" ", "");
                                                        fkr.Save();
                                                    }
                                                    // Unlike the other classifiers, a new KCSR record is
                                                    // valid from 1 January 2016. Its name is the plain
                                                    // concatenation of im, imdop and imdop2 with no
                                                    // separators, for example "A", "B" and "C" give
                                                    // "ABC". The name is set only when the tsp12 join
                                                    // supplied im.
                                                    set_KCSR kcsr = s.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)tbl.Rows[i].ItemArray[5]).Replace(" ", "")),false);
                                                    if (kcsr == null)
                                                    {
                                                        kcsr = new set_KCSR(s);
                                                        kcsr.g_id = Guid.NewGuid().ToString();
                                                        kcsr.ImageIndex = 0;
                                                        kcsr.fl_imp = false;
                                                        kcsr.begin_date = new DateTime(2016,1,1);
                                                        kcsr.end_date = DateTime.MaxValue;
                                                        kcsr.Kod = ((string)tbl.Rows[i].ItemArray[5]).Replace(" ", "");
                                                        if (tbl.Rows[i].ItemArray[14] != DBNull.Value) kcsr.Name = (string)tbl.Rows[i].ItemArray[14] + (string)tbl.Rows[i].ItemArray[15] + (string)tbl.Rows[i].ItemArray[16];
                                                        kcsr.Save();
                                                    }
                                                    set_KVR kvr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)tbl.Rows[i].ItemArray[6]).Replace(" ", "")),false);
                                                    if (kvr == null)
                                                    {
                                                        kvr = new set_KVR(s);
                                                        kvr.g_id = Guid.NewGuid().ToString();
                                                        kvr.ImageIndex = 0;
                                                        kvr.fl_imp = false;
                                                        kvr.begin_date = DateTime.MinValue;
                                                        kvr.end_date = DateTime.MaxValue;
                                                        kvr.Kod = ((string)tbl.Rows[i].ItemArray[6]).Replace(" ", "");
                                                        kvr.Save();
                                                    }
                                                    // A budget code matches when its four classifiers
                                                    // are these, its kosgu is empty, and its validity
                                                    // range covers the row date. An empty begin_date or
                                                    // end_date counts as an open end. A code created
                                                    // here is valid from 1 January 2016 onward.
                                                    string cmd2 = "ved==? and rasd==? and csr==? and vid==? and IsNullOrEmpty(kosgu) and (IsNullOrEmpty(begin_date) or begin_date<=?) and (IsNullOrEmpty(end_date) or end_date>=?)";
                                                    object[] ob2 = { grbs, fkr, kcsr, kvr, date, date };
                                                    set_KodRas kodras = null;
                                                    kodras = s.FindObject<set_KodRas>(CriteriaOperator.Parse(cmd2, ob2), false);
                                                    if (kodras == null)
                                                    {
                                                        kodras = new set_KodRas(s);
                                                        kodras.g_id = Guid.NewGuid().ToString();
                                                        kodras.ImageIndex = 0;
                                                        kodras.fl_imp = false;
                                                        kodras.ved = grbs;
                                                        kodras.rasd = fkr;
                                                        kodras.csr = kcsr;
                                                        kodras.vid = kvr;
                                                        kodras.begin_date = new DateTime(2016,1,1);
                                                        kodras.end_date = DateTime.MaxValue;
                                                        kodras.Save();
                                                    }
                                                    // This looks in the database for this organization's
                                                    // limit with the same code and year. It does not see
                                                    // limits created earlier in this pass, because those
                                                    // are saved only after the loop; the scan of limits
                                                    // below covers them.
                                                    limit = s.FindObject<set_Limit>(CriteriaOperator.Parse("Kod==? and Year==? and Org==?", kodras, year, org),false);

                                                    if (limit == null)
                                                    {
                                                        bool n = true;
                                                        // The in-memory list is searched by code and year
                                                        // only. That is enough because the list is rebuilt
                                                        // for each organization, so every entry in it
                                                        // already belongs to the current one.
                                                        foreach (set_Limit l1 in limits)
                                                        {
                                                            set_Limit l2 = l1;
                                                            if (l2.Kod == kodras && l2.Year == year)
                                                            {
                                                                n = false;
                                                                limit = l2;
                                                                break;

                                                            }
                                                        }
                                                        // A limit that is neither stored nor already touched
                                                        // in this pass is created with this row's date and
                                                        // amount. It gets creation and update stamps from
                                                        // the session's user and zero for id_krista and
                                                        // id_smeta.
                                                        if (n)
                                                        {
                                                            limit = new set_Limit(s);
                                                            limit.g_id = Guid.NewGuid().ToString();
                                                            limit.User_create = oXpo.GetUserBySession(s);
                                                            limit.Date_create = DateTime.Now;
                                                            limit.id_krista = 0;
                                                            limit.id_smeta = 0;
                                                            limit.Date = date;
                                                            limit.Year = year;
                                                            limit.Kod = kodras;
                                                            limit.Summ = summ;
                                                            limit.Org = org;
                                                            limit.Date_update=DateTime.Now;
                                                            limit.User_update = oXpo.GetUserBySession(s);
                                                        }
                                                        else
                                                        {
                                                            // A second row for the same code and year is added
                                                            // into the limit created earlier in this pass. The
                                                            // later of the two dates is kept. Example: 100 dated
                                                            // 1 March, then 50 dated 1 February, gives Summ 150
                                                            // and Date 1 March.
                                                            limit.Date = limit.Date < date ? date : limit.Date;
                                                            limit.Kod = kodras;
                                                            limit.Summ += summ;
                                                            limit.Date_update = DateTime.Now;
                                                            limit.User_update = oXpo.GetUserBySession(s);
                                                        }
                                                        limits.Add(limit);
                                                    }
                                                    else
                                                    {
                                                        // A stored limit is overwritten by the first
                                                        // matching row of this pass, replacing its earlier
                                                        // Summ and Date. Further rows then accumulate
                                                        // through the list. Example: a stored Summ of 500,
                                                        // then rows of 100 and 50, ends at 150, not 650.
                                                        bool n = true;
                                                        foreach (set_Limit l1 in limits)
                                                        {
                                                            set_Limit l2 = l1;
                                                            if (l2.Kod == kodras && l2.Year == year)
                                                            {
                                                                n = false;
                                                                limit = l2;
                                                                break;
                                                            }
                                                        }
                                                        if (n)
                                                        {
                                                            limit.Date = date;
                                                            limit.Year = year;
                                                            limit.Kod = kodras;
                                                            limit.Summ = summ;
                                                            limit.Date_update = DateTime.Now;
                                                            limit.User_update = oXpo.GetUserBySession(s);
                                                        }
                                                        else
                                                        {
                                                            limit.Date = limit.Date < date ? date : limit.Date;
                                                            limit.Kod = kodras;
                                                            limit.Summ += summ;
                                                            limit.Date_update = DateTime.Now;
                                                            limit.User_update = oXpo.GetUserBySession(s);
                                                        }
                                                        limits.Add(limit);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // All limits collected for the organization are saved in one
                                    // call. Saving must come before the deletion step, which
                                    // relies on their Date_update values being stored in the
                                    // database.
                                    s.Save(limits);
                                    // A stale limit is one of this organization's limits for the
                                    // work year whose Date_update is before midnight today. The
                                    // threshold comes from the string round-trip of the current
                                    // date. Example: during a run at 14:30, a limit updated
                                    // yesterday is stale, while one updated at 09:00 today, by
                                    // this run or an earlier one, is kept. Limits for years other
                                    // than the work year are never removed here.
                                    XPCollection<set_Limit> limitsDel = new XPCollection<set_Limit>(s,CriteriaOperator.Parse("Org==? and Year==? and Date_update<?", org, oApp.WorkDate.Year, Convert.ToDateTime(DateTime.Now.ToShortDateString())));
                                    int cntDel = limitsDel.Count;
                                    if (limitsDel.Count > 0)
                                    {
                                        XPCollection<set_Limit> limitsDel2 = new XPCollection<set_Limit>(s, CriteriaOperator.Parse("Org==? and Year==? and Date_update>=?", org, oApp.WorkDate.Year, Convert.ToDateTime(DateTime.Now.ToShortDateString())));
                                        // Stale limits are removed only if at least one limit for
                                        // the organization and year was updated today. An import
                                        // that touched nothing for the organization therefore
                                        // leaves all of its earlier limits in place.
                                        if (limitsDel2.Count > 0)
                                        {
                                            // Each pass deletes whatever is at index 0 of
                                            // limitsDel, and the count is read once beforehand.
                                            // The loop therefore depends on Delete dropping each
                                            // deleted object from the collection, so that the next
                                            // stale limit moves to the front.
                                            for (int i = 0; i < cntDel; i++)
                                            {
                                                set_Limit limitDel = limitsDel[0];
                                                limitDel.Delete();
                                            }
                                        }
                                    }
                                    // Two separate accumulators, built like limits, hold the
                                    // payment records touched in this pass: pdu for bd11 rows with
                                    // fl_dog false, and pdu2 for bd15 rows with fl_dog true.
                                    // Keeping them apart stops a bd11 row from being added into a
                                    // bd15 record with the same code and year.
                                    XPCollection<set_DogPlatURM> pdu = new XPCollection<set_DogPlatURM>(s,CriteriaOperator.Parse("Oid==-1"));             
                                    set_DogPlatURM pu = null;

                                    XPCollection<set_DogPlatURM> pdu2 = new XPCollection<set_DogPlatURM>(s, CriteriaOperator.Parse("Oid==-1"));
                                    set_DogPlatURM pu2 = null;
                                    
                                    if (tblUrm != null && tblUrm.Rows.Count != 0)
                                    {
                                        // The bd11 rows are not filtered by the cPeriod date
                                        // range. Every row for the organization is considered
                                        // whatever the editors hold.
                                        for (int i = 0; i < tblUrm.Rows.Count; i++)
                                        {
                                            DateTime date = Convert.ToDateTime(tblUrm.Rows[i].ItemArray[0]);
                                            int year = date.Year;
                                            // The same acceptance rule as for limits applies,
                                            // using this query's positions: rk at 1 and rasd at 2
                                            // must be non-empty, and cst at 3 must be 10
                                            // characters once spaces are removed.
                                            if (((string)tblUrm.Rows[i].ItemArray[1]).Replace(" ", "") != "" &&
                                                ((string)tblUrm.Rows[i].ItemArray[2]).Replace(" ", "") != "" &&
                                                ((string)tblUrm.Rows[i].ItemArray[3]).Replace(" ", "") != null &&
                                                ((string)tblUrm.Rows[i].ItemArray[4]).Replace(" ", "") != null &&
                                                ((string)tblUrm.Rows[i].ItemArray[3]).Replace(" ", "").Length==10)
                                            {
                                                // Given the check above, only kvr can really stay
                                                // null here, which happens when cstv is empty after
                                                // removing spaces. The code record then has no vid.
                                                // The limit loop instead looks up, or creates, a KVR
                                                // with an empty code.
                                                set_GRBS grbs = null;
                                                if ((string)tblUrm.Rows[i].ItemArray[1] != null && ((string)tblUrm.Rows[i].ItemArray[1]).Replace(" ", "") != "")
                                                {
                                                    grbs = s.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)tblUrm.Rows[i].ItemArray[1]).Replace(" ", "")),false);
                                                    if (grbs == null)
                                                    {
                                                        grbs = new set_GRBS(s);
                                                        grbs.g_id = Guid.NewGuid().ToString();
                                                        grbs.ImageIndex = 0;
                                                        grbs.fl_imp = false;
                                                        grbs.begin_date = DateTime.MinValue;
                                                        grbs.end_date = DateTime.MaxValue;
                                                        grbs.Kod = ((string)tblUrm.Rows[i].ItemArray[1]).Replace(" ", "");
                                                        grbs.Save();
                                                    }
                                                }
                                                set_FKR fkr = null;
                                                if ((string)tblUrm.Rows[i].ItemArray[2] != null && ((string)tblUrm.Rows[i].ItemArray[2]).Replace(" ", "") != "")
                                                {
                                                    fkr = s.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrm.Rows[i].ItemArray[2]).Replace(" ", "")),false);
                                                    if (fkr == null)
                                                    {
                                                        fkr = new set_FKR(s);
                                                        fkr.g_id = Guid.NewGuid().ToString();
                                                        fkr.ImageIndex = 0;
                                                        fkr.fl_imp = false;
                                                        fkr.begin_date = DateTime.MinValue;
                                                        fkr.end_date = DateTime.MaxValue;
                                                        fkr.Kod = ((string)tblUrm.Rows[i].ItemArray[2]).Replace(" ", "");
                                                        fkr.Save();
                                                    }
                                                }
                                                set_KCSR kcsr = null;
                                                if ((string)tblUrm.Rows[i].ItemArray[3] != null && ((string)tblUrm.Rows[i].ItemArray[3]).Replace(" ", "") != "")
                                                {
                                                    kcsr = s.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrm.Rows[i].ItemArray[3]).Replace(" ", "")),false);
                                                    if (kcsr == null)
                                                    {
                                                        kcsr = new set_KCSR(s);
                                                        kcsr.g_id = Guid.NewGuid().ToString();
                                                        kcsr.ImageIndex = 0;
                                                        kcsr.fl_imp = false;
                                                        kcsr.begin_date = new DateTime(2016,1,1);
                                                        kcsr.end_date = DateTime.MaxValue;
                                                        kcsr.Kod = ((string)tblUrm.Rows[i].ItemArray[3]).Replace(" ", "");
                                                        // As in the limit branch, the name is built here
                                                        // only when im is present.
                                                        if (tblUrm.Rows[i].ItemArray[10] != DBNull.Value) kcsr.Name = (string)tblUrm.Rows[i].ItemArray[10] + (string)tblUrm.Rows[i].ItemArray[11] + (string)tblUrm.Rows[i].ItemArray[12];
                                                        kcsr.Save();
                                                    }
                                                }
                                                set_KVR kvr = null;
                                                if ((string)tblUrm.Rows[i].ItemArray[4] != null && ((string)tblUrm.Rows[i].ItemArray[4]).Replace(" ", "") != "")
                                                {
                                                    kvr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrm.Rows[i].ItemArray[4]).Replace(" ", "")),false);
                                                    if (kvr == null)
                                                    {
                                                        kvr = new set_KVR(s);
                                                        kvr.g_id = Guid.NewGuid().ToString();
                                                        kvr.ImageIndex = 0;
                                                        kvr.fl_imp = false;
                                                        kvr.begin_date = DateTime.MinValue;
                                                        kvr.end_date = DateTime.MaxValue;
                                                        kvr.Kod = ((string)tblUrm.Rows[i].ItemArray[4]).Replace(" ", "");
                                                        kvr.Save();
                                                    }
                                                }
                                                // Unlike the limit branch, a budget code here is
                                                // matched without checking its date range. A code
                                                // whose validity ended before the row date is still
                                                // reused.
                                                string cmd2 = "ved==? and rasd==? and csr==? and vid==? and IsNullOrEmpty(kosgu)";
                                                object[] ob2 = { grbs, fkr, kcsr, kvr};
                                                set_KodRas kodras = null;
                                                kodras = s.FindObject<set_KodRas>(CriteriaOperator.Parse(cmd2, ob2), false);
                                                if (kodras == null)
                                                {
                                                    kodras = new set_KodRas(s);
                                                    kodras.g_id = Guid.NewGuid().ToString();
                                                    kodras.ImageIndex = 0;
                                                    kodras.fl_imp = false;
                                                    kodras.ved = grbs;
                                                    kodras.rasd = fkr;
                                                    kodras.csr = kcsr;
                                                    kodras.vid = kvr;
                                                    kodras.begin_date = new DateTime(2016,1,1);
                                                    kodras.end_date = DateTime.MaxValue;
                                                    kodras.Save();
                                                }
                                                // The amount is sum1 to sum4 at positions 6–9. As in
                                                // the limit loop, a null in any of them throws and
                                                // ends the import.
                                                double summ = Convert.ToDouble(tblUrm.Rows[i].ItemArray[6]) +
                                                             Convert.ToDouble(tblUrm.Rows[i].ItemArray[7]) +
                                                             Convert.ToDouble(tblUrm.Rows[i].ItemArray[8]) +
                                                             Convert.ToDouble(tblUrm.Rows[i].ItemArray[9]);
                                                // The !fl_dog condition restricts the stored lookup
                                                // to bd11-type records, so a bd15 record with the
                                                // same code, year and organization is never picked
                                                // up here.
                                                pu = s.FindObject<set_DogPlatURM>(CriteriaOperator.Parse("Kod==? and Year==? and Org==? and !fl_dog", kodras,year,org),false);

                                                if (pu == null)
                                                {
                                                    bool n = true;
                                                    foreach (set_DogPlatURM p1 in pdu)
                                                    {
                                                        set_DogPlatURM p2 = p1;
                                                        if (p2.Kod == kodras && p2.Year == year)
                                                        {
                                                            n = false;
                                                            pu = p2;
                                                            break;

                                                        }
                                                    }
                                                    // A new bd11 record gets only creation stamps.
                                                    // Update stamps are written only when a record that
                                                    // came from the database is changed below.
                                                    if (n)
                                                    {
                                                        pu = new set_DogPlatURM(s);
                                                        pu.g_id = Guid.NewGuid().ToString();
                                                        pu.User_create = oXpo.GetUserBySession(s);
                                                        pu.Date_create = DateTime.Now;
                                                        pu.fl_dog = false;
                                                        pu.Date = date;
                                                        pu.Year = year;
                                                        pu.Kod = kodras;
                                                        pu.Summ = summ;
                                                        pu.Org = org;
                                                    }
                                                    else
                                                    {
                                                        pu.Date = pu.Date < date ? date : pu.Date;
                                                        pu.Kod = kodras;
                                                        pu.Summ += summ;
                                                    }
                                                    pdu.Add(pu);
                                                }
                                                else
                                                {
                                                    // A stored bd11 record is overwritten by its first
                                                    // row in this pass and then accumulates later rows
                                                    // through pdu, as the limits do. Unlike limits,
                                                    // stale payment records are not removed afterwards.
                                                    bool n = true;
                                                    foreach (set_DogPlatURM p1 in pdu)
                                                    {
                                                        set_DogPlatURM p2 = p1;
                                                        if (p2.Kod == kodras && p2.Year == year)
                                                        {
                                                            n = false;
                                                            pu = p2;
                                                            break;
                                                        }
                                                    }
                                                    if (n)
                                                    {
                                                        pu.Date = date;
                                                        pu.Year = year;
                                                        pu.Kod = kodras;
                                                        pu.Summ = summ;
                                                        pu.Date_update = DateTime.Now;
                                                        pu.User_update = oXpo.GetUserBySession(s);
                                                    }
                                                    else
                                                    {
                                                        pu.Date = pu.Date < date ? date : pu.Date;
                                                        pu.Kod = kodras;
                                                        pu.Summ += summ;
                                                        pu.Date_update = DateTime.Now;
                                                        pu.User_update = oXpo.GetUserBySession(s);
                                                    }
                                                    pdu.Add(pu);
                                                }

                                            }
                                        }
                                    }
                                    // bd15 rows get neither the period filter nor the code checks.
                                    // Each row is imported, and empty codes are looked up or
                                    // created with an empty Kod.
                                    if (tblUrmZO != null && tblUrmZO.Rows.Count != 0)
                                    {
                                        for (int i = 0; i < tblUrmZO.Rows.Count; i++)
                                        {
                                            DateTime date = Convert.ToDateTime(tblUrmZO.Rows[i].ItemArray[0]);
                                            int year = date.Year;
                                            set_GRBS grbs = s.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)tblUrmZO.Rows[i].ItemArray[1]).Replace(" ", "")),false);
                                            if (grbs == null)
                                            {
                                                grbs = new set_GRBS(s);
                                                grbs.g_id = Guid.NewGuid().ToString();
                                                grbs.ImageIndex = 0;
                                                grbs.fl_imp = false;
                                                grbs.begin_date = DateTime.MinValue;
                                                grbs.end_date = DateTime.MaxValue;
                                                grbs.Kod = ((string)tblUrmZO.Rows[i].ItemArray[1]).Replace(" ", "");
                                                grbs.Save();
                                            }
                                            set_FKR fkr = s.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrmZO.Rows[i].ItemArray[2]).Replace(" ", "")),false);
                                            if (fkr == null)
                                            {
                                                fkr = new set_FKR(s);
                                                fkr.g_id = Guid.NewGuid().ToString();
                                                fkr.ImageIndex = 0;
                                                fkr.fl_imp = false;
                                                fkr.begin_date = DateTime.MinValue;
                                                fkr.end_date = DateTime.MaxValue;
                                                fkr.Kod = ((string)tblUrmZO.Rows[i].ItemArray[2]).Replace(" ", "");
                                                fkr.Save();
                                            }
                                            set_KCSR kcsr = s.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrmZO.Rows[i].ItemArray[3]).Replace(" ", "")),false);
                                            if (kcsr == null)
                                            {
                                                kcsr = new set_KCSR(s);
                                                kcsr.g_id = Guid.NewGuid().ToString();
                                                kcsr.ImageIndex = 0;
                                                kcsr.fl_imp = false;
                                                kcsr.begin_date = new DateTime(2016,1,1);
                                                kcsr.end_date = DateTime.MaxValue;
                                                kcsr.Kod = ((string)tblUrmZO.Rows[i].ItemArray[3]).Replace(" ", "");
                                                // The KCSR name parts come from positions 7–9 in
                                                // this query, and the name is set only when the join
                                                // supplied im.
                                                if (tblUrmZO.Rows[i].ItemArray[7] != DBNull.Value) kcsr.Name = (string)tblUrmZO.Rows[i].ItemArray[7] + (string)tblUrmZO.Rows[i].ItemArray[8] + (string)tblUrmZO.Rows[i].ItemArray[9];
                                                kcsr.Save();
                                            }
                                            set_KVR kvr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)tblUrmZO.Rows[i].ItemArray[4]).Replace(" ", "")),false);
                                            if (kvr == null)
                                            {
                                                kvr = new set_KVR(s);
                                                kvr.g_id = Guid.NewGuid().ToString();
                                                kvr.ImageIndex = 0;
                                                kvr.fl_imp = false;
                                                kvr.begin_date = DateTime.MinValue;
                                                kvr.end_date = DateTime.MaxValue;
                                                kvr.Kod = ((string)tblUrmZO.Rows[i].ItemArray[4]).Replace(" ", "");
                                                kvr.Save();
                                            }
                                            string cmd2 = "ved==? and rasd==? and csr==? and vid==? and IsNullOrEmpty(kosgu)";
                                            object[] ob2 = { grbs, fkr, kcsr, kvr };
                                            set_KodRas kodras = null;
                                            kodras = s.FindObject<set_KodRas>(CriteriaOperator.Parse(cmd2, ob2), false);
                                            if (kodras == null)
                                            {
                                                kodras = new set_KodRas(s);
                                                kodras.g_id = Guid.NewGuid().ToString();
                                                kodras.ImageIndex = 0;
                                                kodras.fl_imp = false;
                                                kodras.ved = grbs;
                                                kodras.rasd = fkr;
                                                kodras.csr = kcsr;
                                                kodras.vid = kvr;
                                                kodras.begin_date = new DateTime(2016,1,1);
                                                kodras.end_date = DateTime.MaxValue;
                                                kodras.Save();
                                            }
                                            // Only sumst counts for these records. bd15 has no
                                            // sum1–sum4 columns in its query.
                                            double summ = Convert.ToDouble(tblUrmZO.Rows[i].ItemArray[6]);
                                            // The fl_dog condition keeps bd15 records apart from
                                            // the bd11 ones handled by pdu.
                                            pu2 = s.FindObject<set_DogPlatURM>(CriteriaOperator.Parse("Kod==? and Year==? and Org==? and fl_dog", kodras,year,org),false);

                                            if (pu2 == null)
                                            {
                                                bool n = true;
                                                foreach (set_DogPlatURM p1 in pdu2)
                                                {
                                                    set_DogPlatURM p2 = p1;
                                                    if (p2.Kod == kodras && p2.Year == year)
                                                    {
                                                        n = false;
                                                        pu2 = p2;
                                                        break;

                                                    }
                                                }
                                                if (n)
                                                {
                                                    pu2 = new set_DogPlatURM(s);
                                                    pu2.g_id = Guid.NewGuid().ToString();
                                                    pu2.User_create = oXpo.GetUserBySession(s);
                                                    pu2.Date_create = DateTime.Now;
                                                    pu2.fl_dog = true;
                                                    pu2.Date = date;
                                                    pu2.Year = year;
                                                    pu2.Kod = kodras;
                                                    pu2.Summ = summ;
                                                    pu2.Org = org;
                                                }
                                                else
                                                {
                                                    pu2.Date = pu2.Date < date ? date : pu2.Date;
                                                    pu2.Kod = kodras;
                                                    pu2.Summ += summ;
                                                }
                                                pdu2.Add(pu2);
                                            }
                                            else
                                            {
                                                bool n = true;
                                                foreach (set_DogPlatURM p1 in pdu2)
                                                {
                                                    set_DogPlatURM p2 = p1;
                                                    if (p2.Kod == kodras && p2.Year == year)
                                                    {
                                                        n = false;
                                                        pu2 = p2;
                                                        break;
                                                    }
                                                }
                                                if (n)
                                                {
                                                    pu2.Date = date;
                                                    pu2.Year = year;
                                                    pu2.Kod = kodras;
                                                    pu2.Summ = summ;
                                                    pu2.Date_update = DateTime.Now;
                                                    pu2.User_update = oXpo.GetUserBySession(s);
                                                }
                                                else
                                                {
                                                    pu2.Date = pu2.Date < date ? date : pu2.Date;
                                                    pu2.Kod = kodras;
                                                    pu2.Summ += summ;
                                                    pu2.Date_update = DateTime.Now;
                                                    pu2.User_update = oXpo.GetUserBySession(s);
                                                }
                                                pdu2.Add(pu2);
                                            }
                                        }
                                    }

                                    // Both payment collections are written only after all of the
                                    // organization's bd11 and bd15 rows have been accumulated.
                                    s.Save(pdu2);
                                    s.Save(pdu);
                                }
                            }
                        }
                        // The progress step is queued once per organization, whether or not
                        // anything was imported for it, so the indicator advances through the
                        // whole orgs list.
                        BeginInvoke(new MethodInvoker(
                            delegate()
                            {
                                formView_Limits.lt();
                            }
                            ));
                        ii++;
                    }
                    // Progress_Stop is queued once, after the last organization.
                    BeginInvoke(new MethodInvoker(
                       delegate()
                       {
                               oApp.Progress_Stop();
                       }
                       ));
                    s.Disconnect();
                }
                // The status text is reset only on normal completion. The completion message
                // appears before the grid is refilled, because FillGrid is queued through
                // BeginInvoke.
                Program._mainForm.SetFormInfo(@"Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                BeginInvoke(new MethodInvoker(FillGrid));
            }
                
            catch(Exception ex)
            {
                // The log entry at Debug level records both the exception message and its stack
                // trace, while the user sees only the message.
                _logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Called only through BeginInvoke from ImportUrmAll, once before the organization loop, to
        /// start the shared progress indicator.
        /// </summary>
        static void ls() { oApp.Progress_Start(); }
        /// <summary>
        /// Called through BeginInvoke once per organization to advance the same progress indicator
        /// that ls started.
        /// </summary>
        static void lt() { oApp.Progress_Step(); }
    }
}
