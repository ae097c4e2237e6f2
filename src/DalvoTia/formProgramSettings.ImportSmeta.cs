/*
 * Imports records from a directory of Visual FoxPro tables, read through the VFPOLEDB provider,
 * into XPO persistent objects for the current organization. ImportDog first runs every query,
 * loads each result into a DataTable and closes the OleDb connection, then works through those
 * tables in memory inside one XPO session. Nomenclature items are created and saved first. Each
 * t_dog row then yields or reuses a set_Dogovor and links to it a set_Kontragent, set_DogovorIsp
 * documents, and set_Zakupka and set_ObjZakupka entries built from the other tables. Progress goes
 * to the UI through BeginInvoke, and any exception is logged and shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data;

namespace DalvoTia
{
    public partial class formProgramSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole import in one pass and reports the outcome itself: a message box on
        /// success, or a logged exception and a message box on failure, so nothing is returned to
        /// the caller. All FoxPro queries run before any object is created, which keeps the OleDb
        /// connection open only for the read phase.
        /// </summary>
        private void ImportDog()
        {
            // Any failure below lands in the catch at the end. That includes no matching row in
            // t_konfigb, a column value that cannot be unboxed to the cast type, and an OleDb
            // error.
            try
            {
                // The status text is shown on the main form before work starts and is replaced at
                // the end of the try block, after a successful import.
                Program._mainForm.SetFormInfo("Идет импорт данных");
                Thread.Sleep(2000);   

                // SmetaDir serves both as the provider's Data Source and as the folder prefix of
                // every table path in the queries below, so all .dbf files are read directly from
                // that directory.
                string sDataSource = SOLRILIAGlobal.oApp.AppParam.SmetaDir;
                // The {DataSource} token is replaced on the next line by plain string
                // substitution. For example, a SmetaDir of C:\data gives Provider=VFPOLEDB.1;Data
                // Source=C:\data.
                string sConnectionString = @"Provider=VFPOLEDB.1;Data Source={DataSource}";
                sConnectionString = sConnectionString.Replace("{DataSource}", sDataSource);
                System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(sConnectionString);
                // One connection and one command object serve all the queries. Each query swaps
                // CommandText and loads a fresh DataTable, and the connection is closed once the
                // last table has been loaded.
                myConnection.Open();
                System.Data.OleDb.OleDbCommand myCommand = myConnection.CreateCommand();

                // All XPO lookups and new objects below use this single session. The using block
                // disposes it when the import finishes or throws.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // This organization supplies the INN that selects the configuration row.
                    // GetOrgBySession is called again for each new object below to set its Org or
                    // org reference.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);

                    // FoxPro AT(needle, haystack) returns the position of the first string inside
                    // the second. A row therefore matches when its trimmed inn occurs inside the
                    // organization's INN passed as the ? parameter.
                    myCommand.CommandText = "select * from '" + sDataSource + "\\konfigb.dbf' where at(alltrim(inn), ?)>0";
                    // OleDb binds parameters by position, not by name, so the name here only
                    // labels the single ? placeholder.
                    myCommand.Parameters.AddWithValue("inn", org.INN.Trim());
                    DataTable t_konfigb = new DataTable();
                    // The first column of this table's first row is the organization key that is
                    // concatenated into most later WHERE clauses. If no row matched, reading
                    // Rows[0] throws and the import ends in the catch.
                    t_konfigb.Load(myCommand.ExecuteReader());
                    // Parameters are cleared because the same command object is reused and none of
                    // the later queries has a ? placeholder.
                    myCommand.Parameters.Clear();

                    // The loops read t_dog by position: 1 = dg.c_tab (the contract key matched
                    // against other tables), 3 = ob_date, 4 = ob_num, 6 = numreestr, 7 = ob_sum, 8
                    // = ob_avans, 10 and 11 = begin and end dates, 12 = komment, 16 = the e2 text,
                    // and 17 = a.c_tab, which finds the counterparty. The
                    // IIF(ISNULL(...),SPACE(200),...) columns give 200 blanks when a LEFT JOIN
                    // finds nothing, which later trims to an empty string. Rows are ordered by the
                    // second column, dg.c_tab.
                    myCommand.CommandText = "SELECT a.im,dg.c_tab,dg.ob_soder, dg.ob_date, dg.ob_num, dg.ob_regnum, dp.numreestr,dg.ob_sum, dg.ob_avans, dg.ob_name, dg.ob_date_begin, dg.ob_date_end, dg.komment, dg.ob_c_gr,  " +
                                            "IIF(ISNULL(e1.im),SPACE(200),e1.im), dg.ob_vid, IIF(ISNULL(e2.im),SPACE(200),e2.im),a.c_tab " +
                                            "FROM '" + sDataSource + "\\table_dogovors_dop.dbf' as dp,('" + sDataSource + "\\table_dogovors.dbf' as dg INNER JOIN '" + sDataSource + "\\analb.dbf' a ON (dg.c_analb==a.c_tab))" +
                                            "LEFT JOIN '" + sDataSource + "\\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + sDataSource + "\\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') " +
                                            "WHERE dg.c_tab == dp.c_dogovor and dg.c_org==" + t_konfigb.Rows[0].ItemArray[0] + " order by 2";
                    // table_dogovors_dop is joined through the WHERE clause. A contract without a
                    // matching dp row is therefore left out, and a contract with several dp rows
                    // appears once per row.
                    DataTable t_dog = new DataTable();
                    t_dog.Load(myCommand.ExecuteReader());

                    // strSelDog never runs on its own. It is embedded as the IN subquery of the
                    // next query, which limits counterparties to the a.c_tab values of this
                    // organization's contracts.
                    String strSelDog = "SELECT a.c_tab FROM ('" + sDataSource + "\\table_dogovors.dbf' as dg INNER JOIN '" + sDataSource + "\\analb.dbf' a ON (dg.c_analb=a.c_tab))" +
                                            "LEFT JOIN '" + sDataSource + "\\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + sDataSource + "\\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') " +
                                            "WHERE dg.c_org==" + t_konfigb.Rows[0].ItemArray[0];

                    // t_dogku columns by position: 0 = a.c_tab, 1 = a.im, 2 = a.c_brek, 4 =
                    // address, 5 = nrs, 6 = inn, 7 = kpp, 8 = bank key, 9 = blname, 10 = fname.
                    // When c_brek is 0, nothing is taken from the bank joins: the text columns
                    // become fixed-width blanks and the bank key becomes 0, which the loop below
                    // treats as empty and as no bank.
                    myCommand.CommandText = "select a.c_tab,a.im,a.c_brek, iif(a.c_brek==0,space(254),b.org) as org, iif(a.c_brek==0,space(254),b.adress) as adr, iif(a.c_brek==0,space(25),b.nrs) as nrs,iif(a.c_brek==0,space(15),b.inn) as inn,iif(a.c_brek==0,space(15),b.kpp) as kpp,iif(a.c_brek==0,0,b.c_bank) as bank,iif(a.c_brek==0,space(254),bl.name) as blname,iif(a.c_brek==0,space(254),bl.name_full) as fname " +
                                            "from (('" + sDataSource + "\\analb.dbf' as a left join '" + sDataSource + "\\bankrekb.dbf' as b on (a.c_brek==b.c_tab))  left join '" + sDataSource + "\\bankreklist.dbf' as bl on (b.id_list==bl.id)) where a.c_tab in (" + strSelDog + ") ";
                    DataTable t_dogku = new DataTable();
                    t_dogku.Load(myCommand.ExecuteReader());

                    // The whole bank table is loaded. The counterparty loop later scans it row by
                    // row, matching column 0 against the bank key in t_dogku column 8 and reading
                    // the BIK from column 3.
                    myCommand.CommandText = "select * from '" + sDataSource + "\\table_bank.dbf'";
                    DataTable table_bank = new DataTable();
                    table_bank.Load(myCommand.ExecuteReader());

                    // strSelIsp differs from strSelDog only in selecting dg.c_tab, the contract
                    // key. This limits the three document queries below to documents whose
                    // c_dogovor belongs to one of this organization's contracts.
                    String strSelIsp = "SELECT dg.c_tab FROM ('" + sDataSource + "\\table_dogovors.dbf' as dg INNER JOIN '" + sDataSource + "\\analb.dbf' a ON (dg.c_analb=a.c_tab))" +
                                            "LEFT JOIN '" + sDataSource + "\\table_enumerate.dbf' e1 ON (dg.ob_c_gr=e1.c_tab) LEFT JOIN '" + sDataSource + "\\table_enumerate2.dbf' e2 ON (dg.ob_vid=e2.id AND e2.gr='001') " +
                                            "WHERE dg.c_org==" + t_konfigb.Rows[0].ItemArray[0];

                    // Columns by position: 0 = c_dogovor, 1 = datdok, 2 = numdok, 3 = soder, 4 =
                    // counter (stored later as id_smeta), 5 to 9 = the codes statadm, razdel,
                    // cstat, vrash and stat, and 10 = sumop summed over the matching operab rows.
                    // Because the code columns are part of GROUP BY, a document whose operations
                    // carry different codes yields one row per code combination, all sharing the
                    // same counter.
                    myCommand.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter,o.statadm,o.razdel,o.cstat,o.vrash,o.stat,sum(o.sumop) as sumop " +
                                            "FROM '" + sDataSource + "\\documents.dbf'  d INNER JOIN '" + sDataSource + "\\operab.dbf' o ON (d.counter=o.counter) " +
                                            "WHERE !ISNULL(d.counter) AND INLIST(d.koddok,'21','24') AND SUBSTR(o.schd,1,1)!='5' AND d.c_dogovor in (" + strSelIsp + ") GROUP BY 1,2,3,4,5,6,7,8,9,10";
                    DataTable t_isp_pd = new DataTable();
                    t_isp_pd.Load(myCommand.ExecuteReader());

                    // Uses the same layout as the next query: columns 0 to 4 describe the document
                    // and column 5 is the summed sumop. Only koddok 31 or 32 counts, with
                    // operations whose schk starts with 302, or whose schd starts with 205 while
                    // schk starts with 401.
                    myCommand.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter, sum(o.sumop) as sumop " +
                                            "FROM '" + sDataSource + "\\documents.dbf'  d INNER JOIN '" + sDataSource + "\\operab.dbf' o ON (d.counter=o.counter) " +
                                            "WHERE !ISNULL(d.counter) AND INLIST(d.koddok,'31','32') AND (SUBSTR(o.schk,1,3)='302' OR (SUBSTR(o.schd,1,3)='205' AND SUBSTR(o.schk,1,3)='401')) AND d.c_dogovor in (" + strSelIsp + ") GROUP BY 1,2,3,4,5";
                    DataTable t_isp_ss = new DataTable();
                    t_isp_ss.Load(myCommand.ExecuteReader());

                    // Documents with koddok 40 are summed over all their operab rows, with no
                    // account filter, unlike the two queries above.
                    myCommand.CommandText = " SELECT d.c_dogovor, d.datdok, d.numdok, d.soder, d.counter, sum(o.sumop) as sumop " +
                                            "FROM '" + sDataSource + "\\documents.dbf'  d INNER JOIN '" + sDataSource + "\\operab.dbf' o ON (d.counter=o.counter) " +
                                            "WHERE !ISNULL(d.counter) AND d.koddok=='40' AND d.c_dogovor in (" + strSelIsp + ") GROUP BY 1,2,3,4,5";
                    DataTable t_isp_pj = new DataTable();
                    t_isp_pj.Load(myCommand.ExecuteReader());

                    // Rows with c_org 0 are loaded along with this organization's rows. The loop
                    // below reads columns 0, 3, 7 and 8 of materspr by position, so it depends on
                    // the table's own column order.
                    myCommand.CommandText = " SELECT * from '" + sDataSource + "\\materspr.dbf' where c_org==0 or c_org==" + t_konfigb.Rows[0].ItemArray[0];
                    DataTable t_nomen = new DataTable();
                    t_nomen.Load(myCommand.ExecuteReader());

                    // The services table is read without a filter. Its columns 0, 3 and 6 are used
                    // below.
                    myCommand.CommandText = " SELECT * from '" + sDataSource + "\\table_spr_uslugi.dbf'";
                    DataTable t_nomenu = new DataTable();
                    t_nomenu.Load(myCommand.ExecuteReader());

                    // Rows are grouped per counter, contract, date and kodmat (columns 0 to 3).
                    // Column 4 sums dv.summ, falling back to o.sumop when it is null, and column 5
                    // sums kolm with null counted as 0.0; only column 5 is used below, as a
                    // quantity. The dv.oper=='20' condition also drops rows where the LEFT JOIN
                    // found no dvimat record.
                    myCommand.CommandText = " SELECT d.counter,d.c_dogovor,d.datdok,dv.kodmat, sum(IIF(ISNULL(dv.summ),o.sumop,dv.summ)) as summ, sum(IIF(ISNULL(dv.kolm),0.0,dv.kolm)) as kolm " +
                                            "FROM ('" + sDataSource + "\\documents.dbf' d INNER JOIN '" + sDataSource + "\\operab.dbf' o ON (d.counter=o.counter)) LEFT JOIN '" + sDataSource + "\\dvimat.dbf' dv ON (o.id=dv.id) WHERE d.c_org == " + t_konfigb.Rows[0].ItemArray[0] + " and dv.oper=='20' and inlist(d.koddok,'21','24','31','32','40') GROUP BY 1,2,3,4";
                    DataTable t_nom_pd_ss_pj = new DataTable();
                    t_nom_pd_ss_pj.Load(myCommand.ExecuteReader());

                    // Columns: 0 = counter, 1 = c_dogovor, 2 = datdok, 3 = kod, 4 = c_usl, 5 =
                    // summed summ, 6 = summed kolm. The loops use column 3 to find nomenclature by
                    // kod_smeta and column 6 as the quantity. Unlike the query above, no koddok
                    // filter applies.
                    myCommand.CommandText = " SELECT d.counter,d.c_dogovor,d.datdok, sf.kod,sf.c_usl, sum(IIF(ISNULL(sf.summ),o.sumop,sf.summ)) as summ, sum(IIF(ISNULL(sf.kolm),0.0,sf.kolm)) as kolm " +
                                            "FROM ('" + sDataSource + "\\documents.dbf' d INNER JOIN '" + sDataSource + "\\operab.dbf' o ON (d.counter=o.counter)) inner JOIN '" + sDataSource + "\\table_viddok_sfak_mat.dbf' sf ON (d.counter=sf.counter)" +
                                            "WHERE d.c_org == " + t_konfigb.Rows[0].ItemArray[0] + " GROUP BY 1,2,3,4,5";
                    DataTable t_nom_usl = new DataTable();
                    t_nom_usl.Load(myCommand.ExecuteReader());
                    // From here on, only the loaded DataTables and the XPO session are used; the
                    // FoxPro files are not touched again.
                    myConnection.Close();

                    // Progress calls are queued to the form's UI thread with BeginInvoke and are
                    // not waited for. The range runs from 0 to the number of contract rows,
                    // matching the one Progress_Step made per t_dog row below.
                    this.BeginInvoke(new MethodInvoker(() => {
                        SOLRILIAGlobal.oApp.Progress("Идет импорт", 0, t_dog.Rows.Count);
                    }
                     ));

                    int i_proc = 0;


                    // These collections gather the objects created or touched in this run.
                    // list_kontr, list_dogisp and list_objz are also scanned, alongside the
                    // session lookups, to find objects already created earlier in this run.
                    XPCollection<set_Dogovor> list_dog = new XPCollection<set_Dogovor>(session);
                    XPCollection<set_Kontragent> list_kontr = new XPCollection<set_Kontragent>(session);
                    XPCollection<set_DogovorIsp> list_dogisp = new XPCollection<set_DogovorIsp>(session);
                    XPCollection<set_Nomenklatura> list_nom = new XPCollection<set_Nomenklatura>(session);
                    XPCollection<set_ObjZakupka> list_objz = new XPCollection<set_ObjZakupka>(session);
                    XPCollection<set_Zakupka> list_zak = new XPCollection<set_Zakupka>(session);

                    // Each material row becomes a set_Nomenklatura. An existing object with the
                    // same id_smeta and trimmed kod_smeta (columns 0 and 3) is left unchanged, so
                    // items stored by an earlier import are not created again.
                    for (int ir = 0; ir < t_nomen.Rows.Count; ir++)
                    {
                        // The (int) casts unbox directly, so column 0 has to arrive as an Int32; a
                        // value of any other numeric type throws InvalidCastException.
                        set_Nomenklatura nomen = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("id_smeta==? and kod_smeta==?", (int)t_nomen.Rows[ir].ItemArray[0], ((string)t_nomen.Rows[ir].ItemArray[3]).Trim()), false);
                        if (nomen == null)
                        {
                            nomen = new set_Nomenklatura(session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                            };
                            nomen.id_smeta = (int)t_nomen.Rows[ir].ItemArray[0];
                            nomen.name = ((string)t_nomen.Rows[ir].ItemArray[7]).Trim();
                            // Column 8 holds the unit text. One trailing period is removed before
                            // the lookup, so "kg." is matched as "kg" against either the Name or
                            // the fullName of set_Okei.
                            string sedizm = ((string)t_nomen.Rows[ir].ItemArray[8]).Trim();
                            // The empty check protects the index: for an empty string, Length - 1
                            // is -1 and indexing would throw.
                            if (sedizm.Trim() != string.Empty && sedizm[sedizm.Length - 1].CompareTo('.') == 0)
                            {
                                sedizm = sedizm.Remove(sedizm.Length - 1);
                            }
                            // If no set_Okei matches, okei stays null and the item is still
                            // created.
                            nomen.okei = session.FindObject<set_Okei>(CriteriaOperator.Parse("Name==? or fullName==?", sedizm, sedizm), false);
                            nomen.kod_smeta = ((string)t_nomen.Rows[ir].ItemArray[3]).Trim();
                            list_nom.Add(nomen);
                        }
                    }

                    // Service rows follow the same find-or-create rule by id_smeta and kod_smeta,
                    // but take the name from column 6 and set no unit.
                    for (int ir = 0; ir < t_nomenu.Rows.Count; ir++)
                    {
                        set_Nomenklatura nomen = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("id_smeta==? and kod_smeta==?", (int)t_nomenu.Rows[ir].ItemArray[0], ((string)t_nomenu.Rows[ir].ItemArray[3]).Trim()), false);
                        if (nomen == null)
                        {
                            nomen = new set_Nomenklatura(session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                            };
                            nomen.id_smeta = (int)t_nomenu.Rows[ir].ItemArray[0];
                            nomen.name = ((string)t_nomenu.Rows[ir].ItemArray[6]).Trim();
                            nomen.kod_smeta = ((string)t_nomenu.Rows[ir].ItemArray[3]).Trim();
                            list_nom.Add(nomen);
                        }
                    }                                      
                   

                    // Saving the nomenclature before the contract loop lets the kod_smeta lookups
                    // further down find items created in this run.
                    session.Save(list_nom);

                    // Each t_dog row is processed in four steps: find or create the contract,
                    // attach its counterparty, add its documents, then build or extend its
                    // set_Zakupka entries. i_ch numbers the code-1 documents and i_dk numbers the
                    // code-2 and code-3 documents; both restart at 1 for every contract row.
                    for (int ir1 = 0; ir1 < t_dog.Rows.Count; ir1++)
                    {
                        int i_ch = 1; int i_dk = 1;
                        // A stored contract matches either by id_smeta (column 1) or by the
                        // trimmed number, date and sum together (columns 4, 3 and 7). A stored
                        // contract with a different id_smeta but the same number, date and sum is
                        // therefore reused too.
                        set_Dogovor dog = session.FindObject<set_Dogovor>(CriteriaOperator.Parse("id_smeta==? or (Number==? and Date==? and SumDog==?)",(int)t_dog.Rows[ir1].ItemArray[1],((string)t_dog.Rows[ir1].ItemArray[4]).Trim(),Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[3]), Convert.ToDouble(t_dog.Rows[ir1].ItemArray[7])), false);
                        // Only a newly created contract has its fields filled in. A found contract
                        // keeps its stored values, but the steps below still attach the
                        // counterparty, documents and set_Zakupka entries to it.
                        if (dog == null)
                        {
                            dog = new set_Dogovor(session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                User_create = SOLRILIAGlobal.oXpo.GetUserBySession(session),
                                User_update = SOLRILIAGlobal.oXpo.GetUserBySession(session),
                                Date_create = DateTime.Now,
                                Date_update = DateTime.Now,
                            };
                            dog.Number = ((string)t_dog.Rows[ir1].ItemArray[4]).Trim();
                            dog.NumReestr = ((string)t_dog.Rows[ir1].ItemArray[6]).Trim();
                            dog.SumDog = Convert.ToDouble(t_dog.Rows[ir1].ItemArray[7]);
                            // A date in a year before 2000 leaves the field unset: a value in 1999
                            // is skipped, while one in 2000 is stored. The same rule applies to
                            // the end date on the next check.
                            if (Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[10]).Year >= 2000)
                                dog.DateDeistviaBegin = Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[10]);
                            if (Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[11]).Year >= 2000)
                                dog.DateDeistviaEnd = Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[11]);
                            dog.Date = Convert.ToDateTime(t_dog.Rows[ir1].ItemArray[3]);
                            // Name comes from column 16, the e2 text, not from ob_name. When the
                            // LEFT JOIN found no e2 row, that column holds 200 blanks and Name
                            // becomes an empty string.
                            dog.Name = ((string)t_dog.Rows[ir1].ItemArray[16]).Trim();
                            dog.Comment = ((string)t_dog.Rows[ir1].ItemArray[12]).Trim();
                            dog.Avans = Convert.ToDouble(t_dog.Rows[ir1].ItemArray[8]);
                            dog.id_smeta = (int)t_dog.Rows[ir1].ItemArray[1];
                        }

                        // Only the first t_dogku row whose a.c_tab equals this contract's column
                        // 17 is used; the break at the end of the match stops the scan.
                        for (int ir = 0; ir < t_dogku.Rows.Count; ir++)
                        {
                            if ((int)t_dog.Rows[ir1].ItemArray[17] == (int)t_dogku.Rows[ir].ItemArray[0])
                            {
                                set_Kontragent kontr = null;
                                
                                // With bank details (c_brek not 0), a counterparty of this
                                // organization matches by non-empty INN, by id_smeta, or, if it
                                // has no INN, by a name equal to a.im or to blname. Without bank
                                // details, only id_smeta is compared.
                                if ((int)t_dogku.Rows[ir].ItemArray[2] != 0)
                                {
                                    kontr = session.FindObject<set_Kontragent>(CriteriaOperator.Parse("Org==? and ((INN==? and not IsNullOrEmpty(INN)) or id_smeta==? or (IsNullOrEmpty(INN) and (Name==? or Name==?)))", SOLRILIAGlobal.oXpo.GetOrgBySession(session), ((string)t_dogku.Rows[ir].ItemArray[6]).Trim(), (int)t_dogku.Rows[ir].ItemArray[0], ((string)t_dogku.Rows[ir].ItemArray[1]).Trim(), ((string)t_dogku.Rows[ir].ItemArray[9]).Trim()), false);
                                }
                                else
                                {
                                    kontr = session.FindObject<set_Kontragent>(CriteriaOperator.Parse("Org==? and (id_smeta==?)", SOLRILIAGlobal.oXpo.GetOrgBySession(session), (int)t_dogku.Rows[ir].ItemArray[0]), false);
                                }

                                // When the session finds nothing, list_kontr is checked for a
                                // counterparty with the same id_smeta created earlier in this run.
                                // Two contracts of one new counterparty then share a single
                                // object.
                                if (kontr == null)
                                {
                                    bool fl_kontr = false;
                                    foreach (set_Kontragent k in list_kontr)
                                    {
                                        if (k.id_smeta == (int)t_dogku.Rows[ir].ItemArray[0])
                                        {
                                            fl_kontr = true;
                                            k.Dogovors.Add(dog);
                                            break;
                                        }
                                    }
                                    if (fl_kontr == false)
                                    {
                                        kontr = new set_Kontragent(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };
                                        kontr.id_smeta = (int)t_dogku.Rows[ir].ItemArray[0];
                                        // Name prefers blname (column 9) and falls back to a.im
                                        // (column 1) when blname trims to empty.
                                        if (((string)t_dogku.Rows[ir].ItemArray[9]).Trim() == "")
                                            kontr.Name = ((string)t_dogku.Rows[ir].ItemArray[1]).Trim();
                                        else
                                            kontr.Name = ((string)t_dogku.Rows[ir].ItemArray[9]).Trim();
                                        // FullName prefers fname (column 10), then blname, then
                                        // a.im. With c_brek 0 all bank text columns are blanks, so
                                        // both Name and FullName end up as the trimmed a.im.
                                        if (((string)t_dogku.Rows[ir].ItemArray[10]).Trim() == "")
                                        {
                                            if (((string)t_dogku.Rows[ir].ItemArray[9]).Trim() == "")
                                                kontr.FullName = ((string)t_dogku.Rows[ir].ItemArray[1]).Trim();
                                            else
                                                kontr.FullName = ((string)t_dogku.Rows[ir].ItemArray[9]).Trim();
                                        }
                                        else
                                            kontr.FullName = ((string)t_dogku.Rows[ir].ItemArray[10]).Trim();
                                        // Without bank details, these four fields become empty
                                        // strings, because the blank columns trim to nothing.
                                        kontr.AdresU = ((string)t_dogku.Rows[ir].ItemArray[4]).Trim();
                                        kontr.RSch = ((string)t_dogku.Rows[ir].ItemArray[5]).Trim();
                                        kontr.INN = ((string)t_dogku.Rows[ir].ItemArray[6]).Trim();
                                        kontr.KPP = ((string)t_dogku.Rows[ir].ItemArray[7]).Trim();
                                        kontr.id_smeta = (int)t_dogku.Rows[ir].ItemArray[0];
                                        // A bank key of 0 means no bank. Otherwise table_bank is
                                        // searched for the same key, and the set_SprBank whose BIK
                                        // equals that row's column 3 is assigned. If either the
                                        // key or the BIK has no match, Bank stays unset.
                                        if (Convert.ToInt32(t_dogku.Rows[ir].ItemArray[8]) != 0)
                                        {
                                            for (int itb = 0; itb < table_bank.Rows.Count; itb++)
                                            {
                                                if (Convert.ToInt32(t_dogku.Rows[ir].ItemArray[8]) == Convert.ToInt32(table_bank.Rows[itb].ItemArray[0]))
                                                {
                                                    set_SprBank bank = session.FindObject<set_SprBank>(CriteriaOperator.Parse("BIK==?", ((string)table_bank.Rows[itb].ItemArray[3]).Trim()), false);
                                                    if (bank != null)
                                                        kontr.Bank = bank;
                                                    break;
                                                }
                                            }
                                        }

                                        // The contract is linked through the counterparty's
                                        // Dogovors collection, and the new counterparty joins
                                        // list_kontr so it is saved after the loop.
                                        kontr.Dogovors.Add(dog);
                                        list_kontr.Add(kontr);
                                    }
                                }
                                else
                                {
                                    // A counterparty found in the session is linked the same way
                                    // and added to list_kontr so it is saved with the others.
                                    kontr.Dogovors.Add(dog);
                                    list_kontr.Add(kontr);
                                }

                                break;
                            }
                        }

                        // Code-1 documents: each t_isp_pd row for this contract becomes a
                        // set_DogovorIsp keyed by the document counter (column 4). A counter that
                        // is already stored, or already created in this run, is skipped entirely,
                        // so it is neither renumbered nor added to the sums again.
                        for (int ir = 0; ir < t_isp_pd.Rows.Count; ir++)
                        {
                            // This compares the contract's c_tab (column 1) with the row's
                            // c_dogovor (column 0). The whole table is scanned again for every
                            // contract row.
                            if ((int)t_dog.Rows[ir1].ItemArray[1] == (int)t_isp_pd.Rows[ir].ItemArray[0])
                            {
                                set_DogovorIsp dogisp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_isp_pd.Rows[ir].ItemArray[4]), false);
                                if (dogisp == null)
                                {
                                    bool fl_spdi = false;
                                    foreach (set_DogovorIsp di in list_dogisp)
                                    {
                                        set_DogovorIsp kdi = di;
                                        // Because t_isp_pd also groups by the code columns, one
                                        // counter can appear in several rows. Only the first of
                                        // them creates a document; the codes and sums of later
                                        // rows with the same counter are not used.
                                        if (kdi.id_smeta == (int)t_isp_pd.Rows[ir].ItemArray[4])
                                        {
                                            fl_spdi = true;
                                            break;
                                        }
                                    }
                                    if (fl_spdi == false)
                                    {
                                        dogisp = new set_DogovorIsp(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };
                                        dogisp.id_smeta = (int)t_isp_pd.Rows[ir].ItemArray[4];
                                        dogisp.date = Convert.ToDateTime(t_isp_pd.Rows[ir].ItemArray[1]);
                                        dogisp.number = ((string)t_isp_pd.Rows[ir].ItemArray[2]).Trim();
                                        dogisp.comment = ((string)t_isp_pd.Rows[ir].ItemArray[3]).Trim();

                                        // GRBS and KCSR codes that are missing are created and
                                        // saved at once. FKR, KVR and KOSGU below are only looked
                                        // up and stay null when no entry matches.
                                        set_GRBS grbs = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", ((string)t_isp_pd.Rows[ir].ItemArray[5]).Trim()), false);
                                        if (grbs == null)
                                        {
                                            grbs = new set_GRBS(session)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                fl_imp=false,
                                                Kod = ((string)t_isp_pd.Rows[ir].ItemArray[5]).Trim(),
                                                ImageIndex=3
                                        };
                                            grbs.Save();
                                        }
                                        dogisp.grbs = grbs;

                                        dogisp.fkr = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", ((string)t_isp_pd.Rows[ir].ItemArray[6]).Trim()), false);

                                        // Every space in the cstat code is removed, not just the
                                        // ends, so "01 2 00" is stored and looked up as "01200".
                                        string skcsr = ((string)t_isp_pd.Rows[ir].ItemArray[7]).Replace(" ", "");
                                        set_KCSR kcsr = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", skcsr), false);
                                        if (kcsr == null)
                                        {
                                            kcsr = new set_KCSR(session)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                fl_imp = false,
                                                Kod = skcsr,
                                            };
                                            kcsr.Save();
                                        }
                                        dogisp.csr = kcsr;

                                        dogisp.vr = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ((string)t_isp_pd.Rows[ir].ItemArray[8]).Trim()), false);

                                        dogisp.kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", ((string)t_isp_pd.Rows[ir].ItemArray[9]).Trim()), false);
                                        // Column 10 is the sumop total of this row's group. The
                                        // same amount is added to the contract's sum_pl.
                                        dogisp.summa = Convert.ToDouble(t_isp_pd.Rows[ir].ItemArray[10]);
                                        dogisp.code = 1;
                                        dogisp.code_name = "Платежный документ";
                                        // i_ch restarts for each contract, so the code-1 documents
                                        // of a contract are numbered 1, 2, 3 in the order the
                                        // query returned them.
                                        dogisp.num = i_ch;
                                        i_ch++;
                                        dog.sum_pl += dogisp.summa;
                                        dog.Documents.Add(dogisp);
                                        list_dogisp.Add(dogisp);
                                    }
                                }
                            }
                        }

                        // Code-2 documents come from t_isp_ss and are matched and deduplicated by
                        // counter in the same way. They carry no classification codes and add
                        // their sumop (column 5) to sum_f instead of sum_pl.
                        for (int ir = 0; ir < t_isp_ss.Rows.Count; ir++)
                        {
                            if ((int)t_dog.Rows[ir1].ItemArray[1] == (int)t_isp_ss.Rows[ir].ItemArray[0])
                            {
                                set_DogovorIsp dogisp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_isp_ss.Rows[ir].ItemArray[4]), false);
                                if (dogisp == null)
                                {

                                    bool fl_spdi = false;
                                    foreach (set_DogovorIsp di in list_dogisp)
                                    {
                                        set_DogovorIsp kdi = di;
                                        if (kdi.id_smeta == (int)t_isp_ss.Rows[ir].ItemArray[4])
                                        {
                                            fl_spdi = true;
                                            break;
                                        }
                                    }
                                    if (fl_spdi == false)
                                    {
                                        dogisp = new set_DogovorIsp(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };
                                        dogisp.id_smeta = (int)t_isp_ss.Rows[ir].ItemArray[4];
                                        dogisp.date = Convert.ToDateTime(t_isp_ss.Rows[ir].ItemArray[1]);
                                        dogisp.number = ((string)t_isp_ss.Rows[ir].ItemArray[2]).Trim();
                                        dogisp.comment = ((string)t_isp_ss.Rows[ir].ItemArray[3]).Trim();
                                        dogisp.summa = Convert.ToDouble(t_isp_ss.Rows[ir].ItemArray[5]);
                                        dog.sum_f += dogisp.summa;
                                        dogisp.code = 2;
                                        dogisp.code_name = "Фактура";
                                        // i_dk is shared with the code-3 loop that follows, so
                                        // numbering continues across both. A contract with two
                                        // code-2 documents and one code-3 document numbers them 1,
                                        // 2 and 3.
                                        dogisp.num = i_dk;
                                        i_dk++;
                                        dog.Documents.Add(dogisp);
                                        list_dogisp.Add(dogisp);
                                    }
                                }
                            }
                        }

                        // Code-3 documents from t_isp_pj are built like the code-2 ones, with the
                        // same code_name, and also add to sum_f.
                        for (int ir = 0; ir < t_isp_pj.Rows.Count; ir++)
                        {
                            if ((int)t_dog.Rows[ir1].ItemArray[1] == (int)t_isp_pj.Rows[ir].ItemArray[0])
                            {
                                set_DogovorIsp dogisp = session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_isp_pj.Rows[ir].ItemArray[4]), false);
                                if (dogisp == null)
                                {

                                    bool fl_spdi = false;
                                    foreach (set_DogovorIsp di in list_dogisp)
                                    {
                                        set_DogovorIsp kdi = di;
                                        if (kdi.id_smeta == (int)t_isp_pj.Rows[ir].ItemArray[4])
                                        {
                                            fl_spdi = true;
                                            break;
                                        }
                                    }
                                    if (fl_spdi == false)
                                    {
                                        dogisp = new set_DogovorIsp(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };
                                        dogisp.id_smeta = (int)t_isp_pj.Rows[ir].ItemArray[4];
                                        dogisp.date = Convert.ToDateTime(t_isp_pj.Rows[ir].ItemArray[1]);
                                        dogisp.number = ((string)t_isp_pj.Rows[ir].ItemArray[2]).Trim();
                                        dogisp.comment = ((string)t_isp_pj.Rows[ir].ItemArray[3]).Trim();
                                        dogisp.summa = Convert.ToDouble(t_isp_pj.Rows[ir].ItemArray[5]);
                                        dogisp.code = 3;
                                        dogisp.code_name = "Фактура";
                                        dogisp.num = i_dk;
                                        i_dk++;
                                        dog.sum_f += dogisp.summa;
                                        dog.Documents.Add(dogisp);

                                        list_dogisp.Add(dogisp);
                                    }
                                }
                            }
                        }


                        // Material quantities from t_nom_pd_ss_pj are matched to the contract by
                        // column 1 and attached through the contract's set_Zakupka. Rows whose
                        // kodmat has no set_Nomenklatura are ignored.
                        for (int ir = 0; ir < t_nom_pd_ss_pj.Rows.Count; ir++)
                        {
                            if ((int)t_dog.Rows[ir1].ItemArray[1] == (int)t_nom_pd_ss_pj.Rows[ir].ItemArray[1])
                            {
                                // The lookup uses kod_smeta alone. If a material and a service
                                // share a code, whichever matching object the session returns is
                                // used.
                                set_Nomenklatura nom = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("kod_smeta==?", ((string)t_nom_pd_ss_pj.Rows[ir].ItemArray[3]).Trim()), false);
                                if (nom != null)
                                {
                                    // For a contract with no set_Zakupka, the first usable row
                                    // creates one, together with its set_idZak and a first
                                    // set_ObjZakupka holding that row's quantity. Later rows take
                                    // the else branch.
                                    if (dog.Zakupka == null)
                                    {
                                        set_idZak idz = new set_idZak(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };

                                        // number_zak is the 1-based position of the contract row
                                        // in this run. The third t_dog row, for example, gives
                                        // number_zak "3" and the name "№ 3".
                                        idz.number_zak = (ir1 + 1).ToString();
                                        idz.numberPG = "000";
                                        idz.numberPZ = "0000";
                                        idz.okpd = null;
                                        idz.vr = null;

                                        set_Zakupka zak = new set_Zakupka(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                            date = DateTime.Now
                                        };

                                        zak.name = "№ " + idz.number_zak;
                                        zak.code = idz;
                                        // fin_god is the year of this row's datdok, as text. It
                                        // comes from whichever row creates the set_Zakupka.
                                        zak.fin_god = Convert.ToDateTime(t_nom_pd_ss_pj.Rows[ir].ItemArray[2]).Year.ToString();


                                        set_ObjZakupka obj = new set_ObjZakupka(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                            date = DateTime.Now,
                                            col_1god = 0,
                                            col_2god = 0,
                                            col_posled = 0,
                                            col_tek = 0,
                                            isp_col_tek = 0,
                                        };
                                        obj.obj = nom;
                                        // isp_col_tek starts at column 5, the summed kolm, not the
                                        // summed amount in column 4.
                                        obj.isp_col_tek = Convert.ToDouble(t_nom_pd_ss_pj.Rows[ir].ItemArray[5]);
                                        obj.fl_zak = true;
                                        obj.Zakupka = zak;
                                        zak.Objects.Add(obj);
                                        zak.fl_dog = true;

                                        // The set_idZak's budget codes are copied from the first
                                        // code-1 document in the contract's Documents; if there is
                                        // none, they stay unset. The document loops for this
                                        // contract have already run at this point, and the codes
                                        // are not copied again for later rows.
                                        foreach (set_DogovorIsp disp in dog.Documents)
                                        {
                                            set_DogovorIsp kdi = disp;
                                            if (kdi.code == 1)
                                            {
                                                zak.code.grbs = kdi.grbs;
                                                zak.code.razd = kdi.fkr;
                                                zak.code.csr = kdi.csr;
                                                zak.code.vr = kdi.vr;
                                                zak.code.kosgu = kdi.kosgu;
                                                break;
                                            }
                                        }

                                        // The link is set on both ends, so the dog.Zakupka check
                                        // sends later rows of this contract to the else branch,
                                        // which extends this set_Zakupka.
                                        dog.Zakupka = zak;
                                        zak.Dogovor = dog;

                                        list_objz.Add(obj);
                                        list_zak.Add(zak);
                                    }
                                    else
                                    {
                                        // For an existing set_Zakupka, a row is counted only when
                                        // the session finds no set_DogovorIsp whose id_smeta
                                        // equals the row's counter (column 0). Quantities of
                                        // documents already stored as set_DogovorIsp are therefore
                                        // not added again.
                                        if (session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_nom_pd_ss_pj.Rows[ir].ItemArray[0]), false) == null)
                                        {
                                            // If the session has an object for the same
                                            // set_Zakupka and item, the quantity is added to it.
                                            // Otherwise list_objz is checked for one created in
                                            // this run before a new set_ObjZakupka is made.
                                            set_ObjZakupka obj = session.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("Zakupka==? and obj==?", dog.Zakupka, nom), false);
                                            if (obj != null)
                                            {
                                                obj.isp_col_tek += Convert.ToDouble(t_nom_pd_ss_pj.Rows[ir].ItemArray[5]);
                                            }
                                            else
                                            {
                                                bool fl_obj = false;
                                                foreach (set_ObjZakupka o in list_objz)
                                                {
                                                    set_ObjZakupka ko = o;
                                                    if (ko.obj == nom && ko.Zakupka == dog.Zakupka)
                                                    {
                                                        fl_obj = true;
                                                        obj = ko;
                                                        break;
                                                    }
                                                }

                                                // A new set_ObjZakupka starts with this row's
                                                // quantity, and one found in the list accumulates
                                                // it: quantities 2 and 3 for the same item give
                                                // isp_col_tek 5.
                                                if (fl_obj == false)
                                                {
                                                    obj = new set_ObjZakupka(session)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                                        date = DateTime.Now,
                                                        col_1god = 0,
                                                        col_2god = 0,
                                                        col_posled = 0,
                                                        col_tek = 0,
                                                        isp_col_tek = 0,
                                                    };
                                                    obj.obj = nom;
                                                    obj.isp_col_tek = Convert.ToDouble(t_nom_pd_ss_pj.Rows[ir].ItemArray[5]);
                                                    obj.fl_zak = true;
                                                    obj.Zakupka = dog.Zakupka;
                                                    dog.Zakupka.Objects.Add(obj);
                                                }
                                                else
                                                {
                                                    obj.isp_col_tek += Convert.ToDouble(t_nom_pd_ss_pj.Rows[ir].ItemArray[5]);
                                                }

                                                list_objz.Add(obj);
                                                list_zak.Add(dog.Zakupka);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Service quantities from t_nom_usl follow the same steps as the material
                        // loop. They use kod (column 3) for the lookup, datdok (column 2) for
                        // fin_god and the summed kolm (column 6) as the quantity.
                        for (int ir = 0; ir < t_nom_usl.Rows.Count; ir++)
                        {
                            if ((int)t_dog.Rows[ir1].ItemArray[1] == (int)t_nom_usl.Rows[ir].ItemArray[1])
                            {
                                set_Nomenklatura nom = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("kod_smeta==?", ((string)t_nom_usl.Rows[ir].ItemArray[3]).Trim()), false);
                                if (nom != null)
                                {
                                    // If the material loop already created a set_Zakupka for this
                                    // contract, service rows are added to it rather than starting
                                    // another.
                                    if (dog.Zakupka == null)
                                    {
                                        set_idZak idz = new set_idZak(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                        };

                                        idz.number_zak = (ir1 + 1).ToString();
                                        idz.numberPG = "000";
                                        idz.numberPZ = "0000";
                                        idz.okpd = null;
                                        idz.vr = null;

                                        set_Zakupka zak = new set_Zakupka(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                            date = DateTime.Now
                                        };

                                        zak.code = idz;
                                        zak.name = "№ " + idz.number_zak;
                                        zak.fin_god = Convert.ToDateTime(t_nom_usl.Rows[ir].ItemArray[2]).Year.ToString();


                                        set_ObjZakupka obj = new set_ObjZakupka(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                            date = DateTime.Now,
                                            col_1god = 0,
                                            col_2god = 0,
                                            col_posled = 0,
                                            col_tek = 0,
                                            isp_col_tek = 0,
                                        };
                                        obj.obj = nom;
                                        obj.isp_col_tek = Convert.ToDouble(t_nom_usl.Rows[ir].ItemArray[6]);
                                        obj.fl_zak = true;
                                        obj.Zakupka = zak;
                                        zak.Objects.Add(obj);
                                        zak.fl_dog = true;

                                        foreach (set_DogovorIsp disp in dog.Documents)
                                        {
                                            set_DogovorIsp kdi = disp;
                                            if (kdi.code == 1)
                                            {
                                                zak.code.grbs = kdi.grbs;
                                                zak.code.razd = kdi.fkr;
                                                zak.code.csr = kdi.csr;
                                                zak.code.vr = kdi.vr;
                                                zak.code.kosgu = kdi.kosgu;
                                                break;
                                            }
                                        }

                                        dog.Zakupka = zak;
                                        zak.Dogovor = dog;

                                        list_objz.Add(obj);
                                        list_zak.Add(zak);
                                    }
                                    else
                                    {
                                        // As in the material loop, rows whose counter is already a
                                        // set_DogovorIsp in the session are not counted against an
                                        // existing set_Zakupka.
                                        if (session.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_smeta==?", (int)t_nom_usl.Rows[ir].ItemArray[0]), false) == null)
                                        {
                                            set_ObjZakupka obj = session.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("Zakupka==? and obj==?", dog.Zakupka, nom), false);
                                            if (obj != null)
                                            {
                                                obj.isp_col_tek += Convert.ToDouble(t_nom_usl.Rows[ir].ItemArray[6]);
                                            }
                                            else
                                            {
                                                bool fl_obj = false;
                                                foreach (set_ObjZakupka o in list_objz)
                                                {
                                                    set_ObjZakupka ko = o;
                                                    if (ko.obj == nom && ko.Zakupka == dog.Zakupka)
                                                    {
                                                        fl_obj = true;
                                                        obj = ko;
                                                        break;
                                                    }
                                                }

                                                if (fl_obj == false)
                                                {
                                                    obj = new set_ObjZakupka(session)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                                        date = DateTime.Now,
                                                        col_1god = 0,
                                                        col_2god = 0,
                                                        col_posled = 0,
                                                        col_tek = 0,
                                                        isp_col_tek = 0,
                                                    };
                                                    obj.obj = nom;
                                                    obj.isp_col_tek = Convert.ToDouble(t_nom_usl.Rows[ir].ItemArray[6]);
                                                    obj.fl_zak = true;
                                                    obj.Zakupka = dog.Zakupka;
                                                    dog.Zakupka.Objects.Add(obj);
                                                }
                                                else
                                                {
                                                    obj.isp_col_tek += Convert.ToDouble(t_nom_usl.Rows[ir].ItemArray[6]);
                                                }

                                                list_objz.Add(obj);
                                                list_zak.Add(dog.Zakupka);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The contract goes into list_dog whether it was found or created, and is
                        // saved with the others after the loop.
                        list_dog.Add(dog);

                        // One step is made per t_dog row, so the bar reaches the maximum set
                        // before the loop.
                        this.BeginInvoke(new MethodInvoker(() => {
                            SOLRILIAGlobal.oApp.Progress_Step();
                        }
                         ));
                        i_proc++;
                    }

                    // Saving happens once, after all rows: contracts first, then counterparties,
                    // then documents. GRBS and KCSR entries were saved when created, and
                    // nomenclature before the loop.
                    session.Save(list_dog);
                    session.Save(list_kontr);
                    session.Save(list_dogisp);

                    // Progress_Stop is queued on the UI thread like the other progress calls, and
                    // is reached only when the loop and the saves succeed.
                    this.BeginInvoke(new MethodInvoker(() => {
                        SOLRILIAGlobal.oApp.Progress_Stop();
                    }
                     ));

                    // The session is disconnected before the using block disposes it.
                    session.Disconnect();
                }
                // This is reached only after the session block completes. The status text is reset
                // and a completion message is shown.
                Program._mainForm.SetFormInfo("Информация");
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception e)
            {
                // Failures are logged at Debug level, with the stack trace on an indented second
                // line, and only the message text is shown to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
            }
        }
    }
}
