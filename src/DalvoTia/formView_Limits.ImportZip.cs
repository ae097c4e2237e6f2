/*
 * Imports procurement data from a ZIP archive of XML extracts into the application's XPO database,
 * one archive entry at a time, and then refreshes the form. ImportXmlFile opens one session, finds
 * each entry's root element and dispatches on its local name to one of five working branches: two
 * schedule-plan formats, a purchase-plan format, notifications and contracts. A sixth name, the
 * universal extract, is accepted and does nothing. Each branch first collects header values from
 * the root's children in document order, then writes records only when the file's version and
 * edition are newer than what is stored; the plan branches then delete stored rows of older
 * versions and update a confirmation-date record and a status-history record for the organisation
 * and year. Progress text, the final message and the tree reload go through the main form and this
 * form's UI thread, and only when the work date is after 2016.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Ionic.Zip;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DalvoTia
{
    public partial class formView_Limits : DevExpress.XtraEditors.XtraForm
    {

        #region Импорт из файла XML ZIP


        /// <summary>
        /// Takes no arguments and returns nothing. The archive path comes from xmlName, and every
        /// result is a side effect on the database, the status line and the form. An exception from
        /// any step ends the whole import in the outer catch, so entries after the failing one are
        /// not read and the completion message is not shown. Such steps include malformed XML, a
        /// missing element, non-numeric text or an IKZ shorter than 36 characters.
        /// </summary>
        private void ImportXmlFile()
        {
            // The outer try covers the status-line updates and all session work. Its catch is the
            // only handler, so the neutral status text at the end is set only when nothing escapes
            // from the import.
            try
            {
                // Sets the main form's status text ("loading file") before the archive is opened.
                // Inside the loop a per-entry text with a counter replaces it, and the text goes
                // back to the neutral label only after a successful run.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                // Blocks the current thread for 200 ms after the first status update and before
                // any database work starts.
                Thread.Sleep(200);

                // The whole import is gated on the year of the application's work date. With a
                // work year of 2016 or earlier no archive is read and no message appears; only the
                // status text is set and then reset. For example, a work date in 2017 passes and
                // one in 2016 does not.
                if (SOLRILIAGlobal.oApp.WorkDate.Year > 2016)
                {

                    // One session serves every entry of the archive and every branch. All lookups,
                    // new objects, saves and deletions below go through it, and the finally block
                    // disposes it whether or not an entry throws.
                    Session iSession = SOLRILIAGlobal.oXpo.Get_Session("", false);


                    // The inner try exists so that the session is disposed even when an entry
                    // throws. The exception still travels on to the outer catch, which logs it and
                    // shows its message.
                    try
                    {

                        set_Org iorg = SOLRILIAGlobal.oXpo.GetOrgBySession(iSession);
                        // The archive named by xmlName is read as a whole, and the using block
                        // closes it after the last entry, before the progress bar is stopped.
                        // Entries are handled in archive order, and each branch begins by
                        // resetting the values it reads, so header values of one entry do not leak
                        // into the next.
                        using (ZipFile zip = ZipFile.Read(xmlName))
                        {
                                // fileIndex is zero-based, while the status text shows fileIndex +
                                // 1. It advances at the bottom of the loop body, after the entry's
                                // branch has finished.
                                int fileIndex = 0;
                                // Each entry is loaded as an XML document, whatever its name or
                                // extension. An entry that does not parse as XML throws, and that
                                // stops the import at this entry.
                                foreach (ZipEntry e in zip)
                                {
                                    // Example: an archive with 5 entries shows "loading file 3 of
                                    // 5" while the third entry is read, because fileIndex is 2 at
                                    // that point. zip.Count counts archive entries, so any entry
                                    // adds to the total.
                                    Program._mainForm.SetFormInfo("Идет загрузка файла " + (fileIndex + 1).ToString() + " из " + zip.Count.ToString());

                                    // A new XmlDocument is created for each entry, so no nodes or
                                    // namespace declarations are shared between entries.
                                    XmlDocument document = new XmlDocument();
                                    // With no resolver, Load does not fetch external DTDs or
                                    // entities that the entry refers to.
                                    document.XmlResolver = null;
                                    // The entry is streamed straight from the archive into the
                                    // document, so nothing is extracted to disk first.
                                    document.Load(e.OpenReader());
                                    // Takes the second child of the document node as the root.
                                    // That matches a file that starts with an XML declaration
                                    // followed by the root element. Without a declaration, the
                                    // second child is something else or absent, and the LocalName
                                    // checks below then fail or throw.
                                    XmlNode doc = document.SelectSingleNode("/").ChildNodes[1];
                                    // Some extracts wrap the payload in an export element.
                                    // Stepping down to its first child lets both shapes reach the
                                    // same switch. Only that first child is read, so any further
                                    // children of export are ignored.
                                    if (doc.LocalName == "export")
                                        doc = doc.FirstChild;
                                    // childList holds the root's direct children. Each branch
                                    // walks it in document order and expects header elements to
                                    // come before the elements that use their values.
                                    XmlNodeList childList = doc.ChildNodes;

                                    // Dispatch is by local name, so a namespace prefix on the root
                                    // does not matter. A root name not listed here drops through
                                    // the switch with no work, but it still counts in the progress
                                    // numbers.
                                    switch (doc.LocalName)
                                    {
                                        // Variables declared in this section are in scope for the
                                        // whole switch block. The later sections reuse them, and
                                        // C# requires them to be assigned before they are read,
                                        // which is why those sections begin with a run of resets
                                        // rather than declarations.
                                        case "control99TenderPlan2017Extract":
                                            string planNumber = "";
                                            int editionNumber = 0, versionNumber = 0;
                                            Int64 id = 0;
                                            set_Org iorgPT = null;
                                            int finYearPT = 0;
                                            // startDate is filled from confirmDate and ends up in
                                            // the confirmation-date record. controlDate is filled
                                            // from controlDirectionDate and becomes the status
                                            // record's date_update.
                                            DateTime startDate = DateTime.MinValue;
                                            DateTime controlDate = DateTime.MinValue;
                                            // fl_year turns true once a special purchase is met
                                            // whose IKZ characters 29-32 are not 0000. num_itog_pg
                                            // collects those purchases' numbers, and both feed the
                                            // status comment written after the loop.
                                            bool fl_year = false;
                                            string num_itog_pg = "";


                                            // Header children and data children share one pass.
                                            // positions and specialPurchases read iorgPT,
                                            // finYearPT, versionNumber and editionNumber as they
                                            // stand at that moment, so in the XML customerInfo,
                                            // commonInfo and the number elements must come first;
                                            // otherwise the data is skipped or gated with zeros.
                                            foreach (XmlNode child in childList)
                                            {
                                                switch (child.LocalName)
                                                {
                                                    case "planNumber":
                                                        // planNumber is stored as num_site, and only on
                                                        // positions created during this import.
                                                        planNumber = child.InnerText;
                                                        break;
                                                    case "editionNumber":
                                                        // Convert.ToInt32 on empty or non-numeric text
                                                        // throws and ends the import. The edition and
                                                        // version numbers drive both the gate that decides
                                                        // whether anything is written and the cleanup that
                                                        // follows.
                                                        editionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "versionNumber":
                                                        versionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "id":
                                                        id = Convert.ToInt64(child.InnerText);
                                                        break;
                                                    case "customerInfo":
                                                        // The organisation is matched on the trimmed INN of
                                                        // customerInfo. With no match, iorgPT stays null,
                                                        // and the positions, the special purchases and the
                                                        // status update of this entry are all skipped
                                                        // without a message. A customerInfo without an INN
                                                        // child throws.
                                                        iorgPT = iSession.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", child["INN", child.NamespaceURI].InnerText.Trim()));
                                                        break;
                                                    case "commonInfo":
                                                        // In this format the year comes from the year
                                                        // element; the purchase-plan and 2020 branches read
                                                        // planYear instead. The year is stored as text in
                                                        // fin_god and as a number in the finance records, so
                                                        // queries below pass finYearPT.ToString() or the int
                                                        // as the table needs.
                                                        finYearPT = Convert.ToInt32(child["year", child.NamespaceURI].InnerText);
                                                        startDate = Convert.ToDateTime(child["confirmDate", child.NamespaceURI].InnerText);
                                                        controlDate = Convert.ToDateTime(child["controlDirectionDate", child.NamespaceURI].InnerText);
                                                        break;
                                                    case "positions":
                                                        if (iorgPT != null)
                                                        {

                                                            // First half of the version gate. If any stored
                                                            // position of this organisation and year has a
                                                            // higher num_izm, the file is older than the data
                                                            // and the whole positions block is skipped. Example:
                                                            // stored rows at version 5 and a file at version 4
                                                            // change nothing here.
                                                            XPCollection<set_PlanGrafikZak> es = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm>?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                            if (es.Count == 0)
                                                            {
                                                                // Second half of the gate. Among rows of the same
                                                                // version, sorted by num_edit descending, es[0]
                                                                // holds the highest edition, and it must be lower
                                                                // than the file's edition. Example: with stored
                                                                // version 4 edition 2, a file at version 4 edition 2
                                                                // is skipped, edition 3 is processed, and version 5
                                                                // finds no rows here and is processed.
                                                                es = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm==?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                {

                                                                    // Each child of positions is taken as one position
                                                                    // with no name check, unlike specialPurchases below,
                                                                    // so each child needs an IKZ element.
                                                                    foreach (XmlNode chField in child.ChildNodes)
                                                                    {
                                                                        // The IKZ is cut at fixed offsets throughout:
                                                                        // characters 22-25 go to numberPZ, 26-28 to
                                                                        // num_in_ikz, 29-32 choose okpd2 and 33-35 are a
                                                                        // set_KVR code. The procurement key is the IKZ with
                                                                        // characters 26-28 replaced by 000, which keeps the
                                                                        // length at 36. An IKZ shorter than 36 characters
                                                                        // makes Substring throw.
                                                                        string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // Looks up an existing position by the procurement
                                                                            // key plus the characters 26-28 kept in num_in_ikz.
                                                                            // Example: two IKZs that differ only in those
                                                                            // characters, say 001 and 002, share one procurement
                                                                            // key but map to two separate positions.
                                                                            set_PlanGrafikZak ee = iSession.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==? and num_in_ikz==?", iorgPT, finYearPT.ToString(), ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7), ikz.Substring(26, 3)), false);
                                                                            set_Zakupka z = null;
                                                                            set_idZak i = null;
                                                                            // A found position brings its procurement and code
                                                                            // record with it. A new position also needs its
                                                                            // procurement found or created, which happens in the
                                                                            // else branch.
                                                                            if (ee != null)
                                                                            {
                                                                                z = ee.zakupka;
                                                                                i = z.code;
                                                                            }
                                                                            else
                                                                            {
                                                                                // A new position starts with a fresh GUID and the
                                                                                // current time, and fin_god holds the year as text
                                                                                // so it matches the lookups above.
                                                                                ee = new set_PlanGrafikZak(iSession)
                                                                                {
                                                                                    g_id = Guid.NewGuid().ToString(),
                                                                                    date = DateTime.Now,
                                                                                    org = iorgPT,
                                                                                    fin_god = finYearPT.ToString()
                                                                                };
                                                                                ee.num_in_ikz = ikz.Substring(26, 3);

                                                                                // The procurement is looked up by the key, so
                                                                                // several positions that differ only in characters
                                                                                // 26-28 attach to one procurement.
                                                                                z = iSession.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", iorgPT, finYearPT.ToString(), ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7)), false); //текущие
                                                                                if (z == null)
                                                                                {
                                                                                    // With no procurement yet, one is created together
                                                                                    // with its set_idZak code record. The code record
                                                                                    // starts with placeholder numbers and an empty IKZ,
                                                                                    // which the next lines replace with values taken
                                                                                    // from the key.
                                                                                    z = new set_Zakupka(iSession)
                                                                                    {
                                                                                        g_id = Guid.NewGuid().ToString(),
                                                                                        date = DateTime.Now,
                                                                                        org = iorgPT,
                                                                                        fin_god = finYearPT.ToString()
                                                                                    };
                                                                                    i = new set_idZak(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, numberPG = "000", numberPZ = "0000", ikz = "" };
                                                                                    z.code = i;
                                                                                    // The stored ikz is the key, not the raw IKZ, so
                                                                                    // characters 26-28 of a code record created here are
                                                                                    // 000. The slices taken from it further down read
                                                                                    // characters 29-35, which the replacement does not
                                                                                    // touch.
                                                                                    i.ikz = ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7);
                                                                                    // numberPZ takes characters 22-25 of the key and
                                                                                    // number_zak copies it. Example: a key whose
                                                                                    // characters 22-25 are 0017 gives 0017 for both.
                                                                                    i.numberPZ = i.ikz.Substring(22, 4);
                                                                                    i.numberPosSite = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                                    i.number_zak = i.numberPZ;
                                                                                }
                                                                                else
                                                                                    i = z.code;
                                                                                // Runs for found and new procurements alike, so in
                                                                                // this branch the code record carries the
                                                                                // positionNumber of the latest new position attached
                                                                                // to it. For a procurement created just above, it
                                                                                // writes the same value again.
                                                                                i.numberPosSite = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                                ee.zakupka = z;
                                                                                // The first schedule position for a procurement is
                                                                                // also linked through planGrafikZak. Every position
                                                                                // points at the procurement, so all of them, the
                                                                                // first too, are in PGs once saved: the collection
                                                                                // that the sums and the cleanup below walk through.
                                                                                if (z.fl_planGrafikZak == false)
                                                                                {
                                                                                    z.fl_planGrafikZak = true;
                                                                                    z.planGrafikZak = ee;
                                                                                }
                                                                                else
                                                                                {
                                                                                    z.PGs.Add(ee);
                                                                                }
                                                                                // Only new positions get num_site; a position found
                                                                                // again keeps the plan number it got when it was
                                                                                // created.
                                                                                ee.num_site = planNumber;
                                                                            }
                                                                            // From here on, fields are written for found and new
                                                                            // positions alike: the time of this import and the
                                                                            // file's version and edition, which the cleanup
                                                                            // below compares against.
                                                                            ee.date = DateTime.Now;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;

                                                                            // The four yearly amounts are parsed with the
                                                                            // invariant culture, so a decimal point is expected
                                                                            // whatever the machine's regional settings. A
                                                                            // missing financeInfo or year element throws.
                                                                            ee.pl_fin_god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_1god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_2god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_posled = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            // max_price comes from its own maxPrice element in
                                                                            // this format, while the 2020 branch copies the
                                                                            // current-year amount.
                                                                            ee.max_price = Convert.ToDouble(chField["maxPrice", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);

                                                                            // okpd2 is set only while it is empty. The else
                                                                            // belongs to the inner if, so both lookups happen
                                                                            // inside the null check. Example: characters 29-32
                                                                            // of 2620 look up Kod "26.20", while 0000 looks up
                                                                            // Kod "0000". If no row matches, okpd2 stays null
                                                                            // and is tried again on the next import.
                                                                            if (i.okpd2 == null)
                                                                                if (i.ikz.Substring(29, 4) != "0000")
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", string.Concat(i.ikz.Substring(29, 2), '.', i.ikz.Substring(31, 2))), false);
                                                                                else
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            // Characters 33-35 give the set_KVR code. Unlike the
                                                                            // other budget codes, vr is reassigned on every
                                                                            // import, so a change in those characters is
                                                                            // followed.
                                                                            string crp_street = i.ikz.Substring(33, 3);
                                                                            set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", crp_street), false);
                                                                            if (vral == null)
                                                                            {
                                                                                // A missing set_KVR row is created with an empty
                                                                                // name and a validity range from the minimum to the
                                                                                // maximum date, so date-range checks include it.
                                                                                vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString() };
                                                                                vral.Name = "";
                                                                                vral.Kod = crp_street;
                                                                                vral.ImageIndex = 0;
                                                                                vral.begin_date = DateTime.MinValue;
                                                                                vral.end_date = DateTime.MaxValue;
                                                                                vral.Save();
                                                                            }
                                                                            i.vr = vral;
                                                                            // grbs, razd and csr are filled only while empty.
                                                                            // Each takes a shared placeholder row with a fixed
                                                                            // code, which is created the first time it is needed
                                                                            // and found by code afterwards. Values already set
                                                                            // on the code record are kept.
                                                                            if (i.grbs == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                i.grbs = vgrbs;
                                                                            }
                                                                            // Same rule for razd, using the placeholder set_FKR
                                                                            // row with code "0000".
                                                                            if (i.razd == null)
                                                                            {
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                i.razd = vfkr;
                                                                            }
                                                                            // Same rule for csr, using the placeholder set_KCSR
                                                                            // row with code "0000000000".
                                                                            if (i.csr == null)
                                                                            {
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    // This placeholder's validity starts on 1 January
                                                                                    // 2016 rather than at the minimum date, unlike the
                                                                                    // set_GRBS and set_FKR placeholders.
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                i.csr = vcsr;
                                                                            }
                                                                            // The set_KodRas row is matched on all four codes,
                                                                            // with an empty kosgu and a validity range that
                                                                            // includes 1 January of the plan year. Example: for
                                                                            // a 2020 plan, a row valid from 2016 with no end
                                                                            // matches, while one that ended in 2019 does not,
                                                                            // and then a new row is created.
                                                                            set_KodRas vkbk = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", i.grbs.Kod, i.razd.Kod, i.csr.Kod, i.vr.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                            if (vkbk == null)
                                                                            {
                                                                                // A new row starts on 1 January 2016, ends at the
                                                                                // maximum date and links the same four objects, so
                                                                                // the next lookup for a plan year from 2016 on finds
                                                                                // it.
                                                                                vkbk = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = i.grbs, rasd = i.razd, csr = i.csr, vid = i.vr, ImageIndex = 1 };
                                                                                vkbk.Save();
                                                                            }
                                                                            // The text form is written only when kbk is exactly
                                                                            // the empty string; a kbk that already has text, or
                                                                            // is null, is left as it is. Example: codes A, B, C
                                                                            // and D give "A B C D".
                                                                            if (i.kbk == "")
                                                                                i.kbk = vkbk.ved.Kod + ' ' + vkbk.rasd.Kod + ' ' + vkbk.csr.Kod + ' ' + vkbk.vid.Kod;
                                                                            // Looks in z.KBKs for the payment record of this
                                                                            // set_KodRas, comparing with ==. If none matches, a
                                                                            // new one is created, added to the procurement and
                                                                            // saved, so the procurement gets one record per code
                                                                            // that its positions use.
                                                                            bool fl_new = true;
                                                                            set_KbkPayments o = null;
                                                                            foreach (var ooo in z.KBKs)
                                                                            {
                                                                                if (ooo.kbk == vkbk)
                                                                                {
                                                                                    o = ooo;
                                                                                    fl_new = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                            if (fl_new)
                                                                            {
                                                                                o = new set_KbkPayments(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, kbk = vkbk, Zakupka = z };
                                                                                z.KBKs.Add(o);
                                                                                o.Save();
                                                                            }


                                                                            // The position, procurement and code record are
                                                                            // saved here. The payment record is saved once more
                                                                            // below, after its totals are rebuilt.
                                                                            ee.Save();
                                                                            z.Save();
                                                                            i.Save();
                                                                            // Totals are rebuilt from zero for each position
                                                                            // instead of being added to, so importing the same
                                                                            // file twice does not double them. Only positions of
                                                                            // the file's version and edition count, and every
                                                                            // such position of the procurement counts, whatever
                                                                            // code it falls under. Example: two positions of
                                                                            // this version with current-year amounts 100 and 50,
                                                                            // plus one left from an older version with 70, give
                                                                            // sum 150.
                                                                            if (o != null)
                                                                            {
                                                                                o.sum = 0;
                                                                                o.sum1 = 0;
                                                                                o.sum2 = 0;
                                                                                o.sum_posl = 0;
                                                                                foreach (set_PlanGrafikZak pg in z.PGs)
                                                                                {
                                                                                    if (pg.num_izm == versionNumber && pg.num_edit == editionNumber)
                                                                                    {
                                                                                        o.sum += pg.pl_fin_god;
                                                                                        o.sum1 += pg.pl_1god;
                                                                                        o.sum2 += pg.pl_2god;
                                                                                        o.sum_posl += pg.pl_posled;
                                                                                    }
                                                                                }
                                                                                o.Save();
                                                                            }
                                                                        }

                                                                    // Cleanup after all positions are written removes
                                                                    // rows of this organisation and year that come from
                                                                    // an older version, or from the same version with a
                                                                    // lower edition. Example: a file at version 4
                                                                    // edition 2 deletes every row of versions 1-3 and of
                                                                    // version 4 edition 1, and keeps the version 4
                                                                    // edition 2 rows just written.
                                                                    XPCollection<set_PlanGrafikZak> esd = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT.ToString(), versionNumber, versionNumber, editionNumber));
                                                                    // ii fixes the number of passes to the count found
                                                                    // before any deletion. Each pass takes whatever sits
                                                                    // at index 0 of esd, so the loop is built for esd
                                                                    // shrinking by one with each Delete.
                                                                    int ii = esd.Count;
                                                                    for (int j = 0; j < ii; j++)
                                                                    {
                                                                        set_PlanGrafikZak ee = esd[0];
                                                                        // The row is first taken off its procurement, so
                                                                        // that the procurement's links match the positions
                                                                        // that remain.
                                                                        set_Zakupka zz = ee.zakupka;
                                                                        zz.PGs.Remove(ee);
                                                                        // When the primary position is removed, the first
                                                                        // remaining position in PGs takes its place. Once a
                                                                        // procurement has no schedule positions left in PGs,
                                                                        // its schedule flag and link are cleared so it no
                                                                        // longer shows as scheduled.
                                                                        if (zz.planGrafikZak == ee && zz.PGs.Count > 0) zz.planGrafikZak = zz.PGs[0];
                                                                        if (zz.PGs.Count == 0)
                                                                        {
                                                                            zz.fl_planGrafikZak = false;
                                                                            zz.planGrafikZak = null;
                                                                            zz.Save();
                                                                        }
                                                                        zz.Save();
                                                                        // Delete comes last, after the procurement has been
                                                                        // saved without this position.
                                                                        ee.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    // Special purchases of the schedule go to
                                                    // set_FinancesPG, keyed by organisation, numeric
                                                    // year and the full IKZ rather than the key. They
                                                    // pass the same two-step version gate as positions,
                                                    // applied to their own table.
                                                    case "specialPurchases":
                                                            if (iorgPT != null)
                                                            {

                                                                // Note that year is an int here, so finYearPT is
                                                                // passed as a number, while the position table above
                                                                // compares fin_god with text.
                                                                XPCollection<set_FinancesPG> es = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm>?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                                if (es.Count == 0)
                                                                {
                                                                    es = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm==?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                    // Same rule as for positions. Example: a stored
                                                                    // set_FinancesPG row at version 2 edition 1 lets a
                                                                    // file at version 2 edition 2 through and stops one
                                                                    // at version 2 edition 1.
                                                                    if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                    {

                                                                        // Only children named specialPurchase are handled;
                                                                        // other children of specialPurchases are passed
                                                                        // over.
                                                                        foreach (XmlNode chField in child.ChildNodes)
                                                                        {
                                                                            if (chField.LocalName == "specialPurchase")
                                                                            {

                                                                            string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // Found or created by the exact IKZ, so IKZs that
                                                                            // differ in any character, including 26-28, are
                                                                            // separate records.
                                                                            set_FinancesPG ee = iSession.FindObject<set_FinancesPG>(CriteriaOperator.Parse("year==? and org==? and ikz==?", finYearPT, iorgPT, ikz), false);
                                                                            if (ee == null)
                                                                            {
                                                                                ee = new set_FinancesPG(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, year = finYearPT, date = DateTime.Now, numInPg = "000", numInPz = "0000" };
                                                                            }
                                                                            // ikz, version, edition and registry number are
                                                                            // rewritten on found records too, which is what lets
                                                                            // the cleanup below tell current rows from old ones.
                                                                            ee.ikz = ikz;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;
                                                                            ee.num_reestr = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                            // number and numInPz take characters 22-25 and
                                                                            // numInPg characters 26-28, replacing the "0000" and
                                                                            // "000" placeholders of a new record.
                                                                            ee.number = ikz.Substring(22, 4);
                                                                            ee.numInPz = ikz.Substring(22, 4);
                                                                            ee.numInPg = ikz.Substring(26, 3);
                                                                            // A special purchase whose characters 29-32 are not
                                                                            // 0000 is listed in the status comment. Example: two
                                                                            // such purchases numbered 0012 and 0034 leave
                                                                            // num_itog_pg as "0012; 0034; " and fl_year true.
                                                                            if (ikz.Substring(29, 4) != "0000")
                                                                            {
                                                                                num_itog_pg += ee.number + "; ";
                                                                                if (!fl_year)
                                                                                    fl_year = true;
                                                                            }
                                                                            ee.date = DateTime.Now;
                                                                            // The user is taken from the session on each import,
                                                                            // so the record names whoever loaded the latest
                                                                            // file.
                                                                            ee.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                                            // The set_KodRas link is chosen only while kbk is
                                                                            // empty. It uses placeholder rows for the first
                                                                            // three codes and the set_KVR code from characters
                                                                            // 33-35 of the IKZ. Once set, it is kept even if
                                                                            // those characters change later.
                                                                            if (ee.kbk == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1, 0, 0, 0), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                // Here the set_KVR code is read straight from the
                                                                                // raw IKZ, which has the same characters 33-35 as
                                                                                // the key.
                                                                                set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ikz.Substring(33, 3)), false);
                                                                                if (vral == null)
                                                                                {
                                                                                    // Created with ImageIndex 1, while the position
                                                                                    // branches create set_KVR rows with ImageIndex 0.
                                                                                    // Whichever branch meets a code first decides the
                                                                                    // stored value.
                                                                                    vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = ikz.Substring(33, 3), Name = "", ImageIndex = 1 };
                                                                                    vral.Save();
                                                                                }
                                                                                // Same four-code match as for positions: empty kosgu
                                                                                // and validity on 1 January of the plan year.
                                                                                set_KodRas ws = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", vgrbs.Kod, vfkr.Kod, vcsr.Kod, vral.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                                if (ws == null)
                                                                                {
                                                                                    ws = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = vgrbs, rasd = vfkr, csr = vcsr, vid = vral, ImageIndex = 1 };
                                                                                    ws.Save();
                                                                                }
                                                                                    ee.kbk = ws;
                                                                            }

                                                                            // The two layouts are told apart by a text search
                                                                            // over the inner XML. If "yearFinances" appears
                                                                            // anywhere, a single amount is read and amount1 to
                                                                            // amount3 keep whatever they held before. Otherwise
                                                                            // all four yearly amounts come from yearFinanceInfo.
                                                                            if (chField.InnerXml.IndexOf("yearFinances") >= 0)
                                                                                ee.amount = Convert.ToDouble(chField["yearFinances", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            else
                                                                            {
                                                                                        // Parsed with the invariant culture, so a decimal
                                                                                        // point is expected. A yearFinanceInfo without one
                                                                                        // of the four year elements throws.
                                                                                        ee.amount = Convert.ToDouble(chField["yearFinanceInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                        ee.amount1 = Convert.ToDouble(chField["yearFinanceInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                        ee.amount2 = Convert.ToDouble(chField["yearFinanceInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                        ee.amount3 = Convert.ToDouble(chField["yearFinanceInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            }
                                                                            // When one exists, links this record both ways to
                                                                            // the set_FinancesPZ of the same organisation and
                                                                            // year whose ikz equals the key. The link is made
                                                                            // once and then kept on later imports.
                                                                            if (ee.finPZ == null)
                                                                            {
                                                                                set_FinancesPZ z = iSession.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("year==? and org==? and ikz==?", finYearPT, iorgPT, ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7)), false);
                                                                                if (z != null)
                                                                                {
                                                                                    z.finPG = ee;
                                                                                    ee.finPZ = z;
                                                                                    z.Save();
                                                                                }
                                                                            }
                                                                            // Saved after its link and amounts are set; a linked
                                                                            // set_FinancesPZ was saved just before with its back
                                                                            // link.
                                                                            ee.Save();
                                                                            }
                                                                        }
                                                                        // Same cleanup rule as for positions, on the numeric
                                                                        // year. A linked set_FinancesPZ has its back link
                                                                        // cleared and saved before the set_FinancesPG is
                                                                        // deleted, so the plan row is not left pointing at a
                                                                        // deleted one.
                                                                        XPCollection<set_FinancesPG> esd = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT, versionNumber, versionNumber, editionNumber));
                                                                        int ii = esd.Count;
                                                                        for (int j = 0; j < ii; j++)
                                                                        {
                                                                            // As in the position cleanup, index 0 is read on
                                                                            // each of the ii passes.
                                                                            set_FinancesPG ee = esd[0];
                                                                            if (ee.finPZ != null)
                                                                            {
                                                                                set_FinancesPZ zz = ee.finPZ;
                                                                                zz.finPG = null;
                                                                                zz.Save();
                                                                            }
                                                                            ee.Delete();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        break;
                                                }

                                            }
                                            // Runs after every child has been read, whether or not
                                            // the version gates let data through, so a skipped
                                            // older file still refreshes the confirmation date and
                                            // status. It needs the organisation; without one
                                            // neither record is touched.
                                            if (iorgPT != null)
                                            {
                                                // One confirmation record per organisation, document
                                                // type ("План-график") and year as text. It is
                                                // created with startDate, or updated when its date
                                                // differs.
                                                set_confirmDate z = iSession.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?", iorgPT, "План-график", finYearPT.ToString()), false);
                                                if (z == null)
                                                {
                                                    z = new set_confirmDate(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, date = startDate, year = finYearPT.ToString(), type_doc = "План-график", dateCreate = DateTime.Now, user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession) };
                                                    z.Save();

                                                }
                                                else
                                                {
                                                    // Only a changed date rewrites the record; then
                                                    // dateCreate and user record this import. An
                                                    // unchanged date leaves it as it was.
                                                    if (z.date!=startDate)
                                                    {
                                                        z.date = startDate;
                                                        z.dateCreate = DateTime.Now;
                                                        z.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        z.Save();
                                                    }
                                                }

                                                // Status history: the record flagged fl_last is the
                                                // current one for this document type, year and
                                                // organisation. Convert.ToInt32 on the int year
                                                // returns it unchanged.
                                                set_StatusDoc sts = iSession.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(finYearPT), iorgPT), false);
                                                // With no current record, a new one is created with
                                                // status "На проверке" (under review), the control
                                                // date and a comment holding the load time and, when
                                                // fl_year is set, the listed purchase numbers.
                                                if (sts == null)
                                                {
                                                    sts = new set_StatusDoc(iSession);
                                                    sts.g_id = Guid.NewGuid().ToString();
                                                    sts.god = Convert.ToInt32(finYearPT);
                                                    sts.status = "На проверке";
                                                    sts.date_update = controlDate;
                                                    sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                    sts.org = iorgPT;
                                                    sts.type_doc = "План-график";
                                                    sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                    sts.fl_last = true;
                                                    if (fl_year)
                                                        sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                    sts.Save();
                                                }
                                                else
                                                {
                                                    // A current record that is not under review is
                                                    // handled by calendar day. If its date differs from
                                                    // controlDate, a new record becomes current and the
                                                    // old one stays as history. On the same day, the
                                                    // existing record is put back under review in place.
                                                    // Example: a current status dated 10 March and a
                                                    // file with control date 12 March adds a record; a
                                                    // file dated 10 March rewrites it.
                                                    if (sts.status != "На проверке")
                                                    {
                                                        // Both dates are turned into short date strings, so
                                                        // the time of day is ignored and the formatting
                                                        // follows the current culture on both sides.
                                                        if (sts.date_update.ToShortDateString() != controlDate.ToShortDateString())
                                                        {
                                                            set_StatusDoc stss = new set_StatusDoc(iSession);
                                                            stss.g_id = Guid.NewGuid().ToString();
                                                            stss.god = sts.god;
                                                            stss.status = "На проверке";
                                                            stss.date_update = controlDate;
                                                            stss.comment = "Загружено: " + DateTime.Now.ToString();
                                                            stss.org = iorgPT;
                                                            stss.type_doc = "План-график";
                                                            stss.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            stss.fl_last = true;
                                                            // The old record loses fl_last before either is
                                                            // saved, so after both saves exactly one of the two
                                                            // is current.
                                                            sts.fl_last = false;
                                                            if (fl_year)
                                                                stss.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.Save();
                                                            stss.Save();
                                                        }
                                                        else
                                                        {
                                                            // Same day: the record is reused, and its status,
                                                            // date, comment and user are overwritten.
                                                            sts.status = "На проверке";
                                                            sts.date_update = controlDate;
                                                            sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                            if (fl_year)
                                                                sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            sts.Save();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Already under review: only the date, comment and
                                                        // user are refreshed, and no history record is
                                                        // added.
                                                        sts.date_update = controlDate;
                                                        sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                        if (fl_year)
                                                            sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                        sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        sts.Save();
                                                    }
                                                }
                                            }

                                            break;
                                        // Purchase-plan extracts. The header handling matches the
                                        // schedule branch, except that the year is read from
                                        // planYear, and the data goes to set_PlanZak and
                                        // set_FinancesPZ. These resets are needed because the
                                        // variables belong to the first section's scope and still
                                        // hold the last entry's values.
                                        case "control99PurchasePlanExtract":
                                            planNumber = "";
                                            editionNumber = 0;
                                            versionNumber = 0;
                                            id = 0;
                                            iorgPT = null;
                                            finYearPT = 0;
                                            startDate = DateTime.MinValue;
                                            controlDate = DateTime.MinValue;
                                            fl_year = false;
                                            num_itog_pg = "";


                                            // Same single pass as above, so customerInfo,
                                            // commonInfo and the number elements must come before
                                            // positions and specialPurchases.
                                            foreach (XmlNode child in childList)
                                            {
                                                switch (child.LocalName)
                                                {
                                                    case "planNumber":
                                                        planNumber = child.InnerText;
                                                        break;
                                                    case "editionNumber":
                                                        editionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "versionNumber":
                                                        versionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "id":
                                                        id = Convert.ToInt64(child.InnerText);
                                                        break;
                                                    case "customerInfo":
                                                        // Same trimmed INN match as the schedule branch;
                                                        // without a match this entry writes nothing.
                                                        iorgPT = iSession.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", child["INN", child.NamespaceURI].InnerText.Trim()));
                                                        break;
                                                    case "commonInfo":
                                                        // planYear becomes the year used in every lookup and
                                                        // record of this entry.
                                                        finYearPT = Convert.ToInt32(child["planYear", child.NamespaceURI].InnerText);
                                                        startDate = Convert.ToDateTime(child["confirmDate", child.NamespaceURI].InnerText);
                                                        controlDate = Convert.ToDateTime(child["controlDirectionDate", child.NamespaceURI].InnerText);
                                                        break;
                                                    case "positions":
                                                        if (iorgPT != null)
                                                        {

                                                            // Same two-step version gate, applied to set_PlanZak
                                                            // rows of this organisation and year.
                                                            XPCollection<set_PlanZak> es = new XPCollection<set_PlanZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm>?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                            if (es.Count == 0)
                                                            {
                                                                es = new XPCollection<set_PlanZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm==?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                // Example: a stored plan at version 1 edition 4 and
                                                                // a file at version 1 edition 5 is processed; a file
                                                                // at version 1 edition 4 is not.
                                                                if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                {

                                                                    foreach (XmlNode chField in child.ChildNodes)
                                                                    {
                                                                        string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // Unlike schedule positions, plan positions are
                                                                            // matched on the full IKZ, and the procurement is
                                                                            // looked up by the full IKZ as well, without the 000
                                                                            // replacement.
                                                                            set_PlanZak ee = iSession.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", iorgPT, finYearPT.ToString(), ikz), false);
                                                                            set_Zakupka z = null;
                                                                            set_idZak i = null;
                                                                            if (ee != null)
                                                                            {
                                                                                z = ee.zakupka;
                                                                                i = z.code;
                                                                            }
                                                                            else
                                                                            {
                                                                                // A new plan position starts with a GUID, the
                                                                                // current time, the organisation and the year as
                                                                                // text.
                                                                                ee = new set_PlanZak(iSession)
                                                                                {
                                                                                    g_id = Guid.NewGuid().ToString(),
                                                                                    date = DateTime.Now,
                                                                                    org = iorgPT,
                                                                                    fin_god = finYearPT.ToString()
                                                                                };

                                                                                // A procurement that a schedule position created
                                                                                // under the key is found here only when the full IKZ
                                                                                // has 000 at characters 26-28, since this lookup
                                                                                // compares the raw IKZ.
                                                                                z = iSession.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", iorgPT, finYearPT.ToString(), ikz), false); //текущие
                                                                                if (z == null)
                                                                                {
                                                                                    z = new set_Zakupka(iSession)
                                                                                    {
                                                                                        g_id = Guid.NewGuid().ToString(),
                                                                                        date = DateTime.Now,
                                                                                        org = iorgPT,
                                                                                        fin_god = finYearPT.ToString()
                                                                                    };
                                                                                    // A new code record starts with placeholders; the
                                                                                    // lines after the else fill it for found and new
                                                                                    // procurements alike.
                                                                                    i = new set_idZak(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, numberPG = "000", numberPZ = "0000", ikz = "" };
                                                                                    z.code = i;
                                                                                }
                                                                                else
                                                                                    i = z.code;
                                                                                ee.zakupka = z;
                                                                                // A procurement holds one plan position through
                                                                                // planZak, marked by fl_planZak. A newly created
                                                                                // position for the procurement replaces the link.
                                                                                z.fl_planZak = true;
                                                                                z.planZak = ee;
                                                                                ee.num_site = planNumber;
                                                                            }
                                                                            // Here the code record's ikz is overwritten with the
                                                                            // full IKZ on every import, and numberPZ,
                                                                            // numberPosSite and number_zak are refreshed from
                                                                            // it, for found records as well.
                                                                            i.ikz = ikz;
                                                                            i.numberPZ = i.ikz.Substring(22, 4);
                                                                            // Unlike the schedule branch, the position number is
                                                                            // written on every import, not only when a position
                                                                            // is created.
                                                                            i.numberPosSite = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                            i.number_zak = i.numberPZ;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;

                                                                            ee.date = DateTime.Now;

                                                                            // Plan amounts go to the fin_obes fields, parsed
                                                                            // with the invariant culture. No max price is read
                                                                            // in this format.
                                                                            ee.fin_obes_tek = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.fin_obes_1god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.fin_obes_2god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.fin_obes_posled = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);

                                                                            // Same okpd2 rule as the schedule branch: set only
                                                                            // while empty, from characters 29-32 of the code
                                                                            // record's ikz.
                                                                            if (i.okpd2 == null)
                                                                                if (i.ikz.Substring(29, 4) != "0000")
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", string.Concat(i.ikz.Substring(29, 2), '.', i.ikz.Substring(31, 2))), false);
                                                                                else
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            // Same set_KVR handling: the code from characters
                                                                            // 33-35 is found or created and assigned on every
                                                                            // import.
                                                                            string crp_street = i.ikz.Substring(33, 3);
                                                                            set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", crp_street), false);
                                                                            if (vral == null)
                                                                            {
                                                                                vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString() };
                                                                                vral.Name = "";
                                                                                vral.Kod = crp_street;
                                                                                vral.ImageIndex = 0;
                                                                                vral.begin_date = DateTime.MinValue;
                                                                                vral.end_date = DateTime.MaxValue;
                                                                                vral.Save();
                                                                            }
                                                                            i.vr = vral;
                                                                            // Placeholder codes fill grbs, razd and csr only
                                                                            // while they are empty, as in the schedule branch.
                                                                            if (i.grbs == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                i.grbs = vgrbs;
                                                                            }
                                                                            if (i.razd == null)
                                                                            {
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                i.razd = vfkr;
                                                                            }
                                                                            if (i.csr == null)
                                                                            {
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                i.csr = vcsr;
                                                                            }
                                                                            // Same set_KodRas match on the four codes, empty
                                                                            // kosgu and 1 January of the plan year.
                                                                            set_KodRas vkbk = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", i.grbs.Kod, i.razd.Kod, i.csr.Kod, i.vr.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                            if (vkbk == null)
                                                                            {
                                                                                vkbk = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = i.grbs, rasd = i.razd, csr = i.csr, vid = i.vr, ImageIndex = 1 };
                                                                                vkbk.Save();
                                                                            }
                                                                            if (i.kbk == "")
                                                                                i.kbk = vkbk.ved.Kod + ' ' + vkbk.rasd.Kod + ' ' + vkbk.csr.Kod + ' ' + vkbk.vid.Kod;
                                                                            // The payment record for the code is found or
                                                                            // created as above, but a new one is not saved at
                                                                            // once; it is saved together with its amounts below.
                                                                            bool fl_new = true;
                                                                            set_KbkPayments o = null;
                                                                            foreach (var ooo in z.KBKs)
                                                                            {
                                                                                if (ooo.kbk == vkbk)
                                                                                {
                                                                                    o = ooo;
                                                                                    fl_new = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                            if (fl_new)
                                                                            {
                                                                                o = new set_KbkPayments(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, kbk = vkbk, Zakupka = z };
                                                                                z.KBKs.Add(o);
                                                                            }
                                                                            // The payment record's fin fields are overwritten
                                                                            // with this position's amounts rather than summed.
                                                                            // If several plan positions of one procurement share
                                                                            // a code, the last one read decides them.
                                                                            o.fin = ee.fin_obes_tek;
                                                                            o.fin1 = ee.fin_obes_1god;
                                                                            o.fin2 = ee.fin_obes_2god;
                                                                            o.fin_posl = ee.fin_obes_posled;
                                                                            // Saved in this order: payment record, plan
                                                                            // position, procurement, code record.
                                                                            o.Save();
                                                                            ee.Save();
                                                                                z.Save();
                                                                            i.Save();
                                                                        }

                                                                    // Cleanup uses the same version and edition rule.
                                                                    // Each old plan position is detached from its
                                                                    // procurement before it is deleted.
                                                                    XPCollection<set_PlanZak> esd = new XPCollection<set_PlanZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT.ToString(), versionNumber, versionNumber, editionNumber));
                                                                    int ii = esd.Count;
                                                                    for (int j = 0; j < ii; j++)
                                                                    {
                                                                        set_PlanZak ee = esd[0];
                                                                        set_Zakupka zz = ee.zakupka;
                                                                        // The flag and link are cleared on the procurement
                                                                        // of the deleted row without checking which position
                                                                        // planZak points at.
                                                                        zz.fl_planZak = false;
                                                                        zz.planZak = null;
                                                                        zz.Save();
                                                                        // Delete follows the procurement's save, as in the
                                                                        // schedule cleanup; index 0 is read on each of the
                                                                        // ii passes.
                                                                        ee.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    // Special purchases of the purchase plan go to
                                                    // set_FinancesPZ with the same gate. Compared with
                                                    // the schedule variant, numInPg keeps its
                                                    // placeholder, the amounts always come from
                                                    // financeInfo and the last one goes to amount_posl.
                                                    case "specialPurchases":
                                                            if (iorgPT != null)
                                                            {

                                                                // Year is compared as an int, as for set_FinancesPG.
                                                                XPCollection<set_FinancesPZ> es = new XPCollection<set_FinancesPZ>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm>?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                                if (es.Count == 0)
                                                                {
                                                                    es = new XPCollection<set_FinancesPZ>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm==?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                    if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                    {

                                                                        foreach (XmlNode chField in child.ChildNodes)
                                                                        {
                                                                            if (chField.LocalName == "specialPurchase")
                                                                            {

                                                                            string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // Found or created by organisation, numeric year and
                                                                            // exact IKZ.
                                                                            set_FinancesPZ ee = iSession.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("year==? and org==? and ikz==?", finYearPT, iorgPT, ikz), false);
                                                                            if (ee == null)
                                                                                ee = new set_FinancesPZ(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, year = finYearPT, date = DateTime.Now, numInPg = "000", numInPz = "0000" };
                                                                            ee.ikz = ikz;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;
                                                                            ee.num_reestr = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                            // number and numInPz take characters 22-25 of the
                                                                            // IKZ.
                                                                            ee.number = ikz.Substring(22, 4);
                                                                            ee.numInPz = ikz.Substring(22, 4);
                                                                            // Same listing as in the schedule branch: a purchase
                                                                            // whose characters 29-32 are not 0000 adds its
                                                                            // number to the status comment.
                                                                            if (ikz.Substring(29, 4) != "0000")
                                                                            {
                                                                                num_itog_pg += ee.number + "; ";
                                                                                if (!fl_year)
                                                                                    fl_year = true;
                                                                            }
                                                                            ee.date = DateTime.Now;
                                                                            ee.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                                            // The set_KodRas link is chosen only while empty,
                                                                            // from placeholder codes and the set_KVR code at
                                                                            // characters 33-35, as for set_FinancesPG.
                                                                            if (ee.kbk == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1, 0, 0, 0), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ikz.Substring(33, 3)), false);
                                                                                if (vral == null)
                                                                                {
                                                                                    vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = ikz.Substring(33, 3), Name = "", ImageIndex = 1 };
                                                                                    vral.Save();
                                                                                }
                                                                                set_KodRas ws = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", vgrbs.Kod, vfkr.Kod, vcsr.Kod, vral.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                                if (ws == null)
                                                                                {
                                                                                    ws = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = vgrbs, rasd = vfkr, csr = vcsr, vid = vral, ImageIndex = 1 };
                                                                                    ws.Save();
                                                                                }
                                                                                    ee.kbk = ws;
                                                                            }

                                                                                // Four amounts from financeInfo, parsed with the
                                                                                // invariant culture; a missing element throws.
                                                                                ee.amount = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount1 = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount2 = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount_posl = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.Save();
                                                                            }
                                                                        }
                                                                        // Old set_FinancesPZ rows are deleted with the same
                                                                        // version and edition rule. No set_FinancesPG link
                                                                        // is changed here.
                                                                        XPCollection<set_FinancesPZ> esd = new XPCollection<set_FinancesPZ>(iSession, CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT, versionNumber, versionNumber, editionNumber));
                                                                        int ii = esd.Count;
                                                                        for (int j = 0; j < ii; j++)
                                                                        {
                                                                            // Index 0 is read on each of the ii passes, as in
                                                                            // the other cleanups.
                                                                            set_FinancesPZ ee = esd[0];
                                                                            ee.Delete();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        break;
                                                }

                                            }
                                            // Same confirmation and status logic as the schedule
                                            // branch, under the document type "План закупок"
                                            // (purchase plan). The schedule and the plan have
                                            // separate histories per organisation and year.
                                            if (iorgPT != null)
                                            {
                                                // Keyed by organisation, the "План закупок" type and
                                                // the year as text, with the same update-on-change
                                                // rule.
                                                set_confirmDate z = iSession.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?", iorgPT, "План закупок", finYearPT.ToString()), false);
                                                if (z == null)
                                                {
                                                    z = new set_confirmDate(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, date = startDate, year = finYearPT.ToString(), type_doc = "План закупок", dateCreate = DateTime.Now, user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession) };
                                                    z.Save();

                                                }
                                                else
                                                {
                                                    if (z.date != startDate)
                                                    {
                                                        z.date = startDate;
                                                        z.dateCreate = DateTime.Now;
                                                        z.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        z.Save();
                                                    }
                                                }

                                                // The current record for "План закупок" is chosen by
                                                // fl_last. New, reused or appended exactly as for
                                                // the schedule, with the listed purchase numbers
                                                // added when fl_year is set.
                                                set_StatusDoc sts = iSession.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План закупок", Convert.ToInt32(finYearPT), iorgPT), false);
                                                if (sts == null)
                                                {
                                                    sts = new set_StatusDoc(iSession);
                                                    sts.g_id = Guid.NewGuid().ToString();
                                                    sts.god = Convert.ToInt32(finYearPT);
                                                    sts.status = "На проверке";
                                                    sts.date_update = controlDate;
                                                    sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                    sts.org = iorgPT;
                                                    sts.type_doc = "План закупок";
                                                    sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                    sts.fl_last = true;
                                                    if (fl_year)
                                                        sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                    sts.Save();
                                                }
                                                else
                                                {
                                                    // Not under review: a new history record on a
                                                    // different calendar day, otherwise the same record
                                                    // is reset.
                                                    if (sts.status != "На проверке")
                                                    {
                                                        if (sts.date_update.ToShortDateString() != controlDate.ToShortDateString())
                                                        {
                                                            set_StatusDoc stss = new set_StatusDoc(iSession);
                                                            stss.g_id = Guid.NewGuid().ToString();
                                                            stss.god = sts.god;
                                                            stss.status = "На проверке";
                                                            stss.date_update = controlDate;
                                                            stss.comment = "Загружено: " + DateTime.Now.ToString();
                                                            stss.org = iorgPT;
                                                            stss.type_doc = "План закупок";
                                                            stss.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            stss.fl_last = true;
                                                            sts.fl_last = false;
                                                            if (fl_year)
                                                                stss.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.Save();
                                                            stss.Save();
                                                        }
                                                        else
                                                        {
                                                            sts.status = "На проверке";
                                                            sts.date_update = controlDate;
                                                            sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                            if (fl_year)
                                                                sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            sts.Save();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Already under review: date, comment and user are
                                                        // refreshed in place.
                                                        sts.date_update = controlDate;
                                                        sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                        if (fl_year)
                                                            sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                        sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        sts.Save();
                                                    }
                                                }
                                            }

                                            break;
                                        // Notification extracts. No plan records are written here,
                                        // only set_Notification and its lots, once for each
                                        // customer listed in the first lot. iorgE changes with
                                        // each customer.
                                        case "control99NotificationExtract":
                                            string purchaseNumber = "";
                                            editionNumber = 0;
                                            versionNumber = 0;
                                            id = 0;
                                            set_Org iorgE = null;
                                            DateTime date_publish = DateTime.MinValue;
                                            controlDate = DateTime.MinValue;
                                            string placingWayCode = "";


                                            // Same single pass, so purchaseNumber, editionNumber,
                                            // versionNumber, id and commonInfo must come before
                                            // notificationLots to be used there.
                                            foreach (XmlNode child in childList)
                                            {
                                                switch (child.LocalName)
                                                {
                                                    case "purchaseNumber":
                                                        purchaseNumber = child.InnerText;
                                                        break;
                                                    case "editionNumber":
                                                        editionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "versionNumber":
                                                        versionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "id":
                                                        id = Convert.ToInt64(child.InnerText);
                                                        break;
                                                    case "commonInfo":
                                                        // docPublishDate sets date_publish and later the
                                                        // notification's year. The control direction date
                                                        // goes to date_control.
                                                        date_publish = Convert.ToDateTime(child["docPublishDate", child.NamespaceURI].InnerText);
                                                        controlDate = Convert.ToDateTime(child["controlDirectionDate", child.NamespaceURI].InnerText);
                                                        placingWayCode = child["placingWay", child.NamespaceURI]["code", child.NamespaceURI].InnerText;
                                                        break;
                                                    // Everything is driven by customerRequirements of
                                                    // the first lot, ChildNodes[0]. The single-string
                                                    // indexers used here match the element's qualified
                                                    // name with no namespace, so these elements are
                                                    // expected without a prefix.
                                                    case "notificationLots":
                                                        int i = 0;
                                                        // The count is read again on each pass. i indexes
                                                        // the customers, and the same i later picks each
                                                        // customer's maxPrice and IKZ.
                                                        while (i < child.ChildNodes[0]["customerRequirements"].ChildNodes.Count)
                                                        {
                                                            string vORG = child.ChildNodes[0]["customerRequirements"].ChildNodes[i]["customer"]["INN"].InnerText;
                                                            // The INN is not trimmed here, unlike in the plan
                                                            // branches. An unmatched INN skips that customer and
                                                            // moves on to the next one.
                                                            iorgE = iSession.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", vORG), false);
                                                            if (iorgE != null)
                                                            {
                                                                // Version gate on this organisation's notifications
                                                                // with the same purchase number, on num_vers and
                                                                // num_edit, with the same two steps as the plan
                                                                // branches.
                                                                XPCollection<set_Notification> es = new XPCollection<set_Notification>(iSession, CriteriaOperator.Parse("org==? and num_reestr_zak==? and num_vers>?", iorgE, purchaseNumber, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                                if (es.Count == 0)
                                                                {
                                                                    es = new XPCollection<set_Notification>(iSession, CriteriaOperator.Parse("org==? and num_reestr_zak==? and num_vers==?", iorgE, purchaseNumber, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                    // Example: a stored notification at version 1
                                                                    // edition 2 lets a file at version 1 edition 3 or
                                                                    // version 2 through, and stops one at version 1
                                                                    // edition 2.
                                                                    if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                    {

                                                                        set_Notification pz = null;
                                                                        // One notification per organisation and purchase
                                                                        // number. Its version fields are overwritten below,
                                                                        // so the gate compares against the last import that
                                                                        // passed.
                                                                        pz = iSession.FindObject<set_Notification>(CriteriaOperator.Parse("org==? and num_reestr_zak==?", iorgE, purchaseNumber), false);
                                                                        if (pz == null)
                                                                        {
                                                                            // A new notification starts with a GUID, the
                                                                            // purchase number and the organisation.
                                                                            pz = new set_Notification(iSession) { g_id = Guid.NewGuid().ToString(), num_reestr_zak = purchaseNumber, org = iorgE };
                                                                        }

                                                                        if (pz != null)
                                                                        {
                                                                            pz.dateUpdate = System.DateTime.Now;
                                                                            pz.date_control = controlDate;
                                                                            pz.date_publish = date_publish;
                                                                            // year is the calendar year of docPublishDate, and
                                                                            // _id keeps the file's id.
                                                                            pz.year = date_publish.Year;
                                                                            pz._id = id;
                                                                            pz.num_vers = versionNumber;
                                                                            pz.num_edit = editionNumber;


                                                                            // Each child of notificationLots is taken as a lot
                                                                            // and must have a lotNumber. Lots are matched by
                                                                            // number within this notification, and a missing one
                                                                            // is created and attached.
                                                                            foreach (XmlNode chField in child.ChildNodes)
                                                                            {
                                                                                set_Lot lot = null;
                                                                                // lotNumber is read with the namespaced indexer,
                                                                                // unlike the customer elements above, and
                                                                                // non-numeric text throws.
                                                                                int lotNumber = Convert.ToInt32(chField["lotNumber", chField.NamespaceURI].InnerText);
                                                                                foreach (var item in pz.Lots)
                                                                                {
                                                                                    if (item.num == lotNumber)
                                                                                    {
                                                                                        lot = item;
                                                                                        break;
                                                                                    }
                                                                                }

                                                                                // A new lot links back to the notification and is
                                                                                // added to its Lots, so the next customer's pass
                                                                                // finds it by number.
                                                                                if (lot == null)
                                                                                {
                                                                                    lot = new set_Lot(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgE, num = lotNumber };
                                                                                    lot.notification = pz;
                                                                                    pz.Lots.Add(lot);

                                                                                }
                                                                                if (lot != null)
                                                                                {
                                                                                    // Each lot gets the maxPrice and IKZ of customer i
                                                                                    // as listed in the first lot, so with several lots
                                                                                    // all of them receive the same values. Example: two
                                                                                    // lots and a customer whose maxPrice is 500 give
                                                                                    // both lots maxPrice 500; the next customer then
                                                                                    // overwrites both.
                                                                                    lot.maxPrice = Convert.ToDouble(child.ChildNodes[0]["customerRequirements"].ChildNodes[i]["maxPrice"].InnerText, CultureInfo.InvariantCulture);
                                                                                    lot.ikz = child.ChildNodes[0]["customerRequirements"].ChildNodes[i]["IKZ"].InnerText;
                                                                                    lot.Save();
                                                                                    }
                                                                                }
                                                                            // The notification is saved after its lots.
                                                                            pz.Save();
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                            // Moves to the next customer, whether or not this
                                                            // one matched an organisation.
                                                            i++;
                                                        }
                                                        break;
                                                }

                                            }
                                            break;
                                        // Contract extracts are read in two passes. The first only
                                        // checks that documentType is "contract" and finds the
                                        // organisation, so the second pass can rely on both
                                        // whatever the element order.
                                        case "control99ContractExtract":
                                            editionNumber = 0;
                                            versionNumber = 0;
                                            id = 0;
                                            set_Org iorgD = null;
                                            date_publish = DateTime.MinValue;
                                            controlDate = DateTime.MinValue;
                                            string Number = "";
                                            string regNum = "";

                                            // fl1 marks a contract document, contractIkz holds the
                                            // IKZ from commonInfo, and flo holds the contractInfo
                                            // flag that decides whether anything is written.
                                            bool fl1 = false;
                                            string contractIkz = "";
                                            bool flo = false;


                                            // First pass: only documentType and customerInfo are
                                            // read; other children wait for the second pass.
                                            foreach (XmlNode child in childList)
                                            {
                                                switch (child.LocalName)
                                                {
                                                    case "documentType":
                                                        if (child.InnerText=="contract")
                                                            fl1 = true;
                                                        break;
                                                    case "customerInfo":
                                                        // Same trimmed INN match as the plan branches.
                                                        // Without it the second pass does not run.
                                                        iorgD = iSession.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", child["INN", child.NamespaceURI].InnerText.Trim()));
                                                        break;
                                                }

                                            }
                                            // The second pass collects number, regNum, version,
                                            // edition and id in document order, so these must come
                                            // before commonInfo, where all the work is done.
                                            if (iorgD != null && fl1)
                                            {
                                                foreach (XmlNode child in childList)
                                                {
                                                    switch (child.LocalName)
                                                    {
                                                        case "number":
                                                            Number = child.InnerText;
                                                            break;
                                                        case "regNum":
                                                            regNum = child.InnerText;
                                                            break;
                                                        case "editionNumber":
                                                            editionNumber = Convert.ToInt32(child.InnerText);
                                                            break;
                                                        case "versionNumber":
                                                            versionNumber = Convert.ToInt32(child.InnerText);
                                                            break;
                                                        case "id":
                                                            id = Convert.ToInt64(child.InnerText);
                                                            break;
                                                        case "commonInfo":
                                                            // Only a commonInfo whose inner XML contains the
                                                            // text "IKZ" past its first character is processed;
                                                            // otherwise the contract is skipped.
                                                            if (child.InnerXml.IndexOf("IKZ") > 0)
                                                            {
                                                                contractIkz = child["IKZ", child.NamespaceURI].InnerText;
                                                                // flo is read from controlObjectType/contractInfo
                                                                // when that text is present and stays false
                                                                // otherwise, which skips the contract. A commonInfo
                                                                // without controlObjectType throws here.
                                                                if (child["controlObjectType", child.NamespaceURI].InnerXml.IndexOf("contractInfo") > 0)
                                                                    flo = Convert.ToBoolean(child["controlObjectType", child.NamespaceURI]["contractInfo", child.NamespaceURI].InnerText);
                                                                // The control direction date decides freshness
                                                                // below. The sign date sets the contract's Date and,
                                                                // through finYearPT, its year.
                                                                DateTime i_cd = Convert.ToDateTime(child["controlDirectionDate", child.NamespaceURI].InnerText);
                                                                DateTime dt = Convert.ToDateTime(child["signDate", child.NamespaceURI].InnerText);
                                                                // finYearPT is reused from the first section's scope
                                                                // and now holds the sign year.
                                                                finYearPT = dt.Year;
                                                                if (flo)
                                                                {
                                                                    // Same two-step gate, keyed on organisation,
                                                                    // contract number and IKZ, using num_vers.
                                                                    XPCollection<set_Dogovor> es = new XPCollection<set_Dogovor>(iSession, CriteriaOperator.Parse("Org==? and Number==? and ikz==? and num_vers>?", iorgD, Number, contractIkz, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                                    if (es.Count == 0)
                                                                    {
                                                                        es = new XPCollection<set_Dogovor>(iSession, CriteriaOperator.Parse("Org==? and Number==? and ikz==? and num_vers==?", iorgD, Number, contractIkz, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                        // The same version with a lower stored edition, or
                                                                        // with an earlier stored control date, lets the
                                                                        // contract through again. Example: stored version 2
                                                                        // edition 3 dated 10 March; a file at version 2
                                                                        // edition 3 with control date 12 March is processed,
                                                                        // one dated 10 March is not.
                                                                        if (es.Count == 0 || (es[0].num_edit < editionNumber || es[0].date_control<i_cd))
                                                                        {
                                                                            bool fl = true;
                                                                            set_Dogovor pz = null;
                                                                            // Checks the contract of the sign year with this
                                                                            // number and IKZ; one whose stored control date is
                                                                            // later than the file's blocks the update.
                                                                            pz = iSession.FindObject<set_Dogovor>(CriteriaOperator.Parse("Org==? and Number==? and year==? and ikz==?", iorgD, Number, finYearPT, contractIkz), false);
                                                                            if (pz != null)
                                                                            {
                                                                                // Equal control dates do not block, so a file with
                                                                                // the same date as the stored contract is written
                                                                                // again.
                                                                                if (pz.date_control > i_cd)
                                                                                    fl = false;
                                                                            }
                                                                            if (fl)
                                                                            {


                                                                                if (pz == null)
                                                                                {
                                                                                    pz = iSession.FindObject<set_Dogovor>(CriteriaOperator.Parse("Org==? and Number==? and ikz==? and year==?", iorgD, Number, contractIkz, finYearPT), false);
                                                                                }
                                                                                // With no existing contract, a new one is created
                                                                                // with the organisation, number, IKZ and a creation
                                                                                // stamp of the current time and session user.
                                                                                if (pz == null)
                                                                                {
                                                                                    pz = new set_Dogovor(iSession) { g_id = Guid.NewGuid().ToString(), Org = iorgD, Date_create = DateTime.Now, User_create = SOLRILIAGlobal.oXpo.GetUserBySession(iSession), Number = Number, ikz = contractIkz };
                                                                                }

                                                                                if (pz != null)
                                                                                {
                                                                                    // Found or new, the contract gets the update stamp,
                                                                                    // version, edition, sign date, year, site id and
                                                                                    // control date of this file.
                                                                                    pz.Date_update = System.DateTime.Now;
                                                                                    pz.User_update = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                                                    pz.num_vers = versionNumber;
                                                                                    pz.num_edit = editionNumber;
                                                                                    pz.Date = dt;
                                                                                    pz.year = finYearPT;
                                                                                    pz.id_site = id;
                                                                                    pz.date_control = i_cd;
                                                                                    // SumDog is parsed from priceInfo/price with the
                                                                                    // invariant culture; a missing element throws.
                                                                                    pz.SumDog = Convert.ToDouble(child["priceInfo", child.NamespaceURI]["price", child.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                    // regNum replaces NumReestr only when the file has
                                                                                    // one, so an empty or missing regNum keeps the
                                                                                    // stored value.
                                                                                    if (regNum != "")
                                                                                        pz.NumReestr = regNum;
                                                                                    // A procurement link is set once: the procurement of
                                                                                    // this organisation whose code IKZ equals the key,
                                                                                    // in any year. Failing that, the type name of the
                                                                                    // matching set_FinancesPG goes into itogpg.
                                                                                    if (pz.Zakupka == null && contractIkz != "")
                                                                                    {
                                                                                        set_Zakupka z1 = iSession.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and code.ikz==?", iorgD, contractIkz.Substring(0, 26) + "000" + contractIkz.Substring(29, 7)));
                                                                                        if (z1 != null)
                                                                                            pz.Zakupka = z1;
                                                                                        else
                                                                                        {
                                                                                            // Also matched on the key, so a set_FinancesPG
                                                                                            // stored under an IKZ with other characters at 26-28
                                                                                            // is not found here.
                                                                                            set_FinancesPG ff1 = iSession.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and ikz==?", iorgD, contractIkz.Substring(0, 26) + "000" + contractIkz.Substring(29, 7)));
                                                                                            if (ff1 != null && ff1.type != null)
                                                                                                pz.itogpg = ff1.type.name;
                                                                                        }
                                                                                    }

                                                                                    pz.Save();
                                                                                }

                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                    }

                                                }
                                            }
                                            break;
                                        // 2020 schedule extracts follow the 2017 branch with these
                                        // differences: the INN is found by local name inside
                                        // customerInfo, the year comes from planYear, positions
                                        // are matched without characters 26-28, max_price copies
                                        // the current-year amount, totals are not filtered by
                                        // version, and special purchases read financeInfo.
                                        case "control99TenderPlan2020Extract":
                                            planNumber = "";
                                            editionNumber = 0;
                                            versionNumber = 0;
                                            id = 0;
                                            iorgPT = null;
                                            finYearPT = 0;
                                            startDate = DateTime.MinValue;
                                            controlDate = DateTime.MinValue;
                                            fl_year = false;
                                            num_itog_pg = "";


                                            foreach (XmlNode child in childList)
                                            {
                                                switch (child.LocalName)
                                                {
                                                    case "planNumber":
                                                        planNumber = child.InnerText;
                                                        break;
                                                    case "editionNumber":
                                                        editionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "versionNumber":
                                                        versionNumber = Convert.ToInt32(child.InnerText);
                                                        break;
                                                    case "id":
                                                        id = Convert.ToInt64(child.InnerText);
                                                        break;
                                                    case "customerInfo":
                                                        // Scans customerInfo's children for the first one
                                                        // whose local name is INN, so the INN may sit at any
                                                        // position and carry any prefix. The inner break
                                                        // stops at the first match.
                                                        foreach (XmlNode ch in child.ChildNodes)
                                                        {
                                                            if (ch.LocalName == "INN")
                                                            {
                                                                iorgPT = iSession.FindObject<set_Org>(CriteriaOperator.Parse("INN==?", ch.InnerText.Trim()));
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    case "commonInfo":
                                                        // The three commonInfo values are read by namespaced
                                                        // indexers; a missing element throws.
                                                        startDate = Convert.ToDateTime(child["confirmDate", child.NamespaceURI].InnerText);
                                                        controlDate = Convert.ToDateTime(child["controlDirectionDate", child.NamespaceURI].InnerText);
                                                        // planYear gives the year used by every lookup and
                                                        // record of this entry.
                                                        finYearPT = Convert.ToInt32(child["planYear", child.NamespaceURI].InnerText);
                                                        break;
                                                    case "positions":
                                                        if (iorgPT != null)
                                                        {

                                                            // Same two-step version gate on schedule positions
                                                            // of this organisation and year.
                                                            XPCollection<set_PlanGrafikZak> es = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm>?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                            if (es.Count == 0)
                                                            {
                                                                es = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and num_izm==?", iorgPT, finYearPT.ToString(), versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                {

                                                                    // Each child of positions is one position, with no
                                                                    // name check.
                                                                    foreach (XmlNode chField in child.ChildNodes)
                                                                    {
                                                                        string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // The position is found by the key alone, so any
                                                                            // stored position of that procurement is reused
                                                                            // whatever its characters 26-28, and num_in_ikz is
                                                                            // written only on new positions.
                                                                            set_PlanGrafikZak ee = iSession.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", iorgPT, finYearPT.ToString(), ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7)), false);
                                                                            set_Zakupka z = null;
                                                                            set_idZak i = null;
                                                                            if (ee != null)
                                                                            {
                                                                                z = ee.zakupka;
                                                                                i = z.code;
                                                                            }
                                                                            else
                                                                            {
                                                                                ee = new set_PlanGrafikZak(iSession)
                                                                                {
                                                                                    g_id = Guid.NewGuid().ToString(),
                                                                                    date = DateTime.Now,
                                                                                    org = iorgPT,
                                                                                    fin_god = finYearPT.ToString()
                                                                                };
                                                                                // A new position keeps characters 26-28 of the raw
                                                                                // IKZ in num_in_ikz, as in the 2017 branch.
                                                                                ee.num_in_ikz = ikz.Substring(26, 3);

                                                                                z = iSession.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", iorgPT, finYearPT.ToString(), ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7)), false); //текущие
                                                                                if (z == null)
                                                                                {
                                                                                    z = new set_Zakupka(iSession)
                                                                                    {
                                                                                        g_id = Guid.NewGuid().ToString(),
                                                                                        date = DateTime.Now,
                                                                                        org = iorgPT,
                                                                                        fin_god = finYearPT.ToString()
                                                                                    };
                                                                                    i = new set_idZak(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, numberPG = "000", numberPZ = "0000", ikz = "" };
                                                                                    z.code = i;
                                                                                    i.ikz = ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7);
                                                                                    i.numberPZ = i.ikz.Substring(22, 4);
                                                                                    i.numberPosSite = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                                    i.number_zak = i.numberPZ;
                                                                                }
                                                                                else
                                                                                    i = z.code;
                                                                                // Written for found and new procurements, so the
                                                                                // code record carries the positionNumber of the
                                                                                // latest new position.
                                                                                i.numberPosSite = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                                ee.zakupka = z;
                                                                                // Same first-position rule as in the 2017 branch:
                                                                                // the first position is linked through planGrafikZak
                                                                                // and later ones are added to PGs.
                                                                                if (z.fl_planGrafikZak == false)
                                                                                {
                                                                                    z.fl_planGrafikZak = true;
                                                                                    z.planGrafikZak = ee;
                                                                                }
                                                                                else
                                                                                {
                                                                                    z.PGs.Add(ee);
                                                                                }
                                                                                ee.num_site = planNumber;
                                                                            }
                                                                            ee.date = DateTime.Now;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;

                                                                            ee.pl_fin_god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_1god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_2god = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            ee.pl_posled = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            // max_price is taken from the current-year amount.
                                                                            ee.max_price = ee.pl_fin_god;

                                                                            if (i.okpd2 == null)
                                                                                if (i.ikz.Substring(29, 4) != "0000")
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", string.Concat(i.ikz.Substring(29, 2), '.', i.ikz.Substring(31, 2))), false);
                                                                                else
                                                                                    i.okpd2 = iSession.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            // Same set_KVR handling from characters 33-35,
                                                                            // reassigned on every import.
                                                                            string crp_street = i.ikz.Substring(33, 3);
                                                                            set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", crp_street), false);
                                                                            if (vral == null)
                                                                            {
                                                                                vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString() };
                                                                                vral.Name = "";
                                                                                vral.Kod = crp_street;
                                                                                vral.ImageIndex = 0;
                                                                                vral.begin_date = DateTime.MinValue;
                                                                                vral.end_date = DateTime.MaxValue;
                                                                                vral.Save();
                                                                            }
                                                                            i.vr = vral;
                                                                            if (i.grbs == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                i.grbs = vgrbs;
                                                                            }
                                                                            if (i.razd == null)
                                                                            {
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                i.razd = vfkr;
                                                                            }
                                                                            if (i.csr == null)
                                                                            {
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                i.csr = vcsr;
                                                                            }
                                                                            // Same four-code set_KodRas match with empty kosgu
                                                                            // and validity on 1 January of the plan year.
                                                                            set_KodRas vkbk = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", i.grbs.Kod, i.razd.Kod, i.csr.Kod, i.vr.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                            if (vkbk == null)
                                                                            {
                                                                                vkbk = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = i.grbs, rasd = i.razd, csr = i.csr, vid = i.vr, ImageIndex = 1 };
                                                                                vkbk.Save();
                                                                            }
                                                                            if (i.kbk == "")
                                                                                i.kbk = vkbk.ved.Kod + ' ' + vkbk.rasd.Kod + ' ' + vkbk.csr.Kod + ' ' + vkbk.vid.Kod;
                                                                            // Payment record for this code, found in z.KBKs or
                                                                            // created, added and saved.
                                                                            bool fl_new = true;
                                                                            set_KbkPayments o = null;
                                                                            foreach (var ooo in z.KBKs)
                                                                            {
                                                                                if (ooo.kbk == vkbk)
                                                                                {
                                                                                    o = ooo;
                                                                                    fl_new = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                            if (fl_new)
                                                                            {
                                                                                o = new set_KbkPayments(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, kbk = vkbk, Zakupka = z };
                                                                                z.KBKs.Add(o);
                                                                                o.Save();
                                                                            }


                                                                            // Saved in the same order as the 2017 branch before
                                                                            // the totals are rebuilt.
                                                                            ee.Save();
                                                                            z.Save();
                                                                            i.Save();
                                                                            if (o != null)
                                                                            {
                                                                                // Totals start from zero for each position, so a
                                                                                // repeated import does not double them.
                                                                                o.sum = 0;
                                                                                o.sum1 = 0;
                                                                                o.sum2 = 0;
                                                                                o.sum_posl = 0;
                                                                                // All positions in PGs are summed with no version or
                                                                                // edition check. The cleanup runs after the loop, so
                                                                                // positions of older versions still linked at this
                                                                                // point are included.
                                                                                foreach (set_PlanGrafikZak pg in z.PGs)
                                                                                {
                                                                                        o.sum += pg.pl_fin_god;
                                                                                        o.sum1 += pg.pl_1god;
                                                                                        o.sum2 += pg.pl_2god;
                                                                                        o.sum_posl += pg.pl_posled;
                                                                                }
                                                                                o.Save();
                                                                            }
                                                                        }

                                                                    // Same cleanup rule: older versions, or the same
                                                                    // version with a lower edition, are deleted after
                                                                    // detaching from their procurement.
                                                                    XPCollection<set_PlanGrafikZak> esd = new XPCollection<set_PlanGrafikZak>(iSession, CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT.ToString(), versionNumber, versionNumber, editionNumber));
                                                                    int ii = esd.Count;
                                                                    for (int j = 0; j < ii; j++)
                                                                    {
                                                                        set_PlanGrafikZak ee = esd[0];
                                                                        set_Zakupka zz = ee.zakupka;
                                                                        zz.PGs.Remove(ee);
                                                                        if (zz.planGrafikZak == ee && zz.PGs.Count > 0) zz.planGrafikZak = zz.PGs[0];
                                                                        if (zz.PGs.Count == 0)
                                                                        {
                                                                            zz.fl_planGrafikZak = false;
                                                                            zz.planGrafikZak = null;
                                                                            zz.Save();
                                                                        }
                                                                        zz.Save();
                                                                        // Delete comes after the procurement is saved
                                                                        // without this position; index 0 is read on each
                                                                        // pass.
                                                                        ee.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "specialPurchases":
                                                            if (iorgPT != null)
                                                            {

                                                                // Special purchases go to set_FinancesPG with the
                                                                // numeric year, under the same gate as the 2017
                                                                // branch.
                                                                XPCollection<set_FinancesPG> es = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm>?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });

                                                                if (es.Count == 0)
                                                                {
                                                                    es = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and num_izm==?", iorgPT, finYearPT, versionNumber), new SortProperty[] { new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending) });
                                                                    if (es.Count == 0 || es[0].num_edit < editionNumber)
                                                                    {

                                                                        foreach (XmlNode chField in child.ChildNodes)
                                                                        {
                                                                            // Only specialPurchase children are handled.
                                                                            if (chField.LocalName == "specialPurchase")
                                                                            {

                                                                            string ikz = chField["IKZ", chField.NamespaceURI].InnerText;
                                                                            // Found or created by the exact IKZ, as in the 2017
                                                                            // branch.
                                                                            set_FinancesPG ee = iSession.FindObject<set_FinancesPG>(CriteriaOperator.Parse("year==? and org==? and ikz==?", finYearPT, iorgPT, ikz), false);
                                                                            if (ee == null)
                                                                            {
                                                                                ee = new set_FinancesPG(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, year = finYearPT, date = DateTime.Now, numInPg = "000", numInPz = "0000" };
                                                                            }
                                                                            ee.ikz = ikz;
                                                                            ee.num_izm = versionNumber;
                                                                            ee.num_edit = editionNumber;
                                                                            ee.num_reestr = chField["positionNumber", chField.NamespaceURI].InnerText;
                                                                            ee.number = ikz.Substring(22, 4);
                                                                            ee.numInPz = ikz.Substring(22, 4);
                                                                            // numInPg takes characters 26-28, and number and
                                                                            // numInPz characters 22-25.
                                                                            ee.numInPg = ikz.Substring(26, 3);
                                                                            if (ikz.Substring(29, 4) != "0000")
                                                                            {
                                                                                num_itog_pg += ee.number + "; ";
                                                                                if (!fl_year)
                                                                                    fl_year = true;
                                                                            }
                                                                            ee.date = DateTime.Now;
                                                                            ee.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                                            // The set_KodRas link is chosen only while kbk is
                                                                            // empty.
                                                                            if (ee.kbk == null)
                                                                            {
                                                                                set_GRBS vgrbs = iSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (vgrbs == null)
                                                                                {
                                                                                    vgrbs = new set_GRBS(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    vgrbs.Save();
                                                                                }
                                                                                set_FKR vfkr = iSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (vfkr == null)
                                                                                {
                                                                                    vfkr = new set_FKR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    vfkr.Save();
                                                                                }
                                                                                set_KCSR vcsr = iSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (vcsr == null)
                                                                                {
                                                                                    vcsr = new set_KCSR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1, 0, 0, 0), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    vcsr.Save();
                                                                                }
                                                                                set_KVR vral = iSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", ikz.Substring(33, 3)), false);
                                                                                if (vral == null)
                                                                                {
                                                                                    vral = new set_KVR(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = ikz.Substring(33, 3), Name = "", ImageIndex = 1 };
                                                                                    vral.Save();
                                                                                }
                                                                                set_KodRas ws = iSession.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", vgrbs.Kod, vfkr.Kod, vcsr.Kod, vral.Kod, new DateTime(finYearPT, 1, 1), new DateTime(finYearPT, 1, 1)), false);
                                                                                if (ws == null)
                                                                                {
                                                                                    ws = new set_KodRas(iSession) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = vgrbs, rasd = vfkr, csr = vcsr, vid = vral, ImageIndex = 1 };
                                                                                    ws.Save();
                                                                                }
                                                                                    ee.kbk = ws;
                                                                                }

                                                                                // Amounts come from financeInfo in this format, with
                                                                                // the fourth one in amount3; no layout test is made.
                                                                                ee.amount = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["currentYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount1 = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["firstYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount2 = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["secondYear", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                                ee.amount3 = Convert.ToDouble(chField["financeInfo", chField.NamespaceURI]["subsecYears", chField.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            // Linked once, both ways, to the set_FinancesPZ
                                                                            // whose ikz equals the key.
                                                                            if (ee.finPZ == null)
                                                                            {
                                                                                set_FinancesPZ z = iSession.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("year==? and org==? and ikz==?", finYearPT, iorgPT, ikz.Substring(0, 26) + "000" + ikz.Substring(29, 7)), false);
                                                                                if (z != null)
                                                                                {
                                                                                    z.finPG = ee;
                                                                                    ee.finPZ = z;
                                                                                    z.Save();
                                                                                }
                                                                            }
                                                                            ee.Save();
                                                                            }
                                                                        }
                                                                        // Old rows are deleted after any linked
                                                                        // set_FinancesPZ has its back link cleared.
                                                                        XPCollection<set_FinancesPG> esd = new XPCollection<set_FinancesPG>(iSession, CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", iorgPT, finYearPT, versionNumber, versionNumber, editionNumber));
                                                                        int ii = esd.Count;
                                                                        for (int j = 0; j < ii; j++)
                                                                        {
                                                                            set_FinancesPG ee = esd[0];
                                                                            if (ee.finPZ != null)
                                                                            {
                                                                                set_FinancesPZ zz = ee.finPZ;
                                                                                zz.finPG = null;
                                                                                zz.Save();
                                                                            }
                                                                            ee.Delete();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        break;
                                                }

                                            }
                                            // Same confirmation and status logic as the 2017
                                            // branch, under "План-график", so both schedule
                                            // formats share one history per organisation and year.
                                            if (iorgPT != null)
                                            {
                                                set_confirmDate z = iSession.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?", iorgPT, "План-график", finYearPT.ToString()), false);
                                                if (z == null)
                                                {
                                                    z = new set_confirmDate(iSession) { g_id = Guid.NewGuid().ToString(), org = iorgPT, date = startDate, year = finYearPT.ToString(), type_doc = "План-график", dateCreate = DateTime.Now, user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession) };
                                                    z.Save();

                                                }
                                                else
                                                {
                                                    if (z.date != startDate)
                                                    {
                                                        z.date = startDate;
                                                        z.dateCreate = DateTime.Now;
                                                        z.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        z.Save();
                                                    }
                                                }

                                                // The current "План-график" record is chosen by
                                                // fl_last and then created, reset or appended by the
                                                // same rules as above.
                                                set_StatusDoc sts = iSession.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(finYearPT), iorgPT), false);
                                                if (sts == null)
                                                {
                                                    sts = new set_StatusDoc(iSession);
                                                    sts.g_id = Guid.NewGuid().ToString();
                                                    sts.god = Convert.ToInt32(finYearPT);
                                                    sts.status = "На проверке";
                                                    sts.date_update = controlDate;
                                                    sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                    sts.org = iorgPT;
                                                    sts.type_doc = "План-график";
                                                    sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                    sts.fl_last = true;
                                                    if (fl_year)
                                                        sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                    sts.Save();
                                                }
                                                else
                                                {
                                                    // Not under review: a new history record on a
                                                    // different calendar day, otherwise the same record
                                                    // is reset.
                                                    if (sts.status != "На проверке")
                                                    {
                                                        if (sts.date_update.ToShortDateString() != controlDate.ToShortDateString())
                                                        {
                                                            set_StatusDoc stss = new set_StatusDoc(iSession);
                                                            stss.g_id = Guid.NewGuid().ToString();
                                                            stss.god = sts.god;
                                                            stss.status = "На проверке";
                                                            stss.date_update = controlDate;
                                                            stss.comment = "Загружено: " + DateTime.Now.ToString();
                                                            stss.org = iorgPT;
                                                            stss.type_doc = "План-график";
                                                            stss.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            stss.fl_last = true;
                                                            sts.fl_last = false;
                                                            if (fl_year)
                                                                stss.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.Save();
                                                            stss.Save();
                                                        }
                                                        else
                                                        {
                                                            sts.status = "На проверке";
                                                            sts.date_update = controlDate;
                                                            sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                            if (fl_year)
                                                                sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                            sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                            sts.Save();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sts.date_update = controlDate;
                                                        sts.comment = "Загружено: " + DateTime.Now.ToString();
                                                        if (fl_year)
                                                            sts.comment += ". Номера итоговых закупок: " + num_itog_pg;
                                                        sts.user = SOLRILIAGlobal.oXpo.GetUserBySession(iSession);
                                                        sts.Save();
                                                    }
                                                }
                                            }

                                            break;
                                        // The universal extract is recognised but writes nothing.
                                        case "control99UniversalExtract":
                                            break;
                                }



                                // Advances for each entry, handled or not, so the counter matches
                                // the archive position.
                                fileIndex++;
                            }

                        }

                        // Queued on this form's UI thread, so the progress stop runs
                        // asynchronously. It is reached only after every entry was processed
                        // without an exception.
                        this.BeginInvoke((MethodInvoker)delegate () { SOLRILIAGlobal.oApp.Progress_Stop(); });
                        // Runs after all entries are processed and before the session is
                        // disconnected; an exception from it also ends in the outer catch.
                        ExportUrm();
                        // Disconnect is called only on the normal path, while the finally block
                        // disposes the session either way.
                        iSession.Disconnect();
                    }
                    finally
                    {
                        if (iSession != null)
                            iSession.Dispose();
                    }

                    // Shown after the session is disposed and only on the success path; the tree
                    // refresh below is queued after it.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // LoadCategory and then the focused-node handler are queued on the UI thread
                    // in this order, so the handler runs after the categories are reloaded.
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                                LoadCategory();
                    });
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        // The handler is called directly with null for both sender and event
                        // arguments.
                        treeListCategory_FocusedNodeChanged(null, null);
                    });
                }

                // Reset only when nothing threw. After an exception, the status line keeps the
                // last loading text.
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception ex)
            {
                // The message and stack trace go to the debug log and the message is shown. The
                // progress stop, completion message and tree reload are all skipped on this path.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
