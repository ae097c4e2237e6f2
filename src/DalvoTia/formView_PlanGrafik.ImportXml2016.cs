/*
 * Imports the latest stored procurement schedule for the session's organisation from the PlanGraf
 * table into the XPO object model, for the year of the application's work date. The stored XML
 * bytes are parsed and deserialized into export. Each schedule position then finds or creates its
 * schedule row, purchase, purchase id, budget classifier records, nomenclature and purchase
 * objects, and can also be copied into next-year plan purchases. After the positions, the
 * final-position totals are written as set_FinancesPG rows keyed by category name and expense
 * code. Progress text, the filter refresh and the category reload are queued to the form's thread
 * with BeginInvoke, and any exception ends the import in one catch that logs it and shows its
 * message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs one complete import and takes no parameters. The organisation comes from the
        /// session, the query year from the work date, and the plan year, number and version from
        /// the XML itself. The only results are saved XPO objects, status text and message boxes.
        /// Every failure leaves through the single catch at the end, whether it comes from SQL,
        /// XML, number parsing or a Substring on a short code, and no rollback is done there.
        /// </summary>
        private void ImportXml1()
        {
            // miLoad and miFocus stay null until the import has succeeded. When an exception
            // reaches the catch, neither delegate is created, so the category tree is neither
            // reloaded nor refocused.
            MethodInvoker miLoad = null;
            MethodInvoker miFocus = null;
            // Every step up to the final focus refresh is inside this try. An exception at any
            // point skips all later steps, including the completion message and the queued
            // reloads.
            try
            {
                // The status line is set before any database work so that it shows during the SQL
                // read. The 200 ms sleep then blocks the thread running this method before the
                // session is opened.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                Thread.Sleep(200);
                // The session serves the whole import and is disposed at the end of this using
                // block.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // oOrg scopes almost every lookup and every new record below. Its INN selects
                    // the PlanGraf rows, and it is saved on its own when contact data is copied
                    // into it. The classifier lookups further down are the exception, since they
                    // are not filtered by organisation.
                    set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    bool flPersonUpr = false;
                    // flPersonUpr turns on when any set_User has FlControl, not just the current
                    // user. It enables the status bookkeeping for the schedule and the next-year
                    // plan.
                    if (session.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false) != null)
                    {
                        flPersonUpr = true;
                    }
                    // sqlText is assigned only when the organisation has a non-empty INN, and the
                    // two parameters are added under the same condition. The query text and its
                    // parameters therefore always appear together.
                    string sqlText = null;
                    // A plain ADO.NET connection, separate from the XPO session, reads the stored
                    // schedule. The session is used only for the objects built from that data.
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(
                            SOLRILIAGlobal.oApp.AppParam.conStringSql);
                    // The INN is compared with "" by ordinal string equality, so an INN made only
                    // of spaces still counts as present and is sent to the query.
                    if (oOrg.INN != "")
                    {
                        // TOP 1 ordered by vNum descending returns only the latest version for the
                        // org's INN and year, so the loop below runs at most once.
                        sqlText = "SELECT TOP 1 xml FROM PlanGraf WHERE inn=@inn and year=@year ORDER BY vNum DESC";
                    }
                    // The connection is opened before the command is built. The using (conn)
                    // statement below closes it once the row loop has finished.
                    conn.Open();
                    // command1 runs on conn. With the TOP 1 query it returns at most one row,
                    // holding a single column.
                    System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqlText, conn);
                    if (sqlText != null)
                    {
                        // AddWithValue binds the INN under the @inn name used in the query text,
                        // typed from the .NET string.
                        command1.Parameters.AddWithValue("@inn", oOrg.INN);
                        // The year is passed as text, taken from the application's work date
                        // rather than the clock.
                        command1.Parameters.AddWithValue("@year", SOLRILIAGlobal.oApp.WorkDate.Year.ToString());
                    }
                    // The query runs once here. The while loop then consumes its rows, and column
                    // 0 of each row is the xml value.
                    System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();
                    // Both using statements cover only the while loop. The reader and then the
                    // connection are disposed as soon as the last row is handled, before the
                    // filter refresh is queued and the session is disconnected.
                    using (conn)
                    using (reader1)
                    while (reader1.Read())
                    {
                        // A row whose xml column is null shows a message and is skipped, and the
                        // completion message still follows.
                        byte[] b1 = reader1[0] as byte[];
                        // The as byte[] conversion turns a database NULL (DBNull) into null, and
                        // does the same for any non-binary value, so both cases take this branch.
                        if (b1 == null)
                        {
                            // The message tells the user that no schedule was found for the
                            // organisation. The loop then continues, and with TOP 1 there is no
                            // further row, so control goes straight to the filter refresh and the
                            // completion message.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Не найден план-график для данной организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            continue;
                        }
                        // The bytes are first parsed as a generic XML document. Malformed XML
                        // therefore throws here, before the typed read, and reaches the catch with
                        // the parser's message.
                        XmlDocument xDoc1 = new XmlDocument();
                        // With XmlResolver set to null, Load does not fetch external resources
                        // that the document refers to, such as an external DTD.
                        xDoc1.XmlResolver = null;
                        // The StreamReader decodes the bytes as UTF-8, and a byte-order mark at
                        // the start is recognised and skipped.
                        xDoc1.Load(new StreamReader(new MemoryStream(b1), Encoding.UTF8));

                        // e2 holds the whole deserialized export document. Only its Items array is
                        // read afterwards.
                        export e2;
                        // The stored bytes are deserialized as UTF-8 into the export type.
                        System.Xml.Serialization.XmlSerializer xmlSer1 = new System.Xml.Serialization.XmlSerializer(typeof(export));
                        // A new MemoryStream over the same bytes is needed here, because the
                        // stream behind the XmlDocument load has already been read to its end.
                        StreamReader sr1 = new StreamReader(new MemoryStream(b1), Encoding.UTF8);
                        // The cast to export matches the type the serializer was built for.
                        e2 = (export)xmlSer1.Deserialize(sr1);
                        // plan stays null unless the first item is a tender plan. In that case the
                        // rest of this row's processing is skipped and no message is shown.
                        zfcs_tenderPlanType plan = null;
                        // Only the first item is handled, and only when it is a
                        // zfcs_tenderPlanType. Anything else is passed over without a message.
                        if (e2.Items.Length != 0 && e2.Items[0].GetType() == typeof(zfcs_tenderPlanType))
                        {
                            // The exact-type check on the line above guarantees that this cast
                            // succeeds.
                            plan = (zfcs_tenderPlanType)e2.Items[0];
                            if (plan != null)
                            {
                                // pl_id is kept as a long while the header is read. It is narrowed
                                // to int only when a new schedule row is created.
                                long pl_id = -1;
                                // pl_num stays empty when commonInfo or its planNumber is missing.
                                // The empty string then takes part in the schedule-row lookup key
                                // and is stored in num_site.
                                string pl_num = "";
                                // pl_year drives every year-keyed lookup below. It is passed as
                                // text for the fin_god and year fields of purchases, schedule rows
                                // and confirmation records, and as an int for status and finance
                                // rows.
                                int pl_year = 0;
                                // pl_vers ends up as num_izm on each schedule row handled by this
                                // import.
                                int pl_vers = 0;
                                // pl_reason becomes the description of every schedule row touched
                                // by the import. It is null when the plan's description is null.
                                string pl_reason = "";
                                // The confirm date defaults to the current time and is replaced
                                // when commonInfo is present.
                                DateTime pl_date = DateTime.Now;
                                // flCreateNextPlanZ is set only by a yes to the first question. It
                                // is then checked once per position, after that position's
                                // purchase has been saved.
                                bool flCreateNextPlanZ = false;

                                // Contact data is read only when the XML carries a responsible
                                // contact block.
                                if (plan.responsibleContactInfo != null)
                                {
                                    // Contact data is copied only while the org's surname field is
                                    // empty, so a filled-in contact is not overwritten here.
                                    // Optional fields are copied only when present.
                                    if (oOrg.IspolF == string.Empty)
                                    {
                                        // Inside this branch the surname and first name are copied
                                        // without a null check, so a missing lastName leaves
                                        // IspolF null. The empty-surname test then no longer
                                        // matches on later imports.
                                        oOrg.IspolF = plan.responsibleContactInfo.lastName;
                                        oOrg.IspolI = plan.responsibleContactInfo.firstName;
                                        if (plan.responsibleContactInfo.middleName != null) oOrg.IspolO = plan.responsibleContactInfo.middleName;
                                        if (plan.responsibleContactInfo.phone != null) oOrg.IspolTel = plan.responsibleContactInfo.phone;
                                        if (plan.responsibleContactInfo.fax != null) oOrg.IspolFax = plan.responsibleContactInfo.fax;
                                        if (plan.responsibleContactInfo.email != null) oOrg.IspolMail = plan.responsibleContactInfo.email;
                                        // The organisation is saved here, before the first
                                        // position is touched.
                                        oOrg.Save();
                                    }
                                }

                                // Without commonInfo, the plan keeps id -1, an empty number, year
                                // 0 and the current time as its confirm date.
                                if (plan.commonInfo != null)
                                {
                                    // A zero id is treated as absent and leaves -1.
                                    if (plan.commonInfo.id != 0) pl_id = plan.commonInfo.id;
                                    // A null planNumber keeps pl_num as "" instead of null, so the
                                    // lookups and num_site below never receive null from it.
                                    if (plan.commonInfo.planNumber != null) pl_num = plan.commonInfo.planNumber;
                                    // The year is taken as it is. For a plan year N, every
                                    // year-relative rule below (N + 1 for the next-year plan, N +
                                    // 2 for pl_2god) is counted from this value.
                                    pl_year = plan.commonInfo.year;
                                    pl_reason = plan.commonInfo.description;
                                    // pl_date is compared below with the stored confirmation date.
                                    // Only a change in this value rewrites that record.
                                    pl_date = plan.commonInfo.confirmDate;
                                    pl_vers = plan.commonInfo.versionNumber;
                                }

                                // The next-year plan is offered only when the org has no
                                // set_PlanZak for pl_year + 1, with fin_god compared as text. Both
                                // questions are asked at most once per import, before any position
                                // is processed.
                                if (session.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==?", oOrg, (pl_year + 1).ToString())) == null)
                                {
                                    // The question is shown on whichever thread runs this method.
                                    // The import waits for both answers before reading any
                                    // position.
                                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Создать план закупок на следующий финансовый год?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The second question is asked only after a yes to the
                                        // first one, so union mode never applies without next-year
                                        // creation.
                                        flCreateNextPlanZ = true;
                                        // The answer is kept in flUnion. It decides below whether
                                        // next-year purchases are grouped by ОКПД prefix or mapped
                                        // one to one.
                                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Объединить объекты закупок по ОКПД?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            flUnion = true;
                                    }
                                }

                                // The progress notice and the positions loop run only when the
                                // plan lists positions. Without them, control moves straight to
                                // the final-position totals.
                                if ((plan.providedPurchases != null) && (plan.providedPurchases.positions != null))
                                {
                                    // ImportData1 is queued to the form's thread before the
                                    // positions are read and runs independently of this loop.
                                    this.BeginInvoke(new MethodInvoker(ImportData1));

                                    // positions is walked by index. Its length is also the total
                                    // shown in the progress text.
                                    zfcs_tenderPlanPositionType[] positions = plan.providedPurchases.positions;
                                    // iCreNumPZ numbers the next-year purchases created during
                                    // this import, starting at 1 ("0001"). It is local, so every
                                    // import starts again from 1.
                                    int iCreNumPZ = 1;
                                    // There is one confirmation-date record per org, year and
                                    // "План-график". It is rewritten, with user and time, only
                                    // when the confirm date has changed, so importing the same
                                    // version again leaves it untouched.
                                    set_confirmDate oConfirm = session.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?",
                                        oOrg, "План-график", pl_year.ToString()), false);
                                    // The confirmation record is handled before the first position
                                    // is processed.
                                    if (oConfirm == null)
                                    {
                                        // A new confirmation record stores pl_date, the year as
                                        // text, the creation time and the session's current user.
                                        oConfirm = new set_confirmDate(session);
                                        oConfirm.g_id = System.Guid.NewGuid().ToString();
                                        oConfirm.org = oOrg;
                                        oConfirm.date = pl_date;
                                        oConfirm.year = pl_year.ToString();
                                        oConfirm.type_doc = "План-график";
                                        oConfirm.dateCreate = DateTime.Now;
                                        oConfirm.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                        oConfirm.Save();
                                    }
                                    else
                                    {
                                        // DateTime inequality compares ticks, so any change in the
                                        // confirm date, including one only in the time of day,
                                        // counts as a change.
                                        if (oConfirm.date != pl_date)
                                        {
                                            // Only the date, the timestamp and the user are
                                            // refreshed. The org, year and type_doc that keyed the
                                            // lookup stay as they are.
                                            oConfirm.date = pl_date;
                                            oConfirm.dateCreate = DateTime.Now;
                                            oConfirm.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                            oConfirm.Save();
                                        }
                                    }
                                    // mi1 stays null until the end of the first position, where
                                    // the single progress delegate is created.
                                    MethodInvoker mi1 = null;
                                    // Positions are handled in file order. Each one updates its
                                    // purchase, schedule row, codes and objects, then the
                                    // next-year purchase when requested.
                                    for (int i = 0; i < positions.Length; i++)
                                    {
                                        // pos is the position being imported. Its commonInfo is
                                        // dereferenced at once, so every position is expected to
                                        // carry one.
                                        zfcs_tenderPlanPositionType pos = positions[i];
                                        // pos_num_site holds the order number and pos_number the
                                        // position number. Both start as "", so an absent value
                                        // reaches the lookups and the padding below as an empty
                                        // string rather than null.
                                        string pos_num_site = "";
                                        string pos_number = "";
                                        if (pos.commonInfo.positionNumber != null) pos_number = pos.commonInfo.positionNumber;
                                        if (pos.commonInfo.orderNumber != null) pos_num_site = pos.commonInfo.orderNumber;

                                        // Both variables are set by the end of the find-or-create
                                        // branch below. Every later step of the position writes
                                        // through them.
                                        set_Zakupka oZak = null;
                                        set_idZak oIdZak = null;
                                        // A schedule row is matched by org, year, plan number and
                                        // position number. A schedule republished under a new plan
                                        // number therefore gets new set_PlanGrafikZak rows.
                                        set_PlanGrafikZak oPlanGrafikZak = session.FindObject<set_PlanGrafikZak>(
                                            CriteriaOperator.Parse("org==? and fin_god==? and num_site==? and zakupka.code.numberPosSite==?",
                                            oOrg, pl_year.ToString(), pl_num, pos_number), false);
                                        // When the schedule row is found, its purchase and id come
                                        // with it. The purchase links, id_site, num_site and
                                        // fin_god keep the values from the earlier import.
                                        if (oPlanGrafikZak != null)
                                        {
                                            // The found row's purchase is used as it is. Its code
                                            // supplies oIdZak, whose budget parts are reassigned
                                            // further down.
                                            oZak = oPlanGrafikZak.zakupka;
                                            oIdZak = oZak.code;
                                        }
                                        else
                                        {
                                            // A new schedule row gets a fresh GUID in g_id and the
                                            // import time as its date. Its plan fields are filled
                                            // at the end of this branch.
                                            oPlanGrafikZak = new set_PlanGrafikZak(session);
                                            oPlanGrafikZak.g_id = System.Guid.NewGuid().ToString();
                                            oPlanGrafikZak.org = oOrg;
                                            oPlanGrafikZak.date = DateTime.Now;
                                            // The purchase itself is matched only by org, year and
                                            // position number. An existing purchase is therefore
                                            // relinked to the new schedule row rather than
                                            // duplicated.
                                            oZak = session.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.numberPosSite==?",
                                                oOrg, pl_year.ToString(), pos_number), false);
                                            // When no purchase carries this position number for
                                            // the organisation and year, a new purchase and id are
                                            // built. The id's numbers are then derived from the
                                            // position.
                                            if (oZak == null)
                                            {
                                                // The purchase's g_id is a fresh GUID string, and
                                                // its date is the moment of import.
                                                oZak = new set_Zakupka(session);
                                                oZak.g_id = System.Guid.NewGuid().ToString();
                                                oZak.org = oOrg;
                                                oZak.date = DateTime.Now;
                                                // The id record is created together with the
                                                // purchase and linked through oZak.code. Both are
                                                // saved only after the position is complete.
                                                oIdZak = new set_idZak(session);
                                                oIdZak.g_id = System.Guid.NewGuid().ToString();
                                                oIdZak.org = oOrg;
                                                oZak.code = oIdZak;
                                                // fin_god is set only on a new purchase. A reused
                                                // purchase already matched pl_year in its lookup, so
                                                // it keeps the same value.
                                                oZak.fin_god = pl_year.ToString();
                                                // number_zak is the order number padded to four
                                                // digits, so "7" gives "0007". Without an order
                                                // number, characters 25–27 of the position number
                                                // are read as an integer and padded, so "…012" gives
                                                // "0012". That path needs a position number of at
                                                // least 27 characters.
                                                if (pos_num_site != "")
                                                    oIdZak.number_zak = pos_num_site.PadLeft(4, '0');
                                                else
                                                    oIdZak.number_zak = (Convert.ToInt32(pos_number.Substring(24, 3))).ToString().PadLeft(4, '0');
                                                // numberPosSite stores the full position number,
                                                // which the lookups above match on the next import.
                                                oIdZak.numberPosSite = pos_number;
                                                // numberPG keeps three characters from position 25
                                                // of a long position number, or the whole number
                                                // when it is 24 characters or shorter.
                                                if (pos_number.Length > 24)
                                                    oIdZak.numberPG = pos_number.Substring(24, 3);
                                                else
                                                    oIdZak.numberPG = pos_number;
                                                // Purchases that come from the schedule carry "0000"
                                                // as their ПЗ number.
                                                oIdZak.numberPZ = "0000";
                                            }
                                            else
                                                oIdZak = oZak.code;
                                            // The row and the purchase are linked on both sides,
                                            // whether the purchase was found or created.
                                            oPlanGrafikZak.zakupka = oZak;
                                            // The purchase and the schedule row point at each
                                            // other, and fl_planGrafikZak marks the purchase as
                                            // part of the schedule.
                                            oZak.planGrafikZak = oPlanGrafikZak;
                                            oZak.fl_planGrafikZak = true;
                                            // The plan id is narrowed to int, and Convert.ToInt32
                                            // throws for values outside the int range. A plan
                                            // without an id stores -1.
                                            oPlanGrafikZak.id_site = Convert.ToInt32(pl_id);
                                            // num_site takes the plan number. Together with the
                                            // position number, it lets the next import of the same
                                            // plan number find this row again.
                                            oPlanGrafikZak.num_site = pl_num;
                                            // The year is stored as text, for example "2017" for
                                            // pl_year 2017, which is the form the lookup above
                                            // compares.
                                            oPlanGrafikZak.fin_god = pl_year.ToString();
                                        }
                                        // Status records are maintained only when flPersonUpr is
                                        // set.
                                        if (flPersonUpr)
                                        {
                                            // Only the record flagged fl_last counts as current,
                                            // and this code clears the old flag before saving a
                                            // new one. The block runs for every position, but
                                            // after the first position the status is already
                                            // approved and nothing changes.
                                            set_StatusDoc oSD = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                                "План-график", Convert.ToInt32(pl_year), oOrg), false);
                                            // When the organisation has no current schedule status
                                            // for the year, a fresh record is created already
                                            // approved.
                                            if (oSD == null)
                                            {
                                                // The new status record gets a GUID and carries the
                                                // year as an int.
                                                oSD = new set_StatusDoc(session);
                                                oSD.g_id = System.Guid.NewGuid().ToString();
                                                // god is stored as an int, matching the int value
                                                // used in the lookup criteria.
                                                oSD.god = Convert.ToInt32(pl_year);
                                                oSD.status = "Утверждён";
                                                oSD.date_update = DateTime.Now;
                                                oSD.comment = "";
                                                oSD.org = oOrg;
                                                oSD.type_doc = "План-график";
                                                oSD.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                // fl_last marks this record as the one that the
                                                // lookup above returns on later positions and
                                                // imports.
                                                oSD.fl_last = true;
                                                oSD.Save();
                                            }
                                            else
                                            {
                                                // An approved current status is left untouched. Only
                                                // other statuses are moved to "Утверждён".
                                                if (oSD.status != "Утверждён")
                                                {
                                                    // A status that is not yet "Утверждён" is handled by
                                                    // day. If it was last changed today, it is updated
                                                    // in place. Otherwise it is closed by clearing
                                                    // fl_last and followed by a new approved record, so
                                                    // one history entry is kept per day. Days are
                                                    // compared as short date strings in the current
                                                    // culture.
                                                    if (oSD.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                                    {
                                                        // The new record takes god from the old one and gets
                                                        // an empty comment, the current user and the present
                                                        // time.
                                                        set_StatusDoc oSDNew = new set_StatusDoc(session);
                                                        oSDNew.g_id = System.Guid.NewGuid().ToString();
                                                        // Copying god from the old record keeps both entries
                                                        // of the history in the same year.
                                                        oSDNew.god = oSD.god;
                                                        oSDNew.status = "Утверждён";
                                                        oSDNew.date_update = DateTime.Now;
                                                        oSDNew.comment = "";
                                                        oSDNew.org = oOrg;
                                                        oSDNew.type_doc = "План-график";
                                                        oSDNew.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                        oSDNew.fl_last = true;
                                                        // The old record is saved with fl_last cleared
                                                        // before the new one is saved.
                                                        oSD.fl_last = false;
                                                        oSD.Save();
                                                        oSDNew.Save();
                                                    }
                                                    else
                                                    {
                                                        // Same-day update: the record keeps its fl_last
                                                        // flag, and only its status, timestamp, comment and
                                                        // user change.
                                                        oSD.status = "Утверждён";
                                                        oSD.date_update = DateTime.Now;
                                                        oSD.comment = "";
                                                        oSD.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                        oSD.Save();
                                                    }
                                                }
                                            }
                                        }

                                        // The description and version number are overwritten on
                                        // every import, so the row shows the latest published
                                        // version.
                                        oPlanGrafikZak.description = pl_reason;
                                        oPlanGrafikZak.num_izm = pl_vers;

                                        // The purchase name is replaced only when the XML supplies
                                        // a subject name. Otherwise the earlier name stays.
                                        if (pos.commonInfo.contractSubjectName != null) oZak.name = pos.commonInfo.contractSubjectName;

                                        //summa
                                        double dd1 = 0;
                                        // Amounts arrive as text with '.' as the decimal
                                        // separator. The text is first read under the invariant
                                        // culture, so "1500.50" reads as 1500.5 whatever the
                                        // machine's culture. If that read fails, the text is
                                        // converted under the current culture, and an exception
                                        // there ends the whole import in the catch below.
                                        if (!double.TryParse(pos.commonInfo.contractMaxPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd1)) oPlanGrafikZak.max_price = Convert.ToDouble(pos.commonInfo.contractMaxPrice);
                                        else oPlanGrafikZak.max_price = Convert.ToDouble(pos.commonInfo.contractMaxPrice, CultureInfo.InvariantCulture);
                                        // Legal act requisites follow the same rule: a missing
                                        // value keeps what is already stored on the row.
                                        if (pos.commonInfo.legalActRequisites != null) oPlanGrafikZak.legalActRequisites = pos.commonInfo.legalActRequisites;
                                        // The placing method is looked up by code, and an unknown
                                        // code sets type to null.
                                        oZak.type = session.FindObject<set_TypeZakupka>(CriteriaOperator.Parse("code==?", pos.commonInfo.placingWay.code));
                                        // positionModification is read only when present. When it
                                        // is absent, the change reason and its text from an
                                        // earlier import stay on the row.
                                        if (pos.commonInfo.positionModification != null)
                                        {
                                            // Only change reasons flagged pg are considered. An
                                            // unknown reason sets obosnovanie_spr to null.
                                            oPlanGrafikZak.obosnovanie_spr = session.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("code==? and pg",
                                                pos.commonInfo.positionModification.changeReason.id));
                                            // additionalInfo overwrites obosnovanie_izm only when
                                            // given, while the reason reference above is always
                                            // reassigned inside this branch.
                                            if (pos.commonInfo.positionModification.additionalInfo != null) oPlanGrafikZak.obosnovanie_izm = pos.commonInfo.positionModification.additionalInfo;
                                        }

                                        //Преференсы
                                        if (pos.purchaseConditions != null && pos.purchaseConditions.preferensesRequirement != null)
                                        {
                                            // Without a preferences list, the stored preference
                                            // text and the three percentages are kept. Only a
                                            // present list resets them.
                                            if (pos.purchaseConditions.preferensesRequirement.preferenses != null)
                                            {
                                                // The preference text and the three percentages are
                                                // reset before collecting, so a preference removed
                                                // from the schedule disappears on re-import. The
                                                // text is a list of set_Preferenses Oids, each
                                                // followed by ';', for example "12;15;".
                                                oPlanGrafikZak.preferenses = "";
                                                oPlanGrafikZak.proc_uis = 0;
                                                oPlanGrafikZak.proc_invalid = 0;
                                                oPlanGrafikZak.proc_155 = 0;
                                                //Сбор преференсов
                                                foreach (zfcs_preferenseType preferense in pos.purchaseConditions.preferensesRequirement.preferenses)
                                                {
                                                    // Each preference is looked up by its site id in
                                                    // set_Preferenses. An id with no record adds nothing
                                                    // to the Oid list, but can still fill one of the
                                                    // percentages below.
                                                    set_Preferenses oPref = null;
                                                    // Convert.ToInt32 is applied to the item for the
                                                    // lookup and again for each id test below. A value
                                                    // it cannot convert throws and ends the import.
                                                    oPref = session.FindObject<set_Preferenses>(CriteriaOperator.Parse("id_site==?", Convert.ToInt32(preferense.Item)));
                                                    // Each match appends its Oid and a ';'. With Oids 12
                                                    // and 15 the text becomes "12;15;", so a non-empty
                                                    // list always ends with a separator.
                                                    if (oPref != null) oPlanGrafikZak.preferenses += oPref.Oid.ToString() + ';';
                                                    // Three fixed site ids decide which percentage field
                                                    // receives prefValue. Other ids only go into the
                                                    // list.
                                                    if (Convert.ToInt32(preferense.Item) == 8361033) oPlanGrafikZak.proc_uis = preferense.prefValue;
                                                    // The three id tests are independent, so each
                                                    // preference fills at most one percentage. A
                                                    // repeated id keeps the last prefValue.
                                                    if (Convert.ToInt32(preferense.Item) == 8361032) oPlanGrafikZak.proc_invalid = preferense.prefValue;
                                                    // prefValue is assigned as it is; ids other than the
                                                    // three listed leave the percentages at the zero set
                                                    // above.
                                                    if (Convert.ToInt32(preferense.Item) == 8445051) oPlanGrafikZak.proc_155 = preferense.prefValue;
                                                }
                                            }
                                            // Requirements are read only when their list is
                                            // present. They do not reset the text, so they append
                                            // to whatever the preference loop built.
                                            if (pos.purchaseConditions.preferensesRequirement.requirements != null)
                                            {
                                                //Сбор требований
                                                foreach (zfcs_requirementType req in pos.purchaseConditions.preferensesRequirement.requirements)
                                                {
                                                    set_Preferenses oPref = null;
                                                    // Requirements are appended to the same Oid list as
                                                    // preferences.
                                                    oPref = session.FindObject<set_Preferenses>(CriteriaOperator.Parse("id_site==?", Convert.ToInt32(req.Item)));
                                                    // Requirement Oids follow the preference Oids in the
                                                    // same text, in XML order. Preferences 12 and 15
                                                    // with requirement 20 give "12;15;20;".
                                                    if (oPref != null) oPlanGrafikZak.preferenses += oPref.Oid.ToString() + ';';
                                                    //дополнительное требование
                                                    if (Convert.ToInt32(req.Item) == 8361978 && req.content != null) oPlanGrafikZak.dop_treb = req.content;
                                                }
                                            }
                                        }

                                        //КБК
                                        string KBK = "";
                                        // rzPr selects the layout used below to cut KBK into
                                        // parts. True means the 2016 layout (3 + 4 + 10 + 3
                                        // characters, no КОСГУ). False means the older layout,
                                        // with a seven-character article and a trailing КОСГУ. It
                                        // also decides whether objects are grouped by okpd2 or
                                        // okpd.
                                        bool rzPr = false;
                                        // Item carries the KBK forms and Item1 carries the КВР or
                                        // КОСГУ forms. Item1 is consulted only when Item is null.
                                        if (pos.commonInfo.Item != null)
                                        {
                                            // Types are compared exactly with GetType, so a
                                            // derived type would match none of these branches and
                                            // leave KBK empty.
                                            if (pos.commonInfo.Item.GetType() == typeof(zfcs_PositionKBKsYearsType))
                                            {
                                                // An empty KBK list leaves KBK as "", which sends
                                                // the position to the all-zero key further down. The
                                                // four totals are then kept from earlier.
                                                if (((zfcs_PositionKBKsYearsType)pos.commonInfo.Item).KBK.Length > 0)
                                                {
                                                    // Only the first code of the list is used for the
                                                    // purchase's budget parts and yearly totals; further
                                                    // codes are not read.
                                                    KBK = ((zfcs_PositionKBKsYearsType)pos.commonInfo.Item).KBK[0].code;
                                                    // The four totals are zeroed only once a code is
                                                    // present. A position whose code list is empty keeps
                                                    // the totals written by an earlier import.
                                                    oPlanGrafikZak.pl_fin_god = 0;
                                                    // The yearly totals restart from zero here, so only
                                                    // years present in the new list contribute.
                                                    oPlanGrafikZak.pl_1god = 0;
                                                    oPlanGrafikZak.pl_2god = 0;
                                                    oPlanGrafikZak.pl_posled = 0;
                                                    //Находим сумму выплат по годам
                                                    foreach (zfcs_PositionKBKsYearsTypeKBKYearsList kbk_years in ((zfcs_PositionKBKsYearsType)pos.commonInfo.Item).KBK[0].yearsList)
                                                    {
                                                        // Each year entry is read independently; one without
                                                        // an amount adds nothing to any total.
                                                        if (kbk_years.yearAmount != null)
                                                        {
                                                            double dd = 0;
                                                            // A null yearAmount leaves that year out. The text
                                                            // is read in the same two steps as the maximum
                                                            // price.
                                                            if (!double.TryParse(kbk_years.yearAmount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk_years.yearAmount);
                                                            // Amounts are spread by year relative to pl_year.
                                                            // pl_year goes to pl_fin_god, the next two years go
                                                            // to pl_1god and pl_2god, and all later years are
                                                            // summed into pl_posled. For pl_year N with amounts
                                                            // N:100, N+1:200, N+3:50 and N+4:25, the result is
                                                            // 100, 200, 0 and 75. A repeated year up to N+2
                                                            // keeps the last amount; repeats beyond N+2 add up.
                                                            if (kbk_years.year == pl_year) oPlanGrafikZak.pl_fin_god = dd;
                                                            // The four year tests are not chained with else, but
                                                            // their year ranges do not overlap, so each entry
                                                            // lands in exactly one total.
                                                            if (kbk_years.year == pl_year + 1) oPlanGrafikZak.pl_1god = dd;
                                                            if (kbk_years.year == pl_year + 2) oPlanGrafikZak.pl_2god = dd;
                                                            // Only years after pl_year + 2 accumulate. Earlier
                                                            // years, including any before pl_year, are dropped
                                                            // by all four tests.
                                                            if (kbk_years.year > pl_year + 2)
                                                                oPlanGrafikZak.pl_posled += dd;
                                                        }
                                                    }
                                                }
                                            }
                                            // GetType returns a single exact type, so at most one
                                            // of the four Item branches takes effect, even though
                                            // they are not chained with else.
                                            if (pos.commonInfo.Item.GetType() == typeof(zfcs_PositionKBK2016sYearsType))
                                            {
                                                // The KBK2016 forms and the КВР forms set rzPr. That
                                                // switches every Substring below, and the ОКПД
                                                // grouping, to the 2016 layout.
                                                rzPr = true;
                                                // rzPr is set before the list is checked, so an
                                                // empty KBK2016 list still leads to the 2016 layout
                                                // through the all-zero key.
                                                if (((zfcs_PositionKBK2016sYearsType)pos.commonInfo.Item).KBK2016.Length > 0)
                                                {
                                                    // A KBK2016 code such as "AAABBBBCCCCCCCCCCDDD"
                                                    // later splits into ГРБС "AAA", раздел "BBBB",
                                                    // article "CCCCCCCCCC" and КВР "DDD". The code must
                                                    // have at least 20 characters, or a Substring below
                                                    // throws.
                                                    KBK = ((zfcs_PositionKBK2016sYearsType)pos.commonInfo.Item).KBK2016[0].code;
                                                    oPlanGrafikZak.pl_fin_god = 0;
                                                    oPlanGrafikZak.pl_1god = 0;
                                                    oPlanGrafikZak.pl_2god = 0;
                                                    oPlanGrafikZak.pl_posled = 0;
                                                    //Находим сумму выплат по годам
                                                    foreach (zfcs_PositionKBK2016sYearsTypeKBK2016YearsList kbk_years in ((zfcs_PositionKBK2016sYearsType)pos.commonInfo.Item).KBK2016[0].yearsList)
                                                    {
                                                        if (kbk_years.yearAmount != null)
                                                        {
                                                            double dd = 0;
                                                            if (!double.TryParse(kbk_years.yearAmount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk_years.yearAmount);
                                                            if (kbk_years.year == pl_year) oPlanGrafikZak.pl_fin_god = dd;
                                                            if (kbk_years.year == pl_year + 1) oPlanGrafikZak.pl_1god = dd;
                                                            if (kbk_years.year == pl_year + 2) oPlanGrafikZak.pl_2god = dd;
                                                            if (kbk_years.year > pl_year + 2)
                                                                oPlanGrafikZak.pl_posled += dd;
                                                        }
                                                    }
                                                }
                                            }
                                            // The plain KBK form carries a single total per code
                                            // instead of a year list, and it leaves rzPr false.
                                            if (pos.commonInfo.Item.GetType() == typeof(zfcs_tenderPlanPositionKBKsType))
                                            {
                                                if (((zfcs_tenderPlanPositionKBKsType)pos.commonInfo.Item).KBK.Length > 0)
                                                {
                                                    // The code is read in the pre-2016 layout:
                                                    // "AAABBBBCCCCCCCDDDEEE" gives article "CCCCCCC",
                                                    // КВР "DDD" and КОСГУ "EEE".
                                                    KBK = ((zfcs_tenderPlanPositionKBKsType)pos.commonInfo.Item).KBK[0].code;
                                                    //summa
                                                    oPlanGrafikZak.pl_fin_god = 0;
                                                    oPlanGrafikZak.pl_1god = 0;
                                                    oPlanGrafikZak.pl_2god = 0;
                                                    oPlanGrafikZak.pl_posled = 0;
                                                    // When the first code has no amount, all four totals
                                                    // stay at the zeros set just above.
                                                    if (((zfcs_tenderPlanPositionKBKsType)pos.commonInfo.Item).KBK[0].amount != null)
                                                    {
                                                        double dd = 0;
                                                        if (!double.TryParse(((zfcs_tenderPlanPositionKBKsType)pos.commonInfo.Item).KBK[0].amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(((zfcs_tenderPlanPositionKBKsType)pos.commonInfo.Item).KBK[0].amount);
                                                        // This form has no breakdown by year, so the whole
                                                        // amount goes to pl_fin_god and the other three
                                                        // totals stay zero.
                                                        oPlanGrafikZak.pl_fin_god = dd;
                                                    }
                                                }
                                            }
                                            // Like the plain KBK form, this form has no year list.
                                            // It differs in switching the key to the 2016 layout.
                                            if (pos.commonInfo.Item.GetType() == typeof(zfcs_tenderPlanPositionKBK2016sType))
                                            {
                                                rzPr = true;
                                                // The list length is checked before the first code
                                                // is read, so an empty list leaves KBK as "".
                                                if (((zfcs_tenderPlanPositionKBK2016sType)pos.commonInfo.Item).KBK2016.Length > 0)
                                                {
                                                    KBK = ((zfcs_tenderPlanPositionKBK2016sType)pos.commonInfo.Item).KBK2016[0].code;
                                                    //summa
                                                    oPlanGrafikZak.pl_fin_god = 0;
                                                    oPlanGrafikZak.pl_1god = 0;
                                                    oPlanGrafikZak.pl_2god = 0;
                                                    oPlanGrafikZak.pl_posled = 0;
                                                    // A present amount fills pl_fin_god, and the other
                                                    // three totals remain zero.
                                                    if (((zfcs_tenderPlanPositionKBK2016sType)pos.commonInfo.Item).KBK2016[0].amount != null)
                                                    {
                                                        double dd = 0;
                                                        if (!double.TryParse(((zfcs_tenderPlanPositionKBK2016sType)pos.commonInfo.Item).KBK2016[0].amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(((zfcs_tenderPlanPositionKBK2016sType)pos.commonInfo.Item).KBK2016[0].amount);
                                                        oPlanGrafikZak.pl_fin_god = dd;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Item1, which holds the КВР or КОСГУ forms, is read
                                            // only when Item holds no KBK form.
                                            if (pos.commonInfo.Item1 != null)
                                            {
                                                // The КВР year-list form sets rzPr, so the padded
                                                // code is later read back as a КВР with zero ГРБС,
                                                // раздел and article.
                                                if (pos.commonInfo.Item1.GetType() == typeof(zfcs_PositionKVRsYearsType))
                                                {
                                                    rzPr = true;
                                                    // The КВР list is checked for entries before its
                                                    // first code is padded, so an empty list leaves KBK
                                                    // as "".
                                                    if (((zfcs_PositionKVRsYearsType)pos.commonInfo.Item1).KVR.Length > 0)
                                                    {
                                                        // The КВР code is left-padded to twenty characters
                                                        // so that it lands at the end of the key. With rzPr
                                                        // set, Substring(17, 3) reads it back. For "244" the
                                                        // key is seventeen zeros followed by "244".
                                                        KBK = ((zfcs_PositionKVRsYearsType)pos.commonInfo.Item1).KVR[0].code.PadLeft(20, '0');
                                                        oPlanGrafikZak.pl_fin_god = 0;
                                                        oPlanGrafikZak.pl_1god = 0;
                                                        oPlanGrafikZak.pl_2god = 0;
                                                        oPlanGrafikZak.pl_posled = 0;
                                                        //Находим сумму выплат по годам
                                                        foreach (zfcs_PositionKVRsYearsTypeKVRYearsList kbk_years in ((zfcs_PositionKVRsYearsType)pos.commonInfo.Item1).KVR[0].yearsList)
                                                        {
                                                            // Year entries without an amount are skipped,
                                                            // exactly as in the KBK year lists.
                                                            if (kbk_years.yearAmount != null)
                                                            {
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk_years.yearAmount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk_years.yearAmount);
                                                                if (kbk_years.year == pl_year) oPlanGrafikZak.pl_fin_god = dd;
                                                                if (kbk_years.year == pl_year + 1) oPlanGrafikZak.pl_1god = dd;
                                                                if (kbk_years.year == pl_year + 2) oPlanGrafikZak.pl_2god = dd;
                                                                if (kbk_years.year > pl_year + 2)
                                                                    oPlanGrafikZak.pl_posled += dd;
                                                            }
                                                        }
                                                    }
                                                }
                                                // For the КОСГУ year-list form, a code "XYZ" becomes
                                                // seventeen zeros followed by "XYZ". In the pre-2016
                                                // layout that gives article "0000000", КВР "000" and
                                                // КОСГУ "XYZ".
                                                if (pos.commonInfo.Item1.GetType() == typeof(zfcs_PositionKOSGUsYearsType))
                                                {
                                                    // As with the other lists, only the first КОСГУ
                                                    // entry feeds the key and the totals.
                                                    if (((zfcs_PositionKOSGUsYearsType)pos.commonInfo.Item1).KOSGU.Length > 0)
                                                    {
                                                        // The КОСГУ code is padded to twenty characters like
                                                        // the КВР code, but rzPr stays false, so this key is
                                                        // cut in the pre-2016 layout.
                                                        KBK = ((zfcs_PositionKOSGUsYearsType)pos.commonInfo.Item1).KOSGU[0].code.PadLeft(20, '0');
                                                        oPlanGrafikZak.pl_fin_god = 0;
                                                        oPlanGrafikZak.pl_1god = 0;
                                                        oPlanGrafikZak.pl_2god = 0;
                                                        oPlanGrafikZak.pl_posled = 0;
                                                        //Находим сумму выплат по годам
                                                        foreach (zfcs_PositionKOSGUsYearsTypeKOSGUYearsList kbk_years in ((zfcs_PositionKOSGUsYearsType)pos.commonInfo.Item1).KOSGU[0].yearsList)
                                                        {
                                                            if (kbk_years.yearAmount != null)
                                                            {
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk_years.yearAmount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk_years.yearAmount);
                                                                if (kbk_years.year == pl_year) oPlanGrafikZak.pl_fin_god = dd;
                                                                if (kbk_years.year == pl_year + 1) oPlanGrafikZak.pl_1god = dd;
                                                                if (kbk_years.year == pl_year + 2) oPlanGrafikZak.pl_2god = dd;
                                                                if (kbk_years.year > pl_year + 2)
                                                                    oPlanGrafikZak.pl_posled += dd;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The single-total КВР form works like its year-list
                                                // counterpart but puts its whole amount into
                                                // pl_fin_god.
                                                if (pos.commonInfo.Item1.GetType() == typeof(zfcs_tenderPlanPositionKVRsType))
                                                {
                                                    rzPr = true;
                                                    // rzPr is already true at this point, so an empty
                                                    // КВР list still gets the 2016 layout.
                                                    if (((zfcs_tenderPlanPositionKVRsType)pos.commonInfo.Item1).KVR.Length > 0)
                                                    {
                                                        KBK = ((zfcs_tenderPlanPositionKVRsType)pos.commonInfo.Item1).KVR[0].code.PadLeft(20, '0');
                                                        //summa
                                                        oPlanGrafikZak.pl_fin_god = 0;
                                                        oPlanGrafikZak.pl_1god = 0;
                                                        oPlanGrafikZak.pl_2god = 0;
                                                        oPlanGrafikZak.pl_posled = 0;
                                                        // A missing amount leaves the four totals at zero.
                                                        if (((zfcs_tenderPlanPositionKVRsType)pos.commonInfo.Item1).KVR[0].amount != null)
                                                        {
                                                            double dd = 0;
                                                            if (!double.TryParse(((zfcs_tenderPlanPositionKVRsType)pos.commonInfo.Item1).KVR[0].amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(((zfcs_tenderPlanPositionKVRsType)pos.commonInfo.Item1).KVR[0].amount);
                                                            oPlanGrafikZak.pl_fin_god = dd;
                                                        }
                                                    }
                                                }
                                                // The single-total КОСГУ form keeps rzPr false, like
                                                // its year-list counterpart.
                                                if (pos.commonInfo.Item1.GetType() == typeof(zfcs_tenderPlanPositionKOSGUsType))
                                                {
                                                    // An empty КОСГУ list leaves KBK as "", so the
                                                    // position then takes the all-zero key with rzPr
                                                    // forced on.
                                                    if (((zfcs_tenderPlanPositionKOSGUsType)pos.commonInfo.Item1).KOSGU.Length > 0)
                                                    {
                                                        KBK = ((zfcs_tenderPlanPositionKOSGUsType)pos.commonInfo.Item1).KOSGU[0].code.PadLeft(20, '0');
                                                        //summa
                                                        oPlanGrafikZak.pl_fin_god = 0;
                                                        oPlanGrafikZak.pl_1god = 0;
                                                        oPlanGrafikZak.pl_2god = 0;
                                                        oPlanGrafikZak.pl_posled = 0;
                                                        // The amount goes to pl_fin_god as a single sum.
                                                        if (((zfcs_tenderPlanPositionKOSGUsType)pos.commonInfo.Item1).KOSGU[0].amount != null)
                                                        {
                                                            double dd = 0;
                                                            if (!double.TryParse(((zfcs_tenderPlanPositionKOSGUsType)pos.commonInfo.Item1).KOSGU[0].amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(((zfcs_tenderPlanPositionKOSGUsType)pos.commonInfo.Item1).KOSGU[0].amount);
                                                            oPlanGrafikZak.pl_fin_god = dd;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (KBK == "")
                                        {
                                            // A position with no budget code at all gets a key of
                                            // twenty zeros, read in the 2016 layout. Every part
                                            // then resolves to an all-zero code ("000", "0000",
                                            // ten zeros, "000") and the Substring calls below stay
                                            // within range.
                                            KBK = KBK.PadLeft(20, '0');
                                            // An empty pre-2016 KBK or КОСГУ list therefore also
                                            // ends up read in the 2016 layout, because rzPr is
                                            // forced on here.
                                            rzPr = true;
                                        }
                                        // Each classifier part is looked up by code and created
                                        // when missing. New records are flagged fl_imp, use
                                        // ImageIndex 3 and have an open validity window, so codes
                                        // absent from the local dictionaries are added by the
                                        // import.
                                        set_GRBS oGRBS = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", KBK.Substring(0, 3)), false);
                                        // The classifier lookups are by code alone, not by
                                        // organisation. A ГРБС record created here is shared by
                                        // every organisation that uses the same code.
                                        if (oGRBS == null)
                                        {
                                            oGRBS = new set_GRBS(session);
                                            oGRBS.g_id = System.Guid.NewGuid().ToString();
                                            // The new record stores exactly the three characters
                                            // that were looked up.
                                            oGRBS.Kod = KBK.Substring(0, 3);
                                            oGRBS.fl_imp = true;
                                            oGRBS.ImageIndex = 3;
                                            // MinValue and MaxValue give the record an open
                                            // validity window. The КЦСР and КОСГУ records below
                                            // instead get windows that depend on the layout.
                                            oGRBS.begin_date = DateTime.MinValue;
                                            oGRBS.end_date = DateTime.MaxValue;
                                            oGRBS.Save();
                                        }
                                        // The purchase id now refers to the found or created ГРБС
                                        // record, replacing any earlier one.
                                        oIdZak.grbs = oGRBS;

                                        // The раздел is always the four characters at positions
                                        // 4–7, the same in both layouts.
                                        set_FKR oFKR = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", KBK.Substring(3, 4)), false);
                                        if (oFKR == null)
                                        {
                                            oFKR = new set_FKR(session);
                                            oFKR.g_id = System.Guid.NewGuid().ToString();
                                            // Like the ГРБС record, a new раздел record is marked
                                            // as imported and has an open window.
                                            oFKR.Kod = KBK.Substring(3, 4);
                                            oFKR.fl_imp = true;
                                            oFKR.ImageIndex = 3;
                                            oFKR.begin_date = DateTime.MinValue;
                                            oFKR.end_date = DateTime.MaxValue;
                                            oFKR.Save();
                                        }
                                        // The id's раздел is replaced on every import, like its
                                        // ГРБС.
                                        oIdZak.razd = oFKR;

                                        // kcsr_kod, begin_dt and end_dt start here and are set
                                        // together by the layout switch below. begin_dt and end_dt
                                        // begin as a fully open window, and then one bound is
                                        // narrowed.
                                        set_KCSR oKCSR = null;
                                        string kcsr_kod = "";
                                        DateTime begin_dt = DateTime.MinValue;
                                        DateTime end_dt = DateTime.MaxValue;
                                        if (rzPr)
                                        {
                                            // In the 2016 layout the article is ten characters at
                                            // positions 8–17 and its window opens at the start of
                                            // 2016. kcsr_kod is reused further down, first for the
                                            // КВР code and then for criteria text, so read it
                                            // fresh at each use.
                                            kcsr_kod = KBK.Substring(7, 10);
                                            // The 2016 window opens at the start of 2016 and keeps
                                            // MaxValue as its upper bound.
                                            begin_dt = new DateTime(2016, 1, 1);
                                        }
                                        else
                                        {
                                            // In the pre-2016 layout the article is seven
                                            // characters at positions 8–14 and its window closes
                                            // at the end of 2015.
                                            kcsr_kod = KBK.Substring(7, 7);
                                            // The pre-2016 window keeps MinValue as its lower
                                            // bound and closes at the end of 2015.
                                            end_dt = new DateTime(2015, 12, 31);
                                        }
                                        // A КЦСР record matches when its code is equal and its
                                        // validity window covers begin_dt..end_dt, with an empty
                                        // bound counting as open. The same code can therefore
                                        // exist once per layout, each with its own window.
                                        oKCSR = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (IsNullOrEmpty(begin_date) or begin_date<=?) and (IsNullOrEmpty(end_date) or end_date>=?)",
                                            kcsr_kod, begin_dt, end_dt), false);
                                        // The criteria require the stored window to contain the
                                        // whole requested range. A record with narrower bounds is
                                        // therefore not matched, and a new one is created beside
                                        // it.
                                        if (oKCSR == null)
                                        {
                                            oKCSR = new set_KCSR(session);
                                            oKCSR.g_id = System.Guid.NewGuid().ToString();
                                            // The new КЦСР record stores the seven- or
                                            // ten-character article exactly as cut from the key.
                                            oKCSR.Kod = kcsr_kod;
                                            oKCSR.fl_imp = true;
                                            oKCSR.ImageIndex = 3;
                                            // The record stores exactly the requested window, so a
                                            // later import in the same layout matches it.
                                            oKCSR.begin_date = begin_dt;
                                            oKCSR.end_date = end_dt;
                                            oKCSR.Save();
                                        }
                                        // The id's article follows the layout, so the same digits
                                        // can resolve to different КЦСР records in the two
                                        // layouts.
                                        oIdZak.csr = oKCSR;

                                        // The КВР is the three characters after the article:
                                        // positions 18–20 in the 2016 layout and 15–17 in the
                                        // older one.
                                        if (rzPr) kcsr_kod = KBK.Substring(17, 3);
                                        else kcsr_kod = KBK.Substring(14, 3);

                                        // The КВР record is looked up by code alone and created
                                        // with an open window, so both layouts share it.
                                        set_KVR oVR = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", kcsr_kod), false);
                                        if (oVR == null)
                                        {
                                            oVR = new set_KVR(session);
                                            oVR.g_id = System.Guid.NewGuid().ToString();
                                            // kcsr_kod holds the three-character КВР at this
                                            // point, not the article.
                                            oVR.Kod = kcsr_kod;
                                            oVR.fl_imp = true;
                                            oVR.ImageIndex = 3;
                                            oVR.begin_date = DateTime.MinValue;
                                            oVR.end_date = DateTime.MaxValue;
                                            oVR.Save();
                                        }
                                        // The КВР is assigned to the id whether it was found or
                                        // created.
                                        oIdZak.vr = oVR;

                                        // In the 2016 layout no КОСГУ is resolved, so the id's
                                        // kosgu is set to null.
                                        set_KOSGU oKOSGU = null;
                                        // КОСГУ is resolved only in the pre-2016 layout, from
                                        // positions 18–20.
                                        if (!rzPr)
                                        {
                                            // The КОСГУ is the last three characters of the
                                            // twenty-character key.
                                            oKOSGU = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", KBK.Substring(17, 3)));
                                            if (oKOSGU == null)
                                            {
                                                oKOSGU = new set_KOSGU(session);
                                                oKOSGU.g_id = System.Guid.NewGuid().ToString();
                                                oKOSGU.Kod = KBK.Substring(17, 3);
                                                oKOSGU.fl_imp = true;
                                                oKOSGU.ImageIndex = 3;
                                                oKOSGU.begin_date = DateTime.MinValue;
                                                // A new КОСГУ record inherits end_dt, so its window
                                                // closes with the pre-2016 layout.
                                                oKOSGU.end_date = end_dt;
                                                // The new КОСГУ record is saved before the id refers
                                                // to it.
                                                oKOSGU.Save();
                                            }
                                        }
                                        // In the 2016 layout this assignment stores null, which
                                        // clears any КОСГУ that an earlier import left on a reused
                                        // id.
                                        oIdZak.kosgu = oKOSGU;

                                        // vs lists the criteria parameters in placeholder order:
                                        // ГРБС, раздел, КЦСР, КВР, then КОСГУ in the older layout.
                                        object[] vs;
                                        // kcsr_kod is reused here as the criteria text. The number
                                        // of "?" placeholders must equal the length of vs. That is
                                        // five for the pre-2016 layout, and four once "kosgu==?"
                                        // is turned into IsNullOrEmpty(kosgu) for the 2016 layout.
                                        kcsr_kod = "ved==? and rasd==? and csr==? and vid==? and kosgu==?";
                                        if (rzPr)
                                        {
                                            // Replacing the placeholder, rather than passing null
                                            // as a value, makes the 2016-layout lookup match only
                                            // expense codes that have no КОСГУ part.
                                            kcsr_kod = kcsr_kod.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                                            // Four values match the four placeholders left after
                                            // the КОСГУ test becomes IsNullOrEmpty.
                                            vs = new object[] { oGRBS, oFKR, oKCSR, oVR };
                                        }
                                        else vs = new object[] { oGRBS, oFKR, oKCSR, oVR, oKOSGU };
                                        // The expense code is the combination of all parts. When
                                        // no combination matches, a new one is created with the
                                        // same validity window as its article.
                                        set_KodRas oKodRas = session.FindObject<set_KodRas>(CriteriaOperator.Parse(kcsr_kod, vs), false);
                                        // A new expense code reuses the classifier records
                                        // resolved above. oKodRas is used again later for the
                                        // next-year payment links.
                                        if (oKodRas == null)
                                        {
                                            // The new combination is marked as imported with
                                            // ImageIndex 3, like the individual classifier
                                            // records.
                                            oKodRas = new set_KodRas(session);
                                            oKodRas.g_id = System.Guid.NewGuid().ToString();
                                            oKodRas.begin_date = begin_dt;
                                            oKodRas.end_date = end_dt;
                                            oKodRas.fl_imp = true;
                                            oKodRas.ImageIndex = 3;
                                            oKodRas.ved = oGRBS;
                                            oKodRas.rasd = oFKR;
                                            oKodRas.csr = oKCSR;
                                            oKodRas.vid = oVR;
                                            // In the 2016 layout oKOSGU is null, so the
                                            // combination stored here has no КОСГУ and matches the
                                            // IsNullOrEmpty lookup on the next import.
                                            oKodRas.kosgu = oKOSGU;
                                            oKodRas.Save();
                                        }

                                        // Only the first ОКВЭД entry is read. Setting one
                                        // classifier clears the other, so the id never refers to
                                        // both.
                                        if (pos.commonInfo.OKVEDs != null)
                                        {
                                            // Items and ItemsElementName are parallel arrays.
                                            // ItemsElementName[0] says which classifier Items[0]
                                            // belongs to.
                                            if (pos.commonInfo.OKVEDs.Items != null)
                                            {
                                                // An ОКВЭД2 code with no matching record sets okved2
                                                // to null and still clears okved.
                                                if (pos.commonInfo.OKVEDs.ItemsElementName[0] == ItemsChoiceType13.OKVED2)
                                                {
                                                    oIdZak.okved2 = session.FindObject<set_Okved2>(CriteriaOperator.Parse("Kod==?", pos.commonInfo.OKVEDs.Items[0].code), false);
                                                    // Clearing okved keeps the id from holding both
                                                    // classifiers after a switch from ОКВЭД to ОКВЭД2.
                                                    oIdZak.okved = null;
                                                }
                                                else if (pos.commonInfo.OKVEDs.ItemsElementName[0] == ItemsChoiceType13.OKVED)
                                                {
                                                    oIdZak.okved = session.FindObject<set_Okved>(CriteriaOperator.Parse("Kod==?", pos.commonInfo.OKVEDs.Items[0].code), false);
                                                    // Clearing okved2 likewise keeps the older
                                                    // classifier as the only one set.
                                                    oIdZak.okved2 = null;
                                                }
                                            }
                                        }
                                        // Without purchaseConditions, the row keeps its stages,
                                        // period and months from earlier imports.
                                        if (pos.purchaseConditions != null)
                                        {
                                            // Without a purchase graph, only the preference and
                                            // requirement data is taken from the conditions.
                                            if (pos.purchaseConditions.purchaseGraph != null)
                                            {
                                                // The stage text is copied as given, including null.
                                                oPlanGrafikZak.sroki = pos.purchaseConditions.purchaseGraph.contractExecutionStages;
                                                set_PeriodZak oPeriodZak = null;
                                                // periodicity is trimmed in every comparison and
                                                // again when a new period is created, so the XML
                                                // must supply it.
                                                string periodicity = pos.purchaseConditions.purchaseGraph.periodicity;
                                                // The periodicity is matched against the org's own
                                                // periods and the shared ones (empty Org), ignoring
                                                // case and surrounding spaces. The first match wins.
                                                foreach (set_PeriodZak oPeriod in new XPCollection<set_PeriodZak>(session,
                                                    CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", oOrg)))
                                                {
                                                    // Trim and ToUpper make " Monthly " and "MONTHLY"
                                                    // equal. ToUpper uses the current culture.
                                                    if (oPeriod.name.Trim().ToUpper() == periodicity.Trim().ToUpper())
                                                    {
                                                        oPeriodZak = oPeriod;
                                                        break;
                                                    }
                                                }
                                                // An unknown periodicity becomes a new period owned
                                                // by this org, with its text trimmed.
                                                if (oPeriodZak == null)
                                                {
                                                    // A new period gets a fresh GUID and belongs only to
                                                    // this organisation.
                                                    oPeriodZak = new set_PeriodZak(session);
                                                    oPeriodZak.g_id = System.Guid.NewGuid().ToString();
                                                    // The trimmed text is stored, so later imports
                                                    // compare against it without the surrounding spaces.
                                                    oPeriodZak.name = periodicity.Trim();
                                                    oPeriodZak.Org = oOrg;
                                                    // Periods created by the import carry an empty site
                                                    // id.
                                                    oPeriodZak.id_site = "";
                                                    oPeriodZak.Save();
                                                }
                                                // The row links to the found or new period, and
                                                // next-year plan entries copy this link.
                                                oPlanGrafikZak.period = oPeriodZak;
                                                //Месяца и года
                                                oPlanGrafikZak.srok_isp_kont_god = pos.purchaseConditions.purchaseGraph.contractExecutionTerm.year.ToString();
                                                // Month numbers 1–12 become Russian month names, so
                                                // 3 gives "Март". Any other value leaves the stored
                                                // month unchanged.
                                                switch (pos.purchaseConditions.purchaseGraph.contractExecutionTerm.month.ToString())
                                                {
                                                    // The switch matches the month's text form, so the
                                                    // value has to print as 1 to 12 without a leading
                                                    // zero.
                                                    case "1":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Январь";
                                                        break;
                                                    case "2":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Февраль";
                                                        break;
                                                    case "3":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Март";
                                                        break;
                                                    case "4":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Апрель";
                                                        break;
                                                    case "5":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Май";
                                                        break;
                                                    case "6":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Июнь";
                                                        break;
                                                    case "7":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Июль";
                                                        break;
                                                    case "8":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Август";
                                                        break;
                                                    case "9":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Сентябрь";
                                                        break;
                                                    case "10":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Октябрь";
                                                        break;
                                                    case "11":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Ноябрь";
                                                        break;
                                                    case "12":
                                                        oPlanGrafikZak.srok_isp_kont_mes = "Декабрь";
                                                        break;
                                                }

                                                // The placing year is stored as text, like the
                                                // execution year above.
                                                oPlanGrafikZak.srok_nach_zak_god = pos.purchaseConditions.purchaseGraph.purchasePlacingTerm.year.ToString();
                                                // The placing month is converted the same way, and
                                                // other values leave the stored month unchanged.
                                                switch (pos.purchaseConditions.purchaseGraph.purchasePlacingTerm.month.ToString())
                                                {
                                                    // A placing month outside 1–12 leaves
                                                    // srok_nach_zak_mes untouched, so an earlier value
                                                    // survives.
                                                    case "1":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Январь";
                                                        break;
                                                    case "2":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Февраль";
                                                        break;
                                                    case "3":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Март";
                                                        break;
                                                    case "4":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Апрель";
                                                        break;
                                                    case "5":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Май";
                                                        break;
                                                    case "6":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Июнь";
                                                        break;
                                                    case "7":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Июль";
                                                        break;
                                                    case "8":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Август";
                                                        break;
                                                    case "9":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Сентябрь";
                                                        break;
                                                    case "10":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Октябрь";
                                                        break;
                                                    case "11":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Ноябрь";
                                                        break;
                                                    case "12":
                                                        oPlanGrafikZak.srok_nach_zak_mes = "Декабрь";
                                                        break;
                                                }
                                            }
                                        }

                                        // products is read without a null check, so every position
                                        // is expected to carry a products array.
                                        zfcs_tenderPlanPositionTypeProduct[] products = pos.products;
                                        // Products are handled in order. Each one resolves a
                                        // nomenclature record and then updates or creates one
                                        // purchase object.
                                        for (int j = 0; j < products.Length; j++)
                                        {
                                            zfcs_tenderPlanPositionTypeProduct p = products[j];
                                            set_Nomenklatura oNom = null;
                                            set_Okei oOkei = null;
                                            // A product without an ОКЕИ block is handled like one
                                            // with an unknown code: oOkei stays null.
                                            if (p.OKEI != null)
                                            {
                                                // The ОКЕИ unit is looked up by code alone, and a
                                                // missing record leaves oOkei null.
                                                oOkei = session.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", p.OKEI.code), false);
                                            }
                                            // ss_where1 is edited below when no unit is known. Its
                                            // placeholders must stay in the same order as the
                                            // values in oo_where1.
                                            string ss_where1 = "org==? and name==? and okei==?";
                                            object[] oo_where1 = null;

                                            // Names are trimmed, and the two entity sequences are
                                            // replaced by the characters listed, so the same
                                            // product text always gives the same lookup key.
                                            string strName = p.name.Trim();
                                            //Замена HTML-тегов
                                            strName = strName.Replace("&quot;", "\"");
                                            // Only these two sequences are replaced. Any other
                                            // entity sequence stays in the name as written and
                                            // becomes part of the key.
                                            strName = strName.Replace("&#xB9;", "№");

                                            // Without a known ОКЕИ unit, the lookup asks for a
                                            // record with no unit. The placeholder is replaced,
                                            // and the parameter array loses its third value to
                                            // keep the counts equal.
                                            if (oOkei == null)
                                            {
                                                ss_where1 = ss_where1.Replace("okei==?", "IsNullOrEmpty(okei)");
                                                // Two values match the two placeholders that remain
                                                // after the unit test is rewritten.
                                                oo_where1 = new object[] { oOrg, strName };
                                            }
                                            else
                                                oo_where1 = new object[] { oOrg, strName, oOkei };
                                            // Nomenclature records belong to the organisation,
                                            // unlike the shared classifier records above.
                                            oNom = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse(ss_where1, oo_where1), false);
                                            if (oNom == null)
                                            {
                                                // A new nomenclature record takes the cleaned name,
                                                // so later imports of the same text find it.
                                                oNom = new set_Nomenklatura(session);
                                                oNom.g_id = System.Guid.NewGuid().ToString();
                                                oNom.org = oOrg;
                                                oNom.name = strName;
                                                // A unit is stored only when one was found;
                                                // otherwise the new record stays without a unit and
                                                // matches the same lookup next time.
                                                if (oOkei != null) oNom.okei = oOkei;
                                                // The record is saved before an object refers to it.
                                                oNom.Save();
                                            }

                                            // Either reference can stay null. The object match
                                            // below compares both, and two nulls count as equal.
                                            set_Okpd2 oOKPD2 = null;
                                            set_Okpd oOKPD = null;
                                            // Exactly one of oOKPD2 and oOKPD is looked up, chosen
                                            // by the element name; the other stays null. A code
                                            // that is not found leaves both null.
                                            if (p.ItemElementName == ItemChoiceType35.OKPD2)
                                            {
                                                // p.Item is read for both classifiers, so every
                                                // product is expected to carry one.
                                                oOKPD2 = session.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", p.Item.code), false);
                                            }
                                            else
                                            {
                                                // Any element name other than OKPD2 is treated as
                                                // the older ОКПД.
                                                oOKPD = session.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", p.Item.code), false);
                                            }

                                            set_ObjZakupka oObjZ = null;
                                            // createC records whether oObjZ is new. Only new
                                            // objects are added to oZak.Objects after saving.
                                            bool createC = true;
                                            // An object is reused when the name and both ОКПД
                                            // references match. The classifier not in use is null
                                            // on both sides, and null equals null. Existing
                                            // objects are updated in place, and new ones are added
                                            // after saving.
                                            foreach (set_ObjZakupka oObj in oZak.Objects)
                                                if (oObj.obj.name == oNom.name && oObj.okpd2 == oOKPD2 && oObj.okpd == oOKPD)
                                                {
                                                    oObjZ = oObj;
                                                    createC = false;
                                                    break;
                                                }
                                            // When no existing object matches, a new one is built
                                            // for this organisation and dated now.
                                            if (oObjZ == null)
                                            {
                                                oObjZ = new set_ObjZakupka(session);
                                                oObjZ.g_id = System.Guid.NewGuid().ToString();
                                                oObjZ.org = oOrg;
                                                oObjZ.date = DateTime.Now;
                                                oObjZ.obj = oNom;
                                                oObjZ.okpd2 = oOKPD2;
                                                oObjZ.okpd = oOKPD;
                                            }
                                            // minTreb is overwritten from the product on every
                                            // import, for new and reused objects alike.
                                            oObjZ.minTreb = p.minRequirement;
                                            dd1 = 0;
                                            if (!double.TryParse(p.sumMax, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd1)) dd1 = Convert.ToDouble(p.sumMax);
                                            oObjZ.sumMax = dd1;
                                            // The undefined-quantity flag is copied from the
                                            // product every time.
                                            oObjZ.quantityUndefined = p.quantityUndefined;
                                            dd1 = 0;
                                            // A missing quantity is stored as zero.
                                            if (p.quantity != null)
                                                if (!double.TryParse(p.quantity, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd1)) dd1 = Convert.ToDouble(p.quantity);
                                            oObjZ.quantity = dd1;
                                            // col_tek starts at zero and takes quantityCurrentYear
                                            // when given. If that leaves it at zero, it falls back
                                            // to the total quantity. Quantity 10 with no
                                            // current-year value gives 10, a current-year value of
                                            // 4 gives 4, and a current-year value of 0 gives 10.
                                            oObjZ.col_tek = 0;

                                            // quantityCurrentYear is updated only when the XML
                                            // gives it, so an older value can stay on a reused
                                            // object.
                                            if (p.quantityCurrentYear != null)
                                            {
                                                dd1 = 0;
                                                // The current-year quantity is read in the same two
                                                // steps as the other numbers.
                                                if (!double.TryParse(p.quantityCurrentYear, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd1)) dd1 = Convert.ToDouble(p.quantityCurrentYear);
                                                oObjZ.quantityCurrentYear = dd1;
                                                oObjZ.col_tek = oObjZ.quantityCurrentYear;
                                            }
                                            if (oObjZ.col_tek == 0 && oObjZ.quantity != 0) oObjZ.col_tek = oObjZ.quantity;

                                            // price is reset first, so a price dropped from a
                                            // newer schedule version does not survive from an
                                            // earlier import.
                                            oObjZ.price = 0;
                                            // A product without a price keeps the 0 written just
                                            // above.
                                            if (p.price != null)
                                            {
                                                dd1 = 0;
                                                if (!double.TryParse(p.price, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd1)) dd1 = Convert.ToDouble(p.price);
                                                oObjZ.price = dd1;
                                            }
                                            // fl_zak is set on every object that the import
                                            // touches.
                                            oObjZ.fl_zak = true;
                                            // The object is saved before it joins the purchase's
                                            // collection.
                                            oObjZ.Save();
                                            // Only objects created in this pass are added to the
                                            // purchase's collection.
                                            if (createC) oZak.Objects.Add(oObjZ);
                                        }

                                        //Перенос объектов закупок
                                        if (rzPr)
                                        {
                                            // The purchase's ОКПД2 becomes the five-character
                                            // prefix shared by all its objects' ОКПД2 codes,
                                            // skipping objects without an ОКПД2; codes
                                            // of five characters or fewer are compared whole.
                                            // "11.22.33" and "11.22.44" give "11.22". Adding
                                            // "55.66.77" gives "0000".
                                            string spOkpd2 = "";
                                            // clOk stays true until two objects disagree. An empty
                                            // collection, or one with no ОКПД2 codes, leaves
                                            // spOkpd2 as "".
                                            bool clOk = true;
                                            foreach (set_ObjZakupka oObj in oZak.Objects)
                                            {
                                                // Objects without an ОКПД2 reference take no part in
                                                // the prefix check.
                                                if (oObj.okpd2 == null) continue;
                                                if (spOkpd2 == "")
                                                {
                                                    // The first coded object sets the prefix. For
                                                    // "11.22.33" that is "11.22".
                                                    if (oObj.okpd2.Kod.Length > 5) spOkpd2 = oObj.okpd2.Kod.Substring(0, 5);
                                                    else spOkpd2 = oObj.okpd2.Kod;
                                                }
                                                else
                                                {
                                                    // Later codes longer than five characters are
                                                    // compared by their first five characters only.
                                                    if (oObj.okpd2.Kod.Length > 5)
                                                    {
                                                        if (oObj.okpd2.Kod.Substring(0, 5) != spOkpd2)
                                                        {
                                                            // One disagreement is enough; the loop stops and the
                                                            // purchase gets the "0000" code.
                                                            clOk = false;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (oObj.okpd2.Kod != spOkpd2)
                                                        {
                                                            clOk = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // When the objects disagree, the purchase is pointed
                                            // at the ОКПД2 record with code "0000". If no such
                                            // record exists, FindObject returns null and the field
                                            // is cleared.
                                            if (!clOk)
                                            {
                                                oZak.code.okpd2 = session.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"));
                                            }
                                            else
                                            {
                                                oZak.code.okpd2 = session.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", spOkpd2));
                                            }
                                        }
                                        else
                                        {
                                            // The same prefix rule applies to the older ОКПД
                                            // classifier, used when rzPr is false.
                                            string spOkpd = "";
                                            // The same check for the older classifier reads okpd
                                            // on every object.
                                            bool clOk = true;
                                            foreach (set_ObjZakupka oObj in oZak.Objects)
                                            {
                                                if (spOkpd == "")
                                                {
                                                    // The first object sets the prefix, cut to five
                                                    // characters in the same way.
                                                    if (oObj.okpd.Kod.Length > 5) spOkpd = oObj.okpd.Kod.Substring(0, 5);
                                                    else spOkpd = oObj.okpd.Kod;
                                                }
                                                else
                                                {
                                                    if (oObj.okpd.Kod.Length > 5)
                                                    {
                                                        if (oObj.okpd.Kod.Substring(0, 5) != spOkpd)
                                                        {
                                                            clOk = false;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (oObj.okpd.Kod != spOkpd)
                                                        {
                                                            clOk = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // The ОКПД record chosen here replaces whatever the
                                            // purchase's id held before.
                                            if (!clOk)
                                            {
                                                // When the objects disagree, the older ОКПД is also
                                                // pointed at code "0000".
                                                oZak.code.okpd = session.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", "0000"));
                                            }
                                            else
                                            {
                                                // When the objects agree, the id points at the ОКПД
                                                // record whose code equals the common prefix.
                                                oZak.code.okpd = session.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", spOkpd));
                                            }
                                        }

                                        // The id is saved first, then the purchase and the
                                        // schedule row.
                                        oIdZak.Save();
                                        // The id, the purchase and the schedule row are saved only
                                        // after their objects and codes are set.
                                        oZak.Save();
                                        // The schedule row is saved last, after its totals,
                                        // periods and links are set.
                                        oPlanGrafikZak.Save();

                                        //Объединение
                                        if (flCreateNextPlanZ)
                                        {
                                            // When flUnion is not set, the one-to-one branch
                                            // further down runs instead.
                                            if (flUnion)
                                            {
                                                // Union mode collects the distinct five-character
                                                // ОКПД prefixes of this purchase's objects, keeping
                                                // shorter codes whole. Each prefix becomes one
                                                // next-year purchase, so "11.22.33" and "11.22.44"
                                                // fall under one purchase "11.22".
                                                List<string> okpds = new List<string>();
                                                // In the 2016 layout, objects without ОКПД2 are
                                                // skipped. In the older layout, every object
                                                // contributes its ОКПД prefix.
                                                foreach (set_ObjZakupka oObjZ in oZak.Objects)
                                                {
                                                    if (rzPr)
                                                    {
                                                        // An object without ОКПД2 joins no prefix, so union
                                                        // mode does not copy it into any next-year purchase.
                                                        if (oObjZ.okpd2 == null) continue;
                                                        string s_1 = "";
                                                        // Codes shorter than five characters are kept whole,
                                                        // so "11.2" stays "11.2".
                                                        if (oObjZ.okpd2.Kod.Length < 5) s_1 = oObjZ.okpd2.Kod;
                                                        else s_1 = oObjZ.okpd2.Kod.Substring(0, 5);
                                                        // IndexOf keeps the list free of duplicates and in
                                                        // first-seen order, which is the order in which
                                                        // next-year purchases are handled.
                                                        if (okpds.IndexOf(s_1) < 0) okpds.Add(s_1);
                                                    }
                                                    else
                                                    {
                                                        // The older-layout prefix is built in the same way
                                                        // from okpd.
                                                        string s_1 = "";
                                                        if (oObjZ.okpd.Kod.Length < 5) s_1 = oObjZ.okpd.Kod;
                                                        else s_1 = oObjZ.okpd.Kod.Substring(0, 5);
                                                        if (okpds.IndexOf(s_1) < 0) okpds.Add(s_1);
                                                    }
                                                }
                                                // Each distinct prefix is handled once, either
                                                // creating a next-year purchase or extending an
                                                // existing one.
                                                foreach (string s_1 in okpds)
                                                {
                                                    // nZ, nIZ and nPZ are reset for every prefix.
                                                    set_Zakupka nZ = null;
                                                    set_idZak nIZ = null;
                                                    set_PlanZak nPZ = null;
                                                    // An existing next-year purchase whose own ОКПД code
                                                    // equals the prefix is reused. Objects from several
                                                    // schedule positions therefore accumulate in one
                                                    // purchase.
                                                    if (rzPr)
                                                        nZ = session.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.okpd2.Kod==?",
                                                            oOrg, (Convert.ToInt32(pl_year) + 1).ToString(), s_1), false);
                                                    else
                                                        nZ = session.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.okpd.Kod==?",
                                                            oOrg, (Convert.ToInt32(pl_year) + 1).ToString(), s_1), false);
                                                    // If no purchase exists for this prefix yet, the
                                                    // plan entry, the purchase and its id are created
                                                    // together and linked both ways.
                                                    if (nZ == null)
                                                    {
                                                        //Создание закупки
                                                        nPZ = new set_PlanZak(session);
                                                        // The plan entry starts with a zero change number,
                                                        // zero funding columns and empty text fields.
                                                        nPZ.g_id = System.Guid.NewGuid().ToString();
                                                        nPZ.org = oOrg;
                                                        nPZ.date = DateTime.Now;
                                                        // Stages and period come from the schedule row, so
                                                        // the next-year entry starts with the same timing.
                                                        nPZ.sroki = oPlanGrafikZak.sroki;
                                                        nPZ.period = oPlanGrafikZak.period;
                                                        nPZ.num_izm = 0;
                                                        // fin_god is pl_year + 1 as text. A plan without
                                                        // commonInfo has pl_year 0, which gives "1".
                                                        nPZ.fin_god = (pl_year + 1).ToString();
                                                        nPZ.fin_obes_1god = 0;
                                                        nPZ.fin_obes_2god = 0;
                                                        nPZ.fin_obes_posled = 0;
                                                        nPZ.fin_obes_tek = 0;
                                                        // Both flags start false on a new entry.
                                                        nPZ.fl_dop_info = false;
                                                        nPZ.fl_ob_obs = false;
                                                        nPZ.merop = "";
                                                        nPZ.obosnovanie_izm = "";
                                                        nPZ.pl_god_razm = 0;
                                                        nPZ.rez_merop = "";

                                                        // The "В разработке" status is created only when the
                                                        // org has no next-year plan status at all. An
                                                        // existing one is left alone, whatever its status.
                                                        if (flPersonUpr)
                                                        {
                                                            // This lookup has no fl_last test, so any next-year
                                                            // plan status for the organisation, current or not,
                                                            // prevents a new one.
                                                            set_StatusDoc oSD = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==?",
                                                            "План закупок", pl_year + 1, oOrg), false);
                                                            // A new next-year status starts as "В разработке"
                                                            // and is marked current.
                                                            if (oSD == null)
                                                            {
                                                                oSD = new set_StatusDoc(session);
                                                                oSD.g_id = System.Guid.NewGuid().ToString();
                                                                oSD.god = pl_year + 1;
                                                                oSD.status = "В разработке";
                                                                oSD.date_update = DateTime.Now;
                                                                oSD.comment = "";
                                                                oSD.org = oOrg;
                                                                oSD.type_doc = "План закупок";
                                                                oSD.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                                oSD.fl_last = true;
                                                                oSD.Save();
                                                            }
                                                        }

                                                        // The purchase and its id are created together, and
                                                        // the id gets no numberPosSite.
                                                        nZ = new set_Zakupka(session);
                                                        nZ.g_id = System.Guid.NewGuid().ToString();
                                                        nZ.org = oOrg;
                                                        nZ.date = DateTime.Now;
                                                        // The new id belongs to the same organisation and is
                                                        // linked through nZ.code.
                                                        nIZ = new set_idZak(session);
                                                        nIZ.g_id = System.Guid.NewGuid().ToString();
                                                        nIZ.org = oOrg;
                                                        nZ.code = nIZ;
                                                        nPZ.zakupka = nZ;
                                                        // fl_planZak and planZak mark the purchase as part
                                                        // of the plan, the counterpart of fl_planGrafikZak
                                                        // for schedule purchases.
                                                        nZ.fl_planZak = true;
                                                        nZ.planZak = nPZ;
                                                        // The placing method is copied from the schedule
                                                        // purchase.
                                                        nZ.type = oZak.type;
                                                        // The purchase takes its year from the plan entry,
                                                        // so both carry pl_year + 1 as text.
                                                        nZ.fin_god = nPZ.fin_god;
                                                        // The ОКВЭД references are copied as they stand, so
                                                        // at most one of them is set.
                                                        nIZ.okved2 = oIdZak.okved2;
                                                        nIZ.okved = oIdZak.okved;
                                                        // Next-year purchases start with zero ПЗ and ПГ
                                                        // numbers. number_zak comes from iCreNumPZ, which is
                                                        // then advanced, so the first purchase created is
                                                        // "0001".
                                                        nIZ.numberPZ = "0000";
                                                        nIZ.numberPG = "000";
                                                        nIZ.number_zak = iCreNumPZ.ToString().PadLeft(4, '0'); iCreNumPZ++;
                                                        // Budget-code parts are copied by reference from the
                                                        // schedule purchase, so both years point at the same
                                                        // classifier records.
                                                        nIZ.grbs = oIdZak.grbs;
                                                        // The раздел, article, КВР and КОСГУ follow the ГРБС
                                                        // in pointing at the schedule purchase's records.
                                                        nIZ.razd = oIdZak.razd;
                                                        nIZ.csr = oIdZak.csr;
                                                        nIZ.vr = oIdZak.vr;
                                                        nIZ.kosgu = oIdZak.kosgu;
                                                        if (rzPr)
                                                        {
                                                            nIZ.okpd2 = session.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", s_1), false);
                                                            // The purchase is named after the ОКПД record for
                                                            // the prefix, so a record with that code must exist.
                                                            nZ.name = nIZ.okpd2.Name;
                                                        }
                                                        else
                                                        {
                                                            nIZ.okpd = session.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", s_1), false);
                                                            nZ.name = nIZ.okpd.Name;
                                                        }
                                                        // All objects of the schedule purchase are scanned
                                                        // again, and those under the prefix become new
                                                        // objects of the next-year purchase.
                                                        foreach (set_ObjZakupka oObjZ in oZak.Objects)
                                                        {
                                                            // ff1 decides, for each object, whether it belongs
                                                            // under the current prefix.
                                                            bool ff1 = false;
                                                            if (rzPr)
                                                            {
                                                                // Only objects whose ОКПД code starts with the
                                                                // prefix are copied into this purchase.
                                                                if (oObjZ.okpd2 != null && oObjZ.okpd2.Kod.IndexOf(s_1) == 0) ff1 = true;
                                                            }
                                                            else
                                                            {
                                                                if (oObjZ.okpd.Kod.IndexOf(s_1) == 0) ff1 = true;
                                                            }
                                                            if (ff1)
                                                            {
                                                                // Each copy is a separate object with its own GUID,
                                                                // so the two years can be edited independently.
                                                                set_ObjZakupka objZak = new set_ObjZakupka(session);
                                                                objZak.g_id = System.Guid.NewGuid().ToString();
                                                                objZak.org = oOrg;
                                                                objZak.date = DateTime.Now;
                                                                objZak.fl_zak = true;
                                                                // The copy is moved one year forward: col_tek takes
                                                                // the source's col_1god, col_1god takes its
                                                                // col_2god, and col_2god takes its col_posled. A
                                                                // source with 5, 3 and 2 in those columns gives 5, 3
                                                                // and 2 starting from the current year, and
                                                                // col_posled stays unset.
                                                                objZak.col_tek = oObjZ.col_1god;
                                                                objZak.col_1god = oObjZ.col_2god;
                                                                objZak.col_2god = oObjZ.col_posled;
                                                                // minTreb, the nomenclature link, the
                                                                // undefined-quantity flag, sumMax and price are
                                                                // copied unchanged.
                                                                objZak.minTreb = oObjZ.minTreb;
                                                                objZak.obj = oObjZ.obj;
                                                                objZak.quantityUndefined = oObjZ.quantityUndefined;
                                                                objZak.sumMax = oObjZ.sumMax;
                                                                objZak.price = oObjZ.price;
                                                                // quantityCurrentYear follows the shifted
                                                                // current-year quantity.
                                                                objZak.quantityCurrentYear = objZak.col_tek;
                                                                // Both ОКПД references are copied, so the copy
                                                                // matches its source in later merges.
                                                                objZak.okpd2 = oObjZ.okpd2;
                                                                objZak.okpd = oObjZ.okpd;
                                                                // The copy is saved before it joins nZ.Objects.
                                                                objZak.Save();
                                                                nZ.Objects.Add(objZak);
                                                            }
                                                        }
                                                        // The plan entry, the purchase and the id are saved
                                                        // only after all objects are attached.
                                                        nPZ.Save();
                                                        // The purchase is saved after the plan entry that
                                                        // points at it.
                                                        nZ.Save();
                                                        // The id is saved last.
                                                        nIZ.Save();
                                                    }
                                                    else
                                                    {
                                                        // A next-year purchase found without a plan entry
                                                        // gets one, so it appears in the next year's plan.
                                                        if (nZ.planZak == null)
                                                        {
                                                            // The late plan entry gets the same defaults as a
                                                            // freshly created one.
                                                            nPZ = new set_PlanZak(session);
                                                            nPZ.g_id = System.Guid.NewGuid().ToString();
                                                            nPZ.org = oOrg;
                                                            nPZ.date = DateTime.Now;

                                                            // The next-year status check works the same way here
                                                            // as in the creation branch.
                                                            if (flPersonUpr)
                                                            {
                                                                set_StatusDoc oSD = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==?",
                                                                "План закупок", pl_year + 1, oOrg), false);
                                                                if (oSD == null)
                                                                {
                                                                    oSD = new set_StatusDoc(session);
                                                                    oSD.g_id = System.Guid.NewGuid().ToString();
                                                                    oSD.god = pl_year + 1;
                                                                    oSD.status = "В разработке";
                                                                    oSD.date_update = DateTime.Now;
                                                                    oSD.comment = "";
                                                                    oSD.org = oOrg;
                                                                    oSD.type_doc = "План закупок";
                                                                    oSD.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                                    oSD.fl_last = true;
                                                                    oSD.Save();
                                                                }
                                                            }

                                                            // Stages and period are copied from the current
                                                            // schedule row, that is, from the first position
                                                            // that reaches this purchase without a plan entry.
                                                            nPZ.sroki = oPlanGrafikZak.sroki;
                                                            nPZ.period = oPlanGrafikZak.period;
                                                            nPZ.num_izm = 0;
                                                            nPZ.fin_god = (pl_year + 1).ToString();
                                                            nPZ.fin_obes_1god = 0;
                                                            nPZ.fin_obes_2god = 0;
                                                            nPZ.fin_obes_posled = 0;
                                                            nPZ.fin_obes_tek = 0;
                                                            nPZ.fl_dop_info = false;
                                                            nPZ.fl_ob_obs = false;
                                                            nPZ.merop = "";
                                                            nPZ.obosnovanie_izm = "";
                                                            nPZ.pl_god_razm = 0;
                                                            nPZ.rez_merop = "";
                                                            // Linking both ways matches the creation branch
                                                            // above.
                                                            nPZ.zakupka = nZ;
                                                            nZ.fl_planZak = true;
                                                            nZ.planZak = nPZ;
                                                            // Here the purchase is saved before the plan entry,
                                                            // the reverse of the creation branch.
                                                            nZ.Save();
                                                            nPZ.Save();
                                                        }

                                                        // Every object under the prefix is either merged
                                                        // into or added to the existing next-year purchase.
                                                        foreach (set_ObjZakupka oObjZ in oZak.Objects)
                                                        {
                                                            bool ff1 = false;
                                                            if (rzPr)
                                                            {
                                                                if (oObjZ.okpd2 != null && oObjZ.okpd2.Kod.IndexOf(s_1) == 0) ff1 = true;
                                                            }
                                                            else
                                                            {
                                                                if (oObjZ.okpd.Kod.IndexOf(s_1) == 0) ff1 = true;
                                                            }
                                                            if (ff1)
                                                            {
                                                                // new_0 stays true unless at least one target object
                                                                // matches.
                                                                bool new_0 = true;
                                                                // An object is merged into an existing one when both
                                                                // point at the same nomenclature record and the same
                                                                // ОКПД (ОКПД2 in the 2016 layout). Otherwise a new
                                                                // object is added.
                                                                foreach (set_ObjZakupka oObjZ1 in nZ.Objects)
                                                                {
                                                                    // Objects match by reference to the same
                                                                    // nomenclature record, not by name text.
                                                                    if (oObjZ1.obj == oObjZ.obj)
                                                                    {
                                                                        if ((rzPr && oObjZ1.okpd2 == oObjZ.okpd2) ||
                                                                            (!rzPr && oObjZ1.okpd == oObjZ.okpd))
                                                                        {
                                                                            new_0 = false;
                                                                            // sumMax is added whole; only the quantity columns
                                                                            // shift.
                                                                            oObjZ1.sumMax += oObjZ.sumMax;
                                                                            // Moving to the next year shifts quantities one
                                                                            // column left: the source's next-year quantity
                                                                            // becomes the current one, and so on. Merging adds
                                                                            // them, so an existing col_tek of 5 plus a source
                                                                            // col_1god of 2 gives 7.
                                                                            oObjZ1.quantityCurrentYear += oObjZ.col_1god;
                                                                            oObjZ1.col_tek += oObjZ.col_1god;
                                                                            oObjZ1.col_1god += oObjZ.col_2god;
                                                                            oObjZ1.col_2god += oObjZ.col_posled;
                                                                            // There is no break, so every target object that
                                                                            // matches is increased and saved.
                                                                            oObjZ1.Save();
                                                                        }
                                                                    }
                                                                }
                                                                // A source object with no match is copied as a new
                                                                // object.
                                                                if (new_0)
                                                                {
                                                                    set_ObjZakupka objZak = new set_ObjZakupka(session);
                                                                    objZak.g_id = System.Guid.NewGuid().ToString();
                                                                    objZak.org = oOrg;
                                                                    objZak.date = DateTime.Now;
                                                                    objZak.fl_zak = true;
                                                                    // A new merged-in object starts from the shifted
                                                                    // columns of its source, like a fresh copy.
                                                                    objZak.col_tek = oObjZ.col_1god;
                                                                    objZak.col_1god = oObjZ.col_2god;
                                                                    objZak.col_2god = oObjZ.col_posled;
                                                                    objZak.minTreb = oObjZ.minTreb;
                                                                    objZak.obj = oObjZ.obj;
                                                                    objZak.quantityUndefined = oObjZ.quantityUndefined;
                                                                    objZak.sumMax = oObjZ.sumMax;
                                                                    objZak.price = oObjZ.price;
                                                                    objZak.quantityCurrentYear = objZak.col_tek;
                                                                    objZak.okpd2 = oObjZ.okpd2;
                                                                    objZak.okpd = oObjZ.okpd;
                                                                    objZak.Save();
                                                                    // The object joins the purchase's collection after
                                                                    // it has been saved.
                                                                    nZ.Objects.Add(objZak);
                                                                    // The purchase is saved after each added object.
                                                                    nZ.Save();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without union, each schedule purchase maps to one
                                                // next-year purchase with the same ОКПД2.
                                                set_Zakupka nZ = null;
                                                set_idZak nIZ = null;
                                                set_PlanZak nPZ = null;
                                                // is_new_nZ stays true unless some candidate passes
                                                // the containment check below.
                                                bool is_new_nZ = true;
                                                // A candidate is reused only if every object of the
                                                // schedule purchase has an object with the same
                                                // ОКПД2 in it, and the first such candidate wins.
                                                // The comparison uses okpd2 whatever rzPr is.
                                                foreach (set_Zakupka nZ1 in new XPCollection<set_Zakupka>(session,
                                                    CriteriaOperator.Parse("code.okpd2==? and org==? and fin_god==?", oIdZak.okpd2, oOrg, (pl_year + 1).ToString()), new SortProperty[0]))
                                                {
                                                    // is_fl_nZ turns false at the first schedule object
                                                    // whose ОКПД2 has no match in the candidate. A
                                                    // schedule purchase with no objects passes every
                                                    // candidate.
                                                    bool is_fl_nZ = true;
                                                    foreach (set_ObjZakupka oObjZ1 in oZak.Objects)
                                                    {
                                                        bool is_objZak = false;
                                                        foreach (set_ObjZakupka oObjZ in nZ1.Objects)
                                                        {
                                                            // References are compared, so two objects with a
                                                            // null okpd2 count as matching.
                                                            if (oObjZ1.okpd2 == oObjZ.okpd2)
                                                            {
                                                                is_objZak = true;
                                                                break;
                                                            }
                                                        }
                                                        // One unmatched object is enough to reject the
                                                        // candidate and try the next one.
                                                        if (!is_objZak)
                                                        {
                                                            is_fl_nZ = false;
                                                            break;
                                                        }
                                                    }
                                                    // A candidate that passes receives no new objects.
                                                    // Only its expense-code link is added when it is
                                                    // missing.
                                                    if (is_fl_nZ)
                                                    {
                                                        is_new_nZ = false;
                                                        // nIZ takes the candidate's id so that it can be
                                                        // saved below.
                                                        nIZ = nZ1.code;
                                                        //Отбираем КБК
                                                        set_KbkPayments oKBKPayments = session.FindObject<set_KbkPayments>(CriteriaOperator.Parse("org==? and Zakupka==? and kbk==?",
                                                            oOrg, nZ1, oKodRas), false);
                                                        // One payment link per organisation, purchase and
                                                        // expense code is kept, and an existing link is left
                                                        // unchanged.
                                                        if (oKBKPayments == null)
                                                        {
                                                            set_KbkPayments payments = new set_KbkPayments(session);
                                                            payments.g_id = System.Guid.NewGuid().ToString();
                                                            payments.org = oOrg;
                                                            payments.kbk = oKodRas;
                                                            payments.Zakupka = nZ1;
                                                            payments.Save();
                                                            // The new link is also added to the purchase's KBKs
                                                            // collection.
                                                            nZ1.KBKs.Add(payments);
                                                        }
                                                        // The id and the candidate are saved even when no
                                                        // link was added.
                                                        nIZ.Save();
                                                        nZ1.Save();
                                                        // Only the first qualifying candidate is used.
                                                        break;
                                                    }
                                                }
                                                // If no candidate fits, a new next-year purchase is
                                                // created.
                                                if (is_new_nZ)
                                                {
                                                    nZ = null;
                                                    //Создание закупки
                                                    nPZ = new set_PlanZak(session);
                                                    // The new plan entry gets the same defaults as in
                                                    // union mode.
                                                    nPZ.g_id = System.Guid.NewGuid().ToString();
                                                    nPZ.org = oOrg;
                                                    nPZ.date = DateTime.Now;
                                                    nPZ.sroki = oPlanGrafikZak.sroki;
                                                    nPZ.period = oPlanGrafikZak.period;
                                                    nPZ.num_izm = 0;
                                                    nPZ.fin_god = (pl_year + 1).ToString();
                                                    nPZ.fin_obes_1god = 0;
                                                    nPZ.fin_obes_2god = 0;
                                                    nPZ.fin_obes_posled = 0;
                                                    nPZ.fin_obes_tek = 0;
                                                    nPZ.fl_dop_info = false;
                                                    nPZ.fl_ob_obs = false;
                                                    nPZ.merop = "";
                                                    nPZ.obosnovanie_izm = "";
                                                    nPZ.pl_god_razm = 0;
                                                    nPZ.rez_merop = "";
                                                    // The next-year status is created only when none
                                                    // exists for the organisation and year.
                                                    if (flPersonUpr)
                                                    {
                                                        set_StatusDoc oSD = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==?",
                                                        "План закупок", pl_year + 1, oOrg), false);
                                                        if (oSD == null)
                                                        {
                                                            oSD = new set_StatusDoc(session);
                                                            oSD.g_id = System.Guid.NewGuid().ToString();
                                                            oSD.god = pl_year + 1;
                                                            oSD.status = "В разработке";
                                                            oSD.date_update = DateTime.Now;
                                                            oSD.comment = "";
                                                            oSD.org = oOrg;
                                                            oSD.type_doc = "План закупок";
                                                            oSD.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                                            oSD.fl_last = true;
                                                            oSD.Save();
                                                        }
                                                    }
                                                    // A next-year purchase that already holds the
                                                    // current number is reused, together with its id,
                                                    // instead of creating a second purchase with that
                                                    // number.
                                                    nZ = session.FindObject<set_Zakupka>(
                                                           CriteriaOperator.Parse("fin_god==? and org==? and code.number_zak==?", nPZ.fin_god, oOrg, iCreNumPZ.ToString().PadLeft(4, '0')), false);
                                                    // When no purchase holds the number, a new purchase
                                                    // and id are created. Otherwise the existing
                                                    // purchase's id is reused and renumbered below.
                                                    if (nZ == null)
                                                    {
                                                        nZ = new set_Zakupka(session);
                                                        nZ.g_id = System.Guid.NewGuid().ToString();
                                                        nZ.org = oOrg;
                                                        nZ.date = DateTime.Now;
                                                        nIZ = new set_idZak(session);
                                                        nIZ.g_id = System.Guid.NewGuid().ToString();
                                                        nIZ.org = oOrg;
                                                    }
                                                    else nIZ = nZ.code;
                                                    // A reused purchase keeps its own id, which is
                                                    // reassigned here unchanged.
                                                    nZ.code = nIZ;
                                                    // The new plan entry replaces any earlier planZak
                                                    // link of a reused purchase.
                                                    nPZ.zakupka = nZ;
                                                    nZ.fl_planZak = true;
                                                    nZ.planZak = nPZ;
                                                    // The placing method is taken from the schedule
                                                    // purchase, as in union mode.
                                                    nZ.type = oZak.type;
                                                    nZ.fin_god = nPZ.fin_god;
                                                    // Both ОКВЭД references are copied so that the id
                                                    // matches the schedule purchase.
                                                    nIZ.okved2 = oIdZak.okved2;
                                                    nIZ.okved = oIdZak.okved;
                                                    // numberPG starts as "000" for next-year purchases
                                                    // in both modes.
                                                    nIZ.numberPG = "000";
                                                    nIZ.number_zak = iCreNumPZ.ToString().PadLeft(4, '0');
                                                    // In this branch numberPZ equals number_zak, whereas
                                                    // purchases built in union mode get "0000".
                                                    nIZ.numberPZ = nIZ.number_zak;

                                                    // The payment link uses the same expense-code
                                                    // combination that the schedule position resolved.
                                                    set_KbkPayments payments = new set_KbkPayments(session);
                                                    payments.g_id = System.Guid.NewGuid().ToString();
                                                    payments.org = oOrg;
                                                    payments.kbk = oKodRas;
                                                    payments.Zakupka = nZ;
                                                    payments.Save();
                                                    nZ.KBKs.Add(payments);
                                                    // Only the КВР part of the budget code is copied
                                                    // onto the id in this branch. ГРБС, раздел, КЦСР and
                                                    // КОСГУ are not set on it here.
                                                    nIZ.vr = oVR;

                                                    // Name and ОКПД references are copied from the
                                                    // schedule purchase.
                                                    nZ.name = oZak.name;
                                                    nIZ.okpd = oIdZak.okpd;
                                                    // Unlike union mode, no ОКПД filter applies here:
                                                    // every object of the schedule purchase is copied.
                                                    foreach (set_ObjZakupka oObjZ in oZak.Objects)
                                                    {
                                                        // Each copy is a new object with its own GUID and
                                                        // the import time.
                                                        set_ObjZakupka objZak = new set_ObjZakupka(session);
                                                        objZak.g_id = System.Guid.NewGuid().ToString();
                                                        objZak.org = oOrg;
                                                        objZak.date = DateTime.Now;
                                                        objZak.fl_zak = true;
                                                        // Quantities shift one year forward here in the same
                                                        // way as in union mode.
                                                        objZak.col_tek = oObjZ.col_1god;
                                                        objZak.col_1god = oObjZ.col_2god;
                                                        objZak.col_2god = oObjZ.col_posled;
                                                        objZak.minTreb = oObjZ.minTreb;
                                                        objZak.obj = oObjZ.obj;
                                                        objZak.quantityUndefined = oObjZ.quantityUndefined;
                                                        objZak.sumMax = oObjZ.sumMax;
                                                        objZak.price = oObjZ.price;
                                                        objZak.quantityCurrentYear = objZak.col_tek;
                                                        objZak.okpd2 = oObjZ.okpd2;
                                                        objZak.okpd = oObjZ.okpd;
                                                        objZak.Save();
                                                        nZ.Objects.Add(objZak);
                                                    }
                                                    // okpd2 is set on the id after the objects are
                                                    // copied. It is the same record the candidate search
                                                    // used.
                                                    nIZ.okpd2 = oIdZak.okpd2;
                                                    // The plan entry, the purchase and the id are saved
                                                    // in that order.
                                                    nPZ.Save();
                                                    nZ.Save();
                                                    nIZ.Save();
                                                    // The counter advances only when a purchase is
                                                    // created in this branch, so reused candidates take
                                                    // no number.
                                                    iCreNumPZ++;
                                                }
                                            }
                                        }
                                        // The delegate is built once and reused for every
                                        // position. It reads the loop variable i when the form's
                                        // thread runs it, not when it is queued, so the counter
                                        // shows whichever position the loop has reached by then.
                                        // For index 4 of 30 positions it shows "Загружается
                                        // позиция № 5 из 30".
                                        if (mi1 == null)
                                            mi1 = new MethodInvoker(delegate
                                            {
                                                // The text counts from one and takes its total from
                                                // the length of the full positions array.
                                                String sRow = "Загружается позиция № " + (i + 1).ToString() + " из " + plan.providedPurchases.positions.Length.ToString();
                                                // The waiting hint is appended only while
                                                // SOLRILIAGlobal.bl1 is above zero, and its value is
                                                // shown in seconds as it stands.
                                                if (SOLRILIAGlobal.bl1 > 0)
                                                    sRow += "  Ожидайте " + SOLRILIAGlobal.bl1.ToString() + " с.";
                                                // The text is handed to the main form, which shows
                                                // it as the status line.
                                                Program._mainForm.SetFormInfo(sRow);
                                            });
                                        // BeginInvoke only queues the status update and returns,
                                        // so this loop never waits for the form to repaint.
                                        BeginInvoke(mi1);
                                    }
                                }

                                // Final positions are processed after all positions, even when the
                                // plan has no positions. Each category block is independent and
                                // runs only when its element is present.
                                if ((plan.providedPurchases != null) &&
                                    (plan.providedPurchases.finalPositions != null))
                                {
                                    // Each final-position category below follows one pattern. It
                                    // finds or creates a set_FinancesPG row for org, year,
                                    // category name and expense code, then overwrites that row's
                                    // amount.
                                    if (plan.providedPurchases.finalPositions.purchase83 != null)
                                    {
                                        //Обеспечение на товары медицинского назначения
                                        if (plan.providedPurchases.finalPositions.purchase83.medicine != null)
                                            if (plan.providedPurchases.finalPositions.purchase83.medicine.finances != null)
                                            {
                                                // Only one of the four arrays is filled, depending
                                                // on which code form the finances element carries.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // finances is the funding block of the medicine
                                                // category.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase83.medicine.finances;
                                                // Item holds the KBK forms and Item1 the КВР/КОСГУ
                                                // forms. Item1 is read only when Item is null.
                                                if (finances.Item != null)
                                                {
                                                    // The types are compared exactly. The KBK2016 form
                                                    // is tried first, then the pre-2016 KBK form.
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        // Each code in the list gets its own finance row, so
                                                        // one category can hold several rows, one per
                                                        // expense code.
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            // kod must have at least 20 characters, or a
                                                            // Substring throws and the import ends in the catch.
                                                            string kod = kbk.code;
                                                            // A KBK2016 code is split 3/4/10/3 (positions 1–3,
                                                            // 4–7, 8–17, 18–20) and passed with an empty КОСГУ
                                                            // part.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            // The result of kodras_return is used as the
                                                            // set_KodRas key only when it is above zero. Other
                                                            // results skip the code without a message.
                                                            if (code_kbk > 0)
                                                            {
                                                                // The finance row is keyed by org, year, this exact
                                                                // name text and the expense-code Oid. The leading
                                                                // space is part of the key, so editing the text
                                                                // makes the next import create a new row instead of
                                                                // updating the old one.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // A found row keeps its type_kbk and kbk, and only
                                                                // its amount changes below.
                                                                if (finance == null)
                                                                {
                                                                    // A new row is only filled in here; the Save after
                                                                    // the amount stores it.
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    // year is stored as an int, matching the int used in
                                                                    // the lookup.
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk records which code form the row came
                                                                    // from: 1 for KBK2016, 2 for KBK, 3 for a bare КВР,
                                                                    // 4 for a bare КОСГУ, and 0 for totals without a
                                                                    // code. It and kbk are set only when the row is
                                                                    // created.
                                                                    finance.type_kbk = 1;
                                                                    // The name is written with its leading space exactly
                                                                    // as it appears in the lookup, so the next import
                                                                    // finds the row.
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    // GetObjectByKey loads the set_KodRas whose key is
                                                                    // code_kbk, the same value the lookup compared with
                                                                    // kbk.Oid.
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                // The amount is rewritten on every import, whether
                                                                // the row is new or found. The text is read in the
                                                                // same two steps as above.
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                finance.amount = dd;
                                                                // A newly created row is stored together with its
                                                                // amount by this single Save.
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK form follows the same
                                                        // find-or-create steps with type_kbk 2.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        // Every code in the pre-2016 list is processed; none
                                                        // is skipped after the first.
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            // "AAABBBBCCCCCCCDDDEEE" is passed as "AAA", "BBBB",
                                                            // "CCCCCCC", "DDD" and "EEE".
                                                            string kod = kbk.code;
                                                            // A pre-2016 KBK code is split 3/4/7/3/3, and the
                                                            // last three characters are the КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            // A result of zero or less writes nothing for this
                                                            // code.
                                                            if (code_kbk > 0)
                                                            {
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // Rows written earlier for the same name and code
                                                                // are reused here.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 records that this row came from a
                                                                    // pre-2016 KBK code.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount replaces the one stored before; it is
                                                                // not added to it.
                                                                finance.amount = dd;
                                                                // Each row is saved as soon as its amount is set.
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is consulted only because Item was null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        // KVR holds every КВР code of this category, each
                                                        // getting its own row.
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            // The КВР code is passed as it stands, without
                                                            // padding.
                                                            string kod = kvr.code;
                                                            // A bare КВР code is passed with zero ГРБС and
                                                            // раздел and a ten-character zero article, matching
                                                            // the part widths of the 2016 layout.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            // code_kbk must be above zero before any row is
                                                            // touched, so an unresolved code writes nothing for
                                                            // this category.
                                                            if (code_kbk > 0)
                                                            {
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // Rows for bare КВР codes are keyed the same way as
                                                                // the full KBK rows.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 marks a row that came from a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is overwritten, not summed.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ list is processed code by code like the
                                                        // others.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            // The КОСГУ code goes in as the fifth argument.
                                                            string kod = kosgu.code;
                                                            // A bare КОСГУ code is passed with zero parts of the
                                                            // pre-2016 widths: a seven-character article and a
                                                            // zero КВР.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            // Only a positive result from kodras_return leads to
                                                            // a row.
                                                            if (code_kbk > 0)
                                                            {
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // An existing row for the same name and code is
                                                                // updated in place.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 marks a row that came from a bare
                                                                    // КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The parsed value replaces the stored amount.
                                                                finance.amount = dd;
                                                                // The row is saved straight after its amount
                                                                // changes.
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                    }

                                    // This block writes under the same name as the purchase83
                                    // block above. For an expense code present in both, the amount
                                    // read here replaces the one written there.
                                    if (plan.providedPurchases.finalPositions.purchase83st544 != null)
                                    {
                                        //В рамках реализации п.7 ч.2 ст.83
                                        //Обеспечение на товары медицинского назначения
                                        if (plan.providedPurchases.finalPositions.purchase83st544.medicine != null)
                                            if (plan.providedPurchases.finalPositions.purchase83st544.medicine.finances != null)
                                            {
                                                // The four arrays are declared again because each
                                                // category block has its own scope.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Branches and part splitting are the same as in the
                                                // purchase83 block, including type_kbk 1–4 by code
                                                // form.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase83st544.medicine.finances;
                                                // Item takes precedence over Item1 here as well.
                                                if (finances.Item != null)
                                                {
                                                    // As before, the KBK2016 form is tried before the
                                                    // pre-2016 one.
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        // Each KBK2016 code in the list gets its own row.
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            // kod is cut in the 2016 layout, and a code shorter
                                                            // than 20 characters throws and ends the import.
                                                            string kod = kbk.code;
                                                            // The КОСГУ argument is "" because the 2016 layout
                                                            // has no КОСГУ part.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            // Only a positive code_kbk leads to a row.
                                                            if (code_kbk > 0)
                                                            {
                                                                // This lookup uses the medicine name shared with the
                                                                // purchase83 block, so rows written there are found
                                                                // and updated here.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // A row is created only when neither medicine block
                                                                // has written one for this code.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 marks a KBK2016 row.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                // The amount is read in the same two steps as
                                                                // elsewhere.
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                finance.amount = dd;
                                                                // The row is saved with its new amount.
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The KBK form is split 3/4/7/3/3 as in purchase83.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // All five parts come from the code itself.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                // Existing rows for the same code are reused.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 marks a pre-2016 KBK row.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The row's amount becomes this category's value for
                                                                // the code.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read here only because Item was null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // Zero ГРБС, раздел and article strings are passed
                                                            // along with the КВР code.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the shared medicine name, so a row
                                                                // written by purchase83 for the same code is
                                                                // updated.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 marks a bare КВР row.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The parsed amount replaces the stored one.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // Every КОСГУ code in the list is handled.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ code is the fifth argument, with all
                                                            // other parts zero.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows for bare КОСГУ codes share the medicine name
                                                                // with the KBK rows.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 marks a bare КОСГУ row.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Закупка лекарственных препаратов (п.7 ч.2 ст.83)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                // A null amount stores zero.
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                    }

                                    //КБК обеспечения прочих закупок
                                    if (plan.providedPurchases.finalPositions.purchase93 != null)
                                    {
                                        //Закупки до 100 000
                                        if (plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess100 != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess100.finances != null)
                                            {
                                                // The arrays are declared per block, since each
                                                // block has its own scope.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Закупки до 100
                                                // т.р. (п.4 ч.1 ст.93)". The branches, splitting and
                                                // type_kbk values match the purchase83 block.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess100.finances;
                                                // When Item is set, Item1 is not read in this block.
                                                if (finances.Item != null)
                                                {
                                                    // The KBK2016 form is recognised by its exact type.
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        // Each KBK2016 code gets its own row under this
                                                        // category name.
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The 2016 split takes characters 1–3, 4–7, 8–17 and
                                                            // 18–20.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            // Codes that kodras_return does not resolve to a
                                                            // positive key are skipped.
                                                            if (code_kbk > 0)
                                                            {
                                                                // A KBK2016 code with amount "1500.50" ends up as
                                                                // one row under this name, with type_kbk 1, its
                                                                // expense code and amount 1500.5.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", code_kbk), false);
                                                                // A new row is created when none exists for this
                                                                // name and code.
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for the KBK2016 form.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Закупки до 100 т.р. (п.4 ч.1 ст.93)";
                                                                    // The expense code is loaded by the key that
                                                                    // kodras_return produced.
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                // The amount text is read under the invariant
                                                                // culture first, so "1,500.50" gives 1500.5.
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                finance.amount = dd;
                                                                // The row is saved with the amount just set.
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK form comes next.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The article is seven characters here, and the
                                                            // КОСГУ is the last three.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are keyed by the same name as in the KBK2016
                                                                // branch, and the expense code tells them apart.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Закупки до 100 т.р. (п.4 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount overwrites the stored value.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read here only because Item was null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР code is combined with zero parts in the
                                                            // 2016 widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the same category name as the KBK
                                                                // rows.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Закупки до 100 т.р. (п.4 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ codes come from Item1.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The zero parts follow the pre-2016 widths, with
                                                            // the КОСГУ last.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // The row is found by name and expense code, as in
                                                                // the other branches.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Закупки до 100 т.р. (п.4 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // A null amount text gives zero.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Закупки до 400 000
                                        if (plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess400 != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess400.finances != null)
                                            {
                                                // A new set of arrays is declared for this block's
                                                // scope.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Закупки до 400
                                                // т.р. (п.5 ч.1 ст.93)". The name must stay distinct
                                                // from the other categories, or their amounts would
                                                // overwrite each other.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.purchaseAmountLess400.finances;
                                                // Item is checked first, and Item1 is read only when
                                                // Item is null.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // The KBK2016 list provides one row per code.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The code is split in the 2016 layout, so it must
                                                            // have at least 20 characters.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup key combines the organisation, the year
                                                                // as an int, this name and the expense-code Oid.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 marks the KBK2016 origin.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Закупки до 400 т.р. (п.5 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The row's amount is set to the parsed value.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // Pre-2016 codes are read with a КОСГУ part.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // Positions 15–17 give the КВР and 18–20 the КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // An existing row for the name and code is reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 marks the pre-2016 origin.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Закупки до 400 т.р. (п.5 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount replaces the earlier one.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The bare КВР gets zero parts in the 2016 widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are found by name and expense code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 marks a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Закупки до 400 т.р. (п.5 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // КОСГУ codes from Item1 are handled one by one.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The bare КОСГУ gets zero parts in the pre-2016
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup is the same as in the other branches of
                                                                // this block.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 marks a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Закупки до 400 т.р. (п.5 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The parsed amount is stored.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Услуги по содержанию помещений
                                        if (plan.providedPurchases.finalPositions.purchase93.maintenanceRepairService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.maintenanceRepairService.finances != null)
                                            {
                                                // The arrays are scoped to the maintenance-services
                                                // block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Услуги по
                                                // содержанию помещений (п.23 ч.1 ст.93)", keyed per
                                                // expense code like the other categories.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.maintenanceRepairService.finances;
                                                // Item takes precedence over Item1.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes are listed under Item.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The code is split 3/4/10/3.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses this block's category name
                                                                // together with the expense code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Услуги по содержанию помещений (п.23 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is overwritten on every import.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes are handled next.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The split includes the КОСГУ part.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are reused for the same name and expense
                                                                // code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Услуги по содержанию помещений (п.23 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount replaces the earlier value.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // A bare КВР is passed with zero ГРБС, раздел and
                                                            // article.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The row is looked up by the shared category name
                                                                // and the expense code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Услуги по содержанию помещений (п.23 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // КОСГУ codes are processed one by one.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // A bare КОСГУ is passed with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // An existing row is updated rather than duplicated.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Услуги по содержанию помещений (п.23 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // A null amount becomes zero.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Service of bussiness trips
                                        if (plan.providedPurchases.finalPositions.purchase93.businessTripService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.businessTripService.finances != null)
                                            {
                                                // The arrays are scoped to the business-trip block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Услуги по
                                                // служебной командировке (п.26 ч.1 ст.93)", keyed
                                                // per expense code like the other categories.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.businessTripService.finances;
                                                // As in every block, Item is read before Item1.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes come from Item.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The 2016 split is applied, with an empty КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The row is keyed by this category's name and the
                                                                // expense code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Услуги по служебной командировке (п.26 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The parsed amount overwrites the stored one.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes follow.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The five parts are cut 3/4/7/3/3.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // A row for the same name and code is reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Услуги по служебной командировке (п.26 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР is combined with zero parts.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the category name and the expense
                                                                // code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Услуги по служебной командировке (п.26 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // КОСГУ codes from Item1 are processed.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ is combined with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Existing rows are reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Услуги по служебной командировке (п.26 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The stored amount becomes the parsed value.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Teaching  service
                                        if (plan.providedPurchases.finalPositions.purchase93.teachingService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.teachingService.finances != null)
                                            {
                                                // The arrays are scoped to the teaching-services
                                                // block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Преподавательские
                                                // услуги (п.33 ч.1 ст.93)". The guide services below
                                                // share the article reference but have their own
                                                // name, so the two keep separate rows.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.teachingService.finances;
                                                // Item is checked before Item1.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes each give a row.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The code is split in the 2016 layout.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the teaching name, which differs
                                                                // from the guide name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Преподавательские услуги (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Преподавательские услуги (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is overwritten.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes are next.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The split includes the КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are reused for the same name and code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Преподавательские услуги (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Преподавательские услуги (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount replaces the earlier value.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР is combined with zero parts.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the teaching name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Преподавательские услуги (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Преподавательские услуги (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ codes are processed.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ is combined with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Existing rows are reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Преподавательские услуги (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Преподавательские услуги (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Услуги экскурсовода (гида)
                                        if (plan.providedPurchases.finalPositions.purchase93.guideService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.guideService.finances != null)
                                            {
                                                // The arrays are scoped to the guide-services block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Услуги
                                                // экскурсовода (гида) (п.33 ч.1 ст.93)", keyed per
                                                // expense code like the other categories.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.guideService.finances;
                                                // The Item forms are handled first.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes each give a row.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The 2016 split leaves the КОСГУ empty.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The guide name keeps these rows apart from the
                                                                // teaching rows that cite the same article.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is overwritten.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes follow.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The five parts come from the code itself.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are reused for the same name and code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                // Unlike the other categories, this test is not
                                                // chained to the Item test with else, so Item1 is
                                                // read here even when Item was present.
                                                if (finances.Item1 != null)
                                                {
                                                    // A КВР list under Item1 gives one row per code.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР is combined with zero parts.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the guide name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ codes are processed.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ is combined with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Existing rows are reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Обработка статистических данных
                                        if (plan.providedPurchases.finalPositions.purchase93.collectionStatisticService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.collectionStatisticService.finances != null)
                                            {
                                                // The arrays are scoped to the statistics block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Обработка
                                                // статистических данных (п.42 ч.1 ст.93)", keyed per
                                                // expense code like the other categories.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.collectionStatisticService.finances;
                                                // Item is read before Item1.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes each give a row.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The code is split in the 2016 layout.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the statistics name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Обработка статистических данных (п.42 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Обработка статистических данных (п.42 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is overwritten.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes follow.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The split includes the КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are reused for the same name and code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Обработка статистических данных (п.42 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Обработка статистических данных (п.42 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР is combined with zero parts.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the statistics name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Обработка статистических данных (п.42 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Обработка статистических данных (п.42 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ codes are processed.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ is combined with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Existing rows are reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Обработка статистических данных (п.42 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Обработка статистических данных (п.42 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        //Service of access to data bases
                                        if (plan.providedPurchases.finalPositions.purchase93.accessDBService != null)
                                            if (plan.providedPurchases.finalPositions.purchase93.accessDBService.finances != null)
                                            {
                                                // The arrays are scoped to the database-access
                                                // block.
                                                zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016[] kodsKBK2016;
                                                zfcs_tenderPlanTotalPositionKBKsTypeKBK[] kodsKBK;
                                                zfcs_tenderPlanTotalPositionKVRsTypeKVR[] kodsKVR;
                                                zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU[] kodsKOSGU;
                                                // Rows from this block are named " Услуги по доступу
                                                // к базам данных (п.44 ч.1 ст.93)", keyed per
                                                // expense code like the other categories.
                                                zfcs_tenderPlanContextType finances = plan.providedPurchases.finalPositions.purchase93.accessDBService.finances;
                                                // Item is read before Item1.
                                                if (finances.Item != null)
                                                {
                                                    if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBK2016sType))
                                                    {
                                                        // KBK2016 codes each give a row.
                                                        kodsKBK2016 = ((zfcs_tenderPlanTotalPositionKBK2016sType)finances.Item).KBK2016;
                                                        foreach (zfcs_tenderPlanTotalPositionKBK2016sTypeKBK2016 kbk in kodsKBK2016)
                                                        {
                                                            string kod = kbk.code;
                                                            // The code is split in the 2016 layout.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3),
                                                                "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the database-access name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 1 for KBK2016.
                                                                    finance.type_kbk = 1;
                                                                    finance.name = " Услуги по доступу к базам данных (п.44 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is overwritten.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item.GetType() == typeof(zfcs_tenderPlanTotalPositionKBKsType))
                                                    {
                                                        // The pre-2016 KBK codes follow.
                                                        kodsKBK = ((zfcs_tenderPlanTotalPositionKBKsType)finances.Item).KBK;
                                                        foreach (zfcs_tenderPlanTotalPositionKBKsTypeKBK kbk in kodsKBK)
                                                        {
                                                            string kod = kbk.code;
                                                            // The split includes the КОСГУ.
                                                            int code_kbk = kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3),
                                                                kod.Substring(17, 3));
                                                            if (code_kbk > 0)
                                                            {
                                                                // Rows are reused for the same name and code.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 2 for the pre-2016 form.
                                                                    finance.type_kbk = 2;
                                                                    finance.name = " Услуги по доступу к базам данных (п.44 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kbk.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kbk.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finances.Item1 != null)
                                                {
                                                    // Item1 is read only when Item is null.
                                                    if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKVRsType))
                                                    {
                                                        kodsKVR = ((zfcs_tenderPlanTotalPositionKVRsType)finances.Item1).KVR;
                                                        foreach (zfcs_tenderPlanTotalPositionKVRsTypeKVR kvr in kodsKVR)
                                                        {
                                                            string kod = kvr.code;
                                                            // The КВР is combined with zero parts.
                                                            int code_kbk = kodras_return("000", "0000", "0000000000", kod, "");
                                                            if (code_kbk > 0)
                                                            {
                                                                // The lookup uses the database-access name.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 3 for a bare КВР.
                                                                    finance.type_kbk = 3;
                                                                    finance.name = " Услуги по доступу к базам данных (п.44 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kvr.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kvr.amount);
                                                                // The amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                    else if (finances.Item1.GetType() == typeof(zfcs_tenderPlanTotalPositionKOSGUsType))
                                                    {
                                                        // The КОСГУ codes are processed.
                                                        kodsKOSGU = ((zfcs_tenderPlanTotalPositionKOSGUsType)finances.Item1).KOSGU;
                                                        foreach (zfcs_tenderPlanTotalPositionKOSGUsTypeKOSGU kosgu in kodsKOSGU)
                                                        {
                                                            string kod = kosgu.code;
                                                            // The КОСГУ is combined with zero parts in the old
                                                            // widths.
                                                            int code_kbk = kodras_return("000", "0000", "0000000", "000", kod);
                                                            if (code_kbk > 0)
                                                            {
                                                                // Existing rows are reused.
                                                                set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?",
                                                                oOrg, Convert.ToInt32(pl_year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", code_kbk), false);
                                                                if (finance == null)
                                                                {
                                                                    finance = new set_FinancesPG(session);
                                                                    finance.g_id = System.Guid.NewGuid().ToString();
                                                                    finance.org = oOrg;
                                                                    finance.year = Convert.ToInt32(pl_year);
                                                                    // type_kbk 4 for a bare КОСГУ.
                                                                    finance.type_kbk = 4;
                                                                    finance.name = " Услуги по доступу к базам данных (п.44 ч.1 ст.93)";
                                                                    finance.kbk = session.GetObjectByKey<set_KodRas>(code_kbk);
                                                                }
                                                                double dd = 0;
                                                                if (!double.TryParse(kosgu.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd = Convert.ToDouble(kosgu.amount);
                                                                // The stored amount is replaced.
                                                                finance.amount = dd;
                                                                finance.Save();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                    }
                                    // Outcome indicators are stored as set_FinancesPG rows with no
                                    // expense code (kbk null, type_kbk 0), keyed only by org, year
                                    // and name. Each name must stay exactly as written to keep
                                    // matching existing rows.
                                    if (plan.providedPurchases.finalPositions.outcomeIndicators != null)
                                    {
                                        //Совокупный объем закупок у единственного поставщика 1
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier4 != null)
                                        {
                                            // There is one row per organisation, year and
                                            // indicator name. No expense code takes part in the
                                            // key.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), " Совокупный объем закупок (п.4 ч.1 ст.93)"), false);
                                            // A missing row is created once and then reused by
                                            // later imports of the same year.
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The indicator name keeps its leading space,
                                                // matching the lookup.
                                                finance.name = " Совокупный объем закупок (п.4 ч.1 ст.93)";
                                                // kbk is cleared explicitly for indicator rows.
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            // The total is read in the same two steps as other
                                            // amounts and rewritten on every import.
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier4, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier4);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            // The row is saved with its new total.
                                            finance.Save();
                                        }
                                        //Совокупный объем закупок у единственного поставщика 2
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier5 != null)
                                        {
                                            // The second single-supplier total is kept in a
                                            // separate row under its own name.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), " Совокупный объем закупок (п.5 ч.1 ст.93)"), false);
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The name keeps its leading space, matching the
                                                // lookup.
                                                finance.name = " Совокупный объем закупок (п.5 ч.1 ст.93)";
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier5, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSingleSupplier5);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            finance.Save();
                                        }
                                        //Совокупный объем закупок СМП и СОНО
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSmallBusiness != null)
                                        {
                                            // The small-business total has its own row.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), " Совокупный объем закупок у СМП, СОНО"), false);
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The name is stored exactly as looked up.
                                                finance.name = " Совокупный объем закупок у СМП, СОНО";
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSmallBusiness, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseSmallBusiness);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            finance.Save();
                                        }
                                        //Совокупный объем закупок запросом котировок
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseRequest != null)
                                        {
                                            // The quotation-request total has its own row.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), " Совокупный объем закупок, осуществляемых путем запроса котировок"), false);
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The name is stored exactly as looked up.
                                                finance.name = " Совокупный объем закупок, осуществляемых путем запроса котировок";
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseRequest, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumPushaseRequest);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            finance.Save();
                                        }
                                        //Размер выплат по контрактам в текущем году
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumContractMaxPrice != null)
                                        {
                                            // This name and the next one have no leading space,
                                            // unlike the names above. Any change in spacing
                                            // creates a second row.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), "Размер выплат по исполнению контрактов в текущем году"), false);
                                            // A new row is created when none exists for the name.
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The name without a leading space is stored exactly
                                                // as looked up.
                                                finance.name = "Размер выплат по исполнению контрактов в текущем году";
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumContractMaxPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumContractMaxPrice);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            finance.Save();
                                        }

                                        // The total for all purchases planned in the current year
                                        // is read only when present.
                                        if (plan.providedPurchases.finalPositions.outcomeIndicators.sumPaymentsTotal != null)
                                        {
                                            // The lookup uses the name without a leading space.
                                            set_FinancesPG finance = session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?",
                                                oOrg, Convert.ToInt32(pl_year), "Всего закупок, планируемых в текущем году"), false);
                                            if (finance == null)
                                            {
                                                finance = new set_FinancesPG(session);
                                                finance.g_id = System.Guid.NewGuid().ToString();
                                                finance.org = oOrg;
                                                finance.year = Convert.ToInt32(pl_year);
                                                finance.type_kbk = 0;
                                                // The name is stored exactly as looked up.
                                                finance.name = "Всего закупок, планируемых в текущем году";
                                                finance.kbk = null;
                                            }
                                            double dd = 0;
                                            if (!double.TryParse(plan.providedPurchases.finalPositions.outcomeIndicators.sumPaymentsTotal, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dd)) dd =
                                                Convert.ToDouble(plan.providedPurchases.finalPositions.outcomeIndicators.sumPaymentsTotal);
                                            // The amount replaces the earlier value.
                                            finance.amount = dd;
                                            finance.Save();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // mi is created once and reused. DoPlanShowFilter is queued on the form's
                    // thread after all data is written.
                    if (mi == null) mi = new MethodInvoker(DoPlanShowFilter);
                    // The filter refresh is queued once, after all rows have been read, whether or
                    // not any row held a schedule.
                    BeginInvoke(mi);
                    // Disconnect is called before the using block disposes the session.
                    session.Disconnect();
                }

                // The status line is reset to "Информация" before the completion message.
                Program._mainForm.SetFormInfo("Информация");
                // The completion message is shown even when no schedule row was found or no plan
                // item matched.
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // LoadCategory and the focus handler are queued after the completion message is
                // closed. The handler receives null sender and args, so it must not rely on them.
                if (miLoad == null) miLoad = new MethodInvoker(() => LoadCategory());
                // The category reload is queued after the completion message has been closed.
                BeginInvoke(miLoad);
                // The focus handler runs after the reload, because BeginInvoke keeps the order in
                // which calls are queued on the same form.
                if (miFocus == null) miFocus = new MethodInvoker(() => treeListCategory_FocusedNodeChanged(null, null));
                // The focus handler's call is queued last.
                BeginInvoke(miFocus);
            }
            catch (Exception ex)
            {
                // Any exception ends the import. It is logged with its stack trace, and its
                // message is shown to the user.
                SOLRILIAGlobal._logger.Debug(string.Format
                    ("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                // Only the message is shown to the user; the stack trace goes to the log.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the status line to a fixed notice. It is queued once, before the positions loop,
        /// and the per-position progress updates that follow replace that text.
        /// </summary>
        private void ImportData1()
        {
            // The notice is the same text for every import.
            Program._mainForm.SetFormInfo("Загрузка позиций плана-графика");
        }

        /// <summary>
        /// Copies the filter checkbox state onto the grid's auto-filter row. It is queued once,
        /// after the import has read its data.
        /// </summary>
        private void DoPlanShowFilter()
        {
            // When the checkbox is checked, the auto-filter row is shown; when it is cleared, the
            // row is hidden.
            gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
        }
    }
}
