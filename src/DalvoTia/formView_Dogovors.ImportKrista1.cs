/*
 * Imports agreements, their execution documents and payment documents from a year-specific
 * Firebird database into the XPO session of the current organisation, as part of the agreements
 * form. ImportKrista1 opens the file chosen by the application directory and work year, then reads
 * tables in a fixed order: agreements, execution documents, the organisation's own source id, its
 * accounts, five classifier tables, payment captions, account owners, payment detail rows, and
 * finally organisations to fill counterparty details. Each later pass finds its parents in the
 * XPCollections filled by earlier passes, so the order of the passes matters. Progress steps and
 * the final grid refresh are queued with BeginInvoke, and sl, sl2 and sl3 are the step callbacks
 * of the three counted loops. Sums are recomputed from the documents after the first save, and any
 * exception is logged and shown as a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo.DB;
using System.Data.SqlClient;
using DalvoTia;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Xpo;
using System.Drawing.Drawing2D;

namespace DalvoTia
{
    /// <summary>
    /// Форма Договоров.
    /// </summary>
    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        // Progress steps of ImportKrista1's three loops, queued to the UI thread.
        private void sl() { SOLRILIAGlobal.oApp.Progress_Step(); }
        private void sl2() { SOLRILIAGlobal.oApp.Progress_Step(); }
        private void sl3() { SOLRILIAGlobal.oApp.Progress_Step(); }

        /// <summary>
        /// Процедура импорта из Кристы-1.
        /// </summary>
        private void ImportKrista1()
        {
            // The outer try covers the whole import, including strict date parsing and every
            // Convert call, so one bad row stops the import at that point and the user sees only
            // the exception message.
            try
            {
                // The status line text is changed at each pass so the user can follow which table
                // is being read.
                Program._mainForm.SetFormInfo("Импорт договоров");
                // Pauses the calling thread for two seconds before the connection is opened.
                System.Threading.Thread.Sleep(2000);

                string path;
                // The database file is chosen by the work year, e.g. a KristaDir of D and a work
                // date in 2016 give D\Budgetrm2016.gdb.
                path = SOLRILIAGlobal.oApp.AppParam.KristaDir + "\\Budgetrm" + SOLRILIAGlobal.oApp.WorkDate.Year.ToString() + ".gdb";

                // User and password come from the application parameters; the database path is put
                // in through the {DataSource} placeholder on the next line, and the server is
                // always localhost.
                string ConnectStr = "User=" + SOLRILIAGlobal.oApp.AppParam.User_Krista + ";Password=" + SOLRILIAGlobal.oApp.AppParam.Password_Krista + ";Database={DataSource};DataSource=localhost;ServerType=0";
                ConnectStr = ConnectStr.Replace("{DataSource}", path);

                // One connection and one command object serve every query below; each reader is
                // closed before the command text is changed and the next reader is opened.
                IDbConnection _cnKrista = FirebirdConnectionProvider.CreateConnection(ConnectStr);
                _cnKrista.Open();
                IDbCommand _cmKrista = _cnKrista.CreateCommand();

                // Every object read, created or saved below belongs to this one session, which the
                // inner finally disposes whether the import succeeds or throws.
                var oSes = SOLRILIAGlobal.oXpo.Get_Session("", false);

                try
                {
                // Each progress delegate is created once on its first use and then queued again
                // for every row, so no new delegate is allocated per row.
                MethodInvoker setval = null;
                MethodInvoker setval2 = null;
                MethodInvoker setval3 = null;

                set_Org oOrg;

                // The organisation of the session filters every lookup below, and its INN decides
                // which agreements may be created.
                oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(oSes);

                // Rows are read by ordinal, so this column order must match the indexes in the
                // loop: 0 id, 1 summa, 2 docnumber, 3 agreement date, 4 begin date, 5 end date, 6
                // executer_ref, 7 client_inn, 8 executer_inn, 9 accepted, 11 purportdoc, 12
                // reestrnumber, 15 cardadvancepercent, 20 note.
                _cmKrista.CommandText = "select id,summa,docnumber,agreementdate,agreementbegindate,agreementenddate,executer_ref,client_inn,executer_inn,accepted,acceptdate,purportdoc," +
                    "reestrnumber,agreementsumma,agreementfinsumma,cardadvancepercent,cardadvance,rnclientid,rnyear,rnnumber,note from agreements";
                IDataReader _dr = _cmKrista.ExecuteReader();

                Program._mainForm.SetFormInfo("Идет импорт договоров");

                // The collections start with the organisation's agreements and execution documents
                // and with all counterparties; every object created or updated below is added to
                // them, later passes search them in memory for objects not yet saved, and they are
                // what gets saved at the end.
                var xpCollectionDogovors = new XPCollection<set_Dogovor>(oSes, CriteriaOperator.Parse("Org==?", oOrg), null);
                var xpCollectionKontragents = new XPCollection<set_Kontragent>(oSes);
                var xpCollectionDocs = new XPCollection<set_DogovorIsp>(oSes, CriteriaOperator.Parse("org==?", oOrg), null);

                set_Dogovor odog = null;
                set_DogovorIsp odogIsp = null;
                set_Kontragent okontr = null;

                bool fl;
                DateTime d1, d2, rd;

                string ss;
                DateTime dd1;
                int n;
                string sKod;

                // The progress bar is started on the UI thread; its range of 0 to 1000 is fixed
                // and does not depend on the number of rows.
                BeginInvoke(new MethodInvoker(() =>
{
    SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
}));


                int i = 0;

                // Every row advances the progress bar by one step, whether it is imported, updated
                // or skipped.
                while (_dr.Read())
                {
                    odog = null;
                    okontr = null;
                    fl = true;

                    // Period filter: with cPeriod checked a row is kept only if its agreement date
                    // lies within dDate1 to dDate2, both ends included. A date shorter than 8
                    // characters drops the row, while a date that fails to parse keeps it.
                    if ((bool)cPeriod.EditValue == true)
                    {
                        d1 = Convert.ToDateTime(dDate1.EditValue);
                        d2 = Convert.ToDateTime(dDate2.EditValue);
                        ss = _dr[3].ToString();
                        if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                        if (ss != "")
                        {
                            // The first 8 characters are read as yyyyMMdd and reordered to
                            // dd.MM.yyyy for parsing with the current culture, e.g. 20160315
                            // becomes 15.03.2016.
                            if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                            {
                                if (rd > d2 || rd < d1) { fl = false; }
                            }
                        }
                        else { fl = false; }
                    }

                    if (fl == true)
                    {
                        // dd1 stays DateTime.MinValue when the agreement date is missing or does
                        // not parse, and that value is then both a lookup key and the stored
                        // agreement date.
                        dd1 = DateTime.MinValue;
                        ss = _dr[3].ToString();
                        if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                        if (ss != "")
                        {
                            rd = DateTime.MinValue;
                            if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                            { dd1 = rd; }
                        }

                        // n and ss hold the source id and the number, the two keys used by the
                        // lookup below.
                        n = Convert.ToInt32(_dr[0]);
                        ss = _dr[2].ToString();

                        string s1 = _dr[8].ToString().Trim();
                        // An agreement of this organisation matches either by its source id or by
                        // number, counterparty INN and date all together; and binds tighter than
                        // or, and the parentheses keep the Org test on both alternatives. Passing
                        // false leaves out objects marked as deleted.
                        odog = oSes.FindObject<set_Dogovor>(CriteriaOperator.Parse("(id_krista==? or Number==? and Kontragent.INN=? and Date==?)and Org==?",
                            n, ss, s1, dd1, oOrg), false);

                        if (odog == null)
                        {
                            // A new agreement is created only when the row's client INN equals the
                            // organisation's INN and accepted is 1; other unmatched rows are
                            // skipped, while a matched agreement is updated whatever these two
                            // fields hold.
                            if (_dr[7].ToString().Trim() == oOrg.INN)
                            {
                                if (Convert.ToInt32(_dr[9]) == 1)
                                {
                                    odog = new set_Dogovor(oSes);
                                    // A fresh GUID identifies the new agreement locally, and
                                    // id_krista lets the next import find it by source id.
                                    odog.g_id = System.Guid.NewGuid().ToString();
                                    odog.Org = oOrg;
                                    odog.id_krista = Convert.ToInt32(_dr[0]);
                                    odog.Date_create = DateTime.Now;
                                    odog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                    odog.sum_f = 0;
                                    odog.sum_pl = 0;
                                    odog.id_smeta = 0;
                                    odog.kbk = "";

                                    // The category is the organisation's category flagged fl_def,
                                    // or null when there is none.
                                    odog.CategoryDogovor = oSes.FindObject<set_CategoryDogovor>(CriteriaOperator.Parse("Org==? and fl_def", oOrg));
                                }
                            }
                        }

                        // The fields below are written on found and new agreements alike, so a
                        // repeated import overwrites local edits of these fields.
                        if (odog != null)
                        {
                            odog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                            odog.Date_update = DateTime.Now;

                            // The register number is trimmed, the note is stored as read.
                            odog.NumReestr = _dr[12].ToString().Trim();
                            odog.Comment = _dr[20].ToString();

                            // dd1 is reused next for the begin date, so the agreement date must be
                            // stored before that.
                            odog.Date = dd1;

                            // The begin date is parsed strictly. Text shorter than 8 characters,
                            // or a non-numeric prefix, throws and stops the whole import. An end
                            // date shorter than 8 characters is left unset. The agreement date
                            // above is parsed leniently instead.
                            ss = _dr[4].ToString();
                            ss = ss.Substring(0, 8);
                            // The parts are taken by position as yyyyMMdd, e.g. 20160315 gives
                            // year 2016, month 3, day 15; a month or day out of range also throws.
                            dd1 = new DateTime(Convert.ToInt32(ss.Substring(0, 4)), Convert.ToInt32(ss.Substring(4, 2)), Convert.ToInt32(ss.Substring(6, 2)));
                            odog.DateDeistviaBegin = dd1;

                            // On an existing agreement, an end date shorter than 8 characters
                            // leaves the DateDeistviaEnd it already had.
                            ss = _dr[5].ToString();
                            if (ss.Length >= 8)
                            {
                                ss = ss.Substring(0, 8);
                                dd1 = new DateTime(Convert.ToInt32(ss.Substring(0, 4)), Convert.ToInt32(ss.Substring(4, 2)), Convert.ToInt32(ss.Substring(6, 2)));
                                odog.DateDeistviaEnd = dd1;
                            }

                            // A null in summa or column 15 makes Convert throw and ends the
                            // import; Avans is taken from column 15 and Name from purportdoc.
                            odog.SumDog = Convert.ToDouble(_dr[1]);
                            odog.Number = _dr[2].ToString();
                            odog.Name = _dr[11].ToString();
                            odog.Avans = Convert.ToDouble(_dr[15]);

                            // The counterparty is matched in the database by executer_ref or by
                            // executer_inn. When none is found, the in-memory collection is
                            // searched by executer_ref, so a counterparty created for an earlier
                            // row of this pass is reused and not created twice.
                            okontr = oSes.FindObject<set_Kontragent>(CriteriaOperator.Parse("id_krista==? or INN==?", Convert.ToInt32(_dr[6]), _dr[8].ToString().Trim()), false);
                            if (okontr == null)
                            {
                                fl = false;
                                foreach (var t in xpCollectionKontragents)
                                {
                                    if (t.id_krista == Convert.ToInt32(_dr[6]))
                                    {
                                        fl = true;
                                        okontr = t;
                                        break;
                                    }
                                }
                                if (fl == false)
                                {
                                    // The new counterparty gets only a GUID, its source id and
                                    // INN.
                                    okontr = new set_Kontragent(oSes);
                                    okontr.g_id = System.Guid.NewGuid().ToString();
                                    okontr.id_krista = Convert.ToInt32(_dr[6]);
                                    // Full details are overwritten later from ORGANIZATIONS.
                                    okontr.INN = _dr[8].ToString().Trim();
                                }
                            }

                            // The agreement is linked from both ends before both objects are added
                            // to the collections saved at the end.
                            odog.Kontragent = okontr;
                            okontr.Dogovors.Add(odog);

                            xpCollectionDogovors.Add(odog);
                            xpCollectionKontragents.Add(okontr);
                        }
                    }

                    if (setval == null)
                    {
                        setval = new MethodInvoker(sl);
                    }
                    BeginInvoke(setval);

                    i++;
                }

                BeginInvoke(new MethodInvoker(() =>
{
    SOLRILIAGlobal.oApp.Progress_Stop();
}));

                // The reader is closed here so the shared command can run the next query.
                _dr.Close();

                Program._mainForm.SetFormInfo("Идет импорт документов исполнения");
                // Columns by ordinal: 0 id, 1 docnumber, 2 documentdate, 3 summa, 4 agreementref,
                // 5 reestrnumber, 6 note, 7 accepted, 8 doctype.
                _cmKrista.CommandText = "select id,docnumber,documentdate,summa,agreementref,reestrnumber,note,accepted,doctype from EXECUTIONDOCUMENTSCAPTION";
                _dr = _cmKrista.ExecuteReader();

                // A new progress run starts for this pass with the same fixed range.
                BeginInvoke(new MethodInvoker(() =>
{
    SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
}));

                i = 0;
                while (_dr.Read())
                {
                    odog = null;
                    odogIsp = null;
                    fl = true;

                    // Same period filter as for agreements, applied to the document date in column
                    // 2.
                    if ((bool)cPeriod.EditValue == true)
                    {
                        d1 = Convert.ToDateTime(dDate1.EditValue);
                        d2 = Convert.ToDateTime(dDate2.EditValue);
                        ss = _dr[2].ToString();
                        if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                        if (ss != "")
                        {
                            if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                            {
                                if (rd > d2 || rd < d1) { fl = false; }
                            }
                        }
                        else { fl = false; }
                    }

                    if (fl == true)
                    {
                        // Only documents with accepted equal to 1 are created or updated; the rest
                        // only advance the progress bar.
                        if (Convert.ToInt32(_dr[7]) == 1)
                        {
                            // An existing document matches by source id within the organisation,
                            // whatever its agreement.
                            odogIsp = oSes.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==?", Convert.ToInt32(_dr[0]), oOrg), false);

                            if (odogIsp == null)
                            {
                                // A new execution document is created only when agreementref
                                // equals the source id of an agreement in the collection, which
                                // includes agreements created in the first pass but not yet saved;
                                // documents whose agreement was not imported are skipped.
                                foreach (var t in xpCollectionDogovors)
                                {
                                    if (t.id_krista == Convert.ToInt32(_dr[4]))
                                    {
                                        odogIsp = new set_DogovorIsp(oSes);
                                        odogIsp.g_id = System.Guid.NewGuid().ToString();
                                        odogIsp.org = oOrg;
                                        odogIsp.id_krista = Convert.ToInt32(_dr[0]);
                                        // doctype is mapped to a local code and name, e.g. 5030
                                        // gives code 4; any other doctype leaves code and
                                        // code_name as the new object has them.
                                        switch (Convert.ToInt32(_dr[8]))
                                        {
                                            case 5020:
                                                odogIsp.code = 5; odogIsp.code_name = "Накладная";
                                                break;
                                            case 5030:
                                                odogIsp.code = 4; odogIsp.code_name = "Акт выполненных работ";
                                                break;
                                            case 5010:
                                                odogIsp.code = 2; odogIsp.code_name = "Фактура";
                                                break;
                                            case 5040:
                                                odogIsp.code = 6; odogIsp.code_name = "Счет";
                                                break;
                                            case 5070:
                                                odogIsp.code = 7; odogIsp.code_name = "Акт сверки";
                                                break;
                                        }
                                        // Adding the document to the agreement's Documents is what
                                        // ties it to that agreement; the search stops at the first
                                        // agreement with that source id.
                                        t.Documents.Add(odogIsp);
                                        break;
                                    }
                                }
                            }

                            // Amount, number and note are rewritten on found and new documents
                            // alike.
                            if (odogIsp != null)
                            {
                                odogIsp.summa = Convert.ToDouble(_dr[3]);
                                odogIsp.number = _dr[1].ToString();
                                odogIsp.comment = _dr[6].ToString();

                                // A document date shorter than 8 characters is left unset. A
                                // non-numeric one aborts the import.
                                ss = _dr[2].ToString();
                                if (ss.Length >= 8)
                                {
                                    ss = ss.Substring(0, 8);
                                    rd = new DateTime(Convert.ToInt32(ss.Substring(0, 4)), Convert.ToInt32(ss.Substring(4, 2)), Convert.ToInt32(ss.Substring(6, 2)));
                                    odogIsp.date = rd;
                                }

                                // The document is added to the collection saved at the end, also
                                // when it already existed.
                                xpCollectionDocs.Add(odogIsp);
                            }
                        }
                    }

                    if (setval2 == null)
                    {
                        setval2 = new MethodInvoker(sl2);
                    }
                    BeginInvoke(setval2);

                    i++;
                }

                BeginInvoke(new MethodInvoker(() =>
{
    SOLRILIAGlobal.oApp.Progress_Stop();
}));


                // The reader must be closed before the organisation query reuses the command.
                _dr.Close();

                // Before payment documents can be read, the organisation's own id in the source is
                // needed to find its accounts.
                Program._mainForm.SetFormInfo("Идет импорт платежных документов");
                _cmKrista.CommandText = "select id,inn from ORGANIZATIONS";
                _dr = _cmKrista.ExecuteReader();

                while (_dr.Read())
                {
                    // The first 10 characters of each source INN are compared with the
                    // organisation's INN; e.g. a source INN 123456789012 matches an organisation
                    // INN 1234567890. The first match wins and is saved only when it changed.
                    if (_dr[1].ToString().Length >= 10 && _dr[1].ToString().Substring(0, 10) == oOrg.INN)
                    {
                        if (oOrg.id_krista != Convert.ToInt32(_dr[0]))
                        {
                            oOrg.id_krista = Convert.ToInt32(_dr[0]);
                            oOrg.Save();
                        }
                        break;
                    }
                }
                _dr.Close();


                // Payment documents are imported only when the organisation has a source id, found
                // above or kept from an earlier import; otherwise the import goes straight to
                // counterparty details.
                if (oOrg.id_krista != 0)
                {
                    var L_AC = new List<int>();

                    // Collects the ids of the accounts owned by the organisation; the IndexOf test
                    // keeps each id once.
                    _cmKrista.CommandText = "select id,org_ref from FACIALACC_CLS";
                    _dr = _cmKrista.ExecuteReader();

                    while (_dr.Read())
                    {
                        if (Convert.ToInt32(_dr[1]) == oOrg.id_krista)
                        {
                            if (L_AC.IndexOf(Convert.ToInt32(_dr[0])) < 0)
                                L_AC.Add(Convert.ToInt32(_dr[0]));
                        }
                    }
                    _dr.Close();

                    // With no accounts, the classifier and payment tables are not read at all.
                    if (L_AC.Count > 0)
                    {
                        // Each classifier is loaded once as a list of id, code and name, so the
                        // detail loop can turn reference ids into codes without further queries.
                        var li_grbs = new List<code>();
                        var li_fkr = new List<code>();
                        var li_csr = new List<code>();
                        var li_vr = new List<code>();
                        var li_kosgu = new List<code>();

                        _cmKrista.CommandText = "select id,code,name from kvsr";
                        _dr = _cmKrista.ExecuteReader();
                        while (_dr.Read())
                        {
                            code of1 = new code();
                            of1.id = Convert.ToInt32(_dr[0]);
                            // Codes are padded to three digits, e.g. a code 75 becomes 075.
                            of1.kod = _dr[1].ToString().Trim().PadLeft(3, '0');
                            of1.name = _dr[2].ToString().Trim();
                            li_grbs.Add(of1);
                        }
                        _dr.Close();

                        _cmKrista.CommandText = "select id,name from kfsr";
                        _dr = _cmKrista.ExecuteReader();
                        while (_dr.Read())
                        {
                            code of1 = new code();
                            of1.id = Convert.ToInt32(_dr[0]);
                            // The code for this classifier is the row id padded to four digits,
                            // e.g. id 104 gives 0104.
                            of1.kod = _dr[0].ToString().Trim().PadLeft(4, '0');
                            of1.name = _dr[1].ToString().Trim();
                            li_fkr.Add(of1);
                        }
                        _dr.Close();

                        _cmKrista.CommandText = "select id,code,name from kcsr";
                        _dr = _cmKrista.ExecuteReader();
                        while (_dr.Read())
                        {
                            code of1 = new code();
                            of1.id = Convert.ToInt32(_dr[0]);
                            // These codes are stored trimmed, with no padding.
                            of1.kod = _dr[1].ToString().Trim();
                            of1.name = _dr[2].ToString().Trim();
                            li_csr.Add(of1);
                        }
                        _dr.Close();

                        _cmKrista.CommandText = "select id,code,name from kvr";
                        _dr = _cmKrista.ExecuteReader();
                        while (_dr.Read())
                        {
                            code of1 = new code();
                            of1.id = Convert.ToInt32(_dr[0]);
                            // These codes are stored trimmed, with no padding.
                            of1.kod = _dr[1].ToString().Trim();
                            of1.name = _dr[2].ToString().Trim();
                            li_vr.Add(of1);
                        }
                        _dr.Close();

                        _cmKrista.CommandText = "select id,name from kesr";
                        _dr = _cmKrista.ExecuteReader();
                        while (_dr.Read())
                        {
                            code of1 = new code();
                            of1.id = Convert.ToInt32(_dr[0]);
                            // The code is the row id padded to three digits, e.g. id 25 gives 025.
                            of1.kod = _dr[0].ToString().Trim().PadLeft(3, '0');
                            of1.name = _dr[1].ToString().Trim();
                            li_kosgu.Add(of1);
                        }
                        _dr.Close();

                        // Captions give number, date, note, register number and destination
                        // account of each payment; docnumber and destaccount go through
                        // Convert.ToInt32, so a null or non-numeric value ends the import.
                        _cmKrista.CommandText = "select id,docnumber,acceptdate,note,reestrnumber,destaccount from FACIALFINCAPTION";
                        _dr = _cmKrista.ExecuteReader();
                        var li_plat = new List<plat_cap>();
                        while (_dr.Read())
                        {
                            plat_cap pc = new plat_cap();
                            pc.id = Convert.ToInt32(_dr[0]);
                            pc.num = Convert.ToInt32(_dr[1]);
                            pc.reestr = _dr[4].ToString();
                            pc.note = _dr[3].ToString();
                            pc.kontr = Convert.ToInt32(_dr[5]);

                            // When the accept date is missing or does not parse, pc.date keeps the
                            // value the new plat_cap was created with.
                            ss = _dr[2].ToString();
                            if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                            if (ss != "")
                            {
                                rd = DateTime.MinValue;
                                if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                                { pc.date = rd; }
                            }

                            li_plat.Add(pc);
                        }
                        _dr.Close();

                        // Maps each account id to the organisation that owns it; the detail loop
                        // uses it to find the payee from a caption's destination account.
                        _cmKrista.CommandText = "select id,org_ref from ORG_ACCOUNTS";
                        _dr = _cmKrista.ExecuteReader();
                        List<org_acc> LO_ACC = new List<org_acc>();

                        while (_dr.Read())
                        {
                            org_acc oa = new org_acc();
                            oa.id = Convert.ToInt32(_dr[0]);
                            oa.ref_org = Convert.ToInt32(_dr[1]);
                            LO_ACC.Add(oa);
                        }
                        _dr.Close();

                        // Columns by ordinal: 0 id, 1 source account, 2 credit, 3 recordindex, 4
                        // createdate, 5 acceptdate, 6 sourceexecdoc, 7 kvsr, 8 kfsr, 9 kcsr, 10
                        // kvr, 11 kesr. recordindex becomes the payment document's source id and
                        // is also the key into the captions.
                        _cmKrista.CommandText = "select id,SOURCEFACIALACC_CLS,credit,recordindex,createdate,acceptdate,sourceexecdoc,sourcekvsr,sourcekfsr,sourcekcsr,sourcekvr,sourcekesr from FACIALFINDETAIL";
                        _dr = _cmKrista.ExecuteReader();

                        BeginInvoke(new MethodInvoker(() =>
        {
            SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
        }));

                        i = 0;
                        while (_dr.Read())
                        {
                            odog = null;
                            odogIsp = null;
                            fl = true;

                            // The period filter here uses createdate, column 4, not the accept
                            // date.
                            if ((bool)cPeriod.EditValue == true)
                            {
                                d1 = Convert.ToDateTime(dDate1.EditValue);
                                d2 = Convert.ToDateTime(dDate2.EditValue);
                                ss = _dr[4].ToString();
                                if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                                if (ss != "")
                                {
                                    if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                                    {
                                        if (rd > d2 || rd < d1) { fl = false; }
                                    }
                                }
                                else { fl = false; }
                            }

                            if (fl == true)
                            {
                                // Only rows drawn on one of the organisation's own accounts are
                                // considered.
                                if (L_AC.IndexOf(Convert.ToInt32(_dr[1])) >= 0)
                                {
                                    // A null column reads as an empty string here. Rows with both
                                    // an accept date and an execution document are attached to the
                                    // agreement owning that document; rows with an accept date
                                    // only are placed by budget codes and payee; rows without an
                                    // accept date are skipped.
                                    if (_dr[5].ToString() != "" && _dr[6].ToString() != "")
                                    {
                                        // An existing payment document matches by recordindex,
                                        // organisation and code 1.
                                        odogIsp = oSes.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==? and code==1", Convert.ToInt32(_dr[3]), oOrg), false);

                                        if (odogIsp == null)
                                        {
                                            fl = false;
                                            // Every agreement's documents are searched in memory
                                            // for one whose source id equals sourceexecdoc; fl
                                            // breaks both loops after the first hit. sum_pl is
                                            // raised by credit here, though all totals are rebuilt
                                            // after the first save.
                                            foreach (var t in xpCollectionDogovors)
                                            {
                                                foreach (var v in t.Documents)
                                                {
                                                    if (v.id_krista == Convert.ToInt32(_dr[6]))
                                                    {
                                                        odogIsp = new set_DogovorIsp(oSes);
                                                        odogIsp.g_id = System.Guid.NewGuid().ToString();
                                                        odogIsp.org = oOrg;
                                                        odogIsp.id_krista = Convert.ToInt32(_dr[3]);
                                                        odogIsp.code = 1; odogIsp.code_name = "Платежный документ";
                                                        fl = true;
                                                        t.sum_pl = t.sum_pl + Convert.ToDouble(_dr[2]);

                                                        t.Documents.Add(odogIsp);
                                                        break;
                                                    }
                                                }
                                                if (fl == true) { break; }
                                            }
                                        }

                                        // Stays null when no agreement holds the execution
                                        // document, and the row is then skipped.
                                        if (odogIsp != null)
                                        {
                                            // The amount is credit, written on found and new
                                            // documents alike.
                                            odogIsp.summa = Convert.ToDouble(_dr[2]);

                                            // Each classifier reference is resolved the same way:
                                            // the id is found in the loaded list, then a local
                                            // record with that code is looked up and, when none
                                            // exists, created with an open date range and saved at
                                            // once. An id missing from the list leaves the
                                            // reference null.
                                            n = Convert.ToInt32(_dr[7]);
                                            set_GRBS v1 = null;
                                            foreach (var t in li_grbs)
                                            {
                                                if (t.id == n)
                                                {
                                                    sKod = t.kod;
                                                    v1 = oSes.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                    if (v1 == null)
                                                    {
                                                        v1 = new set_GRBS(oSes);
                                                        v1.g_id = System.Guid.NewGuid().ToString();
                                                        v1.Kod = t.kod;
                                                        v1.Name = t.name;
                                                        v1.ImageIndex = 3;
                                                        v1.begin_date = DateTime.MinValue;
                                                        v1.end_date = DateTime.MaxValue;

                                                        v1.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            odogIsp.grbs = v1;

                                            n = Convert.ToInt32(_dr[8]);
                                            set_FKR oVRfkr = null;
                                            foreach (var t in li_fkr)
                                            {
                                                if (t.id == n)
                                                {
                                                    sKod = t.kod;
                                                    oVRfkr = oSes.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                    if (oVRfkr == null)
                                                    {
                                                        oVRfkr = new set_FKR(oSes);
                                                        oVRfkr.g_id = System.Guid.NewGuid().ToString();
                                                        oVRfkr.Kod = t.kod;
                                                        oVRfkr.Name = t.name;
                                                        oVRfkr.ImageIndex = 3;
                                                        oVRfkr.begin_date = DateTime.MinValue;
                                                        oVRfkr.end_date = DateTime.MaxValue;
                                                        oVRfkr.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            odogIsp.fkr = oVRfkr;

                                            // fl is reused here: it turns false when the accept
                                            // date parses to a year before 2016, and stays true
                                            // when the date is missing, does not parse, or is 2016
                                            // or later. For example 20151230 gives year 2015 and
                                            // fl false.
                                            fl = true;

                                            ss = _dr[5].ToString();
                                            if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                                            rd = DateTime.MinValue;
                                            if (ss != "")
                                            {
                                                if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                                                { if (rd.Year < 2016) { fl = false; } }
                                            }

                                            n = Convert.ToInt32(_dr[9]);
                                            set_KCSR oCSR = null;
                                            foreach (var t in li_csr)
                                            {
                                                if (t.id == n)
                                                {
                                                    sKod = t.kod;
                                                    oCSR = oSes.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                    if (oCSR == null)
                                                    {
                                                        oCSR = new set_KCSR(oSes);
                                                        oCSR.g_id = System.Guid.NewGuid().ToString();
                                                        oCSR.Kod = t.kod;
                                                        oCSR.Name = t.name;
                                                        oCSR.ImageIndex = 3;
                                                        oCSR.begin_date = DateTime.MinValue;
                                                        oCSR.end_date = DateTime.MaxValue;

                                                        // A KCSR record created from a pre-2016 row ends on
                                                        // 31 December 2015; one created from a later row
                                                        // starts on 1 January 2016.
                                                        if (fl == true) { oCSR.begin_date = new DateTime(2016, 1, 1); }
                                                        else { oCSR.end_date = new DateTime(2015, 12, 31); }
                                                        oCSR.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            odogIsp.csr = oCSR;

                                            n = Convert.ToInt32(_dr[10]);
                                            set_KVR oVR = null;
                                            foreach (var t in li_vr)
                                            {
                                                if (t.id == n)
                                                {
                                                    sKod = t.kod;
                                                    oVR = oSes.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                    if (oVR == null)
                                                    {
                                                        oVR = new set_KVR(oSes);
                                                        oVR.g_id = System.Guid.NewGuid().ToString();
                                                        oVR.Kod = t.kod;
                                                        oVR.Name = t.name;
                                                        oVR.ImageIndex = 3;
                                                        oVR.begin_date = DateTime.MinValue;
                                                        oVR.end_date = DateTime.MaxValue;
                                                        oVR.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            odogIsp.vr = oVR;

                                            set_KOSGU oKOSGU = null;

                                            n = Convert.ToInt32(_dr[11]);
                                            oKOSGU = null;

                                            // KOSGU is resolved only for pre-2016 rows; from 2016
                                            // on the document's kosgu is set to null.
                                            if (fl == false)
                                            {
                                                foreach (var t in li_kosgu)
                                                {
                                                    if (t.id == n)
                                                    {
                                                        sKod = t.kod;
                                                        oKOSGU = oSes.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                        if (oKOSGU == null)
                                                        {
                                                            oKOSGU = new set_KOSGU(oSes);
                                                            oKOSGU.g_id = System.Guid.NewGuid().ToString();
                                                            oKOSGU.Kod = t.kod;
                                                            oKOSGU.Name = t.name;
                                                            oKOSGU.ImageIndex = 3;
                                                            oKOSGU.begin_date = DateTime.MinValue;
                                                            oKOSGU.end_date = DateTime.MaxValue;

                                                            oKOSGU.Save();
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            odogIsp.kosgu = oKOSGU;

                                            // The caption with the same id as recordindex supplies
                                            // number, note and date; in this branch number takes
                                            // the register number.
                                            foreach (var t in li_plat)
                                            {
                                                if (odogIsp.id_krista == t.id)
                                                {
                                                    odogIsp.num = t.num;
                                                    odogIsp.number = t.reestr;
                                                    odogIsp.comment = t.note;
                                                    odogIsp.date = t.date;
                                                    break;
                                                }
                                            }

                                            // Added to the collection saved at the end.
                                            xpCollectionDocs.Add(odogIsp);
                                        }
                                    }
                                    else if (_dr[5].ToString() != "")
                                    {
                                        // Unlike the branch above, a missing document is created
                                        // only when it fits a plan entry, further below.
                                        odogIsp = oSes.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==? and code==1", Convert.ToInt32(_dr[3]), oOrg), false);

                                        // The classifiers are resolved before it is known whether
                                        // a document will be created, so new classifier records
                                        // are saved even for rows that end up skipped.
                                        n = Convert.ToInt32(_dr[7]);
                                        set_GRBS v1 = null;
                                        foreach (var t in li_grbs)
                                        {
                                            if (t.id == n)
                                            {
                                                sKod = t.kod;
                                                v1 = oSes.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                if (v1 == null)
                                                {
                                                    v1 = new set_GRBS(oSes);
                                                    v1.g_id = System.Guid.NewGuid().ToString();
                                                    v1.Kod = t.kod;
                                                    v1.Name = t.name;
                                                    v1.ImageIndex = 3;
                                                    v1.begin_date = DateTime.MinValue;
                                                    v1.end_date = DateTime.MaxValue;

                                                    v1.Save();
                                                }
                                                break;
                                            }
                                        }

                                        n = Convert.ToInt32(_dr[8]);
                                        set_FKR oVRfkr = null;
                                        foreach (var t in li_fkr)
                                        {
                                            if (t.id == n)
                                            {
                                                sKod = t.kod;
                                                oVRfkr = oSes.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                if (oVRfkr == null)
                                                {
                                                    oVRfkr = new set_FKR(oSes);
                                                    oVRfkr.g_id = System.Guid.NewGuid().ToString();
                                                    oVRfkr.Kod = t.kod;
                                                    oVRfkr.Name = t.name;
                                                    oVRfkr.ImageIndex = 3;
                                                    oVRfkr.begin_date = DateTime.MinValue;
                                                    oVRfkr.end_date = DateTime.MaxValue;

                                                    oVRfkr.Save();
                                                }
                                                break;
                                            }
                                        }

                                        // Same year test as in the first branch: fl is false only
                                        // for an accept date before 2016.
                                        fl = true;

                                        ss = _dr[5].ToString();
                                        if (ss.Length < 8) { ss = ""; } else { ss = ss.Substring(0, 8); }
                                        rd = DateTime.MinValue;
                                        if (ss != "")
                                        {
                                            if (DateTime.TryParse(ss.Substring(6, 2) + "." + ss.Substring(4, 2) + "." + ss.Substring(0, 4), out rd) == true)
                                            { if (rd.Year < 2016) { fl = false; } }
                                        }

                                        string sCach;
                                        string sCach2;

                                        // The templates select a purchase plan entry and a finance
                                        // plan entry by year, organisation and the four codes with
                                        // KOSGU empty; for pre-2016 rows the empty test is
                                        // replaced by a KOSGU match, which takes a seventh
                                        // parameter.
                                        sCach = "fin_god==? and org==? and zakupka.code.grbs==? and zakupka.code.razd==? and zakupka.code.csr==? and zakupka.code.vr==? and IsNullOrEmpty(zakupka.code.kosgu)";
                                        sCach2 = "year==? and org==? and kbk.ved==? and kbk.rasd==? and kbk.csr==? and kbk.vid==? and IsNullOrEmpty(kbk.kosgu)";

                                        n = Convert.ToInt32(_dr[9]);
                                        set_KCSR oCSR = null;
                                        foreach (var t in li_csr)
                                        {
                                            if (t.id == n)
                                            {
                                                sKod = t.kod;
                                                oCSR = oSes.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                if (oCSR == null)
                                                {
                                                    oCSR = new set_KCSR(oSes);
                                                    oCSR.g_id = System.Guid.NewGuid().ToString();
                                                    oCSR.Kod = t.kod;
                                                    oCSR.Name = t.name;
                                                    oCSR.ImageIndex = 3;
                                                    oCSR.begin_date = DateTime.MinValue;
                                                    oCSR.end_date = DateTime.MaxValue;

                                                    if (fl == true) { oCSR.begin_date = new DateTime(2016, 1, 1); }
                                                    else { oCSR.end_date = new DateTime(2015, 12, 31); }
                                                    oCSR.Save();
                                                }
                                                break;
                                            }
                                        }

                                        n = Convert.ToInt32(_dr[10]);
                                        set_KVR oVR = null;
                                        foreach (var t in li_vr)
                                        {
                                            if (t.id == n)
                                            {
                                                sKod = t.kod;
                                                oVR = oSes.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                if (oVR == null)
                                                {
                                                    oVR = new set_KVR(oSes);
                                                    oVR.g_id = System.Guid.NewGuid().ToString();
                                                    oVR.Kod = t.kod;
                                                    oVR.Name = t.name;
                                                    oVR.ImageIndex = 3;
                                                    oVR.begin_date = DateTime.MinValue;
                                                    oVR.end_date = DateTime.MaxValue;
                                                    oVR.Save();
                                                }
                                                break;
                                            }
                                        }
                                        n = Convert.ToInt32(_dr[11]);
                                        set_KOSGU oKOSGU = null;
                                        // As in the first branch, KOSGU is resolved only for
                                        // pre-2016 rows.
                                        if (fl == false)
                                        {
                                            foreach (var t in li_kosgu)
                                            {
                                                if (t.id == n)
                                                {
                                                    sKod = t.kod;
                                                    oKOSGU = oSes.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", sKod), false);
                                                    if (oKOSGU == null)
                                                    {
                                                        oKOSGU = new set_KOSGU(oSes);
                                                        oKOSGU.g_id = System.Guid.NewGuid().ToString();
                                                        oKOSGU.Kod = t.kod;
                                                        oKOSGU.Name = t.name;
                                                        oKOSGU.ImageIndex = 3;
                                                        oKOSGU.begin_date = DateTime.MinValue;
                                                        oKOSGU.end_date = DateTime.MaxValue;

                                                        oKOSGU.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                        }

                                        // Only a missing document goes through the plan check; an
                                        // existing one is just updated below.
                                        if (odogIsp == null)
                                        {
                                            object[] objplan;
                                            if (fl == true)
                                            {
                                                objplan = new object[6];
                                                // When the accept date did not parse, rd is
                                                // DateTime.MinValue and the year used is 1.
                                                objplan[0] = rd.Year.ToString();
                                                objplan[1] = oOrg;
                                                objplan[2] = v1;
                                                objplan[3] = oVRfkr;
                                                objplan[4] = oCSR;
                                                objplan[5] = oVR;
                                            }
                                            else
                                            {
                                                sCach = sCach.Replace("IsNullOrEmpty(zakupka.code.kosgu)", "zakupka.code.kosgu==?");
                                                sCach2 = sCach2.Replace("IsNullOrEmpty(kbk.kosgu)", "kbk.kosgu==?");

                                                objplan = new object[7];
                                                objplan[0] = rd.Year.ToString();
                                                objplan[1] = oOrg;
                                                objplan[2] = v1;
                                                objplan[3] = oVRfkr;
                                                objplan[4] = oCSR;
                                                objplan[5] = oVR;
                                                objplan[6] = oKOSGU;
                                            }

                                            // The two criteria get the year in different forms:
                                            // objplan as a string for the purchase plan, and the
                                            // cloned objplan2 as an int for the finance plan.
                                            object[] objplan2 = (object[])objplan.Clone();
                                            objplan2[0] = rd.Year;

                                            var oPlan = oSes.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse(sCach, objplan), false);
                                            var oPlanF = oSes.FindObject<set_FinancesPG>(CriteriaOperator.Parse(sCach2, objplan2), false);

                                            // A payment document is created only when it fits at
                                            // least one of the two plan entries; otherwise the row
                                            // is skipped.
                                            if (oPlan != null || oPlanF != null)
                                            {
                                                odogIsp = new set_DogovorIsp(oSes);
                                                odogIsp.g_id = System.Guid.NewGuid().ToString();
                                                odogIsp.org = oOrg;
                                                odogIsp.id_krista = Convert.ToInt32(_dr[3]);
                                                odogIsp.code = 1; odogIsp.code_name = "Платежный документ";

                                                odogIsp.summa = Convert.ToDouble(_dr[2]);

                                                odogIsp.grbs = v1;
                                                odogIsp.fkr = oVRfkr;
                                                odogIsp.csr = oCSR;
                                                odogIsp.vr = oVR;
                                                odogIsp.kosgu = oKOSGU;

                                                // n is reused: it stays -1 until the caption is
                                                // found, then holds the caption's destination
                                                // account.
                                                n = -1;
                                                foreach (var t in li_plat)
                                                {
                                                    if (odogIsp.id_krista == t.id)
                                                    {
                                                        odogIsp.num = t.num;
                                                        odogIsp.number = t.num.ToString();
                                                        odogIsp.comment = t.note;
                                                        odogIsp.date = t.date;

                                                        n = t.kontr;
                                                        break;
                                                    }
                                                }

                                                // The payee is found through ORG_ACCOUNTS: the
                                                // destination account gives the owning organisation
                                                // id, which is searched among the counterparties in
                                                // the collection. n becomes that organisation id, or
                                                // keeps its value when the account is not listed.
                                                okontr = null;
                                                foreach (var t in LO_ACC)
                                                {
                                                    if (n == t.id)
                                                    {
                                                        foreach (var t2 in xpCollectionKontragents)
                                                        {
                                                            if (t2.id_krista == t.ref_org)
                                                            {
                                                                okontr = t2;
                                                                break;
                                                            }
                                                        }
                                                        n = t.ref_org;
                                                        break;
                                                    }
                                                }

                                                // The agreement key is the codes joined in order,
                                                // e.g. 075 + 0104 + the CSR and VR codes, with the
                                                // KOSGU code added for pre-2016 rows. A null
                                                // reference among them throws here and ends the
                                                // import.
                                                string ss1 = "";

                                                if (fl == true)
                                                { ss1 = v1.Kod + oVRfkr.Kod + oCSR.Kod + oVR.Kod; }
                                                else { ss1 = v1.Kod + oVRfkr.Kod + oCSR.Kod + oVR.Kod + oKOSGU.Kod; }

                                                // With a known payee the payment goes to the first
                                                // agreement with the same kbk and counterparty;
                                                // agreements created in the first pass get an empty
                                                // kbk and are never matched here. When none matches,
                                                // a new zero-sum agreement with this kbk is created.
                                                if (okontr != null)
                                                {
                                                    fl = true;

                                                    foreach (var t in xpCollectionDogovors)
                                                    {
                                                        if (t.kbk != null && t.kbk != "")
                                                        {
                                                            if (t.kbk == ss1)
                                                            {
                                                                if (t.Kontragent == okontr)
                                                                {
                                                                    t.Documents.Add(odogIsp);
                                                                    t.sum_pl = t.sum_pl + odogIsp.summa;
                                                                    t.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                                                    t.Date_update = DateTime.Now;
                                                                    fl = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // fl is true here only when no matching agreement
                                                    // was found in the loop above.
                                                    if (fl == true)
                                                    {
                                                        odog = new set_Dogovor(oSes);
                                                        odog.g_id = System.Guid.NewGuid().ToString();
                                                        odog.Org = oOrg;
                                                        odog.sum_pl = 0;
                                                        odog.sum_f = 0;
                                                        odog.SumDog = 0;
                                                        odog.Kontragent = okontr;
                                                        odog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                                        odog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                                        odog.Date_create = DateTime.Now;
                                                        odog.Date_update = DateTime.Now;
                                                        // The agreement date is taken from the payment's
                                                        // caption date.
                                                        odog.Date = odogIsp.date;
                                                        odog.Documents.Add(odogIsp);
                                                        odog.sum_pl = odog.sum_pl + odogIsp.summa;

                                                        odog.kbk = ss1;
                                                        xpCollectionDogovors.Add(odog);
                                                    }
                                                }
                                                else
                                                {
                                                    // Unknown payee: a counterparty is created with only
                                                    // its source id n, and a new agreement is created
                                                    // for it. When n came from ORG_ACCOUNTS, later rows
                                                    // paying the same organisation find this
                                                    // counterparty in the collection and join its
                                                    // agreement.
                                                    okontr = new set_Kontragent(oSes);
                                                    okontr.g_id = System.Guid.NewGuid().ToString();
                                                    okontr.id_krista = n;
                                                    xpCollectionKontragents.Add(okontr);

                                                    odog = new set_Dogovor(oSes);
                                                    odog.g_id = System.Guid.NewGuid().ToString();
                                                    odog.Org = oOrg;
                                                    odog.sum_pl = 0;
                                                    odog.sum_f = 0;
                                                    odog.SumDog = 0;
                                                    odog.Kontragent = okontr;
                                                    odog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                                    odog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(oSes);
                                                    odog.Date_create = DateTime.Now;
                                                    odog.Date_update = DateTime.Now;
                                                    odog.Date = odogIsp.date;
                                                    odog.Documents.Add(odogIsp);
                                                    odog.sum_pl = odog.sum_pl + odogIsp.summa;

                                                    odog.kbk = ss1;
                                                    xpCollectionDogovors.Add(odog);
                                                }

                                                // Added whichever of the three agreement paths was
                                                // taken.
                                                xpCollectionDocs.Add(odogIsp);
                                            }
                                        }
                                        else
                                        {
                                            // An existing payment document keeps its agreement;
                                            // its amount, codes and caption data are rewritten,
                                            // with number taken from the caption's docnumber.
                                            odogIsp.summa = Convert.ToDouble(_dr[2]);

                                            odogIsp.grbs = v1;
                                            odogIsp.fkr = oVRfkr;
                                            odogIsp.csr = oCSR;
                                            odogIsp.vr = oVR;
                                            odogIsp.kosgu = oKOSGU;

                                            foreach (var t in li_plat)
                                            {
                                                if (odogIsp.id_krista == t.id)
                                                {
                                                    odogIsp.num = t.num;
                                                    odogIsp.number = t.num.ToString();
                                                    odogIsp.comment = t.note;
                                                    odogIsp.date = t.date;
                                                    break;
                                                }
                                            }

                                            xpCollectionDocs.Add(odogIsp);
                                        }

                                    }
                                }
                            }

                            if (setval3 == null)
                            {
                                setval3 = new MethodInvoker(sl3);
                            }
                            BeginInvoke(setval3);

                            i++;
                        }

                        // Stops the progress bar of the detail pass.
                        BeginInvoke(new MethodInvoker(() =>
        {
            SOLRILIAGlobal.oApp.Progress_Stop();
        }));

                        // Closed inside the account branch, so the next query can run on the
                        // shared command.
                        _dr.Close();
                    }
                }

                // Runs whether or not payment documents were read. Every counterparty in the
                // collection whose source id appears here gets its names, INN, KPP from inn20, and
                // the fields filled from columns 6 to 10 overwritten.
                _cmKrista.CommandText = "select id,inn,name,inn20,city,shortname,address,phone,email,dirname,bugname from organizations";
                _dr = _cmKrista.ExecuteReader();

                while (_dr.Read())
                {
                    foreach (var t in xpCollectionKontragents)
                    {
                        if (t.id_krista == Convert.ToInt32(_dr[0]))
                        {
                            // FullName prefers name and falls back to shortname, Name prefers
                            // shortname and falls back to name; when both are blank the previous
                            // values stay.
                            if (_dr[2].ToString().Trim() != string.Empty)
                                t.FullName = _dr[2].ToString();
                            else if (_dr[5].ToString().Trim() != string.Empty)
                                t.FullName = _dr[5].ToString();

                            // INN is overwritten, so a counterparty matched by INN earlier now
                            // carries the source value.
                            t.INN = _dr[1].ToString().Trim();
                            t.KPP = _dr[3].ToString();

                            if (_dr[5].ToString().Trim() != string.Empty)
                                t.Name = _dr[5].ToString();
                            else if (_dr[2].ToString().Trim() != string.Empty)
                                t.Name = _dr[2].ToString();

                            t.AdresU = _dr[6].ToString();
                            t.Phone = _dr[7].ToString();
                            t.AdresE = _dr[8].ToString();
                            t.RukFIO = _dr[9].ToString();
                            t.GbFIO = _dr[10].ToString();
                            break;
                        }
                    }
                }
                _dr.Close();
                // Agreements, counterparties and documents are written only here; classifier
                // records and the organisation were saved as they were created or changed.
                oSes.Save(xpCollectionDogovors);
                oSes.Save(xpCollectionKontragents);
                oSes.Save(xpCollectionDocs);

                // All reads are done, so the connection is closed before the totals are rebuilt.
                _cnKrista.Close();

                // Totals are rebuilt from each agreement's documents, replacing the amounts added
                // during the passes: code 1 counts in sum_pl, codes 2 to 6 in sum_f, and code 7 or
                // an unmapped code in neither. For example documents of code 1 for 100, code 4 for
                // 40 and code 7 for 5 give sum_pl 100 and sum_f 40.
                foreach (var t in xpCollectionDogovors)
                {
                    t.sum_f = 0;
                    t.sum_pl = 0;
                    foreach (var t1 in t.Documents)
                    {
                        if (t1.code == 1)
                            t.sum_pl = t.sum_pl + t1.summa;
                        if (t1.code > 1 && t1.code < 7)
                            t.sum_f = t.sum_f + t1.summa;
                    }
                }
                // The agreements are saved a second time to store the rebuilt totals.
                oSes.Save(xpCollectionDogovors);

                // The session is disconnected before the finally disposes it.
                oSes.Disconnect();
                }
                finally
                {
                    // Runs even when a read or save throws, before the outer catch handles the
                    // exception.
                    if (oSes != null) oSes.Dispose();
                }

                // Reached only after a successful import; the grid is refilled through BeginInvoke
                // once the session is gone.
                Program._mainForm.SetFormInfo("Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                BeginInvoke(new MethodInvoker(FillGrid));
            }
            catch (Exception e)
            {
                // The message and stack trace go to the debug log; the user is shown only the
                // message.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
        }

    }
}
