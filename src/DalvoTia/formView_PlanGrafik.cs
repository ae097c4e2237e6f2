/*
 * Lists purchase schedule records by financial year and, when the form loads, corrects and merges
 * stored purchase data before the first display. Load gets the session, registers RefreshForm with
 * the MDI parent, and fills the year tree through LoadCategory. It then builds the two context
 * menus and the import/export choices, and sets flControl and flRead from the users and the
 * organisation. Next it runs passes in a fixed order: KBK payment rows are added to purchases that
 * lack them, empty KBK and IKZ codes are rebuilt, and 2017 justification records of both kinds are
 * merged into one record per financing type. It ends, like RefreshForm, by invoking the tree focus
 * handler directly with null arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraTreeList;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Ionic.Zip;
using FirebirdSql.Data.FirebirdClient;
using System.Diagnostics;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors.Repository;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private string xmlName = "";
        private string name_file = "";

        /// <summary>
        /// Sets the shared state to its starting values before Load runs: category loading marked
        /// in progress, focused id -1, neither grid view marked initialised, an empty id list, file
        /// counter zero, and the control, read and union flags false.
        /// </summary>
        public formView_PlanGrafik()
        {
            InitializeComponent();
            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridViewMain = false;
            _FIRST_INIT_gridView2 = false;
            id_pg = new List<int>();
            num_file = 0;
            flControl = false;
            flRead = false;
            flUnion = false;
        }

        /// <summary>
        /// Callback handed to the MDI parent in Load. It rebuilds the year tree and then calls the
        /// focus handler with null sender and args, the same two calls that end Load.
        /// </summary>
        private void RefreshForm()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }

        private void formView_PlanGrafik_Load(object sender, EventArgs e)
        {
            // Every later query in Load and LoadCategory reads sessON, so it must be assigned
            // before LoadCategory is called below.
            sessON = SOLRILIAGlobal.oXpo.Get_Session("", false);

            ((Form1)this.MdiParent).SetRefreshChildForm(RefreshForm);

            xtraTabPageInfo.PageVisible = false;

            LoadCategory();

            int count_items = -1;

            // The main popup menu is rebuilt from every item of the bar manager category "Plan",
            // in index order.
            popupMenuMain.ClearLinks();
            count_items = barManager1.Categories["Plan"].GetItemCount();
            if (count_items > 0)
            {
                for (int i = 0; i < count_items; i++)
                {
                    bool simple = false;
                    BarItem bar_item = barManager1.Categories["Plan"].GetItem(i);

                    // The second argument of Add is true only for items whose Tag is non-null; the
                    // Tag's value itself is not looked at.
                    if (bar_item.Tag != null)
                        simple = true;

                    popupMenuMain.ItemLinks.Add(bar_item, simple);
                }
            }

            // The second popup menu is filled the same way from the "Objects" category.
            popupMenu1.ClearLinks();
            count_items = barManager1.Categories["Objects"].GetItemCount();
            if (count_items > 0)
            {
                for (int i = 0; i < count_items; i++)
                {
                    bool simple = false;
                    BarItem bar_item = barManager1.Categories["Objects"].GetItem(i);

                    if (bar_item.Tag != null)
                        simple = true;

                    popupMenu1.ItemLinks.Add(bar_item, simple);
                }
            }

            // Index 0 is XML import and index 1 is XML export; a third entry may be added below.
            cbImpExp.Properties.Items.Clear();
            cbImpExp.Properties.Items.Add("Импорт (XML)");
            cbImpExp.Properties.Items.Add("Экспорт (XML)");
            cbImpExp.SelectedIndex = 0;

            Session ses = sessON;

            // Becomes true if any user in the database has FlControl set, not only the current
            // one.
            if (ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null) flControl = true;

            // For the current user with FlControl, the ZIP control import is added and selected as
            // the default choice.
            if (SOLRILIAGlobal.oXpo.GetUserBySession(ses).FlControl)
            {
                cbImpExp.Properties.Items.Add("Импорт из файла для контроля (ZIP)");
                cbImpExp.SelectedIndex = 2;
            }

            set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

            // flRead is true only when the session's organisation is in the current user's
            // OrgsRead list.
            if (SOLRILIAGlobal.oXpo.GetUserBySession(ses).OrgsRead.IndexOf(oOrg) >= 0) flRead = true; else flRead = false;

            // Добавление записей в КБК выплат закупки
            XPCollection<set_Zakupka> zaks = new XPCollection<set_Zakupka>(ses, CriteriaOperator.Parse("KBKs.Count==0 and !IsNullOrEmpty(code.vr)"));

            // The query selects purchases with no KBK payment rows but with code.vr set. After
            // this pass each has one row, so a later load does not select it again.
            foreach (set_Zakupka zak in zaks)
            {
                // Purchases for years up to 2015 are left as they are.
                if (Convert.ToInt32(zak.fin_god) > 2015)
                {
                    // An existing KodRas with the same four parts is reused; otherwise a new one
                    // is created with a fresh GUID, fl_imp false and ImageIndex 3.
                    set_KodRas kodrr = ses.FindObject<set_KodRas>(CriteriaOperator.Parse("ved==? and rasd==? and csr==? and vid==?", zak.code.grbs, zak.code.razd, zak.code.csr, zak.code.vr));
                    if (kodrr == null)
                    {
                        kodrr = new set_KodRas(ses);
                        kodrr.g_id = Guid.NewGuid().ToString();
                        kodrr.fl_imp = false;
                        kodrr.ImageIndex = 3;
                        kodrr.ved = zak.code.grbs;
                        kodrr.rasd = zak.code.razd;
                        kodrr.csr = zak.code.csr;
                        kodrr.vid = zak.code.vr;

                        kodrr.Save();
                    }

                    set_KbkPayments kbk = new set_KbkPayments(ses);
                    kbk.g_id = Guid.NewGuid().ToString();
                    kbk.org = zak.org;
                    kbk.Zakupka = zak;

                    // Plan sums come from the plan graph entry, or are zero when the purchase has
                    // none.
                    if (zak.planGrafikZak != null)
                    {
                        kbk.sum = zak.planGrafikZak.pl_fin_god;
                        kbk.sum_posl = zak.planGrafikZak.pl_posled;
                        kbk.sum2 = zak.planGrafikZak.pl_2god;
                        kbk.sum1 = zak.planGrafikZak.pl_1god;
                    }
                    else
                    {
                        kbk.sum = 0;
                        kbk.sum_posl = 0;
                        kbk.sum2 = 0;
                        kbk.sum1 = 0;
                    }

                    // Financing amounts come from the plan entry, again zero when it is missing.
                    if (zak.planZak != null)
                    {
                        kbk.fin = zak.planZak.fin_obes_tek;
                        kbk.fin1 = zak.planZak.fin_obes_1god;
                        kbk.fin2 = zak.planZak.fin_obes_2god;
                        kbk.fin_posl = zak.planZak.fin_obes_posled;
                    }
                    else
                    {
                        kbk.fin = 0;
                        kbk.fin1 = 0;
                        kbk.fin2 = 0;
                        kbk.fin_posl = 0;
                    }

                    kbk.kbk = kodrr;

                    kbk.Save();
                    // Clearing code.kbk and code.ikz makes the purchase match the next query, so
                    // both codes are rebuilt from the new row. This pass must stay before that
                    // one.
                    zak.KBKs.Add(kbk);
                    zak.code.kbk = "";
                    zak.code.ikz = "";
                    zak.code.Save();
                }
            }

            ses.Save(zaks);

            // Selects purchases where either code is empty, including those just cleared above.
            XPCollection<set_Zakupka> zak_nul = new XPCollection<set_Zakupka>(ses, CriteriaOperator.Parse("(IsNullOrEmpty(code.kbk) or IsNullOrEmpty(code.ikz))"));

            foreach (set_Zakupka zak in zak_nul)
            {
                if (Convert.ToInt32(zak.fin_god) > 2015)
                {
                    set_idZak code = zak.code;

                    string s_kbk = "";
                    bool fl_vr = true;
                    // fl_kbk is taken before the loop, so the KBK string is built only when it was
                    // empty at the start. An existing kbk stays untouched even if ikz is rebuilt.
                    bool fl_kbk = code.kbk == null || code.kbk == "";

                    foreach (set_KbkPayments kbk in zak.KBKs)
                    {
                        // Rows whose KodRas has no vid add nothing to the KBK string and do not
                        // affect vr.
                        if (kbk.kbk.vid != null)
                        {
                            if (s_kbk == "") s_kbk = kbk.kbk.vid.Kod;
                            else if (s_kbk != kbk.kbk.vid.Kod) fl_vr = false;

                            if (fl_kbk && code.kbk != null && code.kbk != "") code.kbk += "; ";

                            // Each row adds its four codes separated by spaces, and rows are
                            // joined with "; ". Two rows give "ved rasd csr vid; ved rasd csr
                            // vid".
                            if (fl_kbk) code.kbk += kbk.kbk.ved.Kod + ' ' + kbk.kbk.rasd.Kod + ' ' + kbk.kbk.csr.Kod + ' ' + kbk.kbk.vid.Kod;
                        }
                    }

                    // Rows with vid codes 244 and 244 set vr to the KVR with Kod 244. Codes 244
                    // and 242 set vr to null. With no vid at all, vr is unchanged.
                    if (!fl_vr) code.vr = null;
                    else if (s_kbk != "") code.vr = ses.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", s_kbk));

                    // IKZ is rebuilt only when empty. It is assembled in a fixed order, and each
                    // missing part is filled with zeros of a fixed width (2, 20, 4, 3, 4, 3) so
                    // later parts keep their positions.
                    if (code.ikz == null || code.ikz == string.Empty)
                    {
                        // For pl_god_razm 2017, "2017".Substring(2, 2) gives "17". A value with
                        // fewer than four digits makes Substring throw.
                        if (zak.planZak != null && zak.planZak.pl_god_razm != 0) code.ikz = zak.planZak.pl_god_razm.ToString().Substring(2, 2);
                        else code.ikz = "00";

                        if (oOrg.IKO != string.Empty) code.ikz += oOrg.IKO; else code.ikz += "00000000000000000000";

                        if (code.numberPZ != string.Empty) code.ikz += code.numberPZ; else code.ikz += "0000";

                        if (code.numberPG != string.Empty) code.ikz += code.numberPG; else code.ikz += "000";

                        // fl_okpd becomes true when the purchase objects' codes do not share a
                        // prefix.
                        bool fl_okpd = false;

                        // The year picks which classifier is read: okpd for years before 2016,
                        // okpd2 otherwise.
                        if (Convert.ToInt32(zak.fin_god) < 2016)
                        {
                            string s_okpd = "";

                            foreach (set_ObjZakupka obj in zak.Objects)
                            {
                                set_ObjZakupka ozak = obj;

                                if (ozak.okpd != null)
                                {
                                    if (s_okpd != "" && ozak.okpd.Kod.IndexOf(s_okpd) != 0) fl_okpd = true;

                                    s_okpd = ozak.okpd.Kod;

                                    if (s_okpd.Length > 5) s_okpd = s_okpd.Substring(0, 5);
                                }
                            }
                        }
                        else
                        {
                            string s_okpd = "";

                            foreach (set_ObjZakupka obj in zak.Objects)
                            {
                                set_ObjZakupka ozak = obj;

                                if (ozak.okpd2 != null)
                                {
                                    // Each code is checked against the first five characters of
                                    // the previous code. "26.20.1" followed by "26.30.1" fails the
                                    // prefix "26.20" and sets fl_okpd.
                                    if (s_okpd != "" && ozak.okpd2.Kod.IndexOf(s_okpd) != 0) fl_okpd = true;

                                    s_okpd = ozak.okpd2.Kod;

                                    if (s_okpd.Length > 5) s_okpd = s_okpd.Substring(0, 5);
                                }
                            }
                        }

                        // With matching codes, code.okpd2 is appended without dots, e.g.
                        // "26.20.11" becomes "262011". With mixed codes or no okpd2, "0000" is
                        // appended.
                        if (!fl_okpd)
                        {
                            if (code.okpd2 != null) code.ikz += code.okpd2.Kod.Replace(".", ""); else code.ikz += "0000";
                        }
                        else code.ikz += "0000";

                        // The last part is the Kod of vr as set above, or "000" when vr is null.
                        if (code.vr != null) code.ikz += code.vr.Kod; else code.ikz += "000";
                    }

                    // The code record is saved for every selected purchase after 2015, whether or
                    // not anything changed.
                    code.Save();
                }
            }

            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

            // Объединение Обоснований ПЗ 2017 года
            XPCollection<set_ObosP> obosP = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and IsNullOrEmpty(str_finP) and finP.year==? and org==?", 2017, org));

            // First picks this organisation's unprocessed 2017 ObosP records (empty str_finP); if
            // there are none, it takes those marked '-'. Processed sources get '+' below, so
            // neither query selects them again.
            if (obosP != null)
            {
                if (obosP.Count == 0) obosP = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and str_finP=='-' and finP.year==? and org==?", 2017, org));

                foreach(set_ObosP rec_P in obosP)
                {
                    set_ObosP new_rec_P = null;

                    // A merged record is one with a non-empty str_finP for the same year,
                    // financing type and organisation. When none exists, one is created with empty
                    // text fields so the Trim calls below have a value.
                    new_rec_P = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, rec_P.finP.type, org));
                    if (new_rec_P == null) new_rec_P = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = org, str_finP = "", nameMerop = "", nameProg = "", obosSoot = "", year = 2017, type_finP = rec_P.finP.type };

                    // Each text field is appended trimmed with "; " unless it is null, empty, or
                    // equal to the target's whole trimmed text. A source " X " on an empty target
                    // gives "X; ".
                    if (rec_P.nameProg != null && rec_P.nameProg.Trim() != new_rec_P.nameProg.Trim() && rec_P.nameProg != "") new_rec_P.nameProg = new_rec_P.nameProg + rec_P.nameProg.Trim() + "; ";
                    if (rec_P.nameMerop != null && rec_P.nameMerop.Trim() != new_rec_P.nameMerop.Trim() && rec_P.nameMerop != "") new_rec_P.nameMerop = new_rec_P.nameMerop + rec_P.nameMerop.Trim() + "; ";
                    if (rec_P.obosSoot != null && rec_P.obosSoot.Trim() != new_rec_P.obosSoot.Trim() && rec_P.obosSoot != "") new_rec_P.obosSoot = new_rec_P.obosSoot + rec_P.obosSoot.Trim() + "; ";

                    // str_finP collects the Oids of the linked finance rows, e.g. "12;15;". Being
                    // non-empty is also what lets the lookup above find this record for the next
                    // source of the same type.
                    new_rec_P.str_finP = new_rec_P.str_finP + rec_P.finP.Oid.ToString() + ";";

                    // NPAs are merged as a set: each is added only if the target does not already
                    // hold it.
                    foreach (set_NPA npa in rec_P.NPAs)
                    {
                        set_NPA nnpa = npa;
                        if (new_rec_P.NPAs.IndexOf(nnpa) < 0) new_rec_P.NPAs.Add(nnpa);
                    }

                    // The finance row is moved to the merged record, and the source is marked '+'
                    // so it is not processed again.
                    rec_P.finP.obosnovanie = new_rec_P;
                    rec_P.finP.Save();
                    rec_P.str_finP = "+";
                    rec_P.Save();
                    new_rec_P.Save();
                }

                // Then 2017 PZ finance rows still linked to a justification with no type_finP
                // (i.e. not a merged record) are moved the same way. Only the finance row's Oid is
                // recorded, and the old justification gets no marker.
                XPCollection<set_FinancesPZ> fPZs = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finP)", 2017, org));

                foreach(set_FinancesPZ fPZ in fPZs)
                {
                    set_ObosP new_rec_P = null;

                    new_rec_P = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, fPZ.type, org));
                    if (new_rec_P == null) new_rec_P = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = org, str_finP = "", nameMerop = "", nameProg = "", obosSoot = "", year = 2017, type_finP = fPZ.type };

                    if (fPZ.obosnovanie.nameProg != null && fPZ.obosnovanie.nameProg.Trim() != new_rec_P.nameProg.Trim() && fPZ.obosnovanie.nameProg != "") new_rec_P.nameProg = new_rec_P.nameProg + fPZ.obosnovanie.nameProg.Trim() + "; ";
                    if (fPZ.obosnovanie.nameMerop != null && fPZ.obosnovanie.nameMerop.Trim() != new_rec_P.nameMerop.Trim() && fPZ.obosnovanie.nameMerop != "") new_rec_P.nameMerop = new_rec_P.nameMerop + fPZ.obosnovanie.nameMerop.Trim() + "; ";
                    if (fPZ.obosnovanie.obosSoot != null && fPZ.obosnovanie.obosSoot.Trim() != new_rec_P.obosSoot.Trim() && fPZ.obosnovanie.obosSoot != "") new_rec_P.obosSoot = new_rec_P.obosSoot + fPZ.obosnovanie.obosSoot.Trim() + "; ";

                    new_rec_P.str_finP = new_rec_P.str_finP + fPZ.Oid.ToString() + ";";

                    foreach (set_NPA npa in fPZ.obosnovanie.NPAs)
                    {
                        set_NPA nnpa = npa;
                        if (new_rec_P.NPAs.IndexOf(nnpa) < 0) new_rec_P.NPAs.Add(nnpa);
                    }

                    fPZ.obosnovanie = new_rec_P;
                    fPZ.Save();
                    new_rec_P.Save();
                }
            }

            // Объединение Обоснований ПГ 2017 года
            XPCollection<set_ObosPG> obosPG = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and IsNullOrEmpty(str_finPG) and finPG.year==? and org==?", 2017, org));

            if (obosPG != null)
            {
                if (obosPG.Count == 0) obosPG = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and str_finPG=='-' and finPG.year==? and org==?", 2017, org));

                // Same merge for plan graph justifications, with four text fields plus the methods
                // list.
                foreach (set_ObosPG rec_PG in obosPG)
                {
                    set_ObosPG new_rec_PG = null;

                    // The target is found or created by the same rule as for ObosP, keyed on
                    // type_finPG.
                    new_rec_PG = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, rec_PG.finPG.type, org));
                    if (new_rec_PG == null) new_rec_PG = new set_ObosPG(ses) { g_id = Guid.NewGuid().ToString(), org = org, str_finPG = "", obosCena = "", methods = "", obosInoe = "", obosPost = "", obosTreb = "", year = 2017, type_finPG = rec_PG.finPG.type };

                    if (rec_PG.obosCena != null && rec_PG.obosCena.Trim() != new_rec_PG.obosCena.Trim() && rec_PG.obosCena != "") new_rec_PG.obosCena = new_rec_PG.obosCena + rec_PG.obosCena.Trim() + "; ";
                    if (rec_PG.obosInoe != null && rec_PG.obosInoe.Trim() != new_rec_PG.obosInoe.Trim() && rec_PG.obosInoe != "") new_rec_PG.obosInoe = new_rec_PG.obosInoe + rec_PG.obosInoe.Trim() + "; ";
                    if (rec_PG.obosPost != null && rec_PG.obosPost.Trim() != new_rec_PG.obosPost.Trim() && rec_PG.obosPost != "") new_rec_PG.obosPost = new_rec_PG.obosPost + rec_PG.obosPost.Trim() + "; ";
                    if (rec_PG.obosTreb != null && rec_PG.obosTreb.Trim() != new_rec_PG.obosTreb.Trim() && rec_PG.obosTreb != "") new_rec_PG.obosTreb = new_rec_PG.obosTreb + rec_PG.obosTreb.Trim() + "; ";

                    // Methods are split on ';' and a method is appended only when it is not
                    // already an entry of the target. For example, "1;3;" merged with "3;4" gives "1;3;4;".
                    string[] s_methods = (rec_PG.methods ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s_m in s_methods)
                    {
                        string new_m = s_m;
                        if (Array.IndexOf(new_rec_PG.methods.Split(';'), new_m) < 0) new_rec_PG.methods = new_rec_PG.methods + new_m + ";";
                    }

                    new_rec_PG.str_finPG = new_rec_PG.str_finPG + rec_PG.finPG.Oid.ToString() + ";";

                    rec_PG.finPG.obosnovanie = new_rec_PG;
                    rec_PG.finPG.Save();
                    rec_PG.str_finPG = "+";
                    rec_PG.Save();
                    new_rec_PG.Save();
                }

                // Same follow-up as for PZ: 2017 PG finance rows still linked to an unmerged
                // justification are moved to the merged record for their type.
                XPCollection<set_FinancesPG> fPGs = new XPCollection<set_FinancesPG>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finPG)", 2017, org));

                foreach (set_FinancesPG fPG in fPGs)
                {
                    set_ObosPG new_rec_P = null;

                    new_rec_P = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, fPG.type, org));
                    if (new_rec_P == null) new_rec_P = new set_ObosPG(ses) { g_id = Guid.NewGuid().ToString(), org = org, str_finPG = "", obosCena = "", methods = "", obosInoe = "", obosPost = "", obosTreb = "", year = 2017, type_finPG = fPG.type };

                    if (fPG.obosnovanie.obosCena != null && fPG.obosnovanie.obosCena.Trim() != new_rec_P.obosCena.Trim() && fPG.obosnovanie.obosCena != "") new_rec_P.obosCena = new_rec_P.obosCena + fPG.obosnovanie.obosCena.Trim() + "; ";
                    if (fPG.obosnovanie.obosInoe != null && fPG.obosnovanie.obosInoe.Trim() != new_rec_P.obosInoe.Trim() && fPG.obosnovanie.obosInoe != "") new_rec_P.obosInoe = new_rec_P.obosInoe + fPG.obosnovanie.obosInoe.Trim() + "; ";
                    if (fPG.obosnovanie.obosPost != null && fPG.obosnovanie.obosPost.Trim() != new_rec_P.obosPost.Trim() && fPG.obosnovanie.obosPost != "") new_rec_P.obosPost = new_rec_P.obosPost + fPG.obosnovanie.obosPost.Trim() + "; ";
                    if (fPG.obosnovanie.obosTreb != null && fPG.obosnovanie.obosTreb.Trim() != new_rec_P.obosTreb.Trim() && fPG.obosnovanie.obosTreb != "") new_rec_P.obosTreb = new_rec_P.obosTreb + fPG.obosnovanie.obosTreb.Trim() + "; ";

                    string[] s_methods = (fPG.obosnovanie.methods ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s_m in s_methods)
                    {
                        string new_m = s_m;
                        if (Array.IndexOf(new_rec_P.methods.Split(';'), new_m) < 0) new_rec_P.methods = new_rec_P.methods + new_m + ";";
                    }

                    new_rec_P.str_finPG = new_rec_P.str_finPG + fPG.Oid.ToString() + ";";

                    fPG.obosnovanie = new_rec_P;
                    fPG.Save();
                    new_rec_P.Save();
                }
            }

            // Gives the grid's column header panel a 60-pixel height, room for headers that wrap
            // onto several lines.
            gridView1.ColumnPanelRowHeight = 60;
            
            // Set before the handler is invoked so the main view counts as initialised when it
            // runs.
            _FIRST_INIT_gridViewMain = true;

            treeListCategory_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the year tree with a single column: an "Все" node first, then one node per
        /// distinct fin_god of this organisation's plan graph records.
        /// </summary>
        private void LoadCategory()
        {
            // Kept true while nodes are being rebuilt. It is reset after the try/catch, so it is
            // cleared even after a failure.
            _load_category = true;

            try
            {
                // The column is recreated on every call, with a field name equal to its caption,
                // because nodes are appended as plain value arrays.
                treeList1.Columns.Clear();
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;

                treeList1.ClearNodes();

                Session ses = sessON;

                // Stores this method's name on the shared oXpo object before the queries run.
                SOLRILIAGlobal.oXpo.funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;

                // Appended at the root (parent -1) with image indexes 0, and always the first
                // node.
                treeList1.AppendNode(new object[] { "Все" }, -1, 0, 0, 0);

                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                
                // The descending sort on fin_god puts the newest year nodes first after "Все".
                XPCollection<set_PlanGrafikZak> pg_zak = new XPCollection<set_PlanGrafikZak>(ses, CriteriaOperator.Parse("org=?", org), new SortProperty[] { new SortProperty("fin_god", SortingDirection.Descending) });
                
                if (pg_zak != null)
                {
                    foreach (set_PlanGrafikZak pg in pg_zak)
                    {
                        // Several records share a year, so a node is added only if no node already
                        // holds that fin_god value. The first occurrence fixes the order.
                        if (treeList1.FindNodeByFieldValue("Наименование", pg.fin_god) == null)
                        {
                            treeList1.AppendNode(new object[] { pg.fin_god }, -1, 0, 0, 0);
                        }
                    }
                }

                // Focuses the "Все" node; Nodes[0] exists because it is appended before any query.
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception e)
            {
                // The error is logged with its stack trace and shown to the user; the form stays
                // open.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));

                XtraMessageBox.Show(e.Message);
            }

            _load_category = false;

            // Both initialisation flags are set even when loading failed.
            _FIRST_INIT_gridViewMain = true;
            _FIRST_INIT_gridView2 = true;
        }
    }
}
