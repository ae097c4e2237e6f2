/*
 * Imports plan-schedule data from a ZIP archive of XML extracts into the database through
 * DevExpress XPO. ImportXmlFile picks one of two nearly parallel branches from the working date's
 * year, opens one session and walks every archive entry. For each entry whose root is the expected
 * extract element, it reads the header children in order, finds or creates the plan positions and
 * special purchases, deletes rows from older versions or editions, and records a confirm date and
 * a document status for the customer. The switch depends on element order: the header values and
 * customerInfo must come before positions and specialPurchases, which read them. After the archive
 * is processed, ExportUrm runs, the session disconnects, a completion message appears and the
 * category view reloads; any exception ends the whole import with a logged and displayed message.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Ionic.Zip;


namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Imports the archive at the path held in xmlName, for whichever customer each extract
        /// names by INN. All the work sits in one try block, so the first exception anywhere stops
        /// the import at that point. A bad number, a missing element or an IKZ that is too short
        /// are examples. The method does no rollback of its own, so objects saved before the
        /// failure are left as they are.
        /// </summary>
        private void ImportXmlFile()// Импорт файла с план-графиком
        {
            try
            {
                // Sets the main form's status text before any work. Per-entry progress text
                // replaces it later, and it is reset only at the end of the try block, so after an
                // exception the last progress text stays visible.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                // Blocks the calling thread for 200 ms after the status text is set and before the
                // archive is opened.
                Thread.Sleep(200);
                // The working date's year picks the extract format: 2017 to 2019 read the 2017
                // extract, and 2020 and later read the 2020 extract. A work year of 2018 lands
                // here and 2021 lands in the else-if branch. A year of 2016 or earlier matches
                // neither, so nothing is imported and only the status text is reset.
                if (SOLRILIAGlobal.oApp.WorkDate.Year > 2016 && SOLRILIAGlobal.oApp.WorkDate.Year < 2020)// ИМПОРТ 44 ФЗ
                {
                    // One session serves every entry of the archive: all lookups, new objects,
                    // saves and deletes below go through it. It is disconnected after ExportUrm
                    // and disposed when this using block ends.
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session(""))
                    {
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        // DotNetZip opens the archive at xmlName, and the ZipFile is disposed when
                        // this block closes, before ExportUrm runs. A missing or non-ZIP file
                        // throws here and ends in the catch block.
                        using (ZipFile zip = ZipFile.Read(xmlName))
                        {
                            // Queues an empty delegate on the form's thread; BeginInvoke returns
                            // at once and the delegate runs no code.
                            this.BeginInvoke(new MethodInvoker(delegate() { }));
                            // Zero-based count of entries handled so far, used only to build the
                            // progress text.
                            int i = 0;
                            // Every entry is loaded as XML whatever its name. An entry that is not
                            // well-formed XML makes Load throw, which ends the whole import rather
                            // than skipping just that entry.
                            foreach (ZipEntry e in zip)
                            {
                                // The progress text is one-based: the third entry of a five-entry
                                // archive shows 3 of 5, because i starts at 0 and is incremented
                                // at the end of each pass.
                                Program._mainForm.SetFormInfo("Идет загрузка файла " + (i + 1).ToString() + " из " + zip.Count.ToString());
                                XmlDocument xml = new XmlDocument();
                                // With no resolver, loading does not fetch any external DTD or
                                // entity the entry refers to.
                                xml.XmlResolver = null;
                                // OpenReader gives the entry's decompressed stream, which
                                // XmlDocument reads in full before the code below walks the tree.
                                xml.Load(e.OpenReader());
                                // The root element is taken as the document's second child, so the
                                // code relies on exactly one node, such as the XML declaration,
                                // coming before it. If the root were the only child, index 1 would
                                // give null and the name check below would throw.
                                XmlNode node = xml.SelectSingleNode("/").ChildNodes[1];

                                // When the extract is wrapped in an export element, the wrapper's
                                // first child is treated as the extract root; otherwise the root
                                // itself is checked.
                                if (node.LocalName == "export") node = node.FirstChild;
                                XmlNodeList list = node.ChildNodes;
                                // Only a 2017 plan extract root is processed. Any other root name
                                // leaves the entry untouched, but it still counts toward i.
                                if (node.LocalName == "control99TenderPlan2017Extract")
                                {
                                    // These values are collected from the header elements of one
                                    // entry and redeclared for each entry, so nothing carries over
                                    // between entries. If an element is absent its default stays:
                                    // year, version and edition 0, and both dates at
                                    // DateTime.MinValue.
                                    string planNumber = "";
                                    int editionNumber = 0;
                                    int versionNumber = 0;
                                    long id = 0;
                                    set_Org customerInfo = null;
                                    int year = 0;
                                    DateTime confirmDate = DateTime.MinValue;
                                    DateTime controlDirectionDate = DateTime.MinValue;
                                    // As special purchases are read, flItog turns true and
                                    // numIkzItog collects purchase numbers; both go into the
                                    // status comment for this entry.
                                    bool flItog = false;
                                    string numIkzItog = "";
                                    foreach (XmlNode item in list)
                                    {
                                        if (item.LocalName != null)
                                        {
                                            // Dispatches on the element's local name, ignoring its
                                            // namespace; elements with other names are skipped.
                                            // The positions and specialPurchases cases use
                                            // customerInfo, year, version, edition and plan
                                            // number, so those elements must appear earlier. If
                                            // positions came first, customerInfo would still be
                                            // null and the section would be skipped.
                                            switch (item.LocalName)
                                            {
                                                case "planNumber":
                                                    {
                                                        // Written only to newly created plan rows; rows
                                                        // found by key keep their earlier value.
                                                        planNumber = item.InnerText;
                                                        break;
                                                    }
                                                case "editionNumber":
                                                    {
                                                        // Convert.ToInt32 throws on non-numeric text, which
                                                        // aborts the whole import; the same holds for
                                                        // versionNumber and, as Int64, for id.
                                                        editionNumber = Convert.ToInt32(item.InnerText);
                                                        break;
                                                    }
                                                case "versionNumber":
                                                    {
                                                        versionNumber = Convert.ToInt32(item.InnerText);
                                                        break;
                                                    }
                                                case "id":
                                                    {
                                                        id = Convert.ToInt64(item.InnerText);
                                                        break;
                                                    }
                                                case "customerInfo":
                                                    {
                                                        // The INN child is read in the parent's namespace
                                                        // and trimmed before it is matched against set_Org.
                                                        // A missing INN child makes the indexer return null
                                                        // and the InnerText call throw. An INN with no
                                                        // matching organisation leaves customerInfo null, so
                                                        // both data sections and the date and status records
                                                        // are skipped for this entry.
                                                        customerInfo = session.FindObject<set_Org>(DevExpress.Data.Filtering.CriteriaOperator.Parse("INN==?", item["INN", item.NamespaceURI].InnerText.Trim()),false);
                                                        break;
                                                    }
                                                case "commonInfo":
                                                    {
                                                        // The year is parsed as an integer and both dates
                                                        // with Convert.ToDateTime under the current culture.
                                                        // A missing child throws here. If commonInfo is
                                                        // absent altogether, year stays 0, and building the
                                                        // 1 January date for the code lookup further down
                                                        // throws.
                                                        year = Convert.ToInt32(item["year", item.NamespaceURI].InnerText);
                                                        confirmDate = Convert.ToDateTime(item["confirmDate", item.NamespaceURI].InnerText);
                                                        controlDirectionDate = Convert.ToDateTime(item["controlDirectionDate", item.NamespaceURI].InnerText);
                                                        break;
                                                    }
                                                case "positions":
                                                    {
                                                        // Without a resolved customer, the whole positions
                                                        // section is ignored.
                                                        if (customerInfo != null)
                                                        {
                                                            // First guard: if the database already holds a plan
                                                            // row for this customer and year with a higher
                                                            // version than the file, the file is treated as
                                                            // outdated. For example, stored version 5 against
                                                            // file version 4 gives a non-empty result, so
                                                            // nothing in this section runs and no cleanup
                                                            // happens.
                                                            XPCollection<set_PlanGrafikZak> PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and num_izm>?", customerInfo, year.ToString(), versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));

                                                            if (PGs.Count == 0)
                                                            {
                                                                PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and num_izm==?", customerInfo, year.ToString(), versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));
                                                                // Second guard, for the same version. Rows are
                                                                // sorted by edition descending, so PGs[0] holds the
                                                                // highest stored edition. With stored version 3
                                                                // edition 2, a file at 3/2 is skipped because 2 < 2
                                                                // is false, while 3/3 is imported. A file at version
                                                                // 4 finds no rows in either query and is imported.
                                                                if (PGs.Count == 0 || PGs[0].num_edit < editionNumber)
                                                                {
                                                                    // Each child of positions is handled as one
                                                                    // position. It must contain IKZ and financeInfo with
                                                                    // four amounts and maxPrice, plus positionNumber
                                                                    // when no plan row matches. A missing child makes an
                                                                    // indexer return null and the import throw.
                                                                    foreach (XmlNode xitem in item.ChildNodes)
                                                                    {
                                                                        // IKZ must have at least 36 characters, since
                                                                        // substrings up to index 35 are taken; a shorter
                                                                        // value throws ArgumentOutOfRangeException.
                                                                        string IKZ = xitem["IKZ", xitem.NamespaceURI].InnerText;
                                                                        // Plan rows are matched by a normalised key: IKZ
                                                                        // characters 0–25, then 000, then characters 29–35.
                                                                        // An IKZ whose characters 26–28 read 012 therefore
                                                                        // matches the key with 000 in their place, and any
                                                                        // characters after index 35 are dropped. The match
                                                                        // is limited to this customer and year, with fin_god
                                                                        // held as a string.
                                                                        set_PlanGrafikZak PG = session.FindObject<set_PlanGrafikZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", customerInfo, year.ToString(), IKZ.Substring(0, 26)+"000"+
                                                                        IKZ.Substring(29,7)), false);

                                                                        set_Zakupka zak = null;
                                                                        set_idZak num_zak = null;
                                                                        // A matched row brings its purchase and code record
                                                                        // with it. For such rows the purchase links,
                                                                        // num_site and numberPosSite are left unchanged, and
                                                                        // only the version, amounts and classifier links
                                                                        // below are refreshed.
                                                                        if (PG != null)
                                                                        {
                                                                            zak = PG.zakupka;
                                                                            num_zak = zak.code;
                                                                        }
                                                                        else
                                                                        {
                                                                            // A new plan row gets a fresh GUID, the current
                                                                            // time, the customer and the year as a string.
                                                                            PG = new set_PlanGrafikZak(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = customerInfo, fin_god = year.ToString() };
                                                                            // Keeps the three characters that the normalised key
                                                                            // replaces with 000, for example 012 from an IKZ
                                                                            // whose characters 26–28 read 012.
                                                                            PG.num_in_ikz = IKZ.Substring(26, 3);

                                                                            // An existing purchase under the same normalised key
                                                                            // is reused before a new one is created, so
                                                                            // positions that differ only in characters 26–28 end
                                                                            // up on one purchase.
                                                                            zak = session.FindObject<set_Zakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", customerInfo, year.ToString(), IKZ.Substring(0, 26)+"000"+ IKZ.Substring(29,7)), false);
                                                                            if (zak == null)
                                                                            {
                                                                                // A new purchase and its code record are created
                                                                                // together and linked; numberPG keeps its initial
                                                                                // 000, and ikz becomes the normalised key.
                                                                                zak = new set_Zakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = customerInfo, fin_god = year.ToString() };
                                                                                num_zak = new set_idZak(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, numberPG = "000", numberPZ = "0000", ikz = "" };
                                                                                zak.code = num_zak;
                                                                                num_zak.ikz = IKZ.Substring(0, 26) + "000" + IKZ.Substring(29,7);
                                                                                // Key characters 22–25 become numberPZ and then
                                                                                // number_zak. The normalisation leaves these
                                                                                // positions unchanged, so they equal the same
                                                                                // characters of IKZ.
                                                                                num_zak.numberPZ = num_zak.ikz.Substring(22, 4);
                                                                                num_zak.numberPosSite = xitem["positionNumber", xitem.NamespaceURI].InnerText;
                                                                                num_zak.number_zak = num_zak.numberPZ;
                                                                            }
                                                                            else num_zak = zak.code;
                                                                            // Set for new and reused purchases alike, so a
                                                                            // reused purchase takes the positionNumber of the
                                                                            // latest new plan row linked to it.
                                                                            num_zak.numberPosSite = xitem["positionNumber", xitem.NamespaceURI].InnerText;


                                                                            PG.zakupka = zak;
                                                                            // The first plan row of a purchase goes into
                                                                            // planGrafikZak and sets the flag; later new rows
                                                                            // for the same purchase are added to its PGs
                                                                            // collection instead.
                                                                            if (zak.fl_planGrafikZak == false)
                                                                            {
                                                                                zak.fl_planGrafikZak = true;
                                                                                zak.planGrafikZak = PG;
                                                                            }
                                                                            else
                                                                            {
                                                                                zak.PGs.Add(PG);
                                                                            }
                                                                            // The plan number from the header is written only
                                                                            // here, on rows created in this import.
                                                                            PG.num_site = planNumber;
                                                                        }

                                                                        // Every processed row, found or new, is stamped with
                                                                        // the file's version and edition. The cleanup after
                                                                        // this loop compares against exactly these values,
                                                                        // so no row touched here is deleted by it.
                                                                        PG.date = DateTime.Now;
                                                                        PG.num_izm = versionNumber;
                                                                        PG.num_edit = editionNumber;
                                                                        // Each amount comes from one child of financeInfo; a
                                                                        // missing financeInfo or child makes the chained
                                                                        // indexer return null and the import throw.
                                                                        PG.pl_fin_god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["currentYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_1god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["firstYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_2god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["secondYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_posled = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["subsecYears", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        // In the 2017 format the maximum price is a separate
                                                                        // maxPrice element, parsed with the same invariant
                                                                        // culture as the amounts.
                                                                        PG.max_price = Convert.ToDouble(xitem["maxPrice", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        // The OKPD2 link is looked up only while it is
                                                                        // empty. When key characters 29–32 are not 0000,
                                                                        // they form a dotted code, so 2620 gives 26.20;
                                                                        // otherwise the record coded 0000 is used. If
                                                                        // nothing matches, okpd2 stays null and the lookup
                                                                        // is repeated on the next import.
                                                                        if (num_zak.okpd2 == null)
                                                                            if (num_zak.ikz.Substring(29, 4) != "0000") num_zak.okpd2 = session.FindObject<set_Okpd2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", num_zak.ikz.Substring(29, 2) + '.' + num_zak.ikz.Substring(31, 2)), false);
                                                                            else num_zak.okpd2 = session.FindObject<set_Okpd2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);


                                                                        // The last three characters of the key, 33–35, give
                                                                        // the code used to find or create the set_KVR
                                                                        // record.
                                                                        string Kvr = num_zak.ikz.Substring(33, 3);

                                                                        // Unlike the other classifier links, vr is
                                                                        // reassigned on every import, so it follows the
                                                                        // latest IKZ. A code with no record gets a new one
                                                                        // with an empty name, ImageIndex 0 and an unlimited
                                                                        // date range, saved at once.
                                                                        set_KVR kvr = session.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", Kvr), false);
                                                                        if (kvr == null)
                                                                        {
                                                                            kvr = new set_KVR(session) { g_id = Guid.NewGuid().ToString() };
                                                                            kvr.Name = "";
                                                                            kvr.Kod = Kvr;
                                                                            kvr.ImageIndex = 0;
                                                                            kvr.begin_date = DateTime.MinValue;
                                                                            kvr.end_date = DateTime.MaxValue;
                                                                            kvr.Save();
                                                                        }
                                                                        num_zak.vr = kvr;

                                                                        // grbs, razd and csr are filled with the default
                                                                        // records coded 000, 0000 and 0000000000 only while
                                                                        // empty, so a value set elsewhere is kept. Each
                                                                        // default record is created once if the lookup finds
                                                                        // none.
                                                                        if (num_zak.grbs == null)
                                                                        {
                                                                            set_GRBS brbs = session.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                            if (brbs == null)
                                                                            {
                                                                                brbs = new set_GRBS(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                brbs.Save();
                                                                            }
                                                                            num_zak.grbs = brbs;
                                                                        }
                                                                        if (num_zak.razd == null)
                                                                        {
                                                                            set_FKR Kzps = session.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            if (Kzps == null)
                                                                            {
                                                                                Kzps = new set_FKR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                Kzps.Save();
                                                                            }
                                                                            num_zak.razd = Kzps;
                                                                        }
                                                                        if (num_zak.csr == null)
                                                                        {
                                                                            set_KCSR kcsr = session.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                            if (kcsr == null)
                                                                            {
                                                                                kcsr = new set_KCSR(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                kcsr.Save();
                                                                            }
                                                                            num_zak.csr = kcsr;
                                                                        }

                                                                        // The code record must match all four linked codes,
                                                                        // have an empty kosgu and be valid on 1 January of
                                                                        // the plan year, with both date bounds tested
                                                                        // against that day. A record created here starts in
                                                                        // 2016 and ends at DateTime.MaxValue.
                                                                        set_KodRas kr = session.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", num_zak.grbs.Kod, num_zak.razd.Kod, num_zak.csr.Kod, num_zak.vr.Kod, new DateTime(year, 1, 1), new DateTime(year, 1, 1)), false);
                                                                        if (kr == null)
                                                                        {
                                                                            kr = new set_KodRas(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = num_zak.grbs, rasd = num_zak.razd, csr = num_zak.csr, vid = num_zak.vr, ImageIndex = 1 };
                                                                            kr.Save();
                                                                        }
                                                                        else Debug.Print("Kod есть");
                                                                        // Filled only when kbk is the empty string. The text
                                                                        // joins the four codes with single spaces; with all
                                                                        // defaults it reads 000 0000 0000000000 followed by
                                                                        // the three IKZ characters from the key.
                                                                        if (num_zak.kbk == "") num_zak.kbk = kr.ved.Kod + " " + kr.rasd.Kod + " " + kr.csr.Kod + " " + kr.vid.Kod;

                                                                        // Looks through the purchase's payment records for
                                                                        // one tied to this code record. If none matches, a
                                                                        // new one is created for the customer, added to KBKs
                                                                        // and saved.
                                                                        bool flNew = true;
                                                                        set_KbkPayments KBK = null;
                                                                        foreach (set_KbkPayments item1 in zak.KBKs)
                                                                        {
                                                                            if (item1.kbk == kr)
                                                                            {
                                                                                KBK = item1;
                                                                                flNew = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        if (flNew)
                                                                        {
                                                                            KBK = new set_KbkPayments(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, kbk = kr, Zakupka = zak };
                                                                            zak.KBKs.Add(KBK);
                                                                            KBK.Save();
                                                                        }
                                                                        // The plan row, purchase and code record are saved
                                                                        // after every link is set, so each save writes the
                                                                        // final state for this position.
                                                                        PG.Save();
                                                                        zak.Save();
                                                                        num_zak.Save();
                                                                        // The payment totals are rebuilt from zero on every
                                                                        // position by summing all plan rows in the
                                                                        // purchase's PGs, whatever their code record. Two
                                                                        // rows with current-year amounts 100.5 and 200 give
                                                                        // sum 300.5; the other three totals add up the same
                                                                        // way.
                                                                        if (KBK != null)
                                                                        {
                                                                            KBK.sum = 0;
                                                                            KBK.sum1 = 0;
                                                                            KBK.sum2 = 0;
                                                                            KBK.sum_posl = 0;
                                                                            foreach (set_PlanGrafikZak item1 in zak.PGs)
                                                                            {
                                                                                KBK.sum += item1.pl_fin_god;
                                                                                KBK.sum1 += item1.pl_1god;
                                                                                KBK.sum2 += item1.pl_2god;
                                                                                KBK.sum_posl += item1.pl_posled;
                                                                            }
                                                                            KBK.Save();
                                                                        }
                                                                    }

                                                                    // Removes superseded rows for this customer and
                                                                    // year: any row at a lower version, or at the same
                                                                    // version with a lower edition. With a file at
                                                                    // version 4 edition 2, rows at 3/x and 4/1 are
                                                                    // deleted and rows at 4/2 stay. Stored positions
                                                                    // absent from the new file keep their old stamps and
                                                                    // are removed here.
                                                                    PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", customerInfo, year.ToString(), versionNumber, versionNumber, editionNumber));
                                                                    int cnt = PGs.Count;
                                                                    // The loop reads index 0 each time and runs the
                                                                    // original count of times, so it relies on each
                                                                    // deleted row leaving the collection.
                                                                    for (int j = 0; j < cnt; j++)
                                                                    {
                                                                        set_PlanGrafikZak PG = PGs[0];
                                                                        set_Zakupka zakupka = PG.zakupka;
                                                                        // The row is first taken out of its purchase's PGs.
                                                                        // When that collection becomes empty, the purchase
                                                                        // loses its plan-row flag and link before the row
                                                                        // itself is deleted.
                                                                        zakupka.PGs.Remove(PG);
                                                                        if (zakupka.PGs.Count == 0)
                                                                        {
                                                                            zakupka.fl_planGrafikZak = false;
                                                                            zakupka.planGrafikZak = null;
                                                                            zakupka.Save();
                                                                        }
                                                                        zakupka.Save();
                                                                        PG.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                                case "specialPurchases":
                                                    {
                                                        if (customerInfo != null)
                                                        {
                                                            // Special purchases use the same two version and
                                                            // edition guards on set_FinancesPG; here year is
                                                            // compared as an integer rather than a string.
                                                            XPCollection<set_FinancesPG> FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and num_izm>?", customerInfo, year, versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));

                                                            if (FinPGs.Count == 0)
                                                            {
                                                                FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and num_izm==?", customerInfo, year, versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));
                                                                if (FinPGs.Count == 0 || FinPGs[0].num_edit < editionNumber)
                                                                {
                                                                    // Every child of specialPurchases is processed as
                                                                    // one special purchase, with no check of its element
                                                                    // name.
                                                                    foreach (XmlNode xitem in item.ChildNodes)
                                                                    {
                                                                        string IKZ = xitem["IKZ", xitem.NamespaceURI].InnerText;
                                                                        // Matched on the full IKZ with year and customer,
                                                                        // not on the normalised key used for positions.
                                                                        set_FinancesPG FinPG = session.FindObject<set_FinancesPG>(DevExpress.Data.Filtering.CriteriaOperator.Parse("year==? and org==? and ikz==?", year, customerInfo, IKZ), false);
                                                                        if (FinPG == null)
                                                                        {
                                                                            // The 000 and 0000 defaults are overwritten a few
                                                                            // lines below from IKZ.
                                                                            FinPG = new set_FinancesPG(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, year = year, date = DateTime.Now, numInPg = "000", numInPz = "0000" };
                                                                        }
                                                                        FinPG.ikz = IKZ;
                                                                        FinPG.num_izm = versionNumber;
                                                                        FinPG.num_edit = editionNumber;
                                                                        FinPG.num_reestr = xitem["positionNumber", xitem.NamespaceURI].InnerText;
                                                                        // IKZ characters 22–25 give both number and numInPz,
                                                                        // and characters 26–28 give numInPg.
                                                                        FinPG.number = IKZ.Substring(22, 4);
                                                                        FinPG.numInPz = IKZ.Substring(22,4);
                                                                        FinPG.numInPg = IKZ.Substring(26, 3);
                                                                        // When IKZ characters 29–32 are not 0000, the item's
                                                                        // number is appended with a separator. Two such
                                                                        // items numbered 0001 and 0002 give 0001; 0002; and
                                                                        // the flag that adds them to the status comment is
                                                                        // set.
                                                                        if (IKZ.Substring(29, 4) != "0000")
                                                                        {
                                                                            numIkzItog = numIkzItog + FinPG.number + "; ";
                                                                            if (!flItog) flItog = true;
                                                                        }
                                                                        FinPG.date = DateTime.Now;
                                                                        // Each save records the current session's user,
                                                                        // overwriting any earlier one.
                                                                        FinPG.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                                        // A code record is attached only once. It uses the
                                                                        // default codes 000, 0000 and 0000000000 plus the
                                                                        // code from IKZ characters 33–35, each found or
                                                                        // created, and then the matching set_KodRas is found
                                                                        // or created. New set_KVR records on this path get
                                                                        // ImageIndex 1, while the positions path uses 0.
                                                                        if (FinPG.kbk == null)
                                                                        {

                                                                            set_GRBS brbs = session.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                            if (brbs == null)
                                                                            {
                                                                                brbs = new set_GRBS(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                brbs.Save();
                                                                            }

                                                                            set_FKR Kzps = session.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            if (Kzps == null)
                                                                            {
                                                                                Kzps = new set_FKR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                Kzps.Save();
                                                                            }


                                                                            set_KCSR kcsr = session.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                            if (kcsr == null)
                                                                            {
                                                                                kcsr = new set_KCSR(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                kcsr.Save();
                                                                            }

                                                                            set_KVR kvr = session.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", IKZ.Substring(33, 3)), false);
                                                                            if (kvr == null)
                                                                            {
                                                                                kvr = new set_KVR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = IKZ.Substring(33, 3), Name = "", ImageIndex = 1 };
                                                                                kvr.Save();
                                                                            }

                                                                            // Same four-code and validity test as for positions,
                                                                            // but it uses the default records just obtained
                                                                            // instead of the links on a purchase code record.
                                                                            set_KodRas kr = session.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", brbs.Kod, Kzps.Kod, kcsr.Kod, kvr.Kod, new DateTime(year, 1, 1), new DateTime(year, 1, 1)), false);
                                                                            if (kr == null)
                                                                            {
                                                                                kr = new set_KodRas(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = brbs, rasd = Kzps, csr = kcsr, vid = kvr, ImageIndex = 1 };
                                                                                kr.Save();
                                                                            }
                                                                            FinPG.kbk = kr;
                                                                        }

                                                                        // The 2017 extract gives one amount, yearFinances,
                                                                        // parsed with the same invariant-culture conversion.
                                                                        FinPG.amount = Convert.ToDouble(xitem["yearFinances", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);


                                                                        // Links this item both ways to the set_FinancesPZ of
                                                                        // the same year and customer whose ikz equals the
                                                                        // normalised key. This is done only while no link
                                                                        // exists, and nothing changes if no such record is
                                                                        // found.
                                                                        if (FinPG.finPZ == null)
                                                                        {
                                                                            set_FinancesPZ FinPZ = session.FindObject<set_FinancesPZ>(DevExpress.Data.Filtering.CriteriaOperator.Parse("year==? and org==? and ikz==?", year, customerInfo, IKZ.Substring(0,26)+"000"+ IKZ.Substring(29, 7)), false);
                                                                            if (FinPZ != null)
                                                                            {
                                                                                FinPZ.finPG = FinPG;
                                                                                FinPG.finPZ = FinPZ;
                                                                                FinPZ.Save();
                                                                            }
                                                                        }

                                                                        // Saved last, after the numbers, amounts and links
                                                                        // are set.
                                                                        FinPG.Save();
                                                                    }

                                                                    // Uses the same superseded-row test as for
                                                                    // positions. Before each delete, the linked
                                                                    // set_FinancesPZ has its back reference cleared and
                                                                    // saved, so it is not left pointing at a deleted
                                                                    // item.
                                                                    FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", customerInfo, year, versionNumber, versionNumber, editionNumber));
                                                                    int cnt = FinPGs.Count;
                                                                    for (int j = 0; j < cnt; j++)
                                                                    {
                                                                        set_FinancesPG FinPG = FinPGs[0];
                                                                        // Only items that have a linked set_FinancesPZ need
                                                                        // this step; the others are deleted directly.
                                                                        if(FinPG.finPZ!=null)
                                                                        {
                                                                            set_FinancesPZ FinPZ = FinPG.finPZ;
                                                                            FinPZ.finPG = null;
                                                                            FinPZ.Save();
                                                                        }
                                                                        FinPG.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    }

                                            }
                                        }
                                    }
                                    // Runs once per entry, after all its elements, and only for a
                                    // resolved customer. It writes the confirm date and status
                                    // even when both data sections were skipped by their version
                                    // guards.
                                    if (customerInfo != null)
                                    {
                                        // There is one confirm-date record per customer, document
                                        // type and year (as a string). It is created if missing;
                                        // otherwise its date, creation time and user change only
                                        // when the date differs.
                                        set_confirmDate Date = session.FindObject<set_confirmDate>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and type_doc==? and year==?", customerInfo, "План-график", year.ToString()), false);
                                        if (Date == null)
                                        {
                                            Date = new set_confirmDate(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, date = confirmDate, year = year.ToString(), type_doc = "План-график", dateCreate = DateTime.Now, user = SOLRILIAGlobal.oXpo.GetUserBySession(session) };
                                            Date.Save();
                                        }
                                        else
                                        {
                                            if (Date.date != confirmDate)
                                            {
                                                Date.date = confirmDate;
                                                Date.dateCreate = DateTime.Now;
                                                Date.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                Date.Save();
                                            }
                                        }
                                        // The latest status record, marked fl_last, for this
                                        // document type, year and customer decides which of the
                                        // three paths below runs.
                                        set_StatusDoc status = session.FindObject<set_StatusDoc>(DevExpress.Data.Filtering.CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(year), customerInfo), false);
                                        if (status == null)
                                        {
                                            // On first load a status is created in the review
                                            // state, dated with controlDirectionDate. Its comment
                                            // holds the load time, plus the collected purchase
                                            // numbers when any special purchase set the flag.
                                            status = new set_StatusDoc(session) { g_id = Guid.NewGuid().ToString(), god = Convert.ToInt32(year), status = "На проверке", date_update = controlDirectionDate, comment = "Загружено: "+DateTime.Now.ToString(), org = customerInfo, type_doc = "План-график", user = SOLRILIAGlobal.oXpo.GetUserBySession(session), fl_last = true };
                                            if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                            status.Save();
                                        }
                                        else
                                        {
                                            if (status.status != "На проверке")
                                            {
                                                // A status in another state with a different control
                                                // date is kept as history: it loses fl_last, and a
                                                // new review-state record becomes the latest. Dates
                                                // are compared as short date strings, so two values
                                                // on the same day at different times count as equal.
                                                if (status.date_update.ToShortDateString() != controlDirectionDate.ToShortDateString())
                                                {
                                                    set_StatusDoc status1 = new set_StatusDoc(session) { g_id = Guid.NewGuid().ToString(), god = status.god, status = "На проверке", date_update = controlDirectionDate, comment = "Загружено: " + DateTime.Now.ToString(), org = customerInfo, type_doc = "План-график", user = SOLRILIAGlobal.oXpo.GetUserBySession(session), fl_last = true };
                                                    status.fl_last = false;
                                                    if (flItog) status1.comment = status1.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                    status.Save();
                                                    status1.Save();
                                                }
                                                else
                                                {
                                                    // With the same control date, the existing record is
                                                    // put back into the review state in place, and no
                                                    // history row is added.
                                                    status.status = "На проверке";
                                                    status.date_update = controlDirectionDate;
                                                    status.comment = "Загружено: " + DateTime.Now.ToString();
                                                    if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                    status.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                    status.Save();
                                                }
                                            }
                                            else
                                            {
                                                // Already in the review state: only the control
                                                // date, comment and user are refreshed.
                                                status.date_update = controlDirectionDate;
                                                status.comment = "Загружено: " + DateTime.Now.ToString();
                                                if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                status.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                status.Save();
                                            }
                                        }
                                        
                                    }
                                }
                                // Incremented for every entry, including those whose root did not
                                // match.
                                i++;
                                // Queues another empty delegate on the form's thread after each
                                // entry.
                                this.BeginInvoke(new MethodInvoker(delegate() {            
                                }));
                            }//foreach (ZipEntry e in zip)
                        }
                        // Progress_Stop is queued on the form's thread once the archive is closed;
                        // after an exception this step and all later ones are skipped.
                        this.BeginInvoke(new MethodInvoker(delegate() {
                            SOLRILIAGlobal.oApp.Progress_Stop();
                        }));
                        // Delegates to formView_Limits.ExportUrm while the session is still
                        // connected and after every entry has been saved.
                        ExportUrm();
                        // Disconnects before the using block disposes the session.
                        session.Disconnect();
                    }
                    // Shown once, after the session is closed, and only when no exception
                    // occurred.
                    XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading the categories and re-running the tree's focus handler are queued
                    // on the form's thread in that order; the handler gets null for both sender
                    // and arguments.
                    this.BeginInvoke(new MethodInvoker(delegate() {
                        LoadCategory();
                    }));
                    this.BeginInvoke(new MethodInvoker(delegate() {
                        treeListCategory_FocusedNodeChanged(null, null);
                    }));
                }
                else if (SOLRILIAGlobal.oApp.WorkDate.Year >= 2020)
                {
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session(""))
                    {
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        using (ZipFile zip = ZipFile.Read(xmlName))
                        {
                            // As in the 2017 branch, this empty delegate runs no code.
                            this.BeginInvoke(new MethodInvoker(delegate () { }));
                            int i = 0;
                            foreach (ZipEntry e in zip)
                            {
                                // The progress text is built in the same one-based way from i and
                                // the entry count.
                                Program._mainForm.SetFormInfo("Идет загрузка файла " + (i + 1).ToString() + " из " + zip.Count.ToString());
                                XmlDocument xml = new XmlDocument();
                                xml.XmlResolver = null;
                                xml.Load(e.OpenReader());
                                // The same second-child rule applies: one node such as the XML
                                // declaration must precede the root.
                                XmlNode node = xml.SelectSingleNode("/").ChildNodes[1];

                                if (node.LocalName == "export") node = node.FirstChild;
                                XmlNodeList list = node.ChildNodes;
                                // Only a 2020 plan extract root is processed, so a 2017 extract in
                                // this archive is skipped here, and the 2017 branch skips 2020
                                // extracts. The working year therefore has to match the format of
                                // the files.
                                if (node.LocalName == "control99TenderPlan2020Extract")
                                {
                                    string planNumber = "";
                                    int editionNumber = 0;
                                    int versionNumber = 0;
                                    long id = 0;
                                    // Per-entry state, reset for every entry; customerInfo stays
                                    // null unless an INN child resolves to an organisation.
                                    set_Org customerInfo = null;
                                    int year = 0;
                                    DateTime confirmDate = DateTime.MinValue;
                                    DateTime controlDirectionDate = DateTime.MinValue;
                                    bool flItog = false;
                                    string numIkzItog = "";
                                    foreach (XmlNode item in list)
                                    {
                                        if (item.LocalName != null)
                                        {
                                            switch (item.LocalName)
                                            {
                                                case "planNumber":
                                                    {
                                                        planNumber = item.InnerText;
                                                        break;
                                                    }
                                                case "editionNumber":
                                                    {
                                                        editionNumber = Convert.ToInt32(item.InnerText);
                                                        break;
                                                    }
                                                case "versionNumber":
                                                    {
                                                        versionNumber = Convert.ToInt32(item.InnerText);
                                                        break;
                                                    }
                                                case "id":
                                                    {
                                                        id = Convert.ToInt64(item.InnerText);
                                                        break;
                                                    }
                                                case "customerInfo":
                                                    {
                                                        // Scans the children for the first one named INN. If
                                                        // there is none, customerInfo stays null without an
                                                        // exception, and the positions, special purchases
                                                        // and status for this entry are skipped.
                                                        foreach (XmlNode it in item.ChildNodes)
                                                        {
                                                            if (it.LocalName == "INN")
                                                            {
                                                                customerInfo = session.FindObject<set_Org>(DevExpress.Data.Filtering.CriteriaOperator.Parse("INN==?", it.InnerText.Trim()), false);
                                                                // This break leaves only the inner foreach; the case
                                                                // itself ends at the break after the loop.
                                                                break;
                                                            }
                                                        }
                                                       
                                                        break;
                                                    }
                                                case "commonInfo":
                                                    {
                                                        // The 2020 format carries the year in planYear; both
                                                        // dates are parsed with Convert.ToDateTime under the
                                                        // current culture.
                                                        year = Convert.ToInt32(item["planYear", item.NamespaceURI].InnerText);
                                                        confirmDate = Convert.ToDateTime(item["confirmDate", item.NamespaceURI].InnerText);
                                                        controlDirectionDate = Convert.ToDateTime(item["controlDirectionDate", item.NamespaceURI].InnerText);
                                                        break;
                                                    }
                                                case "positions":
                                                    {
                                                        if (customerInfo != null)
                                                        {
                                                            // Any stored plan row for this customer and year
                                                            // with a higher version makes the whole section
                                                            // count as outdated.
                                                            XPCollection<set_PlanGrafikZak> PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and num_izm>?", customerInfo, year.ToString(), versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));

                                                            if (PGs.Count == 0)
                                                            {
                                                                PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and num_izm==?", customerInfo, year.ToString(), versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));
                                                                // Proceeds when no row has this version or when the
                                                                // highest stored edition, first in the descending
                                                                // sort, is below the file's edition.
                                                                if (PGs.Count == 0 || PGs[0].num_edit < editionNumber)
                                                                {
                                                                    foreach (XmlNode xitem in item.ChildNodes)
                                                                    {
                                                                        // IKZ needs at least 36 characters here too, or the
                                                                        // substrings below throw.
                                                                        string IKZ = xitem["IKZ", xitem.NamespaceURI].InnerText;

                                                                        // Uses the same normalised key as the 2017 branch:
                                                                        // characters 26–28 are replaced by 000 and anything
                                                                        // past index 35 is dropped.
                                                                        set_PlanGrafikZak PG = session.FindObject<set_PlanGrafikZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", customerInfo, year.ToString(), IKZ.Substring(0, 26) + "000" +
                                                                        IKZ.Substring(29, 7)), false);

                                                                        set_Zakupka zak = null;
                                                                        set_idZak num_zak = null;
                                                                        if (PG != null)
                                                                        {
                                                                            zak = PG.zakupka;
                                                                            num_zak = zak.code;
                                                                        }
                                                                        else
                                                                        {
                                                                            PG = new set_PlanGrafikZak(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = customerInfo, fin_god = year.ToString() };
                                                                            PG.num_in_ikz = IKZ.Substring(26, 3);

                                                                            // Positions differing only in characters 26–28 share
                                                                            // one purchase, found under the normalised key.
                                                                            zak = session.FindObject<set_Zakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", customerInfo, year.ToString(), IKZ.Substring(0, 26) + "000" + IKZ.Substring(29, 7)), false);
                                                                            if (zak == null)
                                                                            {
                                                                                zak = new set_Zakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = customerInfo, fin_god = year.ToString() };
                                                                                num_zak = new set_idZak(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, numberPG = "000", numberPZ = "0000", ikz = "" };
                                                                                zak.code = num_zak;
                                                                                num_zak.ikz = IKZ.Substring(0, 26) + "000" + IKZ.Substring(29, 7);
                                                                                num_zak.numberPZ = num_zak.ikz.Substring(22, 4);
                                                                                num_zak.numberPosSite = xitem["positionNumber", xitem.NamespaceURI].InnerText;
                                                                                num_zak.number_zak = num_zak.numberPZ;
                                                                            }
                                                                            else num_zak = zak.code;
                                                                            // Applied to new and reused purchases alike, so the
                                                                            // last new plan row sets the purchase's position
                                                                            // number.
                                                                            num_zak.numberPosSite = xitem["positionNumber", xitem.NamespaceURI].InnerText;


                                                                            // A new row either becomes the purchase's single
                                                                            // linked plan row, when the flag is unset, or joins
                                                                            // its PGs collection.
                                                                            PG.zakupka = zak;
                                                                            if (zak.fl_planGrafikZak == false)
                                                                            {
                                                                                zak.fl_planGrafikZak = true;
                                                                                zak.planGrafikZak = PG;
                                                                            }
                                                                            else
                                                                            {
                                                                                zak.PGs.Add(PG);
                                                                            }
                                                                            PG.num_site = planNumber;
                                                                        }

                                                                        // These stamps are what the cleanup after the loop
                                                                        // compares, so rows refreshed here survive it.
                                                                        PG.date = DateTime.Now;
                                                                        PG.num_izm = versionNumber;
                                                                        PG.num_edit = editionNumber;
                                                                        // The same invariant-culture parse as the 2017
                                                                        // branch, with a dot as the decimal separator.
                                                                        PG.pl_fin_god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["currentYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_1god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["firstYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_2god = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["secondYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        PG.pl_posled = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["subsecYears", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                        // This branch sets no separate maximum price:
                                                                        // max_price takes the current-year amount, so an
                                                                        // amount of 500.25 appears in both fields.
                                                                        PG.max_price = PG.pl_fin_god;
                                                                        if (num_zak.okpd2 == null)
                                                                            if (num_zak.ikz.Substring(29, 4) != "0000") num_zak.okpd2 = session.FindObject<set_Okpd2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", num_zak.ikz.Substring(29, 2) + '.' + num_zak.ikz.Substring(31, 2)), false);
                                                                            else num_zak.okpd2 = session.FindObject<set_Okpd2>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);


                                                                        // Key characters 33–35 give the code for set_KVR,
                                                                        // and vr is reassigned on every import.
                                                                        string Kvr = num_zak.ikz.Substring(33, 3);

                                                                        set_KVR kvr = session.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", Kvr), false);
                                                                        if (kvr == null)
                                                                        {
                                                                            kvr = new set_KVR(session) { g_id = Guid.NewGuid().ToString() };
                                                                            kvr.Name = "";
                                                                            kvr.Kod = Kvr;
                                                                            kvr.ImageIndex = 0;
                                                                            kvr.begin_date = DateTime.MinValue;
                                                                            kvr.end_date = DateTime.MaxValue;
                                                                            kvr.Save();
                                                                        }
                                                                        num_zak.vr = kvr;

                                                                        // Default classifier links are set only while empty,
                                                                        // each default created once if missing.
                                                                        if (num_zak.grbs == null)
                                                                        {
                                                                            set_GRBS brbs = session.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                            if (brbs == null)
                                                                            {
                                                                                brbs = new set_GRBS(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                brbs.Save();
                                                                            }
                                                                            num_zak.grbs = brbs;
                                                                        }
                                                                        if (num_zak.razd == null)
                                                                        {
                                                                            set_FKR Kzps = session.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                            if (Kzps == null)
                                                                            {
                                                                                Kzps = new set_FKR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                Kzps.Save();
                                                                            }
                                                                            num_zak.razd = Kzps;
                                                                        }
                                                                        if (num_zak.csr == null)
                                                                        {
                                                                            set_KCSR kcsr = session.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                            if (kcsr == null)
                                                                            {
                                                                                kcsr = new set_KCSR(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                kcsr.Save();
                                                                            }
                                                                            num_zak.csr = kcsr;
                                                                        }

                                                                        // The lookup needs all four codes to match, an empty
                                                                        // kosgu and validity on 1 January of planYear;
                                                                        // planYear 0 would throw when that date is built.
                                                                        set_KodRas kr = session.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", num_zak.grbs.Kod, num_zak.razd.Kod, num_zak.csr.Kod, num_zak.vr.Kod, new DateTime(year, 1, 1), new DateTime(year, 1, 1)), false);
                                                                        if (kr == null)
                                                                        {
                                                                            kr = new set_KodRas(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = num_zak.grbs, rasd = num_zak.razd, csr = num_zak.csr, vid = num_zak.vr, ImageIndex = 1 };
                                                                            kr.Save();
                                                                        }
                                                                        else Debug.Print("Kod есть");
                                                                        // Only an empty kbk string is filled, with the four
                                                                        // codes joined by spaces.
                                                                        if (num_zak.kbk == "") num_zak.kbk = kr.ved.Kod + " " + kr.rasd.Kod + " " + kr.csr.Kod + " " + kr.vid.Kod;

                                                                        bool flNew = true;
                                                                        set_KbkPayments KBK = null;
                                                                        // Reuses the purchase's payment record for this code
                                                                        // record, or creates, adds and saves one.
                                                                        foreach (set_KbkPayments item1 in zak.KBKs)
                                                                        {
                                                                            if (item1.kbk == kr)
                                                                            {
                                                                                KBK = item1;
                                                                                flNew = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        if (flNew)
                                                                        {
                                                                            KBK = new set_KbkPayments(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, kbk = kr, Zakupka = zak };
                                                                            zak.KBKs.Add(KBK);
                                                                            KBK.Save();
                                                                        }
                                                                        PG.Save();
                                                                        zak.Save();
                                                                        num_zak.Save();
                                                                        if (KBK != null)
                                                                        {
                                                                            KBK.sum = 0;
                                                                            KBK.sum1 = 0;
                                                                            KBK.sum2 = 0;
                                                                            KBK.sum_posl = 0;
                                                                            // The totals are recomputed from zero over every
                                                                            // plan row in the purchase's PGs collection.
                                                                            foreach (set_PlanGrafikZak item1 in zak.PGs)
                                                                            {
                                                                                KBK.sum += item1.pl_fin_god;
                                                                                KBK.sum1 += item1.pl_1god;
                                                                                KBK.sum2 += item1.pl_2god;
                                                                                KBK.sum_posl += item1.pl_posled;
                                                                            }
                                                                            KBK.Save();
                                                                        }
                                                                    }

                                                                    // Rows at a lower version, or at the same version
                                                                    // with a lower edition, are deleted along with their
                                                                    // purchase links.
                                                                    PGs = new XPCollection<set_PlanGrafikZak>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==? and (num_izm<? or num_izm==? and num_edit<?)", customerInfo, year.ToString(), versionNumber, versionNumber, editionNumber));
                                                                    int cnt = PGs.Count;
                                                                    for (int j = 0; j < cnt; j++)
                                                                    {
                                                                        // The original count and index 0 are used together,
                                                                        // so this relies on each deleted row dropping out of
                                                                        // the collection.
                                                                        set_PlanGrafikZak PG = PGs[0];
                                                                        set_Zakupka zakupka = PG.zakupka;
                                                                        zakupka.PGs.Remove(PG);
                                                                        if (zakupka.PGs.Count == 0)
                                                                        {
                                                                            zakupka.fl_planGrafikZak = false;
                                                                            zakupka.planGrafikZak = null;
                                                                            zakupka.Save();
                                                                        }
                                                                        zakupka.Save();
                                                                        PG.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                                case "specialPurchases":
                                                    {
                                                        if (customerInfo != null)
                                                        {
                                                            // Special purchases use the same version guard
                                                            // against set_FinancesPG, with year compared as an
                                                            // integer.
                                                            XPCollection<set_FinancesPG> FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and num_izm>?", customerInfo, year, versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));

                                                            if (FinPGs.Count == 0)
                                                            {
                                                                FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and num_izm==?", customerInfo, year, versionNumber), new SortProperty("num_edit", DevExpress.Xpo.DB.SortingDirection.Descending));
                                                                if (FinPGs.Count == 0 || FinPGs[0].num_edit < editionNumber)
                                                                {
                                                                    foreach (XmlNode xitem in item.ChildNodes)
                                                                    {
                                                                        // Only children named specialPurchase are processed;
                                                                        // other children of the section are ignored.
                                                                        if(xitem.LocalName=="specialPurchase")
                                                                        {
                                                                            string IKZ = xitem["IKZ", xitem.NamespaceURI].InnerText;
                                                                            // Matched on the full IKZ together with year and
                                                                            // customer.
                                                                            set_FinancesPG FinPG = session.FindObject<set_FinancesPG>(DevExpress.Data.Filtering.CriteriaOperator.Parse("year==? and org==? and ikz==?", year, customerInfo, IKZ), false);
                                                                            if (FinPG == null)
                                                                            {
                                                                                FinPG = new set_FinancesPG(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, year = year, date = DateTime.Now, numInPg = "000", numInPz = "0000" };
                                                                            }
                                                                            FinPG.ikz = IKZ;
                                                                            FinPG.num_izm = versionNumber;
                                                                            FinPG.num_edit = editionNumber;
                                                                            FinPG.num_reestr = xitem["positionNumber", xitem.NamespaceURI].InnerText;
                                                                            // Characters 22–25 give number and numInPz, and
                                                                            // characters 26–28 give numInPg.
                                                                            FinPG.number = IKZ.Substring(22, 4);
                                                                            FinPG.numInPz = IKZ.Substring(22, 4);
                                                                            FinPG.numInPg = IKZ.Substring(26, 3);
                                                                            // When characters 29–32 are not 0000, the number is
                                                                            // appended with a separator for the status comment
                                                                            // and the flag is set.
                                                                            if (IKZ.Substring(29, 4) != "0000")
                                                                            {
                                                                                numIkzItog = numIkzItog + FinPG.number + "; ";
                                                                                if (!flItog) flItog = true;
                                                                            }
                                                                            FinPG.date = DateTime.Now;
                                                                            FinPG.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                                            // A code record built from the default codes and the
                                                                            // set_KVR code from IKZ characters 33–35 is attached
                                                                            // only while none is set.
                                                                            if (FinPG.kbk == null)
                                                                            {

                                                                                set_GRBS brbs = session.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"), false);
                                                                                if (brbs == null)
                                                                                {
                                                                                    brbs = new set_GRBS(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                                    brbs.Save();
                                                                                }

                                                                                set_FKR Kzps = session.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                                                if (Kzps == null)
                                                                                {
                                                                                    Kzps = new set_FKR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                                    Kzps.Save();
                                                                                }


                                                                                set_KCSR kcsr = session.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                                                if (kcsr == null)
                                                                                {
                                                                                    kcsr = new set_KCSR(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                                    kcsr.Save();
                                                                                }

                                                                                set_KVR kvr = session.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", IKZ.Substring(33, 3)), false);
                                                                                if (kvr == null)
                                                                                {
                                                                                    kvr = new set_KVR(session) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = IKZ.Substring(33, 3), Name = "", ImageIndex = 1 };
                                                                                    kvr.Save();
                                                                                }

                                                                                // Same four-code and 1 January validity test, using
                                                                                // the default records obtained just above.
                                                                                set_KodRas kr = session.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", brbs.Kod, Kzps.Kod, kcsr.Kod, kvr.Kod, new DateTime(year, 1, 1), new DateTime(year, 1, 1)), false);
                                                                                if (kr == null)
                                                                                {
                                                                                    kr = new set_KodRas(session) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 1, 1), end_date = DateTime.MaxValue, ved = brbs, rasd = Kzps, csr = kcsr, vid = kvr, ImageIndex = 1 };
                                                                                    kr.Save();
                                                                                }
                                                                                FinPG.kbk = kr;
                                                                            }
                                                                            // Four amounts are read from financeInfo with the
                                                                            // same invariant-culture conversion as the positions.
                                                                            FinPG.amount = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["currentYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            FinPG.amount1 = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["firstYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            FinPG.amount2 = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["secondYear", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
                                                                            FinPG.amount3 = Convert.ToDouble(xitem["financeInfo", xitem.NamespaceURI]["subsecYears", xitem.NamespaceURI].InnerText, CultureInfo.InvariantCulture);


                                                                            // Links both ways to a set_FinancesPZ found by the
                                                                            // normalised key, and only while no link exists.
                                                                            if (FinPG.finPZ == null)
                                                                            {
                                                                                set_FinancesPZ FinPZ = session.FindObject<set_FinancesPZ>(DevExpress.Data.Filtering.CriteriaOperator.Parse("year==? and org==? and ikz==?", year, customerInfo, IKZ.Substring(0, 26) + "000" + IKZ.Substring(29, 7)), false);
                                                                                if (FinPZ != null)
                                                                                {
                                                                                    FinPZ.finPG = FinPG;
                                                                                    FinPG.finPZ = FinPZ;
                                                                                    FinPZ.Save();
                                                                                }
                                                                            }

                                                                            // Saved after its numbers, amounts and links are
                                                                            // set.
                                                                            FinPG.Save();

                                                                        }

                                                                    }

                                                                    // Same superseded-row test as for positions, applied
                                                                    // to special purchases.
                                                                    FinPGs = new XPCollection<set_FinancesPG>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==? and (num_izm<? or num_izm==? and num_edit<?)", customerInfo, year, versionNumber, versionNumber, editionNumber));
                                                                    int cnt = FinPGs.Count;
                                                                    for (int j = 0; j < cnt; j++)
                                                                    {
                                                                        set_FinancesPG FinPG = FinPGs[0];
                                                                        // A linked set_FinancesPZ has its back reference
                                                                        // cleared and saved before the item is deleted.
                                                                        if (FinPG.finPZ != null)
                                                                        {
                                                                            set_FinancesPZ FinPZ = FinPG.finPZ;
                                                                            FinPZ.finPG = null;
                                                                            FinPZ.Save();
                                                                        }
                                                                        FinPG.Delete();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    }

                                            }
                                        }
                                    }
                                    // Runs once per entry for a resolved customer, even when the
                                    // version guards skipped both sections.
                                    if (customerInfo != null)
                                    {
                                        // The confirm-date record is created if missing; otherwise
                                        // it is updated only when the date differs.
                                        set_confirmDate Date = session.FindObject<set_confirmDate>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and type_doc==? and year==?", customerInfo, "План-график", year.ToString()), false);
                                        if (Date == null)
                                        {
                                            Date = new set_confirmDate(session) { g_id = Guid.NewGuid().ToString(), org = customerInfo, date = confirmDate, year = year.ToString(), type_doc = "План-график", dateCreate = DateTime.Now, user = SOLRILIAGlobal.oXpo.GetUserBySession(session) };
                                            Date.Save();
                                        }
                                        else
                                        {
                                            if (Date.date != confirmDate)
                                            {
                                                Date.date = confirmDate;
                                                Date.dateCreate = DateTime.Now;
                                                Date.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                Date.Save();
                                            }
                                        }
                                        // The latest status record for this plan type, year and
                                        // customer picks one of the three paths below.
                                        set_StatusDoc status = session.FindObject<set_StatusDoc>(DevExpress.Data.Filtering.CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(year), customerInfo), false);
                                        if (status == null)
                                        {
                                            // On first load the status is created in the review
                                            // state with the control date, the load time and, if
                                            // flagged, the collected purchase numbers.
                                            status = new set_StatusDoc(session) { g_id = Guid.NewGuid().ToString(), god = Convert.ToInt32(year), status = "На проверке", date_update = controlDirectionDate, comment = "Загружено: "+DateTime.Now.ToString(), org = customerInfo, type_doc = "План-график", user = SOLRILIAGlobal.oXpo.GetUserBySession(session), fl_last = true };
                                            if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                            status.Save();
                                        }
                                        else
                                        {
                                            if (status.status != "На проверке")
                                            {
                                                // When the control date falls on a different day, a
                                                // new latest status is added and the old one is kept
                                                // as history with fl_last cleared.
                                                if (status.date_update.ToShortDateString() != controlDirectionDate.ToShortDateString())
                                                {
                                                    set_StatusDoc status1 = new set_StatusDoc(session) { g_id = Guid.NewGuid().ToString(), god = status.god, status = "На проверке", date_update = controlDirectionDate, comment = "Загружено: " + DateTime.Now.ToString(), org = customerInfo, type_doc = "План-график", user = SOLRILIAGlobal.oXpo.GetUserBySession(session), fl_last = true };
                                                    status.fl_last = false;
                                                    if (flItog) status1.comment = status1.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                    status.Save();
                                                    status1.Save();
                                                }
                                                else
                                                {
                                                    // When the control date falls on the same day, the
                                                    // existing record returns to the review state in
                                                    // place.
                                                    status.status = "На проверке";
                                                    status.date_update = controlDirectionDate;
                                                    status.comment = "Загружено: " + DateTime.Now.ToString();
                                                    if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                    status.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                    status.Save();
                                                }
                                            }
                                            else
                                            {
                                                // Already in the review state: only the date,
                                                // comment and user are refreshed.
                                                status.date_update = controlDirectionDate;
                                                status.comment = "Загружено: " + DateTime.Now.ToString();
                                                if (flItog) status.comment = status.comment + ". Номера итоговых закупок: " + numIkzItog;
                                                status.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                status.Save();
                                            }
                                        }

                                    }
                                }
                                // Counts every entry for the progress text, matched or not.
                                i++;
                                this.BeginInvoke(new MethodInvoker(delegate () {
                                }));
                            }//foreach (ZipEntry e in zip)
                        }
                        // Progress_Stop is queued after the archive is closed and only if no
                        // exception occurred.
                        this.BeginInvoke(new MethodInvoker(delegate () {
                            SOLRILIAGlobal.oApp.Progress_Stop();
                        }));
                        // Runs after all entries were saved and before the session is
                        // disconnected.
                        ExportUrm();
                        session.Disconnect();
                    }
                    // The completion message appears only after a run with no exception.
                    XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.BeginInvoke(new MethodInvoker(delegate () {
                        LoadCategory();
                    }));
                    this.BeginInvoke(new MethodInvoker(delegate () {
                        treeListCategory_FocusedNodeChanged(null, null);
                    }));
                }
                // Resets the status text once a branch completes, and also when the year matched
                // no branch; after an exception this line is not reached.
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception exceptions)
            {
                // Logs the exception message and stack trace at debug level, the trace on a
                // second, indented line.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exceptions.Message, exceptions.StackTrace));
                // The user sees only the exception message; the stack trace goes to the log alone.
                XtraMessageBox.Show(exceptions.Message);
            }
        }

        /// <summary>
        /// Both import branches call this wrapper once their archive is closed; it forwards to the
        /// static formView_Limits.ExportUrm.
        /// </summary>
        private void ExportUrm() { formView_Limits.ExportUrm(); }
    }
}
