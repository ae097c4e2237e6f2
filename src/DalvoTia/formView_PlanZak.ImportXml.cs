/*
 * Imports a procurement plan into the XPO database. ImportXml reads the newest stored plan XML for
 * the organisation's INN and work year over ADO.NET, deserializes it into export and, when the
 * first item is a zfcs_purchasePlanType, writes it through one XPO session. The plan goes through
 * contact names, confirmation dates and, when any user has FlControl, the approved status; then
 * through positions, each matched or created as linked plan, purchase and code records with
 * classification, payments, justification and legal acts; and last through special purchases with
 * their finance rows. The nested dyn class holds the plan so that the progress calls ImportXml
 * queues with BeginInvoke can size and step the application's progress display. Records are looked
 * up by code, number or year before new ones are created, so records found on a repeated import
 * are overwritten in place rather than added again, and the category reload and focus handler are
 * queued once the session is closed.
 */
namespace DalvoTia
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using Ionic.Zip;
    using DevExpress.XtraTreeList;
    using System.Threading;
    using DevExpress.XtraTreeList.Columns;

    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Imports the latest approved procurement plan for the organisation's INN and work year.
        /// It takes the XML from the database row or from a local file and, in one XPO session,
        /// updates org contacts, confirmation dates, status, positions and special purchases.
        /// Progress and list refreshes are posted through BeginInvoke, so the form handle must
        /// exist. Any exception is logged and shown, and objects saved before it stay saved.
        /// </summary>
        private void ImportXml()
        {
            // The try covers the whole import, from the status text to the queued refresh
            // delegates, so one handler receives failures from SQL, XML parsing, deserialization
            // and every XPO Save alike.
            try
            {
                // The loading text is set before the year check, so it also appears, briefly, for
                // work years the method skips.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                // The calling thread blocks for 200 milliseconds here, before any session or
                // database connection is opened.
                System.Threading.Thread.Sleep(200);
                // Work years up to 2016 are not imported; the method then only resets the status
                // text.
                if (SOLRILIAGlobal.oApp.WorkDate.Year > 2016)
                {
                    // The session is disposed when this using block exits; on the normal path the
                    // explicit Disconnect near its end runs first.
                    using (DevExpress.Xpo.Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        // org is the organisation loaded in this session; most records created
                        // below are linked to it through their org field, and its contact fields
                        // are written directly.
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                        // Starts false, so when no user with FlControl is found the whole status
                        // block further down is skipped.
                        bool fl_Admin = false;
                        // fl_Admin becomes true when the session finds any set_User with FlControl
                        // set. It decides whether the plan status is written below.
                        if (ses.FindObject<set_User>(DevExpress.Data.Filtering.CriteriaOperator.Parse("FlControl")) != null) fl_Admin = true;
                        // The INN check reads SOLRILIAGlobal.oXpo.Org rather than the session's
                        // org object; query keeps null when that INN equals the empty string.
                        string query = null;
                        // The plan table is read over plain ADO.NET with the application's
                        // connection string, outside the XPO session that does all the writing.
                        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(SOLRILIAGlobal.oApp.AppParam.conStringSql);
 
                        // TOP 1 ordered by vNum descending means the reader loop below runs at
                        // most once, on the latest plan version.
                        if (SOLRILIAGlobal.oXpo.Org.INN != "")
                            query = "SELECT TOP 1 xml FROM PlanZak WHERE inn=@inn and year = @year ORDER BY vNum DESC";

                        // The connection is opened before the command and reader exist; the
                        // stacked using statements below dispose it once the reader loop ends.
                        con.Open();
                        SqlCommand cmd = new SqlCommand(query, con);
                        // The null-coalescing operator turns a null INN into an empty string,
                        // because a parameter whose value is null is not sent to SQL Server at
                        // all.
                        cmd.Parameters.AddWithValue("@inn", SOLRILIAGlobal.oXpo.Org.INN ?? "");
                        // The year is bound as text: a work date in 2019 gives "2019".
                        cmd.Parameters.AddWithValue("@year", SOLRILIAGlobal.oApp.WorkDate.Year.ToString());
                        // With no matching row Read returns false at once, so no XPO object is
                        // touched and the method goes straight to Progress_Stop, Disconnect and
                        // the completion message.
                        SqlDataReader myReader = cmd.ExecuteReader();
                        // These using statements have no braces of their own: both wrap the while
                        // loop, and when it ends myReader is disposed first, then con.
                        using (con)
                        using (myReader)
                        while (myReader.Read())
                        {
                            // del1 and del2 are declared fresh for every reader row, so the null
                            // checks below create them on that row and bind them to that row's dyn
                            // instance.
                            MethodInvoker del1 = null;
                            MethodInvoker del2 = null;
                            // dyn carries the plan to the progress delegates, which run later on
                            // the form's thread and read plan.positions or plan.specialPurchases
                            // only at that time.
                            dyn dyn = new dyn();
                            // Column 0 is the selected xml column; the as cast yields null instead
                            // of throwing when the value is DBNull or not a byte array.
                            byte[] fileData = myReader[0] as byte[];
                            if (fileData == null) DevExpress.XtraEditors.XtraMessageBox.Show("Не найден план для данной организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            XmlDocument xmlDocument = new XmlDocument();
                            // With no resolver, Load does not fetch external DTDs or entities
                            // referenced by the XML.
                            xmlDocument.XmlResolver = null;
                            // Load throws an XmlException when the stored bytes are not
                            // well-formed XML, which ends the import in the catch before any
                            // session object is written.
                            xmlDocument.Load(new StreamReader(new MemoryStream(fileData), System.Text.Encoding.UTF8));
                            StreamReader reader;
                            // With index 1 the plan is read from the local file xmlName. A
                            // database row for the INN and year is still needed, because this code
                            // only runs inside the reader loop.
                            if (cbImpExp.SelectedIndex == 1) reader = new StreamReader(xmlName, System.Text.Encoding.UTF8);
                            else reader = new StreamReader(new MemoryStream(fileData), System.Text.Encoding.UTF8);
                                export exp = default(export);
                                var serializer = new XmlSerializer(typeof(export));
                                // XmlSerializer maps the root element onto export; a root that
                                // does not match makes Deserialize throw
                                // InvalidOperationException, which the catch reports with its
                                // message.
                                exp = (export)serializer.Deserialize(reader);
                                
                                // plan is cleared before the type check, so an export whose first
                                // item is not a plan leaves dyn.plan null and the whole write
                                // section is skipped.
                                dyn.plan = null;
                                // Only the first item of export is used, and only when it is a
                                // zfcs_purchasePlanType. Anything else is skipped, and the
                                // completion message is still shown.
                                if (exp.Items.Length > 0)
                                    if (exp.Items[0].GetType() == typeof(zfcs_purchasePlanType))
                                    {
                                        dyn.plan = (zfcs_purchasePlanType)exp.Items[0];
                                        if (dyn.plan != null)
                                        {
                                            long guid_id = -1;
                                            string num = "";
                                            // year stays 0 unless commonInfo supplies planYear; it
                                            // keys every lookup below, and as 0 it would make new
                                            // DateTime(year, 01, 01) throw
                                            // ArgumentOutOfRangeException at the first position.
                                            int year = 0;
                                            int vers = 0;
                                            // Without commonInfo, confirmDate stays at now and
                                            // approveDate at MinValue. MinValue means no approval
                                            // date, which skips the justification record below.
                                            DateTime confirmDate = DateTime.Now;
                                            DateTime approveDate = DateTime.MinValue;
                                            if (dyn.plan.id != 0) guid_id = dyn.plan.id;
                                            if (dyn.plan.planNumber != null) num = dyn.plan.planNumber;
                                            // versionNumber is copied into num_izm of every
                                            // position and special-purchase row.
                                            vers = dyn.plan.versionNumber;
                                            if (dyn.plan.commonInfo != null)
                                            {
                                                confirmDate = dyn.plan.commonInfo.confirmDate;
                                                approveDate = dyn.plan.commonInfo.approveDate;
                                                // Every record below uses planYear from the XML, not
                                                // the work year that chose the database row, so a
                                                // local file picked through cbImpExp for another
                                                // year is written under that other year.
                                                year = dyn.plan.commonInfo.planYear;
                                                if (dyn.plan.commonInfo.responsibleContactInfo != null)
                                                {
                                                    // Contacts from the plan are copied only while the
                                                    // org field is still empty, so names entered locally
                                                    // are not replaced. For the confirming person the
                                                    // check is on UtvI alone, but all four Utv fields
                                                    // are then written.
                                                    if (org.IspolF == string.Empty)
                                                    {
                                                        // The test is equality with string.Empty, so a null
                                                        // IspolF counts as filled and the responsible
                                                        // contact is not copied.
                                                        org.IspolF = dyn.plan.commonInfo.responsibleContactInfo.lastName;
                                                        org.IspolI = dyn.plan.commonInfo.responsibleContactInfo.firstName;
                                                        // middleName is optional: when the XML omits it, the
                                                        // stored IspolO is kept, which can pair a newly
                                                        // copied surname with an older middle name.
                                                        if (dyn.plan.commonInfo.responsibleContactInfo.middleName != null) org.IspolO = dyn.plan.commonInfo.responsibleContactInfo.middleName;
                                                        // org is saved only inside this branch, that is,
                                                        // only when the responsible contact was actually
                                                        // copied.
                                                        org.Save();
                                                    }
                                                }
                                                if (dyn.plan.commonInfo.confirmContactInfo != null)
                                                {
                                                    if (org.UtvI == string.Empty)
                                                    {
                                                        org.UtvF = dyn.plan.commonInfo.confirmContactInfo.lastName;
                                                        org.UtvI = dyn.plan.commonInfo.confirmContactInfo.firstName;
                                                        if (dyn.plan.commonInfo.confirmContactInfo.middleName != null) org.UtvO = dyn.plan.commonInfo.confirmContactInfo.middleName;
                                                        // UtvDolg is written whenever this branch runs, even
                                                        // when position is absent, while UtvO keeps its old
                                                        // value when middleName is missing.
                                                        org.UtvDolg = dyn.plan.commonInfo.confirmContactInfo.position;
                                                        org.Save();
                                                    }
                                                }

                                            }
                                            // There is one set_confirmDate per org, type_doc and
                                            // year, with the year stored as a string. dateCreate
                                            // and user change only when the date itself changes.
                                            set_confirmDate dat = ses.FindObject<set_confirmDate>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and type_doc==? and year==?", org, "План закупок", year.ToString()));
                                            if (dat == null)
                                            {
                                                // A new record stamps the creation time and the
                                                // session user, the same two fields the update
                                                // branch refreshes when the date changes.
                                                dat = new set_confirmDate(ses)
                                                {
                                                    g_id = Guid.NewGuid().ToString(),
                                                    org = org,
                                                    date = confirmDate,
                                                    year = year.ToString(),
                                                    type_doc = "План закупок",
                                                    dateCreate = DateTime.Now,
                                                    user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                };
                                                dat.Save();
                                            }
                                            else
                                            {
                                                // DateTime inequality includes the time of day, so a
                                                // confirmDate that differs only in its time still
                                                // counts as a change and restamps dateCreate and
                                                // user.
                                                if (dat.date != confirmDate)
                                                {
                                                    dat.date = confirmDate;
                                                    dat.dateCreate = DateTime.Now;
                                                    dat.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                    dat.Save();
                                                }
                                            }
                                            // The "Обоснование к плану закупок" date is stored
                                            // only when the plan carries an approveDate.
                                            if (approveDate != DateTime.MinValue)
                                            {
                                                // Same find-or-create steps as the plan record
                                                // above, under its own type_doc and keyed by the
                                                // same planYear string.
                                                set_confirmDate dat1 = ses.FindObject<set_confirmDate>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and type_doc==? and year==?", org, "Обоснование к плану закупок", year.ToString()));
                                                if (dat1 == null)
                                                {
                                                    dat1 = new set_confirmDate(ses)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        org = org,
                                                        date = approveDate,
                                                        year = year.ToString(),
                                                        type_doc = "Обоснование к плану закупок",
                                                        dateCreate = DateTime.Now,
                                                        user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                    };
                                                    dat1.Save();
                                                }
                                                else
                                                {
                                                    if (dat1.date != approveDate)
                                                    {
                                                        dat1.date = approveDate;
                                                        dat1.dateCreate = DateTime.Now;
                                                        dat1.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                        dat1.Save();
                                                    }
                                                }
                                            }
                                            if (fl_Admin)
                                            {
                                                // Rows with fl_last mark the current status of the
                                                // org's plan for the year. If the current one is
                                                // already "Утверждён" nothing changes. Otherwise,
                                                // when it was last updated on an earlier day, a new
                                                // approved row is appended; when it was updated
                                                // today, it is edited in place. The days are
                                                // compared as short date strings in the current
                                                // culture, so updated at 23:59 and re-imported at
                                                // 00:01 counts as an earlier day and appends a row.
                                                set_StatusDoc last = ses.FindObject<set_StatusDoc>(DevExpress.Data.Filtering.CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План закупок", Convert.ToInt32(year), org));
                                                // With no current row yet, the first status for this
                                                // org and year is created directly as approved and
                                                // current.
                                                if (last == null)
                                                {
                                                    last = new set_StatusDoc(ses)
                                                    {
                                                        g_id = Guid.NewGuid().ToString(),
                                                        god = Convert.ToInt32(year),
                                                        status = "Утверждён",
                                                        date_update = DateTime.Now,
                                                        comment = "",
                                                        org = org,
                                                        type_doc = "План закупок",
                                                        user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                        fl_last = true
                                                    };
                                                    last.Save();
                                                }
                                                else
                                                {
                                                    // An already approved current row is left untouched,
                                                    // so repeated imports add no further status history.
                                                    if (last.status != "Утверждён")
                                                    {
                                                        if (last.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                                        {
                                                            // god is copied from the old row, which equals the
                                                            // plan year because the lookup filtered on it.
                                                            set_StatusDoc pz = new set_StatusDoc(ses)
                                                            {
                                                                g_id = Guid.NewGuid().ToString(),
                                                                god = last.god,
                                                                status = "Утверждён",
                                                                date_update = DateTime.Now,
                                                                comment = "",
                                                                org = org,
                                                                type_doc = "План закупок",
                                                                user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                                fl_last = true
                                                            };
                                                            // fl_last is cleared on the old row and saved before
                                                            // pz is saved, so only the new row carries fl_last.
                                                            last.fl_last = false;
                                                            last.Save();
                                                            pz.Save();

                                                        }
                                                        else
                                                        {
                                                            // Editing in place overwrites the status, comment
                                                            // and user of today's row, so a different status set
                                                            // earlier the same day is not kept as a separate
                                                            // history entry.
                                                            last.status = "Утверждён";
                                                            last.date_update = DateTime.Now;
                                                            last.comment = "";
                                                            last.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                            last.Save();
                                                        }
                                                    }
                                                }
                                            }
                                            // A plan without positions skips this whole block,
                                            // including its Progress_Stop, and goes on to the
                                            // special purchases.
                                            if (dyn.plan.positions != null)
                                            {
                                                // dyn.pk is posted to the form's thread once before
                                                // the positions, and dyn.pn once after each saved
                                                // position. The delegates are created on first use
                                                // and reused.
                                                if (del1 == null)
                                                    del1 = new MethodInvoker(dyn.pk);
                                                // BeginInvoke queues pk for the form's thread and
                                                // returns at once; it does not wait for the progress
                                                // range to be set before the loop starts saving.
                                                this.BeginInvoke(del1);
                                                // The same array is read again by pk when it runs,
                                                // so its Length is the upper bound of the progress
                                                // range.
                                                zfcs_purchasePlanPositionType[] pos = dyn.plan.positions;
                                                // One delegate, bound to dyn.pn, is shared by all
                                                // positions of this block and created on the first
                                                // pass.
                                                MethodInvoker del = null;
                                                for (int i = 0; i < pos.Length; i++)
                                                {
                                                    zfcs_purchasePlanPositionType item = pos[i];
                                                    string ikz = "";
                                                    string posI = "";
                                                    string numpz = "";
                                                    if (item.commonInfo.positionNumber != null) posI = item.commonInfo.positionNumber;
                                                    if (item.commonInfo.IKZ != null) ikz = item.commonInfo.IKZ;
                                                    // positionNumber and IKZ fall back to empty strings,
                                                    // but purchaseNumber is copied as it stands and is
                                                    // the only key used to find an existing plan row.
                                                    numpz = item.commonInfo.purchaseNumber;

                                                    set_PlanZak _PlanZak = null;
                                                    set_Zakupka _zak = null;
                                                    set_idZak code = null;
                                                    // A position is matched by year, org and
                                                    // zakupka.code.numberPZ equal to the XML
                                                    // purchaseNumber. A new position gets a set_PlanZak,
                                                    // set_Zakupka and set_idZak linked to each other,
                                                    // with numberPG "000".
                                                    _PlanZak = ses.FindObject<set_PlanZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("fin_god==? and org==? and zakupka.code.numberPZ==?", year.ToString(), org, numpz));
                                                    if (_PlanZak == null)
                                                    {
                                                        // The three new objects are not saved here; code,
                                                        // the purchase and the plan row are saved at the end
                                                        // of this iteration, after the payment row.
                                                        _PlanZak = new set_PlanZak(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = year.ToString() };
                                                        _zak = new set_Zakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = year.ToString() };
                                                        code = new set_idZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, numberPG = "000" };
                                                        _PlanZak.zakupka = _zak;
                                                        // The plan row and the purchase point at each other,
                                                        // zakupka one way and planZak the other, and
                                                        // fl_planZak marks the purchase as belonging to a
                                                        // plan.
                                                        _zak.code = code;
                                                        _zak.fl_planZak = true;
                                                        _zak.planZak = _PlanZak;

                                                    }
                                                    else
                                                    {
                                                        // A found plan row reuses its purchase and code
                                                        // objects, so the assignments below overwrite their
                                                        // fields in place instead of creating new ones.
                                                        _zak = _PlanZak.zakupka;
                                                        code = _zak.code;
                                                    }
                                                    // These identifiers are overwritten on every import.
                                                    // numberPZ and number_zak both take the purchase
                                                    // number, and numberPosSite takes the position
                                                    // number.
                                                    code.ikz = ikz;
                                                    code.numberPZ = numpz;
                                                    code.numberPosSite = posI;
                                                    code.number_zak = numpz;
                                                    _PlanZak.num_izm = vers;
                                                    double sum_temp = 0;
                                                    if (item.financeInfo.currentYear != null)
                                                        if (double.TryParse(item.financeInfo.currentYear, out sum_temp)) _PlanZak.fin_obes_tek = sum_temp;
                                                        else
                                                        {
                                                            sum_temp = Convert.ToDouble(item.financeInfo.currentYear, CultureInfo.InvariantCulture);
                                                            _PlanZak.fin_obes_tek = sum_temp;
                                                        }
                                                    sum_temp = 0;
                                                    // The same two-step parse, with the same null rule,
                                                    // applies to the first-year amount.
                                                    if (item.financeInfo.firstYear != null)
                                                        if (double.TryParse(item.financeInfo.firstYear, out sum_temp)) _PlanZak.fin_obes_1god = sum_temp;
                                                        else
                                                        {
                                                            sum_temp = Convert.ToDouble(item.financeInfo.firstYear, CultureInfo.InvariantCulture);
                                                            _PlanZak.fin_obes_1god = sum_temp;
                                                        }

                                                    sum_temp = 0;
                                                    // Second-year amount, parsed the same way; a null
                                                    // value keeps the previous fin_obes_2god.
                                                    if (item.financeInfo.secondYear != null)
                                                        if (double.TryParse(item.financeInfo.secondYear, out sum_temp)) _PlanZak.fin_obes_2god = sum_temp;
                                                        else
                                                        {
                                                            sum_temp = Convert.ToDouble(item.financeInfo.secondYear, CultureInfo.InvariantCulture);
                                                            _PlanZak.fin_obes_2god = sum_temp;
                                                        }

                                                    sum_temp = 0;
                                                    // Amounts for later years, parsed the same way; a
                                                    // null value keeps the previous fin_obes_posled.
                                                    if (item.financeInfo.subsecYears != null)
                                                        if (double.TryParse(item.financeInfo.subsecYears, out sum_temp)) _PlanZak.fin_obes_posled = sum_temp;
                                                        else
                                                        {
                                                            sum_temp = Convert.ToDouble(item.financeInfo.subsecYears, CultureInfo.InvariantCulture);
                                                            _PlanZak.fin_obes_posled = sum_temp;
                                                        }

                                                    // publishYear is copied on every import with no null
                                                    // or range check.
                                                    _PlanZak.pl_god_razm = item.commonInfo.publishYear;
                                                    string kvr = "";
                                                    // A zfcs_KVRRef gives the trimmed KVR code; any
                                                    // other item type falls back to "000". A reference
                                                    // code that is blank after trimming skips the KVR
                                                    // step and leaves code.vr as it was, or uses "000"
                                                    // when code.vr is not yet set.
                                                    if (item.commonInfo.KVRInfo.Item.GetType() == typeof(zfcs_KVRRef))
                                                        kvr = ((zfcs_KVRRef)item.commonInfo.KVRInfo.Item).code.Trim();
                                                    else kvr = "000";
                                                    if (kvr == "" && code.vr == null) kvr = "000";
                                                    if (kvr != "")
                                                    {
                                                        // The KVR lookup is by Kod only, with no date
                                                        // condition, so any set_KVR carrying this code is
                                                        // reused.
                                                        set_KVR kvrI = ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", kvr));
                                                        if (kvrI == null)
                                                        {
                                                            // A new KVR gets a name only when the code came from
                                                            // a zfcs_KVRRef; a KVR created for the "000"
                                                            // fallback has no name set.
                                                            kvrI = new set_KVR(ses) { g_id = Guid.NewGuid().ToString() };
                                                            if (item.commonInfo.KVRInfo.Item.GetType() == typeof(zfcs_KVRRef)) kvrI.Name = ((zfcs_KVRRef)item.commonInfo.KVRInfo.Item).name;
                                                            kvrI.Kod = kvr.ToString();
                                                            // ImageIndex is 0 for a KVR created here, while the
                                                            // other reference records created in this method use
                                                            // 1.
                                                            kvrI.ImageIndex = 0;
                                                            kvrI.begin_date = DateTime.MinValue;
                                                            kvrI.end_date = DateTime.MaxValue;
                                                            kvrI.Save();
                                                        }
                                                        code.vr = kvrI;
                                                    }
                                                    // GRBS, FKR and KCSR are not read from the plan XML.
                                                    // They are filled with the all-zero codes, created
                                                    // if missing, only while empty, so values set
                                                    // locally survive a re-import.
                                                    if (code.grbs == null)
                                                    {
                                                        set_GRBS grbsI = ses.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"));
                                                        if (grbsI == null)
                                                        {
                                                            // GRBS and FKR records created here are valid from
                                                            // DateTime.MinValue to DateTime.MaxValue; the KCSR
                                                            // record below starts on 2016-01-01 instead.
                                                            grbsI = new set_GRBS(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                            grbsI.Save();
                                                        }
                                                        code.grbs = grbsI;
                                                    }
                                                    if (code.razd == null)
                                                    {
                                                        set_FKR fri = ses.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"));
                                                        if (fri == null)
                                                        {
                                                            fri = new set_FKR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                            fri.Save();
                                                        }
                                                        code.razd = fri;
                                                    }
                                                    if (code.csr == null)
                                                    {
                                                        set_KCSR csri = ses.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"));
                                                        if (csri == null)
                                                        {
                                                            csri = new set_KCSR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                            csri.Save();
                                                        }
                                                        code.csr = csri;
                                                    }
                                                    // The classification record must match all four
                                                    // codes, have an empty kosgu, and be valid on 1
                                                    // January of the plan year. For year 2018 that means
                                                    // begin_date <= 2018-01-01 and end_date >=
                                                    // 2018-01-01. New records are valid from 2016-01-01
                                                    // with no end.
                                                    set_KodRas ras = ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", code.grbs.Kod, code.razd.Kod, code.csr.Kod, code.vr.Kod, new DateTime(year, 01, 01), new DateTime(year, 01, 01)));
                                                    // A new classification record links the very
                                                    // reference objects held in code, with kosgu unset,
                                                    // so the same lookup finds it for later positions of
                                                    // the plan year.
                                                    if (ras == null)
                                                    {
                                                        ras = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, ved = code.grbs, rasd = code.razd, csr = code.csr, vid = code.vr, ImageIndex = 1 };
                                                        ras.Save();
                                                    }
                                                    // The kbk text is built only while empty, so a later
                                                    // change of vr does not rewrite it. Example: ved
                                                    // "000", rasd "0000", csr "0000000000" and vid "111"
                                                    // give "000 0000 0000000000 111".
                                                    if (code.kbk == "")
                                                        code.kbk = ras.ved.Kod + ' ' + ras.rasd.Kod + ' ' + ras.csr.Kod + ' ' + ras.vid.Kod;
                                                    // fl_find starts true and becomes false once a
                                                    // payment row for this classification record is
                                                    // found; true means a row has to be added.
                                                    bool fl_find = true;
                                                    set_KbkPayments KBK = null;
                                                    // An existing payment row for the same
                                                    // classification record is reused; otherwise one is
                                                    // added. Either way its four amounts mirror the
                                                    // position's totals. Rows for other classification
                                                    // records are left in place.
                                                    foreach (set_KbkPayments kbk in _zak.KBKs)
                                                    {
                                                        // The match compares the linked set_KodRas objects
                                                        // with ==, so a payment row tied to an older
                                                        // classification record, for example before a KVR
                                                        // change, is not reused.
                                                        if (kbk.kbk == ras)
                                                        {
                                                            KBK = kbk;
                                                            fl_find = false;
                                                            break;
                                                        }
                                                    }
                                                    if (fl_find)
                                                    {
                                                        // The new payment row is linked both ways: through
                                                        // its own Zakupka field and by being added to
                                                        // _zak.KBKs.
                                                        KBK = new set_KbkPayments(ses) { g_id = Guid.NewGuid().ToString(), org = org, kbk = ras, Zakupka = _zak };
                                                        _zak.KBKs.Add(KBK);
                                                    }
                                                    // The payment row takes the plan row's amounts after
                                                    // parsing, so when an amount is null in the XML, the
                                                    // old plan value is what gets copied here.
                                                    KBK.fin = _PlanZak.fin_obes_tek;
                                                    KBK.fin1 = _PlanZak.fin_obes_1god;
                                                    KBK.fin2 = _PlanZak.fin_obes_2god;
                                                    KBK.fin_posl = _PlanZak.fin_obes_posled;
                                                    KBK.Save();
                                                    // The purchase name is replaced by
                                                    // purchaseObjectInfo on every import, even when that
                                                    // value is null.
                                                    _zak.name = item.commonInfo.purchaseObjectInfo;
                                                    // Term dates are only overwritten when the XML has a
                                                    // term, so earlier dates remain otherwise.
                                                    if (item.commonInfo.execution.term != null)
                                                    {
                                                        _PlanZak.beg_date = item.commonInfo.execution.term.startDate;
                                                        _PlanZak.end_date = item.commonInfo.execution.term.endDate;
                                                    }
                                                    // Without a periodicity element the plan row keeps
                                                    // whatever period it had before.
                                                    if (item.commonInfo.execution.periodicity != null)
                                                    {
                                                        set_PeriodZak pz = null;
                                                        // An enum periodicity is matched by id_site equal to
                                                        // the enum name and is never created, so period
                                                        // becomes null when no row matches. A text
                                                        // periodicity is matched by name and, if missing, is
                                                        // created for this org with an empty id_site.
                                                        if (item.commonInfo.execution.periodicity.Item.GetType() == typeof(zfcs_purchasePlanPeriodicityTypeEnum))
                                                            pz = ses.FindObject<set_PeriodZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("id_site==?", ((zfcs_purchasePlanPeriodicityTypeEnum)item.commonInfo.execution.periodicity.Item).ToString()));
                                                        else
                                                        {
                                                            // The name lookup has no org condition, so a period
                                                            // with the same name that was created for another
                                                            // organisation is reused.
                                                            pz = ses.FindObject<set_PeriodZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==?", (string)item.commonInfo.execution.periodicity.Item));
                                                            if (pz == null)
                                                            {
                                                                // A created period is marked as belonging to this
                                                                // org through Org, although later name lookups do
                                                                // not filter on it.
                                                                pz = new set_PeriodZak(ses) { g_id = Guid.NewGuid().ToString() };
                                                                pz.id_site = "";
                                                                pz.Org = org;
                                                                pz.name = (string)item.commonInfo.execution.periodicity.Item;
                                                                pz.Save();
                                                            }
                                                        }
                                                        _PlanZak.period = pz;
                                                    }
                                                    // A position without complexityInfo clears both the
                                                    // text and the flag.
                                                    if (item.commonInfo.complexityInfo != null)
                                                    {
                                                        _PlanZak.dop_info_teh = item.commonInfo.complexityInfo.addComplexityText;
                                                        _PlanZak.fl_dop_info = true;
                                                    }
                                                    else
                                                    {
                                                        _PlanZak.dop_info_teh = "";
                                                        _PlanZak.fl_dop_info = false;
                                                    }
                                                    // publicDiscussion is copied as it stands, so a
                                                    // re-import can also switch the flag off.
                                                    _PlanZak.fl_ob_obs = item.commonInfo.publicDiscussion;
                                                    // Cancellation only ever sets status_zak to
                                                    // "Отменена". No branch here resets it, so a
                                                    // cancelled position stays cancelled on later
                                                    // imports.
                                                    if (item.commonInfo.positionCanceled)
                                                        _PlanZak.status_zak = "Отменена";
                                                    // positionModification is handled after the
                                                    // cancellation flag, so either source can set
                                                    // "Отменена", and neither resets it.
                                                    if (item.commonInfo.positionModification != null)
                                                    {
                                                        // The change reason is looked up by code among
                                                        // actual, non-pg rows and becomes null when not
                                                        // found. The description is only overwritten when
                                                        // present. A position without positionModification
                                                        // clears both.
                                                        _PlanZak.obosnovanie_spr = ses.FindObject<set_ObosnovanieIzm>(DevExpress.Data.Filtering.CriteriaOperator.Parse("actual and !pg and code==?", item.commonInfo.positionModification.changeReason.code));
                                                        // A decision whose element name is purchaseCanceled
                                                        // marks the position cancelled even when
                                                        // positionCanceled itself is false.
                                                        if (item.commonInfo.positionModification.decision.ItemElementName == ItemChoiceType34.purchaseCanceled)
                                                            _PlanZak.status_zak = "Отменена";
                                                        if (item.commonInfo.positionModification.description != null)
                                                            _PlanZak.obosnovanie_izm = item.commonInfo.positionModification.description;
                                                    }
                                                    else
                                                    {
                                                        _PlanZak.obosnovanie_spr = null;
                                                        _PlanZak.obosnovanie_izm = "";
                                                    }
                                                    // Without localInfo the plan row keeps its previous
                                                    // dop_info text.
                                                    if (item.localInfo != null)
                                                        _PlanZak.dop_info = item.localInfo.addInfo;
                                                    // Each purchase has one set_ObosP. It is created
                                                    // with empty texts on the first import and attached
                                                    // to _zak before _zak is saved.
                                                    set_ObosP oP = _zak.obosP;
                                                    if (oP == null)
                                                        oP = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = org, zakupka = _zak, year = year, nameMerop = "", nameProg = "", obosSoot = "", str_finP = "" };
                                                    // programStateName is copied only when present,
                                                    // whereas eventName below is copied always, into
                                                    // both merop and oP.nameMerop.
                                                    if (item.purposeInfo.programStateName != null)
                                                        oP.nameProg = item.purposeInfo.programStateName;
                                                    _PlanZak.merop = item.purposeInfo.eventName;
                                                    oP.nameMerop = _PlanZak.merop;
                                                    // A missing expectedResultName keeps the old result
                                                    // text on the plan row.
                                                    if (item.purposeInfo.expectedResultName != null)
                                                        _PlanZak.rez_merop = item.purposeInfo.expectedResultName;
                                                    // basement is copied into obosSoot on every import,
                                                    // even when null.
                                                    oP.obosSoot = item.basementInfo.basement;
                                                    // A bool item means the position lists no legal
                                                    // acts, so every NPA link is removed by taking index
                                                    // 0 as many times as there were links.
                                                    if (item.basementInfo.Item.GetType() == typeof(bool))
                                                    {
                                                        // The count is taken before removing, because
                                                        // removing at index 0 shrinks the list and a bound
                                                        // read from Count would stop halfway.
                                                        int cnt = oP.NPAs.Count;
                                                        for (int j = 0; j < cnt; j++)
                                                        {
                                                            oP.NPAs.Remove((set_NPA)oP.NPAs[0]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Each legal act is found by registry number, then
                                                        // by number and date, and is created if neither
                                                        // matches. Its fields are then overwritten from the
                                                        // XML. In collects the Oids of every act seen in
                                                        // this list. Because In only grows, after the last
                                                        // act only links to acts in this list remain; the
                                                        // act objects themselves are never deleted.
                                                        zfcs_purchasePlanLegalActsType[] la = ((zfcs_purchasePlanPositionTypeBasementInfoLegalActs)item.basementInfo.Item).legalAct;
                                                        List<string> In = new List<string>();
                                                        // The runtime type of Item decides the branch:
                                                        // ExistInRegulationRules carries a registry number,
                                                        // and any other item is cast to
                                                        // MissingInRegulationRules.
                                                        foreach (zfcs_purchasePlanLegalActsType i1 in la)
                                                        {
                                                            zfcs_purchasePlanLegalActsType i2 = i1;
                                                            set_NPA npa = null;
                                                            // Registry acts are looked up first by registry
                                                            // number and only then by number and date.
                                                            if (i2.Item.GetType() == typeof(zfcs_purchasePlanLegalActsTypeExistInRegulationRules))
                                                            {
                                                                zfcs_purchasePlanLegalActsTypeExistInRegulationRules i3 = (zfcs_purchasePlanLegalActsTypeExistInRegulationRules)i2.Item;
                                                                npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num_reestr==?", i3.registryNum));
                                                                if (npa == null)
                                                                    npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("number==? and date==?", i3.actNumber, i3.actDate));
                                                                if (npa == null)
                                                                    npa = new set_NPA(ses) { g_id = Guid.NewGuid().ToString(), actual = true, dateUpdate = DateTime.Now };
                                                                npa.num_reestr = i3.registryNum;
                                                                npa.number = i3.actNumber;
                                                                npa.date = i3.actDate;
                                                                npa.full_name = i3.actFullName;
                                                                npa.paragraphs = i3.paragraphs;
                                                                npa.Save();
                                                                // IndexOf keeps the link list free of duplicates
                                                                // when the XML names the same act twice.
                                                                if (oP.NPAs.IndexOf(npa) < 0) oP.NPAs.Add(npa);
                                                                In.Add(npa.Oid.ToString());
                                                            }
                                                            else
                                                            {
                                                                // The cast throws InvalidCastException for an Item
                                                                // of any third type, which ends the import in the
                                                                // catch.
                                                                zfcs_purchasePlanLegalActsTypeMissingInRegulationRules i3 = (zfcs_purchasePlanLegalActsTypeMissingInRegulationRules)i2.Item;
                                                                npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("number==? and date==?", i3.actNumber, i3.actDate));
                                                                if (npa == null)
                                                                    npa = new set_NPA(ses) { g_id = Guid.NewGuid().ToString(), actual = true, dateUpdate = DateTime.Now };
                                                                // Acts outside the registry get num_reestr cleared.
                                                                // An act first matched here by number and date
                                                                // therefore loses any registry number stored
                                                                // earlier.
                                                                npa.num_reestr = "";
                                                                npa.number = i3.actNumber;
                                                                npa.date = i3.actDate;
                                                                npa.full_name = i3.actFullName;
                                                                npa.paragraphs = i3.paragraphs;
                                                                npa.Save();
                                                                if (oP.NPAs.IndexOf(npa) < 0) oP.NPAs.Add(npa);
                                                                In.Add(npa.Oid.ToString());
                                                            }
                                                            // This pruning pass runs after every act, not once
                                                            // at the end, so an early pass can drop a link to an
                                                            // act that a later act in the same list adds back.
                                                            // For acts A and B both linked before, processing A
                                                            // removes B's link and processing B restores it.
                                                            int cnt = oP.NPAs.Count;
                                                            for (int j = 0; j < oP.NPAs.Count; j++)
                                                            {
                                                                // Removing at j shifts later links down by one, so
                                                                // j-- re-checks the same index; the loop bound reads
                                                                // Count every pass for the same reason.
                                                                if (In.IndexOf(oP.NPAs[j].Oid.ToString()) < 0)
                                                                {
                                                                    oP.NPAs.Remove(oP.NPAs[j]);
                                                                    j--;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The save order is justification, code, purchase
                                                    // and plan row, and the purchase is saved only after
                                                    // obosP has been set on it.
                                                    oP.Save();
                                                    code.Save();
                                                    // For a justification created in this iteration,
                                                    // this assignment is what links it to the purchase;
                                                    // oP already points back through its zakupka field.
                                                    _zak.obosP = oP;
                                                    _zak.Save();
                                                    _PlanZak.Save();
                                                    // Posted once per saved position, so the bar
                                                    // advances one step for each position handled.
                                                    if (del == null)
                                                        del = new MethodInvoker(dyn.pn);
                                                    this.BeginInvoke(del);
                                                }
                                                // Progress_Stop is posted after the positions, after
                                                // the special purchases and again after the reader
                                                // loop, so it can run up to three times.
                                                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Stop(); }));
                                            }

                                            // Special purchases are handled after the positions
                                            // and get their own progress range, set by dyn.pl.
                                            if (dyn.plan.specialPurchases != null)
                                            {
                                                if (del2 == null)
                                                    del2 = new MethodInvoker(dyn.pl);
                                                // Like pk, pl is only queued and reads
                                                // plan.specialPurchases when it runs on the form's
                                                // thread.
                                                this.BeginInvoke(del2);
                                 
                                                // This pos is local to this block and holds the
                                                // special purchases, not the positions array from
                                                // above.
                                                zfcs_purchasePlanSpecialPurchaseType[] pos = dyn.plan.specialPurchases;
                                                MethodInvoker del = null;
                                                for (int i = 0; i < pos.Length; i++)
                                                {
                                                    set_SpecialZak spz = null;
                                                    // Only types found among actual, non-pg
                                                    // set_SpecialZak rows are imported. An unknown type
                                                    // code skips the whole entry without any message,
                                                    // though dyn.pp is still posted for it.
                                                    spz = ses.FindObject<set_SpecialZak>(DevExpress.Data.Filtering.CriteriaOperator.Parse("actual and !pg and code==?", pos[i].type.code));
                                                    // An unmatched type leaves spz null, so no
                                                    // justification or finance row is created for that
                                                    // entry.
                                                    if (spz != null)
                                                    {
                                                        set_ObosP oP = null;
                                                        // For special purchases there is one set_ObosP per
                                                        // org, year and type, not tied to any purchase. The
                                                        // criteria pick the record with no zakupka and with
                                                        // non-empty str_finP and type_finP.
                                                        oP = ses.FindObject<set_ObosP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("IsNullOrEmpty(zakupka) and !IsNullOrEmpty(str_finP) and !IsNullOrEmpty(type_finP) and org==? and year==? and type_finP==?", org, year, spz));
                                                        // A new justification is saved at once with empty
                                                        // texts before any legal act is linked to it.
                                                        if (oP == null)
                                                        {
                                                            oP = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = org, year = year, nameMerop = "", nameProg = "", str_finP = "", type_finP = spz };
                                                            oP.Save();
                                                        }
                                                        if (pos[i].basementInfo.programStateName != null)
                                                            oP.nameProg = pos[i].basementInfo.programStateName;
                                                        // Unlike the position path, eventName and basement
                                                        // go only into the justification here; there is no
                                                        // plan row to receive them.
                                                        oP.nameMerop = pos[i].basementInfo.eventName;
                                                        oP.obosSoot = pos[i].basementInfo.basement;
                                                        // The bool case clears every act link, as for
                                                        // positions; the Count check only skips an empty
                                                        // loop.
                                                        if (pos[i].basementInfo.Item.GetType() == typeof(bool))
                                                        {
                                                            if (oP.NPAs.Count > 0)
                                                            {
                                                                int cnt = oP.NPAs.Count;
                                                                for (int j = 0; j < cnt; j++)
                                                                {
                                                                    oP.NPAs.Remove((set_NPA)oP.NPAs[0]);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The legal-act handling below repeats the position
                                                            // logic: lookup by registry number, then by number
                                                            // and date, overwrite the fields, link once, and
                                                            // prune the links not seen so far in this list.
                                                            zfcs_purchasePlanLegalActsType[] la = ((zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs)pos[i].basementInfo.Item).legalAct;
                                                            List<string> In = new List<string>();
                                                            foreach (zfcs_purchasePlanLegalActsType i1 in la)
                                                            {
                                                                zfcs_purchasePlanLegalActsType i2 = i1;
                                                                set_NPA npa = null;
                                                                if (i2.Item.GetType() == typeof(zfcs_purchasePlanLegalActsTypeExistInRegulationRules))
                                                                {
                                                                    zfcs_purchasePlanLegalActsTypeExistInRegulationRules i3 = (zfcs_purchasePlanLegalActsTypeExistInRegulationRules)i2.Item;
                                                                    npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num_reestr==?", i3.registryNum));
                                                                    if (npa == null)
                                                                        npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("number==? and date==?", i3.actNumber, i3.actDate));
                                                                    if (npa == null)
                                                                        npa = new set_NPA(ses) { g_id = Guid.NewGuid().ToString(), actual = true, dateUpdate = DateTime.Now };
                                                                    npa.num_reestr = i3.registryNum;
                                                                    npa.number = i3.actNumber;
                                                                    npa.date = i3.actDate;
                                                                    npa.full_name = i3.actFullName;
                                                                    npa.paragraphs = i3.paragraphs;
                                                                    npa.Save();
                                                                    if (oP.NPAs.IndexOf(npa) < 0) oP.NPAs.Add(npa);
                                                                    In.Add(npa.Oid.ToString());
                                                                }
                                                                else
                                                                {
                                                                    zfcs_purchasePlanLegalActsTypeMissingInRegulationRules i3 = (zfcs_purchasePlanLegalActsTypeMissingInRegulationRules)i2.Item;
                                                                    npa = ses.FindObject<set_NPA>(DevExpress.Data.Filtering.CriteriaOperator.Parse("number==? and date==?", i3.actNumber, i3.actDate));
                                                                    if (npa == null)
                                                                        npa = new set_NPA(ses) { g_id = Guid.NewGuid().ToString(), actual = true, dateUpdate = DateTime.Now };
                                                                    npa.num_reestr = "";
                                                                    npa.number = i3.actNumber;
                                                                    npa.date = i3.actDate;
                                                                    npa.full_name = i3.actFullName;
                                                                    npa.paragraphs = i3.paragraphs;
                                                                    npa.Save();
                                                                    if (oP.NPAs.IndexOf(npa) < 0) oP.NPAs.Add(npa);
                                                                    In.Add(npa.Oid.ToString());
                                                                }
                                                                int cnt = oP.NPAs.Count;
                                                                for (int j = 0; j < oP.NPAs.Count; j++)
                                                                {
                                                                    if (In.IndexOf(oP.NPAs[j].Oid.ToString()) < 0)
                                                                    {
                                                                        oP.NPAs.Remove(oP.NPAs[j]);
                                                                        j--;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // str_finP is cleared here and rebuilt below as a
                                                        // ';'-terminated list of the saved set_FinancesPZ
                                                        // Oids. For example, Oids 12 and 15 give "12;15;".
                                                        oP.str_finP = "";
                                                        // Each entry in purchases becomes one
                                                        // set_FinancesPZ, and its Oid is added to str_finP
                                                        // after it is saved.
                                                        for (int kj = 0; kj < pos[i].purchases.Length; kj++)
                                                        {
                                                            string ikz = "";
                                                            string posI = "";
                                                            string numpz = "";
                                                            set_FinancesPZ fp = null;
                                                            // As for positions, positionNumber and IKZ fall back
                                                            // to empty strings while purchaseNumber has no
                                                            // fallback.
                                                            zfcs_purchasePlanSpecialPurchaseTypePurchase ppre = pos[i].purchases[kj];
                                                            if (ppre.positionNumber != null) posI = ppre.positionNumber;
                                                            if (ppre.IKZ != null) ikz = ppre.IKZ;
                                                            numpz = ppre.purchaseNumber;
                                                            // A special-purchase row matches when year, org and
                                                            // type agree and either num_reestr equals the
                                                            // position number or numInPz equals the purchase
                                                            // number. New rows start with numInPg "000".
                                                            fp = ses.FindObject<set_FinancesPZ>(DevExpress.Data.Filtering.CriteriaOperator.Parse("year==? and org==? and (num_reestr==? or numInPz==?) and type==?", year, org, posI, numpz, spz));
                                                            if (fp == null)
                                                                fp = new set_FinancesPZ(ses) { g_id = Guid.NewGuid().ToString(), org = org, year = year, type = spz, date = DateTime.Now, numInPg = "000" };
                                                            // ikz and num_izm are refreshed from the XML on
                                                            // every import, also for rows found by the lookup
                                                            // above.
                                                            fp.ikz = ikz;
                                                            fp.num_izm = vers;
                                                            // num_reestr takes the position number, and both
                                                            // number and numInPz take the purchase number, so
                                                            // both lookup keys follow the XML.
                                                            fp.num_reestr = posI;
                                                            fp.number = numpz;
                                                            fp.numInPz = numpz;
                                                            // date and user are refreshed on every import, even
                                                            // when nothing else changes.
                                                            fp.date = DateTime.Now;
                                                            fp.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                            // With a kbk already set, only its KVR part is
                                                            // replaced and ved, rasd and csr are kept. The code
                                                            // comes from zfcs_KVRRef untrimmed, or else from the
                                                            // three characters of ikz starting at index 33. The
                                                            // latter needs an ikz of at least 36 characters, or
                                                            // Substring throws and the import stops in the
                                                            // catch.
                                                            if (fp.kbk != null)
                                                            {
                                                                // The runtime type of KVRInfo.Item decides whether
                                                                // the KVR code comes from the reference or from ikz.
                                                                if (ppre.KVRInfo.Item.GetType() == typeof(zfcs_KVRRef))
                                                                {
                                                                    if (fp.kbk.vid.Kod != ((zfcs_KVRRef)ppre.KVRInfo.Item).code)
                                                                    {
                                                                        set_KVR kvrI = ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", ((zfcs_KVRRef)ppre.KVRInfo.Item).code));
                                                                        if (kvrI == null)
                                                                        {
                                                                            // A KVR created on this path has ImageIndex 1 and
                                                                            // the name from the XML.
                                                                            kvrI = new set_KVR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = ((zfcs_KVRRef)ppre.KVRInfo.Item).code, Name = ((zfcs_KVRRef)ppre.KVRInfo.Item).name, ImageIndex = 1 };
                                                                            kvrI.Save();
                                                                        }
                                                                        // A missing record is created valid from 2016-01-01
                                                                        // with no end date, the same way as on the position
                                                                        // path.
                                                                        set_KodRas ras1 = ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", fp.kbk.ved.Kod, fp.kbk.rasd.Kod, fp.kbk.csr.Kod, kvrI.Kod, new DateTime(year, 01, 01), new DateTime(year, 01, 01)));
                                                                        if (ras1 == null)
                                                                        {
                                                                            ras1 = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, ved = fp.kbk.ved, rasd = fp.kbk.rasd, csr = fp.kbk.csr, vid = kvrI, ImageIndex = 1 };
                                                                            ras1.Save();
                                                                        }
                                                                        fp.kbk = ras1;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    string vidi = fp.ikz.Substring(33, 3);
                                                                    // The replacement runs only when the ikz code
                                                                    // differs from the current KVR. For example, a
                                                                    // 36-character ikz ending in "244" gives vidi "244",
                                                                    // and a kbk whose vid.Kod is already "244" stays as
                                                                    // it is.
                                                                    if (fp.kbk.vid.Kod != vidi)
                                                                    {
                                                                        set_KVR kvrI = ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", vidi));
                                                                        if (kvrI == null)
                                                                        {
                                                                            // A KVR taken from ikz has no name, since the XML
                                                                            // gives only the code on this path.
                                                                            kvrI = new set_KVR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = vidi, Name = "", ImageIndex = 1 };
                                                                            kvrI.Save();
                                                                        }
                                                                        set_KodRas ras1 = ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", fp.kbk.ved.Kod, fp.kbk.rasd.Kod, fp.kbk.csr.Kod, kvrI.Kod, new DateTime(year, 01, 01), new DateTime(year, 01, 01)));
                                                                        if (ras1 == null)
                                                                        {
                                                                            ras1 = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, ved = fp.kbk.ved, rasd = fp.kbk.rasd, csr = fp.kbk.csr, vid = kvrI, ImageIndex = 1 };
                                                                            ras1.Save();
                                                                        }
                                                                        fp.kbk = ras1;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Without a kbk, one is built from the all-zero
                                                                // GRBS, FKR and KCSR codes plus the KVR. Any of
                                                                // these that is missing is created.
                                                                if (ppre.KVRInfo.Item.GetType() == typeof(zfcs_KVRRef))
                                                                {
                                                                    // On both branches the all-zero GRBS, FKR and KCSR
                                                                    // are looked up by Kod, created when missing, and
                                                                    // combined with the KVR into one set_KodRas valid on
                                                                    // 1 January of the plan year.
                                                                    set_GRBS grbsI = ses.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"));
                                                                    if (grbsI == null)
                                                                    {
                                                                        grbsI = new set_GRBS(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                        grbsI.Save();
                                                                    }
                                                                    set_FKR fri = ses.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"));
                                                                    if (fri == null)
                                                                    {
                                                                        fri = new set_FKR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                        fri.Save();
                                                                    }
                                                                    set_KCSR csri = ses.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"));
                                                                    if (csri == null)
                                                                    {
                                                                        csri = new set_KCSR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                        csri.Save();
                                                                    }
                                                                    // The code is used untrimmed, and a missing KVR is
                                                                    // created with the name given in the XML.
                                                                    set_KVR kvrI = ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", ((zfcs_KVRRef)ppre.KVRInfo.Item).code));
                                                                    if (kvrI == null)
                                                                    {
                                                                        kvrI = new set_KVR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = ((zfcs_KVRRef)ppre.KVRInfo.Item).code, Name = ((zfcs_KVRRef)ppre.KVRInfo.Item).name, ImageIndex = 1 };
                                                                        kvrI.Save();
                                                                    }
                                                                    set_KodRas ras = ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", grbsI.Kod, fri.Kod, csri.Kod, kvrI.Kod, new DateTime(year, 01, 01), new DateTime(year, 01, 01)));
                                                                    if (ras == null)
                                                                    {
                                                                        ras = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, ved = grbsI, rasd = fri, csr = csri, vid = kvrI, ImageIndex = 1 };
                                                                        ras.Save();
                                                                    }
                                                                    fp.kbk = ras;
                                                                }
                                                                else
                                                                {
                                                                    set_GRBS grbsI = ses.FindObject<set_GRBS>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "000"));
                                                                    if (grbsI == null)
                                                                    {
                                                                        grbsI = new set_GRBS(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "000", Name = "", ImageIndex = 1 };
                                                                        grbsI.Save();
                                                                    }
                                                                    set_FKR fri = ses.FindObject<set_FKR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000"));
                                                                    if (fri == null)
                                                                    {
                                                                        fri = new set_FKR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = "0000", Name = "", ImageIndex = 1 };
                                                                        fri.Save();
                                                                    }
                                                                    set_KCSR csri = ses.FindObject<set_KCSR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", "0000000000"));
                                                                    if (csri == null)
                                                                    {
                                                                        csri = new set_KCSR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, Kod = "0000000000", Name = "", ImageIndex = 1 };
                                                                        csri.Save();
                                                                    }
                                                                    // Here the KVR comes from the three ikz characters
                                                                    // starting at index 33, so this branch also needs an
                                                                    // ikz of at least 36 characters.
                                                                    set_KVR kvrI = null;
                                                                    string vidi = "000";
                                                                    if (fp.ikz.Substring(33, 3) != "000")
                                                                        vidi = fp.ikz.Substring(33, 3);
                                                                    kvrI = ses.FindObject<set_KVR>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?", vidi));

                                                                    if (kvrI == null)
                                                                    {
                                                                        kvrI = new set_KVR(ses) { g_id = Guid.NewGuid().ToString(), begin_date = DateTime.MinValue, end_date = DateTime.MaxValue, Kod = vidi, Name = "", ImageIndex = 1 };
                                                                        kvrI.Save();
                                                                    }
                                                                    set_KodRas ras = ses.FindObject<set_KodRas>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and IsNullOrEmpty(kosgu) and begin_date<=? and end_date>=?", grbsI.Kod, fri.Kod, csri.Kod, kvrI.Kod, new DateTime(year, 01, 01), new DateTime(year, 01, 01)));
                                                                    if (ras == null)
                                                                    {
                                                                        ras = new set_KodRas(ses) { g_id = Guid.NewGuid().ToString(), begin_date = new DateTime(2016, 01, 01), end_date = DateTime.MaxValue, ved = grbsI, rasd = fri, csr = csri, vid = kvrI, ImageIndex = 1 };
                                                                        ras.Save();
                                                                    }
                                                                    fp.kbk = ras;
                                                                }
                                                            }
                                                            // The four amounts use the same
                                                            // current-culture-then-invariant parse as the
                                                            // positions, and a null value keeps the stored
                                                            // amount.
                                                            double sum_temp = 0;
                                                            if (ppre.financeInfo.currentYear != null)
                                                                if (double.TryParse(ppre.financeInfo.currentYear, out sum_temp)) fp.amount = sum_temp;
                                                                else
                                                                {
                                                                    sum_temp = Convert.ToDouble(ppre.financeInfo.currentYear, CultureInfo.InvariantCulture);
                                                                    fp.amount = sum_temp;
                                                                }

                                                            sum_temp = 0;
                                                            if (ppre.financeInfo.firstYear != null)
                                                                if (double.TryParse(ppre.financeInfo.firstYear, out sum_temp)) fp.amount1 = sum_temp;
                                                                else
                                                                {
                                                                    sum_temp = Convert.ToDouble(ppre.financeInfo.firstYear, CultureInfo.InvariantCulture);
                                                                    fp.amount1 = sum_temp;
                                                                }

                                                            sum_temp = 0;
                                                            if (ppre.financeInfo.secondYear != null)
                                                                if (double.TryParse(ppre.financeInfo.secondYear, out sum_temp)) fp.amount2 = sum_temp;
                                                                else
                                                                {
                                                                    sum_temp = Convert.ToDouble(ppre.financeInfo.secondYear, CultureInfo.InvariantCulture);
                                                                    fp.amount2 = sum_temp;
                                                                }

                                                            sum_temp = 0;
                                                            if (ppre.financeInfo.subsecYears != null)
                                                                if (double.TryParse(ppre.financeInfo.subsecYears, out sum_temp)) fp.amount_posl = sum_temp;
                                                                else
                                                                {
                                                                    sum_temp = Convert.ToDouble(ppre.financeInfo.subsecYears, CultureInfo.InvariantCulture);
                                                                    fp.amount_posl = sum_temp;
                                                                }

                                                            // Each finance row points at its type's
                                                            // justification, the same oP whose str_finP lists
                                                            // it.
                                                            fp.obosnovanie = oP;
                                                            fp.Save();
                                                            oP.str_finP += fp.Oid.ToString() + ';';
                                                        }
                                                        // oP is saved again after the loop so that the
                                                        // rebuilt str_finP and the copied texts are stored.
                                                        oP.Save();

                                                    }
                                                    // dyn.pp is posted once per special purchase,
                                                    // matched type or not, so the number of steps equals
                                                    // the range set by pl.
                                                    if (del == null)
                                                        del = new MethodInvoker(dyn.pp);
                                                    this.BeginInvoke(del);
                                                }
                                                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Stop(); }));
                                            }
                                            
                                        }
                                    }
                            }
                        // Posted even when the reader returned no row, so on the normal path the
                        // progress display is told to stop at least once.
                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { SOLRILIAGlobal.oApp.Progress_Stop(); }));
                        // Disconnect runs before the using block disposes the session, and only
                        // when nothing above has thrown.
                        ses.Disconnect();
                    }
                    // The completion message appears even when nothing was imported. The category
                    // reload and the focus handler, called with null arguments, are then posted to
                    // the form's thread in that order.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Because BeginInvoke queues these behind the earlier progress calls, the
                    // category reload runs after the last queued Progress_Stop.
                    MethodInvoker d = new MethodInvoker(() => { LoadCategory(); });
                    BeginInvoke(d);
                    MethodInvoker del3 = new MethodInvoker(() => { treeListCategory_FocusedNodeChanged(null, null); });
                    BeginInvoke(del3);
                }
                // The status text is reset only on this path; after an exception the loading text
                // stays shown.
                Program._mainForm.SetFormInfo("Информация");
            }
            catch (Exception e)
            {
                // The full stack trace goes only to the log; the user sees just the message.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                // Only the exception text is shown, with no caption or icon.
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The imported plan and the progress steps ImportXml posts to the form's thread.
        /// </summary>
        private sealed class dyn
        {
            /// <summary>
            /// ImportXml assigns plan before it posts any delegate, and the delegates read it only
            /// when they run, so it has to stay assigned until the queued calls have run.
            /// </summary>
            public zfcs_purchasePlanType plan;

            /// <summary>
            /// Sets the progress range from 0 to the number of positions; ImportXml posts this only
            /// when positions is not null.
            /// </summary>
            public void pk() { SOLRILIAGlobal.oApp.Progress_Start(0, plan.positions.Length); }
            /// <summary>
            /// pn and pp both advance the bar by one; they serve as separate step calls for the
            /// positions block and the special-purchases block.
            /// </summary>
            public void pn() { SOLRILIAGlobal.oApp.Progress_Step(); }
            /// <summary>
            /// Sets the range from 0 to the number of special purchases; ImportXml posts this only
            /// when that array is not null.
            /// </summary>
            public void pl() { SOLRILIAGlobal.oApp.Progress_Start(0, plan.specialPurchases.Length); }
            public void pp() { SOLRILIAGlobal.oApp.Progress_Step(); }
        }
    }
}
