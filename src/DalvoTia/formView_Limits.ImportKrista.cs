/*
 * Imports budget limit records from a Firebird database into XPO objects for the current
 * organization, and also handles grid styling, view toggles, row selection and the calculation
 * buttons on the limits form. ImportKrista builds a connection string from application settings,
 * reads the organization, budget and classifier tables into DataTables, closes the connection, and
 * then walks the budget rows. For each row it finds or creates the classifier objects (set_GRBS,
 * set_FKR, set_KCSR, set_KVR, set_KOSGU) and a set_KodRas that combines them, then creates or
 * updates a set_Limit for the organization, code and year, summing rows that share a code and
 * year. The limits are written by one session save at the end, and FillGrid is then queued to
 * reload the tree and grid. The selection and calculation handlers pick a year the same way, and
 * every method except FillGrid logs any exception with its stack trace and shows the message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System.Data;
using System.IO;
using Ionic.Zip;
using DevExpress.Xpo;
using DevExpress.Data.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Repository;
using System.Reflection;
using DevExpress.Data.Linq.Helpers;
using System.Threading;
using DevExpress.XtraTreeList.Nodes;

namespace DalvoTia
{
    public partial class formView_Limits : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole import in one pass: status text and a pause, connection setup, a read
        /// phase against Firebird, then a write phase against an XPO session. If the local database
        /// file is missing, an error box is shown and the method returns. If the network name or
        /// path setting is empty, it returns without any message. Any exception, from the Firebird
        /// driver or from XPO, goes to the outer catch, which skips the completion message and the
        /// FillGrid refresh.
        /// </summary>
        private void ImportKrista()
        {
            try
            {
                Program._mainForm.SetFormInfo("Идет импорт данных");
                // Blocks the calling thread for one second after the status text is set and before
                // any database work starts.
                Thread.Sleep(1000);
                string ConnectionString = "";
                string fName;
                // Local mode opens a per-year database file under KristaDir through a localhost
                // server. Otherwise the database path and server name come from the LocPath_Krista
                // and NetName_Krista settings.
                if (BVVGlobal.oApp.AppParam.fl_localKristaBase == true)
                {
                    // The file name carries the work date's year, so for work year Y the path is
                    // KristaDir + "\Budgetrm" + Y + ".gdb". Changing WorkDate therefore switches
                    // to another database file.
                    fName = BVVGlobal.oApp.AppParam.KristaDir + "\\" + "Budgetrm" + BVVGlobal.oApp.WorkDate.Year.ToString() + ".gdb";
                    if (!File.Exists(fName))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("База данных не найдена:" + fName, "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The {DataSource} placeholder is written literally and replaced with the file
                    // path on the next line. Charset=NONE is set only in this local branch.
                    ConnectionString = "User=" + BVVGlobal.oApp.AppParam.User_Krista + ";Password=" + BVVGlobal.oApp.AppParam.Password_Krista + ";Database={DataSource};DataSource=localhost;ServerType=0;Charset=NONE";
                    ConnectionString = ConnectionString.Replace("{DataSource}", fName);
                }
                else
                {
                    // If either setting is empty the import does nothing: no message, no progress
                    // bar, and the status text set above stays on screen.
                    if (BVVGlobal.oApp.AppParam.NetName_Krista == "" ||
                        BVVGlobal.oApp.AppParam.LocPath_Krista == "")
                        return;

                    string srvPath = BVVGlobal.oApp.AppParam.LocPath_Krista;
                    string srvName = BVVGlobal.oApp.AppParam.NetName_Krista;

                    ConnectionString = "User=" + BVVGlobal.oApp.AppParam.User_Krista + ";Password=" + BVVGlobal.oApp.AppParam.Password_Krista + ";Database=" + srvPath + ";DataSource=" + srvName + ";ServerType=0";
                }
                // Both branches above assign a non-empty string before this point, so this return
                // only matters if those branches change.
                if (ConnectionString == "") return;

                // This XPO session receives every object created or changed below. The finally
                // block disposes it whether the import succeeds or throws.
                DevExpress.Xpo.Session _Session=BVVGlobal.oXpo.Get_Session("", false);
                try
                {
                    // The Firebird connection serves only the read phase. Every needed table is
                    // loaded into memory and the connection is closed before any XPO work, so the
                    // long matching loop runs without it.
                    FirebirdSql.Data.FirebirdClient.FbConnection cnn = new FirebirdSql.Data.FirebirdClient.FbConnection(ConnectionString);
                    cnn.Open();

                    FirebirdSql.Data.FirebirdClient.FbCommand sql1 = cnn.CreateCommand();

                    // om is the organization tied to the session. Its INN selects the matching
                    // ORGANIZATIONS row, and its id_krista later filters the budget rows.
                    set_Org om = BVVGlobal.oXpo.GetOrgBySession(_Session);
                    // These period bounds come from the two date editors and are applied only when
                    // cPeriod is checked.
                    DateTime date1 = Convert.ToDateTime(dDate1.EditValue);
                    DateTime date2 = Convert.ToDateTime(dDate2.EditValue);

                    sql1.CommandText = "select id,inn,dateclose,org_type from ORGANIZATIONS";
                    FirebirdSql.Data.FirebirdClient.FbDataReader dr1; 
                    dr1=sql1.ExecuteReader();
                    // Reads organizations until the first row that meets all four conditions: an
                    // INN of at least 10 characters, equal to om.INN, an empty dateclose, and an
                    // org_type below 20000. That row's id is copied into om.id_krista and saved
                    // only if it differs. If no row qualifies, om.id_krista keeps its earlier
                    // value, and a value of 0 skips the whole write phase.
                    while (dr1.Read())
                    {
                        if (dr1[1].ToString().Length >= 10)
                        {
                            if (dr1[1].ToString() == om.INN)
                            {
                                // A row with any text in dateclose is passed over, even when its
                                // INN matches.
                                if (dr1[2].ToString().Trim() == string.Empty)
                                {
                                    if (Convert.ToInt32(dr1[3].ToString()) < 20000)
                                    {
                                        if (om.id_krista != Convert.ToInt32(dr1[0])) 
                                        { 
                                            om.id_krista = Convert.ToInt32(dr1[0]); 
                                            om.Save(); 
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The reader is closed before the same command object is reused for the next
                    // select.
                    dr1.Close();
                    // budgetdata columns are used by position through ItemArray: 0 id, 1 kvsr, 2
                    // kfsr, 3 kcsr, 4 kvr, 5 kesr, 6 createdate, 7 org_ref, 8 summayear1, 9
                    // recordindex. Reordering this select breaks every index in the loop below.
                    sql1.CommandText = "select id,kvsr,kfsr,kcsr,kvr,kesr,createdate,org_ref,summayear1,recordindex from budgetdata";
                    DataTable t_tab = new DataTable();
                    // The rows of each select are copied into a DataTable, so all lookups after
                    // cnn.Close work from memory.
                    t_tab.Load(sql1.ExecuteReader());

                    DataTable t_budNotify = new DataTable();
                    // BUDNOTIFY positions are 0 id, 1 dat and 2 rejectcls. They are compared
                    // against a budget row's recordindex to decide whether that row is dropped.
                    sql1.CommandText = "select id,dat,rejectcls from BUDNOTIFY";
                    t_budNotify.Load(sql1.ExecuteReader());

                    DataTable t_grbs = new DataTable();
                    // kvsr, kcsr and kvr are read as id, code and name. kfsr and kesr are read as
                    // id and name only, which is why their Kod values are built from the id column
                    // further down.
                    sql1.CommandText = "select id,code,name from kvsr";
                    t_grbs.Load(sql1.ExecuteReader());

                    DataTable t_fkr = new DataTable();
                    sql1.CommandText = "select id,name from kfsr";
                    t_fkr.Load(sql1.ExecuteReader());

                    DataTable t_cs = new DataTable();
                    sql1.CommandText = "select id,code,name from kcsr";
                    t_cs.Load(sql1.ExecuteReader());

                    DataTable t_vr = new DataTable();
                    sql1.CommandText = "select id,code,name from kvr";
                    t_vr.Load(sql1.ExecuteReader());

                    DataTable t_kosgu = new DataTable();
                    sql1.CommandText = "select id,name from kesr";
                    t_kosgu.Load(sql1.ExecuteReader());
                    cnn.Close();

                    // The write phase runs only when an organization id is known. Otherwise
                    // nothing is written, and only the progress stop, the completion message and
                    // the refresh follow.
                    if (om.id_krista != 0)
                    {
                        // The progress maximum is the total number of budget rows, but the counter
                        // advances only for rows that pass every filter, so the bar can stop short
                        // of full.
                        this.BeginInvoke(new MethodInvoker(() => BVVGlobal.oApp.Progress_Start("Импорт", t_tab.Rows.Count)));
                        int cnt = 0;
                        // Working lists built with an Oid==-1 criteria. t_Limit collects every
                        // limit created or updated in this run, so later rows with the same code
                        // and year add to that limit instead of replacing it. Both lists are saved
                        // together after the loop.
                        XPCollection<set_Limit> t_Limit = new XPCollection<set_Limit>(_Session, CriteriaOperator.Parse("Oid==-1"));
                        XPCollection<set_KodRas> t_KodRas = new XPCollection<set_KodRas>(_Session, CriteriaOperator.Parse("Oid==-1"));
                        set_Limit ol = null;
                        for (int jj = 0; jj < t_tab.Rows.Count; jj++)
                        {
                            if (om.id_krista == Convert.ToDouble(t_tab.Rows[jj].ItemArray[7]))
                            {
                                bool fl_ok = true;
                                // Drops the row when its recordindex equals a BUDNOTIFY id whose
                                // rejectcls is non-empty or whose dat is empty. Example:
                                // recordindex 7 with BUDNOTIFY row (7, empty dat, empty rejectcls)
                                // is skipped; with (7, a date, empty rejectcls) it is kept; a
                                // recordindex that matches no BUDNOTIFY row is kept.
                                for (int io1 = 0; io1 < t_budNotify.Rows.Count; io1++)
                                {
                                    if (t_tab.Rows[jj].ItemArray[9].ToString() == t_budNotify.Rows[io1].ItemArray[0].ToString() &&
                                        (t_budNotify.Rows[io1].ItemArray[2].ToString() != string.Empty || t_budNotify.Rows[io1].ItemArray[1].ToString() == string.Empty))
                                    {
                                        fl_ok = false;
                                        break;
                                    }
                                }

                                if (fl_ok)
                                {
                                    DateTime dat1 = DateTime.MinValue;
                                    // Rows with an empty createdate are skipped entirely. For the
                                    // other rows, dat1 supplies both the limit's year and its
                                    // date.
                                    if (t_tab.Rows[jj].ItemArray[6].ToString() != "")
                                    {
                                        dat1 = Convert.ToDateTime(t_tab.Rows[jj].ItemArray[6]);
                                        // With cPeriod unchecked every dated row passes. When it
                                        // is checked, createdate must lie between date1 and date2
                                        // inclusive, compared with whatever time parts the values
                                        // carry.
                                        if (!cPeriod.Checked || (dat1 <= date2 && dat1 >= date1))
                                        {
                                            // Spaces are removed and the kvr value is left-padded
                                            // with zeros to three characters before the
                                            // comparison. So "0", " 00", "000" and an empty value
                                            // are all rejected, while "12" becomes "012" and
                                            // passes.
                                            if (t_tab.Rows[jj].ItemArray[4].ToString().Replace(" ", "").PadLeft(3, '0') != "000")
                                            {
                                                int Yearl = dat1.Year;
                                                double scsr = Convert.ToDouble(t_tab.Rows[jj].ItemArray[8]);
                                                // A zero amount, or a blank kvsr, kfsr, kcsr or kvr,
                                                // skips the row. kesr is allowed to be blank.
                                                if (scsr != 0 &&
                                                    t_tab.Rows[jj].ItemArray[1].ToString().Replace(" ", "") != "" &&
                                                    t_tab.Rows[jj].ItemArray[2].ToString().Replace(" ", "") != "" &&
                                                    t_tab.Rows[jj].ItemArray[3].ToString().Replace(" ", "") != "" &&
                                                    t_tab.Rows[jj].ItemArray[4].ToString().Replace(" ", "") != ""
                                                    )
                                                {
                                                    // Each classifier lookup maps the row's reference id
                                                    // to a source-table row, then finds the XPO object
                                                    // by Kod or creates and saves one on the spot. If no
                                                    // source row matches, the variable stays null and
                                                    // the code is built with that part null.
                                                    set_GRBS ov = null;
                                                    for (int jj1 = 0; jj1 < t_grbs.Rows.Count; jj1++)
                                                    {
                                                        if (Convert.ToInt32(t_grbs.Rows[jj1].ItemArray[0]) == Convert.ToInt32(t_tab.Rows[jj].ItemArray[1]))
                                                        {
                                                            // GRBS codes are compared after removing spaces and
                                                            // left-padding with zeros to three digits, so "5"
                                                            // becomes "005". The same normalized value is stored
                                                            // on creation so that later lookups find it.
                                                            ov = _Session.FindObject<set_GRBS>(new BinaryOperator("Kod", t_grbs.Rows[jj1].ItemArray[1].ToString().Replace(" ", "").PadLeft(3, '0')));
                                                            if (ov == null)
                                                            {
                                                                ov = new set_GRBS(_Session);
                                                                // Each created classifier gets a fresh GUID in g_id,
                                                                // fl_imp false, image index 0 and a validity range
                                                                // from DateTime.MinValue to DateTime.MaxValue.
                                                                ov.g_id = Guid.NewGuid().ToString();
                                                                ov.ImageIndex = 0;
                                                                ov.fl_imp = false;
                                                                ov.begin_date = DateTime.MinValue;
                                                                ov.end_date = DateTime.MaxValue;
                                                                ov.Kod = t_grbs.Rows[jj1].ItemArray[1].ToString().Replace(" ", "").PadLeft(3, '0');
                                                                // This is a direct string cast, so a DBNull name
                                                                // throws here; the other classifiers use ToString
                                                                // instead.
                                                                ov.Name = (string)t_grbs.Rows[jj1].ItemArray[2];
                                                                ov.Save();
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    set_FKR op = null;
                                                    for (int j1 = 0; j1 < t_fkr.Rows.Count; j1++)
                                                    {
                                                        if (Convert.ToInt32(t_fkr.Rows[j1].ItemArray[0]) == Convert.ToInt32(t_tab.Rows[jj].ItemArray[2]))
                                                        {
                                                            // The FKR Kod is built from the kfsr id column,
                                                            // left-padded with zeros to four digits, so id 102
                                                            // becomes "0102".
                                                            op = _Session.FindObject<set_FKR>(new BinaryOperator("Kod", t_fkr.Rows[j1].ItemArray[0].ToString().Replace(" ", "").PadLeft(4, '0')));
                                                            if (op == null)
                                                            {
                                                                op = new set_FKR(_Session);
                                                                op.g_id = Guid.NewGuid().ToString();
                                                                op.ImageIndex = 0;
                                                                op.fl_imp = false;
                                                                op.begin_date = DateTime.MinValue;
                                                                op.end_date = DateTime.MaxValue;
                                                                op.Kod = t_fkr.Rows[j1].ItemArray[0].ToString().Replace(" ", "").PadLeft(4, '0');
                                                                op.Name = t_fkr.Rows[j1].ItemArray[1].ToString();
                                                                op.Save();
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    set_KCSR oq = null;
                                                    for (int j1 = 0; j1 < t_cs.Rows.Count; j1++)
                                                    {
                                                        if (Convert.ToInt32(t_cs.Rows[j1].ItemArray[0]) == Convert.ToInt32(t_tab.Rows[jj].ItemArray[3]))
                                                        {
                                                            // KCSR codes keep their length; only spaces are
                                                            // removed.
                                                            oq = _Session.FindObject<set_KCSR>(new BinaryOperator("Kod", t_cs.Rows[j1].ItemArray[1].ToString().Replace(" ", "")));
                                                            if (oq == null)
                                                            {
                                                                oq = new set_KCSR(_Session);
                                                                oq.g_id = Guid.NewGuid().ToString();
                                                                oq.ImageIndex = 0;
                                                                oq.fl_imp = false;
                                                                oq.begin_date = DateTime.MinValue;
                                                                oq.end_date = DateTime.MaxValue;
                                                                oq.Kod = t_cs.Rows[j1].ItemArray[1].ToString().Replace(" ", "");
                                                                oq.Name = t_cs.Rows[j1].ItemArray[2].ToString();
                                                                // A new KCSR's validity depends on the row's year.
                                                                // For years after 2015, begin_date moves to the
                                                                // start of 2016 and the end stays open. For earlier
                                                                // years, end_date moves to the last day of 2015 and
                                                                // the start stays open.
                                                                if (Yearl > 2015) oq.begin_date = new DateTime(2016, 1, 1); else oq.end_date = new DateTime(2015, 12, 31);
                                                                oq.Save();
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    set_KVR or = null;
                                                    for (int j1 = 0; j1 < t_vr.Rows.Count; j1++)
                                                    {
                                                        if (Convert.ToInt32(t_vr.Rows[j1].ItemArray[0]) == Convert.ToInt32(t_tab.Rows[jj].ItemArray[4]))
                                                        {
                                                            // KVR codes are matched on the code column,
                                                            // left-padded with zeros to three digits, so "11"
                                                            // becomes "011".
                                                            or = _Session.FindObject<set_KVR>(new BinaryOperator("Kod", t_vr.Rows[j1].ItemArray[1].ToString().Replace(" ", "").PadLeft(3, '0')));
                                                            if (or == null)
                                                            {
                                                                or = new set_KVR(_Session);
                                                                or.g_id = Guid.NewGuid().ToString();
                                                                or.ImageIndex = 0;
                                                                or.fl_imp = false;
                                                                or.begin_date = DateTime.MinValue;
                                                                or.end_date = DateTime.MaxValue;
                                                                or.Kod = t_vr.Rows[j1].ItemArray[1].ToString().Replace(" ", "").PadLeft(3, '0');
                                                                or.Name = t_vr.Rows[j1].ItemArray[2].ToString();
                                                                or.Save();
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    set_KOSGU os = null;
                                                    // KOSGU is resolved only for years before 2016 and
                                                    // only when kesr is non-blank. Otherwise os stays
                                                    // null, which the code search below depends on for
                                                    // later years.
                                                    if (Yearl < 2016 && t_tab.Rows[jj].ItemArray[5].ToString().Replace(" ", "") != "")
                                                    {
                                                        for (int j1 = 0; j1 < t_kosgu.Rows.Count; j1++)
                                                        {
                                                            if (Convert.ToInt32(t_kosgu.Rows[j1].ItemArray[0]) == Convert.ToInt32(t_tab.Rows[jj].ItemArray[5]))
                                                            {
                                                                // As with FKR, the KOSGU Kod comes from the kesr id
                                                                // column, left-padded with zeros to three digits.
                                                                os = _Session.FindObject<set_KOSGU>(new BinaryOperator("Kod", t_kosgu.Rows[j1].ItemArray[0].ToString().Replace(" ", "").PadLeft(3, '0')));
                                                                if (os == null)
                                                                {
                                                                    os = new set_KOSGU(_Session);
                                                                    os.g_id = Guid.NewGuid().ToString();
                                                                    os.ImageIndex = 0;
                                                                    os.fl_imp = false;
                                                                    os.begin_date = DateTime.MinValue;
                                                                    os.end_date = DateTime.MaxValue;
                                                                    os.Kod = t_kosgu.Rows[j1].ItemArray[0].ToString().Replace(" ", "").PadLeft(3, '0');
                                                                    os.Name = t_kosgu.Rows[j1].ItemArray[1].ToString();
                                                                    os.Save();
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // The criteria placeholders are bound to pr by
                                                    // position, so the array order must follow ved,
                                                    // rasd, csr, vid, kosgu.
                                                    string ssel = "ved==? and rasd==? and csr==? and vid==? and kosgu==?";
                                                    object[] pr = { ov, op, oq, or, os };
                                                    set_KodRas oKod = null;
                                                    // From 2016 on, the kosgu placeholder becomes
                                                    // IsNullOrEmpty(kosgu) and the array shrinks to four
                                                    // values, so the placeholder and argument counts
                                                    // still match. A code that has a KOSGU is never
                                                    // matched for these years.
                                                    if (Yearl > 2015)
                                                    {
                                                        pr = new object[] { ov, op, oq, or };
                                                        ssel = ssel.Replace("kosgu==?", "IsNullOrEmpty(kosgu)");
                                                    }
                                                    oKod = _Session.FindObject<set_KodRas>(CriteriaOperator.Parse(ssel, pr));
                                                    // When no stored code matches, t_KodRas is checked
                                                    // for the same five-part combination. Only if none
                                                    // is found is a new set_KodRas created, given the
                                                    // same year-based validity as KCSR, and saved at
                                                    // once.
                                                    if (oKod == null)
                                                    {
                                                        bool fl_1 = true;
                                                        foreach (set_KodRas ii in t_KodRas)
                                                        {
                                                            if (ii.ved == ov && ii.rasd == op && ii.csr == oq && ii.vid == or && ii.kosgu == os)
                                                            {
                                                                fl_1 = false;
                                                                break;
                                                            }
                                                        }
                                                        if (fl_1)
                                                        {
                                                            oKod = new set_KodRas(_Session);
                                                            oKod.g_id = Guid.NewGuid().ToString();
                                                            oKod.ImageIndex = 0;
                                                            oKod.podvid = null;
                                                            oKod.fl_imp = false;
                                                            oKod.begin_date = DateTime.MinValue;
                                                            oKod.end_date = DateTime.MaxValue;
                                                            oKod.ved = ov;
                                                            oKod.rasd = op;
                                                            oKod.csr = oq;
                                                            oKod.vid = or;
                                                            oKod.kosgu = os;
                                                            if (Yearl > 2015) oKod.begin_date = new DateTime(2016, 1, 1); else oKod.end_date = new DateTime(2015, 12, 31);
                                                            oKod.Save();
                                                        }
                                                    }

                                                    // Looks for an existing imported limit (id_krista
                                                    // not 0) for this organization, code and year. In
                                                    // both branches t_Limit is searched first: a limit
                                                    // already touched in this run accumulates the row,
                                                    // otherwise the limit is set from this row alone.
                                                    ol = _Session.FindObject<set_Limit>(CriteriaOperator.Parse("Org==? and Kod==? and Year==? and id_krista!=0", om, oKod, Yearl));
                                                    if (ol == null)
                                                    {
                                                        bool fl_2 = true;
                                                        foreach (set_Limit ii in t_Limit)
                                                        {
                                                            set_Limit oi = ii as set_Limit;
                                                            if (oi.Kod == oKod && oi.Year == Yearl)
                                                            {
                                                                fl_2 = false;
                                                                ol = oi;
                                                                break;
                                                            }
                                                        }
                                                        if (fl_2)
                                                        {
                                                            ol = new set_Limit(_Session);
                                                            ol.g_id = Guid.NewGuid().ToString();
                                                            // Creation stamps come from the session's user and
                                                            // the current time, and id_smeta is set to 0.
                                                            ol.User_create = BVVGlobal.oXpo.GetUserBySession(_Session);
                                                            ol.Date_create = DateTime.Now;
                                                            ol.id_smeta = 0;
                                                            ol.Year = Yearl;
                                                            ol.Kod = oKod;
                                                            ol.Summ = scsr;
                                                            ol.Org = om;
                                                            ol.Date = dat1;
                                                            // A new limit stores the budgetdata id of the row
                                                            // that created it. This non-zero id_krista is what
                                                            // the lookup above uses to recognise imported limits
                                                            // on later runs.
                                                            ol.id_krista = Convert.ToInt32(t_tab.Rows[jj].ItemArray[0]);
                                                        }
                                                        else
                                                        {
                                                            // Later rows with the same code and year add their
                                                            // amount and keep the later date. Example: rows of
                                                            // 100 and 50, dated in March and February, give Summ
                                                            // 150 and the March date.
                                                            ol.Date = ol.Date < dat1 ? dat1 : ol.Date;
                                                            ol.Kod = oKod;
                                                            ol.Summ += scsr;
                                                        }
                                                        // The limit goes back into t_Limit each time,
                                                        // because limits are persisted only by the
                                                        // collection save after the loop; no individual Save
                                                        // call is made on set_Limit here.
                                                        t_Limit.Add(ol);
                                                    }
                                                    else
                                                    {
                                                        // For a stored limit, the first row of this run with
                                                        // its code and year overwrites Summ and Date rather
                                                        // than adding to them. Re-running the import
                                                        // therefore replaces earlier totals instead of
                                                        // doubling them; later rows in the run then
                                                        // accumulate.
                                                        bool fl_2 = true;
                                                        foreach (set_Limit ii in t_Limit)
                                                        {
                                                            set_Limit oi = ii as set_Limit;
                                                            if (oi.Kod == oKod && oi.Year == Yearl)
                                                            {
                                                                fl_2 = false;
                                                                ol = oi;
                                                                break;
                                                            }
                                                        }
                                                        if (fl_2)
                                                        {
                                                            ol.Date = dat1;
                                                            ol.Year = Yearl;
                                                            ol.Kod = oKod;
                                                            ol.Summ = scsr;
                                                            // Update stamps are set only on limits that already
                                                            // existed; new limits get creation stamps instead.
                                                            ol.Date_update = DateTime.Now;
                                                            ol.User_update = BVVGlobal.oXpo.GetUserBySession(_Session);
                                                        }
                                                        else
                                                        {
                                                            ol.Date = ol.Date < dat1 ? dat1 : ol.Date;
                                                            ol.Kod = oKod;
                                                            ol.Summ += scsr;
                                                            ol.Date_update = DateTime.Now;
                                                            ol.User_update = BVVGlobal.oXpo.GetUserBySession(_Session);
                                                        }
                                                        t_Limit.Add(ol);
                                                    }
                                                    // The lambda captures the variable cnt, not its
                                                    // current value, so the number shown is whatever cnt
                                                    // holds when the queued call runs.
                                                    this.BeginInvoke(new MethodInvoker(() => BVVGlobal.oApp.Progress_Set(cnt, t_tab.Rows.Count, "Идет импорт ...")));
                                                    cnt++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Limits in t_Limit are persisted only through this call. Classifier and
                        // code objects were each passed to Save as they were created.
                        _Session.Save(t_Limit);
                        _Session.Save(t_KodRas);
                    }
                    // Progress_Stop is queued even when the write phase was skipped and
                    // Progress_Start never ran.
                    this.BeginInvoke(new MethodInvoker(() => BVVGlobal.oApp.Progress_Stop()));
                    _Session.Disconnect();
                }
                finally
                {
                    if(_Session!=null)
                        _Session.Dispose();
                }
                // Reached after a completed import or a skipped write phase. The early returns
                // above skip this message and the refresh.
                Program._mainForm.SetFormInfo("Информация");
                DevExpress.XtraEditors.XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // FillGrid is queued through BeginInvoke so that the tree and grid reload on the
                // thread that owns the form.
                this.BeginInvoke(new MethodInvoker(FillGrid));
            }
            catch (Exception ee)
            {
                // Failures anywhere in the import, including connection errors, end here with a
                // debug log of the message and stack trace, followed by a message box.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// Reloads the category tree, then runs the tree's focus-change handler with a null sender
        /// and null arguments, so the grid is refilled for whichever node has focus after the
        /// reload.
        /// </summary>
        private void FillGrid()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
      }
        /// <summary>
        /// Paints every group level the same way: a translucent green background (alpha 105 of 255)
        /// with dark slate gray text.
        /// </summary>
        private void gridView1_GroupLevelStyle(object sender, DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                e.LevelAppearance.BackColor = System.Drawing.Color.FromArgb(105, 10, 165, 29);
                e.LevelAppearance.ForeColor = System.Drawing.Color.DarkSlateGray;
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }

        }
        private void gridView1_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Setting Handled skips the grid's default footer painting, so only this filled
                // background is drawn for the view footer.
                e.Handled = true;
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        private void gridView1_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Row footers get the same green at alpha 25, much lighter than the 105 used for
                // the view footer and the group rows.
                e.Handled = true;
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        private void cbImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Indexes 0, 1 and 2 select the "smeta", "krista" and "urm" keys under
                // "imp_limit", and the value read from local settings becomes
                // AppParam.ImportLimits. Any other index, including -1 when nothing is selected,
                // leaves the setting unchanged.
                switch (cbImport.SelectedIndex)
                {
                    case 0:
                        BVVGlobal.oApp.AppParam.ImportLimits = BVVGlobal.oFuncXpo.Get_LocalSettings_Param(BVVGlobal.oXpo.Get_SessionLocal(""), "imp_limit", "smeta", true, true, 1, "", "", "", "");
                        break;
                    case 1:
                        BVVGlobal.oApp.AppParam.ImportLimits = BVVGlobal.oFuncXpo.Get_LocalSettings_Param(BVVGlobal.oXpo.Get_SessionLocal(""), "imp_limit", "krista", true, true, 1, "", "", "", "");
                        break;
                    case 2:
                        BVVGlobal.oApp.AppParam.ImportLimits = BVVGlobal.oFuncXpo.Get_LocalSettings_Param(BVVGlobal.oXpo.Get_SessionLocal(""), "imp_limit", "urm", true, true, 1, "", "", "", "");
                        break;
                }
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }            
        }
        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session _Session = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // Shows or hides the grid's find panel to match the check box.
                    if (chFind.Checked)
                        gridView1.ShowFindPanel();
                    else
                        gridView1.HideFindPanel();

                    _Session.Disconnect();
                }
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }            
        }
        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session _Session = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The auto-filter row is visible exactly while chFilter is checked.
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    _Session.Disconnect();
                }

            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// Sets or clears the Column2 flag on rows of the grid's DataTable. Nothing happens without
        /// a focused tree node or when the grid has no rows. The data source must be a DataTable;
        /// otherwise the cast throws and the catch reports it.
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TreeListNode n1 = treeList1.FocusedNode;
                if (n1 != null)
                {
                    if (gridView1.RowCount > 0)
                    {
                        using (Session _Session = BVVGlobal.oXpo.Get_Session("", false))
                        {
                            if (cbSelect.Checked)
                            {
                                // The year normally comes from the focused tree node. Under the
                                // "Все" node it comes from the focused data row's Year, or, when a
                                // group row is focused (negative handle), from that group's value,
                                // and the group is expanded. Example: under "Все" with the group
                                // row for year Y focused, every row whose Year text equals Y gets
                                // Column2 set to true.
                                string mn = "";
                                if ((string)n1.GetValue(0) != "Все")
                                    mn = n1.GetValue(0).ToString();
                                else
                                {
                                    if (gridView1.FocusedRowHandle >= 0)
                                        mn = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Year").ToString();
                                    else
                                    {
                                        mn = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["Year"]).ToString();
                                        gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                                    }
                                }
                                // Rows are compared by the text form of Year, so the node text
                                // must match exactly. Rows of other years keep their current flag.
                                if(mn!="")
                                {
                                    for(int io=0;io<((DataTable)gridControl1.DataSource).Rows.Count;io++)
                                    {
                                        if (mn == ((DataTable)gridControl1.DataSource).Rows[io]["Year"].ToString())
                                            ((DataTable)gridControl1.DataSource).Rows[io]["Column2"] = true;
                                    }
                                }
                            }
                            else
                            {
                                // Unchecking clears the flag on every row, not only on rows of the
                                // chosen year.
                                for (int io = 0; io < ((DataTable)gridControl1.DataSource).Rows.Count; io++)
                                {
                                    ((DataTable)gridControl1.DataSource).Rows[io]["Column2"] = false;
                                }
                            }                        
                            _Session.Disconnect();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// Opens the limits calculation dialog for a year chosen as in cbSelect_CheckedChanged. If
        /// the grid has no rows, or no tree node has focus, the year falls back to the work date's
        /// year.
        /// </summary>
        private void bCalcLimits_Click(object sender, EventArgs e)
        {
            try
            {
                string mn = "";
                if (gridView1.RowCount > 0)
                {
                    TreeListNode n1 = null;
                    n1 = treeList1.FocusedNode;
                    if (n1 != null)
                        mn = (string)n1.GetValue(0);
                    if (mn == "Все")
                    {
                        if (gridView1.FocusedRowHandle >= 0)
                            mn = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Year").ToString();
                        else
                        {
                            mn = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["Year"]).ToString();
                            gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                        }
                    }
                }
                if (mn == "")
                    mn = BVVGlobal.oApp.WorkDate.Year.ToString();
                // The dialog is modal and the year is passed as text. The second argument, 2, is
                // the only difference from bAllLimits_Click, which passes 4.
                form_LimitsCalc ofad = new form_LimitsCalc(mn, 2);
                ofad.ShowDialog();
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// Uses the same year selection and work-date fallback as bCalcLimits_Click; only the
        /// second argument to form_LimitsCalc differs (4 instead of 2).
        /// </summary>
        private void bAllLimits_Click(object sender, EventArgs e)
        {
            try
            {
                string mn = "";
                if (gridView1.RowCount > 0)
                {
                    TreeListNode n1 = null;
                    n1 = treeList1.FocusedNode;
                    if (n1 != null)
                        mn = (string)n1.GetValue(0);
                    if (mn == "Все")
                    {
                        if (gridView1.FocusedRowHandle >= 0)
                            mn = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Year").ToString();
                        else
                        {
                            mn = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["Year"]).ToString();
                            gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                        }
                    }
                }
                if (mn == "")
                    mn = BVVGlobal.oApp.WorkDate.Year.ToString();
                form_LimitsCalc ofad = new form_LimitsCalc(mn, 4);
                ofad.ShowDialog();
            }
            catch (Exception ee)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ee.Message, ee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
            }
        }
    }
}
