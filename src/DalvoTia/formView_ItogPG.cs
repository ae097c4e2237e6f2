/*
 * Lists the current organisation's set_FinancesPG rows in a grid grouped by year, with a tree of
 * years on the left acting as a filter. Before the first grid load, the Load handler runs a merge
 * for year 2017. It picks up only set_ObosP and set_ObosPG justification rows not yet marked as
 * merged, folds them into one record per financing type, and relinks the finance rows to that
 * record. LoadCategory rebuilds the year tree and treeListCategory_FocusedNodeChanged reloads the
 * grid for the focused node. The flags _load_category and _FIRST_INIT_gridView1 coordinate the
 * two: the grid is not reloaded while the tree is being built, and columns are configured once per
 * rebuild. Add, edit, delete and context-menu actions open dialog forms and then call these two
 * again to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formView_ItogPG : XtraForm
    {
        /// <summary>
        /// True while the year tree is being rebuilt. treeListCategory_FocusedNodeChanged returns
        /// at once while it is set, so the node appends and the focus reset inside LoadCategory do
        /// not trigger grid reloads.
        /// </summary>
        bool _load_category;
        /// <summary>
        /// When true, the next grid load clears the grid columns and re-applies captions, widths,
        /// grouping and the amount summary. It is reset to false after that setup and set again by
        /// LoadCategory and the Load handler.
        /// </summary>
        bool _FIRST_INIT_gridView1;
        /// <summary>
        /// Read only during the first column setup: when it is not -1, the grid row whose Oid
        /// equals it is focused.
        /// </summary>
        public int _focusId; // Oid inserted row

        /// <summary>
        /// Set in the Load handler when the current user's OrgsRead list contains the current
        /// organisation. It disables the add, edit and delete buttons, opens edit dialogs read-only
        /// and suppresses the row context menu.
        /// </summary>
        bool flRead;
        /// <summary>
        /// Set in the Load handler when a set_User matching the FlControl criterion is found. It
        /// adds the status column Column9, filled by status(), and keeps the status menu item
        /// visible.
        /// </summary>
        bool flControl;

        


        /// <summary>
        /// Starts with _load_category true so focus changes raised before the first LoadCategory
        /// finishes are ignored. _focusId starts at -1 so no row is focused by Oid unless a caller
        /// sets it.
        /// </summary>
        public formView_ItogPG()
        {
            InitializeComponent();
            
            _load_category = true;
            
            _focusId = -1;  // Oid inserted row

            _FIRST_INIT_gridView1 = false;
            flRead = false;
            flControl = false;
        }


        /// <summary>
        /// Registered with the MDI parent in the Load handler so the parent can ask this form to
        /// reload. The tree is rebuilt first because the grid reload reads the tree's focused node.
        /// </summary>
        private void RefreshForm()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }


        /// <summary>
        /// The order matters: tree, context menu, the 2017 justification merge, and only then the
        /// grid, so the Column7 flag already reflects the relinked justifications.
        /// </summary>
        private void formView_ItogPG_Load(object sender, EventArgs e)
        {
            (this.MdiParent as Form1).SetRefreshChildForm(RefreshForm);

            this.Location = DalvoTia.cls_App.GetStartPositionPoint(0, 0, this.Width, this.Height);

            LoadCategory();
            
            int i = -1;
            // popupMenuMain is rebuilt from every item in the bar manager's "menu" category; in
            // the designer these are bObosPG and barStatusDoc.
            popupMenuMain.ClearLinks();
            i = barManager1.Categories["menu"].GetItemCount();
            if (i > 0)
            {
                bool flVisible;
                BarItem item;
                for (int ij = 0; ij < i; ij++)
                {
                    flVisible = false;
                    item = barManager1.Categories["menu"].GetItem(ij);
                    if (item.Tag != null) flVisible = true;
                    // The second argument of ItemLinks.Add is the begin-group flag, so an item
                    // with a non-null Tag starts a new group in the menu; it does not control
                    // visibility.
                    popupMenuMain.ItemLinks.Add(item, flVisible);
                }
            }


            
            using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
            {
                // flControl turns on if any set_User in the session matches the FlControl
                // criterion.
                if (sess.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null) flControl = true;

                set_Org org = BVVGlobal.oXpo.GetOrgBySession(sess);
                // flRead is true only when the current organisation appears in the current user's
                // OrgsRead list.
                if (BVVGlobal.oXpo.GetUserBySession(sess).OrgsRead.IndexOf(org) >= 0) flRead = true;
                else flRead = false;


                set_Org org2 = BVVGlobal.oXpo.GetOrgBySession(sess);

                // First pass, for plan justifications: selects set_ObosP rows of this organisation
                // linked to a finP of year 2017 whose str_finP is still empty. Each processed
                // source gets "+" below, so it is not selected again on a later load.
                var ob = new DevExpress.Xpo.XPCollection<set_ObosP>(sess, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and IsNullOrEmpty(str_finP) and finP.year==? and org==?", 2017, org2));

                if (ob != null)
                {
                    // When no unmarked rows exist, rows marked "-" are taken instead.
                    if (ob.Count == 0)
                    {
                        ob = new DevExpress.Xpo.XPCollection<set_ObosP>(sess, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and str_finP=='-' and finP.year==? and org==?", 2017, org2));
                    }
                    set_ObosP t2;
                    set_NPA np;
                    foreach (set_ObosP z2 in ob)
                    {
                        t2 = null;
                        // The merged target for this organisation, year 2017 and financing type is
                        // recognised by a non-empty str_finP. When none exists, a new one is
                        // created with empty strings in its text fields so the Trim calls below
                        // work on it.
                        t2 = sess.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, z2.finP.type, org2));
                        if (t2 == null)
                        {
                            t2 = new set_ObosP(sess)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = org2,
                                        str_finP = "",
                                        nameMerop = "",
                                        nameProg = "",
                                        obosSoot = "",
                                        year = 2017,
                                        type_finP = z2.finP.type
                                    };
                        }
                        // A source text is appended, trimmed and followed by "; ", when it is
                        // non-empty and differs from the whole merged text after trimming. For
                        // example, starting from "" with sources " A " and then "B", the merged
                        // text becomes "A; " and then "A; B; ".
                        if (z2.nameProg != null && z2.nameProg.Trim() != t2.nameProg.Trim())
                            if (z2.nameProg != "") t2.nameProg += z2.nameProg.Trim() + "; ";
                        if (z2.nameMerop != null && z2.nameMerop.Trim() != t2.nameMerop.Trim())
                            if (z2.nameMerop != "") t2.nameMerop += z2.nameMerop.Trim() + "; ";
                        if (z2.obosSoot != null && z2.obosSoot.Trim() != t2.obosSoot.Trim())
                            if (z2.obosSoot != "") t2.obosSoot += z2.obosSoot.Trim() + "; ";
                        // str_finP accumulates the Oid of each finance row linked to the merged
                        // record, each followed by ';', e.g. "12;15;". simpleDelete reads the
                        // plan-schedule counterpart in this same format.
                        t2.str_finP += z2.finP.Oid.ToString() + ";";
                        // NPA links are copied into the target without duplicates, checked with
                        // IndexOf on the target collection.
                        foreach (set_NPA z3 in z2.NPAs)
                        {
                            np = z3;
                            if (t2.NPAs.IndexOf(np) < 0) t2.NPAs.Add(np);
                        }


                        // The finance row is relinked to the merged record and the source is
                        // marked "+". The merged record is then saved, so a later source of the
                        // same type can find it through the non-empty str_finP query.
                        z2.finP.obosnovanie = t2;
                        z2.finP.Save();

                        z2.str_finP = "+";
                        z2.Save();

                        t2.Save();
                    }
                    // Second pass: set_FinancesPZ rows of 2017 still pointing to a justification
                    // without type_finP, i.e. not a merged record, are folded in the same way.
                    // Their text is read from that linked justification.
                    var fP = new DevExpress.Xpo.XPCollection<set_FinancesPZ>(sess, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finP)", 2017, org2));
                    foreach (set_FinancesPZ z2 in fP)
                    {
                        t2 = null;
                        t2 = sess.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, z2.type, org2));
                        if (t2 == null)
                        {
                            t2 = new set_ObosP(sess)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = org2,
                                        str_finP = "",
                                        nameMerop = "",
                                        nameProg = "",
                                        obosSoot = "",
                                        year = 2017,
                                        type_finP = z2.type
                                    };
                        }
                        if ((z2.obosnovanie.nameProg != null) && (z2.obosnovanie.nameProg.Trim() != t2.nameProg.Trim()))
                            if (z2.obosnovanie.nameProg != "") t2.nameProg += z2.obosnovanie.nameProg.Trim() + "; ";
                        if (z2.obosnovanie.nameMerop != null && z2.obosnovanie.nameMerop.Trim() != t2.nameMerop.Trim())
                            if (z2.obosnovanie.nameMerop != "") t2.nameMerop += z2.obosnovanie.nameMerop.Trim() + "; ";
                        if ((z2.obosnovanie.obosSoot != null) && (z2.obosnovanie.obosSoot.Trim() != t2.obosSoot.Trim()))
                            if (z2.obosnovanie.obosSoot != "") t2.obosSoot += z2.obosnovanie.obosSoot.Trim() + "; ";
                        t2.str_finP += z2.Oid.ToString() + ";";
                        foreach (set_NPA z3 in z2.obosnovanie.NPAs)
                        {
                            np = z3;
                            if (t2.NPAs.IndexOf(np) < 0) t2.NPAs.Add(np);
                        }


                        // Only the finance row is relinked here; the justification it pointed to
                        // before is left as it is.
                        z2.obosnovanie = t2;
                        z2.Save();

                        t2.Save();
                    }
                }


                // The same two passes run for plan-schedule justifications: set_ObosPG against
                // finPG, then set_FinancesPG. The fields merged are obosCena, obosInoe, obosPost,
                // obosTreb and methods.
                var obPG = new DevExpress.Xpo.XPCollection<set_ObosPG>(sess, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and IsNullOrEmpty(str_finPG) and finPG.year==? and org==?", 2017, org2));

                if (obPG != null)
                {
                    if (obPG.Count == 0)
                    {
                        obPG = new DevExpress.Xpo.XPCollection<set_ObosPG>(sess, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and str_finPG=='-' and finPG.year==? and org==?", 2017, org2));
                    }
                    set_ObosPG t3;

                    foreach (set_ObosPG z2 in obPG)
                    {
                        t3 = null;
                        // The target is looked up by organisation, year 2017 and type_finPG. A new
                        // target gets empty strings in its text fields, including methods, which
                        // the duplicate check below splits.
                        t3 = sess.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, z2.finPG.type, org2));
                        if (t3 == null)
                        {
                            t3 = new set_ObosPG(sess)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = org2,
                                        str_finPG = "",
                                        obosCena = "",
                                        methods = "",
                                        obosInoe = "",
                                        obosPost = "",
                                        obosTreb = "",
                                        year = 2017,
                                        type_finPG = z2.finPG.type,
                                    };
                        }
                        if (z2.obosCena != null && z2.obosCena.Trim() != t3.obosCena.Trim())
                            if (z2.obosCena != "") t3.obosCena += z2.obosCena.Trim() + "; ";
                        if (z2.obosInoe != null && z2.obosInoe.Trim() != t3.obosInoe.Trim())
                            if (z2.obosInoe != "") t3.obosInoe += z2.obosInoe.Trim() + "; ";
                        if (z2.obosPost != null && z2.obosPost.Trim() != t3.obosPost.Trim())
                            if (z2.obosPost != "") t3.obosPost += z2.obosPost.Trim() + "; ";
                        if (z2.obosTreb != null && z2.obosTreb.Trim() != t3.obosTreb.Trim())
                            if (z2.obosTreb != "") t3.obosTreb += z2.obosTreb.Trim() + "; ";
                        // Methods are ';'-separated and each one is added only when it is not
                        // already an entry of the merged list. With "e1;e2;" and source
                        // "e2;e3", the result is "e1;e2;e3;". With "e11;" present, "e1" is
                        // still added.
                        string[] ms = z2.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string z3 in ms)
                        {
                            if (Array.IndexOf(t3.methods.Split(';'), z3) < 0) t3.methods += z3 + ";";
                        }


                        // The finPG Oid is recorded in str_finPG; simpleDelete later removes it
                        // from this list, or deletes the record when it is the only entry.
                        t3.str_finPG += z2.finPG.Oid.ToString() + ";";

                        z2.finPG.obosnovanie = t3;
                        z2.finPG.Save();

                        z2.str_finPG = "+";
                        z2.Save();

                        t3.Save();


                    }

                    // set_FinancesPG rows whose justification has no type_finPG are relinked to
                    // the merged record of their own type.
                    var fPG = new DevExpress.Xpo.XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finPG)", 2017, org2));
                    foreach (set_FinancesPG z2 in fPG)
                    {
                        t3 = null;
                        t3 = sess.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, z2.type, org2));
                        if (t3 == null)
                        {
                            t3 = new set_ObosPG(sess)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = org2,
                                        str_finPG = "",
                                        obosCena = "",
                                        methods = "",
                                        obosInoe = "",
                                        obosPost = "",
                                        obosTreb = "",
                                        year = 2017,
                                        type_finPG = z2.type
                                    };
                        }
                        if (z2.obosnovanie.obosCena != null && z2.obosnovanie.obosCena.Trim() != t3.obosCena.Trim())
                            if (z2.obosnovanie.obosCena != "") t3.obosCena += z2.obosnovanie.obosCena.Trim() + "; ";
                        if (z2.obosnovanie.obosInoe != null && z2.obosnovanie.obosInoe.Trim() != t3.obosInoe.Trim())
                            if (z2.obosnovanie.obosInoe != "") t3.obosInoe += z2.obosnovanie.obosInoe.Trim() + "; ";
                        if (z2.obosnovanie.obosPost != null && z2.obosnovanie.obosPost.Trim() != t3.obosPost.Trim())
                            if (z2.obosnovanie.obosPost != "") t3.obosPost += z2.obosnovanie.obosPost.Trim() + "; ";
                        if (z2.obosnovanie.obosTreb != null && z2.obosnovanie.obosTreb.Trim() != t3.obosTreb.Trim())
                            if (z2.obosnovanie.obosTreb != "") t3.obosTreb += z2.obosnovanie.obosTreb.Trim() + "; ";
                        // Methods of the old justification are merged with the same per-entry
                        // duplicate check as in the first plan-schedule pass.
                        string[] ms = z2.obosnovanie.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string z3 in ms)
                        {
                            if (Array.IndexOf(t3.methods.Split(';'), z3) < 0) t3.methods += z3 + ";";
                        }


                        t3.str_finPG += z2.Oid.ToString() + ";";

                        z2.obosnovanie = t3;
                        z2.Save();

                        t3.Save();
                    }
                }

                // The session is disconnected before the grid load, which opens its own session.
                sess.Disconnect();
            }

            // Height of the header row, where the designer enabled word wrap for captions.
            gridView1.ColumnPanelRowHeight = (20);
            // Forces the full column setup for the first grid load. The handler runs here because
            // LoadCategory left _load_category false.
            _FIRST_INIT_gridView1 = true;
            treeListCategory_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the year tree from scratch: one unbound column, a root "Все" node, and one node
        /// per distinct year found in this organisation's set_FinancesPG rows.
        /// </summary>
        private void LoadCategory()
        {
            _load_category = true;

            try
            {

                // The column is recreated on each call; nodes are looked up below by its field
                // name "Наименование".
                treeList1.Columns.Clear();
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;
                treeList1.ClearNodes();

                // В качестве первого корневого создаем папку "ВСЕ"
                using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                {
                    treeList1.AppendNode(new object[] { "Все" }, -1, 0, 0, 0);

                    set_Org org = BVVGlobal.oXpo.GetOrgBySession(sess);
                    // Years arrive sorted descending, so the nodes appear newest first. The
                    // FindNodeByFieldValue check keeps a single node per year when many rows share
                    // it.
                    var fp = new DevExpress.Xpo.XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("org==? and !IsNullOrEmpty(year)", org), new SortProperty("year", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (fp != null)
                    {
                        foreach (set_FinancesPG z in fp)
                        {
                            if (treeList1.FindNodeByFieldValue("Наименование", z.year.ToString()) == null)
                                treeList1.AppendNode(new object[] { z.year.ToString() }, -1, 0, 0, 0);
                        }
                    }

                    sess.Disconnect();
                }

                // Устанавливаем позицию FocusedNode на корневой
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception ex)
            {
                // Errors are logged with their stack trace and shown in a message box; the flags
                // below are still reset after a failure.
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // Re-enables the focus handler. Callers then invoke
            // treeListCategory_FocusedNodeChanged themselves, since the focus change made above
            // was ignored.
            _load_category = false;

            // Makes the next grid load rebuild its columns.
            _FIRST_INIT_gridView1 = true;
        }

        /// <summary>
        /// Reloads the grid for the focused tree node. A year node filters set_FinancesPG by that
        /// year and the "Все" node shows every year; rows are limited to the current organisation
        /// in both cases. Most actions call it directly with null arguments.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (_load_category) return;

            // The editing buttons are re-enabled or disabled from flRead on every reload.
            if (flRead)
            {
                simpleAdd.Enabled = false;
                simpleEdit.Enabled = false;
                simpleDelete.Enabled = false;
            }
            else
            {
                simpleAdd.Enabled = true;
                simpleEdit.Enabled = true;
                simpleDelete.Enabled = true;
            }


            // Unbinding first means a failed query leaves an empty grid rather than the previous
            // rows.
            gridControl1.DataSource = null;

            try
            {
                TreeListNode node = treeList1.FocusedNode;
                if (node != null)
                {
                    using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                    {
                        GroupOperator group0 = null;
                        CriteriaOperator criteria0 = null;

                        set_Org org = BVVGlobal.oXpo.GetOrgBySession(sess);

                        XPView xpView1 = null;


                        // Node values are year strings, so year is compared with the string taken
                        // from the node. For "Все" no year condition is built.
                        if ((string)node.GetValue(0) != "Все")
                            criteria0 = new BinaryOperator("year", (string)node.GetValue(0));

                        group0 = new GroupOperator(GroupOperatorType.And, criteria0, new BinaryOperator("org", org));

                        // Fields for the XPView: Oid, year, the type name or the row's own name
                        // when type is empty (Column3), the KBK code joined with spaces from ved,
                        // rasd, csr and vid plus kosgu when present (Column4), number, amount, a
                        // flag telling whether a justification is linked (Column7), and num_izm.
                        // The code addresses computed fields by position as ColumnN.
                        string flds = "Oid;year;iif(IsNullOrEmpty(type),name,type.name);iif(IsNullOrEmpty(kbk.kosgu),kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod,kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod+' '+kbk.kosgu.Kod);number;amount;iif(!IsNullOrEmpty(obosnovanie),true,false);num_izm";

                        // In control mode a ninth field, an empty string, is added as Column9;
                        // status() later writes the document status into it.
                        if (flControl) flds = "Oid;year;iif(IsNullOrEmpty(type),name,type.name);iif(IsNullOrEmpty(kbk.kosgu),kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod,kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod+' '+kbk.kosgu.Kod);number;amount;iif(!IsNullOrEmpty(obosnovanie),true,false);num_izm;''";

                        xpView1 = new XPView(sess, typeof(set_FinancesPG), flds, group0);
                        // Sorted by year descending, then by name and by KBK.
                        xpView1.Sorting = (new DevExpress.Xpo.SortingCollection(new SortProperty("year", DevExpress.Xpo.DB.SortingDirection.Descending),
                                                                                    new SortProperty("Column3", DevExpress.Xpo.DB.SortingDirection.Ascending),
                                                                                    new SortProperty("Column4", DevExpress.Xpo.DB.SortingDirection.Ascending)));


                        if (xpView1 != null)
                        {
                            // Columns are cleared only on a first-init load, so the new data
                            // source builds them afresh. On later loads the existing columns and
                            // their setup are kept.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns.Clear();
                            }

                            // With rows, the view is copied into a DataTable, which status() needs
                            // in order to write Column9. An empty view is bound directly so the
                            // columns still exist for the setup below.
                            if (xpView1.Count > 0)
                                gridControl1.DataSource = BVVGlobal.oXpo.XPViewToDataTable(xpView1);
                            else
                                gridControl1.DataSource = xpView1;
                            
                            gridView1.OptionsView.ColumnAutoWidth = false;
                            // Column setup: hides Oid and sets captions and widths. Amount is
                            // shown as currency, rows are grouped by year (descending) and then by
                            // name, and a per-group sum of amount appears in the always-visible
                            // group footers.
                            if (_FIRST_INIT_gridView1)
                            {
                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["year"].Caption = "Год";
                                gridView1.Columns["Column3"].Caption = "Наименование";
                                gridView1.Columns["Column4"].Caption = "КБК";
                                gridView1.Columns["number"].Caption = "Номер закупки";
                                gridView1.Columns["amount"].Caption = "Сумма";
                                gridView1.Columns["num_izm"].Caption = "№ изменения";
                                gridView1.Columns["Column7"].Caption = "Обоснование к ПГ";
                                if(flControl)  gridView1.Columns["Column9"].Caption = "Статус документа";


                                gridView1.Columns["year"].Width = 60;
                                gridView1.Columns["Column3"].Width = 350;
                                gridView1.Columns["number"].Width = 80;
                                gridView1.Columns["amount"].Width = 120;
                                gridView1.Columns["Column4"].Width = 250;
                                gridView1.Columns["num_izm"].Width = 100;
                                gridView1.Columns["Column7"].Width = 120;
                                if (flControl) gridView1.Columns["Column9"].Width = 150;

                                gridView1.Columns["amount"].DisplayFormat.FormatType = FormatType.Numeric;
                                gridView1.Columns["amount"].DisplayFormat.FormatString = "{0:c2}";

                                gridView1.Columns["year"].Group();
                                gridView1.Columns["year"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

                                gridView1.Columns["Column3"].Group();
                                gridView1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
                                DevExpress.XtraGrid.GridGroupSummaryItem item1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                                item1.FieldName = "amount";
                                item1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                item1.ShowInGroupColumnFooter = gridView1.Columns["amount"];
                                item1.DisplayFormat = "{0:c2}";
                                gridView1.GroupSummary.Clear();
                                gridView1.GroupSummary.Add(item1);


                                // Cleared so later reloads keep the grid's current columns,
                                // grouping and layout.
                                _FIRST_INIT_gridView1 = false;

                                if (_focusId != -1)
                                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);  
                             }
 
                            // Runs after binding because it writes into the bound DataTable.
                            if(flControl) status();
                        }
                        // Expands the first group row with all its child levels. For a single
                        // year, the block after the session expands every group.
                        gridView1.ExpandGroupRow(-1, true);

                        sess.Disconnect();
                    }
                }

                // Раскрывает все группы
                if ((string)node.GetValue(0) != "Все")
                    gridView1.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // Reset to false here even when the node was null or loading failed.
            _load_category = false;
        }

        /// <summary>
        /// Fills Column9 of every DataTable row with the status of the latest (fl_last)
        /// set_StatusDoc of type "План-график" for that row's year and the current organisation, or
        /// an empty string when none exists. One query runs per row, so rows of the same year
        /// repeat the same lookup.
        /// </summary>
        private void status()
        {
            try
            {
                using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                {
                    // With no data the grid has no rows and the DataSource is the XPView rather
                    // than a DataTable, so this check keeps the casts below from running on it.
                    if (gridView1.RowCount > 0)
                    {
                        for (int i = 0; i < ((DataTable)(gridControl1.DataSource)).Rows.Count; i++)
                        {
                            var sd = sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(((DataTable)(gridControl1.DataSource)).Rows[i]["year"]), BVVGlobal.oXpo.GetOrgBySession(sess)));
                            if (sd != null) ((DataTable)(gridControl1.DataSource)).Rows[i]["Column9"] = sd.status;
                            else ((DataTable)(gridControl1.DataSource)).Rows[i]["Column9"] = "";
                        }
                    }
                    sess.Disconnect();
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Opens formEdit_ItogPG with key -1 to create a record. Its year is preset from the
        /// focused tree node unless that node is "Все".
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            int x = -1;
            try
            {
                TreeListNode node = null;
                string god = "";

                node = treeList1.FocusedNode;
                if (node != null) god = (string)node.GetValue(0);

                formEdit_ItogPG f1 = new formEdit_ItogPG(x, false);
                f1.Location = DalvoTia.cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, f1.Width, f1.Height);
                if (god != "Все") f1._god = god;
                f1.ShowDialog();
                // Refreshes only when the dialog returned OK with a real key. LoadCategory moves
                // the tree focus to "Все", so the grid reloads with all years and the new row is
                // focused by its Oid.
                if (f1.FlagOK && f1.idZ != -1)
                {
                    x = f1.idZ;
                    LoadCategory();
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", x);
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Group rows have negative handles, so only a data row opens the editor; when flRead is
        /// set the editor opens read-only.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int i = gridView1.FocusedRowHandle;

                if (i >= 0)
                {
                    int x = (int)gridView1.GetRowCellValue(i, "Oid");

                    formEdit_ItogPG f1 = new formEdit_ItogPG(x, false);
                    if (flRead) f1.fl_readOnly = true;
                    f1.Location = DalvoTia.cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, f1.Width, f1.Height);


                    f1.ShowDialog();
                    // After OK the tree and grid are rebuilt, and focus returns to the row whose
                    // Oid the dialog reports in idZ.
                    if (f1.FlagOK)
                    {
                        x = f1.idZ;

                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", x);
                    }
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Deletes the focused data row after a Yes confirmation, with No as the default button.
        /// The row is first detached from its merged set_ObosPG.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int i = gridView1.FocusedRowHandle;

                if (i >= 0)
                {
                    int x = (int)gridView1.GetRowCellValue(i, "Oid");

                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно удалить? ", " Сообщение",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bool fl = false;

                        using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                        {
                            // The true argument makes GetObjectByKey read the object from the
                            // database rather than from the session cache.
                            set_FinancesPG fpg = sess.GetObjectByKey<set_FinancesPG>(x, true);
                            if (fpg != null)
                            {
                                if (fpg.obosnovanie != null)
                                {
                                    set_ObosPG opg = fpg.obosnovanie;
                                    // The justification lists the Oids it covers in str_finPG. If
                                    // this row is its only entry, the justification is deleted;
                                    // otherwise this Oid is removed, so "12;15;" for Oid 15
                                    // becomes "12;".
                                    string[] qws = opg.str_finPG.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (qws.Length == 1)
                                        opg.Delete();
                                    else
                                    {
                                        opg.str_finPG = "";
                                        foreach (string qw in qws)
                                        {
                                            if (qw != fpg.Oid.ToString())
                                                opg.str_finPG += qw + ';';
                                        }
                                        opg.Save();
                                    }
                                    // The link is cleared before the row itself is deleted.
                                    fpg.obosnovanie = null;
                                }


                                fpg.Delete();

                                fl = true;
                            }

                            sess.Disconnect();
                        }
                        // The tree is rebuilt because the year may no longer have rows, but the
                        // grid is not re-queried. LoadCategory's focus change is ignored by the
                        // handler, and the row is simply removed from the view.
                        if (fl)
                        {
                            LoadCategory();
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// A double-click acts like the edit button.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            simpleEdit_Click(null, null);
        }

        /// <summary>
        /// The same tree-then-grid reload as RefreshForm.
        /// </summary>
        private void FillGrid()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }

        private void gridView1_GroupLevelStyle(object sender, GroupLevelStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Every group level gets the same half-transparent green background (alpha 105)
                // and dark slate text.
                e.LevelAppearance.BackColor = System.Drawing.Color.FromArgb(105, 10, 165, 29);
                e.LevelAppearance.ForeColor = System.Drawing.Color.DarkSlateGray;
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        private void gridView1_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Handled = true replaces the grid's default footer painting with a plain fill of
                // the same green used for the group rows.
                e.Handled = true;

                e.Appearance.BackColor = System.Drawing.Color.FromArgb(105, 10, 165, 29); ;

                // Draw the footer background.
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        private void gridView1_CustomDrawRowFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Group footers get a lighter fill of the same green (alpha 25), painted the same
                // way.
                e.Handled = true;

                e.Appearance.BackColor = System.Drawing.Color.FromArgb(25, 10, 165, 29);

                // Draw the footer background.
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session s1 = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The find panel is shown or hidden to match the toggle button's state.
                    if (chFind.Checked)
                        gridView1.ShowFindPanel();
                    else
                        gridView1.HideFindPanel();
                    s1.Disconnect();
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session s1 = BVVGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The auto-filter row follows the filter toggle.
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    s1.Disconnect();
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Opens form_LimitsCalc for one year: the focused tree node's year or, under "Все", the
        /// year of the focused row. Does nothing when the grid is empty.
        /// </summary>
        private void bCalcLimits_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.RowCount > 0)
                {
                    TreeListNode node = null;
                    string god = "";

                    node = treeList1.FocusedNode;
                    if (node != null) god = (string)node.GetValue(0);
                    if (god == "Все")
                    {
                        // A negative handle means a group row, so the year is read as its group
                        // value and the group is expanded; for a data row the year cell is read.
                        if (gridView1.FocusedRowHandle < 0)
                        {
                            god = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["year"]).ToString();
                            gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                        }
                        else
                            god = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "year").ToString();
                    }

                    form_LimitsCalc f3 = new form_LimitsCalc(god, 3);
                    f3.ShowDialog();
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Acts only when the focused row's Column9 holds a status. It then opens
        /// formEdit_StatusDoc for the latest plan-schedule status document of that row's year and
        /// reloads tree and grid, so each row of that year shows the new status.
        /// </summary>
        private void barStatusDoc_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Column9").ToString() != String.Empty)
                {
                    int god = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "year"));

                    set_Org org = null;
                    set_StatusDoc sd = null;
                    using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                    {
                        org = BVVGlobal.oXpo.GetOrgBySession(sess);
                        sd = sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("god==? and org==? and type_doc==? and fl_last", god, org, "План-график"));
                        sess.Disconnect();
                    }
                    if (sd != null)
                    {
                        formEdit_StatusDoc form = new formEdit_StatusDoc(sd.Oid, false, false);
                        form.ShowDialog();
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                    }
                }
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The menu is shown only for row menus and only when not read-only. Without flControl
            // the status item is hidden; Visibility is set on the bar item itself, so it stays
            // Never for later popups too.
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row && !flRead)
            {
                if (!flRead)
                {
                    foreach (BarItemLink item in popupMenuMain.ItemLinks)
                    {
                        if (!flControl && item.Item.Name == "barStatusDoc") item.Item.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    foreach (BarItemLink item in popupMenuMain.ItemLinks)
                    {
                        if (item.Item.Name != "barStatusDoc" && item.Item.Name != "bObosPG") item.Item.Visibility = BarItemVisibility.Never;
                        if (!flControl && item.Item.Name == "barStatusDoc") item.Item.Visibility = BarItemVisibility.Never;
                    }
                }

                // The menu opens at the current mouse position.
                popupMenuMain.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// Opens formEdit_ObosnovaniePG with the focused row's Oid and the Oid of its linked
        /// justification, or -1 when none is linked. Afterwards only the grid is reloaded, so
        /// Column7 reflects any new link.
        /// </summary>
        private void bObosPG_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                int idPG = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Oid"));
                int idPlan = -1;
                set_FinancesPG fpg;
                using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.Get_Session("", false))
                {
                    fpg = sess.GetObjectByKey<set_FinancesPG>(idPG);
                    if (fpg.obosnovanie != null)
                    {
                        idPlan = fpg.obosnovanie.Oid;
                    }
                    sess.Disconnect();
                }

                formEdit_ObosnovaniePG f1 = new formEdit_ObosnovaniePG(idPG, idPlan, true);
                if (flRead) f1.fl_readOnly = true;
                f1.ShowDialog();
                treeListCategory_FocusedNodeChanged(null, null);
            }
            catch (Exception e1)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", e1.Message, e1.StackTrace)); 
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

    }
}
