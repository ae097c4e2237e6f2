/*
 * Imports contracts, their execution documents, payment records and counterparties from an
 * external Firebird database into XPO objects of the current organization. ImportKrista opens one
 * Firebird connection and one XPO session. It then reads the source tables in a fixed order:
 * agreements, execution document captions and their detail amounts, organizations, this
 * organization's accounts, five classification code tables, payment captions, organization
 * accounts, payment details, and organizations again for counterparty details. Later passes rely
 * on objects that earlier passes put into in-memory working sets of contracts, counterparties and
 * documents, so the order cannot be changed freely. The working sets are saved at the end, and
 * each contract's paid and executed sums are then rebuilt from its documents.
 */
namespace DalvoTia {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors;
    using DevExpress.Data.Filtering;
    using FirebirdSql.Data.FirebirdClient;

    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm {
        // Row counter of ImportKrista, shared with the UI thread that shows it in each loop.
        class cg {
            /// <summary>
            /// Written by the import loops. Each of si, sj and sk reads it only when the UI thread
            /// runs the posted call, so the value shown can be ahead of the row at which the call
            /// was posted.
            /// </summary>
            public int ii;
            /// <summary>
            /// Three identical setters exist so that each import loop has its own delegate; all of
            /// them push the current counter into the application's progress value.
            /// </summary>
            public void si() { SOLRILIAGlobal.oApp.Progress_Value = ii; }
            public void sj() { SOLRILIAGlobal.oApp.Progress_Value = ii; }
            public void sk() { SOLRILIAGlobal.oApp.Progress_Value = ii; }
        }

        /// <summary>
        /// Takes no arguments and returns nothing. Any failure from Firebird, XPO or a value
        /// conversion lands in the single catch at the end, which ends the import at that row. In
        /// that case the final batch saves and the sum rebuild are skipped; objects already saved
        /// one by one, such as the organization's id and new reference entries, stay saved.
        /// </summary>
        void ImportKrista() {
            try {
                Program._mainForm.SetFormInfo("Импорт договоров");
                System.Threading.Thread.Sleep(1000);

                String ConStr = "";

                // Local mode connects to a server on localhost, using a database file in KristaDir
                // whose name carries the work date's year. ServerType=0 selects a Firebird server
                // rather than the embedded engine.
                if (SOLRILIAGlobal.oApp.AppParam.fl_localKristaBase) {
                    String path = SOLRILIAGlobal.oApp.AppParam.KristaDir + "\\Budgetrm"
                        + SOLRILIAGlobal.oApp.WorkDate.Year.ToString() + ".gdb";
                    ConStr = "User=" + SOLRILIAGlobal.oApp.AppParam.User_Krista + ";Password=" + SOLRILIAGlobal.oApp.AppParam.Password_Krista + ";Database={DataSource};DataSource=localhost;ServerType=0";
                    ConStr = ConStr.Replace("{DataSource}", path);
                }
                else {
                    // Network mode needs both a server name and a database path on that server. If
                    // either is empty, the method returns quietly without a message, before any
                    // connection or session is opened.
                    if ((SOLRILIAGlobal.oApp.AppParam.NetName_Krista == "") || (SOLRILIAGlobal.oApp.AppParam.LocPath_Krista == "")) return;
                    String locPath = SOLRILIAGlobal.oApp.AppParam.LocPath_Krista;
                    String ipServer = SOLRILIAGlobal.oApp.AppParam.NetName_Krista;
                    ConStr = "User=" + SOLRILIAGlobal.oApp.AppParam.User_Krista + ";Password=" + SOLRILIAGlobal.oApp.AppParam.Password_Krista + ";Database="+locPath+";DataSource="+ipServer+";ServerType=0";
                }
                if (ConStr == "") return;

                // This one connection and command serve every query below. The command is reused
                // with a new CommandText each time, and each reader is closed before the next
                // ExecuteReader.
                FbConnection fbConnection = new FbConnection(ConStr);
                fbConnection.Open();
                FbCommand fbCommand = fbConnection.CreateCommand();

                // Every XPO object below belongs to this session. Apart from the objects saved one
                // by one along the way, they stay in memory until the ss.Save calls near the end
                // of this block.
                using (Session ss = SOLRILIAGlobal.oXpo.Get_Session("", false)) {

                // Each progress delegate is created on first use in its loop and reused for every
                // later row; all of them are bound to the shared counter object c.
                MethodInvoker CycleIncrement1 = null;
                MethodInvoker CycleIncrement2 = null;
                MethodInvoker CycleIncrement3 = null;

                cg c = new cg(); //Класс необходим для работы с переменные в разных потоках.
                // Every contract and document lookup and every new object below is tied to this
                // organization, and its INN decides which agreements may create new contracts.
                set_Org thisOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(ss); //Текущая организация.
                Boolean fl;

                //Заполняем договора
                fbCommand.CommandText = "select id,summa,docnumber,agreementdate,agreementbegindate," +
                    "agreementenddate,executer_ref,client_inn,executer_inn,accepted,acceptdate,purportdoc," +
                    "reestrnumber,agreementsumma,agreementfinsumma,cardadvancepercent,cardadvance,rnclientid,rnyear,rnnumber,note " +
                    "from agreements";
                // The column positions used below follow this select list: 0 id, 1 summa, 2
                // docnumber, 3 agreementdate, 4 agreementbegindate, 5 agreementenddate, 6
                // executer_ref, 7 client_inn, 8 executer_inn, 9 accepted, 11 purportdoc, 12
                // reestrnumber, 15 cardadvancepercent, 20 note.
                FbDataReader fbDataReader = fbCommand.ExecuteReader();

                Program._mainForm.SetFormInfo("Идет импорт договоров");

                // These are the working sets for the whole import: this organization's contracts
                // and execution documents, plus every counterparty with no filter. New objects are
                // added to them so that later passes can find them before anything is saved, and
                // the final saves go through them.
                XPCollection<set_Dogovor> xpc_set_Dogovor = new XPCollection<set_Dogovor>(ss, CriteriaOperator.Parse("Org==?", thisOrg));
                XPCollection<set_Kontragent> xpc_set_Kontragent = new XPCollection<set_Kontragent>(ss);
                XPCollection<set_DogovorIsp> xpc_set_DogovorIsp = new XPCollection<set_DogovorIsp>(ss, CriteriaOperator.Parse("org==?", thisOrg));

                set_Dogovor curDog = null;
                set_DogovorIsp curDogIsp = null;
                set_Kontragent curKontr = null;
                Boolean fl1;
                DateTime dt, dt1, dt2;
                String snum;
                DateTime ddate1;
                Int32 iInt;
                String snum1, sinn;
                // Progress calls are posted with BeginInvoke so they run on the form's UI thread.
                // The bar gets a fixed range of 0 to 1000 whatever the row count.
                this.BeginInvoke(new MethodInvoker(delegate {
                    SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
                }));
                c.ii = 0;
                while (fbDataReader.Read()) {
                    curDog = null;
                    curKontr = null;
                    fl1 = true;
                    // When the period checkbox is set, a row is kept only if its agreement date
                    // lies inside dDate1..dDate2, bounds included. A date shorter than 8
                    // characters drops the row, but a date of 8 or more characters that fails to
                    // parse keeps it. Both editors are read again for each row.
                    if ((Boolean)cPeriod.EditValue) {
                        dt1 = Convert.ToDateTime(dDate1.EditValue);
                        dt2 = Convert.ToDateTime(dDate2.EditValue);
                        snum = fbDataReader[3].ToString();
                        if (snum.Length < 8) snum = "";
                        else snum = snum.Substring(0, 8);
                        if (snum != "") {
                            // Dates arrive as text that begins with yyyyMMdd. The first 8
                            // characters are rearranged to dd.MM.yyyy, so 20150314 becomes
                            // 14.03.2015, and parsed under the current culture's rules.
                            if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out dt)) {
                                if (dt > dt2 || dt < dt1) fl1 = false;
                            }
                        } else fl1 = false;
                    }
                    // For kept rows the agreement date is parsed again, falling back to
                    // DateTime.MinValue when it is missing or does not parse. This value is used
                    // both in the lookup criteria and as the contract's Date.
                    if (fl1) {
                        dt = DateTime.MinValue;
                        snum = fbDataReader[3].ToString();
                        if (snum.Length < 8) snum = "";
                        else snum = snum.Substring(0, 8);
                        if (snum != "") {
                            ddate1 = DateTime.MinValue;
                            if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out ddate1)) dt = ddate1;
                        }
                        iInt = Convert.ToInt32(fbDataReader[0]);
                        snum1 = fbDataReader[2].ToString();
                        sinn = fbDataReader[8].ToString().Trim();
                        // AND binds tighter than OR here. A contract of this organization
                        // therefore matches either by its source id alone, or by number,
                        // counterparty INN (executer_inn) and date together. For example, a row
                        // with id 42 finds the contract whose id_krista is 42 even if its number
                        // has since changed.
                        curDog = ss.FindObject<set_Dogovor>(CriteriaOperator.Parse("(id_krista==? or Number==? and Kontragent.INN=? and Date==?)" +
                            "and Org==?", iInt, snum1, sinn, dt, thisOrg), false);
                        if (curDog == null) {
                            // A new contract is created only when the row's client INN equals this
                            // organization's INN and the row is accepted (accepted = 1). Rows that
                            // fail either test and match no existing contract are skipped.
                            // Existing contracts are updated whatever these two columns hold.
                            if (fbDataReader[7].ToString().Trim() == thisOrg.INN) {
                                if (Convert.ToInt32(fbDataReader[9]) == 1) {
                                    // A new contract starts with zero sums and an empty kbk, and
                                    // takes the organization's default category (fl_def). If no
                                    // default category exists, the category is null.
                                    curDog = new set_Dogovor(ss) {
                                        g_id = Guid.NewGuid().ToString(),
                                        Org = thisOrg,
                                        id_krista = Convert.ToInt32(fbDataReader[0]),
                                        Date_create = DateTime.Now,
                                        User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ss),
                                        sum_f = 0,
                                        sum_pl = 0,
                                        id_smeta = 0,
                                        kbk = "",
                                        itogpg = "",
                                        CategoryDogovor = ss.FindObject<set_CategoryDogovor>(CriteriaOperator.Parse("Org==? and fl_def", thisOrg))
                                    };
                                }
                            }
                        }
                        // These fields are overwritten from the row for found and new contracts
                        // alike, so local edits to them are replaced on each import.
                        if (curDog != null) {
                            curDog.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(ss);
                            curDog.Date_update = DateTime.Now;
                            curDog.NumReestr = fbDataReader[12].ToString().Trim();
                            curDog.Comment = fbDataReader[20].ToString();
                            curDog.Date = dt;
                            // Unlike the end date below, the begin date is required. Its first 8
                            // characters (yyyyMMdd) build the date directly through new DateTime,
                            // so a shorter or invalid value throws into the outer catch.
                            snum = fbDataReader[4].ToString();
                            snum = snum.Substring(0, 8);
                            dt = new DateTime(Convert.ToInt32(snum.Substring(0, 4)), Convert.ToInt32(snum.Substring(4, 2)),
                                Convert.ToInt32(snum.Substring(6, 2)));
                            curDog.DateDeistviaBegin = dt;
                            // The end date is optional: a value shorter than 8 characters leaves
                            // DateDeistviaEnd as it was.
                            snum = fbDataReader[5].ToString();
                            if (snum.Length >= 8) {
                                snum = snum.Substring(0, 8);
                                dt = new DateTime(Convert.ToInt32(snum.Substring(0, 4)), Convert.ToInt32(snum.Substring(4, 2)),
                                    Convert.ToInt32(snum.Substring(6, 2)));
                                curDog.DateDeistviaEnd = dt;
                            }
                            curDog.SumDog = Convert.ToDouble(fbDataReader[1]);
                            curDog.Number = fbDataReader[2].ToString();
                            curDog.Name = fbDataReader[11].ToString();
                            curDog.Avans = Convert.ToDouble(fbDataReader[15]);
                            // The counterparty is looked up by source id (executer_ref) or by
                            // trimmed executer INN, with no organization filter.
                            curKontr = ss.FindObject<set_Kontragent>(CriteriaOperator.Parse("id_krista==? or INN==?", Convert.ToInt32(fbDataReader[6]), fbDataReader[8].ToString().Trim()), false);
                            // If the store has no match, the working set is searched by source id,
                            // which also finds counterparties created earlier in this run that
                            // exist only in memory. Only after that is a new counterparty created,
                            // with a fixed OKSM and empty OKFS and OKPO.
                            if (curKontr == null) {
                                fl = false;
                                foreach (set_Kontragent sdk in xpc_set_Kontragent) {
                                    if (sdk.id_krista == Convert.ToInt32(fbDataReader[6])) {
                                        fl = true;
                                        curKontr = sdk;
                                        break;
                                    }
                                }
                                if (!fl) {
                                    curKontr = new set_Kontragent(ss) {
                                        g_id = Guid.NewGuid().ToString(),
                                        id_krista = Convert.ToInt32(fbDataReader[6]),
                                        INN = fbDataReader[8].ToString(),
                                        OKFS = "",
                                        OKPO = "",
                                        OKSM = "643"
                                    };
                                }
                            }
                            // The link is set from both sides and both objects go into the working
                            // sets. Later passes rely on this: execution documents, payments,
                            // counterparty details and the final saves.
                            curDog.Kontragent = curKontr;
                            curKontr.Dogovors.Add(curDog);
                            xpc_set_Dogovor.Add(curDog);
                            xpc_set_Kontragent.Add(curKontr);
                        }
                    }
                    // One progress update is posted per source row, skipped rows included.
                    if (CycleIncrement1 == null) CycleIncrement1 = new MethodInvoker(c.si);
                    this.BeginInvoke(CycleIncrement1);
                    c.ii++;
                }
                this.BeginInvoke(new MethodInvoker(delegate {
                    SOLRILIAGlobal.oApp.Progress_Stop();
                }));
                fbDataReader.Close();

                Program._mainForm.SetFormInfo("Идет импорт документов исполнения");
                //Вносим документы исполнения
                fbCommand.CommandText = "select id,docnumber,documentdate,summa,agreementref,reestrnumber,note,accepted,doctype,REJECTCLS from EXECUTIONDOCUMENTSCAPTION";
                // Columns here: 0 id, 1 docnumber, 2 documentdate, 3 summa, 4 agreementref, 5
                // reestrnumber, 6 note, 7 accepted, 8 doctype, 9 REJECTCLS.
                fbDataReader = fbCommand.ExecuteReader();
                this.BeginInvoke(new MethodInvoker(delegate {
                    SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
                }));
                c.ii = 0;
                while (fbDataReader.Read()) {
                    curDog = null;
                    curDogIsp = null;
                    // Only rows whose REJECTCLS column reads as empty text are considered; a
                    // database NULL also converts to empty text. Other rows still advance the
                    // progress counter.
                    if (fbDataReader[9].ToString() == "") {
                        fl1 = true;
                        // This is the same period filter as for agreements, applied here to
                        // documentdate.
                        if ((Boolean)cPeriod.EditValue) {
                            dt1 = Convert.ToDateTime(dDate1.EditValue);
                            dt2 = Convert.ToDateTime(dDate2.EditValue);
                            snum = fbDataReader[2].ToString();
                            if (snum.Length < 8) snum = "";
                            else snum = snum.Substring(0, 8);
                            if (snum != "") {
                                if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out dt)) {
                                    if (dt > dt2 || dt < dt1) fl1 = false;
                                }
                            } else fl1 = false;
                        }
                        if (fl1) {
                            // Only accepted documents (accepted = 1) are imported. An existing
                            // document of this organization with the same source id is updated.
                            // Otherwise a document is created only when its agreementref equals
                            // the source id of a contract in the working set, that is, one loaded
                            // for this organization or imported above.
                            if (Convert.ToInt32(fbDataReader[7]) == 1) {
                                curDogIsp = ss.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==?", Convert.ToInt32(fbDataReader[0]), thisOrg), false);
                                if (curDogIsp == null) {
                                    foreach (set_Dogovor sd in xpc_set_Dogovor) {
                                        if (sd.id_krista == Convert.ToInt32(fbDataReader[4])) {
                                            curDogIsp = new set_DogovorIsp(ss) {
                                                g_id = Guid.NewGuid().ToString(),
                                                org = thisOrg,
                                                id_krista = Convert.ToInt32(fbDataReader[0]),
                                                kolich = 0
                                            };
                                            // doctype chooses the local code and name: 5020 gives
                                            // 5, 5030 gives 4, 5010 gives 2, 5040 gives 6 and 5070
                                            // gives 7. Any other doctype leaves code and code_name
                                            // unset, which matters for the final rebuild, where
                                            // only codes 2 to 6 count toward sum_f.
                                            switch (Convert.ToInt32(fbDataReader[8])) {
                                                case 5020: //ВН
                                                    curDogIsp.code = 5;
                                                    curDogIsp.code_name = "Накладная";
                                                    break;
                                                case 5030: //AR
                                                    curDogIsp.code = 4;
                                                    curDogIsp.code_name = "Акт выполненных работ";
                                                    break;
                                                case 5010: //Фв
                                                    curDogIsp.code = 2;
                                                    curDogIsp.code_name = "Фактура";
                                                    break;
                                                case 5040: //Сч
                                                    curDogIsp.code = 6;
                                                    curDogIsp.code_name = "Счет";
                                                    break;
                                                case 5070: //AS
                                                    curDogIsp.code = 7;
                                                    curDogIsp.code_name = "Акт сверки";
                                                    break;
                                            }
                                            // Only the first matching contract receives the
                                            // document; the break ends the search.
                                            sd.Documents.Add(curDogIsp);
                                            break;
                                        }
                                    }
                                }

                                // kolich is reset here and rebuilt from the detail rows in the
                                // next pass. The document date is optional and is kept when
                                // shorter than 8 characters.
                                if (curDogIsp != null) {
                                    curDogIsp.summa = Convert.ToDouble(fbDataReader[3]);
                                    curDogIsp.number = fbDataReader[1].ToString();
                                    curDogIsp.comment = fbDataReader[6].ToString();
                                    curDogIsp.kolich = 0;
                                    snum = fbDataReader[2].ToString();
                                    if (snum.Length >= 8) {
                                        snum = snum.Substring(0, 8);
                                        dt = new DateTime(Convert.ToInt32(snum.Substring(0, 4)), Convert.ToInt32(snum.Substring(4, 2)),
                                            Convert.ToInt32(snum.Substring(6, 2)));
                                        curDogIsp.date = dt;
                                    }
                                    // The document is added to the working set so the detail pass
                                    // can find it by its source id.
                                    xpc_set_DogovorIsp.Add(curDogIsp);
                                }
                            }
                        }
                    }
                    if (CycleIncrement2 == null) CycleIncrement2 = new MethodInvoker(c.sj);
                    this.BeginInvoke(CycleIncrement2);
                    c.ii++;
                }
                this.BeginInvoke(new MethodInvoker(delegate {
                    SOLRILIAGlobal.oApp.Progress_Stop();
                }));
                fbDataReader.Close();

                //Расчет исполнения по договору
                fbCommand.CommandText = "select id,recordindex,amount,isdeleted from EXECUTIONDOCUMENTSDETAIL";
                // Columns: 0 id, 1 recordindex, 2 amount, 3 isdeleted. Each detail row not marked
                // deleted adds its amount to every document in the working set whose source id
                // equals recordindex. Detail rows for documents outside the set are ignored, and
                // the whole set is scanned once per row.
                fbDataReader = fbCommand.ExecuteReader();
                while (fbDataReader.Read()) {
                    if (Convert.ToInt32(fbDataReader[3]) != 1) {
                        foreach (set_DogovorIsp dg in xpc_set_DogovorIsp) {
                            if (Convert.ToInt32(fbDataReader[1]) == dg.id_krista) dg.kolich += Convert.ToDouble(fbDataReader[2]);
                        }
                    }
                }
                fbDataReader.Close();

                Program._mainForm.SetFormInfo("Идет импорт платежных документов");

                //Организации
                fbCommand.CommandText = "select id,inn,dateclose from ORGANIZATIONS";
                // This pass finds the organization's own source record. Rows with an INN shorter
                // than 10 characters are skipped, and the first row with a matching INN and an
                // empty dateclose wins. A changed id is saved at once, outside the batch saves at
                // the end.
                fbDataReader = fbCommand.ExecuteReader();
                while (fbDataReader.Read()) {
                    if (fbDataReader[1].ToString().Length < 10) continue;
                    if (fbDataReader[1].ToString() == thisOrg.INN) {
                        if (fbDataReader[2].ToString().Trim() == String.Empty) {
                            if (thisOrg.id_krista != Convert.ToInt32(fbDataReader[0])) {
                                thisOrg.id_krista = Convert.ToInt32(fbDataReader[0]);
                                thisOrg.Save();
                            }
                            break;
                        }
                    }
                }
                fbDataReader.Close();
                //Плательщики
                if (thisOrg.id_krista != 0) {
                    List<Int32> il = new List<int>();
                    // Collects the distinct ids of accounts whose org_ref is this organization.
                    // Payment detail rows are taken only when their source account is in this
                    // list.
                    fbCommand.CommandText = "select id,org_ref from FACIALACC_CLS";
                    fbDataReader = fbCommand.ExecuteReader();
                    while (fbDataReader.Read()) {
                        if (Convert.ToInt32(fbDataReader[1]) == thisOrg.id_krista) {
                            if (il.IndexOf(Convert.ToInt32(fbDataReader[0])) < 0) il.Add(Convert.ToInt32(fbDataReader[0]));
                        }
                    }
                    fbDataReader.Close();
                    // If the organization has no accounts, neither the code tables nor the
                    // payments are read.
                    if (il.Count > 0) {

                        //Cоздаем данные для справочника.
                        List<code> GRBS = new List<code>();
                        List<code> FKR = new List<code>();
                        List<code> CSR = new List<code>();
                        List<code> VR = new List<code>();
                        List<code> KOSGU = new List<code>();
                        fbCommand.CommandText = "select id,code,name from kvsr";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            code c1 = new code();
                            c1.id = Convert.ToInt32(fbDataReader[0]);
                            // kvsr codes are left-padded to 3 digits, so code 7 becomes 007.
                            c1.kod = fbDataReader[1].ToString().Trim().PadLeft(3, '0');
                            c1.name = fbDataReader[2].ToString().Trim(); ;
                            GRBS.Add(c1);
                        }
                        fbDataReader.Close();
                        fbCommand.CommandText = "select id,name from kfsr";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            code c1 = new code();
                            c1.id = Convert.ToInt32(fbDataReader[0]);
                            // For kfsr the code is built from the row id itself, padded to 4
                            // digits; id 801 gives 0801.
                            c1.kod = fbDataReader[0].ToString().Trim().PadLeft(4, '0');
                            c1.name = fbDataReader[1].ToString().Trim(); ;
                            FKR.Add(c1);
                        }
                        fbDataReader.Close();
                        fbCommand.CommandText = "select id,code,name from kcsr";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            code c1 = new code();
                            c1.id = Convert.ToInt32(fbDataReader[0]);
                            // kcsr and kvr codes are taken as stored, only trimmed.
                            c1.kod = fbDataReader[1].ToString().Trim();
                            c1.name = fbDataReader[2].ToString().Trim(); ;
                            CSR.Add(c1);
                        }
                        fbDataReader.Close();
                        fbCommand.CommandText = "select id,code,name from kvr";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            code c1 = new code();
                            c1.id = Convert.ToInt32(fbDataReader[0]);
                            c1.kod = fbDataReader[1].ToString().Trim();
                            c1.name = fbDataReader[2].ToString().Trim(); ;
                            VR.Add(c1);
                        }
                        fbDataReader.Close();
                        fbCommand.CommandText = "select id,name from kesr";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            code c1 = new code();
                            c1.id = Convert.ToInt32(fbDataReader[0]);
                            // As with kfsr, the kesr code is built from the row id, padded here to
                            // 3 digits.
                            c1.kod = fbDataReader[0].ToString().Trim().PadLeft(3, '0');
                            c1.name = fbDataReader[1].ToString().Trim(); ;
                            KOSGU.Add(c1);
                        }
                        fbDataReader.Close();
                        // Payment captions are matched later to payment documents by id. docnumber
                        // must be numeric, since it goes through Convert.ToInt32, and destaccount
                        // is kept as kontr. The date stays at its default when acceptdate is
                        // missing or does not parse.
                        List<plat_cap> plats = new List<plat_cap>();
                        fbCommand.CommandText = "select id,docnumber,acceptdate,note,reestrnumber,destaccount from FACIALFINCAPTION";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            plat_cap plc = new plat_cap();
                            plc.id = Convert.ToInt32(fbDataReader[0]);
                            plc.num = Convert.ToInt32(fbDataReader[1]);
                            plc.reestr = fbDataReader[4].ToString();
                            plc.note = fbDataReader[3].ToString();
                            plc.kontr = Convert.ToInt32(fbDataReader[5]);
                            snum = fbDataReader[2].ToString();
                            if (snum.Length < 8) snum = "";
                            else snum = snum.Substring(0, 8);
                            if (snum != "") {
                                if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out ddate1)) plc.date = ddate1;
                            }
                            plats.Add(plc);
                        }
                        fbDataReader.Close();
                        //Справочник организаций в платежах.
                        List<org_acc> orgAccs = new List<org_acc>();
                        fbCommand.CommandText = "select id,org_ref from ORG_ACCOUNTS";
                        fbDataReader = fbCommand.ExecuteReader();
                        while (fbDataReader.Read()) {
                            org_acc org = new org_acc();
                            org.id = Convert.ToInt32(fbDataReader[0]);
                            org.ref_org = Convert.ToInt32(fbDataReader[1]);
                            orgAccs.Add(org);
                        }
                        fbDataReader.Close();
                        // Columns: 0 id, 1 SOURCEFACIALACC_CLS, 2 credit, 3 recordindex, 4
                        // createdate, 5 acceptdate, 6 sourceexecdoc, and 7 to 11 the kvsr, kfsr,
                        // kcsr, kvr and kesr ids. Payment documents take recordindex as their
                        // source id and code 1.
                        fbCommand.CommandText = "select id,SOURCEFACIALACC_CLS,credit,recordindex,createdate,acceptdate,sourceexecdoc,sourcekvsr,sourcekfsr,sourcekcsr,sourcekvr,sourcekesr from FACIALFINDETAIL";
                        fbDataReader = fbCommand.ExecuteReader();
                        this.BeginInvoke(new MethodInvoker(delegate {
                            SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
                        }));
                        c.ii = 0;
                        while (fbDataReader.Read()) {
                            curDog = null;
                            curDogIsp = null;
                            fl1 = true;
                            // Here the period filter uses createdate, not acceptdate.
                            if ((Boolean)cPeriod.EditValue) {
                                dt1 = Convert.ToDateTime(dDate1.EditValue);
                                dt2 = Convert.ToDateTime(dDate2.EditValue);
                                snum = fbDataReader[4].ToString();
                                if (snum.Length < 8) snum = "";
                                else snum = snum.Substring(0, 8);
                                if (snum != "") {
                                    if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out dt)) {
                                        if (dt > dt2 || dt < dt1) fl1 = false;
                                    }
                                } else fl1 = false;
                            }
                            if (fl1) {
                                // Rows count only when their source account belongs to this
                                // organization. With both acceptdate and sourceexecdoc set, the
                                // payment is attached through an execution document. With only
                                // acceptdate set, it is attached through classification codes.
                                // Rows without acceptdate are skipped.
                                if (il.IndexOf(Convert.ToInt32(fbDataReader[1])) >= 0) {
                                    if (fbDataReader[5].ToString() != "" && fbDataReader[6].ToString() != "") {
                                        // An existing payment document of this organization with
                                        // this recordindex is reused.
                                        curDogIsp = ss.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==? and code==1", Convert.ToInt32(fbDataReader[3]), thisOrg), false);
                                        if (curDogIsp == null) {
                                            fl = false;
                                            // Otherwise the contracts in the working set are
                                            // searched for an execution document whose source id
                                            // equals sourceexecdoc. The payment is created under
                                            // that contract and its credit added to sum_pl, and
                                            // the flag also breaks the outer loop on a match. If
                                            // nothing matches, curDogIsp stays null and the row is
                                            // skipped.
                                            foreach (set_Dogovor sd in xpc_set_Dogovor) {
                                                foreach (set_DogovorIsp sdi in sd.Documents) {
                                                    if (sdi.id_krista == Convert.ToInt32(fbDataReader[6])) {
                                                        curDogIsp = new set_DogovorIsp(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            org = thisOrg,
                                                            id_krista = Convert.ToInt32(fbDataReader[3]),
                                                            code = 1,
                                                            code_name = "Платежный документ"
                                                        };
                                                        fl = true;
                                                        // This running total is replaced later by the
                                                        // rebuild that follows the saves.
                                                        sd.sum_pl += Convert.ToDouble(fbDataReader[2]);
                                                        sd.Documents.Add(curDogIsp);
                                                        break;
                                                    }
                                                }
                                                if (fl) {
                                                    break;
                                                }
                                            }
                                        }
                                        // The fields below are set on reused and new payment
                                        // documents alike.
                                        if (curDogIsp != null) {
                                            curDogIsp.summa = Convert.ToDouble(fbDataReader[2]);
                                            iInt = Convert.ToInt32(fbDataReader[7]);
                                            set_GRBS sprgrbs = null;
                                            // Each classification id is resolved in two steps:
                                            // find its code in the loaded list, then find a local
                                            // entry with that Kod. A missing entry is created with
                                            // an open validity range and saved at once. An id
                                            // absent from the list leaves the reference null.
                                            foreach (code c1 in GRBS) {
                                                if (c1.id == iInt) {
                                                    sprgrbs = ss.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                    if (sprgrbs == null) {
                                                        sprgrbs = new set_GRBS(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Kod = c1.kod,
                                                            Name = c1.name,
                                                            ImageIndex = 3,
                                                            begin_date = DateTime.MinValue,
                                                            end_date = DateTime.MaxValue
                                                        };
                                                        sprgrbs.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            curDogIsp.grbs = sprgrbs;
                                            iInt = Convert.ToInt32(fbDataReader[8]);
                                            set_FKR sprfkr = null;
                                            foreach (code c1 in FKR) {
                                                if (c1.id == iInt) {
                                                    sprfkr = ss.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                    if (sprfkr == null) {
                                                        sprfkr = new set_FKR(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Kod = c1.kod,
                                                            Name = c1.name,
                                                            ImageIndex = 3,
                                                            begin_date = DateTime.MinValue,
                                                            end_date = DateTime.MaxValue
                                                        };
                                                        sprfkr.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            curDogIsp.fkr = sprfkr;
                                            // fl1 is reused here as a year flag. It becomes false
                                            // only when acceptdate parses to a year before 2016; a
                                            // missing or unparseable date leaves it true.
                                            fl1 = true;
                                            snum = fbDataReader[5].ToString();
                                            if (snum.Length < 8) snum = "";
                                            else snum = snum.Substring(0, 8);
                                            ddate1 = DateTime.MinValue;
                                            if (snum != "") {
                                                if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out ddate1))
                                                    if (ddate1.Year < 2016) fl1 = false;
                                            }
                                            iInt = Convert.ToInt32(fbDataReader[9]);
                                            set_KCSR sprcsr = null;
                                            foreach (code c1 in CSR) {
                                                if (c1.id == iInt) {
                                                    sprcsr = ss.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                    if (sprcsr == null) {
                                                        sprcsr = new set_KCSR(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Kod = c1.kod,
                                                            Name = c1.name,
                                                            ImageIndex = 3,
                                                            begin_date = DateTime.MinValue,
                                                            end_date = DateTime.MaxValue
                                                        };
                                                        // A newly created CSR entry is bounded by the year
                                                        // flag: it starts with 2016 for newer payments and
                                                        // ends with 2015 for older ones. Existing entries
                                                        // are not changed.
                                                        if (fl1) sprcsr.begin_date = new DateTime(2016, 1, 1); else sprcsr.end_date = new DateTime(2015, 12, 31);
                                                        sprcsr.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            curDogIsp.csr = sprcsr;
                                            iInt = Convert.ToInt32(fbDataReader[10]);
                                            set_KVR sprvr = null;
                                            foreach (code c1 in VR) {
                                                if (c1.id == iInt) {
                                                    sprvr = ss.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                    if (sprvr == null) {
                                                        sprvr = new set_KVR(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Kod = c1.kod,
                                                            Name = c1.name,
                                                            ImageIndex = 3,
                                                            begin_date = DateTime.MinValue,
                                                            end_date = DateTime.MaxValue
                                                        };
                                                        sprvr.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                            curDogIsp.vr = sprvr;
                                            iInt = Convert.ToInt32(fbDataReader[11]);
                                            set_KOSGU spr = null;
                                            // KOSGU is resolved only for payments accepted before
                                            // 2016; newer payments get a null kosgu.
                                            if (!fl1) {
                                                foreach (code c1 in KOSGU) {
                                                    if (c1.id == iInt) {
                                                        spr = ss.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                        if (spr == null) {
                                                            spr = new set_KOSGU(ss) {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                Kod = c1.kod,
                                                                Name = c1.name,
                                                                ImageIndex = 3,
                                                                begin_date = DateTime.MinValue,
                                                                end_date = DateTime.MaxValue
                                                            };
                                                            spr.Save();
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            curDogIsp.kosgu = spr;
                                            // Number, comment and date come from the matching
                                            // caption. In this branch number takes the register
                                            // number (reestr), while the code-based branch below
                                            // writes the caption's num as text.
                                            foreach (plat_cap plc in plats) {
                                                if (curDogIsp.id_krista == plc.id) {
                                                    curDogIsp.num = plc.num;
                                                    curDogIsp.number = plc.reestr;
                                                    curDogIsp.comment = plc.note;
                                                    curDogIsp.date = plc.date;
                                                    break;
                                                }
                                            }
                                            xpc_set_DogovorIsp.Add(curDogIsp);
                                        }
                                    } else if (fbDataReader[5].ToString() != "") {
                                        // Looks up an existing payment document by recordindex,
                                        // then resolves the codes as above before deciding whether
                                        // to create a missing one.
                                        curDogIsp = ss.FindObject<set_DogovorIsp>(CriteriaOperator.Parse("id_krista==? and org==? and code==1", Convert.ToInt32(fbDataReader[3]), thisOrg), false);
                                        iInt = Convert.ToInt32(fbDataReader[7]);
                                        set_GRBS sprgrbs = null;
                                        foreach (code c1 in GRBS) {
                                            if (c1.id == iInt) {
                                                sprgrbs = ss.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                if (sprgrbs == null) {
                                                    sprgrbs = new set_GRBS(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        Kod = c1.kod,
                                                        Name = c1.name,
                                                        ImageIndex = 3,
                                                        begin_date = DateTime.MinValue,
                                                        end_date = DateTime.MaxValue
                                                    };
                                                    sprgrbs.Save();
                                                }
                                                break;
                                            }
                                        }
                                        iInt = Convert.ToInt32(fbDataReader[8]);
                                        set_FKR sprfkr = null;
                                        foreach (code c1 in FKR) {
                                            if (c1.id == iInt) {
                                                sprfkr = ss.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                if (sprfkr == null) {
                                                    sprfkr = new set_FKR(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        Kod = c1.kod,
                                                        Name = c1.name,
                                                        ImageIndex = 3,
                                                        begin_date = DateTime.MinValue,
                                                        end_date = DateTime.MaxValue
                                                    };
                                                    sprfkr.Save();
                                                }
                                                break;
                                            }
                                        }
                                        // This is the same year flag as in the branch above.
                                        fl1 = true;
                                        snum = fbDataReader[5].ToString();
                                        if (snum.Length < 8) snum = "";
                                        else snum = snum.Substring(0, 8);
                                        ddate1 = DateTime.MinValue;
                                        if (snum != "") {
                                            if (DateTime.TryParse(snum.Substring(6, 2) + "." + snum.Substring(4, 2) + "." + snum.Substring(0, 4), out ddate1))
                                                if (ddate1.Year < 2016) fl1 = false;
                                        }
                                        // These two checks test whether the codes are planned for
                                        // this organization and year. One looks for a purchase
                                        // plan position, comparing fin_god as text; the other
                                        // looks for a finance plan row, comparing year as a
                                        // number. For 2016 and later the KOSGU part must be empty.
                                        // For older payments the criteria are rewritten to require
                                        // the resolved kosgu, with a seventh parameter appended.
                                        String critPG = "fin_god==? and org==? and zakupka.code.grbs==?" +
                                            " and zakupka.code.razd==? and zakupka.code.csr==? and zakupka.code.vr==? and IsNullOrEmpty(zakupka.code.kosgu)";
                                        String critFin = "year==? and org==? and kbk.ved==? and kbk.rasd==? and kbk.csr==? and kbk.vid==?" +
                                            " and IsNullOrEmpty(kbk.kosgu)";
                                        iInt = Convert.ToInt32(fbDataReader[9]);
                                        set_KCSR sprcsr = null;
                                        foreach (code c1 in CSR) {
                                            if (c1.id == iInt) {
                                                sprcsr = ss.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                if (sprcsr == null) {
                                                    sprcsr = new set_KCSR(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        Kod = c1.kod,
                                                        Name = c1.name,
                                                        ImageIndex = 3,
                                                        begin_date = DateTime.MinValue,
                                                        end_date = DateTime.MaxValue
                                                    };
                                                    if (fl1) sprcsr.begin_date = new DateTime(2016, 1, 1); else sprcsr.end_date = new DateTime(2015, 12, 31);
                                                    sprcsr.Save();
                                                }
                                                break;
                                            }
                                        }
                                        iInt = Convert.ToInt32(fbDataReader[10]);
                                        set_KVR sprvr = null;
                                        foreach (code c1 in VR) {
                                            if (c1.id == iInt) {
                                                sprvr = ss.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                if (sprvr == null) {
                                                    sprvr = new set_KVR(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        Kod = c1.kod,
                                                        Name = c1.name,
                                                        ImageIndex = 3,
                                                        begin_date = DateTime.MinValue,
                                                        end_date = DateTime.MaxValue
                                                    };
                                                    sprvr.Save();
                                                }
                                                break;
                                            }
                                        }
                                        iInt = Convert.ToInt32(fbDataReader[11]);
                                        set_KOSGU spr = null;
                                        if (!fl1) {
                                            foreach (code c1 in KOSGU) {
                                                if (c1.id == iInt) {
                                                    spr = ss.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", c1.kod), false);
                                                    if (spr == null) {
                                                        spr = new set_KOSGU(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Kod = c1.kod,
                                                            Name = c1.name,
                                                            ImageIndex = 3,
                                                            begin_date = DateTime.MinValue,
                                                            end_date = DateTime.MaxValue
                                                        };
                                                        spr.Save();
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        if (curDogIsp == null) {
                                            object[] obj1;
                                            object[] obj2;
                                            if (fl1) {
                                                obj1 = new object[] {
                                                    ddate1.Year.ToString(), thisOrg, sprgrbs, sprfkr, sprcsr, sprvr
                                                };
                                                obj2 = new object[] {
                                                    ddate1.Year, thisOrg, sprgrbs, sprfkr, sprcsr, sprvr
                                                };
                                            } else {
                                                critPG = critPG.Replace("IsNullOrEmpty(zakupka.code.kosgu)", "zakupka.code.kosgu==?");
                                                critFin = critFin.Replace("IsNullOrEmpty(kbk.kosgu)", "kbk.kosgu==?");
                                                obj1 = new object[] {
                                                    ddate1.Year.ToString(), thisOrg, sprgrbs, sprfkr, sprcsr, sprvr, spr
                                                };
                                                obj2 = new object[] {
                                                    ddate1.Year, thisOrg, sprgrbs, sprfkr, sprcsr, sprvr, spr
                                                };
                                            }
                                            fl = false;
                                            // A new payment document is created only if either
                                            // plan record exists; otherwise the row is dropped.
                                            if (ss.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse(critPG, obj1), false) != null
                                                                   ||
                                                ss.FindObject<set_FinancesPG>(CriteriaOperator.Parse(critFin, obj2), false) != null)
                                                fl = true;
                                            if (fl) {
                                                curDogIsp = new set_DogovorIsp(ss) {
                                                    g_id = Guid.NewGuid().ToString(),
                                                    org = thisOrg,
                                                    id_krista = Convert.ToInt32(fbDataReader[3]),
                                                    code = 1,
                                                    code_name = "Платежный документ"
                                                };
                                                curDogIsp.summa = Convert.ToDouble(fbDataReader[2]);
                                                curDogIsp.grbs = sprgrbs;
                                                curDogIsp.fkr = sprfkr;
                                                curDogIsp.csr = sprcsr;
                                                curDogIsp.vr = sprvr;
                                                curDogIsp.kosgu = spr;
                                                // The counterparty is traced from the caption's
                                                // destaccount to its ORG_ACCOUNTS row, then to the
                                                // organization id, then to a counterparty in the
                                                // working set with that source id. iKontr ends as
                                                // the organization id when the account is found,
                                                // stays the account id when it is not, and is -1
                                                // when no caption matches.
                                                Int32 iKontr = -1;
                                                foreach (plat_cap plc in plats) {
                                                    if (curDogIsp.id_krista == plc.id) {
                                                        curDogIsp.num = plc.num;
                                                        curDogIsp.number = plc.num.ToString();
                                                        curDogIsp.comment = plc.note;
                                                        curDogIsp.date = plc.date;
                                                        iKontr = plc.kontr;
                                                        break;
                                                    }
                                                }
                                                set_Kontragent IKontr2 = null;
                                                foreach (org_acc od in orgAccs) {
                                                    if (iKontr == od.id) {
                                                        foreach (set_Kontragent sdk in xpc_set_Kontragent) {
                                                            if (sdk.id_krista == od.ref_org) {
                                                                IKontr2 = sdk;
                                                                break;
                                                            }
                                                        }
                                                        iKontr = od.ref_org;
                                                        break;
                                                    }
                                                }
                                                // The budget code string joins the resolved codes,
                                                // for example 007 + 0801 + CSR + VR, plus KOSGU for
                                                // older payments. If any reference used here is
                                                // null, the concatenation throws into the outer
                                                // catch.
                                                String kbk_f = "";
                                                if (fl1) kbk_f = sprgrbs.Kod + sprfkr.Kod + sprcsr.Kod + sprvr.Kod;
                                                else kbk_f = sprgrbs.Kod + sprfkr.Kod + sprcsr.Kod + sprvr.Kod + spr.Kod;
                                                if (IKontr2 != null) {
                                                    fl = true;
                                                    // With a known counterparty, the payment joins the
                                                    // first contract in the working set whose kbk equals
                                                    // this string and whose counterparty is that one.
                                                    // Contracts created from agreements start with an
                                                    // empty kbk and so never match here.
                                                    foreach (set_Dogovor dog_xpc3 in xpc_set_Dogovor) {
                                                        if (dog_xpc3.kbk != null && dog_xpc3.kbk != "" && dog_xpc3.kbk == kbk_f) {
                                                            if (dog_xpc3.Kontragent == IKontr2) {
                                                                dog_xpc3.Documents.Add(curDogIsp);
                                                                dog_xpc3.sum_pl += curDogIsp.summa;
                                                                dog_xpc3.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(ss);
                                                                dog_xpc3.Date_update = DateTime.Now;
                                                                fl = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // When no such contract exists, a new zero-sum
                                                    // contract is created for the counterparty, dated as
                                                    // the payment and carrying this kbk.
                                                    if (fl) {
                                                        curDog = new set_Dogovor(ss) {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            Org = thisOrg,
                                                            sum_pl = 0,
                                                            sum_f = 0,
                                                            SumDog = 0,
                                                            Kontragent = IKontr2,
                                                            User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ss),
                                                            User_update = SOLRILIAGlobal.oXpo.GetUserBySession(ss),
                                                            Date_create = DateTime.Now,
                                                            Date_update = DateTime.Now,
                                                            Date = curDogIsp.date
                                                        };
                                                        curDog.Documents.Add(curDogIsp);
                                                        curDog.sum_pl += curDogIsp.summa;
                                                        curDog.kbk = kbk_f;
                                                        xpc_set_Dogovor.Add(curDog);
                                                    }
                                                }
                                                else {
                                                    // When no counterparty is found in the working set,
                                                    // a bare one is created with iKontr as its source
                                                    // id, and a new contract is made for it. The final
                                                    // organizations pass fills in its details only if
                                                    // iKontr equals an organization id.
                                                    IKontr2 = new set_Kontragent(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        id_krista = iKontr
                                                    };
                                                    xpc_set_Kontragent.Add(IKontr2);
                                                    curDog = new set_Dogovor(ss) {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        Org = thisOrg,
                                                        sum_pl = 0,
                                                        sum_f = 0,
                                                        SumDog = 0,
                                                        Kontragent = IKontr2,
                                                        User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ss),
                                                        User_update = SOLRILIAGlobal.oXpo.GetUserBySession(ss),
                                                        Date_create = DateTime.Now,
                                                        Date_update = DateTime.Now,
                                                        Date = curDogIsp.date,
                                                        itogpg = ""
                                                    };
                                                    curDog.Documents.Add(curDogIsp);
                                                    curDog.sum_pl += curDogIsp.summa;
                                                    curDog.kbk = kbk_f;
                                                    xpc_set_Dogovor.Add(curDog);
                                                }
                                                xpc_set_DogovorIsp.Add(curDogIsp);
                                            }
                                        } else {
                                            // An existing payment document is refreshed from the
                                            // row and its caption; its contract link is left as it
                                            // was.
                                            curDogIsp.summa = Convert.ToDouble(fbDataReader[2]);
                                            curDogIsp.grbs = sprgrbs;
                                            curDogIsp.fkr = sprfkr;
                                            curDogIsp.csr = sprcsr;
                                            curDogIsp.vr = sprvr;
                                            curDogIsp.kosgu = spr;
                                            foreach (plat_cap plc in plats) {
                                                if (curDogIsp.id_krista == plc.id) {
                                                    curDogIsp.num = plc.num;
                                                    curDogIsp.number = plc.num.ToString();
                                                    curDogIsp.comment = plc.note;
                                                    curDogIsp.date = plc.date;
                                                    break;
                                                }
                                            }
                                            xpc_set_DogovorIsp.Add(curDogIsp);
                                        }
                                    }
                                }
                            }
                            // One progress update is posted per payment detail row.
                            if (CycleIncrement3 == null) CycleIncrement3 = new MethodInvoker(c.sk);
                            this.BeginInvoke(CycleIncrement3);
                            c.ii++;
                        }
                        this.BeginInvoke(new MethodInvoker(delegate {
                            SOLRILIAGlobal.oApp.Progress_Stop();
                        }));
                        fbDataReader.Close();
                    }
                }

                // This final pass fills counterparty details from every source organization,
                // counterparties created in this run included. For each organization row, the
                // first counterparty in the working set with that source id is updated. Rows
                // without such a counterparty change nothing.
                fbCommand.CommandText = "select id,inn,name,inn20,city,shortname,address,phone,email,dirname,bugname,countrycode,okfs,okopf,okpo from organizations";
                fbDataReader = fbCommand.ExecuteReader();
                while (fbDataReader.Read()) {
                foreach (set_Kontragent sk in xpc_set_Kontragent) {
                    if (sk.id_krista == Convert.ToInt32(fbDataReader[0])) {
                        // FullName prefers name and falls back to shortname, while Name prefers
                        // shortname and falls back to name. When both are empty, the old values
                        // stay.
                        if (fbDataReader[2].ToString().Trim() != String.Empty) sk.FullName = fbDataReader[2].ToString().Trim();
                        else if (fbDataReader[5].ToString().Trim() != String.Empty) sk.FullName = fbDataReader[5].ToString().Trim();
                        sk.INN = fbDataReader[1].ToString().Trim();
                        // The inn20 column is stored as KPP.
                        sk.KPP = fbDataReader[3].ToString().Trim();
                        if (fbDataReader[5].ToString().Trim() != String.Empty) sk.Name = fbDataReader[5].ToString().Trim();
                        else if (fbDataReader[2].ToString().Trim() != String.Empty) sk.Name = fbDataReader[2].ToString().Trim();
                        sk.AdresU = fbDataReader[6].ToString().Trim();
                        sk.Phone = fbDataReader[7].ToString().Trim();
                        sk.AdresE = fbDataReader[8].ToString().Trim();
                        sk.RukFIO = fbDataReader[9].ToString().Trim();
                        sk.GbFIO = fbDataReader[10].ToString().Trim();
                        sk.OKSM = fbDataReader[11].ToString().Trim();
                        // okfs must be numeric; a value of zero leaves OKFS unchanged.
                        if (Convert.ToInt32(fbDataReader[12]) != 0) sk.OKFS = fbDataReader[12].ToString().Trim();
                        // OKOPF becomes null when no local entry has this code.
                        sk.OKOPF = ss.FindObject<set_Okopf>(CriteriaOperator.Parse("Kod==?", fbDataReader[13].ToString().Trim()), false);
                        sk.OKPO = fbDataReader[14].ToString().Trim();
                        break;
                    }
                    }
                }
                fbDataReader.Close();

                // The three working sets are saved, writing new and changed objects. The Firebird
                // connection is closed afterwards, so everything below works with the session
                // alone.
                ss.Save(xpc_set_Dogovor);
                ss.Save(xpc_set_Kontragent);
                ss.Save(xpc_set_DogovorIsp);
                fbConnection.Close();


                // Both sums of each contract are rebuilt from its documents, replacing the running
                // totals kept during the import. Code 1 adds to sum_pl, codes 2 to 6 add to sum_f,
                // and code 7 or an unset code adds to neither. Example: payments of 100 and 50
                // plus an act with code 4 for 120 give sum_pl 150 and sum_f 120.
                foreach (set_Dogovor sd in xpc_set_Dogovor) {
                    sd.sum_f = 0;
                    sd.sum_pl = 0;
                    foreach (set_DogovorIsp sd1 in sd.Documents) {
                        if (sd1.code == 1)
                            sd.sum_pl += sd1.summa;
                        if (sd1.code > 1 && sd1.code < 7)
                            sd.sum_f += sd1.summa;
                    }
                }
                ss.Save(xpc_set_Dogovor);

                // Disconnect ends the session's connection to the store before the using block
                // disposes of the session.
                ss.Disconnect();
                }


                Program._mainForm.SetFormInfo("Информация");
                // The message box is shown from the thread running ImportKrista. After it, the
                // grid refresh and the sum recalculation are posted to the UI thread; they run
                // only when the import succeeded.
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.BeginInvoke(new MethodInvoker(FillGrid));
                this.BeginInvoke(new MethodInvoker(SumCalc));
            }
            catch (Exception ex) {
                // The exception's message and stack trace go to the debug log, and the message
                // alone is shown to the user.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
