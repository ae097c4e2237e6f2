/*
 * Lists an organisation's purchases (set_Zakupka) by financial year and lets the user create,
 * edit, copy and delete them and link them to contracts, plans, schedules and justifications. The
 * year tree drives treeListCategory_FocusedNodeChanged, which rebuilds the main grid from an
 * XPView. The main grid's focused row drives gridViewMain_FocusedRowChanged, which fills the info
 * tab and the objects grid. Handlers that touch data open their own short-lived XPO session, and
 * most actions end by calling the tree handler with nulls to reload. _load_category mutes the tree
 * and row handlers while the tree is rebuilt, and the _FIRST_INIT flags make the next load redo
 * column setup. On load the form also back-fills KBK payment rows and identification codes for
 * purchases after 2015.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

namespace DalvoTia
{
    public partial class formView_Zakupki : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True while the year tree is being rebuilt. The tree and row handlers return at once
        /// while it is set, so node focus changes made inside LoadCategory do not reload grids
        /// against a half-built tree. It starts true in the constructor and is cleared at the end
        /// of LoadCategory and of the tree handler.
        /// </summary>
        private bool _load_category;
        /// <summary>
        /// When true, the next main-grid load clears the columns and reapplies captions, widths,
        /// grouping, summaries and edit rules, then resets the flag to false. LoadCategory and Load
        /// raise it, so the first load after a tree rebuild gets fresh column settings. Plain
        /// refreshes keep the current columns.
        /// </summary>
        private bool _FIRST_INIT_gridView1;
        /// <summary>
        /// Same role for the objects grid on the second tab; gridViewMain_FocusedRowChanged
        /// consumes it and LoadCategory raises it again.
        /// </summary>
        private bool _FIRST_INIT_gridView2;
        /// <summary>
        /// Oid of a purchase to focus after the first column setup, with -1 meaning none. It is
        /// public so another view can set it before this form loads, the same way this form sets
        /// _focusId on the views it navigates to.
        /// </summary>
        public int _focusId;

        /// <summary>
        /// Set in Load when the current organisation is in the user's OrgsRead list. It disables
        /// the toolbar buttons, suppresses both context menus, blocks copying and opens the
        /// purchase and object editors with fl_readOnly.
        /// </summary>
        bool flRead;
        
        /// <summary>
        /// Starts with _load_category set, so focus events raised while the designer controls are
        /// created and before Load finishes building the tree are ignored.
        /// </summary>
        public formView_Zakupki()
        {
            InitializeComponent();
            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridView1 = false;
            _FIRST_INIT_gridView2 = false;

            flRead = false;
        }

        /// <summary>
        /// Registered with the MDI parent in Load, so the parent can ask this form to reload.
        /// Passing nulls re-runs the tree handler, which rereads the grid for the focused year
        /// node.
        /// </summary>
        private void RefreshForm()
        {
            treeListCategory_FocusedNodeChanged(null, null);
        } 

        /// <summary>
        /// Runs once when the form opens. It registers the refresh callback, builds the year tree,
        /// fills both context menus from the bar manager categories, repairs purchase data in two
        /// database passes and finally loads the grid. An exception anywhere in the try block is
        /// logged and shown, and the steps after it, including the first grid load, are skipped.
        /// </summary>
        private void formView_Zakupki_Load(object sender, EventArgs e)
        {
            ((Form1)this.MdiParent).SetRefreshChildForm(RefreshForm);
            this.Location = cls_App.GetStartPositionPoint(0, 0, this.Width, this.Height);
            // The tree is built before the try block, so it exists and _load_category is false by
            // the time the grid is loaded at the end.
            LoadCategory();
            
            int i = -1;
            try
            {
                // Links are cleared first so the menu holds exactly the items of the Zakupka
                // category in category order. An item whose Tag is non-null is added with
                // BeginGroup, which puts a separator before it.
                this.popupMenuMain.ClearLinks();
                i = this.barManager1.Categories["Zakupka"].GetItemCount();
                if (i > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        bool BeginGroup = false;
                        BarItem o = this.barManager1.Categories["Zakupka"].GetItem(j);
                        if (o.Tag != null) BeginGroup = true; 
                        this.popupMenuMain.ItemLinks.Add(o, BeginGroup);
                    }
                }
                // Same construction for the objects grid menu, from the ZakupkaObjects category.
                this.popupMenu1.ClearLinks();
                i = this.barManager1.Categories["ZakupkaObjects"].GetItemCount();
                if (i > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        bool BeginGroup = false;
                        BarItem o = this.barManager1.Categories["ZakupkaObjects"].GetItem(j);
                        if (o.Tag != null) BeginGroup = true;
                        this.popupMenu1.ItemLinks.Add(o, BeginGroup);
                    }
                }
                
                using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org o = SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes);
                    // IndexOf returns -1 when the organisation is absent from OrgsRead, which
                    // keeps full access.
                    if (SOLRILIAGlobal.oXpo.GetUserBySession(XpoSes).OrgsRead.IndexOf(o) >= 0) flRead = true; else flRead = false;


                    // First repair pass: purchases with no KBK payment rows yet whose code record
                    // has a non-empty expense kind (code.vr). For each one dated after 2015, a
                    // payment row is built from the linked plan and schedule amounts.
                    XPCollection<set_Zakupka> _z = new XPCollection<set_Zakupka>(XpoSes, CriteriaOperator.Parse("KBKs.Count==0 and !IsNullOrEmpty(code.vr)", new object[] { }), new SortProperty[] { });
                    foreach (set_Zakupka z in _z)
                    {
                        // fin_god is held as text. Convert.ToInt32 throws on a non-numeric year,
                        // which ends this whole load in the catch below. Only years from 2016 on
                        // are converted.
                        if (Convert.ToInt32(z.fin_god) > 2015)
                        {
                            // Reuses a set_KodRas whose ved, rasd, csr and vid match the purchase
                            // code's grbs, razd, csr and vr. When none matches, a new one is saved
                            // here with only an id, the import flag and an image index set.
                            set_KodRas _kod = XpoSes.FindObject<set_KodRas>(CriteriaOperator.Parse("ved==? and rasd==? and csr==? and vid==?", new object[] { z.code.grbs, z.code.razd, z.code.csr, z.code.vr }), false);
                            if (_kod == null)
                            {
                                _kod = new set_KodRas(XpoSes);
                                _kod.g_id = Guid.NewGuid().ToString();
                                _kod.fl_imp = false;
                                _kod.ImageIndex = 3;
                                _kod.Save();
                            }

                            set_KbkPayments _kbk = new set_KbkPayments(XpoSes);
                            _kbk.g_id = Guid.NewGuid().ToString();
                            _kbk.org = z.org;
                            _kbk.Zakupka = z;
                            // Schedule amounts fill the sum fields and plan amounts fill the fin
                            // fields. A missing plan or schedule gives zeros for its four fields.
                            if (z.planGrafikZak != null)
                            {
                                _kbk.sum = z.planGrafikZak.pl_fin_god;
                                _kbk.sum_posl = z.planGrafikZak.pl_posled;
                                _kbk.sum2 = z.planGrafikZak.pl_2god;
                                _kbk.sum1 = z.planGrafikZak.pl_1god;
                            }
                            else
                            {
                                _kbk.sum = 0;
                                _kbk.sum_posl = 0;
                                _kbk.sum2 = 0;
                                _kbk.sum1 = 0;
                            }
                            if (z.planZak != null)
                            {
                                _kbk.fin = z.planZak.fin_obes_tek;
                                _kbk.fin1 = z.planZak.fin_obes_1god;
                                _kbk.fin2 = z.planZak.fin_obes_2god;
                                _kbk.fin_posl = z.planZak.fin_obes_posled;
                            }
                            else
                            {
                                _kbk.fin = 0;
                                _kbk.fin1 = 0;
                                _kbk.fin2 = 0;
                                _kbk.fin_posl = 0;
                            }
                            _kbk.kbk = _kod;
                            _kbk.Save();
                            // Adding the row to KBKs means this purchase no longer matches the
                            // KBKs.Count==0 filter, so a later load does not convert it again.
                            z.KBKs.Add(_kbk);

                            // Blanking kbk and ikz hands the purchase to the second pass, whose
                            // filter selects empty kbk or ikz, so both strings are rebuilt from
                            // the new payment row.
                            z.code.kbk="";
                            z.code.ikz="";
                            z.code.Save();
                        }
                    }
                    // Saves the purchases collected by this pass, so changes to the purchases
                    // themselves are written along with the payment rows saved above.
                    XpoSes.Save(_z);

                    // Second repair pass: rebuilds the KBK text and the identification code for
                    // any purchase missing either, again only for years after 2015. It uses the
                    // organisation o read at the start of the session.
                    XPCollection<set_Zakupka> _z1 = new XPCollection<set_Zakupka>(XpoSes, CriteriaOperator.Parse("(IsNullOrEmpty(code.kbk) or IsNullOrEmpty(code.ikz))", new object[] { }), new SortProperty[] { });
                    foreach (set_Zakupka z in _z1)
                    {
                        if (Convert.ToInt32(z.fin_god) > 2015)
                        {
                            set_idZak zak = z.code;

                            string _vr = "";
                            bool flvr = true;
                            // Builds one line per payment whose KBK has an expense kind, in the
                            // form ved rasd csr vid, joined with "; ". For example, two payments
                            // give "v1 r1 c1 k1; v2 r2 c2 k2". Payments whose KBK has no kind add
                            // nothing.
                            foreach (set_KbkPayments kb in z.KBKs)
                            {
                                if (kb.kbk.vid != null)
                                {
                                    // _vr holds the kind code of the first payment with a kind,
                                    // and flvr turns false as soon as a later payment has a
                                    // different code.
                                    if (_vr == "") _vr = kb.kbk.vid.Kod;
                                    else if (_vr != kb.kbk.vid.Kod) flvr = false;

                                    if (zak.kbk != null && zak.kbk != "") zak.kbk += "; ";
                                    zak.kbk += kb.kbk.ved.Kod + " " + kb.kbk.rasd.Kod + " " + kb.kbk.csr.Kod + " " + kb.kbk.vid.Kod;
                                }
                            }
                            // The purchase's kind becomes the shared one when all payments agree.
                            // For example, kinds X and X give the set_KVR with Kod X. Differing
                            // kinds give null, and when no payment had a kind the existing value
                            // is kept.
                            if (!flvr)
                                zak.vr = null;
                            else if (_vr != "")
                                zak.vr = XpoSes.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", _vr), false);

                            // An existing ikz is kept. An empty one is assembled by appending, in
                            // order, two year digits, IKO, numberPZ, numberPG, the OKPD2 part and
                            // the expense kind. Each missing part is replaced by a run of zeros.
                            if (zak.ikz == null || zak.ikz == string.Empty)
                            {
                                // The year digits come from the plan's pl_god_razm. For example,
                                // 2017 gives "2017".Substring(2, 2) = "17". No plan, or a zero
                                // year, gives "00".
                                if (z.planZak != null && z.planZak.pl_god_razm != 0) zak.ikz = z.planZak.pl_god_razm.ToString().Substring(2, 2); else zak.ikz = "00";
                                if (o.IKO != string.Empty) zak.ikz += o.IKO; else zak.ikz += "00000000000000000000";
                                if (zak.numberPZ != string.Empty) zak.ikz += zak.numberPZ; else zak.ikz += "0000";
                                if (zak.numberPG != string.Empty) zak.ikz += zak.numberPG; else zak.ikz += "000";
                                // ________________________________________ код по ОКПД2 __________________________________________________________________
                                bool flokpd = false;
                                // Which classifier is read depends on the year: okpd for years
                                // before 2016 and okpd2 from 2016 on. Both branches use the same
                                // prefix comparison.
                                if (Convert.ToInt32(z.fin_god) < 2016)
                                {
                                    string sokpd = "";
                                    foreach (set_ObjZakupka ob in z.Objects)
                                    {
                                        set_ObjZakupka ob1 = ob;
                                        if (ob1.okpd != null)
                                        {
                                            // flokpd turns true when an object's code does not
                                            // begin with the previous object's first five
                                            // characters. For example, "01.11.1" then "01.11.2"
                                            // share "01.11" and keep it false, while "01.11.1"
                                            // then "02.20.1" set it.
                                            if (sokpd != "" && ob1.okpd.Kod.IndexOf(sokpd) != 0) flokpd = true;
                                            sokpd = ob1.okpd.Kod;
                                            if (sokpd.Length > 5) sokpd = sokpd.Substring(0, 5);
                                        }
                                    }
                                }
                                else
                                {
                                    string sokpd = "";
                                    foreach (set_ObjZakupka ob in z.Objects)
                                    {
                                        set_ObjZakupka ob1 = ob;
                                        if (ob1.okpd2 != null)
                                        {
                                            if (sokpd != "" && ob1.okpd2.Kod.IndexOf(sokpd) != 0) flokpd = true;
                                            sokpd = ob1.okpd2.Kod;
                                            if (sokpd.Length > 5) sokpd = sokpd.Substring(0, 5);
                                        }
                                    }
                                }
                                // When all objects share a prefix, the purchase's own okpd2 code
                                // is appended with its dots removed, so "01.11.1" becomes "01111".
                                // Mixed codes or a missing okpd2 append "0000".
                                if (!flokpd)
                                {
                                    if (zak.okpd2 != null)
                                        zak.ikz += zak.okpd2.Kod.Replace(".", "");
                                    else
                                        zak.ikz += "0000";
                                }
                                else
                                    zak.ikz += "0000";
                                // The expense kind chosen above closes the code, with "000" when
                                // it is null.
                                if (zak.vr != null) zak.ikz += zak.vr.Kod; else zak.ikz += "000";
                            }
                            zak.Save();
                        }
                    }
                    XpoSes.Disconnect();
                }
                // A taller header row leaves room for the word-wrapped captions set in the
                // designer. Raising the flag makes the load below do full column setup.
                gridView1.ColumnPanelRowHeight = 60;
                _FIRST_INIT_gridView1 = true;

                // First full grid load. It also fills the detail panel for the focused row.
                treeListCategory_FocusedNodeChanged(null, null);

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the year tree. The first node is "Все" for all years, followed by one node per
        /// distinct fin_god of the current organisation's purchases, newest first, and "Все" is
        /// focused. The grid is not reloaded here, because focusing a node while _load_category is
        /// set makes the tree handler return. Callers reload the grid afterwards when they need it.
        /// </summary>
        private void LoadCategory()
        {
            _load_category = true;
            try
            {
                // The designer column is replaced by one whose field name is "Наименование", the
                // field that FindNodeByFieldValue searches below.
                treeList1.Columns.Clear();
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;
                treeList1.ClearNodes();
                using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    treeList1.AppendNode(new object[] { "Все" }, -1);
                    XPCollection<set_Zakupka> objs = new XPCollection<set_Zakupka>(XpoSes, CriteriaOperator.Parse("org==? and !IsNullOrEmpty(fin_god)", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes) }), new SortProperty[] { new SortProperty("fin_god", DevExpress.Xpo.DB.SortingDirection.Descending) });
                    if (objs != null)
                    {
                        foreach (set_Zakupka obj in objs)
                        {
                            // Purchases arrive sorted by year, and a lookup by node value skips
                            // repeats. For example, years 2019, 2019 and 2018 give the nodes Все,
                            // 2019 and 2018.
                            if (treeList1.FindNodeByFieldValue("Наименование", obj.fin_god) == null)
                                treeList1.AppendNode(new object[] { obj.fin_god }, -1);
                        }
                    }
                    XpoSes.Disconnect();
                }
                // Nodes[0] is the "Все" node appended first, so after a rebuild the next grid load
                // covers all years.
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Cleared even after an error so later focus events are not muted for good. Both init
            // flags are raised so the next loads of both grids rebuild their columns.
            _load_category = false;
            _FIRST_INIT_gridView1 = true;
            _FIRST_INIT_gridView2 = true;
        }

        /// <summary>
        /// Central reload, raised by the tree on focus change and called with nulls by most
        /// actions. It sets button states, normalises short purchase numbers, rebuilds the main
        /// grid for the focused year node and refreshes the detail panel. It does nothing while
        /// _load_category is set.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (_load_category) return;
            // Read-only users lose add, edit, copy, delete and select-all. The find and filter
            // toggles stay available.
            if (flRead)
            {
                simpleAdd.Enabled = false;
                simpleEdit.Enabled = false;
                simpleCopy.Enabled = false;
                simpleDelete.Enabled = false;
                cbSelect.Enabled = false;
            }
            else
            {
                simpleAdd.Enabled = true;
                simpleEdit.Enabled = true;
                simpleCopy.Enabled = true;
                simpleDelete.Enabled = true;
                cbSelect.Enabled = true;
            }
            // The grid is emptied before the query, so a failure leaves it blank instead of
            // showing the previous year's rows.
            gridControl1.DataSource = null;
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode _obj = treeList1.FocusedNode;
                if (_obj != null)
                {
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes);
                        CriteriaOperator fltr = null;
                        GroupOperator go = null;
                        
                        // Numeric purchase numbers shorter than four characters are left-padded
                        // with zeros, so "7" becomes "0007" and text sorting on number_zak follows
                        // numeric order. Non-numeric values such as "A1" are left as they are.
                        XPCollection<set_idZak> _z = new XPCollection<set_idZak>(XpoSes, CriteriaOperator.Parse("Len(number_zak)<4", new object[] { }), new SortProperty[] { });
                        foreach (set_idZak _zz in _z)
                        {
                            int n;
                            if (int.TryParse(_zz.number_zak, out n))
                            {
                                _zz.number_zak = _zz.number_zak.PadLeft(4, '0');
                                _zz.Save();
                            }
                        }

                        XPView xpView = null;

                        // For the "Все" node fltr stays null and no year condition is added, so
                        // only the organisation condition narrows the view.
                        if (Convert.ToString(_obj.GetValue(0)) != "Все")
                            fltr = new BinaryOperator("fin_god", _obj.GetValue(0));
                        go = new GroupOperator(GroupOperatorType.And, fltr, new BinaryOperator("org", org));

                        // Each expression becomes one column. Unnamed expressions are addressed
                        // below as ColumnN by their 1-based position in this list: the constant
                        // false at position 2 is Column2, the row selection mark; the OKPD text is
                        // Column7; the type name is Column8; and the plan, schedule and two
                        // justification flags are Column15 to Column18. Reordering the list
                        // changes those names.
                        xpView = new XPView(XpoSes, typeof(set_Zakupka),
                            "Oid;false;fin_god;date;code.number_zak;name;iif(!IsNullOrEmpty(code.okpd),code.okpd.Kod,iif(!IsNullOrEmpty(code.okpd2),code.okpd2.Kod,''));iif(!IsNullOrEmpty(type),type.name,'');code.kbk;Dogovor.Oid;Dogovor.Kontragent.Oid;Dogovor.Number;planZak.Oid;planGrafikZak.Oid;iif(!IsNullOrEmpty(planZak),true,false);iif(!IsNullOrEmpty(planGrafikZak),true,false);iif(!IsNullOrEmpty(obosP),true,false);iif(!IsNullOrEmpty(obosPG),true,false);obosP.Oid;obosPG.Oid", go);
                        // Server-side order is newest year first, then purchase number ascending,
                        // which the padding above keeps consistent.
                        xpView.Sorting = new SortingCollection(new SortProperty[] { new SortProperty("fin_god", DevExpress.Xpo.DB.SortingDirection.Descending),
                                new SortProperty("code.number_zak", DevExpress.Xpo.DB.SortingDirection.Ascending)}); 

                        if (xpView != null)
                        {
                            // Columns are cleared only on first init. On other loads the new data
                            // source reuses the existing columns and their settings.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns.Clear();
                            }

                            // A non-empty view is copied into a DataTable, and the delete and
                            // select handlers read and write the Column2 marks through that table.
                            if (xpView.Count > 0)
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView);
                            else
                                gridControl1.DataSource = xpView;
                            
                            gridView1.OptionsView.ColumnAutoWidth = false;

                            // One-time setup after a tree rebuild: hides the key columns used only
                            // for navigation, sets captions and widths, and formats dates as
                            // dd.MM.yy.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["Dogovor.Oid"].Visible = false;
                                gridView1.Columns["planZak.Oid"].Visible = false;
                                gridView1.Columns["planGrafikZak.Oid"].Visible = false;
                                gridView1.Columns["Dogovor.Kontragent.Oid"].Visible = false;
                                gridView1.Columns["obosP.Oid"].Visible = false;
                                gridView1.Columns["obosPG.Oid"].Visible = false;

                                gridView1.Columns["Column2"].Caption = "!";
                                gridView1.Columns["name"].Caption = "Наименование закупки";
                                gridView1.Columns["date"].Caption = "Дата";
                                gridView1.Columns["fin_god"].Caption = "Год";
                                gridView1.Columns["Column8"].Caption = "Тип закупки";
                                gridView1.Columns["code.kbk"].Caption = "КБК";
                                gridView1.Columns["Dogovor.Number"].Caption = "Номер контракта";
                                gridView1.Columns["code.number_zak"].Caption = "Номер закупки";
                                gridView1.Columns["Column15"].Caption = "План закупки";
                                gridView1.Columns["Column16"].Caption = "План-график закупки";
                                gridView1.Columns["Column17"].Caption = "Обоснование для плана закупки";
                                gridView1.Columns["Column18"].Caption = "Обоснование для плана-графика";
                                gridView1.Columns["Column7"].Caption = "ОКПД2";

                                gridView1.Columns["name"].Width = 240;
                                gridView1.Columns["date"].Width = 90;
                                gridView1.Columns["fin_god"].Width = 60;
                                gridView1.Columns["Column8"].Width = 160;
                                gridView1.Columns["code.kbk"].Width = 140;
                                gridView1.Columns["Dogovor.Number"].Width = 140;
                                gridView1.Columns["code.number_zak"].Width = 70;
                                gridView1.Columns["Column15"].Width = 100;
                                gridView1.Columns["Column16"].Width = 100;
                                gridView1.Columns["Column17"].Width = 100;
                                gridView1.Columns["Column18"].Width = 100;
                                gridView1.Columns["Column7"].Width = 60;

                                gridView1.Columns["date"].DisplayFormat.FormatType = FormatType.DateTime;
                                gridView1.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";
                                                        
                                // Sorting by year descending and number ascending, then grouping
                                // by year, gives one group row per year with purchases in number
                                // order.
                                gridView1.Columns["fin_god"].SortOrder = ColumnSortOrder.Descending;
                                gridView1.Columns["code.number_zak"].SortOrder = ColumnSortOrder.Ascending;
                                gridView1.Columns["fin_god"].Group();

                                // Each group footer counts the purchases under the number column,
                                // and the view footer counts all loaded rows.
                                gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
                                DevExpress.XtraGrid.GridGroupSummaryItem summaryItem = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                summaryItem.FieldName = "code.number_zak";
                                summaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                summaryItem.ShowInGroupColumnFooter = gridView1.Columns["code.number_zak"];
                                summaryItem.DisplayFormat = "Кол-во: {0}";
                                // Add the summary item to the GroupSummary collection.
                                gridView1.GroupSummary.Add(summaryItem);
                                gridView1.Columns["code.number_zak"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                gridView1.Columns["code.number_zak"].SummaryItem.DisplayFormat = "Кол-во: {0}";
                                
                                gridView1.OptionsView.ShowFooter = true;

                                // The view is made editable only so Column2 can be ticked. Every
                                // other column is set read-only and non-editable.
                                gridView1.OptionsBehavior.Editable = true;
                                foreach (GridColumn c in gridView1.Columns)
                                {
                                    if (c.FieldName == "Column2")
                                    {
                                        c.OptionsColumn.ReadOnly = false;
                                    }
                                    else
                                    {
                                        c.OptionsColumn.ReadOnly = true;
                                        c.OptionsColumn.AllowEdit = false;
                                    }
                                }
                                // Cleared before the detail refresh and the focus restore, so
                                // later reloads keep this setup.
                                _FIRST_INIT_gridView1 = false;
                                gridViewMain_FocusedRowChanged(null, null);
                                // Restores a row requested by another view. When that Oid is not
                                // among the loaded rows, LocateByValue yields an invalid handle
                                // and no data row is focused.
                                if (_focusId != -1)
                                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);
                            }
                        }
                        // Handle -1 is the first group row, which is the newest year after the
                        // descending sort. When a single year is selected, all groups are expanded
                        // below.
                        gridView1.ExpandGroupRow(-1);
                        XpoSes.Disconnect();
                    }
                }
                if (Convert.ToString(_obj.GetValue(0)) != "Все") gridView1.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

            // The reset and the detail refresh run even after an error, so the info tab matches
            // whatever row is focused.
            _load_category = false;
            gridViewMain_FocusedRowChanged(null, null);
        }
        
        /// <summary>
        /// Fills the info tab and the objects grid for the focused purchase. All fields are cleared
        /// first, so a group row or an empty grid leaves the panel blank. A data row loads the
        /// purchase and its contract by the hidden Oid.
        /// </summary>
        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_load_category) return;
            textEdit7.Text = null; // Идентификационный код закупки
            textEdit9.Text = null; // Количество объектов
            textEdit10.Text = null; // Номер и дата договора
            textEdit11.Text = null; // Реестровый номер
            textEdit13.Text = null; // Дата начала
            textEdit14.Text = null; // Дата окончания
            textEdit15.Text = null; // Контрагент
            textEdit16.Text = null; // Сумма
            textEdit17.Text = null; // Аванс

            gridControl2.DataSource = null;
            try
            {
                int _id = -1;
                int _row = gridView1.FocusedRowHandle;
                // Group rows have negative handles and are skipped, leaving _id at -1 and skipping
                // the query.
                if (_row >= 0)
                {
                    if (gridView1.GetRow(_row) != null)
                        _id = (int)gridView1.GetRowCellValue(_row, "Oid");
                }
                using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    GroupOperator go = null;
                    if (_id != -1)
                    {
                        set_Zakupka z = XpoSes.FindObject<set_Zakupka>(new BinaryOperator("Oid", _id), false);
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes);

                        textEdit7.Text = z.code.ikz;
                        textEdit9.Text = z.Objects.Count.ToString();
                        // Contract fields stay empty when the purchase has no contract. A start or
                        // end date equal to DateTime.MinValue counts as unset and is not shown.
                        if (z.Dogovor != null) textEdit10.Text = "№ " + z.Dogovor.Number.ToString() + " от " + z.Dogovor.Date.ToShortDateString();
                        if (z.Dogovor != null) textEdit11.Text = z.Dogovor.NumReestr.ToString();
                        if ((z.Dogovor != null))
                            if(z.Dogovor.DateDeistviaBegin != DateTime.MinValue)
                                textEdit13.Text = z.Dogovor.DateDeistviaBegin.ToShortDateString();
                        if ((z.Dogovor != null))
                            if(z.Dogovor.DateDeistviaEnd != DateTime.MinValue)
                                if (z.Dogovor != null) textEdit14.Text = z.Dogovor.DateDeistviaEnd.ToShortDateString();
                        if (z.Dogovor != null) textEdit15.Text = z.Dogovor.Kontragent.ToString();
                        if (z.Dogovor != null) textEdit16.Text = z.Dogovor.SumDog.ToString();
                        if (z.Dogovor != null) textEdit17.Text = z.Dogovor.Avans.ToString();
                        
                        set_Org o = SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes);
                        // Objects are filtered to this purchase and the current organisation.
                        go = new GroupOperator(GroupOperatorType.And, new BinaryOperator("Zakupka", z), new BinaryOperator("org", o)); 
                        // The sixth expression is the OKPD code, or else the OKPD2 code, or else
                        // empty, and is addressed as Column6 below.
                        string _s = "Oid;obj.name;obj.description;obj.okei.Name;obj.okei.Kod;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek;col_1god;col_2god;col_posled;date";
                        XPView xpView = new XPView(XpoSes, typeof(set_ObjZakupka), _s, go);
                        if (xpView != null)
                        {
                            // As with the main grid, columns are rebuilt only after a tree rebuild
                            // has raised the flag.
                            if (_FIRST_INIT_gridView2)
                            {
                                gridView2.Columns.Clear();
                            }
                            if (xpView.Count > 0)
                                gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView);
                            else
                                gridControl2.DataSource = xpView;
                            gridControl2.DataSource = xpView;
                            if (_FIRST_INIT_gridView2)
                            {
                                gridView2.Columns["Oid"].Visible = false;
                                gridView2.Columns["obj.name"].Caption = "Наименование Объекта";
                                gridView2.Columns["obj.description"].Caption = "Описание Объекта";
                                gridView2.Columns["date"].Caption = "Дата";
                                gridView2.Columns["obj.okei.Name"].Caption = "ЕИ";
                                gridView2.Columns["obj.okei.Kod"].Caption = "Код ЕИ";
                                gridView2.Columns["Column6"].Caption = "ОКПД/ОКПД2";
                                gridView2.Columns["col_tek"].Caption = "Кол-во (тек. фин. год)";
                                gridView2.Columns["col_1god"].Caption = "Кол-во (1й плановый год)";
                                gridView2.Columns["col_2god"].Caption = "Кол-во (2й плановый год)";
                                gridView2.Columns["col_posled"].Caption = "Кол-во (послед.годы)";
                                
                                // Code, unit and quantity columns keep fixed widths. The name and
                                // description columns take what is left.
                                gridView2.Columns["date"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["col_tek"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["col_1god"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["col_2god"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["col_posled"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["obj.okei.Kod"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["obj.okei.Name"].OptionsColumn.FixedWidth = true;
                                gridView2.Columns["Column6"].OptionsColumn.FixedWidth = true;

                                gridView2.Columns["obj.name"].Width = 100;
                                gridView2.Columns["date"].Width = 60;
                                gridView2.Columns["obj.description"].Width = 120;
                                gridView2.Columns["obj.okei.Name"].Width = 60;
                                gridView2.Columns["obj.okei.Kod"].Width = 60;
                                gridView2.Columns["col_tek"].Width = 130;
                                gridView2.Columns["col_1god"].Width = 140;
                                gridView2.Columns["col_2god"].Width = 140;
                                gridView2.Columns["col_posled"].Width = 130;
                                gridView2.Columns["Column6"].Width = 100;

                                gridView2.Columns["date"].DisplayFormat.FormatType = FormatType.DateTime;
                                gridView2.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";

                                // Cleared so that switching between purchases keeps this column
                                // setup until the next LoadCategory.
                                _FIRST_INIT_gridView2 = false;
                            }
                        }

                    }
                    XpoSes.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message); 
            }
        }

        /// <summary>
        /// Opens the purchase editor for a new record (id -1). The year is preset when a specific
        /// year node is focused, but not for "Все". After OK, the tree is rebuilt, which may add a
        /// new year node and focuses "Все"; the grid is then reloaded and the new purchase focused
        /// by the id the dialog returns.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode _obj = null;
                string _god = "";
                _obj = treeList1.FocusedNode;
                if (_obj != null) _god = Convert.ToString(_obj.GetValue(0));
                formEdit_Zakupka dlgForm = new formEdit_Zakupka(id, false);
                dlgForm.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, dlgForm.Width, dlgForm.Height);
                if(_god != "Все") dlgForm._god = _god;
                dlgForm.ShowDialog();
                if (dlgForm.FlagOK && dlgForm.idZ != -1)
                {
                    id = dlgForm.idZ;
                    LoadCategory();
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Edits the focused purchase. For read-only users the same editor opens with fl_readOnly.
        /// On OK, the tree and grid are rebuilt and the row is refocused by the id the dialog
        /// reports. Group rows (negative handles) are ignored.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                        int id = (int)gridView1.GetRowCellValue(_row, "Oid");
                        formEdit_Zakupka dlgForm = new formEdit_Zakupka(id, false);
                        if (flRead) dlgForm.fl_readOnly = true; 
                        dlgForm.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, dlgForm.Width, dlgForm.Height);
                        dlgForm.ShowDialog();
                        if (dlgForm.FlagOK)
                        {
                            id = dlgForm.idZ;
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                        }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes in one of two modes. If any row has its Column2 mark ticked, every marked
        /// purchase is processed; otherwise only the focused row is. A purchase linked to a plan or
        /// a schedule is not deleted in either mode. For the others, objects are deleted or
        /// detached as the user chooses, the contract is unlinked, and the KBK payments, the code
        /// record and the purchase are deleted.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool fl = true;

                // Scans the grid's DataTable for any ticked Column2; fl stays true when there is
                // none.
                for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                    {
                        fl = false;
                        break;
                    }
                }

                if (fl)
                {
                    int _row = gridView1.FocusedRowHandle;
                    if (_row >= 0)
                    {
                        int id = (int)gridView1.GetRowCellValue(_row, "Oid");

                        if (XtraMessageBox.Show(@"Действительно удалить Закупку? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bool fldel = false;
                            using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_Zakupka _obj = XpoSes.GetObjectByKey<set_Zakupka>(id, true);
                                if (_obj != null)
                                {
                                    // Returning inside the using block still disposes the session.
                                    // Nothing has been changed at this point.
                                    if (_obj.planZak != null)
                                    {
                                        XtraMessageBox.Show("Закупка включена в план." + Environment.NewLine + "Удалить, к сожалению, не получится.", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    if (_obj.planGrafikZak != null)
                                    {
                                        XtraMessageBox.Show("Закупка включена в план-график." + Environment.NewLine + "Удалить, к сожалению, не получится.", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }

                                    // Yes deletes the purchase's objects. No keeps them and
                                    // detaches each one by clearing Zakupka and fl_zak, so it can
                                    // join another purchase.
                                    if (XtraMessageBox.Show("В Закупку включены объекты. Удалить объекты закупки?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        int count = _obj.Objects.Count;
                                        for (int i = 0; i < count; i++)
                                        {
                                            set_ObjZakupka obj = XpoSes.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("org==? and fl_zak and Zakupka==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), XpoSes.GetObjectByKey<set_Zakupka>(id) }), false);
                                            obj.Delete();
                                        }
                                    }
                                    else
                                    {
                                        foreach (set_ObjZakupka ob in _obj.Objects)
                                        {
                                            set_ObjZakupka objs = ob;
                                            objs.Zakupka = null;
                                            objs.fl_zak = false;
                                            objs.Save();
                                        }
                                    }

                                    // The contract survives; only its link back to the purchase is
                                    // cleared.
                                    if (_obj.Dogovor != null)
                                    {
                                        set_Dogovor _dog = _obj.Dogovor;
                                        _dog.Zakupka = null;
                                        _dog.Save();
                                    }

                                    // Element 0 is removed each time because Remove shrinks KBKs.
                                    // With 3 payments the loop runs 3 times, always on index 0.
                                    int count1 = _obj.KBKs.Count;
                                    for (int i = 0; i < count1; i++)
                                    {
                                        set_KbkPayments _kbk = _obj.KBKs[0];
                                        _obj.KBKs.Remove(_kbk);
                                        _kbk.Delete();
                                    }
                                    
                                    // The code record is fetched by the Oid of _obj.code and
                                    // deleted just before the purchase itself.
                                    set_idZak z1 = XpoSes.GetObjectByKey<set_idZak>(_obj.code.Oid);
                                    z1.Delete();
                                    _obj.Delete();
                                    fldel = true;


                                }
                                XpoSes.Disconnect();
                            }
                            // LoadCategory does not reload the grid, so the deleted row is removed
                            // from the grid directly, keeping the user's place.
                            if (fldel)
                            {
                                LoadCategory();
                                gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            }
                        }
                    }
                }
                else
                {
                    // Batch mode: one confirmation covers all marked rows. The Oid is read from
                    // the DataTable row, not from a grid handle, so grouping and sorting do not
                    // matter.
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        string _s = "Действительно удалить выбранные позиции?";
                        if (XtraMessageBox.Show(_s, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The object question is asked once and its answer applies to every
                            // marked purchase.
                            bool flobj = false;
                            _s = "В закупку включены объекты. Удалить объекты закупки?";
                            if (XtraMessageBox.Show(_s, " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                flobj = true;

                            for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(((DataTable)gridControl1.DataSource).Rows[i]["Column2"]))
                                {
                                    int _row = Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["Oid"]);

                                    set_Zakupka _obj = XpoSes.GetObjectByKey<set_Zakupka>(_row, true);
                                    if (_obj != null)
                                    {
                                        // Marked purchases that are in a plan or schedule are
                                        // skipped without a message.
                                        if (_obj.planZak == null && _obj.planGrafikZak == null)
                                        {
                                            if (flobj)
                                            {
                                                int count = _obj.Objects.Count;
                                                for (int j = 0; j < count; j++)
                                                {
                                                    // As with payments, index 0 is taken each time
                                                    // because Remove shrinks Objects. The null check
                                                    // skips deletion for an empty slot.
                                                    set_ObjZakupka obj = _obj.Objects[0];
                                                    if (obj != null)
                                                    {
                                                        _obj.Objects.Remove(obj);
                                                        obj.Delete();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                foreach (set_ObjZakupka ob in _obj.Objects)
                                                {
                                                    set_ObjZakupka objs = ob;
                                                    objs.Zakupka = null;
                                                    objs.fl_zak = false;
                                                    objs.Save();
                                                }
                                            }

                                            int count1 = _obj.KBKs.Count;
                                            for (int j = 0; j < count1; j++)
                                            {
                                                set_KbkPayments _kbk = _obj.KBKs[0];
                                                _obj.KBKs.Remove(_kbk);
                                                _kbk.Delete();
                                            }

                                            if (_obj.Dogovor != null)
                                            {
                                                set_Dogovor _dog = _obj.Dogovor;
                                                _dog.Zakupka = null;
                                                _dog.Save();
                                            }
                                            
                                            set_idZak z1 = XpoSes.GetObjectByKey<set_idZak>(_obj.code.Oid);
                                            z1.Delete();
                                            _obj.Delete();
                                        }
                                    }
                                }
                            }
                            // The full reload builds a new DataTable without marks, and unchecking
                            // cbSelect then runs its handler, which clears Column2 on every row.
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            if (cbSelect.Checked) cbSelect.Checked = false;
                        }
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The context menu items reuse the toolbar button handlers, so both paths share the same
        /// checks and reload behaviour.
        /// </summary>
        private void btnMenuMainZakupkaView_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleEdit_Click(null, null);
        }

        private void btnMenuMainZakupkaAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleAdd_Click(null, null);
        }

        private void btnMenuMainZakupkaDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            simpleDelete_Click(null, null);
        }

        /// <summary>
        /// Opens the contracts view in the same MDI parent and closes this form. When the
        /// purchase's fl_dog is set, the Oid from the hidden Dogovor.Oid column is passed as
        /// _focusId so that view can focus the contract.
        /// </summary>
        private void btnMenuMainMoveFromZakToDog_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");

                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(id);

                        formView_Dogovors frm = new formView_Dogovors();
                        if (_zak.fl_dog)
                        {
                            int idD = (int)gridView1.GetRowCellValue(_row, "Dogovor.Oid");
                            frm._focusId = idD;
                        }
                        frm.MdiParent = this.MdiParent;
                        this.Close();
                        frm.Show();
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same navigation to the contractors view. When fl_dog is set, the contractor of the
        /// purchase's contract is passed as the row to focus.
        /// </summary>
        private void btnMenuMainMoveToKontr_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");

                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(id);

                        formView_Kontragents frm = new formView_Kontragents();
                        if (_zak.fl_dog)
                        {
                            int idD = (int)gridView1.GetRowCellValue(_row, "Dogovor.Kontragent.Oid");
                            frm._focusId = idD;
                        }
                        frm.MdiParent = this.MdiParent;
                        this.Close();
                        frm.Show();
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same navigation to the plans view. When fl_planZak is set, the hidden planZak.Oid column
        /// supplies the row to focus.
        /// </summary>
        private void btnMenuMainMoveToPlanZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");

                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(id);

                        formView_PlanZak frm = new formView_PlanZak();
                        if (_zak.fl_planZak)
                        {
                            int idD = (int)gridView1.GetRowCellValue(_row, "planZak.Oid");
                            frm._focusId = idD;
                        }
                        frm.MdiParent = this.MdiParent;
                        this.Close();
                        frm.Show();
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same navigation to the schedules view, focusing planGrafikZak.Oid when fl_planGrafikZak
        /// is set.
        /// </summary>
        private void btnMenuMainMoveToPlanGrafikZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");

                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(id);

                        formView_PlanGrafik frm = new formView_PlanGrafik();
                        if (_zak.fl_planGrafikZak)
                        {
                            int idD = (int)gridView1.GetRowCellValue(_row, "planGrafikZak.Oid");
                            frm._focusId = idD;
                        }
                        frm.MdiParent = this.MdiParent;
                        this.Close();
                        frm.Show();
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates a contract for the focused purchase only when it has none. The contract editor
        /// opens for a new record and is bound to the purchase through Set_Zakupka. After OK the
        /// grid is reloaded and the purchase refocused. A purchase that already has a contract only
        /// gets a message.
        /// </summary>
        private void btnMenuMainAddDog_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int id, _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int idZ = (int)gridView1.GetRowCellValue(_row, "Oid");
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _z = XpoSes.GetObjectByKey<set_Zakupka>(idZ, true);
                        if (_z.Dogovor == null)
                        {
                            formEdit_Dogovor dlgFormDog = new formEdit_Dogovor(-1);
                            dlgFormDog.Set_Zakupka(idZ);
                            dlgFormDog.Location = cls_App.GetStartPositionPoint(200, 150, dlgFormDog.Width, dlgFormDog.Height);
                            dlgFormDog.ShowDialog();
                            if (dlgFormDog.FlagOK)
                            {
                                id = dlgFormDog.IdDogovor;
                                treeListCategory_FocusedNodeChanged(null, null);
                                gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                                gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", id);
                            }
                        }
                        else
                            XtraMessageBox.Show("У данной Закупки уже существует Контракт!", " Сообщение", MessageBoxButtons.OK);

                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a new plan editor for a purchase not yet in a plan, passing its id and year. The
        /// grid is reloaded whatever the dialog result, so the Column15 flag reflects any save.
        /// </summary>
        private void btnMenuMainAddPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _z = XpoSes.GetObjectByKey<set_Zakupka>(id, true);
                        if (!_z.fl_planZak)
                        {
                            formEdit_PlanZak dlgFormPlanZak = new formEdit_PlanZak(-1);
                            dlgFormPlanZak.Set_idZ(id);
                            dlgFormPlanZak._god = _z.fin_god;
                            dlgFormPlanZak.Location = cls_App.GetStartPositionPoint(200, 150, dlgFormPlanZak.Width, dlgFormPlanZak.Height);
                            
                            dlgFormPlanZak.ShowDialog();
                            treeListCategory_FocusedNodeChanged(null, null);
                        }
                        else
                        {
                            XtraMessageBox.Show("Данная Закупка уже включена в План!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same as the plan action, for the plan-schedule, checking fl_planGrafikZak; the reload
        /// refreshes the Column16 flag.
        /// </summary>
        private void btnMenuMainAddPlanGrafik_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int id = (int)gridView1.GetRowCellValue(_row, "Oid");
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _z = XpoSes.GetObjectByKey<set_Zakupka>(id, true);
                        if (!_z.fl_planGrafikZak)
                        {
                            formEdit_PlanGrafik dlgFormPlanGrafik = new formEdit_PlanGrafik(-1);
                            dlgFormPlanGrafik.Set_idZ(id);
                            dlgFormPlanGrafik._god = _z.fin_god;
                            dlgFormPlanGrafik.Location = cls_App.GetStartPositionPoint(200, 150, dlgFormPlanGrafik.Width, dlgFormPlanGrafik.Height);

                            dlgFormPlanGrafik.ShowDialog();
                            treeListCategory_FocusedNodeChanged(null, null);
                        }
                        else
                        {
                            XtraMessageBox.Show("Данная Закупка уже включена в План-График!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the object editor on the focused row of the objects grid. When the dialog returns
        /// OK, the Oid it reports replaces the one read here. After the reload, the object and then
        /// its purchase are refocused.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView2.FocusedRowHandle;
                int _row1 = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int _id = (int)gridView2.GetRowCellValue(_row, "Oid");
                    int _id1 = (int)gridView1.GetRowCellValue(_row1, "Oid");
                    
                    formEdit_ObjZakupka dlgFormObj = new formEdit_ObjZakupka(_id, -1);
                    dlgFormObj.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, dlgFormObj.Width, dlgFormObj.Height);
                    dlgFormObj.ShowDialog();
                    if (dlgFormObj.FlagOK)
                    {
                        _id = dlgFormObj.idO;
                    }
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", _id);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _id1);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds an object to the focused purchase unless that purchase's financial year is closed,
        /// that is, a set_CloseYear row exists for the organisation and year. RunAnySpr yields a
        /// set_ObjZakupka key or -1 for none. The chosen object is marked fl_zak and linked both
        /// ways before both are saved, and the grid is then reloaded and the purchase refocused.
        /// </summary>
        private void btnMenu1ObjAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            int id = -1;
            try
            {
                int _row = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int idZ = (int)gridView1.GetRowCellValue(_row, "Oid");
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(idZ, true);
                        
                        
                        // _____________________________ проверка закрытия фин года _______________________________
                        set_CloseYear closeYear = XpoSes.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), _zak.fin_god }), false);
                        if (closeYear != null)
                        {
                            XtraMessageBox.Show("Редактирование закупки запрещено, т.к. " + _zak.fin_god + " финансовый год закрыт", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // ______________________________________________________________________________________
                            int _n = SOLRILIAGlobal.oFuncXpo.RunAnySpr(25, id, null, null, null, "");
                            if (_n != -1)
                            {
                                set_ObjZakupka _o = XpoSes.GetObjectByKey<set_ObjZakupka>(_n, true);
                                _o.fl_zak = true;
                                _o.Zakupka = _zak;
                                _zak.Objects.Add(_o);
                                _zak.Save();
                                _o.Save();
                                gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", _n);
                            }
                        }
                        XpoSes.Disconnect();
                    }
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnMenu1ObjDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int _row = gridView2.FocusedRowHandle;
                int _row1 = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int _id = (int)gridView2.GetRowCellValue(_row, "Oid");
                    int _id1 = (int)gridView1.GetRowCellValue(_row1, "Oid");

                    
                    // A purchase must keep at least one object, so a grid with exactly one row
                    // refuses. The object is only detached, not deleted: fl_zak is cleared, it
                    // leaves Objects and its Zakupka link is nulled.
                    if (gridView2.RowCount != 1)
                    {
                        //______________________________________________
                        if (XtraMessageBox.Show(@"Действительно исключить Объект из Закупки?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_ObjZakupka _obj = XpoSes.GetObjectByKey<set_ObjZakupka>(_id, true);
                                set_Zakupka _zak = XpoSes.GetObjectByKey<set_Zakupka>(_id1, true);
                                _obj.fl_zak = false;
                                _zak.Objects.Remove(_obj);
                                _obj.Zakupka = null;
                                _obj.Save();
                                _zak.Save();
                                XpoSes.Disconnect();
                            }
                            // The row is removed locally before the reload. Refocusing the
                            // purchase afterwards refills the objects grid from the database.
                            gridView2.DeleteRow(gridView2.FocusedRowHandle);
                            treeListCategory_FocusedNodeChanged(null, null);
                            gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _id1);
                        }
                    }
                    else
                        XtraMessageBox.Show("Невозможно исключить единственный Объект!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //______________________________________________
              
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only GridMenuType.User opens the custom menu, and only for users with write access.
        /// Other grid menu types keep their default behaviour.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.User)
            {
                if (!flRead)
                    popupMenuMain.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
        
        /// <summary>
        /// The objects menu also needs a focused purchase whose financial year is not closed for
        /// the organisation. Otherwise no menu is shown.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.User)
            {
                if (!flRead)
                {
                    int _row = gridView1.FocusedRowHandle;
                    if (_row >= 0)
                    {
                        int _idZ = (int)gridView1.GetRowCellValue(_row, "Oid");

                        using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_Zakupka _z = XpoSes.GetObjectByKey<set_Zakupka>(_idZ);

                            // _____________________________ проверка закрытия фин года _______________________________
                            set_CloseYear closeYear = XpoSes.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), _z.fin_god }), false);
                            if (closeYear == null)
                                popupMenu1.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
                            // ____________________________________________________________________________________________
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a purchase behaves like the Edit button, including read-only mode.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            simpleEdit_Click(null, null);
        }
        
        /// <summary>
        /// Opens the object editor on double-click, but only when the purchase's year is not
        /// closed. The purchase row is refocused in either case, after the reload when the editor
        /// was shown.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int _row = gridView2.FocusedRowHandle;
                int _row1 = gridView1.FocusedRowHandle;
                if (_row >= 0)
                {
                    int _id = (int)gridView2.GetRowCellValue(_row, "Oid");
                    int _id1 = (int)gridView1.GetRowCellValue(_row1, "Oid");

                    bool fl = false;
                    // _____________________________ проверка закрытия фин года _______________________________
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Zakupka _z = XpoSes.GetObjectByKey<set_Zakupka>(_id1);
                        set_CloseYear closeYear = XpoSes.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), _z.fin_god }), false);
                        if (closeYear != null)
                            fl = true;
                        XpoSes.Disconnect();
                    }
                    if (!fl)
                    {
                        // __________________________________________________________________________________________

                        formEdit_ObjZakupka dlgFormObj = new formEdit_ObjZakupka(_id, -1);
                        if (flRead) dlgFormObj.fl_readOnly = true; 
                        dlgFormObj.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, dlgFormObj.Width, dlgFormObj.Height);
                        dlgFormObj.ShowDialog();
                        if (dlgFormObj.FlagOK)
                        {
                            _id = dlgFormObj.idO;
                        }
                        treeListCategory_FocusedNodeChanged(null, null);
                        gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", _id);
                    }
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _id1);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates a next-year purchase based on the focused one; for example, fin_god "2018"
        /// targets "2019". It refuses when that year is closed. When a purchase with old_zak equal
        /// to this Oid already exists in that year, it focuses that one instead of creating a
        /// second.
        /// </summary>
        private void bNewGodZak_ItemClick(object sender, ItemClickEventArgs e)
        {
            int id = -1;
            try
            {
                if (XtraMessageBox.Show(@"Действительно перенести данные на новую закупку? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int _row = gridView1.FocusedRowHandle;
                    if (_row >= 0)
                    {
                        int idZ = (int)gridView1.GetRowCellValue(_row, "Oid");
                        set_Zakupka _z;
                        
                        using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            _z = XpoSes.GetObjectByKey<set_Zakupka>(idZ);
                            // _____________________________ проверка закрытия фин года _______________________________
                            XPCollection<set_CloseYear> closeYear = new XPCollection<set_CloseYear>(XpoSes, CriteriaOperator.Parse("org==? and year==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), (Convert.ToInt32(_z.fin_god) + 1).ToString() }), new SortProperty[] { });
                            // The closed-year check uses the following year, since the new
                            // purchase belongs there.
                            if (closeYear.Count > 0)
                            {
                                XtraMessageBox.Show("Невозможно создать новую закупку, т.к. " + (Convert.ToInt32(_z.fin_god) + 1).ToString() + " финансовый год закрыт.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // old_zak links a carried-over purchase to its source, so this lookup
                            // detects an earlier carry-over of the same purchase.
                            set_Zakupka _p = XpoSes.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and old_zak==?", new object[] { SOLRILIAGlobal.oXpo.GetOrgBySession(XpoSes), (Convert.ToInt32(_z.fin_god) + 1).ToString(), idZ }), false);
                            if (_p != null)
                            {
                                XtraMessageBox.Show("Такая закупка уже создана.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                LoadCategory();
                                treeListCategory_FocusedNodeChanged(null, null);
                                DevExpress.XtraTreeList.Nodes.TreeListNode _obj = null;
                                _obj = treeList1.FocusedNode;
                                // LoadCategory focuses "Все", so the next-year row is among the
                                // loaded rows when this condition holds.
                                if (_obj != null && Convert.ToString(_obj.GetValue(0)) == "Все")
                                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _p.Oid);
                                return;
                            }
                            XpoSes.Disconnect();
                        }
                        formEdit_Zakupka dlgForm = new formEdit_Zakupka(id, false);
                        dlgForm.Location = cls_App.GetStartPositionPoint(200, 150, dlgForm.Width, dlgForm.Height);
                        // The editor opens for a new record (id -1) with _old_zak set to the
                        // source purchase, the same value the duplicate check above searches on.
                        dlgForm._old_zak = idZ;
                        dlgForm.ShowDialog();
                        if (dlgForm.FlagOK && dlgForm.idZ != -1)
                        {
                            id = dlgForm.idZ;
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            DevExpress.XtraTreeList.Nodes.TreeListNode _obj = null;
                            _obj = treeList1.FocusedNode;
                            if (_obj != null && Convert.ToString(_obj.GetValue(0)) == "Все")
                                gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Opens the schedule justification for the focused purchase. Its Oid is passed only when
        /// the Column18 flag is set, and -1 otherwise, which the dialog receives as a new record.
        /// </summary>
        private void bObosPG_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int idZ = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Oid"));
                int idObosPG = -1;
                if (Convert.ToBoolean(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Column18")))
                    idObosPG = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "obosPG.Oid"));

                formEdit_ObosnovaniePG dialog = new formEdit_ObosnovaniePG(idZ, idObosPG, false);
                dialog.ShowDialog();
                // Reloads whatever the dialog result, so Column18 and obosPG.Oid reflect a
                // justification created or removed in the dialog.
                treeListCategory_FocusedNodeChanged(null, null);
                return;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same as above, for the plan justification, driven by the Column17 flag.
        /// </summary>
        private void bObosP_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int idZ = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Oid"));
                int idObosP = -1;
                if (Convert.ToBoolean(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Column17")))
                    idObosP = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "obosP.Oid"));
                
                formEdit_ObosnovanieP dialog = new formEdit_ObosnovanieP(idZ, idObosP, false);
                dialog.ShowDialog();
                // Reloads whatever the dialog result, so Column17 and obosP.Oid reflect the plan
                // justification's current state.
                treeListCategory_FocusedNodeChanged(null, null);
                return;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }   
        }

        /// <summary>
        /// Paints the view footer background a translucent green. Setting Handled stops the grid's
        /// own painting of this element, so only this fill is drawn.
        /// </summary>
        private void gridView1_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Group footers get the same green with alpha 25 instead of 105, so they look fainter than
        /// the view footer.
        /// </summary>
        private void gridView1_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the grid's find panel to match the toggle button.
        /// </summary>
        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    if (chFind.Checked)
                        gridView1.ShowFindPanel();
                    else
                        gridView1.HideFindPanel();
                    XpoSes.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the auto-filter row under the column headers to match the toggle button.
        /// </summary>
        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    XpoSes.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking ticks Column2 on every row of one year. The year is taken from the focused year
        /// node, or else from the focused data row, or else from the focused group row, which is
        /// also expanded. Unchecking clears the mark on all rows. Nothing happens with no focused
        /// node or an empty grid.
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode _obj = null;
                _obj = treeList1.FocusedNode;
                if (_obj != null && gridView1.RowCount > 0)
                {
                    using (Session XpoSes = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        if (cbSelect.Checked)
                        {
                            string god = "";
                            if (Convert.ToString(_obj.GetValue(0)) != "Все")
                                god = _obj.GetValue(0).ToString();
                            else
                                if (gridView1.FocusedRowHandle >= 0)
                                        god = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                                else
                                {
                                    // A negative handle here means a group row, so
                                    // GetGroupRowValue reads the year it groups by.
                                    god = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["fin_god"]).ToString();
                                    gridView1.ExpandGroupRow(gridView1.FocusedRowHandle); 
                                }
                            
                            if (god != "")
                            {
                                for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                                {
                                    // Years are compared as text, so the value read from the tree
                                    // or grid must match the fin_god strings in the table exactly.
                                    if (god == ((DataTable)gridControl1.DataSource).Rows[i]["fin_god"].ToString())
                                        ((DataTable)gridControl1.DataSource).Rows[i]["Column2"] = true;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                ((DataTable)gridControl1.DataSource).Rows[i]["Column2"] = false;
                            }
                        }

                        XpoSes.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the purchase editor on the focused purchase with the second argument true, where
        /// Add and Edit pass false. It does nothing for read-only users. After OK the tree and grid
        /// are rebuilt and the purchase id the dialog reports is focused.
        /// </summary>
        private void simpleCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!flRead)
                {
                    int _row = gridView1.FocusedRowHandle;
                    if (_row >= 0)
                    {
                        int id = (int)gridView1.GetRowCellValue(_row, "Oid");
                        formEdit_Zakupka dlgForm = new formEdit_Zakupka(id, true);
                        dlgForm.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, dlgForm.Width, dlgForm.Height);
                        dlgForm.ShowDialog();
                        if (dlgForm.FlagOK)
                        {
                            id = dlgForm.idZ;
                            LoadCategory();
                            treeListCategory_FocusedNodeChanged(null, null);
                            gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }                       
}
