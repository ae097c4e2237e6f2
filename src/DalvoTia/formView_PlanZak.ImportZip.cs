/*
 * Reads a zip archive of purchase-plan extract XML files and writes each one into the database
 * through a single XPO session. ImportXmlFile walks the entries and passes each plan extract node
 * to ImportPlanExtract. That method updates or creates plan positions with their purchase, code
 * and budget-payment rows, then special purchases, then the plan's confirm date and its last
 * status. Ch, Val, Num and Date read element text by a path of local names, and a missing element
 * becomes "", zero or DateTime.MinValue. Spr and KodRas find classifier and budget-code rows by
 * code and create them when absent, and after the loop the form's category tree and grid are
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Ionic.Zip;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Imports the zip named by xmlName: every control99PurchasePlanExtract in it (bare or
        /// inside "export") becomes the positions and special purchases of its customer's plan,
        /// as formView_Limits.ImportXmlFile does. Other entries are skipped.
        /// </summary>
        private void ImportXmlFile()
        {
            // Any exception from reading, parsing or saving stops the remaining entries; it is
            // logged with its stack trace and shown in a message box.
            try
            {
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                Thread.Sleep(200);
                // Plan extracts exist from 2017 on; earlier work years import nothing.
                if (SOLRILIAGlobal.oApp.WorkDate.Year > 2016)
                {
                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        using (ZipFile zip = ZipFile.Read(xmlName))
                        {
                            int n = 0;
                            foreach (ZipEntry e in zip)
                            {
                                // n counts entries from 1, so on the third of ten entries the
                                // status reads "3 из 10".
                                Program._mainForm.SetFormInfo("Идет загрузка файла " + (++n).ToString() + " из " + zip.Count.ToString());
                                XmlDocument xml = new XmlDocument();
                                // With no resolver, XmlDocument does not fetch external DTDs or
                                // entities that the file refers to.
                                xml.XmlResolver = null;
                                xml.Load(e.OpenReader());
                                XmlNode node = xml.DocumentElement;
                                // Under an "export" root only its first child is examined; if that
                                // child is not the plan extract (a comment, for instance), the
                                // entry is skipped.
                                if (node.LocalName == "export") node = node.FirstChild;
                                if (node != null && node.LocalName == "control99PurchasePlanExtract") ImportPlanExtract(ses, node);
                            }
                        }
                        ses.Disconnect();
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Both reloads are queued to the UI message loop in this order, so the
                    // category tree is rebuilt before the focused-node handler, called with null
                    // arguments, refreshes the grid.
                    this.BeginInvoke(new MethodInvoker(() => { LoadCategory(); }));
                    this.BeginInvoke(new MethodInvoker(() => { treeListCategory_FocusedNodeChanged(null, null); }));
                }
                // This line is also reached for work years up to 2016, which get neither the
                // completion message nor a reload.
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// One plan extract. A customer not in the base writes nothing. A section whose stored
        /// version (num_izm, then num_edit) is not older than the file's is skipped; otherwise its
        /// rows are matched by ИКЗ, and rows of older versions are removed afterwards.
        /// </summary>
        private void ImportPlanExtract(Session ses, XmlNode node)
        {
            // The trimmed customer INN is the only key to the organization; a file whose INN
            // matches no set_Org imports nothing, not even a status.
            set_Org org = ses.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", Val(node, "customerInfo", "INN").Trim()));
            if (org == null) return;
            int year = (int)Num(Val(node, "commonInfo", "planYear"));
            string god = year.ToString();
            // Missing version or edition numbers read as 0 through Num.
            int vers = (int)Num(Val(node, "versionNumber")), edit = (int)Num(Val(node, "editionNumber"));
            set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
            string itog = "";

            XmlNode sec = Ch(node, "positions");
            // Example: stored rows at num_izm 3, num_edit 1 and a file at version 3, edition 2
            // find no row that is newer or equal, so the section is imported. Afterwards the
            // clean-up below removes stored 3/1 rows that the file did not touch.
            if (sec != null && ses.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==? and (num_izm>? or num_izm==? and num_edit>=?)", org, god, vers, vers, edit)) == null)
            {
                foreach (XmlNode p in sec.ChildNodes)
                {
                    string ikz = Val(p, "IKZ");
                    // Plan rows are matched by organization, year and ИКЗ, so a position imported
                    // before is updated in place rather than duplicated.
                    set_PlanZak pz = ses.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", org, god, ikz));
                    if (pz == null)
                    {
                        // With no plan row, a purchase with the same ИКЗ is reused if present;
                        // otherwise a new purchase with a fresh code and schedule number "000" is
                        // created. Both directions of the purchase–plan link are then set.
                        set_Zakupka z = ses.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", org, god, ikz))
                            ?? new set_Zakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = god, code = new set_idZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, numberPG = "000" } };
                        pz = new set_PlanZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, fin_god = god, zakupka = z, num_site = Val(node, "planNumber") };
                        z.fl_planZak = true;
                        z.planZak = pz;
                    }
                    set_Zakupka zak = pz.zakupka;
                    set_idZak code = zak.code;
                    code.ikz = ikz;
                    // Characters 22–25 of the ИКЗ fill both number fields; an ИКЗ shorter than 36
                    // characters makes Substring throw here or below, which ends the whole import.
                    code.numberPZ = code.number_zak = ikz.Substring(22, 4);
                    code.numberPosSite = Val(p, "positionNumber");
                    // Each row touched here takes the file's version and edition, which keeps it
                    // out of the clean-up of older rows below.
                    pz.num_izm = vers;
                    pz.num_edit = edit;
                    pz.date = DateTime.Now;
                    pz.fin_obes_tek = Num(Val(p, "financeInfo", "currentYear"));
                    pz.fin_obes_1god = Num(Val(p, "financeInfo", "firstYear"));
                    pz.fin_obes_2god = Num(Val(p, "financeInfo", "secondYear"));
                    pz.fin_obes_posled = Num(Val(p, "financeInfo", "subsecYears"));
                    // ИКЗ: year(2) ИКУ(20) number in plan(4) in schedule(3) ОКПД2(4) КВР(3).
                    if (code.okpd2 == null)
                        code.okpd2 = ses.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", ikz.Substring(29, 4) == "0000" ? "0000" : ikz.Substring(29, 2) + "." + ikz.Substring(31, 2)));
                    // The КВР is always retaken from the ИКЗ, while ГРБС, ФКР and КЦСР get
                    // all-zero codes only when they are empty.
                    code.vr = Spr<set_KVR>(ses, ikz.Substring(33, 3), DateTime.MinValue);
                    if (code.grbs == null) code.grbs = Spr<set_GRBS>(ses, "000", DateTime.MinValue);
                    if (code.razd == null) code.razd = Spr<set_FKR>(ses, "0000", DateTime.MinValue);
                    if (code.csr == null) code.csr = Spr<set_KCSR>(ses, "0000000000", new DateTime(2016, 1, 1));
                    set_KodRas ras = KodRas(ses, code.grbs, code.razd, code.csr, code.vr, year);
                    // The КБК text is built from the four codes only when it is empty, so an
                    // edited value survives a reimport.
                    if (string.IsNullOrEmpty(code.kbk)) code.kbk = ras.ved.Kod + " " + ras.rasd.Kod + " " + ras.csr.Kod + " " + ras.vid.Kod;
                    set_KbkPayments kbk = null;
                    // The payment row for this budget code is searched among the purchase's own
                    // rows; if several match, the last one is used.
                    foreach (set_KbkPayments k in zak.KBKs) if (k.kbk == ras) kbk = k;
                    if (kbk == null)
                    {
                        kbk = new set_KbkPayments(ses) { g_id = Guid.NewGuid().ToString(), org = org, kbk = ras, Zakupka = zak };
                        zak.KBKs.Add(kbk);
                    }
                    // The payment row's four sums are copied from the position, so both hold the
                    // same amounts after import.
                    kbk.fin = pz.fin_obes_tek;
                    kbk.fin1 = pz.fin_obes_1god;
                    kbk.fin2 = pz.fin_obes_2god;
                    kbk.fin_posl = pz.fin_obes_posled;
                    code.Save();
                    zak.Save();
                    pz.Save();
                    kbk.Save();
                }
                // The query result is copied into a list so that deleting rows does not change the
                // collection being walked. Each old row's purchase is unlinked first so that it no
                // longer points at a deleted plan row.
                foreach (set_PlanZak old in new List<set_PlanZak>(new XPCollection<set_PlanZak>(ses, CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", org, god, vers, vers, edit))))
                {
                    old.zakupka.fl_planZak = false;
                    old.zakupka.planZak = null;
                    old.zakupka.Save();
                    old.Delete();
                }
            }

            sec = Ch(node, "specialPurchases");
            // Special purchases use the same version check, but keyed by the numeric year instead
            // of the year string.
            if (sec != null && ses.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("org==? and year==? and (num_izm>? or num_izm==? and num_edit>=?)", org, year, vers, vers, edit)) == null)
            {
                foreach (XmlNode p in sec.ChildNodes)
                {
                    // Children with any other local name are ignored.
                    if (p.LocalName != "specialPurchase") continue;
                    string ikz = Val(p, "IKZ");
                    // Rows are matched by year, organization and ИКЗ; a new row gets schedule
                    // number "000".
                    set_FinancesPZ fp = ses.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("year==? and org==? and ikz==?", year, org, ikz))
                        ?? new set_FinancesPZ(ses) { g_id = Guid.NewGuid().ToString(), org = org, year = year, numInPg = "000" };
                    fp.ikz = ikz;
                    fp.num_izm = vers;
                    fp.num_edit = edit;
                    fp.num_reestr = Val(p, "positionNumber");
                    fp.number = fp.numInPz = ikz.Substring(22, 4);
                    // Numbers of special purchases whose ОКПД2 part is not "0000" accumulate, e.g.
                    // "0012; 0015; ", and are listed in the status comment.
                    if (ikz.Substring(29, 4) != "0000") itog += fp.number + "; ";
                    fp.date = DateTime.Now;
                    fp.user = user;
                    // A budget code is attached only once; it uses all-zero ГРБС, ФКР and КЦСР
                    // with the КВР taken from the ИКЗ.
                    if (fp.kbk == null)
                        fp.kbk = KodRas(ses, Spr<set_GRBS>(ses, "000", DateTime.MinValue), Spr<set_FKR>(ses, "0000", DateTime.MinValue),
                            Spr<set_KCSR>(ses, "0000000000", new DateTime(2016, 1, 1)), Spr<set_KVR>(ses, ikz.Substring(33, 3), DateTime.MinValue), year);
                    fp.amount = Num(Val(p, "financeInfo", "currentYear"));
                    fp.amount1 = Num(Val(p, "financeInfo", "firstYear"));
                    fp.amount2 = Num(Val(p, "financeInfo", "secondYear"));
                    fp.amount_posl = Num(Val(p, "financeInfo", "subsecYears"));
                    fp.Save();
                }
                // Older special purchases are deleted outright, since they carry no purchase link
                // to clear.
                foreach (set_FinancesPZ old in new List<set_FinancesPZ>(new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", org, year, vers, vers, edit))))
                    old.Delete();
            }

            // Missing dates become DateTime.MinValue, and that value is then stored as the confirm
            // date or the status date.
            DateTime confirm = Date(Val(node, "commonInfo", "confirmDate"));
            DateTime control = Date(Val(node, "commonInfo", "controlDirectionDate"));
            set_confirmDate cd = ses.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?", org, "План закупок", god))
                ?? new set_confirmDate(ses) { g_id = Guid.NewGuid().ToString(), org = org, year = god, type_doc = "План закупок" };
            // The row is saved only when the date changes, so dateCreate and user record the last
            // actual change.
            if (cd.date != confirm)
            {
                cd.date = confirm;
                cd.dateCreate = DateTime.Now;
                cd.user = user;
                cd.Save();
            }
            // The plan goes "На проверке": a status of another kind set on another day is kept as
            // history and a new last one is added; otherwise the last one is updated.
            set_StatusDoc st = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План закупок", year, org));
            // Example: a last status of another kind dated the control day is overwritten; one
            // dated a different day is closed and a new row added. A last status already "На
            // проверке" is always overwritten in place.
            if (st == null || st.status != "На проверке" && st.date_update.Date != control.Date)
            {
                if (st != null)
                {
                    st.fl_last = false;
                    st.Save();
                }
                st = new set_StatusDoc(ses) { g_id = Guid.NewGuid().ToString(), god = year, org = org, type_doc = "План закупок", fl_last = true };
            }
            st.status = "На проверке";
            st.date_update = control;
            // The load time is written in the current culture's format.
            st.comment = "Загружено: " + DateTime.Now.ToString() + (itog != "" ? ". Номера итоговых закупок: " + itog : "");
            st.user = user;
            st.Save();
        }

        /// <summary>
        /// The first child with the given local name is returned, so namespace prefixes are
        /// ignored; a null node gives null, which lets Val pass through missing levels.
        /// </summary>
        private static XmlNode Ch(XmlNode n, string name)
        {
            if (n != null)
                foreach (XmlNode c in n.ChildNodes)
                    if (c.LocalName == name) return c;
            return null;
        }

        /// <summary>Text of the element at the path of local names below n, "" when missing.</summary>
        private static string Val(XmlNode n, params string[] path)
        {
            foreach (string name in path) n = Ch(n, name);
            return n == null ? "" : n.InnerText;
        }

        /// <summary>
        /// The invariant culture is used, so "1234.56" reads as 1234.56 whatever the user's locale;
        /// non-numeric text throws.
        /// </summary>
        private static double Num(string s) { return s == "" ? 0 : double.Parse(s, CultureInfo.InvariantCulture); }

        private static DateTime Date(string s) { return s == "" ? DateTime.MinValue : XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified); }

        /// <summary>The classifier row (ГРБС, ФКР, КЦСР, КВР) with this code, created when missing.</summary>
        private static T Spr<T>(Session ses, string kod, DateTime beg)
        {
            // The lookup is by code only, ignoring begin and end dates. T needs a constructor
            // taking the session and the members set below, or the dynamic calls throw at run
            // time.
            T o = ses.FindObject<T>(CriteriaOperator.Parse("Kod==?", kod));
            if (o != null) return o;
            dynamic n = Activator.CreateInstance(typeof(T), ses);
            n.g_id = Guid.NewGuid().ToString();
            n.Kod = kod;
            n.Name = "";
            n.ImageIndex = 1;
            n.begin_date = beg;
            n.end_date = DateTime.MaxValue;
            n.Save();
            return (T)n;
        }

        /// <summary>The budget code of the four codes without КОСГУ valid on 1 January of the year, created when missing.</summary>
        private static set_KodRas KodRas(Session ses, set_GRBS grbs, set_FKR fkr, set_KCSR csr, set_KVR vr, int year)
        {
            // A row counts only if its validity range contains 1 January of the plan year and its
            // КОСГУ is empty.
            DateTime d = new DateTime(year, 1, 1);
            set_KodRas ras = ses.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", grbs.Kod, fkr.Kod, csr.Kod, vr.Kod, d, d));
            if (ras == null)
            {
                // A created code gets the fixed begin date and an open end, so later lookups for
                // any plan year from that year on find it.
                ras = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = grbs, rasd = fkr, csr = csr, vid = vr, ImageIndex = 1 };
                ras.Save();
            }
            return ras;
        }
    }
}
