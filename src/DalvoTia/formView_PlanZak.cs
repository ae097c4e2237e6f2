/*
 * A WinForms MDI child form that shows purchase plans in a year tree beside grids and bar menus,
 * and repairs stored data on its first load. Load builds the two popup menus from bar categories,
 * sets the import/export choices and access flags, and then runs several XPO passes in one
 * session. The first two passes create KBK payment rows for purchases that lack them and rebuild
 * empty kbk and ikz codes. The next passes merge the 2017 justification records for plans
 * (set_ObosP) and schedules (set_ObosPG) into one record per finance type and org. LoadCategory
 * must run before the focused-node handler, because it rebuilds the tree that handler is invoked
 * for.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Excel = Microsoft.Office.Interop.Excel;
using log4net;

namespace DalvoTia
{
    public partial class formView_PlanZak : XtraForm
    {
        /// <summary>
        /// True from construction until the first LoadCategory finishes, and again during every
        /// later LoadCategory run, so code reacting to tree changes can tell a rebuild from a user
        /// action.
        /// </summary>
        private bool _load_category;
        private string xmlName = "";
        private string name_file = "";
        /// <summary>
        /// Both grid-init flags start false and are set true by LoadCategory; Load sets the main
        /// one again before invoking the focus handler.
        /// </summary>
        private bool _FIRST_INIT_gridViewMain;
        private bool _FIRST_INIT_gridView2;
        /// <summary>
        /// Starts at -1; nothing in this file assigns another value.
        /// </summary>
        public int _focusId;
        public string _print_god;
        public string xlsName;
        /// <summary>
        /// Set in Load when any user in the database has FlControl set, not only the current user.
        /// </summary>
        private bool flControl;
        /// <summary>
        /// Set in Load when the current user's OrgsRead list contains the current session's org.
        /// </summary>
        private bool flRead;

        public static string boundary;

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageObjects;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarButtonItem barBtnZakupka;
        private DevExpress.XtraBars.BarButtonItem barBtnZak;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barBtnObjView;
        private DevExpress.XtraBars.BarButtonItem barBtnZakView;
        private DevExpress.XtraBars.BarButtonItem barBtnPrint;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleDelete;
        private DevExpress.XtraEditors.SimpleButton simpleEdit;
        private DevExpress.XtraEditors.SimpleButton simpleAdd;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton bImportExcel;
        private DevExpress.XtraEditors.SimpleButton bExport;
        private DevExpress.XtraBars.BarButtonItem bObosP;
        private DevExpress.XtraEditors.CheckButton chFind;
        private DevExpress.XtraEditors.CheckButton chFilter;
        private DevExpress.XtraEditors.SimpleButton bCalcLimits;
        private DevExpress.XtraEditors.CheckButton cbSelect;
        private DevExpress.XtraEditors.ComboBoxEdit cbImpExp;
        private DevExpress.XtraEditors.SimpleButton bImpExp;
        private DevExpress.XtraBars.BarButtonItem bStatusDoc;
        private DevExpress.XtraBars.BarButtonItem barNewPlanGrafikAll;
        private DevExpress.XtraBars.BarButtonItem bStatusZak;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer controls are created first; the flags and xlsName are then given their start
        /// values so Load and LoadCategory begin from a known state.
        /// </summary>
        public formView_PlanZak()
        {
            InitializeComponent();

            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridViewMain = false;
            _FIRST_INIT_gridView2 = false;
            xlsName = "";
            flControl = false;
            flRead = false;
        }
        /// <summary>
        /// Load registers this method with the MDI parent as the form's refresh callback, so the
        /// parent can rebuild the year tree and re-run the focus handler.
        /// </summary>
        private void RefreshForm()
        {
            LoadCategory();
            // Null sender and args are passed because the handler is invoked directly here rather
            // than raised by the tree.
            treeListCategory_FocusedNodeChanged(null, null);

        }
        /// <summary>
        /// Runs once when the form opens: it registers RefreshForm with the parent, hides the info
        /// tab, fills the tree, menus and flags, repairs data in one session, and then shows the
        /// rows for the focused node.
        /// </summary>
        private void formView_PlanZak_Load(object sender, EventArgs e)
        {
            ((Form1)this.MdiParent).SetRefreshChildForm(new RefreshChildForm(RefreshForm));
            xtraTabPageInfo.PageVisible = false;
            LoadCategory();

            // Every item of the "Plan" bar category is linked into popupMenuMain in category
            // order; the "Objects" category is copied into popupMenu1 the same way below.
            int c = -1;
            popupMenuMain.ClearLinks();
            c = barManager1.Categories["Plan"].GetItemCount();
            bool fl;
            BarItem bi;
            if (c > 0)
                for (int i = 0; i < c; i++)
                {
                    // An item with a non-null Tag is linked with the begin-group flag set, so a
                    // separator appears before it in the popup.
                    fl = false;
                    bi = barManager1.Categories["Plan"].GetItem(i);
                    if (bi.Tag != null)
                        fl = true;

                    popupMenuMain.ItemLinks.Add(bi, fl);
                }

            popupMenu1.ClearLinks();
            c = barManager1.Categories["Objects"].GetItemCount();
            if (c > 0)
                for (int i = 0; i < c; i++)
                {
                    fl = false;
                    bi = barManager1.Categories["Objects"].GetItem(i);
                    if (bi.Tag != null)
                        fl = true;

                    popupMenu1.ItemLinks.Add(bi, fl);
                }
            // One session serves both the flag lookups and all the repair passes; it is
            // disconnected at the end of the using block.
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session())
            {
                // Every user gets the two XML import and export choices; a user whose own
                // FlControl is set also gets a third file-import choice, which then becomes the
                // selected one (index 2).
                cbImpExp.Properties.Items.Clear();
                cbImpExp.Properties.Items.Add("Импорт (XML)");
                cbImpExp.Properties.Items.Add("Экспорт (XML)");
                cbImpExp.SelectedIndex = 0;
                if (SOLRILIAGlobal.oXpo.GetUserBySession(ses).FlControl)
                {
                    cbImpExp.Properties.Items.Add("Импорт из файла (XML)");
                    cbImpExp.SelectedIndex = 2;
                }
                // The criterion "FlControl" matches any set_User with that flag set, so flControl
                // describes the whole user table.
                set_User us_c = ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false);


                if (us_c != null)
                    flControl = true;
                // The org from this lookup is used again below, as the IKO source when building
                // ikz codes.
                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                if (SOLRILIAGlobal.oXpo.GetUserBySession(ses).OrgsRead.IndexOf(org) >= 0)
                    flRead = true;
                else
                    flRead = false;
                
                
                
                // This pass picks purchases that have no KBK payment rows but do have a code.vr
                // set.
                XPCollection<set_Zakupka> zak = new XPCollection<set_Zakupka>(ses, CriteriaOperator.Parse("KBKs.Count==0 and !IsNullOrEmpty(code.vr)"));
                if (zak != null)
                {
                    foreach (set_Zakupka zk in zak)
                    {
                        // Only financial years after 2015 are migrated, and fin_god has to convert
                        // to an integer here.
                        if(Convert.ToInt32(zk.fin_god)>2015)
                        {
                        // Looks up the expenditure code whose ved, rasd, csr and vid match the
                        // purchase code's grbs, razd, csr and vr.
                        set_KodRas rs = ses.FindObject<set_KodRas>(CriteriaOperator.Parse("ved==? and rasd==? and csr==? and vid==?", zk.code.grbs, zk.code.razd, zk.code.csr, zk.code.vr), false);
                        if (rs == null)
                        {
                            // When no code matches, a new set_KodRas is saved with only a fresh
                            // g_id, fl_imp false and ImageIndex 3, and the payment row links to
                            // it.
                            rs = new set_KodRas(ses);
                            rs.g_id = Guid.NewGuid().ToString();
                            rs.fl_imp = false;
                            rs.ImageIndex = 3;
                            rs.Save();
                        }
                        // Each selected purchase gets exactly one payment row for its org.
                        set_KbkPayments kbkPay = new set_KbkPayments(ses);
                        kbkPay.g_id = Guid.NewGuid().ToString();
                        kbkPay.org = zk.org;
                        kbkPay.Zakupka = zk;
                        // Year sums are copied from the schedule entry, or set to 0 when there is
                        // no schedule.
                        if (zk.planGrafikZak != null)
                        {
                            kbkPay.sum = zk.planGrafikZak.pl_fin_god;
                            kbkPay.sum_posl = zk.planGrafikZak.pl_posled;
                            kbkPay.sum2 = zk.planGrafikZak.pl_2god;
                            kbkPay.sum1 = zk.planGrafikZak.pl_1god;
                        }
                        else
                        {
                            kbkPay.sum = 0;
                            kbkPay.sum_posl = 0;
                            kbkPay.sum2 = 0;
                            kbkPay.sum1 = 0;
                        }
                        // Funding amounts come from the plan entry the same way, with 0 when there
                        // is none.
                        if (zk.planZak != null)
                        {
                            kbkPay.fin = zk.planZak.fin_obes_tek;
                            kbkPay.fin1 = zk.planZak.fin_obes_1god;
                            kbkPay.fin2 = zk.planZak.fin_obes_2god;
                            kbkPay.fin_posl = zk.planZak.fin_obes_posled;
                        }
                        else
                        {
                            kbkPay.fin = 0;
                            kbkPay.fin1 = 0;
                            kbkPay.fin2 = 0;
                            kbkPay.fin_posl = 0;
                        }
                        // The row is saved before it is added to the purchase's KBKs collection.
                        kbkPay.kbk = rs;
                        kbkPay.Save();
                        zk.KBKs.Add(kbkPay);
                        // Clearing kbk and ikz makes this purchase match the next pass, which
                        // rebuilds both codes from the new payment row.
                        zk.code.kbk = "";
                        zk.code.ikz = "";
                        zk.code.Save();

                        }// > 2015
                    }
                   
                    // Saves the whole collection once the loop ends, including the changes to the
                    // KBKs collections.
                    ses.Save(zak);  
                }
                // This pass covers every purchase whose kbk or ikz is empty, including the ones
                // the first pass just cleared.
                XPCollection<set_Zakupka> zak_c = new XPCollection<set_Zakupka>(ses, CriteriaOperator.Parse("(IsNullOrEmpty(code.kbk) or IsNullOrEmpty(code.ikz))"));
                foreach (set_Zakupka zk in zak_c)
                {
                    if(Convert.ToInt32(zk.fin_god)>2015)
                    {
                    // Changes are made on the purchase's code object and saved once per purchase
                    // at the end of the iteration.
                    set_idZak cd = zk.code;
                    string kod_v = "";
                    bool fl_v = true;
                    // fl_k records whether kbk was empty on entry; a non-empty kbk is left
                    // unchanged, while vr and an empty ikz are still handled.
                    bool fl_k = cd.kbk == null || cd.kbk == "";
                    // An empty kbk gets "ved rasd csr vid" for each payment row whose vid is set, joined by
                    // "; ". Rows without vid add nothing and do not take part in the vr check.
                    foreach (set_KbkPayments kbk in zk.KBKs)
                    {
                        // kod_v holds the first vid code seen and fl_v turns false if any later
                        // row has a different vid. For example, vids "111","111" set vr to the
                        // set_KVR with Kod "111", while "111","112" set vr to null.
                        if (kbk.kbk.vid != null)
                        {
                            if (kod_v == "")
                                kod_v = kbk.kbk.vid.Kod;
                            else
                                if (kod_v != kbk.kbk.vid.Kod)
                                    fl_v = false;

                            if (fl_k && cd.kbk != null && cd.kbk != "")
                                cd.kbk += "; ";
                            if (fl_k)
                                cd.kbk +=  kbk.kbk.ved.Kod + " " +  kbk.kbk.rasd.Kod + " " + kbk.kbk.csr.Kod + " " + kbk.kbk.vid.Kod;
                        }
                    }
                    // When no row has a vid, kod_v stays empty and vr keeps its current value.
                    if(!fl_v)
                        cd.vr = null;
                    else
                    {
                        // The set_KVR lookup can return null, so a code with no matching row
                        // leaves vr null.
                        if(kod_v !="")
                            cd.vr = ses.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", kod_v), false);
                    }
                    
                    if (cd.ikz == null || cd.ikz == string.Empty)
                    {
                        // ikz is built by concatenation: two characters of the placement year
                        // (2017 gives "17", from index 2), or "00" when there is no plan entry or
                        // its year is 0. The year text needs at least four characters.
                        if (zk.planZak != null && zk.planZak.pl_god_razm != 0)
                            cd.ikz = zk.planZak.pl_god_razm.ToString().Substring(2, 2);
                        else
                            cd.ikz = "00";
                        // After the year come the org IKO (or 20 zeros), numberPZ (or "0000") and
                        // numberPG (or "000"), then the OKPD2 part and the vr code.
                        if (org.IKO != string.Empty)
                            cd.ikz += org.IKO;
                        else
                            cd.ikz += "00000000000000000000";
                        if (cd.numberPZ != string.Empty)
                            cd.ikz += cd.numberPZ;
                        else
                            cd.ikz += "0000";
                        if (cd.numberPG != string.Empty)
                            cd.ikz += cd.numberPG;
                        else
                            cd.ikz += "000";
                        // fl_d turns true when an object's code does not start with the first five
                        // characters of the previous object's code. For example, "12.34.5" after
                        // "12.34.1" keeps it false, but "12.35.1" sets it.
                        bool fl_d = false;
                        string kod_d = "";
                        if (Convert.ToInt32(zk.fin_god) < 2016)
                        {
                            kod_d = "";
                            foreach (set_ObjZakupka obj in zk.Objects)
                            {
                                if (obj.okpd != null)
                                {
                                    if (kod_d != "" && obj.okpd.Kod.IndexOf(kod_d) != 0)
                                        fl_d = true;
                                    kod_d = obj.okpd.Kod;
                                    if (kod_d.Length > 5)
                                        kod_d = kod_d.Substring(0, 5);
                                }
                            }
                        }
                        else
                        {
                            // For years from 2016 on, the objects' okpd2 codes are compared
                            // instead of okpd.
                            kod_d = "";
                            foreach (set_ObjZakupka obj in zk.Objects)
                            {
                                if (obj.okpd2 != null)
                                {
                                    if (kod_d != "" && obj.okpd2.Kod.IndexOf(kod_d) != 0)
                                        fl_d = true;
                                    kod_d = obj.okpd2.Kod;
                                    if (kod_d.Length > 5)
                                        kod_d = kod_d.Substring(0, 5);
                                }
                            }
                        }
                        // The appended part uses the purchase code's own okpd2 with dots removed,
                        // not an object's code; mixed object codes or a missing okpd2 give "0000".
                        if (!fl_d)
                        {
                            if (cd.okpd2 != null)
                                cd.ikz += cd.okpd2.Kod.Replace(".", "");
                            else
                                cd.ikz += "0000";
                        }
                        else
                            cd.ikz += "0000";

                        // The vr set above (or "000" when there is none) completes the ikz.
                        if (cd.vr != null)
                            cd.ikz += cd.vr.Kod;
                        else
                            cd.ikz += "000";
                    }
                    // The save runs for every purchase after 2015 in this pass, so a rebuilt kbk
                    // is stored even when ikz was already set.
                    cd.Save();
                    } // > 2015
                }
                set_Org _org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                // These are the 2017 plan justifications of this org that are attached to a
                // finance row and not yet merged (empty str_finP). When there are none, rows
                // marked "-" are taken instead.
                XPCollection<set_ObosP> ch_f = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and IsNullOrEmpty(str_finP) and finP.year==? and org==?", 2017, _org ));

                if (ch_f != null)
                {
                    if (ch_f.Count == 0)
                    {
                        ch_f = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and str_finP=='-' and finP.year==? and org==?", 2017, _org));
                    }

                    foreach (set_ObosP ob in ch_f)
                    {
                        set_ObosP ch1 = null;
                        // The merged record for a finance type is the one with a non-empty
                        // str_finP; if there is none, an empty one is created with that type.
                        ch1 = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, ob.finP.type, _org), false);
                        if (ch1 == null)
                            ch1 = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = _org, str_finP = "", nameMerop = "", nameProg = "", obosSoot = "", year = 2017, type_finP = ob.finP.type };
                        // Each text field gets the trimmed source text plus "; " appended, but
                        // only when the source is non-empty and differs from the trimmed merged
                        // text.
                        if (ob.nameProg != null)
                            if (ob.nameProg.Trim() != ch1.nameProg.Trim() && ob.nameProg != "")
                                ch1.nameProg = ch1.nameProg + ob.nameProg.Trim() + "; ";

                        if (ob.nameMerop != null)
                            if (ob.nameMerop.Trim() != ch1.nameMerop.Trim() && ob.nameMerop != "")
                                ch1.nameMerop = ch1.nameMerop + ob.nameMerop.Trim() + "; ";

                        if (ob.obosSoot != null)
                            if (ob.obosSoot.Trim() != ch1.obosSoot.Trim() && ob.obosSoot != "")
                                ch1.obosSoot = ch1.obosSoot + ob.obosSoot.Trim() + "; ";

                        // str_finP collects the Oid of each merged finance row followed by ";",
                        // which also makes the merged record match the lookup above.
                        ch1.str_finP = ch1.str_finP + ob.finP.Oid.ToString() + ";";

                        // NPA links are unioned; a link already on the merged record is not added
                        // twice.
                        foreach (set_NPA npa in ob.NPAs)
                        {
                            if (ch1.NPAs.IndexOf(npa) < 0)
                                ch1.NPAs.Add(npa);
                        }
                        // The finance row is re-pointed at the merged record and saved before the
                        // source is marked.
                        ob.finP.obosnovanie = ch1;
                        ob.finP.Save();
                        // "+" marks the source as merged, so it matches neither the empty nor the
                        // "-" criterion on a later load.
                        ob.str_finP = "+";
                        ob.Save();

                        ch1.Save();
                    }

                    // This second pass catches 2017 finance rows whose justification still has no
                    // type_finP, meaning it was never a merged record, and merges them by the
                    // row's own type.
                    XPCollection<set_FinancesPZ> ch = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finP)", 2017, _org ));

                    foreach (set_FinancesPZ ob in ch)
                    {
                        set_ObosP ch1 = null;
                        // Same find-or-create as above, keyed on the finance row's type.
                        ch1 = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, ob.type, _org), false);
                        if (ch1 == null)
                            ch1 = new set_ObosP(ses) { g_id = Guid.NewGuid().ToString(), org = _org, str_finP = "", nameMerop = "", nameProg = "", obosSoot = "", year = 2017, type_finP = ob.type };
                        if(ob.obosnovanie.nameProg != null)
                            if (ob.obosnovanie.nameProg.Trim() != ch1.nameProg.Trim() && ob.obosnovanie.nameProg != "")
                                ch1.nameProg = ch1.nameProg + ob.obosnovanie.nameProg.Trim() + "; ";
                        if (ob.obosnovanie.nameMerop != null)
                            if (ob.obosnovanie.nameMerop.Trim() != ch1.nameMerop.Trim() && ob.obosnovanie.nameMerop != "")
                                ch1.nameMerop = ch1.nameMerop + ob.obosnovanie.nameMerop.Trim() + "; ";
                        if (ob.obosnovanie.obosSoot != null)
                            if (ob.obosnovanie.obosSoot.Trim() != ch1.obosSoot.Trim() && ob.obosnovanie.obosSoot != "")
                                ch1.obosSoot = ch1.obosSoot + ob.obosnovanie.obosSoot.Trim() + "; ";

                        ch1.str_finP = ch1.str_finP + ob.Oid.ToString() + ";";

                        foreach (set_NPA npa in ob.obosnovanie.NPAs)
                        {
                            if (ch1.NPAs.IndexOf(npa) < 0)
                                ch1.NPAs.Add(npa);
                        }
                        // Re-pointing the row at the merged record takes it out of this criterion
                        // on later loads.
                        ob.obosnovanie = ch1;
                        ob.Save();
                        ch1.Save();
                    }
                }
                // The schedule justifications (set_ObosPG) are merged in the same two passes, with
                // their own text fields and the methods list.
                XPCollection<set_ObosPG> ch_pg = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and IsNullOrEmpty(str_finPG) and finPG.year==? and org==?", 2017, _org));
                if (ch_pg != null)
                {
                    if (ch_pg.Count == 0)
                    {
                        ch_pg = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and str_finPG=='-' and finPG.year==? and org==?", 2017, _org));
                    }

                    foreach (set_ObosPG ob in ch_pg)
                    {
                        set_ObosPG ch1 = null;
                        // The merged record is found or created per finance type with str_finPG,
                        // as in the plan pass.
                        ch1 = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, ob.finPG.type, _org), false);
                        if (ch1 == null)
                            ch1 = new set_ObosPG(ses) { g_id = Guid.NewGuid().ToString(), org = _org, str_finPG="", obosCena = "", methods = "", obosInoe = "", obosPost = "", obosTreb = "", year = 2017, type_finPG = ob.finPG.type };
                        if (ob.obosCena != null)
                            if (ob.obosCena.Trim() != ch1.obosCena.Trim() && ob.obosCena != "")
                                ch1.obosCena = ch1.obosCena + ob.obosCena.Trim() + "; ";
                        if (ob.obosInoe != null)
                            if (ob.obosInoe.Trim() != ch1.obosInoe.Trim() && ob.obosInoe != "")
                                ch1.obosInoe = ch1.obosInoe + ob.obosInoe.Trim() + "; ";
                        if (ob.obosPost != null)
                            if (ob.obosPost.Trim() != ch1.obosPost.Trim() && ob.obosPost != "")
                                ch1.obosPost = ch1.obosPost + ob.obosPost.Trim() + "; ";
                        if (ob.obosTreb != null)
                            if (ob.obosTreb.Trim() != ch1.obosTreb.Trim() && ob.obosTreb != "")
                                ch1.obosTreb = ch1.obosTreb + ob.obosTreb.Trim() + "; ";
                        // methods is a ';'-separated list. Each entry is appended unless the
                        // merged list already has it as an entry.
                        string[] vms = ob.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string vm in vms) 
                        {
                            if (Array.IndexOf(ch1.methods.Split(';'), vm) < 0)
                                ch1.methods = ch1.methods + vm + ";";
                        }

                        // Each merged schedule-finance Oid is appended to str_finPG followed by
                        // ";".
                        ch1.str_finPG = ch1.str_finPG + ob.finPG.Oid.ToString() + ";";

                        ob.finPG.obosnovanie = ch1;
                        ob.finPG.Save();
                        // "+" excludes this source from both selection criteria on a later load.
                        ob.str_finPG = "+";
                        ob.Save();
                        ch1.Save();
                    }

                    // Schedule finance rows of 2017 whose justification has no type_finPG are
                    // merged here by their own type.
                    XPCollection<set_FinancesPG> ch = new XPCollection<set_FinancesPG>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finPG)", 2017, _org ));

                    foreach (set_FinancesPG ob in ch)
                    {
                        set_ObosPG ch1 = null;
                        ch1 = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, ob.type, _org), false);
                        if (ch1 == null)
                            ch1 = new set_ObosPG(ses) { g_id = Guid.NewGuid().ToString(), org = _org, str_finPG = "", obosCena = "", methods = "", obosInoe = "", obosPost = "", obosTreb = "", year = 2017, type_finPG = ob.type };

                        if (ob.obosnovanie.obosCena != null)
                            if (ob.obosnovanie.obosCena.Trim() != ch1.obosCena.Trim() && ob.obosnovanie.obosCena != "")
                                ch1.obosCena = ch1.obosCena + ob.obosnovanie.obosCena.Trim() + "; ";
                        if (ob.obosnovanie.obosInoe != null)
                            if (ob.obosnovanie.obosInoe.Trim() != ch1.obosInoe.Trim() && ob.obosnovanie.obosInoe != "")
                                ch1.obosInoe = ch1.obosInoe + ob.obosnovanie.obosInoe.Trim() + "; ";
                        if (ob.obosnovanie.obosPost != null)
                            if (ob.obosnovanie.obosPost.Trim() != ch1.obosPost.Trim() && ob.obosnovanie.obosPost != "")
                                ch1.obosPost = ch1.obosPost + ob.obosnovanie.obosPost.Trim() + "; ";
                        if (ob.obosnovanie.obosTreb != null)
                            if (ob.obosnovanie.obosTreb.Trim() != ch1.obosTreb.Trim() && ob.obosnovanie.obosTreb != "")
                                ch1.obosTreb = ch1.obosTreb + ob.obosnovanie.obosTreb.Trim() + "; ";
                        // The methods entries are merged as in the first pass, skipping entries
                        // already in the merged list.
                        string[] vms = ob.obosnovanie.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string vm in vms)
                        {
                            if (Array.IndexOf(ch1.methods.Split(';'), vm) < 0)
                                ch1.methods = ch1.methods + vm + ";";
                        }
                        ch1.str_finPG = ch1.str_finPG + ob.Oid.ToString() + ";";

                        ob.obosnovanie = ch1;
                        ob.Save();
                        ch1.Save();
                    }
                }
                // Disconnect ends the session's connection once every pass has saved.
                ses.Disconnect();
            }


            // The column header row is set to 60 pixels before the grid is first filled.
            gridView1.ColumnPanelRowHeight = 60;
            _FIRST_INIT_gridViewMain = true;
            // Runs after all repairs, so the grid shows the updated records.
            treeListCategory_FocusedNodeChanged(null, null);
        }

        private void LoadCategory()
        {
            // The flag is still true when FocusedNode is set below, so any handler fired by that
            // change sees a rebuild in progress.
            _load_category = true;
            try
            {
                treeList1.Columns.Clear();
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;
                treeList1.ClearNodes();

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // The "Все" node is always added first as a root node (parent -1), so it sits
                    // at index 0 and is focused at the end.
                    treeList1.AppendNode(new object[1] { "Все" }, -1, 0, 0, 0);
                    // The current org's plans come sorted by fin_god descending, so the year nodes
                    // appear newest first.
                    XPCollection<set_PlanZak> xpcat = new XPCollection<set_PlanZak>(ses, CriteriaOperator.Parse("org==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses)), new SortProperty("fin_god", SortingDirection.Descending));
                    if (xpcat != null)
                    {
                        foreach (set_PlanZak plz in xpcat)
                        {
                            // A year already in the tree is skipped, so several plans for one year
                            // give a single node.
                            TreeListNode tln = treeList1.FindNodeByFieldValue("Наименование", plz.fin_god);
                            if (tln == null)
                            {
                                treeList1.AppendNode(new object[1] { plz.fin_god }, -1, 0, 0, 0);
                            }
                        }
                    }
                    ses.Disconnect();
                }
                // Focus goes to the "Все" node after every rebuild.
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception ex)
            {
                // On failure the message and stack trace are logged at Debug level and the message
                // is shown to the user; the flag resets below still run.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // These assignments run on success and after a caught exception alike, ending the
            // rebuild state.
            _load_category = false;
            _FIRST_INIT_gridViewMain = true;
            _FIRST_INIT_gridView2 = true;

        }

    }
}
