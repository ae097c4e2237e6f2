/*
 * Reads one stored procurement schedule as XML, deserialises it into the export classes and writes
 * its content into the organisation's XPO objects, all through a single session opened at the
 * start. The work runs in a fixed order: organisation contact fields, confirmation records and
 * approval status first. Then each position is matched to a procurement through its plan-graph
 * entry or its IKZ, and the KBK payment totals of every procurement of the year are rebuilt.
 * Special purchases follow, with their justifications, financing records and budget codes. Each
 * step saves its objects as it goes, so later steps and later imports reach them through the same
 * lookups and update them. After the session closes, progress is stopped, a completion message is
 * shown and the category tree is reloaded through BeginInvoke, while any exception ends the work
 * in the catch block.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Xpo;
using DevExpress.XtraTreeList.Filter;
using DevExpress.Data.Filtering;
using log4net;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Repository;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;

namespace DalvoTia
{
    /// <summary>
    /// форма списка План-графиков
    /// </summary>
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        #region Первоначальная загрузка файла плана-графика от 2016 года
        /// <summary>
        /// Loads the highest published version of the procurement schedule for the organisation's
        /// INN and the work year, and merges it into local records. These are confirmation dates,
        /// status, plan-graph entries and their objects, payments, contract conditions, price
        /// justifications and special purchases. Existing records are looked up before any are
        /// created, and repeated imports update them in place.
        /// </summary>
        private void ImportXml2017()
        {
            // A single try covers the whole import, from the database read to the queued tree
            // reload. An exception at any step skips every step after it, including the queued
            // Progress_Stop, the completion message and the reload, and only the catch block runs.
            try
            {
                // SetFormInfo puts a status text on the main form while the import runs. The text
                // is switched back only after the session block ends without an exception.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                System.Threading.Thread.Sleep(200);
                // Every lookup, new object and Save below goes through this one session. An object
                // found in an earlier step, such as Org or a procurement reached through its
                // entry, is therefore the same instance that a later step changes and saves. The
                // session is disconnected at the end of the block before the using statement
                // disposes it.
                using (Session session = BVVGlobal.oXpo.Get_Session())
                {
                    #region Информация о текущей организации

                    // Org scopes the whole import: its INN selects the stored schedule, every
                    // lookup below filters on it, and its contact fields may be filled from the
                    // document.
                    set_Org Org = BVVGlobal.oXpo.GetOrgBySession(session); //Текущая организация

                    #endregion

                    bool fl_control = false;
                    // fl_control is set when any user has FlControl. Only then is the approved
                    // status written below.
                    if (session.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false) != null)
                    {
                        fl_control = true;
                    }

                    string sql = null;
                    if (Org.INN != "")
                    {
                        // TOP 1 with ORDER BY vNum DESC takes only the highest version of the plan
                        // for this INN and year.
                        sql = "SELECT TOP 1 xml FROM PlanGraf WHERE inn=@inn and year = @year ORDER BY vNum DESC";
                    }

                    // The connection is opened before the using statements that wrap the read
                    // loop. Those statements dispose both the connection and the reader once the
                    // loop ends.
                    SqlConnection cnn =
                        new SqlConnection(BVVGlobal.oApp.AppParam.conStringSql);

                    cnn.Open();
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    // A null INN is sent as an empty string. The year is sent as text taken from
                    // the application's work date, not from the document, so the table's year
                    // column is compared with a four-digit string.
                    cmd.Parameters.AddWithValue("@inn", Org.INN ?? "");
                    cmd.Parameters.AddWithValue("@year", BVVGlobal.oApp.WorkDate.Year.ToString());
                    // Because of TOP 1 the reader yields at most one row, and its single column is
                    // the stored XML.
                    SqlDataReader dr = cmd.ExecuteReader();

                    // Because of TOP 1 this loop runs at most once. When no row is found it does
                    // not run at all, and the completion message is still shown.
                    using (cnn)
                    using (dr)
                    while (dr.Read())
                    {
                        // The xml column is read as a byte array and decoded as UTF-8 further
                        // down, so the stored document is expected as raw bytes. A value of any
                        // other type, such as text, also becomes null through "as" and is then
                        // reported as a missing schedule.
                        byte[] myPlanGrafik = dr[0] as byte[];
                        // A NULL xml column is read as DBNull, which "as byte[]" turns into null.
                        if (myPlanGrafik == null)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Не найден план-график для данной организации.",
                                "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // With TOP 1 there is no further row, so continue ends the loop. The
                            // method then closes the session and still shows the completion
                            // message after this one.
                            continue;
                        }
                        export doc = null;
                        // The serializer maps the XML onto the export classes. XML that does not
                        // fit them makes Deserialize throw InvalidOperationException, which ends
                        // the import in the catch block.
                        XmlSerializer mySerializer = new XmlSerializer(typeof(export));
                        StreamReader myStreadmReader = new StreamReader(new MemoryStream(myPlanGrafik), System.Text.Encoding.UTF8);
                        doc = (export) mySerializer.Deserialize(myStreadmReader);

                        // plan stays null, and nothing below runs, unless the first item's exact
                        // runtime type is the 2017 tender plan type. The GetType comparison does
                        // not accept derived types.
                        zfcs_tenderPlan2017Type plan = null;
                        // Only the first item of the export is imported, and only when it is the
                        // 2017 tender plan type. Any other document is passed over without a
                        // message.
                        if (doc.Items.Length != 0 && doc.Items[0].GetType() == typeof(zfcs_tenderPlan2017Type))
                        {
                            plan = (zfcs_tenderPlan2017Type) doc.Items[0];
                            if (plan != null)
                            {
                                // These are the values stored when the document leaves the
                                // matching fields out: id_site -1, an empty plan number and year
                                // 0. The version number is always taken from the document.
                                long id_site = -1;
                                string planNumber = "";
                                int god = 0;
                                int versionNumber = 0;

                                // Without commonInfo the confirmation date falls back to now and
                                // the year stays 0. approveDate stays MinValue, which later marks
                                // that no approval date was given.
                                DateTime confirmDate = DateTime.Now;
                                DateTime approveDate = DateTime.MinValue;

                                // An id of 0 counts as absent and leaves id_site at -1.
                                if (plan.id != 0)
                                    id_site = plan.id;

                                // planNumber and id_site are written only onto plan-graph entries
                                // created in this run, as num_site and id_site. Entries from
                                // earlier imports keep the values they were created with.
                                if (plan.planNumber != null)
                                    planNumber = plan.planNumber;

                                // versionNumber is written as num_izm onto every matched entry and
                                // onto every special purchase financing record. Each of them
                                // therefore shows the version of the last import that reached it.
                                versionNumber = plan.versionNumber;

                                // The year read here, not the work date, is the key of every later
                                // lookup. Confirmation records, status, plan-graph entries,
                                // procurements, justifications and financing records are all
                                // matched on god, as text or as a number depending on the field.
                                if (plan.commonInfo != null)
                                {
                                    // god may differ from the work-date year that selected the
                                    // schedule. Everything written below uses god.
                                    god = plan.commonInfo.year;
                                    confirmDate = plan.commonInfo.confirmDate;
                                    approveDate = plan.commonInfo.approveDate;

                                    // Both contact checks compare with String.Empty. A local
                                    // surname that is null rather than empty therefore counts as
                                    // filled, and the organisation's names are left as they are.
                                    if (plan.commonInfo.responsibleContactInfo != null)
                                    {
                                        // The responsible person is filled in only while the local
                                        // surname is empty, so values already entered locally are
                                        // kept.
                                        if (Org.IspolF == String.Empty)
                                        {
                                            Org.IspolF = plan.commonInfo.responsibleContactInfo.lastName;
                                            Org.IspolI = plan.commonInfo.responsibleContactInfo.firstName;
                                            // A missing middle name in the document leaves the
                                            // local one unchanged instead of clearing it.
                                            if (plan.commonInfo.responsibleContactInfo.middleName != null)
                                                Org.IspolO = plan.commonInfo.responsibleContactInfo.middleName;
                                            Org.UtvDolg = plan.commonInfo.confirmContactInfo.position;
                                            // Org is saved in this branch right after its fields
                                            // change. It is saved again in the confirming person's
                                            // branch when that one runs too.
                                            Org.Save();
                                        }
                                    }

                                    if (plan.commonInfo.confirmContactInfo != null)
                                    {
                                        // The confirming person is likewise filled in only while
                                        // the local surname is empty.
                                        if (Org.UtvF == String.Empty)
                                        {
                                            Org.UtvF = plan.commonInfo.confirmContactInfo.lastName;
                                            Org.UtvI = plan.commonInfo.confirmContactInfo.firstName;
                                            if (plan.commonInfo.confirmContactInfo.middleName != null)
                                                Org.UtvO = plan.commonInfo.confirmContactInfo.middleName;
                                            Org.Save();
                                        }
                                    }
                                }

                                #region Подтверждение версии

                                // One confirmation record is kept per organisation, document type
                                // and year, with the year stored as text.
                                set_confirmDate confirm = session.FindObject<set_confirmDate>(
                                    CriteriaOperator.Parse("org==? and type_doc==? and year==?", Org, "План-график",
                                        god.ToString()), false);
                                // A first import for a year creates the record with the document's
                                // confirmation date and the current user. Later imports reuse it.
                                if (confirm == null)
                                {
                                    // g_id is a new GUID string, as for every object created in
                                    // this method. date holds the date from the document, while
                                    // dateCreate and user record when and by whom the import wrote
                                    // it.
                                    confirm = new set_confirmDate(session)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = Org,
                                        date = confirmDate,
                                        year = god.ToString(),
                                        type_doc = "План-график",
                                        dateCreate = DateTime.Now,
                                        user = BVVGlobal.oXpo.GetUserBySession(session)
                                    };
                                    // The new record is saved at once, so a later import of the
                                    // same year finds it through the lookup above.
                                    confirm.Save();
                                }
                                else
                                {
                                    // An existing record is changed only when the date differs, so
                                    // dateCreate and user show the last real change.
                                    if (confirm.date != confirmDate)
                                    {
                                        confirm.date = confirmDate;
                                        confirm.dateCreate = DateTime.Now;
                                        confirm.user = BVVGlobal.oXpo.GetUserBySession(session);
                                        confirm.Save();
                                    }
                                }

                                // The price justification confirmation is recorded only when the
                                // plan carries an approval date.
                                if (approveDate != DateTime.MinValue)
                                {
                                    // The approval date gets its own record of the same class. It
                                    // is told apart from the schedule's record only by type_doc
                                    // and uses the same organisation and year key.
                                    set_confirmDate confirm2 = session.FindObject<set_confirmDate>(
                                        CriteriaOperator.Parse("org==? and type_doc==? and year==?", Org,
                                            "Обоснование к плану-графику закупок", god.ToString()), false);
                                    if (confirm2 == null)
                                    {
                                        confirm2 = new set_confirmDate(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = Org,
                                            date = approveDate,
                                            year = god.ToString(),
                                            type_doc = "Обоснование к плану-графику закупок",
                                            dateCreate = DateTime.Now,
                                            user = BVVGlobal.oXpo.GetUserBySession(session)
                                        };
                                        confirm2.Save();
                                    }
                                    else
                                    {
                                        // The same rule applies here: an unchanged approval date
                                        // leaves the record as it is.
                                        if (confirm2.date != approveDate)
                                        {
                                            confirm2.date = approveDate;
                                            confirm2.dateCreate = DateTime.Now;
                                            confirm2.user = BVVGlobal.oXpo.GetUserBySession(session);
                                            confirm2.Save();
                                        }
                                    }
                                }

                                #endregion

                                #region Статус

                                // Without fl_control no status record is read or written, whatever
                                // the document contains.
                                if (fl_control)
                                {
                                    // The lookup takes the record flagged fl_last for this
                                    // document type, year and organisation. god is already an int,
                                    // so Convert.ToInt32 returns it unchanged.
                                    set_StatusDoc sd = session.FindObject<set_StatusDoc>(
                                        CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                            "План-график", Convert.ToInt32(god), Org), false);
                                    // The first status for a year is created directly as approved
                                    // and flagged as the latest record.
                                    if (sd == null)
                                    {
                                        // user is the user linked to this session, as on every
                                        // record the import creates.
                                        sd = new set_StatusDoc(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            god = Convert.ToInt32(god),
                                            status = "Утверждён",
                                            date_update = DateTime.Now,
                                            comment = "",
                                            org = Org,
                                            type_doc = "План-график",
                                            user = BVVGlobal.oXpo.GetUserBySession(session),
                                            fl_last = true
                                        };
                                        sd.Save();
                                    }
                                    else
                                    {
                                        // A record that is already approved is left alone, so
                                        // repeated imports neither move its date_update nor change
                                        // its user.
                                        if (sd.status != "Утверждён")
                                        {
                                            // A status change on a different calendar day adds a
                                            // new history record. On the same day the current
                                            // record is overwritten, so repeated imports on one
                                            // day add no records. The two dates are compared as
                                            // short date strings in the current culture.
                                            if (sd.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                            {
                                                // The new record takes its year from the old one and
                                                // starts with an empty comment. A comment on the old
                                                // record therefore stays only in the history.
                                                set_StatusDoc newSD = new set_StatusDoc(session)
                                                {
                                                    g_id = Guid.NewGuid().ToString(),
                                                    god = sd.god,
                                                    status = "Утверждён",
                                                    date_update = DateTime.Now,
                                                    comment = "",
                                                    org = Org,
                                                    type_doc = "План-график",
                                                    user = BVVGlobal.oXpo.GetUserBySession(session),
                                                    fl_last = true
                                                };

                                                // The old record loses fl_last before the new one is
                                                // saved. This keeps a single record per document
                                                // type, year and organisation with fl_last set, and
                                                // the lookup above depends on that.
                                                sd.fl_last = false;
                                                sd.Save();
                                                newSD.Save();
                                            }
                                            else
                                            {
                                                // On the same day the record is turned into an
                                                // approved one in place. Its comment is cleared, and
                                                // the current user and time replace the old ones.
                                                sd.status = "Утверждён";
                                                sd.date_update = DateTime.Now;
                                                sd.comment = "";
                                                sd.user = BVVGlobal.oXpo.GetUserBySession(session);
                                                sd.Save();
                                            }
                                        }
                                    }
                                }

                                #endregion

                                // Without positions, the entry loop and the KBK total
                                // recalculation that follows it are both skipped. Special
                                // purchases are still processed.
                                if (plan.positions != null)
                                {
                                    this.BeginInvoke((MethodInvoker) (() => { }));
                                    // Positions are handled in document order, and later positions
                                    // see what earlier ones saved. Two positions that reach the
                                    // same procurement share its objects, its PGs collection and
                                    // its justification record.
                                    zfcs_tenderPlan2017PositionType[] positions = plan.positions;
                                    foreach (zfcs_tenderPlan2017PositionType item in positions)
                                    {
                                        #region Зkупка

                                        // These start as empty strings, so an absent optional part
                                        // leaves an empty string rather than null.
                                        string purchasePlanIKZ = "";
                                        string positionNumber = "";
                                        string IKZ = "";
                                        string purchaseNumber = "";

                                        if (item.commonInfo.positionNumber != null)
                                            positionNumber = item.commonInfo.positionNumber;
                                        if (item.commonInfo.purchasePlanPositionInfo != null)
                                            purchasePlanIKZ = item.commonInfo.purchasePlanPositionInfo.purchasePlanIKZ;
                                        // IKZ drives the procurement match when no entry exists
                                        // yet. purchaseNumber is the key of the entry itself and
                                        // is stored as num_in_ikz.
                                        IKZ = item.commonInfo.IKZInfo.IKZ;
                                        purchaseNumber = item.commonInfo.IKZInfo.purchaseNumber;

                                        // pg_zak ends up null exactly when no procurement was
                                        // reached by IKZ. The null check further down then skips
                                        // the whole position, and neither of these is used.
                                        set_Zakupka F_zak = null;
                                        set_idZak F_code = null;

                                        // An entry already imported is found by organisation, year
                                        // and purchase number. This is the key that later imports
                                        // match on.
                                        set_PlanGrafikZak pg_zak = session.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==? and num_in_ikz==?", Org, god.ToString(), purchaseNumber), false);

                                        // An entry found by purchase number keeps its procurement
                                        // link as it is. The IKZ is consulted only for positions
                                        // not yet imported.
                                        if (pg_zak == null)
                                        {
                                            // When no plan-graph entry exists yet for this
                                            // purchase number, the procurement is matched by its
                                            // IKZ with characters 26 to 28 replaced by "000". The
                                            // search key is the first 26 characters, then "000",
                                            // then characters 29 to 35. A 36-character IKZ with
                                            // "123" at positions 26 to 28 is therefore searched
                                            // with "000" in that place, and the rest is unchanged.
                                            // The IKZ must be at least 36 characters long, or
                                            // Substring throws and the import stops in the catch
                                            // block.
                                            F_zak = session.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.ikz==?", Org, god.ToString(), $"{IKZ.Substring(0, 26)}000{IKZ.Substring(29, 7)}"), false);
                                            // When the IKZ matches no procurement of this
                                            // organisation and year, no entry is created and the
                                            // position is dropped.
                                            if (F_zak != null)
                                            {
                                                // A new entry starts with empty text fields and the
                                                // plan's site id and number. Its date is the time of
                                                // the import, not a date from the document.
                                                pg_zak = new set_PlanGrafikZak(session)
                                                {
                                                    g_id = Guid.NewGuid().ToString(),
                                                    org = Org,
                                                    date = DateTime.Now,
                                                    fin_god = god.ToString(),
                                                    bank_sopr = "",
                                                    description = "",
                                                    dop_treb = "",
                                                    id_site = id_site,
                                                    legalActRequisites = "",
                                                    national = "",
                                                    num_in_ikz = purchaseNumber,
                                                    num_site = planNumber
                                                };

                                                pg_zak.zakupka = F_zak;
                                                // The first linked entry stays the procurement's
                                                // main entry, and every entry is also collected in
                                                // PGs.
                                                if (F_zak.planGrafikZak == null)
                                                    F_zak.planGrafikZak = pg_zak;
                                                F_zak.PGs.Add(pg_zak);
                                                F_zak.fl_planGrafikZak = true;
                                                // F_code is the procurement's code object. It is
                                                // saved together with the procurement at the end of
                                                // the position.
                                                F_code = F_zak.code;
                                            }
                                        }
                                        else
                                        {
                                            // An entry from an earlier import leads straight to
                                            // its procurement, even if the IKZ in the document has
                                            // changed since.
                                            F_zak = pg_zak.zakupka;
                                            F_code = F_zak.code;
                                            if (F_zak.planGrafikZak == null)
                                                F_zak.planGrafikZak = pg_zak;
                                        }

                                        // A position whose procurement cannot be matched is
                                        // skipped entirely, and nothing of it is stored.
                                        if (pg_zak != null)
                                        {
                                            pg_zak.num_izm = versionNumber;

                                            // Index 0 is empty so that months 1 to 12 index the
                                            // array directly; month 3 gives "Март". A month
                                            // outside 0 to 12 throws.
                                            string[] mass_mes = { "", "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь", "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь", "Декабрь" };

                                            // Without positionInfo the terms and the procurement
                                            // name stay as they were stored before.
                                            if (item.commonInfo.positionInfo != null)
                                            {
                                                // Years are stored as text and months as the
                                                // matching name from mass_mes. The month is cast to
                                                // int and used directly as the array index.
                                                pg_zak.srok_nach_zak_god = item.commonInfo.positionInfo.placingNotificationTerm.year.ToString();
                                                pg_zak.srok_nach_zak_mes = mass_mes[(int)item.commonInfo.positionInfo.placingNotificationTerm.month];
                                                pg_zak.srok_isp_kont_god = item.commonInfo.positionInfo.endContratProcedureTerm.year.ToString();
                                                pg_zak.srok_isp_kont_mes = mass_mes[(int)item.commonInfo.positionInfo.endContratProcedureTerm.month];
                                                // The name from the document is taken only while the
                                                // local name is empty.
                                                if (F_zak.name == "")
                                                    F_zak.name = item.commonInfo.positionInfo.purchaseObjectName;
                                            }

                                            // Without placingWayInfo the stored procurement type
                                            // is kept.
                                            if (item.commonInfo.placingWayInfo != null)
                                            {
                                                // The procurement type is replaced on every import,
                                                // and it becomes null when no type has this code.
                                                F_zak.type = session.FindObject<set_TypeZakupka>(CriteriaOperator.Parse("code==?", item.commonInfo.placingWayInfo.placingWay.code), false);
                                            }

                                            // Without financeInfo the maximum price and the
                                            // planned payments keep their stored values. The
                                            // advance percentage further down is then computed
                                            // from the stored max_price.
                                            if (item.commonInfo.financeInfo != null)
                                            {
                                                double double_tmp = 0;
                                                // The text is tried first under the invariant
                                                // culture, so "1500.50" parses as 1500.5 whatever
                                                // the machine's culture. If that fails, the text
                                                // is converted under the current culture as it
                                                // is. If neither form parses, Convert throws and the
                                                // import stops in the catch block. The payment
                                                // amounts below are read the same way.
                                                if (!double.TryParse(item.commonInfo.financeInfo.maxPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                    pg_zak.max_price = Convert.ToDouble(item.commonInfo.financeInfo.maxPrice);
                                                else
                                                    pg_zak.max_price = Convert.ToDouble(item.commonInfo.financeInfo.maxPrice, CultureInfo.InvariantCulture);

                                                double_tmp = 0;
                                                if (!double.TryParse(item.commonInfo.financeInfo.planPayments.currentYear, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                    pg_zak.pl_fin_god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.currentYear);
                                                else
                                                    pg_zak.pl_fin_god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.currentYear, CultureInfo.InvariantCulture);

                                                double_tmp = 0;
                                                if (!double.TryParse(item.commonInfo.financeInfo.planPayments.firstYear, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                    pg_zak.pl_1god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.firstYear);
                                                else
                                                    pg_zak.pl_1god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.firstYear, CultureInfo.InvariantCulture);

                                                double_tmp = 0;
                                                if (!double.TryParse(item.commonInfo.financeInfo.planPayments.secondYear, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                    pg_zak.pl_2god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.secondYear);
                                                else
                                                    pg_zak.pl_2god = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.secondYear, CultureInfo.InvariantCulture);

                                                double_tmp = 0;
                                                if (!double.TryParse(item.commonInfo.financeInfo.planPayments.subsecYears, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                    pg_zak.pl_posled = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.subsecYears);
                                                else
                                                    pg_zak.pl_posled = Convert.ToDouble(item.commonInfo.financeInfo.planPayments.subsecYears, CultureInfo.InvariantCulture);
                                            }

                                            // Without positionModification, the change reason, its
                                            // description and the entry's status are kept as
                                            // stored.
                                            if (item.commonInfo.positionModification != null)
                                            {
                                                // The change reason is looked up only among records
                                                // flagged pg. The description is overwritten only
                                                // when the document has one.
                                                pg_zak.obosnovanie_spr = session.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("code==? and pg", item.commonInfo.positionModification.changeReason.code), false);

                                                if (item.commonInfo.positionModification.description != null)
                                                    pg_zak.obosnovanie_izm = item.commonInfo.positionModification.description;

                                                // Any decision, whatever element it holds, marks
                                                // this entry as cancelled. Only a purchaseCanceled
                                                // decision goes further, reaching every entry of the
                                                // procurement and zeroing each one's sum_zak.
                                                if (item.commonInfo.positionModification.decision != null)
                                                {
                                                    // ItemElementName tells which XML element the
                                                    // decision was read from, since the element's
                                                    // content is held in a single field.
                                                    if (item.commonInfo.positionModification.decision.ItemElementName == ItemChoiceType37.purchaseCanceled)
                                                    {
                                                        // A cancelled purchase marks every plan-graph entry
                                                        // of the procurement as cancelled and zeroes its
                                                        // sum.
                                                        foreach (set_PlanGrafikZak pg in pg_zak.zakupka.PGs)
                                                        {
                                                            pg.status_zak = "Отменена";
                                                            pg.sum_zak = 0;
                                                            pg.Save();
                                                        }
                                                    }

                                                    // This entry is saved with the rest of its fields at
                                                    // the end of the position. The other entries were
                                                    // saved in the loop above.
                                                    pg_zak.status_zak = "Отменена";
                                                }
                                            }

                                            #region Объекты закупок


                                            // Without an Item the position's objects and rows are
                                            // left as stored.
                                            if (item.Item != null)
                                            {
                                                // poc_obj is the index of the products specification
                                                // within Items. A value of -1 means there is none,
                                                // and the single-object path below is used.
                                                int poc_obj = -1;

                                                // Item is either KTRU info or purchase object info.
                                                // Both carry an Items array of mixed parts, and the
                                                // same scan runs on each to find a products
                                                // specification.
                                                if (item.Item.GetType() == typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo))
                                                {
                                                    for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items.Length; i++)
                                                    {
                                                        if (((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification))
                                                        {
                                                            poc_obj = i;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This branch treats every Item that is not KTRU
                                                    // info as purchase object info, so any other type
                                                    // fails the cast.
                                                    for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items.Length; i++)
                                                    {
                                                        if (((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification))
                                                        {
                                                            poc_obj = i;
                                                            break;
                                                        }
                                                    }
                                                }


                                                // This branch handles a position described as a
                                                // single object, with prices and quantities read
                                                // directly from Item's parts.
                                                if (poc_obj == -1)
                                                {
                                                    set_ObjZakupka zakupka = null;
                                                    set_ObjectsInfoPG objPG = null;

                                                    // Without a products specification the procurement
                                                    // has a single object. When it has none yet, one is
                                                    // created with a nomenclature named after the
                                                    // procurement. Otherwise its first object and this
                                                    // entry's first row are reused.
                                                    if (F_zak.Objects.Count == 0)
                                                    {
                                                        // A new object and a new row are created together
                                                        // when the procurement has no objects. The row's
                                                        // link to the object is set after the object is
                                                        // saved further down.
                                                        zakupka = new set_ObjZakupka(session)
                                                        {
                                                            g_id = Guid.NewGuid().ToString(),
                                                            date = DateTime.Now
                                                        };

                                                        objPG = new set_ObjectsInfoPG(session)
                                                        {
                                                            g_id = Guid.NewGuid().ToString()
                                                        };

                                                        // Nomenclature is matched by organisation and name,
                                                        // so procurements with the same name share one
                                                        // nomenclature record.
                                                        set_Nomenklatura oNom = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("org==? and name==?", Org, F_zak.name), false);
                                                        // A nomenclature found by name keeps the unit it
                                                        // has. Only a newly created one gets the OKEI unit
                                                        // from the document.
                                                        if (oNom == null)
                                                        {
                                                            oNom = new set_Nomenklatura(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                name = F_zak.name,
                                                                org = Org
                                                            };

                                                            // The OKEI lookup requires an actual record with
                                                            // that Kod. If none exists, okei stays null.
                                                            if (item.Item.GetType() == typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo))
                                                            {
                                                                for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items.Length; i++)
                                                                {
                                                                    if (((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i].GetType() == typeof(zfcs_OKEIRef))
                                                                    {
                                                                        // The first OKEI reference wins, and it is set only
                                                                        // on a newly created nomenclature.
                                                                        oNom.okei = session.FindObject<set_Okei>(CriteriaOperator.Parse("actual and Kod==?", ((zfcs_OKEIRef)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).code), false);
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items.Length; i++)
                                                                {
                                                                    if (((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i].GetType() == typeof(zfcs_OKEIRef))
                                                                    {
                                                                        oNom.okei = session.FindObject<set_Okei>(CriteriaOperator.Parse("actual and Kod==?", ((zfcs_OKEIRef)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).code), false);
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            oNom.Save();
                                                        }

                                                        // The object is attached to the procurement's
                                                        // Objects and the row to the entry's Objects. Both
                                                        // are saved only after their price and quantities
                                                        // are filled in.
                                                        zakupka.obj = oNom;
                                                        F_zak.Objects.Add(zakupka);
                                                        pg_zak.Objects.Add(objPG);
                                                    }
                                                    else
                                                    {
                                                        // With existing objects, only the first one is
                                                        // updated, whatever the document's object is, and
                                                        // the entry's first row is paired with it.
                                                        zakupka = F_zak.Objects[0];
                                                        if (pg_zak.Objects.Count != 0)
                                                            objPG = pg_zak.Objects[0];
                                                        else
                                                        {
                                                            objPG = new set_ObjectsInfoPG(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString()
                                                            };
                                                            pg_zak.Objects.Add(objPG);
                                                        }
                                                    }


                                                    // Each part of Items is checked against both types
                                                    // with no break, so when several price or quantity
                                                    // parts appear, the last one of each kind is what
                                                    // stays.
                                                    if (zakupka != null)
                                                    {
                                                        if (item.Item.GetType() == typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo))
                                                        {
                                                            for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items.Length; i++)
                                                            {
                                                                if (((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined))
                                                                {
                                                                    // A price without a fixed quantity sets the flag and
                                                                    // copies the price onto this entry's row.
                                                                    zakupka.quantityUndefined = true;

                                                                    double double_tmp = 0;
                                                                    if (!double.TryParse(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).price, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                                        zakupka.price = Convert.ToDouble(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).price);
                                                                    else
                                                                        zakupka.price = double_tmp;

                                                                    // On this path the price goes to the object and to
                                                                    // the row's price. price_srednee, which the
                                                                    // products-specification branch uses for sums, is
                                                                    // not written here.
                                                                    objPG.price = zakupka.price;
                                                                }

                                                                if (((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017NumberType))
                                                                {
                                                                    // Quantities for the current year, the next two
                                                                    // years and later years are copied onto both the
                                                                    // object and the row.
                                                                    zakupka.col_tek = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).currentYear);
                                                                    zakupka.col_1god = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).firstYear);
                                                                    zakupka.col_2god = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).secondYear);
                                                                    zakupka.col_posled = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[i]).subsecYears);

                                                                    objPG.kol_fin = zakupka.col_tek;
                                                                    objPG.kol_1 = zakupka.col_1god;
                                                                    objPG.kol_2 = zakupka.col_2god;
                                                                    objPG.kol_posled = zakupka.col_posled;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int i = 0; i < ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items.Length; i++)
                                                            {
                                                                if (((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined))
                                                                {
                                                                    zakupka.quantityUndefined = true;

                                                                    double double_tmp = 0;
                                                                    if (!double.TryParse(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).price, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                                        zakupka.price = Convert.ToDouble(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).price);
                                                                    else
                                                                        zakupka.price = double_tmp;

                                                                    objPG.price = zakupka.price;
                                                                }

                                                                if (((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i].GetType() == typeof(zfcs_tenderPlan2017NumberType))
                                                                {
                                                                    zakupka.col_tek = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).currentYear);
                                                                    zakupka.col_1god = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).firstYear);
                                                                    zakupka.col_2god = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).secondYear);
                                                                    zakupka.col_posled = Convert.ToDouble(((zfcs_tenderPlan2017NumberType)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[i]).subsecYears);

                                                                    objPG.kol_fin = zakupka.col_tek;
                                                                    objPG.kol_1 = zakupka.col_1god;
                                                                    objPG.kol_2 = zakupka.col_2god;
                                                                    objPG.kol_posled = zakupka.col_posled;
                                                                }
                                                            }
                                                        }
                                                    }


                                                    zakupka.Save();

                                                    // A plan-graph row is linked to its procurement
                                                    // object through the object's Oid. The object is
                                                    // saved first so that a new one has its key. A link
                                                    // that is already set is not changed here.
                                                    if (objPG.id_obj == 0)
                                                        objPG.id_obj = zakupka.Oid;

                                                    objPG.Save();
                                                }
                                                else
                                                {
                                                    // poc_obj points at the products specification found
                                                    // above in the same Items array, so this cast
                                                    // matches the type test that set it.
                                                    zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct[] o = null;

                                                    if (item.Item.GetType() == typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo))
                                                        o = ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)((zfcs_tenderPlan2017PositionTypeKTRUInfo)item.Item).Items[poc_obj]).product;
                                                    else
                                                        o = ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)item.Item).Items[poc_obj]).product;

                                                    // Each product of the specification gets its own
                                                    // nomenclature, object and row, each found or
                                                    // created by name.
                                                    foreach (zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct o_i in o)
                                                    {
                                                        set_ObjZakupka zakupka = null;
                                                        set_Nomenklatura oNom = null;
                                                        set_ObjectsInfoPG objPG = null;

                                                        // oDesc is never filled from the product, so a
                                                        // nomenclature created here has an empty
                                                        // description.
                                                        string oName = "";
                                                        string oDesc = "";

                                                        if (o_i.productName != null)
                                                            oName = o_i.productName;
                                                        else
                                                        {
                                                            // A product without a name falls back to the
                                                            // procurement name.
                                                            oName = F_zak.name;
                                                        }

                                                        // Products and procurements with the same name in
                                                        // one organisation share a nomenclature. Within this
                                                        // procurement they also share one object and one
                                                        // row, because objects are matched by nomenclature
                                                        // just below.
                                                        oNom = session.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("org==? and name==?", Org, oName), false);
                                                        if (oNom == null)
                                                        {
                                                            oNom = new set_Nomenklatura(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                org = Org,
                                                                name = oName,
                                                                description = oDesc
                                                            };
                                                            oNom.Save();
                                                        }


                                                        //Ищим объект
                                                        foreach (set_ObjZakupka obj in F_zak.Objects)
                                                        {
                                                            if (obj.obj == oNom)
                                                            {
                                                                zakupka = obj;
                                                                break;
                                                            }
                                                        }

                                                        //Если не нашли - добавляем объект закупки
                                                        if (zakupka == null)
                                                        {
                                                            // A new object gets a new row at once. The id_obj
                                                            // search below is therefore skipped for it, and the
                                                            // row's link is set after the object's Save.
                                                            zakupka = new set_ObjZakupka(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                date = DateTime.Now
                                                            };
                                                            zakupka.obj = oNom;
                                                            F_zak.Objects.Add(zakupka);

                                                            objPG = new set_ObjectsInfoPG(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString()
                                                            };
                                                            pg_zak.Objects.Add(objPG);
                                                        }

                                                        if (zakupka != null)
                                                        {
                                                            if (objPG == null)
                                                            {
                                                                // For an existing object the row is found through
                                                                // id_obj.
                                                                foreach (set_ObjectsInfoPG obj_pg in pg_zak.Objects)
                                                                {
                                                                    if (obj_pg.id_obj == zakupka.Oid)
                                                                    {
                                                                        objPG = obj_pg;
                                                                        break;
                                                                    }
                                                                }

                                                                // An existing object with no row in this entry gets
                                                                // a new row here. This happens, for example, when
                                                                // the object was created for another entry of the
                                                                // same procurement.
                                                                if (objPG == null)
                                                                {
                                                                    objPG = new set_ObjectsInfoPG(session)
                                                                    {
                                                                        g_id = Guid.NewGuid().ToString()
                                                                    };
                                                                    pg_zak.Objects.Add(objPG);
                                                                }
                                                            }

                                                            // Functional characteristics are replaced only when
                                                            // the product gives them. An OKPD2 code replaces the
                                                            // classification with the actual record of that Kod,
                                                            // or with null when none matches.
                                                            if (o_i.funcCharacteristics != null)
                                                                zakupka.minTreb = o_i.funcCharacteristics;
                                                            if (o_i.OKPD2 != null)
                                                                zakupka.okpd2 = session.FindObject<set_Okpd2>(CriteriaOperator.Parse("actual and Kod==?", o_i.OKPD2.code), false);

                                                            // The parts are checked in order with no break
                                                            // between types, so a later part of the same kind
                                                            // overwrites an earlier one.
                                                            foreach (object o_i_i in o_i.Items)
                                                            {
                                                                // In this branch the price without a fixed quantity
                                                                // is written only to the row's price, not to the
                                                                // object as in the single-object branch.
                                                                if (o_i_i.GetType() == typeof (zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined))
                                                                {
                                                                    zakupka.quantityUndefined = true;

                                                                    double double_tmp = 0;
                                                                    if (!double.TryParse(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined) o_i_i).price, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                                        objPG.price = Convert.ToDouble(((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined) o_i_i).price);
                                                                    else
                                                                        objPG.price = double_tmp;
                                                                }

                                                                if (o_i_i.GetType() == typeof (zfcs_OKEIRef))
                                                                {
                                                                    // The unit is looked up and saved only when it
                                                                    // differs from the one stored.
                                                                    if (oNom.okei == null || oNom.okei.Kod != ((zfcs_OKEIRef) o_i_i).code)
                                                                    {
                                                                        oNom.okei = session.FindObject<set_Okei>(CriteriaOperator.Parse("actual and Kod==?", ((zfcs_OKEIRef) o_i_i).code), false);
                                                                        oNom.Save();
                                                                    }
                                                                }

                                                                // Quantities go only to the row. The object's own
                                                                // quantities are rebuilt from all linked rows after
                                                                // the products loop.
                                                                if (o_i_i.GetType() == typeof (zfcs_tenderPlan2017NumberType))
                                                                {
                                                                    objPG.kol_fin = Convert.ToDouble(((zfcs_tenderPlan2017NumberType) o_i_i).currentYear);
                                                                    objPG.kol_1 = Convert.ToDouble(((zfcs_tenderPlan2017NumberType) o_i_i).firstYear);
                                                                    objPG.kol_2 = Convert.ToDouble(((zfcs_tenderPlan2017NumberType) o_i_i).secondYear);
                                                                    objPG.kol_posled = Convert.ToDouble(((zfcs_tenderPlan2017NumberType) o_i_i).subsecYears);
                                                                }

                                                                // A plain string item is read as the average price,
                                                                // using the same invariant-culture-first parsing.
                                                                if (o_i_i.GetType() == typeof (string))
                                                                {
                                                                    double double_tmp = 0;
                                                                    if (!double.TryParse(((string) o_i_i), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                                        objPG.price_srednee = Convert.ToDouble((string) o_i_i);
                                                                    else
                                                                        objPG.price_srednee = double_tmp;
                                                                }
                                                            }
                                                        }

                                                        // The object is saved before the row so that a new
                                                        // object has its Oid when the row's empty link is
                                                        // set.
                                                        zakupka.Save();

                                                        if (objPG.id_obj == 0)
                                                            objPG.id_obj = zakupka.Oid;

                                                        objPG.Save();
                                                    }

                                                    foreach (set_ObjZakupka obj in F_zak.Objects)
                                                    {
                                                        // Quantities and sums for every object of the
                                                        // procurement are rebuilt from zero. They come from
                                                        // all plan-graph rows linked by id_obj, across every
                                                        // entry, so repeating the import does not count the
                                                        // same quantities twice. Each sum is quantity times
                                                        // average price: kol_fin 10 with price_srednee 250.5
                                                        // adds 2505 to sum_tek. Only this
                                                        // products-specification branch recalculates these
                                                        // totals.
                                                        XPCollection<set_ObjectsInfoPG> objPGs = new XPCollection<set_ObjectsInfoPG>(session, CriteriaOperator.Parse("id_obj==?", obj.Oid));
                                                        obj.col_1god = 0;
                                                        obj.col_2god = 0;
                                                        obj.col_posled = 0;
                                                        obj.col_tek = 0;
                                                        obj.sum_1god = 0;
                                                        obj.sum_2god = 0;
                                                        obj.sum_posled = 0;
                                                        obj.sum_tek = 0;

                                                        foreach (set_ObjectsInfoPG objPG in objPGs)
                                                        {
                                                            obj.col_1god += objPG.kol_1;
                                                            obj.col_2god += objPG.kol_2;
                                                            obj.col_posled += objPG.kol_posled;
                                                            obj.col_tek += objPG.kol_fin;

                                                            // Sums use price_srednee, the average price from the
                                                            // string part, not the row's price. A row with
                                                            // quantities but no average price therefore adds to
                                                            // the quantities but not to the sums.
                                                            obj.sum_1god += objPG.kol_1 * objPG.price_srednee;
                                                            obj.sum_2god += objPG.kol_2 * objPG.price_srednee;
                                                            obj.sum_posled += objPG.kol_posled * objPG.price_srednee;
                                                            obj.sum_tek += objPG.kol_fin * objPG.price_srednee;
                                                        }

                                                        obj.Save();
                                                    }
                                                }
                                            }

                                            #endregion

                                            #region Условия исполнения контракта
                                            // Without purchaseConditions, the security amounts,
                                            // advance, period, timing, preferences and bank
                                            // support keep their stored values.
                                            if (item.purchaseConditions != null)
                                            {
                                                // The application security amount here and the
                                                // contract security amount below are parsed in the
                                                // same invariant-culture-first way as the prices, so
                                                // a null amount is stored as 0.
                                                if (item.purchaseConditions.purchaseFinCondition != null)
                                                {
                                                    double double_tmp = 0;
                                                    if (!double.TryParse(item.purchaseConditions.purchaseFinCondition.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                        pg_zak.razm_obes_zayavki = Convert.ToDouble(item.purchaseConditions.purchaseFinCondition.amount);
                                                    else
                                                        pg_zak.razm_obes_zayavki = double_tmp;
                                                }

                                                if (item.purchaseConditions.contractFinCondition != null)
                                                {
                                                    double double_tmp = 0;
                                                    if (!double.TryParse(item.purchaseConditions.contractFinCondition.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                        pg_zak.razm_obes_kont = Convert.ToDouble(item.purchaseConditions.contractFinCondition.amount);
                                                    else
                                                        pg_zak.razm_obes_kont = double_tmp;
                                                }

                                                if (item.purchaseConditions.advanceFinCondition != null)
                                                {
                                                    // amountInPercentsSpecified tells whether the
                                                    // percentage was present in the XML. Without it, the
                                                    // amount is converted below.
                                                    if (item.purchaseConditions.advanceFinCondition.amountInPercentsSpecified)
                                                        pg_zak.avans = item.purchaseConditions.advanceFinCondition.amountInPercents;
                                                    else
                                                    {
                                                        // double_value holds the advance amount, whichever
                                                        // way it was parsed, until it is turned into a
                                                        // percentage.
                                                        double double_tmp = 0;
                                                        double double_value = 0;

                                                        if (!double.TryParse(item.purchaseConditions.advanceFinCondition.amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double_tmp))
                                                            double_value = Convert.ToDouble(item.purchaseConditions.advanceFinCondition.amount);
                                                        else
                                                            double_value = double_tmp;
                                                        // An advance given as an amount is turned into a
                                                        // percentage of the maximum price, so max_price must
                                                        // already hold the value set from financeInfo above
                                                        // or from an earlier import. Example: an amount of
                                                        // 50000 with max_price 1000000 gives avans 5. With
                                                        // max_price 0 the double division gives infinity, or
                                                        // NaN when the amount is also 0.
                                                        pg_zak.avans = (double_value / pg_zak.max_price) * 100;
                                                    }
                                                }

                                                // The periodicity is set from the document whenever
                                                // it is present. It can become null when an
                                                // enumerated value has no matching period.
                                                if (item.purchaseConditions.purchaseGraph.periodicity != null)
                                                {
                                                    set_PeriodZak oPeriod = null;

                                                    // A free-text periodicity is looked up by exact name
                                                    // within the organisation and created with the name
                                                    // trimmed. An enumerated value is matched
                                                    // case-insensitively, ignoring surrounding spaces,
                                                    // among the organisation's periods and the shared
                                                    // ones. If nothing matches, the period becomes null.
                                                    if (item.purchaseConditions.purchaseGraph.periodicity.Item.GetType() == typeof(string))
                                                    {
                                                        string oDesc = (string)item.purchaseConditions.purchaseGraph.periodicity.Item;

                                                        // The lookup uses the text as given, while a newly
                                                        // created record stores it trimmed.
                                                        oPeriod = session.FindObject<set_PeriodZak>(CriteriaOperator.Parse("Org==? and name==?", Org, oDesc), false);
                                                        if (oPeriod == null)
                                                        {
                                                            oPeriod = new set_PeriodZak(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                name = oDesc.Trim(),
                                                                Org = Org,
                                                                id_site = ""
                                                            };
                                                            oPeriod.Save();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The candidates are loaded and compared in memory,
                                                        // and the first name match in collection order wins.
                                                        // For example, a stored name "Abc" matches a value "
                                                        // ABC ".
                                                        XPCollection<set_PeriodZak> xpOpt = new XPCollection<set_PeriodZak>(session, CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", Org), null);
                                                        // ToString on an enumerated value gives its member
                                                        // name, and that name is compared with the period
                                                        // names.
                                                        string oDesc = item.purchaseConditions.purchaseGraph.periodicity.Item.ToString();
                                                        foreach (set_PeriodZak Opt in xpOpt)
                                                        {
                                                            if (Opt.name.Trim().ToUpper() == oDesc.Trim().ToUpper())
                                                            {
                                                                oPeriod = Opt;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    pg_zak.period = oPeriod;
                                                }

                                                // plannedPeriod is copied as it is into sroki when
                                                // present.
                                                if (item.purchaseConditions.purchaseGraph.plannedPeriod != null)
                                                    pg_zak.sroki = item.purchaseConditions.purchaseGraph.plannedPeriod;

                                                if (item.purchaseConditions.preferensesRequirements != null)
                                                {
                                                    pg_zak.preferenses = "";
                                                    set_Preferenses oPref = null;
                                                    foreach (zfcs_tenderPlan2017PrefsReqsType preferensesRequirementsType in item.purchaseConditions.preferensesRequirements)
                                                    {
                                                        // Preference codes are matched on the trimmed short
                                                        // name from the document.
                                                        oPref = session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", preferensesRequirementsType.shortName.Trim()));
                                                        if (oPref != null)
                                                        {
                                                            // preferenses holds the Oids of the matched
                                                            // preferences separated by semicolons, for example
                                                            // "12;15;". It is cleared above so each import
                                                            // rebuilds the list for this entry. Preferences
                                                            // whose code is not found add nothing.
                                                            pg_zak.preferenses = pg_zak.preferenses + oPref.Oid + ";";
                                                            // Only the IDT44 preference carries the additional
                                                            // requirement text, and only when its Item is a
                                                            // string. dop_treb is not cleared here, so an import
                                                            // without this text keeps the old one.
                                                            if (oPref.code == "IDT44")
                                                                if (preferensesRequirementsType.Item != null && preferensesRequirementsType.Item.GetType() == typeof (string))
                                                                    pg_zak.dop_treb = preferensesRequirementsType.Item.ToString();
                                                        }
                                                    }
                                                }

                                                // bankSupportText replaces bank_sopr whenever
                                                // bankSupportInfo is present.
                                                if (item.purchaseConditions.bankSupportInfo != null)
                                                {
                                                    pg_zak.bank_sopr = item.purchaseConditions.bankSupportInfo.bankSupportText;
                                                }
                                            }
                                            #endregion

                                            #region Обоснование НМЦ

                                            // Without foundations the procurement's justification
                                            // record is left as stored.
                                            if (item.foundations != null)
                                            {
                                                set_ObosPG OPG = null;
                                                // One justification record is kept per procurement.
                                                // It is created when first needed and linked both
                                                // ways, through OPG.zakupka and F_zak.obosPG.
                                                if (F_zak.obosPG == null)
                                                {
                                                    OPG = new set_ObosPG(session)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        org = Org,
                                                        year = god,
                                                        zakupka = F_zak
                                                    };
                                                    F_zak.obosPG = OPG;
                                                }
                                                else
                                                    OPG = F_zak.obosPG;

                                                if (OPG != null)
                                                {
                                                    int int_tmp = 0;

                                                    // These text fields are cleared before they are
                                                    // rebuilt. Each import then replaces the previous
                                                    // justification instead of adding to it.
                                                    OPG.methods = "";
                                                    OPG.obosCena = "";
                                                    OPG.nameInoe = "";
                                                    OPG.obosInoe = "";
                                                    OPG.obosTreb = "";

                                                    foreach (zfcs_tenderPlan2017MethodPriceFoundationType mehPTmp in item.foundations.methodsFoundation)
                                                    {
                                                        zfcs_tenderPlan2017MethodPriceFoundationType meh = mehPTmp;

                                                        // int_tmp is declared outside the loop and the
                                                        // switch has no default. An enumeration value other
                                                        // than the five letters therefore keeps the number
                                                        // of the previous method, or 0 for the first method.
                                                        if (meh.Item.GetType() == typeof(zfcs_tenderPlan2017FoundMethodsEnum))
                                                        {
                                                            // ToString gives the enumeration member name, which
                                                            // the switch compares with the letters.
                                                            string str_tmp = meh.Item.ToString();
                                                            // The enumeration codes C, R, T, D and E are stored
                                                            // as 1 to 5. A method given as a separate name with
                                                            // a justification text is stored as 6.
                                                            switch (str_tmp)
                                                            {
                                                                case "C":
                                                                    int_tmp = 1;
                                                                    break;
                                                                case "R":
                                                                    int_tmp = 2;
                                                                    break;
                                                                case "T":
                                                                    int_tmp = 3;
                                                                    break;
                                                                case "D":
                                                                    int_tmp = 4;
                                                                    break;
                                                                case "E":
                                                                    int_tmp = 5;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Any method item that is not the enumeration is
                                                            // cast to the MethodNotCh1St22 type. Any other type
                                                            // fails the cast and ends the import.
                                                            int_tmp = 6;
                                                            if (OPG.nameInoe == "" ||
                                                                OPG.nameInoe.IndexOf(((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)meh.Item).name + ';') < 0)
                                                                OPG.nameInoe = OPG.nameInoe + ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)meh.Item).name + ';';

                                                            if (OPG.obosInoe == "" ||
                                                                OPG.obosInoe.IndexOf(((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)meh.Item).inabilityFoundationText + ';') < 0)
                                                                OPG.obosInoe = OPG.obosInoe + ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)meh.Item).inabilityFoundationText + ';';
                                                        }

                                                        // Each method adds its number and a semicolon. For
                                                        // example, method C followed by a method outside the
                                                        // enumeration gives "1;6;". The name and
                                                        // justification texts are appended only when the
                                                        // same text followed by ';' is not already present,
                                                        // so repeats are stored once. obosCena is joined
                                                        // with "; ", as in "text A; text B; ", and this
                                                        // still matches the ';' check.
                                                        OPG.methods = OPG.methods + int_tmp + ';';

                                                        if (OPG.obosCena == "" || OPG.obosCena.IndexOf(meh.methodPriceFoundationText + ';') < 0)
                                                            OPG.obosCena = OPG.obosCena + meh.methodPriceFoundationText + "; ";
                                                    }

                                                    // obosPost is not among the fields cleared above, so
                                                    // an import without this text keeps the stored one.
                                                    if (item.foundations.placingWayFoundationText != null)
                                                        OPG.obosPost = item.foundations.placingWayFoundationText;

                                                    // Requirement foundations add to the preference list
                                                    // built from the purchase conditions and may set
                                                    // dop_treb. Their texts go to obosTreb with the same
                                                    // ';' duplicate check.
                                                    if (item.foundations.requirementsFoundation != null)
                                                    {
                                                        foreach (zfcs_tenderPlan2017PrefsReqsFoundationType prefFound in item.foundations.requirementsFoundation)
                                                        {
                                                            set_Preferenses oPref = null;
                                                            oPref = session.FindObject<set_Preferenses>(
                                                                CriteriaOperator.Parse("code==?",
                                                                    prefFound.shortName.Trim()));

                                                            if (oPref != null)
                                                                pg_zak.preferenses = pg_zak.preferenses + oPref.Oid + ';';

                                                            // The additional requirement text is taken only for
                                                            // the preference coded IDT44.
                                                            if (oPref != null && oPref.code == "IDT44")
                                                                if (prefFound.addInfo != null)
                                                                    pg_zak.dop_treb = prefFound.addInfo;

                                                            // A requirement without a justification text adds
                                                            // nothing to obosTreb.
                                                            if (prefFound.requirementFoundationText != null)
                                                                if (OPG.obosTreb == "" ||
                                                                    OPG.obosTreb.IndexOf(prefFound.requirementFoundationText + ';') <
                                                                    0)
                                                                    OPG.obosTreb = OPG.obosTreb +
                                                                                   prefFound.requirementFoundationText +
                                                                                   ';';
                                                        }
                                                    }

                                                    // The justification record is saved once, after all
                                                    // its text fields have been rebuilt.
                                                    OPG.Save();
                                                }
                                            }
                                            #endregion

                                            // The code, the procurement and the entry are saved
                                            // last, after all their child records have been set.
                                            F_code.Save();
                                            // fl_planGrafikZak is set here as well, so a
                                            // procurement reached through an existing entry is
                                            // also flagged.
                                            F_zak.fl_planGrafikZak = true;
                                            F_zak.Save();
                                            pg_zak.Save();
                                        }

                                        this.BeginInvoke((MethodInvoker)(() =>
                                        {
                                        }));
                                        #endregion
                                    }


                                    // The recalculation covers every procurement of the
                                    // organisation and year, not only those reached by this
                                    // import, and it runs once after all positions.
                                    XPCollection<set_Zakupka> zakupkaAll = new XPCollection<set_Zakupka>(session, CriteriaOperator.Parse("org==? and fin_god==?", Org, god.ToString()));
                                    foreach (set_Zakupka zak in zakupkaAll)
                                    {
                                        // Payment sums are written to the KBK only when the
                                        // procurement has exactly one. Each of its four sums
                                        // becomes the total of the matching planned payment over
                                        // all plan-graph entries of the procurement. Example: two
                                        // entries with pl_fin_god 100 and 250 give kk.sum 350.
                                        // Procurements with no KBK or with several keep their sums
                                        // as they are.
                                        if (zak.KBKs.Count == 1)
                                        {
                                            foreach (set_KbkPayments kk in zak.KBKs)
                                            {
                                                kk.sum = 0;
                                                kk.sum1 = 0;
                                                kk.sum2 = 0;
                                                kk.sum_posl = 0;

                                                // PGs also holds entries from earlier imports.
                                                // Cancelled entries still add their planned
                                                // payments, since cancellation zeroes only sum_zak.
                                                foreach (set_PlanGrafikZak pg in zak.PGs)
                                                {
                                                    kk.sum += pg.pl_fin_god;
                                                    kk.sum1 += pg.pl_1god;
                                                    kk.sum2 += pg.pl_2god;
                                                    kk.sum_posl += pg.pl_posled;
                                                }
                                                kk.Save();
                                            }
                                        }
                                    }
                                }

                                #region Особые закупки

                                // Special purchases are handled even when the plan has no
                                // positions.
                                if (plan.specialPurchases != null)
                                {
                                    this.BeginInvoke((MethodInvoker)(() =>
                                    {
                                    }));
                                    zfcs_tenderPlan2017SpecialPurchaseType[] specialPurchasesTypes = plan.specialPurchases;

                                    // Each special purchase type in the document is resolved to a
                                    // local set_SpecialZak record. A type that cannot be resolved
                                    // is skipped together with all its purchases.
                                    foreach (zfcs_tenderPlan2017SpecialPurchaseType d in specialPurchasesTypes)
                                    {
                                        set_SpecialZak oSpecialPG = null;
                                        // The special purchase type is found by code, or by full
                                        // or short name when no code is given. Only actual records
                                        // flagged pg are considered.
                                        if (d.type.code != null)
                                        {
                                            oSpecialPG =
                                                session.FindObject<set_SpecialZak>(
                                                    CriteriaOperator.Parse("code==? and actual and pg",
                                                        d.type.code));
                                        }
                                        else
                                        {
                                            // d.type.name is compared with both the full name and
                                            // the short name.
                                            oSpecialPG =
                                                session.FindObject<set_SpecialZak>(
                                                    CriteriaOperator.Parse("(full_name==? or name==?) and actual and pg",
                                                        d.type.name,
                                                        d.type.name));
                                        }

                                        if (oSpecialPG != null)
                                        {
                                            // A single justification record is kept per
                                            // organisation, year and special purchase type. It is
                                            // found or created here, and its text fields are then
                                            // rebuilt from the document.
                                            set_ObosPG PG = session.FindObject<set_ObosPG>(
                                                CriteriaOperator.Parse("org==? and year==? and !IsNullOrEmpty(type_finPG) and type_finPG==?",
                                                    Org,
                                                    god,
                                                    oSpecialPG), false);
                                            // A new justification record is not saved here. The
                                            // Save inside the methods loop, or the one after the
                                            // purchases loop, stores it.
                                            if (PG == null)
                                                PG = new set_ObosPG(session)
                                                {
                                                    g_id = Guid.NewGuid().ToString(),
                                                    year = god,
                                                    org = Org,
                                                    type_finPG = oSpecialPG
                                                };
                                            if (PG != null)
                                            {
                                                // The fields are cleared so the rebuilt
                                                // justification replaces the old one for this
                                                // special purchase type.
                                                PG.methods = "";
                                                PG.str_finPG = "";
                                                PG.nameInoe = "";
                                                PG.obosCena = "";
                                                PG.obosInoe = "";
                                                PG.obosPost = "";
                                                PG.obosTreb = "";

                                                // int_tmp carries over between methods exactly as in
                                                // the position justification above.
                                                int int_tmp = 0;

                                                if (d.methodsFoundation != null)
                                                {
                                                    foreach (zfcs_tenderPlan2017MethodPriceFoundationType meh_tmp in d.methodsFoundation)
                                                    {
                                                        zfcs_tenderPlan2017MethodPriceFoundationType meh = meh_tmp;

                                                        if (meh.Item.GetType() == typeof(zfcs_tenderPlan2017FoundMethodsEnum))
                                                        {
                                                            string str_tmp = meh.Item.ToString();
                                                            switch (str_tmp)
                                                            {
                                                                case "C":
                                                                    int_tmp = 1;
                                                                    break;
                                                                case "R":
                                                                    int_tmp = 2;
                                                                    break;
                                                                case "T":
                                                                    int_tmp = 3;
                                                                    break;
                                                                case "D":
                                                                    int_tmp = 4;
                                                                    break;
                                                                case "E":
                                                                    int_tmp = 5;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            int_tmp = 6;
                                                            if (PG.nameInoe == "" ||
                                                                PG.nameInoe.IndexOf(
                                                                    ((
                                                                        zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22
                                                                        )meh.Item).name + ';') < 0)
                                                                PG.nameInoe = PG.nameInoe +
                                                                              ((
                                                                                  zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22
                                                                                  )meh.Item).name + ';';

                                                            if (PG.obosInoe == "" ||
                                                                PG.obosInoe.IndexOf(
                                                                    ((
                                                                        zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22
                                                                        )meh.Item).inabilityFoundationText + ';') < 0)
                                                                PG.obosInoe = PG.obosInoe +
                                                                              ((
                                                                                  zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22
                                                                                  )meh.Item).inabilityFoundationText +
                                                                              ';';
                                                        }

                                                        PG.methods = PG.methods + int_tmp + ';';

                                                        if (PG.obosCena == "" ||
                                                            PG.obosCena.IndexOf(meh.methodPriceFoundationText + ';') <
                                                            0)
                                                            PG.obosCena = PG.obosCena + meh.methodPriceFoundationText +
                                                                          "; ";

                                                        // The record is saved after each method, and again
                                                        // after the purchases loop once the financing list
                                                        // is built.
                                                        PG.Save();
                                                    }
                                                }
                                            }

                                            // purchaseNumber is padded on the left with zeros to
                                            // three characters, both for matching and for storing.
                                            // For example, "7" becomes "007", while "1234" stays
                                            // as it is.
                                            foreach (zfcs_tenderPlan2017SpecialPurchaseTypePurchase p in d.purchases)
                                            {
                                                // A financing record is matched by organisation,
                                                // year, type, padded number and the IKZ of its
                                                // linked plan record.
                                                set_FinancesPG FinPg =
                                                    session.FindObject<set_FinancesPG>(
                                                        CriteriaOperator.Parse(
                                                            "org==? and year==? and type==? and numInPg==? and !IsNullOrEmpty(finPZ)  and finPZ.ikz==?",
                                                            Org, god, oSpecialPG, p.purchaseNumber.PadLeft(3, '0'), p.purchasePlanPositionInfo.purchasePlanIKZ), false);

                                                // A new financing record is created with the current
                                                // user and the import time. It is saved once its
                                                // fields are filled.
                                                if (FinPg == null)
                                                {
                                                    FinPg = new set_FinancesPG(session)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        date = DateTime.Now,
                                                        user = BVVGlobal.oXpo.GetUserBySession(session),
                                                        org = Org,
                                                        year = god,
                                                        type = oSpecialPG
                                                    };
                                                }

                                                if (FinPg != null)
                                                {
                                                    // A financing record with no plan link is tied to
                                                    // the purchase plan record that has the same IKZ,
                                                    // and that record's numbers are copied over. The
                                                    // plan record in turn gets the padded purchase
                                                    // number and a reference back.
                                                    if (FinPg.finPZ == null)
                                                    {
                                                        set_FinancesPZ FinPZ =
                                                            session.FindObject<set_FinancesPZ>(
                                                                CriteriaOperator.Parse("org==? and year==? and ikz==?",
                                                                    Org, god, p.purchasePlanPositionInfo.purchasePlanIKZ ), false);
                                                        if (FinPZ != null)
                                                        {
                                                            FinPg.finPZ = FinPZ;
                                                            FinPg.numInPz = FinPZ.numInPz;
                                                            FinPg.number = FinPZ.number;
                                                            FinPZ.numInPg = p.purchaseNumber.PadLeft(3, '0');
                                                            FinPZ.finPG = FinPg;
                                                            FinPZ.Save();
                                                        }
                                                    }

                                                    // The padded number, the registry position number,
                                                    // the version and the IKZ are overwritten on every
                                                    // import, whether the record is new or found.
                                                    FinPg.numInPg = p.purchaseNumber.PadLeft(3, '0');
                                                    FinPg.num_reestr = p.positionNumber;
                                                    FinPg.num_izm = versionNumber;
                                                    FinPg.ikz = p.IKZ;

                                                    // The expense type code is "000" when KVRInfo
                                                    // carries plain text, and the reference's own code
                                                    // when it carries a KVR reference. Without KVRInfo
                                                    // it is the last three characters of the IKZ,
                                                    // positions 33 to 35.
                                                    string vid = "";
                                                    // Without KVRInfo the IKZ must be at least 36
                                                    // characters long, or Substring throws and the
                                                    // import stops in the catch block.
                                                    if (p.KVRInfo != null)
                                                    {
                                                        // KVRInfo.Item is either plain text or a KVR
                                                        // reference, and the two are told apart by runtime
                                                        // type.
                                                        if (p.KVRInfo.Item.GetType() == typeof(string))
                                                            vid = "000";
                                                        else
                                                            vid = ((zfcs_KVRRef)p.KVRInfo.Item).code;
                                                    }
                                                    else
                                                        vid = p.IKZ.Substring(33, 3);

                                                    
                                                    // A budget classification code is assigned only once
                                                    // per financing record. When no code matches vid
                                                    // together with the fixed codes "000", "0000" and
                                                    // "0000000000", the missing parts and the code
                                                    // itself are created here. Later imports then find
                                                    // it by the same lookup.
                                                    if (FinPg.kbk == null)
                                                    {
                                                        // The four parts are matched through their Kod
                                                        // fields. Only vid varies from one financing record
                                                        // to another, so every vid gets its own code.
                                                        set_KodRas kbk = session.FindObject<set_KodRas>(CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==?", "000", "0000", "0000000000", vid), false);
                                                        if (kbk == null)
                                                        {
                                                            // GRBS, FKR and KCSR are found or created with the
                                                            // fixed codes. Once created, each is reused by every
                                                            // later code that needs it.
                                                            set_GRBS GRBS = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", "000"), false);
                                                            if (GRBS == null)
                                                            {
                                                                GRBS = new set_GRBS(session)
                                                                {
                                                                    g_id = Guid.NewGuid().ToString(),
                                                                    begin_date = DateTime.MinValue,
                                                                    end_date = DateTime.MaxValue,
                                                                    Kod = "000",
                                                                    Name = "",
                                                                    ImageIndex = 1
                                                                };
                                                                GRBS.Save();
                                                            }

                                                            set_FKR FKR = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                                            if (FKR == null)
                                                            {
                                                                FKR = new set_FKR(session)
                                                                {
                                                                    g_id = Guid.NewGuid().ToString(),
                                                                    begin_date = DateTime.MinValue,
                                                                    end_date = DateTime.MaxValue,
                                                                    Kod = "0000",
                                                                    Name = "",
                                                                    ImageIndex = 1
                                                                };
                                                                FKR.Save();
                                                            }

                                                            // KCSR is created with a fixed start date, while
                                                            // GRBS, FKR and a new KVR span DateTime.MinValue to
                                                            // DateTime.MaxValue.
                                                            set_KCSR KCSR = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", "0000000000"), false);
                                                            if (KCSR == null)
                                                            {
                                                                KCSR = new set_KCSR(session)
                                                                {
                                                                    g_id = Guid.NewGuid().ToString(),
                                                                    begin_date = new DateTime(2016, 1, 1),
                                                                    end_date = DateTime.MaxValue,
                                                                    Kod = "0000000000",
                                                                    Name = "",
                                                                    ImageIndex = 1
                                                                };
                                                                KCSR.Save();
                                                            }

                                                            // A new KVR takes its name from the KVR reference
                                                            // when there is one. For plain text, or a code cut
                                                            // from the IKZ, it gets no name.
                                                            set_KVR KVR = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", vid), false);
                                                            if (KVR == null)
                                                            {
                                                                KVR = new set_KVR(session)
                                                                {
                                                                    g_id = Guid.NewGuid().ToString()
                                                                };

                                                                if (p.KVRInfo != null && p.KVRInfo.Item.GetType() == typeof(zfcs_KVRRef))
                                                                    KVR.Name = ((zfcs_KVRRef)p.KVRInfo.Item).name;
                                                                KVR.Kod = vid;
                                                                KVR.ImageIndex = 0;
                                                                KVR.begin_date = DateTime.MinValue;
                                                                KVR.end_date = DateTime.MaxValue;
                                                                KVR.Save();
                                                            }

                                                            // The new code leaves kosgu and podvid empty and is
                                                            // flagged fl_imp.
                                                            kbk = new set_KodRas(session)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                begin_date = new DateTime(2016, 01, 01),
                                                                end_date = DateTime.MaxValue,
                                                                fl_imp = true,
                                                                ImageIndex = 1,
                                                                kosgu = null,
                                                                podvid = null,
                                                                ved = GRBS,
                                                                rasd = FKR,
                                                                csr = KCSR,
                                                                vid = KVR
                                                            };
                                                            kbk.Save();
                                                        }
                                                        // A financing record that already has a code keeps
                                                        // it, even when vid differs in this import.
                                                        FinPg.kbk = kbk;
                                                    }

                                                    // yearFinances is parsed in the
                                                    // invariant-culture-first way, and a null value
                                                    // becomes 0.
                                                    double double_tmp = 0;
                                                    if (!double.TryParse(p.yearFinances, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture,
                                                        out double_tmp))
                                                        FinPg.amount = Convert.ToDouble(p.yearFinances);
                                                    else
                                                        FinPg.amount = double_tmp;

                                                    if (PG != null)
                                                        FinPg.obosnovanie = PG;

                                                    FinPg.Save();

                                                    // The financing record's Oid is known only after its
                                                    // Save, so it is appended here. This builds the
                                                    // semicolon-separated list of records that use this
                                                    // justification. The list was cleared above and is
                                                    // stored by the Save after the loop.
                                                    if (PG != null) PG.str_finPG = PG.str_finPG + FinPg.Oid + ';';
                                                }
                                            }

                                            // This Save stores the financing list. When the type
                                            // had no methods, it also stores a newly created
                                            // record for the first time.
                                            if (PG != null)
                                                PG.Save();
                                        }

                                        this.BeginInvoke((MethodInvoker)(() => { }));
                                    }
                                }
                                #endregion
                            }
                        }
                    }

                    // Progress_Stop is passed through BeginInvoke so that it runs on the form's
                    // thread.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        // BeginInvoke queues the call and returns at once, without waiting for it
                        // to run.
                        BVVGlobal.oApp.Progress_Stop();
                    }));
                    // Disconnect closes the session's database connection before the using block
                    // disposes the session.
                    session.Disconnect();
                }

                // The status text is reset only on this path. After an exception it keeps the
                // loading text.
                Program._mainForm.SetFormInfo("Информация");
                // The completion message is also shown when the plan was not found or had an
                // unexpected type, since those cases end the loop without an exception.
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The category reload and the focus refresh are queued in this order, so the
                // refresh runs on the reloaded tree.
                this.BeginInvoke((MethodInvoker) (() => { LoadCategory(); }));
                this.BeginInvoke((MethodInvoker) (() => { treeListCategory_FocusedNodeChanged(null, null); }));
            }
            catch (Exception exc)
            {
                // Any exception ends the import at that point. Its message and stack trace are
                // logged at Debug level, and the message is shown.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exc.Message, exc.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message);
            }
        }
        #endregion
    }
}
