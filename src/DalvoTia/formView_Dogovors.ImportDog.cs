/*
 * Imports records from a folder of Visual FoxPro .dbf tables (folderData) into the XPO objects of
 * the current organisation. ImportDog first finds the organisation's source key in konfigb.dbf by
 * INN. It then loads every source table it needs into DataTables over one OleDb connection and
 * closes that connection. From then on it works only on those in-memory tables: it creates missing
 * set_Nomenklatura rows and saves them, then for each contract row finds or creates a set_Dogovor
 * and attaches set_Kontragent, set_DogovorIsp, set_Zakupka and set_ObjZakupka objects by matching
 * key columns. Objects made in this run are tracked in XPCollections, which serve as duplicate
 * checks and as the batches saved at the end, while progress and the final refresh are posted to
 * the form's thread with BeginInvoke.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DevExpress.Xpo;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole import in one pass and takes no arguments: the source folder comes from
        /// folderData, and the target organisation and user come from the session. Any exception
        /// raised inside, whether from OleDb, a column cast or XPO, ends in the catch block at the
        /// bottom.
        /// </summary>
        private void ImportDog()
        {
            try
            {
                // The status text set here is replaced with "Информация" only after the using
                // block below completes.
                Program._mainForm.SetFormInfo("Идет импорт данных");
                Thread.Sleep(1000);
                string d_f = folderData;
                // Connection string for the Visual FoxPro OLE DB provider, with {DataSource}
                // replaced by the folder. Every query below names its tables as quoted full paths
                // inside that same folder rather than as plain table names.
                string cn = @"Provider=VFPOLEDB.1;Data Source={DataSource}";
                cn = cn.Replace("{DataSource}", d_f);
                OleDbConnection conn = new OleDbConnection(cn);
                conn.Open();
                // One command object is reused for every query by changing its CommandText.
                OleDbCommand query = conn.CreateCommand();

                // A single XPO session serves all lookups, creations and saves below. It is
                // disposed when the block ends, including on the early return for an unknown INN.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // oOrg only supplies the INN here; wherever a new object needs its org,
                    // GetOrgBySession is called again.
                    set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    // AT(alltrim(inn), ?) is positive when the row's trimmed inn occurs anywhere
                    // inside the trimmed INN passed as the parameter. For example, a stored
                    // "7701234567" matches the parameter "7701234567". Only the first column of
                    // the first matching row is used later, as the organisation key spliced into
                    // the other queries.
                    query.CommandText = @"select * from '" + d_f + @"\konfigb.dbf' where at(alltrim(inn), ?)>0";
                    query.Parameters.AddWithValue("inn", oOrg.INN.Trim());
                    DataTable t_s = new DataTable();
                    t_s.Load(query.ExecuteReader());
                    // The remaining queries reuse this command and have no ? placeholders, so the
                    // parameter is removed first.
                    query.Parameters.Clear();
                    // Without a matching konfigb row the import stops before any other table is
                    // read or any object is created.
                    if (t_s.Rows.Count == 0)
                    {
                        XtraMessageBox.Show("В базе Сметы нет данного ИНН", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    DateTime dt1;
                    DateTime dt2;
                    // With cPeriod checked, the contract query is limited to dDate1 through
                    // dDate2, inclusive at both ends; otherwise it reads every contract of the
                    // organisation. Both variants return the same columns in the same order.
                    if (cPeriod.Checked)
                    {
                        // Both editor values go through Convert.ToDateTime, and only their year,
                        // month and day reach the query, so any time part is ignored.
                        dt1 = Convert.ToDateTime(dDate1.EditValue);
                        dt2 = Convert.ToDateTime(dDate2.EditValue);
                        // Contracts with an empty ob_date are always included, whatever the
                        // period. The period bounds are built with DATE(year, month, day), so they
                        // do not depend on the current culture or FoxPro's date order.
                        // "order by 2" sorts by dg.c_tab. Later code reads these columns by
                        // position: 1 is c_tab, 3 ob_date, 4 ob_num, 6 numreestr, 7 ob_sum, 8
                        // ob_avans, 10 and 11 the start and end dates, 12 komment, 16 the e2 name
                        // and 17 the analb code. Adding or reordering columns shifts all of them.
                        query.CommandText = @"SELECT a.im,dg.c_tab,dg.ob_soder, dg.ob_date, dg.ob_num, dg.ob_regnum, dp.numreestr,dg.ob_sum, dg.ob_avans, dg.ob_name, dg.ob_date_begin, dg.ob_date_end, dg.komment, dg.ob_c_gr,  IIF(ISNULL(e1.im),SPACE(200),e1.im), dg.ob_vid, IIF(ISNULL(e2.im),SPACE(200),e2.im),a.c_tab FROM '" + d_f + @"\table_dogovors_dop.dbf' as dp,('" + d_f + @"\table_dogovors.dbf' as dg INNER JOIN '" + d_f + @"\analb.dbf' a ON (dg.c_analb==a.c_tab))LEFT JOIN '" + d_f + @"\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + d_f + @"\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') WHERE dg.c_tab == dp.c_dogovor and dg.c_org==" + t_s.Rows[0].ItemArray[0] + " and (EMPTY(dg.ob_date) or (dg.ob_date) >= DATE(" + dt1.Year + "," + dt1.Month + "," + dt1.Day + ") and (dg.ob_date) <= DATE(" + dt2.Year + "," + dt2.Month + "," + dt2.Day + ")) order by 2";
                    }
                    else
                    {
                        // Same columns and joins as the period query, without the date condition.
                        // The organisation key is spliced into the SQL text as a literal, as in
                        // every query below that filters by c_org.
                        query.CommandText = @"SELECT a.im,dg.c_tab,dg.ob_soder, dg.ob_date, dg.ob_num, dg.ob_regnum, dp.numreestr,dg.ob_sum, dg.ob_avans, dg.ob_name, dg.ob_date_begin, dg.ob_date_end, dg.komment, dg.ob_c_gr,  IIF(ISNULL(e1.im),SPACE(200),e1.im), dg.ob_vid, IIF(ISNULL(e2.im),SPACE(200),e2.im),a.c_tab FROM '" + d_f + @"\table_dogovors_dop.dbf' as dp,('" + d_f + @"\table_dogovors.dbf' as dg INNER JOIN '" + d_f + @"\analb.dbf' a ON (dg.c_analb==a.c_tab))LEFT JOIN '" + d_f + @"\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + d_f + @"\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') WHERE dg.c_tab == dp.c_dogovor and dg.c_org==" + t_s.Rows[0].ItemArray[0] + " order by 2";
                    }
                    DataTable t_dog = new DataTable();
                    // Load consumes the whole reader, so t_dog holds every contract row before any
                    // object is built.
                    t_dog.Load(query.ExecuteReader());

                    //Поставщики
                    string t_1 = @"SELECT a.c_tab FROM ('" + d_f + @"\table_dogovors.dbf' as dg INNER JOIN '" + d_f + @"\analb.dbf' a ON (dg.c_analb=a.c_tab))LEFT JOIN '" + d_f + @"\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + d_f + @"\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') WHERE dg.c_org==" + t_s.Rows[0].ItemArray[0];
                    // Loads the analb rows used by any of the organisation's contracts (the t_1
                    // subquery ignores the period), together with their bank details. When
                    // a.c_brek is 0, the text columns come back as blanks of the listed widths and
                    // the bank code as 0, so later Trim calls give "" and the bank step is
                    // skipped. By position: 0 c_tab, 1 im, 2 c_brek, 4 adr, 5 nrs, 6 inn, 7 kpp, 8
                    // bank code, 9 blname, 10 fname.
                    query.CommandText = @"select a.c_tab,a.im,a.c_brek, iif(a.c_brek==0,space(254),b.org) as org, iif(a.c_brek==0,space(254),b.adress) as adr, iif(a.c_brek==0,space(25),b.nrs) as nrs,iif(a.c_brek==0,space(15),b.inn) as inn,iif(a.c_brek==0,space(15),b.kpp) as kpp,iif(a.c_brek==0,0,b.c_bank) as bank,iif(a.c_brek==0,space(254),bl.name) as blname,iif(a.c_brek==0,space(254),bl.name_full) as fname from ( ('" + d_f + @"\analb.dbf' as a left join '" + d_f + @"\bankrekb.dbf' as b on (a.c_brek==b.c_tab)  ) left join '" + d_f + @"\bankreklist.dbf' as bl on (b.id_list==bl.id)) where a.c_tab in (" + t_1 + ") ";
                    DataTable t_k = new DataTable();
                    t_k.Load(query.ExecuteReader());
                    // All of table_bank is read. Column 0 is matched with the bank code from t_k,
                    // and column 3 is the BIK used to find a set_SprBank.
                    query.CommandText = @"select * from '" + d_f + @"\table_bank.dbf'";
                    DataTable t_b = new DataTable();
                    t_b.Load(query.ExecuteReader());

                    //Документы 
                    string t_2 = @"SELECT dg.c_tab FROM ('" + d_f + @"\table_dogovors.dbf' as dg INNER JOIN '" + d_f + @"\analb.dbf' a ON (dg.c_analb=a.c_tab))LEFT JOIN '" + d_f + @"\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + d_f + @"\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') WHERE dg.c_org==" + t_s.Rows[0].ItemArray[0];
                    // Documents with koddok 21 or 24 whose operations have a schd not starting
                    // with '5', limited by t_2 to the organisation's contracts. Grouping by the
                    // document fields plus five code columns sums sumop per code combination, so
                    // one counter can yield several rows; only the first of them creates a
                    // set_DogovorIsp below. Columns: 0 c_dogovor, 1 datdok, 2 numdok, 3 soder, 4
                    // counter, 5 to 9 statadm, razdel, cstat, vrash, stat, and 10 sumop.
                    query.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter,o.statadm,o.razdel,o.cstat,o.vrash,o.stat,sum(o.sumop) as sumop FROM '" + d_f + @"\documents.dbf'  d INNER JOIN '" + d_f + @"\operab.dbf' o ON (d.counter=o.counter) WHERE !ISNULL(d.counter) AND INLIST(d.koddok,'21','24') AND SUBSTR(o.schd,1,1)!='5' AND d.c_dogovor in (" + t_2 + ") GROUP BY 1,2,3,4,5,6,7,8,9,10";
                    DataTable t_3 = new DataTable();
                    t_3.Load(query.ExecuteReader());
                    // Documents with koddok 31 or 32 with an operation whose schk starts with
                    // '302', or whose schd starts with '205' and schk with '401'. Each document
                    // gives one row with sumop summed: 0 c_dogovor, 1 datdok, 2 numdok, 3 soder, 4
                    // counter, 5 sumop.
                    query.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter, sum(o.sumop) as sumop FROM '" + d_f + @"\documents.dbf'  d INNER JOIN '" + d_f + @"\operab.dbf' o ON (d.counter=o.counter) WHERE !ISNULL(d.counter) AND INLIST(d.koddok,'31','32') AND (SUBSTR(o.schk,1,3)='302' OR (SUBSTR(o.schd,1,3)='205' AND SUBSTR(o.schk,1,3)='401')) AND d.c_dogovor in (" + t_2 + ") GROUP BY 1,2,3,4,5";
                    DataTable t_31 = new DataTable();
                    t_31.Load(query.ExecuteReader());
                    // Documents with koddok '40', with no condition on the operation, returning
                    // the same six columns as t_31.
                    query.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter, sum(o.sumop) as sumop FROM '" + d_f + @"\documents.dbf'  d INNER JOIN '" + d_f + @"\operab.dbf' o ON (d.counter=o.counter) WHERE !ISNULL(d.counter) AND d.koddok=='40' AND d.c_dogovor in (" + t_2 + ") GROUP BY 1,2,3,4,5";
                    DataTable t_4 = new DataTable();
                    t_4.Load(query.ExecuteReader());
                    //материалы
                    query.CommandText = @" SELECT * from '" + d_f + @"\materspr.dbf' where c_org==0 or c_org==" + t_s.Rows[0].ItemArray[0];
                    // Reads the materspr rows owned by no organisation (c_org 0) or by this one.
                    // Column 0 fills id_smeta, 3 kod_smeta, 7 name, and 8 is the unit text.
                    DataTable t_mat = new DataTable();
                    t_mat.Load(query.ExecuteReader());

                    query.CommandText = @" SELECT * from '" + d_f + @"\table_spr_uslugi.dbf'";
                    // All rows of table_spr_uslugi are read; columns 0, 3 and 6 fill id_smeta,
                    // kod_smeta and name of a created set_Nomenklatura.
                    DataTable t_uslug = new DataTable();
                    t_uslug.Load(query.ExecuteReader());
                    //материалы
                    query.CommandText = @" SELECT d.counter,d.c_dogovor,d.datdok,dv.kodmat, sum(IIF(ISNULL(dv.summ),o.sumop,dv.summ)) as summ, sum(IIF(ISNULL(dv.kolm),0.0,dv.kolm)) as kolm FROM ('" + d_f + @"\documents.dbf' d INNER JOIN '" + d_f + @"\operab.dbf' o ON (d.counter=o.counter)) LEFT JOIN '" + d_f + @"\dvimat.dbf' dv ON (o.id=dv.id) WHERE d.c_org == " + t_s.Rows[0].ItemArray[0] + " and dv.oper=='20' and inlist(d.koddok,'21','24','31','32','40') GROUP BY 1,2,3,4";
                    // Per-document material quantities: operab rows of the organisation's
                    // documents with koddok 21, 24, 31, 32 or 40 are joined to dvimat rows with
                    // oper '20' and grouped by counter, contract, date and kodmat. A null dvimat
                    // summ falls back to o.sumop, and a null kolm counts as 0. Columns: 0 counter,
                    // 1 c_dogovor, 2 datdok, 3 kodmat, 4 summ, 5 kolm. The loop below uses kolm as
                    // the quantity and never reads summ.
                    DataTable t_mat_d = new DataTable();
                    t_mat_d.Load(query.ExecuteReader());

                    // The same per-document totals for table_viddok_sfak_mat rows, also grouped by
                    // kod and c_usl. Columns: 0 counter, 1 c_dogovor, 2 datdok, 3 kod, 4 c_usl, 5
                    // summ, 6 kolm. kod is matched with kod_smeta, and kolm becomes the quantity.
                    query.CommandText = @" SELECT d.counter,d.c_dogovor,d.datdok, sf.kod,sf.c_usl, sum(IIF(ISNULL(sf.summ),o.sumop,sf.summ)) as summ, sum(IIF(ISNULL(sf.kolm),0.0,sf.kolm)) as kolm FROM ('" + d_f + @"\documents.dbf' d INNER JOIN '" + d_f + @"\operab.dbf' o ON (d.counter=o.counter)) inner JOIN '" + d_f + @"\table_viddok_sfak_mat.dbf' sf ON (d.counter=sf.counter)WHERE d.c_org == " + t_s.Rows[0].ItemArray[0] + " GROUP BY 1,2,3,4,5";
                    DataTable t_use_d = new DataTable();
                    t_use_d.Load(query.ExecuteReader());

                    // Every source table is now in memory, and nothing after this point reads the
                    // .dbf files, so the connection can be closed here.
                    conn.Close();
                    // BeginInvoke posts the call to the thread that owns the form and does not
                    // wait. The range 0 to the contract row count matches the one Progress_Step
                    // posted per contract below.
                    BeginInvoke(new MethodInvoker(delegate()
                    {
                        SOLRILIAGlobal.oApp.Progress_Start("Идет импорт. Количество договоров " + t_dog.Rows.Count.ToString(), 0, t_dog.Rows.Count);
                    }));
                    int ij = 0;
                    // These collections hold objects created or reused in this run. Before
                    // creating an object, the loops scan c_kons, c_misp and c_obj_zak, so a key
                    // seen twice in one run reuses the first object. c_smet, c_dog, c_kons and
                    // c_misp are also the batches passed to session.Save.
                    XPCollection<set_Dogovor> c_dog = new XPCollection<set_Dogovor>(session);
                    XPCollection<set_Kontragent> c_kons = new XPCollection<set_Kontragent>(session);
                    XPCollection<set_DogovorIsp> c_misp = new XPCollection<set_DogovorIsp>(session);
                    XPCollection<set_Nomenklatura> c_smet = new XPCollection<set_Nomenklatura>(session);
                    XPCollection<set_ObjZakupka> c_obj_zak = new XPCollection<set_ObjZakupka>(session);
                    XPCollection<set_Zakupka> c_zak = new XPCollection<set_Zakupka>(session);
                    // Adds a set_Nomenklatura for each materspr row whose id and trimmed code pair
                    // is not yet stored; existing objects are left unchanged.
                    for (int i = 0; i < t_mat.Rows.Count; i++)
                    {
                        // The (int) casts require column 0 to come back as Int32. Another numeric
                        // type throws InvalidCastException, which ends the whole import in the
                        // catch block.
                        set_Nomenklatura oSmet = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("id_smeta==? and kod_smeta==?", (int)t_mat.Rows[i].ItemArray[0], ((string)t_mat.Rows[i].ItemArray[3]).Trim()));
                        if (oSmet == null)
                        {
                            oSmet = new set_Nomenklatura(session);
                            oSmet.g_id = Guid.NewGuid().ToString();
                            oSmet.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            oSmet.id_smeta = (int)t_mat.Rows[i].ItemArray[0];
                            oSmet.name = ((string)t_mat.Rows[i].ItemArray[7]).Trim();
                            // One trailing dot is dropped from the unit before lookup, so "pcs."
                            // becomes "pcs". The empty check keeps Length - 1 from indexing an
                            // empty string. If neither Name nor fullName matches, okei stays null.
                            string n_Okei = ((string)t_mat.Rows[i].ItemArray[8]).Trim();
                            if (n_Okei.Trim() != string.Empty && n_Okei[n_Okei.Length - 1].CompareTo('.') == 0)
                            {
                                n_Okei = n_Okei.Remove(n_Okei.Length - 1);
                            }
                            oSmet.okei = session.FindObject<set_Okei>(CriteriaOperator.Parse("Name==? or fullName==?", n_Okei, n_Okei));
                            oSmet.kod_smeta = ((string)t_mat.Rows[i].ItemArray[3]).Trim();
                            c_smet.Add(oSmet);
                        }
                    }
                    // The same find-or-create is applied to service rows, which have no unit
                    // column.
                    for (int i = 0; i < t_uslug.Rows.Count; i++)
                    {
                        set_Nomenklatura oSmet = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("id_smeta==? and kod_smeta==?", (int)t_uslug.Rows[i].ItemArray[0], ((string)t_uslug.Rows[i].ItemArray[3]).Trim()));
                        if (oSmet == null)
                        {
                            oSmet = new set_Nomenklatura(session);
                            oSmet.g_id = Guid.NewGuid().ToString();
                            oSmet.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            oSmet.id_smeta = (int)t_uslug.Rows[i].ItemArray[0];
                            oSmet.name = ((string)t_uslug.Rows[i].ItemArray[6]).Trim();
                            oSmet.kod_smeta = ((string)t_uslug.Rows[i].ItemArray[3]).Trim();
                            c_smet.Add(oSmet);
                        }
                    }
                    // The new set_Nomenklatura objects are saved before the contract loop because
                    // that loop finds them again with FindObject by kod_smeta alone.
                    session.Save(c_smet);

                    // One iteration per contract row, in c_tab order. i + 1 also becomes the
                    // purchase number if a set_Zakupka is created for this contract.
                    for (int i = 0; i < t_dog.Rows.Count; i++)
                    {
                        // nn numbers this contract's new code 1 documents from 1. nn1 numbers its
                        // new code 2 and code 3 documents from 1 as one shared sequence. Both
                        // restart for every contract, even one that already existed.
                        int nn = 1;
                        int nn1 = 1;
                        // A stored set_Dogovor is reused when its id_smeta equals the source
                        // c_tab, or when number, date and sum all equal the source values. A
                        // reused contract keeps its stored fields, and only the supplier, document
                        // and purchase steps below run for it.
                        set_Dogovor oDog = session.FindObject<set_Dogovor>(CriteriaOperator.Parse("id_smeta==? or (Number==? and Date==? and SumDog==?)", (int)t_dog.Rows[i].ItemArray[1], ((string)t_dog.Rows[i].ItemArray[4]).Trim(), Convert.ToDateTime(t_dog.Rows[i].ItemArray[3]), Convert.ToDouble(t_dog.Rows[i].ItemArray[7])));
                        if (oDog == null)
                        {
                            oDog = new set_Dogovor(session);
                            oDog.g_id = Guid.NewGuid().ToString();
                            oDog.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            oDog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            oDog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                            oDog.Date_create = DateTime.Now;
                            oDog.Date_update = DateTime.Now;
                            oDog.itogpg = "";
                            oDog.kbk = "";

                            oDog.Number = ((string)t_dog.Rows[i].ItemArray[4]).Trim();
                            oDog.NumReestr = ((string)t_dog.Rows[i].ItemArray[6]).Trim();
                            oDog.SumDog = Convert.ToDouble(t_dog.Rows[i].ItemArray[7]);
                            // A start or end date is copied only when its year is 2000 or later;
                            // an earlier value leaves that property unset.
                            if (Convert.ToDateTime(t_dog.Rows[i].ItemArray[10]).Year >= 2000) oDog.DateDeistviaBegin = Convert.ToDateTime(t_dog.Rows[i].ItemArray[10]);
                            if (Convert.ToDateTime(t_dog.Rows[i].ItemArray[11]).Year >= 2000) oDog.DateDeistviaEnd = Convert.ToDateTime(t_dog.Rows[i].ItemArray[11]);
                            oDog.Date = Convert.ToDateTime(t_dog.Rows[i].ItemArray[3]);
                            // Name is taken from the table_enumerate2 name, not from ob_name. The
                            // query blank-fills that column when there is no match, so it then
                            // trims to "".
                            oDog.Name = ((string)t_dog.Rows[i].ItemArray[16]).Trim();
                            oDog.Comment = ((string)t_dog.Rows[i].ItemArray[12]).Trim();
                            oDog.Avans = Convert.ToDouble(t_dog.Rows[i].ItemArray[8]);
                            oDog.id_smeta = (int)t_dog.Rows[i].ItemArray[1];
                        }
                        //Поставщики
                        for (int j = 0; j < t_k.Rows.Count; j++)
                        {
                            // Only t_k rows whose c_tab equals this contract's analb code (column
                            // 17) are considered. Every branch below ends with break, so at most
                            // one supplier is linked per contract.
                            if ((int)t_dog.Rows[i].ItemArray[17] == (int)t_k.Rows[j].ItemArray[0])
                            {
                                set_Kontragent oKon = null;
                                // With bank details, the supplier is matched by INN, source id or
                                // name. The INN clause only matches contractors with a non-empty
                                // INN.
                                if ((int)t_k.Rows[j].ItemArray[2] != 0)
                                    oKon = session.FindObject<set_Kontragent>(CriteriaOperator.Parse("(INN==? and not IsNullOrEmpty(INN)) or id_smeta==? or (IsNullOrEmpty(INN) and (Name==? or Name==?))", ((string)t_k.Rows[j].ItemArray[6]).Trim(), (int)t_k.Rows[j].ItemArray[0], ((string)t_k.Rows[j].ItemArray[1]).Trim(), ((string)t_k.Rows[j].ItemArray[9]).Trim()));
                                else
                                    oKon = session.FindObject<set_Kontragent>(CriteriaOperator.Parse("id_smeta==?", (int)t_k.Rows[j].ItemArray[0]));
                                // When the session has no match, c_kons is scanned for a
                                // contractor already created in this run with the same source id,
                                // and that contractor gets the contract. A new set_Kontragent is
                                // built only if the scan finds none.
                                if (oKon == null)
                                {
                                    bool pnn = false;
                                    foreach (set_Kontragent a1 in c_kons)
                                    {
                                        if (a1.id_smeta == (int)t_k.Rows[j].ItemArray[0])
                                        {
                                            pnn = true;
                                            a1.Dogovors.Add(oDog);
                                            break;
                                        }

                                    }
                                    if (!pnn)
                                    {
                                        oKon = new set_Kontragent(session);
                                        oKon.g_id = Guid.NewGuid().ToString();
                                        oKon.id_smeta = (int)t_k.Rows[j].ItemArray[0];
                                        // Name prefers the bank list name (column 9) and falls
                                        // back to analb im (column 1). FullName prefers name_full
                                        // (column 10), then the same two. For example, with blank
                                        // blname and fname, both become the trimmed im.
                                        if (((string)t_k.Rows[j].ItemArray[9]).Trim() == "") oKon.Name = ((string)t_k.Rows[j].ItemArray[1]).Trim();
                                        else oKon.Name = ((string)t_k.Rows[j].ItemArray[9]).Trim();
                                        if (((string)t_k.Rows[j].ItemArray[10]).Trim() == "")
                                        {
                                            if (((string)t_k.Rows[j].ItemArray[9]).Trim() == "") oKon.FullName = ((string)t_k.Rows[j].ItemArray[1]).Trim();
                                            else oKon.FullName = ((string)t_k.Rows[j].ItemArray[9]).Trim();
                                        }
                                        else oKon.FullName = ((string)t_k.Rows[j].ItemArray[10]).Trim();
                                        oKon.AdresU = ((string)t_k.Rows[j].ItemArray[4]).Trim();
                                        oKon.RSch = ((string)t_k.Rows[j].ItemArray[5]).Trim();
                                        oKon.INN = ((string)t_k.Rows[j].ItemArray[6]).Trim();
                                        oKon.KPP = ((string)t_k.Rows[j].ItemArray[7]).Trim();
                                        oKon.id_smeta = (int)t_k.Rows[j].ItemArray[0];
                                        //Bank
                                        if (Convert.ToInt32(t_k.Rows[j].ItemArray[8]) != 0)
                                        {
                                            // A non-zero bank code is looked up in t_b by column
                                            // 0, and the first matching row's BIK finds a
                                            // set_SprBank. No set_SprBank is created here; if the
                                            // BIK is unknown, Bank stays unset.
                                            for (int ik = 0; ik < t_b.Rows.Count; ik++)
                                            {
                                                if (Convert.ToInt32(t_k.Rows[j].ItemArray[8]) == Convert.ToInt32(t_b.Rows[ik].ItemArray[0]))
                                                {
                                                    set_SprBank oBank = session.FindObject<set_SprBank>(CriteriaOperator.Parse("BIK==?", ((string)t_b.Rows[ik].ItemArray[3]).Trim()));
                                                    if (oBank != null) oKon.Bank = oBank;

                                                    break;
                                                }
                                            }
                                        }
                                        // The new contractor gets the contract and joins c_kons,
                                        // so a later contract with the same supplier finds it in
                                        // the scan above.
                                        oKon.Dogovors.Add(oDog);
                                        c_kons.Add(oKon);
                                        break;
                                    }
                                    // Both outcomes of the scan leave the supplier loop here, so
                                    // the lines below run only for a contractor found by
                                    // FindObject.
                                    break;
                                }
                                // A contractor found in the session also joins c_kons, so it is
                                // part of the batch saved at the end.
                                oKon.Dogovors.Add(oDog);
                                c_kons.Add(oKon);
                                break;
                            }
                        }
                        //Документы
                        for (int j = 0; j < t_3.Rows.Count; j++)
                        {
                            // Code 1 documents come from t_3 rows whose c_dogovor equals this
                            // contract's c_tab. A document is identified by its counter (column
                            // 4), stored as id_smeta. One already stored, or already created in
                            // this run, is neither created nor counted again.
                            if ((int)t_dog.Rows[i].ItemArray[1] == (int)t_3.Rows[j].ItemArray[0])
                            {
                                set_DogovorIsp oIsp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_3.Rows[j].ItemArray[4]));
                                if (oIsp == null)
                                {
                                    bool pnn = false;
                                    foreach (set_DogovorIsp oisp in c_misp)
                                    {
                                        oIsp = oisp;
                                        if (oIsp.id_smeta == (int)t_3.Rows[j].ItemArray[4])
                                        {
                                            pnn = true;
                                            break;
                                        }

                                    }
                                    if (!pnn)
                                    {
                                        oIsp = new set_DogovorIsp(session);
                                        oIsp.g_id = Guid.NewGuid().ToString();
                                        oIsp.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oIsp.id_smeta = (int)t_3.Rows[j].ItemArray[4];
                                        oIsp.date = Convert.ToDateTime(t_3.Rows[j].ItemArray[1]);
                                        oIsp.number = ((string)t_3.Rows[j].ItemArray[2]).Trim();
                                        oIsp.comment = ((string)t_3.Rows[j].ItemArray[3]).Trim();
                                        // The GRBS code (statadm) is found or created. A new
                                        // set_GRBS is saved at once, so a later document with the
                                        // same code can find it through FindObject instead of
                                        // creating another.
                                        set_GRBS oGRBS = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)t_3.Rows[j].ItemArray[5]).Trim()));
                                        if (oGRBS == null)
                                        {
                                            oGRBS = new set_GRBS(session);
                                            oGRBS.g_id = Guid.NewGuid().ToString();
                                            oGRBS.fl_imp = false;
                                            oGRBS.Kod = ((string)t_3.Rows[j].ItemArray[5]).Trim();
                                            oGRBS.ImageIndex = 3;
                                            oGRBS.Save();
                                        }
                                        oIsp.grbs = oGRBS;
                                        // FKR, KVR and KOSGU codes are only looked up, never
                                        // created here; an unknown code leaves that property null.
                                        oIsp.fkr = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)t_3.Rows[j].ItemArray[6]).Trim()));
                                        // Every space is removed from the cstat value before
                                        // lookup, so "01 2 03" becomes "01203". A new set_KCSR
                                        // gets that compact code and is saved at once, like
                                        // set_GRBS.
                                        string t_csr = ((string)t_3.Rows[j].ItemArray[7]).Replace(" ", "");
                                        set_KCSR oKCSR = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", t_csr));
                                        if (oKCSR == null)
                                        {
                                            oKCSR = new set_KCSR(session);
                                            oKCSR.g_id = Guid.NewGuid().ToString();
                                            oKCSR.fl_imp = false;
                                            oKCSR.Kod = t_csr;
                                            oKCSR.Save();
                                        }
                                        oIsp.csr = oKCSR;
                                        oIsp.vr = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)t_3.Rows[j].ItemArray[8]).Trim()));
                                        oIsp.kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", ((string)t_3.Rows[j].ItemArray[9]).Trim()));
                                        // summa is the sumop of this single row. Only new
                                        // documents add to sum_pl, so for a reused contract the
                                        // stored total grows by the new documents alone.
                                        oIsp.summa = Convert.ToDouble(t_3.Rows[j].ItemArray[10]);
                                        oIsp.code = 1;
                                        oIsp.code_name = "Платежный документ";
                                        oDog.sum_pl += oIsp.summa;
                                        // num takes the next nn value; for example, the third new
                                        // code 1 document of this contract gets 3.
                                        oIsp.num = nn;
                                        nn++;
                                        oDog.Documents.Add(oIsp);
                                        c_misp.Add(oIsp);

                                    }
                                }
                            }
                        }
                        // Invoices from t_31 are matched and de-duplicated by counter the same
                        // way; they take code 2 and add to sum_f.
                        for (int j = 0; j < t_31.Rows.Count; j++)
                        {
                            if ((int)t_dog.Rows[i].ItemArray[1] == (int)t_31.Rows[j].ItemArray[0])
                            {
                                set_DogovorIsp oIsp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_31.Rows[j].ItemArray[4]));
                                if (oIsp == null)
                                {
                                    bool pnn = false;
                                    foreach (set_DogovorIsp oisp in c_misp)
                                    {
                                        oIsp = oisp;
                                        if (oIsp.id_smeta == (int)t_31.Rows[j].ItemArray[4])
                                        {
                                            pnn = true;
                                            break;
                                        }

                                    }
                                    if (!pnn)
                                    {
                                        oIsp = new set_DogovorIsp(session);
                                        oIsp.g_id = Guid.NewGuid().ToString();
                                        oIsp.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oIsp.id_smeta = (int)t_31.Rows[j].ItemArray[4];
                                        oIsp.date = Convert.ToDateTime(t_31.Rows[j].ItemArray[1]);
                                        oIsp.number = ((string)t_31.Rows[j].ItemArray[2]).Trim();
                                        oIsp.comment = ((string)t_31.Rows[j].ItemArray[3]).Trim();
                                        oIsp.summa = Convert.ToDouble(t_31.Rows[j].ItemArray[5]);
                                        oDog.sum_f += oIsp.summa;
                                        oIsp.code = 2;
                                        oIsp.code_name = "Фактура";
                                        // nn1 carries on into the t_4 loop, so two t_31 rows and
                                        // then one t_4 row for a contract get num 1, 2 and 3.
                                        oIsp.num = nn1;
                                        nn1++;
                                        oDog.Documents.Add(oIsp);
                                        c_misp.Add(oIsp);

                                    }
                                }
                            }
                        }
                        // Documents from t_4 become code 3, with the same code_name as code 2, and
                        // also add to sum_f.
                        for (int j = 0; j < t_4.Rows.Count; j++)
                        {
                            if ((int)t_dog.Rows[i].ItemArray[1] == (int)t_4.Rows[j].ItemArray[0])
                            {
                                set_DogovorIsp oIsp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_4.Rows[j].ItemArray[4]));
                                if (oIsp == null)
                                {
                                    bool pnn = false;
                                    foreach (set_DogovorIsp oisp in c_misp)
                                    {
                                        oIsp = oisp;
                                        if (oIsp.id_smeta == (int)t_4.Rows[j].ItemArray[4])
                                        {
                                            pnn = true;
                                            break;
                                        }

                                    }
                                    if (!pnn)
                                    {
                                        oIsp = new set_DogovorIsp(session);
                                        oIsp.g_id = Guid.NewGuid().ToString();
                                        oIsp.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oIsp.id_smeta = (int)t_4.Rows[j].ItemArray[4];
                                        oIsp.date = Convert.ToDateTime(t_4.Rows[j].ItemArray[1]);
                                        oIsp.number = ((string)t_4.Rows[j].ItemArray[2]).Trim();
                                        oIsp.comment = ((string)t_4.Rows[j].ItemArray[3]).Trim();
                                        oIsp.summa = Convert.ToDouble(t_4.Rows[j].ItemArray[5]);
                                        oIsp.code = 3;
                                        oIsp.code_name = "Фактура";
                                        oIsp.num = nn1;
                                        nn1++;
                                        oDog.sum_f += oIsp.summa;
                                        oDog.Documents.Add(oIsp);
                                        c_misp.Add(oIsp);

                                    }
                                }
                            }
                        }
                        //Материалы
                        for (int j = 0; j < t_mat_d.Rows.Count; j++)
                        {

                            // Material rows for this contract are those whose column 1 equals
                            // c_tab. The set_Nomenklatura is found by kod_smeta alone, so when
                            // several share a code, the first one FindObject returns is used. A
                            // row with no match is skipped.
                            if ((int)t_dog.Rows[i].ItemArray[1] == (int)t_mat_d.Rows[j].ItemArray[1])
                            {
                                set_Nomenklatura oSmet = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("kod_smeta==?", ((string)t_mat_d.Rows[j].ItemArray[3]).Trim()));
                                if (oSmet != null)
                                {
                                    // The first matched material of a contract that has no
                                    // set_Zakupka creates a set_idZak, a set_Zakupka and its first
                                    // set_ObjZakupka, and links the purchase and the contract both
                                    // ways. Later rows add to that purchase in the else branch.
                                    if (oDog.Zakupka == null)
                                    {
                                        set_idZak oInfo = new set_idZak(session);
                                        oInfo.g_id = Guid.NewGuid().ToString();
                                        oInfo.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        // number_zak is the contract's 1-based position in t_dog;
                                        // for example, the fifth contract row gives "5" and the
                                        // purchase name "№ 5".
                                        oInfo.number_zak = (i + 1).ToString();
                                        oInfo.numberPG = "000";
                                        oInfo.numberPZ = "0000";
                                        oInfo.okpd = null;
                                        oInfo.vr = null;

                                        set_Zakupka o_l = new set_Zakupka(session);
                                        o_l.g_id = Guid.NewGuid().ToString();
                                        o_l.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        o_l.date = DateTime.Now;
                                        o_l.name = "№ " + oInfo.number_zak;
                                        o_l.code = oInfo;

                                        o_l.fin_god = Convert.ToDateTime(t_mat_d.Rows[j].ItemArray[2]).Year.ToString();
                                        set_ObjZakupka oObj_zak = new set_ObjZakupka(session);
                                        oObj_zak.g_id = Guid.NewGuid().ToString();
                                        oObj_zak.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oObj_zak.date = DateTime.Now;
                                        oObj_zak.col_1god = 0;
                                        oObj_zak.col_2god = 0;
                                        oObj_zak.col_posled = 0;
                                        oObj_zak.col_tek = 0;
                                        oObj_zak.isp_col_tek = 0;
                                        oObj_zak.obj = oSmet;
                                        // After being zeroed with the other counters, isp_col_tek
                                        // takes column 5, the summed kolm quantity.
                                        oObj_zak.isp_col_tek = Convert.ToDouble(t_mat_d.Rows[j].ItemArray[5]);
                                        oObj_zak.fl_zak = true;
                                        oObj_zak.Zakupka = o_l;
                                        o_l.Objects.Add(oObj_zak);
                                        o_l.fl_dog = true;
                                        // Budget codes for the set_idZak are copied from the first
                                        // code 1 document in the contract's Documents. If there is
                                        // none, grbs, razd, csr and kosgu stay unset and vr stays
                                        // null.
                                        foreach (set_DogovorIsp isp in oDog.Documents)
                                        {
                                            if (isp.code == 1)
                                            {
                                                o_l.code.grbs = isp.grbs;
                                                o_l.code.razd = isp.fkr;
                                                o_l.code.csr = isp.csr;
                                                o_l.code.vr = isp.vr;
                                                o_l.code.kosgu = isp.kosgu;
                                                break;
                                            }
                                        }
                                        oDog.Zakupka = o_l;
                                        o_l.Dogovor = oDog;

                                        c_obj_zak.Add(oObj_zak);
                                        c_zak.Add(o_l);
                                    }
                                    else
                                    {
                                        // Later rows add their quantity only when FindObject finds
                                        // no set_DogovorIsp with this row's counter. A row whose
                                        // document is found adds nothing.
                                        if (session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_mat_d.Rows[j].ItemArray[0])) == null)
                                        {

                                            // An existing set_ObjZakupka for the same purchase and
                                            // material gets the quantity added. Otherwise
                                            // c_obj_zak is checked for one made in this run, and
                                            // only then is a new one attached to the contract's
                                            // purchase. For example, when two documents both pass
                                            // the check above, quantities 2 and 3 of one material
                                            // give isp_col_tek 5.
                                            set_ObjZakupka oObj_zak = session.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("Zakupka==? and obj==?", oDog.Zakupka, oSmet));
                                            if (oObj_zak != null)
                                            {

                                                oObj_zak.isp_col_tek += Convert.ToDouble(t_mat_d.Rows[j].ItemArray[5]);
                                            }
                                            else
                                            {
                                                bool pnn = false;
                                                foreach (set_ObjZakupka a1 in c_obj_zak)
                                                {
                                                    oObj_zak = a1;
                                                    if (oObj_zak.obj == oSmet && oObj_zak.Zakupka == oDog.Zakupka)
                                                    {
                                                        pnn = true;
                                                        break;
                                                    }

                                                }
                                                if (!pnn)
                                                {
                                                    oObj_zak = new set_ObjZakupka(session);
                                                    oObj_zak.g_id = Guid.NewGuid().ToString();
                                                    oObj_zak.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                                    oObj_zak.date = DateTime.Now;
                                                    oObj_zak.col_1god = 0;
                                                    oObj_zak.col_2god = 0;
                                                    oObj_zak.col_posled = 0;
                                                    oObj_zak.col_tek = 0;
                                                    oObj_zak.isp_col_tek = 0;
                                                    oObj_zak.obj = oSmet;
                                                    oObj_zak.isp_col_tek = Convert.ToDouble(t_mat_d.Rows[j].ItemArray[5]);
                                                    oObj_zak.fl_zak = true;
                                                    oObj_zak.Zakupka = oDog.Zakupka;
                                                    oDog.Zakupka.Objects.Add(oObj_zak);
                                                }
                                                else
                                                {
                                                    oObj_zak.isp_col_tek += Convert.ToDouble(t_mat_d.Rows[j].ItemArray[5]);
                                                }
                                                // The object and the purchase join the run's
                                                // collections whichever branch ran, so the scan
                                                // above can find the object for the next row.
                                                c_obj_zak.Add(oObj_zak);
                                                c_zak.Add(oDog.Zakupka);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //Услуги
                        for (int j = 0; j < t_use_d.Rows.Count; j++)
                        {

                            // Services follow the material steps exactly, using t_use_d rows, kod
                            // in column 3 and the quantity kolm in column 6.
                            if ((int)t_dog.Rows[i].ItemArray[1] == (int)t_use_d.Rows[j].ItemArray[1])
                            {
                                set_Nomenklatura oSmet = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("kod_smeta==?", ((string)t_use_d.Rows[j].ItemArray[3]).Trim()));
                                if (oSmet != null)
                                {
                                    if (oDog.Zakupka == null)
                                    {
                                        set_idZak oInfo = new set_idZak(session);
                                        oInfo.g_id = Guid.NewGuid().ToString();
                                        oInfo.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oInfo.number_zak = (i + 1).ToString();
                                        oInfo.numberPG = "000";
                                        oInfo.numberPZ = "0000";
                                        oInfo.okpd = null;
                                        oInfo.vr = null;

                                        set_Zakupka o_l = new set_Zakupka(session);
                                        o_l.g_id = Guid.NewGuid().ToString();
                                        o_l.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        o_l.date = DateTime.Now;
                                        o_l.code = oInfo;
                                        o_l.name = "№ " + oInfo.number_zak;
                                        // As for materials, the purchase year comes from this
                                        // row's datdok and number_zak from i + 1. A contract whose
                                        // purchase was already made by a material row goes
                                        // straight to the else branch.
                                        o_l.fin_god = Convert.ToDateTime(t_use_d.Rows[j].ItemArray[2]).Year.ToString();
                                        set_ObjZakupka oObj_zak = new set_ObjZakupka(session);
                                        oObj_zak.g_id = Guid.NewGuid().ToString();
                                        oObj_zak.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                        oObj_zak.date = DateTime.Now;
                                        oObj_zak.col_1god = 0;
                                        oObj_zak.col_2god = 0;
                                        oObj_zak.col_posled = 0;
                                        oObj_zak.col_tek = 0;
                                        oObj_zak.isp_col_tek = 0;
                                        oObj_zak.obj = oSmet;
                                        oObj_zak.isp_col_tek = Convert.ToDouble(t_use_d.Rows[j].ItemArray[6]);
                                        oObj_zak.fl_zak = true;
                                        oObj_zak.Zakupka = o_l;
                                        o_l.Objects.Add(oObj_zak);
                                        o_l.fl_dog = true;
                                        foreach (set_DogovorIsp isp in oDog.Documents)
                                        {
                                            if (isp.code == 1)
                                            {
                                                o_l.code.grbs = isp.grbs;
                                                o_l.code.razd = isp.fkr;
                                                o_l.code.csr = isp.csr;
                                                o_l.code.vr = isp.vr;
                                                o_l.code.kosgu = isp.kosgu;
                                                break;
                                            }
                                        }
                                        oDog.Zakupka = o_l;
                                        o_l.Dogovor = oDog;
                                        c_obj_zak.Add(oObj_zak);
                                        c_zak.Add(o_l);
                                    }
                                    else
                                    {
                                        // The same check as for materials: a document that
                                        // FindObject finds by its counter contributes no service
                                        // quantity.
                                        if (session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_use_d.Rows[j].ItemArray[0])) == null)
                                        {

                                            set_ObjZakupka oObj_zak = session.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("Zakupka==? and obj==?", oDog.Zakupka, oSmet)); ;
                                            if (oObj_zak != null)
                                            {

                                                oObj_zak.isp_col_tek += Convert.ToDouble(t_use_d.Rows[j].ItemArray[6]);
                                            }
                                            else
                                            {
                                                bool pnn = false;
                                                foreach (set_ObjZakupka a1 in c_obj_zak)
                                                {
                                                    oObj_zak = a1;
                                                    if (oObj_zak.obj == oSmet && oObj_zak.Zakupka == oDog.Zakupka)
                                                    {
                                                        pnn = true;
                                                        break;
                                                    }

                                                }
                                                if (!pnn)
                                                {
                                                    oObj_zak = new set_ObjZakupka(session);
                                                    oObj_zak.g_id = Guid.NewGuid().ToString();
                                                    oObj_zak.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                                    oObj_zak.date = DateTime.Now;
                                                    oObj_zak.col_1god = 0;
                                                    oObj_zak.col_2god = 0;
                                                    oObj_zak.col_posled = 0;
                                                    oObj_zak.col_tek = 0;
                                                    oObj_zak.isp_col_tek = 0;
                                                    oObj_zak.obj = oSmet;
                                                    oObj_zak.isp_col_tek = Convert.ToDouble(t_use_d.Rows[j].ItemArray[6]);
                                                    oObj_zak.fl_zak = true;
                                                    oObj_zak.Zakupka = oDog.Zakupka;
                                                    oDog.Zakupka.Objects.Add(oObj_zak);
                                                }
                                                else
                                                {
                                                    oObj_zak.isp_col_tek += Convert.ToDouble(t_use_d.Rows[j].ItemArray[6]);
                                                }
                                                // Added to the collections as in the material
                                                // branch, so later service rows of this run find the
                                                // object.
                                                c_obj_zak.Add(oObj_zak);
                                                c_zak.Add(oDog.Zakupka);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Every contract row, new or reused, joins c_dog. One progress step is
                        // posted per row, which fills the range set before the loop.
                        c_dog.Add(oDog);
                        BeginInvoke(new MethodInvoker(delegate()
                        {
                            SOLRILIAGlobal.oApp.Progress_Step();
                        }));
                        ij++;
                    }
                    // Contracts, contractors and documents are saved in that order;
                    // set_Nomenklatura, set_GRBS and set_KCSR objects were saved earlier.
                    session.Save(c_dog);
                    session.Save(c_kons);
                    session.Save(c_misp);
                    // Progress_Stop is posted only after the saves, and the session is
                    // disconnected before the using block disposes it.
                    BeginInvoke(new MethodInvoker(delegate()
                    {
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    }));
                    session.Disconnect();
                }
                // These lines run only when the using block ends without an exception. The message
                // box is modal, so FillGrid and SumCalc are posted to the form's thread after the
                // user closes it.
                Program._mainForm.SetFormInfo("Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                BeginInvoke(new MethodInvoker(FillGrid));
                BeginInvoke(new MethodInvoker(SumCalc));
            }
            catch (Exception ex)
            {
                // The exception's message and stack trace are written to the logger at Debug
                // level, and the message alone is shown to the user.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
