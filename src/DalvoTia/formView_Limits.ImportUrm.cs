/*
 * Imports expenditure limits, payment totals and contract totals for the current organisation from
 * the Visual FoxPro tables in the folder given by AppParam.UrmDir, after moving that folder name
 * to the work year and account type. ImportUrm first checks the organisation's INN and account
 * list against bspl. It then loads bd01–bd03, bd11 and bd15 through OLE DB into DataTables and
 * closes the connection before touching XPO. Three passes over one session each resolve or create
 * the set_GRBS, set_FKR, set_KCSR, set_KVR, set_KOSGU and set_KodRas records a row points to, then
 * add its amount into set_Limit or set_DogPlatURM records keyed by set_KodRas and year. Progress
 * updates and the closing grid refresh are posted with BeginInvoke.
 */
using System;
using DevExpress.Data.Filtering;
using System.Data;
using System.IO;
using System.Data.OleDb;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Layout;
using System.Windows.Forms;
using System.IO.Compression;
using Ionic.Zip;


namespace DalvoTia
{
    public partial class formView_Limits : XtraForm
    {

        /// <summary>
        /// Загрузка данных из УРМКУ
        /// </summary>
        private void ImportUrm()
        {
            // Any exception from the OLE DB reads, the XPO lookups or the saves lands in the catch
            // at the end, which writes the message and stack trace to the debug log and shows the
            // message text; nothing is rolled back there.
            try
            {
                // The status text set here is put back to the normal caption only on the success
                // path near the end; the early returns below leave it as is.
                Program._mainForm.SetFormInfo("Идет импорт данных");
                // Blocks the calling thread for one second before any settings or data are read.
                System.Threading.Thread.Sleep(1000);
                //взять путь к базам из справочника настроек учета
                string path = SOLRILIAGlobal.oApp.AppParam.UrmDir;

                // Every lookup, new record, save and delete in the three passes goes through this
                // one session, which is disconnected near the end of the block and disposed when
                // the using block exits.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    //взять текущую организацию из session
                    set_Org curOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    //проверка ЛС в текущей организации. Если строка пустая, то выход и ошибка
                    if (curOrg.LSch == string.Empty)
                    {
                        // An empty account list stops the import before any path work or database
                        // access, so nothing is read or changed.
                        DevExpress.XtraEditors.XtraMessageBox.Show("Не указан лицевой счёт в настройках организации.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Splitting on commas with RemoveEmptyEntries turns "03111,,04222" into two
                    // entries. The entries are not trimmed, so " 03111" would not count as
                    // starting with "03" in the loop below.
                    string[] ls_m = curOrg.LSch.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    //получить рабочий год
                    string year = SOLRILIAGlobal.oApp.WorkDate.Year.ToString();
                    //заменить год в пути
                    int pos = path.IndexOf("M20");
                    // The path must carry a year folder marker: "M20" is tried first and "B20"
                    // only if it is missing; pos points at the letter.
                    if (pos < 0) pos = path.IndexOf("B20");
                    // The four characters after the marker letter are taken as the stored year,
                    // e.g. a path ending in "\M2015" gives year_base "2015".
                    string year_base = path.Substring(pos + 1, 4);
                    // String.Replace swaps every occurrence of year_base in the path, not only the
                    // one after the marker, so "\M2015" with work year 2017 becomes "\M2017".
                    path = path.Replace(year_base, year);
                    //проверить первые символы лицевого счёта и если не 03, то добавить букву M к пути в конце, если 03, то заменить M на B
                    bool fl_ips = true;
                    // fl_ips stays true only when no account in the list begins with "03"; the
                    // first such account switches the folder letter to B and ends the loop, since
                    // one match is enough.
                    foreach (string str_ls in ls_m)
                    {
                        if (str_ls.IndexOf("03") == 0)
                        {
                            fl_ips = false;
                            // The M-to-B swap is skipped when a B folder for the work year is
                            // already in the path, e.g. "\M2017" becomes "\B2017" but "\B2017"
                            // stays as it is.
                            if (path.IndexOf(string.Concat("B", year)) < 0)
                            {
                                path = path.Replace(string.Concat("M", year), string.Concat("B", year));
                            }
                            break;
                        }
                    }
                    // With no "03" account the reverse swap applies: "\B2017" becomes "\M2017",
                    // and a path that already holds "M2017" is left unchanged.
                    if (fl_ips) if (path.IndexOf(string.Concat("M", year)) < 0)
                        {
                            path = path.Replace(string.Concat("B", year), string.Concat("M", year));
                        }
                    //проверить path на наличие пути, потом проверить наличие в нем баз
                    if (!Directory.Exists(path))
                    {
                        // The message shows the final adjusted path, so the user sees exactly
                        // which year folder and letter were looked for.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Concat("Не найден путь к базе \"", path, "\"."), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    //подключение к базе УРМК
                    string connectionString = "Provider=VFPOLEDB.1;Data Source={DataSource}";
                    // The Visual FoxPro OLE DB provider takes the folder itself as the data
                    // source; each query below still names its .dbf tables by full path under that
                    // folder.
                    connectionString = connectionString.Replace("{DataSource}", path);
                    //подключиться
                    OleDbConnection myConnection = new OleDbConnection(connectionString);
                    // The connection is opened without a using block; it is closed by hand either
                    // on the bspl mismatch return or after the last query, before the XPO passes
                    // start.
                    myConnection.Open();

                    //выполнить поиск в базе bspl по связке ИНН-Лицевой счет                    
                    OleDbCommand cmd = myConnection.CreateCommand();
                    // FoxPro AT returns the position of its first argument inside the second, so a
                    // bspl row matches when its trimmed inn appears inside the organisation's INN
                    // and its trimmed lich appears inside the whole LSch list, e.g. lich "04222"
                    // matches LSch "03111,04222".
                    cmd.CommandText = "select * from '" + path + "\\bspl.dbf' where at(alltrim(inn), ?)>0 and at(alltrim(lich), ?)>0";
                    // OLE DB binds "?" markers by position, not by name, so the INN parameter must
                    // be added before the account parameter to line up with the two markers above.
                    cmd.Parameters.Add("inn", OleDbType.VarChar).Value = curOrg.INN.Trim();
                    cmd.Parameters.Add("lich", OleDbType.VarChar).Value = curOrg.LSch.Trim();
                    DataTable t_exists = new DataTable();
                    // Load drains the reader fully into the table, which leaves the command free
                    // to run the next statement on the same connection.
                    t_exists.Load(cmd.ExecuteReader());
                    //проверка кол-ва строк выборки
                    if (t_exists.Rows.Count == 0)
                    {
                        // Without a matching INN and account pair nothing is imported; the
                        // connection is closed before returning because no using block would do
                        // it.
                        DevExpress.XtraEditors.XtraMessageBox.Show("В базе УРМ нет данной связки ИНН-Лицевой счёт", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //закрыть подключение, выход
                        myConnection.Close();
                        return;
                    }

                    //преобразовать даты
                    DateTime begin_period = Convert.ToDateTime(dDate1.EditValue);
                    DateTime end_period = Convert.ToDateTime(dDate2.EditValue);

                    //лицевой счёт для всех следующих запросов
                    cmd.Parameters.Clear();
                    // Each later query holds exactly one "?" for the account list, so this single
                    // parameter serves all of them; adding a second marker to any query would need
                    // a second parameter in matching order.
                    cmd.Parameters.Add("lich", OleDbType.VarChar).Value = curOrg.LSch;

                    // выборка таблиц бюджетки
                    string s_where_spl = "";
                    // AppParam.fl_LimitsURM picks which bsp9 operation types feed the limits: only
                    // rows whose prvd is 'll', or else rows whose prvd differs from 'll' or is
                    // empty ("#" is FoxPro's not-equal).
                    if (SOLRILIAGlobal.oApp.AppParam.fl_LimitsURM)
                        s_where_spl = "where prvd='ll'";
                    else
                        s_where_spl = "where prvd#'ll' or empty(prvd)";
                    //таблица расходы d01
                    DataTable t_d01 = null;
                    DataTable t_d02 = null;
                    DataTable t_d03 = null;
                    // When some account starts with "03" (fl_ips false), rows are limited to
                    // operation types listed in bsp9 under the filter chosen above; otherwise the
                    // bsp9 filter is not used and rows whose vo begins with 'Y' are dropped
                    // instead.
                    if (!fl_ips)
                    {
                        // The query left-joins tsp12 on the trimmed cst code to pick up the im,
                        // imdop and imdop2 text, keeps rows whose lich occurs in the account list,
                        // and keeps only bank and account pairs (nbank+chet) found in bchet rows
                        // whose pbank is empty or has no '-'.
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd01.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + path + "\\bsp9.dbf'" + s_where_spl + "))";
                        t_d01 = new DataTable();
                        t_d01.Load(cmd.ExecuteReader());
                    }
                    else
                    {
                        // Both variants select the same 18 columns in the same order; the merge
                        // and the ItemArray positions used in the limits pass rely on that order.
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd01.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                        t_d01 = new DataTable();
                        t_d01.Load(cmd.ExecuteReader());
                    }
                    // bd02 and bd03 are read with the same two query variants as bd01, with only
                    // the table name changed, so all three tables share one column layout.
                    if (!fl_ips)
                    {
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd02.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + path + "\\bsp9.dbf'" + s_where_spl + "))";
                        t_d02 = new DataTable();
                        t_d02.Load(cmd.ExecuteReader());
                    }
                    else
                    {
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd02.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                        t_d02 = new DataTable();
                        t_d02.Load(cmd.ExecuteReader());
                    }
                    if (!fl_ips)
                    {
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd03.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(a1.vo) in (SELECT alltr(vo) from '" + path + "\\bsp9.dbf'" + s_where_spl + "))";
                        t_d03 = new DataTable();
                        t_d03.Load(cmd.ExecuteReader());
                    }
                    else
                    {
                        cmd.CommandText = "SELECT lich,nbank,chet,rk,rasd,a1.cst,cstv,st,pvid,dv,sum1,sum2,sum3,sum4,im,imdop,imdop2,a1.vo FROM '" + path + "\\bd03.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and substr(a1.vo,1,1)#'Y' and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))";
                        t_d03 = new DataTable();
                        t_d03.Load(cmd.ExecuteReader());
                    }

                    //таблица расходы d01 связанная с операциями учета - платежные поручения (вн и пср)
                    DataTable t_d11 = null;
                    //таблица расходы d01 связанная с операциями учета - договор
                    DataTable t_dog = null;

                    // Payment rows come from bd11 with the same account and bchet filters, limited
                    // to vo codes whose bsp9 prnal is exactly '0'; the column order gives dv at 0,
                    // rk at 1, rasd at 2, cst at 3, cstv at 4, st at 5, sum1–sum4 at 6–9 and the
                    // three name parts at 10–12.
                    cmd.CommandText = "SELECT dv,rk,rasd,a1.cst,cstv,st,sum1,sum2,sum3,sum4,a2.im,a2.imdop,a2.imdop2 FROM '" + path + "\\bd11.dbf' as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank)) and (alltr(vo)) in (select (alltr(vo)) from '" + path + "\\bsp9.dbf' WHERE alltr(prnal)=='0')";
                    t_d11 = new DataTable();
                    t_d11.Load(cmd.ExecuteReader());

                    // Contract rows come from bd15 for vo codes whose bsp9 voko is exactly 'zo';
                    // they carry one amount column, sumst at 6, so the name parts sit at 7–9
                    // instead of 10–12.
                    cmd.CommandText = "SELECT dv,rk,rasd,a1.cst,cstv,st,sumst,a2.im,a2.imdop,a2.imdop2 FROM '" + path + "\\bd15.dbf'  as a1 left join '" + path + "\\tsp12.dbf' as a2 on alltr(a1.cst)==alltr(a2.cst) WHERE at(alltr(lich),?)>0 and (alltr(nbank)+alltr(chet)) in (SELECT (alltr(nomb)+alltr(chet)) FROM '" + path + "\\bchet.dbf' WHERE at('-',pbank)=0 or empty(pbank))and (alltr(vo)) in (select (alltr(vo)) from '" + path + "\\bsp9.dbf' WHERE alltr(voko)=='zo')";
                    t_dog = new DataTable();
                    t_dog.Load(cmd.ExecuteReader());
                    //закрыть подключение
                    myConnection.Close();

                    //первый запрос объединить с UNION ALL
                    DataTable t_Tab = new DataTable();
                    // The first merge into the empty table adds the bd01 schema; the later two
                    // have the same columns and no primary key, so their rows are simply appended.
                    // In the combined table rk is at 3, rasd 4, cst 5, cstv 6, st 7, dv 9,
                    // sum1–sum4 10–13 and the name parts 14–16.
                    t_Tab.Merge(t_d01, true, MissingSchemaAction.Add);
                    t_Tab.Merge(t_d02, true, MissingSchemaAction.Add);
                    t_Tab.Merge(t_d03, true, MissingSchemaAction.Add);

                    //показать прогресс
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        // The bar's maximum is set to the row count of all three passes, although
                        // the payment pass resets it and the contract pass moves to a second bar
                        // with its own maximum.
                        Program._mainForm.ProgressBar(true, SOLRILIAGlobal.oApp.Progress_Bar1, 0, (t_Tab.Rows.Count + t_d11.Rows.Count + t_dog.Rows.Count), 0);
                    });
                    // m is built once and reused for every row. Because the anonymous method
                    // captures the variable j and not its value, the bar shows whatever j holds
                    // when the UI thread gets round to running it.
                    MethodInvoker m = null;

                    int j = 0;

                    //справочники бюджетов
                    XPCollection<set_Limit> xpc_limit = new XPCollection<set_Limit>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_KodRas> xpc_kodras = new XPCollection<set_KodRas>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_GRBS> xpc_grbs = new XPCollection<set_GRBS>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_FKR> xpc_fkr = new XPCollection<set_FKR>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_KCSR> xpc_kcsr = new XPCollection<set_KCSR>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_KVR> xpc_kvr = new XPCollection<set_KVR>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    XPCollection<set_KOSGU> xpc_kosgu = new XPCollection<set_KOSGU>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });

                    // Rows outside the period, or failing the code checks, still move the progress
                    // bar because the update sits after the filters at the end of the loop body.
                    for (int i = 0; i < t_Tab.Rows.Count; i++)
                    {
                        set_GRBS t_grbs;
                        set_FKR t_fkr;
                        set_KCSR t_kcsr;
                        set_KVR t_kvr;
                        set_KOSGU t_kosgu;
                        set_KodRas t_kodras;
                        // The row date comes from dv; a DBNull here makes Convert.ToDateTime
                        // throw, which ends the whole import through the catch.
                        DateTime inDate = Convert.ToDateTime(t_Tab.Rows[i].ItemArray[9]);
                        // With cPeriod unchecked every row passes; with it checked both period
                        // ends are inclusive.
                        if (((cPeriod.Checked && (inDate <= end_period && inDate >= begin_period)) || (!cPeriod.Checked)))
                        {
                            int t_year = inDate.Year;
                            // The limit amount of a row is sum1+sum2+sum3+sum4, e.g. 100, 0, 25
                            // and 0 give 125.
                            double t_summ = Convert.ToDouble(t_Tab.Rows[i].ItemArray[10]) + Convert.ToDouble(t_Tab.Rows[i].ItemArray[11]) + Convert.ToDouble(t_Tab.Rows[i].ItemArray[12]) + Convert.ToDouble(t_Tab.Rows[i].ItemArray[13]);
                            // After removing spaces, a row is used only if rk and rasd are
                            // non-empty, cstv is not "000", and cst either has 10 characters or
                            // has 7 characters with a non-empty st. So a 10-character cst passes
                            // even with an empty st, while a 7-character cst needs an st code.
                            if (((string)t_Tab.Rows[i].ItemArray[3]).Replace(" ", "") != "" && ((string)t_Tab.Rows[i].ItemArray[4]).Replace(" ", "") != "" && (((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", "") != null) && (((string)t_Tab.Rows[i].ItemArray[6]).Replace(" ", "") != null) && ((string)t_Tab.Rows[i].ItemArray[6]).Replace(" ", "") != ("000") && (((((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", "")).Length == 7 && ((string)t_Tab.Rows[i].ItemArray[7]).Replace(" ", "") != "") || (((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", "")).Length == 10))
                            {
                                //проверить ГРБС
                                t_grbs = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)t_Tab.Rows[i].ItemArray[3]).Replace(" ", "")), false);
                                // FindObject queries stored records, so a code met earlier in this
                                // pass but not yet saved would not be found there; the scan of
                                // xpc_grbs catches it and prevents a second record with the same
                                // Kod. The same pattern follows for FKR, KCSR, KVR and KOSGU.
                                if (t_grbs == null)
                                {
                                    //создать новый и добавить в список коллекции, найти сначала в списке коллекции, потом в базе, чтобы не ругался на неопубликованную запись
                                    bool fl_new = true;
                                    foreach (set_GRBS t_nro in xpc_grbs)
                                    {
                                        if (t_nro.Kod == ((string)t_Tab.Rows[i].ItemArray[3]).Replace(" ", ""))
                                        {
                                            fl_new = false;
                                            t_grbs = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        // A new record is valid from DateTime.MinValue to
                                        // DateTime.MaxValue and is saved later with the whole
                                        // collection, not here.
                                        t_grbs = new set_GRBS(session);
                                        t_grbs.g_id = Guid.NewGuid().ToString();
                                        t_grbs.ImageIndex = 0;
                                        t_grbs.fl_imp = false;
                                        t_grbs.begin_date = DateTime.MinValue;
                                        t_grbs.end_date = DateTime.MaxValue;
                                        t_grbs.Kod = ((string)t_Tab.Rows[i].ItemArray[3]).Replace(" ", "");
                                        xpc_grbs.Add(t_grbs);
                                    }
                                }

                                //проверить фкр
                                t_fkr = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)t_Tab.Rows[i].ItemArray[4]).Replace(" ", "")), false);
                                if (t_fkr == null)
                                {
                                    //создать новый и добавить в список коллекции, найти сначала в списке коллекции, потом в базе, чтобы не ругался на неопубликованную запись
                                    bool fl_new = true;
                                    foreach (set_FKR t_nro in xpc_fkr)
                                    {
                                        if (t_nro.Kod == ((string)t_Tab.Rows[i].ItemArray[4]).Replace(" ", ""))
                                        {
                                            fl_new = false;
                                            t_fkr = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        t_fkr = new set_FKR(session);
                                        t_fkr.g_id = Guid.NewGuid().ToString();
                                        t_fkr.ImageIndex = 0;
                                        t_fkr.fl_imp = false;
                                        t_fkr.begin_date = DateTime.MinValue;
                                        t_fkr.end_date = DateTime.MaxValue;
                                        t_fkr.Kod = ((string)t_Tab.Rows[i].ItemArray[4]).Replace(" ", "");
                                        xpc_fkr.Add(t_fkr);
                                    }
                                }

                                //проверить цср
                                t_kcsr = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", "")), false);
                                // Codes are compared after spaces are removed, so "01 0 0000" and
                                // "0100000" resolve to the same record.
                                if (t_kcsr == null)
                                {
                                    //создать новый и добавить в список коллекции, найти сначала в списке коллекции, потом в базе, чтобы не ругался на неопубликованную запись
                                    bool fl_new = true;
                                    foreach (set_KCSR t_nro in xpc_kcsr)
                                    {
                                        if (t_nro.Kod == ((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", ""))
                                        {
                                            fl_new = false;
                                            t_kcsr = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        t_kcsr = new set_KCSR(session);
                                        t_kcsr.g_id = Guid.NewGuid().ToString();
                                        t_kcsr.ImageIndex = 0;
                                        t_kcsr.fl_imp = false;
                                        t_kcsr.begin_date = DateTime.MinValue;
                                        t_kcsr.end_date = DateTime.MaxValue;
                                        t_kcsr.Kod = ((string)t_Tab.Rows[i].ItemArray[5]).Replace(" ", "");
                                        // The name joins the three tsp12 text parts; when the left
                                        // join found no tsp12 row they are DBNull, and
                                        // Convert.ToString turns each into an empty string.
                                        t_kcsr.Name = Convert.ToString(t_Tab.Rows[i].ItemArray[14]) + Convert.ToString(t_Tab.Rows[i].ItemArray[15]) + Convert.ToString(t_Tab.Rows[i].ItemArray[16]);
                                        xpc_kcsr.Add(t_kcsr);
                                    }
                                }

                                //проверить квр
                                t_kvr = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)t_Tab.Rows[i].ItemArray[6]).Replace(" ", "")), false);
                                if (t_kvr == null)
                                {
                                    //создать новый и добавить в список коллекции, найти сначала в списке коллекции, потом в базе, чтобы не ругался на неопубликованную запись
                                    bool fl_new = true;
                                    foreach (set_KVR t_nro in xpc_kvr)
                                    {
                                        if (t_nro.Kod == ((string)t_Tab.Rows[i].ItemArray[6]).Replace(" ", ""))
                                        {
                                            fl_new = false;
                                            t_kvr = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        t_kvr = new set_KVR(session);
                                        t_kvr.g_id = Guid.NewGuid().ToString();
                                        t_kvr.ImageIndex = 0;
                                        t_kvr.fl_imp = false;
                                        t_kvr.begin_date = DateTime.MinValue;
                                        t_kvr.end_date = DateTime.MaxValue;
                                        t_kvr.Kod = ((string)t_Tab.Rows[i].ItemArray[6]).Replace(" ", "");
                                        xpc_kvr.Add(t_kvr);
                                    }
                                }

                                //проверить КОСГУ                                
                                t_kosgu = null;
                                // From 2016 on, rows carry no KOSGU, so t_kosgu stays null and the
                                // set_KodRas lookup below uses the no-KOSGU form of the criteria.
                                if (t_year < 2016)
                                {
                                    t_kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", ((string)t_Tab.Rows[i].ItemArray[7]).Replace(" ", "")), false);
                                    // A row with an empty st gets no new set_KOSGU record; t_kosgu
                                    // is then whatever the lookup for "" returned.
                                    if (((string)t_Tab.Rows[i].ItemArray[7]).Replace(" ", "") != "" && t_kosgu == null)
                                    {
                                        //создать новый и добавить в список коллекции, найти сначала в списке коллекции, потом в базе, чтобы не ругался на неопубликованную запись
                                        bool fl_new = true;
                                        foreach (set_KOSGU t_nro in xpc_kosgu)
                                        {
                                            if (t_nro.Kod == ((string)t_Tab.Rows[i].ItemArray[7]).Replace(" ", ""))
                                            {
                                                fl_new = false;
                                                t_kosgu = t_nro;
                                                break;
                                            }
                                        }
                                        if (fl_new)
                                        {
                                            t_kosgu = new set_KOSGU(session);
                                            t_kosgu.g_id = Guid.NewGuid().ToString();
                                            t_kosgu.ImageIndex = 0;
                                            t_kosgu.fl_imp = false;
                                            t_kosgu.begin_date = DateTime.MinValue;
                                            t_kosgu.end_date = DateTime.MaxValue;
                                            t_kosgu.Kod = ((string)t_Tab.Rows[i].ItemArray[7]).Replace(" ", "");
                                            xpc_kosgu.Add(t_kosgu);
                                        }
                                    }
                                }
                                //добавить или прочитать КВСР
                                //начиная с 2016-го года - без КОСГУ
                                string criteria_KodR = string.Concat("ved==? and rasd==? and csr==? and vid==? and kosgu==? and (IsNullOrEmpty(begin_date) or begin_date<=?) and (IsNullOrEmpty(end_date) or end_date>=?)");
                                // The same six or seven "?" markers are filled positionally by
                                // CriteriaOperator.Parse, so the argument list passed with each
                                // form must keep this order.
                                t_kodras = null;
                                if (t_year > 2015)
                                {
                                    // Replacing "kosgu==?" removes one marker, leaving six: the
                                    // four codes and inDate twice for the begin and end bounds.
                                    // Passing t_kosgu as well would shift the dates into the wrong
                                    // places.
                                    criteria_KodR = criteria_KodR.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                                    t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr, inDate, inDate), false);
                                    if (t_kodras == null)
                                    {
                                        bool fl_new = true;
                                        foreach (set_KodRas t_nro in xpc_kodras)
                                        {
                                            // The in-memory match compares all five links, kosgu
                                            // included, against the row's resolved records.
                                            if (t_nro.ved == t_grbs && t_nro.rasd == t_fkr && t_nro.csr == t_kcsr && t_nro.vid == t_kvr && t_nro.kosgu == t_kosgu)
                                            {
                                                fl_new = false;
                                                t_kodras = t_nro;
                                                break;
                                            }
                                        }
                                        if (fl_new)
                                        {
                                            t_kodras = new set_KodRas(session);
                                            t_kodras.g_id = Guid.NewGuid().ToString();
                                            t_kodras.ImageIndex = 0;
                                            t_kodras.fl_imp = false;
                                            t_kodras.ved = t_grbs;
                                            t_kodras.rasd = t_fkr;
                                            t_kodras.csr = t_kcsr;
                                            t_kodras.vid = t_kvr;
                                            t_kodras.kosgu = t_kosgu; //NULL
                                            t_kodras.begin_date = DateTime.MinValue;
                                            t_kodras.end_date = DateTime.MaxValue;
                                            // The new record is saved at once with Save() instead
                                            // of being kept for the batch save that follows the
                                            // pass.
                                            t_kodras.Save();
                                        }
                                    }
                                }
                                else
                                {
                                    // Before 2016 the KOSGU link is part of the match, so the same
                                    // four codes with a different KOSGU resolve to a separate
                                    // set_KodRas; t_kosgu may be null here when st was empty.
                                    t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr, t_kosgu, inDate, inDate), false);
                                    if (t_kodras == null)
                                    {
                                        bool fl_new = true;
                                        foreach (set_KodRas t_nro in xpc_kodras)
                                        {
                                            if (t_nro.ved == t_grbs && t_nro.rasd == t_fkr && t_nro.csr == t_kcsr && t_nro.vid == t_kvr && t_nro.kosgu == t_kosgu)
                                            {
                                                fl_new = false;
                                                t_kodras = t_nro;
                                                break;
                                            }
                                        }
                                        if (fl_new)
                                        {
                                            t_kodras = new set_KodRas(session);
                                            t_kodras.g_id = Guid.NewGuid().ToString();
                                            t_kodras.ImageIndex = 0;
                                            t_kodras.fl_imp = false;
                                            t_kodras.ved = t_grbs;
                                            t_kodras.rasd = t_fkr;
                                            t_kodras.csr = t_kcsr;
                                            t_kodras.vid = t_kvr;
                                            t_kodras.kosgu = t_kosgu;
                                            t_kodras.begin_date = DateTime.MinValue;
                                            t_kodras.end_date = DateTime.MaxValue;
                                            t_kodras.Save();
                                        }
                                    }
                                }

                                //прочитать или добавить лимит
                                set_Limit t_limit = session.FindObject<set_Limit>(CriteriaOperator.Parse("Kod==? and Year==? and Org==?", t_kodras, t_year, curOrg), false);
                                //если нет Limit, то добавить в базу
                                if (t_limit == null)
                                {
                                    // No stored limit exists for this set_KodRas, year and
                                    // organisation; a limit created earlier in this pass is looked
                                    // for next, so rows with the same set_KodRas and year collect
                                    // into one record.
                                    bool fl_new = true;
                                    foreach (set_Limit t_nro in xpc_limit)
                                    {
                                        // Org is not compared in memory because every limit placed
                                        // in xpc_limit belongs to curOrg.
                                        if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                        {
                                            fl_new = false;
                                            t_limit = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        // id_krista and id_smeta start at zero; Date, Year and
                                        // Summ come from this first row.
                                        t_limit = new set_Limit(session);
                                        t_limit.g_id = Guid.NewGuid().ToString();
                                        t_limit.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                        t_limit.Date_create = DateTime.Now;
                                        t_limit.id_krista = 0;
                                        t_limit.id_smeta = 0;
                                        t_limit.Date = inDate;
                                        t_limit.Year = t_year;
                                        t_limit.Kod = t_kodras;
                                        t_limit.Summ = t_summ;
                                        t_limit.Org = curOrg;
                                        t_limit.Date_update = DateTime.Now;
                                        t_limit.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                    }
                                    else
                                    {
                                        // Later rows keep the latest date seen and add their
                                        // amount, e.g. rows of 100 and 40 for the same set_KodRas
                                        // and year give a new limit of 140.
                                        t_limit.Date = t_limit.Date < inDate ? inDate : t_limit.Date;
                                        t_limit.Kod = t_kodras;
                                        t_limit.Summ += t_summ;
                                        t_limit.Date_update = DateTime.Now;
                                        t_limit.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                    }
                                    // The limit goes back into xpc_limit so the next row with the
                                    // same set_KodRas and year finds it in memory.
                                    xpc_limit.Add(t_limit);
                                }
                                else
                                {
                                    // A stored limit exists; whether this pass has already touched
                                    // it decides between replacing and adding its amount.
                                    bool fl_new = true;
                                    foreach (set_Limit t_nro in xpc_limit)
                                    {
                                        if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                        {
                                            fl_new = false;
                                            t_limit = t_nro;
                                            break;
                                        }
                                    }
                                    if (fl_new)
                                    {
                                        // The first row of this import to reach a stored limit
                                        // overwrites its date and sum, so running the import again
                                        // does not add to last time's total, e.g. a stored 500
                                        // followed by a row of 100 becomes 100.
                                        t_limit.Date = inDate;
                                        t_limit.Year = t_year;
                                        t_limit.Kod = t_kodras;
                                        t_limit.Summ = t_summ;
                                        t_limit.Date_update = DateTime.Now;
                                        t_limit.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                    }
                                    else
                                    {
                                        // Rows after the first one in this import add to the sum
                                        // reset above, e.g. 100 then 40 gives 140, and Date keeps
                                        // the later of the two dates.
                                        t_limit.Date = t_limit.Date < inDate ? inDate : t_limit.Date;
                                        t_limit.Kod = t_kodras;
                                        t_limit.Summ += t_summ;
                                        t_limit.Date_update = DateTime.Now;
                                        t_limit.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                    }
                                    xpc_limit.Add(t_limit);
                                }
                            }
                        }

                        if (m == null)
                            m = new MethodInvoker(delegate ()
                            {
                                // The limits pass reports its progress on progressBar2 with the
                                // same three-pass maximum set earlier.
                                Program._mainForm.ProgressBar(true, progressBar2, 0, (t_Tab.Rows.Count + t_d11.Rows.Count + t_dog.Rows.Count), j + 1);
                            });
                        BeginInvoke(m);

                        // j counts every row, whether or not it passed the filters, so the bar
                        // reaches the row count of the merged table by the end of this pass.
                        j++;
                    }
                    //аналитики закрыть
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        // Progress_Stop is queued behind the progress updates posted above, so it
                        // runs on the UI thread after them.
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    });
                    //сохранить названия ГРБС и тд            
                    session.Save(xpc_grbs);
                    // The code collections are saved before xpc_limit, whose records link to
                    // set_KodRas records that in turn link to these codes.
                    session.Save(xpc_fkr);
                    session.Save(xpc_kcsr);
                    session.Save(xpc_kvr);
                    session.Save(xpc_kosgu);
                    session.Save(xpc_limit);
                    session.Save(xpc_kodras);
                    //удалить старые данные для текущей организации и текущего года, у которых дата обновления меньше текущей системной даты
                    XPCollection<set_Limit> t_del_Limit = new XPCollection<set_Limit>(session, CriteriaOperator.Parse("Org==? and Year==? and Date_update < ?", curOrg, SOLRILIAGlobal.oApp.WorkDate.Year, Convert.ToDateTime(DateTime.Now.ToShortDateString())), new SortProperty[] { });
                    // Old limits are those of curOrg for the work year whose Date_update is before
                    // today's midnight, found by turning DateTime.Now into its short date text and
                    // back. The year filter uses WorkDate, not the years found in the rows, so
                    // limits of other years are kept.
                    int kol = t_del_Limit.Count;
                    if (t_del_Limit.Count > 0)
                    {
                        //проверить выборку на наличие данных с системной датой, если есть, то не выполнять удаление
                        XPCollection<set_Limit> t_ch_Limit = new XPCollection<set_Limit>(session, CriteriaOperator.Parse("Org==? and Year==? and Date_update>=?", curOrg, SOLRILIAGlobal.oApp.WorkDate.Year, Convert.ToDateTime(DateTime.Now.ToShortDateString())), new SortProperty[] { });
                        // The delete runs only if at least one limit of that year was updated
                        // today, so an import that wrote nothing for the year keeps the old
                        // limits.
                        if (t_ch_Limit.Count > 0)
                        {
                            for (int i = 0; i < kol; i++)
                            {
                                // kol is taken before the loop and element 0 is read each time, so
                                // the loop depends on each Delete removing that object from
                                // t_del_Limit; kol deletes in all.
                                set_Limit elLimit = t_del_Limit[0];
                                elLimit.Delete();
                            }
                        }
                    }

                    //платежи
                    XPCollection<set_DogPlatURM> xpc_DogPlat = new XPCollection<set_DogPlatURM>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    // Payments and contracts share the set_DogPlatURM class, told apart by fl_dog,
                    // so each kind gets its own in-memory collection and its own matching below.
                    set_DogPlatURM t_DogPlat = null;
                    //договоры
                    XPCollection<set_DogPlatURM> xpc_Dog = new XPCollection<set_DogPlatURM>(session, CriteriaOperator.Parse("Oid==-1", string.Empty), new SortProperty[] { });
                    set_DogPlatURM t_Dog = null;
                    //показать прогресс
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        Program._mainForm.ProgressBar(true, SOLRILIAGlobal.oApp.Progress_Bar1, 0, (t_Tab.Rows.Count + t_d11.Rows.Count + t_dog.Rows.Count), 0);
                    });
                    MethodInvoker m_plat = null;
                    // j starts again at zero and m_plat is a new delegate, so the payment bar runs
                    // from zero against the same three-pass maximum.
                    j = 0;
                    // Payment rows get no period filter and no code checks; missing code records
                    // are created and saved one at a time, so FindObject finds them for later rows
                    // and no collection lookup is needed.
                    for (int i = 0; i < t_d11.Rows.Count; i++)
                    {
                        set_GRBS t_grbs;
                        set_FKR t_fkr;
                        set_KCSR t_kcsr;
                        set_KVR t_kvr;
                        set_KOSGU t_kosgu;
                        set_KodRas t_kodras;
                        // bd11 rows are read by position: dv at 0, the codes rk, rasd, cst, cstv
                        // and st at 1–5.
                        DateTime inDate = Convert.ToDateTime(t_d11.Rows[i].ItemArray[0]);
                        int t_year = inDate.Year;
                        //проверить ГРБС
                        t_grbs = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)t_d11.Rows[i].ItemArray[1]).Replace(" ", "")), false);
                        if (t_grbs == null)
                        {
                            //создать новый
                            t_grbs = new set_GRBS(session);
                            t_grbs.g_id = Guid.NewGuid().ToString();
                            t_grbs.ImageIndex = 0;
                            t_grbs.fl_imp = false;
                            t_grbs.begin_date = DateTime.MinValue;
                            t_grbs.end_date = DateTime.MaxValue;
                            t_grbs.Kod = ((string)t_d11.Rows[i].ItemArray[1]).Replace(" ", "");
                            t_grbs.Save();
                        }

                        //проверить фкр
                        t_fkr = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)t_d11.Rows[i].ItemArray[2]).Replace(" ", "")), false);
                        if (t_fkr == null)
                        {
                            //создать новый
                            t_fkr = new set_FKR(session);
                            t_fkr.g_id = Guid.NewGuid().ToString();
                            t_fkr.ImageIndex = 0;
                            t_fkr.fl_imp = false;
                            t_fkr.begin_date = DateTime.MinValue;
                            t_fkr.end_date = DateTime.MaxValue;
                            t_fkr.Kod = ((string)t_d11.Rows[i].ItemArray[2]).Replace(" ", "");
                            t_fkr.Save();
                        }

                        //проверить цср
                        t_kcsr = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)t_d11.Rows[i].ItemArray[3]).Replace(" ", "")), false);
                        if (t_kcsr == null)
                        {
                            //создать новый
                            t_kcsr = new set_KCSR(session);
                            t_kcsr.g_id = Guid.NewGuid().ToString();
                            t_kcsr.ImageIndex = 0;
                            t_kcsr.fl_imp = false;
                            t_kcsr.begin_date = DateTime.MinValue;
                            t_kcsr.end_date = DateTime.MaxValue;
                            // Here a new set_KCSR gets a validity range from the row year: before
                            // 2016 it ends on 2015-12-31, otherwise it starts on 2016-01-01; the
                            // limits pass uses the open MinValue to MaxValue range instead.
                            if (t_year < 2016)
                                t_kcsr.end_date = new DateTime(2015, 12, 31);
                            else
                                t_kcsr.begin_date = new DateTime(2016, 1, 1);
                            t_kcsr.Kod = ((string)t_d11.Rows[i].ItemArray[3]).Replace(" ", "");
                            // Name parts for payment rows come from positions 10–12, the tsp12
                            // text of the left join.
                            t_kcsr.Name = Convert.ToString(t_d11.Rows[i].ItemArray[10]) + Convert.ToString(t_d11.Rows[i].ItemArray[11]) + Convert.ToString(t_d11.Rows[i].ItemArray[12]);
                            t_kcsr.Save();
                        }

                        //проверить квр
                        t_kvr = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)t_d11.Rows[i].ItemArray[4]).Replace(" ", "")), false);
                        if (t_kvr == null)
                        {
                            //создать новый
                            t_kvr = new set_KVR(session);
                            t_kvr.g_id = Guid.NewGuid().ToString();
                            t_kvr.ImageIndex = 0;
                            t_kvr.fl_imp = false;
                            t_kvr.begin_date = DateTime.MinValue;
                            t_kvr.end_date = DateTime.MaxValue;
                            t_kvr.Kod = ((string)t_d11.Rows[i].ItemArray[4]).Replace(" ", "");
                            t_kvr.Save();
                        }

                        //проверить КОСГУ                                
                        t_kosgu = null;
                        // Unlike the limits pass, an empty st is looked up and, if missing,
                        // created as a set_KOSGU whose Kod is empty.
                        if (t_year < 2016)
                        {
                            t_kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", ((string)t_d11.Rows[i].ItemArray[5]).Replace(" ", "")), false);
                            if (t_kosgu == null)
                            {
                                //создать новый
                                t_kosgu = new set_KOSGU(session);
                                t_kosgu.g_id = Guid.NewGuid().ToString();
                                t_kosgu.ImageIndex = 0;
                                t_kosgu.fl_imp = false;
                                t_kosgu.begin_date = DateTime.MinValue;
                                t_kosgu.end_date = DateTime.MaxValue;
                                t_kosgu.Kod = ((string)t_d11.Rows[i].ItemArray[5]).Replace(" ", "");
                                t_kosgu.Save();
                            }
                        }
                        //добавить или прочитать КВСР
                        //начиная с 2016-го года - без КОСГУ
                        string criteria_KodR = string.Concat("ved==? and rasd==? and csr==? and vid==? and kosgu==?");
                        // This criteria has no date bounds, so any set_KodRas with matching links
                        // is reused whatever its validity range.
                        t_kodras = null;
                        if (t_year > 2015)
                        {
                            // Dropping "kosgu==?" leaves four markers, which match the four code
                            // records passed to Parse.
                            criteria_KodR = criteria_KodR.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                            t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr), false);
                            if (t_kodras == null)
                            {
                                t_kodras = new set_KodRas(session);
                                t_kodras.g_id = Guid.NewGuid().ToString();
                                t_kodras.ImageIndex = 0;
                                t_kodras.fl_imp = false;
                                t_kodras.ved = t_grbs;
                                t_kodras.rasd = t_fkr;
                                t_kodras.csr = t_kcsr;
                                t_kodras.vid = t_kvr;
                                t_kodras.kosgu = t_kosgu; //NULL
                                t_kodras.begin_date = DateTime.MinValue;
                                t_kodras.end_date = DateTime.MaxValue;
                                // Inside this branch t_year is above 2015, so the new record gets
                                // begin_date 2016-01-01 and keeps end_date MaxValue.
                                if (t_year < 2016)
                                    t_kodras.end_date = new DateTime(2015, 12, 31);
                                else
                                    t_kodras.begin_date = new DateTime(2016, 1, 1);
                                t_kodras.Save();
                            }
                        }
                        else
                        {
                            t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr, t_kosgu), false);
                            if (t_kodras == null)
                            {
                                t_kodras = new set_KodRas(session);
                                t_kodras.g_id = Guid.NewGuid().ToString();
                                t_kodras.ImageIndex = 0;
                                t_kodras.fl_imp = false;
                                t_kodras.ved = t_grbs;
                                t_kodras.rasd = t_fkr;
                                t_kodras.csr = t_kcsr;
                                t_kodras.vid = t_kvr;
                                t_kodras.kosgu = t_kosgu;
                                t_kodras.begin_date = DateTime.MinValue;
                                t_kodras.end_date = DateTime.MaxValue;
                                // Inside this branch t_year is 2015 or earlier, so the new record
                                // keeps begin_date MinValue and ends on 2015-12-31.
                                if (t_year < 2016)
                                    t_kodras.end_date = new DateTime(2015, 12, 31);
                                else
                                    t_kodras.begin_date = new DateTime(2016, 1, 1);
                                t_kodras.Save();
                            }
                        }

                        // A payment amount is sum1+sum2+sum3+sum4 from positions 6–9, e.g. 10, 20,
                        // 0 and 5 give 35.
                        double t_summ = Convert.ToDouble(t_d11.Rows[i].ItemArray[6]) + Convert.ToDouble(t_d11.Rows[i].ItemArray[7]) + Convert.ToDouble(t_d11.Rows[i].ItemArray[8]) + Convert.ToDouble(t_d11.Rows[i].ItemArray[9]);

                        //найти запись в базе
                        t_DogPlat = session.FindObject<set_DogPlatURM>(CriteriaOperator.Parse("Kod==? and Year==? and Org==? and !fl_dog", t_kodras, t_year, curOrg), false);
                        //если нет t_DogPlat, то добавить в базу
                        if (t_DogPlat == null)
                        {
                            // Payment records are matched by set_KodRas, year, organisation and
                            // fl_dog false, so a contract record with the same set_KodRas and year
                            // stays separate.
                            bool fl_new = true;
                            foreach (set_DogPlatURM t_nro in xpc_DogPlat)
                            {
                                if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                {
                                    fl_new = false;
                                    t_DogPlat = t_nro;
                                    break;
                                }
                            }
                            if (fl_new)
                            {
                                // A new payment record gets creation stamps only; Date_update and
                                // User_update are set only when an existing stored record is
                                // changed.
                                t_DogPlat = new set_DogPlatURM(session);
                                t_DogPlat.g_id = Guid.NewGuid().ToString();
                                t_DogPlat.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                t_DogPlat.Date_create = DateTime.Now;
                                t_DogPlat.fl_dog = false;
                                t_DogPlat.Date = inDate;
                                t_DogPlat.Year = t_year;
                                t_DogPlat.Kod = t_kodras;
                                t_DogPlat.Summ = t_summ;
                                t_DogPlat.Org = curOrg;
                            }
                            else
                            {
                                t_DogPlat.Date = t_DogPlat.Date < inDate ? inDate : t_DogPlat.Date;
                                t_DogPlat.Kod = t_kodras;
                                t_DogPlat.Summ += t_summ;
                            }
                            xpc_DogPlat.Add(t_DogPlat);
                        }
                        else
                        {
                            bool fl_new = true;
                            foreach (set_DogPlatURM t_nro in xpc_DogPlat)
                            {
                                if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                {
                                    fl_new = false;
                                    t_DogPlat = t_nro;
                                    break;
                                }
                            }
                            if (fl_new)
                            {
                                // As with limits, the first row to reach a stored payment record
                                // replaces its sum and date, and later rows in this run add to it.
                                t_DogPlat.Date = inDate;
                                t_DogPlat.Year = t_year;
                                t_DogPlat.Kod = t_kodras;
                                t_DogPlat.Summ = t_summ;
                                t_DogPlat.Date_update = DateTime.Now;
                                t_DogPlat.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            }
                            else
                            {
                                t_DogPlat.Date = t_DogPlat.Date < inDate ? inDate : t_DogPlat.Date;
                                t_DogPlat.Kod = t_kodras;
                                t_DogPlat.Summ += t_summ;
                                t_DogPlat.Date_update = DateTime.Now;
                                t_DogPlat.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            }
                            xpc_DogPlat.Add(t_DogPlat);
                        }
                        if (m_plat == null)
                            m_plat = new MethodInvoker(delegate ()
                            {
                                Program._mainForm.ProgressBar(true, SOLRILIAGlobal.oApp.Progress_Bar1, 0, (t_Tab.Rows.Count + t_d11.Rows.Count + t_dog.Rows.Count), j + 1);
                            });
                        // Payment progress goes to Progress_Bar1, with the same captured j as in
                        // the limits pass.
                        BeginInvoke(m_plat);
                        j++;
                    }
                    //ПЛАТЕЖКИ закрыть
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    });
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        // The contract pass moves to progressBar2 and sets its maximum to the
                        // contract row count only.
                        Program._mainForm.ProgressBar(true, progressBar2, 0, (t_dog.Rows.Count), 0);
                    });
                    MethodInvoker n = null;
                    j = 0;
                    // Contract rows follow the payment pattern, with rows read from bd15 and
                    // records flagged with fl_dog true.
                    for (int i = 0; i < t_dog.Rows.Count; i++)
                    {
                        set_GRBS t_grbs;
                        set_FKR t_fkr;
                        set_KCSR t_kcsr;
                        set_KVR t_kvr;
                        set_KOSGU t_kosgu;
                        set_KodRas t_kodras;
                        // bd15 rows use the same positions as bd11 for dv and the codes, 0–5.
                        DateTime inDate = Convert.ToDateTime(t_dog.Rows[i].ItemArray[0]);
                        int t_year = inDate.Year;
                        //проверить ГРБС
                        t_grbs = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)t_dog.Rows[i].ItemArray[1]).Replace(" ", "")), false);
                        if (t_grbs == null)
                        {
                            //создать новый
                            t_grbs = new set_GRBS(session);
                            t_grbs.g_id = Guid.NewGuid().ToString();
                            t_grbs.ImageIndex = 0;
                            t_grbs.fl_imp = false;
                            t_grbs.begin_date = DateTime.MinValue;
                            t_grbs.end_date = DateTime.MaxValue;
                            t_grbs.Kod = ((string)t_dog.Rows[i].ItemArray[1]).Replace(" ", "");
                            t_grbs.Save();
                        }

                        //проверить фкр
                        t_fkr = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)t_dog.Rows[i].ItemArray[2]).Replace(" ", "")), false);
                        if (t_fkr == null)
                        {
                            //создать новый
                            t_fkr = new set_FKR(session);
                            t_fkr.g_id = Guid.NewGuid().ToString();
                            t_fkr.ImageIndex = 0;
                            t_fkr.fl_imp = false;
                            t_fkr.begin_date = DateTime.MinValue;
                            t_fkr.end_date = DateTime.MaxValue;
                            t_fkr.Kod = ((string)t_dog.Rows[i].ItemArray[2]).Replace(" ", "");
                            t_fkr.Save();
                        }

                        //проверить цср
                        t_kcsr = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", ((string)t_dog.Rows[i].ItemArray[3]).Replace(" ", "")), false);
                        if (t_kcsr == null)
                        {
                            //создать новый
                            t_kcsr = new set_KCSR(session);
                            t_kcsr.g_id = Guid.NewGuid().ToString();
                            t_kcsr.ImageIndex = 0;
                            t_kcsr.fl_imp = false;
                            t_kcsr.begin_date = DateTime.MinValue;
                            t_kcsr.end_date = DateTime.MaxValue;
                            if (t_year < 2016)
                                t_kcsr.end_date = new DateTime(2015, 12, 31);
                            else
                                t_kcsr.begin_date = new DateTime(2016, 1, 1);
                            t_kcsr.Kod = ((string)t_dog.Rows[i].ItemArray[3]).Replace(" ", "");
                            // Name parts for contract rows sit at positions 7–9 because this table
                            // has a single amount column before them.
                            t_kcsr.Name = Convert.ToString(t_dog.Rows[i].ItemArray[7]) + Convert.ToString(t_dog.Rows[i].ItemArray[8]) + Convert.ToString(t_dog.Rows[i].ItemArray[9]);
                            t_kcsr.Save();
                        }

                        //проверить квр
                        t_kvr = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)t_dog.Rows[i].ItemArray[4]).Replace(" ", "")), false);
                        if (t_kvr == null)
                        {
                            //создать новый
                            t_kvr = new set_KVR(session);
                            t_kvr.g_id = Guid.NewGuid().ToString();
                            t_kvr.ImageIndex = 0;
                            t_kvr.fl_imp = false;
                            t_kvr.begin_date = DateTime.MinValue;
                            t_kvr.end_date = DateTime.MaxValue;
                            t_kvr.Kod = ((string)t_dog.Rows[i].ItemArray[4]).Replace(" ", "");
                            t_kvr.Save();
                        }

                        //проверить КОСГУ                                
                        t_kosgu = null;
                        if (t_year < 2016)
                        {
                            t_kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", ((string)t_dog.Rows[i].ItemArray[5]).Replace(" ", "")), false);
                            if (t_kosgu == null)
                            {
                                //создать новый
                                t_kosgu = new set_KOSGU(session);
                                t_kosgu.g_id = Guid.NewGuid().ToString();
                                t_kosgu.ImageIndex = 0;
                                t_kosgu.fl_imp = false;
                                t_kosgu.begin_date = DateTime.MinValue;
                                t_kosgu.end_date = DateTime.MaxValue;
                                t_kosgu.Kod = ((string)t_dog.Rows[i].ItemArray[5]).Replace(" ", "");
                                t_kosgu.Save();
                            }
                        }
                        //добавить или прочитать КВСР
                        //начиная с 2016-го года - без КОСГУ
                        string criteria_KodR = string.Concat("ved==? and rasd==? and csr==? and vid==? and kosgu==?");
                        t_kodras = null;
                        if (t_year > 2015)
                        {
                            criteria_KodR = criteria_KodR.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                            t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr), false);
                            if (t_kodras == null)
                            {
                                t_kodras = new set_KodRas(session);
                                t_kodras.g_id = Guid.NewGuid().ToString();
                                t_kodras.ImageIndex = 0;
                                t_kodras.fl_imp = false;
                                t_kodras.ved = t_grbs;
                                t_kodras.rasd = t_fkr;
                                t_kodras.csr = t_kcsr;
                                t_kodras.vid = t_kvr;
                                t_kodras.kosgu = t_kosgu; //NULL
                                t_kodras.begin_date = DateTime.MinValue;
                                t_kodras.end_date = DateTime.MaxValue;
                                if (t_year < 2016)
                                    t_kodras.end_date = new DateTime(2015, 12, 31);
                                else
                                    t_kodras.begin_date = new DateTime(2016, 1, 1);
                                t_kodras.Save();
                            }
                        }
                        else
                        {
                            t_kodras = session.FindObject<set_KodRas>(CriteriaOperator.Parse(criteria_KodR, t_grbs, t_fkr, t_kcsr, t_kvr, t_kosgu), false);
                            if (t_kodras == null)
                            {
                                t_kodras = new set_KodRas(session);
                                t_kodras.g_id = Guid.NewGuid().ToString();
                                t_kodras.ImageIndex = 0;
                                t_kodras.fl_imp = false;
                                t_kodras.ved = t_grbs;
                                t_kodras.rasd = t_fkr;
                                t_kodras.csr = t_kcsr;
                                t_kodras.vid = t_kvr;
                                t_kodras.kosgu = t_kosgu;
                                t_kodras.begin_date = DateTime.MinValue;
                                t_kodras.end_date = DateTime.MaxValue;
                                if (t_year < 2016)
                                    t_kodras.end_date = new DateTime(2015, 12, 31);
                                else
                                    t_kodras.begin_date = new DateTime(2016, 1, 1);
                                t_kodras.Save();
                            }
                        }

                        // A contract amount is the single sumst value at position 6, not a sum of
                        // four columns.
                        double t_summ = Convert.ToDouble(t_dog.Rows[i].ItemArray[6]);

                        //найти запись в базе
                        t_Dog = session.FindObject<set_DogPlatURM>(CriteriaOperator.Parse("Kod==? and Year==? and Org==? and fl_dog", t_kodras, t_year, curOrg), false);
                        //если нет t_Dog, то добавить в базу
                        if (t_Dog == null)
                        {
                            // Contract records are matched with fl_dog true, so payment records
                            // with the same set_KodRas and year are never merged into them.
                            bool fl_new = true;
                            foreach (set_DogPlatURM t_nro in xpc_Dog)
                            {
                                if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                {
                                    fl_new = false;
                                    t_Dog = t_nro;
                                    break;
                                }
                            }
                            if (fl_new)
                            {
                                t_Dog = new set_DogPlatURM(session);
                                t_Dog.g_id = Guid.NewGuid().ToString();
                                t_Dog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                t_Dog.Date_create = DateTime.Now;
                                t_Dog.fl_dog = true;
                                t_Dog.Date = inDate;
                                t_Dog.Year = t_year;
                                t_Dog.Kod = t_kodras;
                                t_Dog.Summ = t_summ;
                                t_Dog.Org = curOrg;
                            }
                            else
                            {
                                t_Dog.Date = t_Dog.Date < inDate ? inDate : t_Dog.Date;
                                t_Dog.Kod = t_kodras;
                                t_Dog.Summ += t_summ;
                            }
                            xpc_Dog.Add(t_Dog);
                        }
                        else
                        {
                            bool fl_new = true;
                            foreach (set_DogPlatURM t_nro in xpc_Dog)
                            {
                                if (t_nro.Kod == t_kodras && t_nro.Year == t_year)
                                {
                                    fl_new = false;
                                    t_Dog = t_nro;
                                    break;
                                }
                            }
                            if (fl_new)
                            {
                                t_Dog.Date = inDate;
                                t_Dog.Year = t_year;
                                t_Dog.Kod = t_kodras;
                                t_Dog.Summ = t_summ;
                                t_Dog.Date_update = DateTime.Now;
                                t_Dog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            }
                            else
                            {
                                t_Dog.Date = t_Dog.Date < inDate ? inDate : t_Dog.Date;
                                t_Dog.Kod = t_kodras;
                                t_Dog.Summ += t_summ;
                                t_Dog.Date_update = DateTime.Now;
                                t_Dog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            }
                            xpc_Dog.Add(t_Dog);
                        }
                        // The contract bar counts up to the contract row count set just before
                        // this loop.
                        if (n == null)
                            n = new MethodInvoker(delegate ()
                            {
                                Program._mainForm.ProgressBar(true, progressBar2, 0, (t_dog.Rows.Count), j + 1);
                            });
                        BeginInvoke(n);
                        j++;
                    }
                    //сохранить договоры и платежи
                    session.Save(xpc_Dog);
                    // Payments and contracts are saved only after all their rows are processed; an
                    // exception in either pass leaves those collections unsaved.
                    session.Save(xpc_DogPlat);
                    BeginInvoke((MethodInvoker)delegate ()
                    {
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    });
                    // The session is disconnected here, before the using block disposes it.
                    session.Disconnect();
                }
                // Reached only when no early return fired inside the using block; the status
                // caption and the completion message follow a full import.
                Program._mainForm.SetFormInfo("Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // FillGrid is queued to the UI thread so the form shows the imported limits.
                BeginInvoke(new MethodInvoker(FillGrid));
            }
            catch (Exception e) { SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", e.Message, e.StackTrace)); XtraMessageBox.Show(e.Message); }
        }   
    }
}
