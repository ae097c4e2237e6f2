/*
 * Shows set_FinancesPZ rows for the session's org in a grid grouped by year and name, with a tree
 * of years on the left that filters the grid. Load registers the refresh callback, fills the row
 * popup menu, sets the two permission flags, and merges per-row set_ObosP and set_ObosPG records
 * for year 2017 into one record per type before the first grid load. LoadCategory rebuilds the
 * tree and treeListCategory_FocusedNodeChanged queries the grid. They share two flags:
 * _load_category mutes the focus handler while the tree is rebuilt, and _FIRST_INIT_gridView1
 * makes the next grid load rebuild columns, grouping and sums. Add, edit, delete and the popup
 * actions each open a dialog or change data, then call those two methods again to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    public partial class formView_ItogPZ : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True while LoadCategory rebuilds the tree. The focus handler returns at once while it is
        /// set, so the node appends and the focus reset do not start grid loads. The constructor
        /// also sets it, so the handler does nothing until the first LoadCategory finishes.
        /// </summary>
        bool _load_category;
        /// <summary>
        /// When true, the next grid load clears and rebuilds the columns, captions, widths,
        /// grouping and group sums, and then sets it back to false. LoadCategory sets it true, so
        /// every tree rebuild forces a full column setup. Plain node switches keep whatever layout
        /// the grid already has.
        /// </summary>
        bool _FIRST_INIT_gridView1;

        /// <summary>
        /// Public; when it is not -1 at the time the columns are rebuilt, the grid focuses the row
        /// whose Oid equals it. The constructor sets it to -1.
        /// </summary>
        public int _focusId;
        /// <summary>
        /// True when the current user's OrgsRead contains the session org. It disables the add,
        /// edit and delete buttons, opens the edit dialogs read-only and suppresses the row popup
        /// menu.
        /// </summary>
        bool flRead;
        /// <summary>
        /// Set in Load when the session finds any set_User matching the FlControl criterion. It
        /// adds the status column to the grid and keeps barStatusDoc visible in the popup menu.
        /// </summary>
        bool flControl;

        /// <summary>
        /// Only sets defaults; no data is read until the Load event.
        /// </summary>
        public formView_ItogPZ()
        {
            InitializeComponent();

            _load_category = true;
            _focusId = -1;
            _FIRST_INIT_gridView1 = false;

            flRead = false;
            flControl = false;
        }

        private void RefreshForm()
        {
            // LoadCategory must run first because it clears _load_category; otherwise the handler
            // call below would return without loading the grid.
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Runs once when the form opens. It registers RefreshForm with the MDI parent, places the
        /// form, builds the tree, rebuilds the popup menu, sets flControl and flRead, runs the 2017
        /// merge, and finally loads the grid.
        /// </summary>
        private void formView_ItogPZ_Load(object sender, EventArgs e)
        {
            ((Form1)this.MdiParent).SetRefreshChildForm(new RefreshChildForm(RefreshForm));

            Point p = new Point();
            // The start point comes from cls_App, computed from the form's own width and height.
            p = cls_App.GetStartPositionPoint(0, 0, this.Width, this.Height);
            this.Location = p;

            LoadCategory();

            int i = -1;

            // The popup is rebuilt from the "menu" bar category; in the designer only barObosPZ
            // and barStatusDoc carry that category's Guid.
            popupMenuMain.ClearLinks();

            i = barManager1.Categories["menu"].GetItemCount();
            if (i > 0)
            {
                bool flMenu;
                DevExpress.XtraBars.BarItem bar;

                for (int j = 0; j < i; j++)
                {
                    flMenu = false;
                    bar = barManager1.Categories["menu"].GetItem(j);
                    if (bar.Tag != null) flMenu = true;

                    // The second argument starts a new group in the menu, so an item with a
                    // non-null Tag gets a separator before it.
                    popupMenuMain.ItemLinks.Add(bar, flMenu);
                }
            }


            using(Session ses = SOLRILIAGlobal.oXpo.Get_Session("",false))
            {
                // The criterion has no user condition, so flControl is true if any user in the
                // session's data has the flag.
                set_User u = ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false);
                if (u != null)
                    flControl = true;

                set_Org orgs = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                // flRead depends only on whether the session org is in the current user's OrgsRead
                // list.
                if (SOLRILIAGlobal.oXpo.GetUserBySession(ses).OrgsRead.IndexOf(orgs) >= 0) flRead = true;
                else flRead = false;

                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                // First pass for plan records. It takes set_ObosP rows linked to a 2017 finance
                // row of this org whose str_finP is still empty. When there are none, it falls
                // back to rows marked "-". Each row is folded into a shared record for its finance
                // type.
                XPCollection<set_ObosP> xpc = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and IsNullOrEmpty(str_finP) and finP.year==? and org==?", 2017, org)); 
                if (xpc != null)
                {
                    if (xpc.Count == 0)
                    {
                        xpc = new XPCollection<set_ObosP>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finP) and str_finP=='-' and finP.year==? and org==?", 2017, org));
                    }

                    foreach (set_ObosP row in xpc)
                    {
                        set_ObosP old_obos = null;
                        // The shared record is the one for this org, year 2017 and finance type
                        // whose str_finP is non-empty; one is created below when none exists.
                        old_obos = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?",2017,row.finP.type,org), false);
                        // A new shared record starts with empty strings, so the Trim calls and
                        // concatenations below never meet a null on its side.
                        if (old_obos == null) old_obos = new set_ObosP(ses)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            org = org,
                            str_finP = "",
                            nameMerop = "",
                            nameProg = "",
                            obosSoot = "",
                            year = 2017,
                            type_finP = row.finP.type
                        };

                        // A non-empty row text is appended with "; " unless it equals the whole
                        // accumulated text after Trim. For example, empty nameProg plus row " X "
                        // gives "X; ", and a later row "Y" gives "X; Y; ".
                        if (row.nameProg != null && row.nameProg.Trim() != old_obos.nameProg.Trim() && row.nameProg != "")
                            old_obos.nameProg = old_obos.nameProg + row.nameProg.Trim() + "; ";
                        if (row.nameMerop != null && row.nameMerop.Trim() != old_obos.nameMerop.Trim() && row.nameMerop != "")
                            old_obos.nameMerop = old_obos.nameMerop + row.nameMerop.Trim() + "; ";
                        if (row.obosSoot != null && row.obosSoot.Trim() != old_obos.obosSoot.Trim() && row.obosSoot != "")
                            old_obos.obosSoot = old_obos.obosSoot + row.obosSoot.Trim() + "; ";

                        // str_finP lists the Oid of every finance row merged so far, each followed
                        // by ";". For example, Oids 12 and 15 give "12;15;". The delete handler
                        // splits this list to decide whether to delete or shrink the record.
                        old_obos.str_finP = old_obos.str_finP + row.finP.Oid.ToString() + ";";

                        // NPA links are unioned: an NPA is added only when the shared record does
                        // not already hold it.
                        foreach (set_NPA rowNpa in row.NPAs)
                        {
                            set_NPA curNPA = rowNpa;
                            if (old_obos.NPAs.IndexOf(curNPA) < 0)
                                old_obos.NPAs.Add(curNPA);
                        }

                        // The finance row is repointed to the shared record. The source row is
                        // then marked "+", so neither the empty-str_finP query nor the "-"
                        // fallback picks it up again.
                        row.finP.obosnovanie = old_obos;
                        row.finP.Save();

                        row.str_finP = "+";
                        row.Save();

                        old_obos.Save();
                    }

                    // Second pass: 2017 finance rows of this org whose obosnovanie has no
                    // type_finP, meaning they still point at a record that is not shared. Each is
                    // merged by row.type into the same shared records, using the same text, Oid
                    // and NPA rules.
                    XPCollection<set_FinancesPZ> dt;
                    dt = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finP)", 2017, org));
                    foreach (set_FinancesPZ row in dt)
                    {
                        set_ObosP old_obos = null;
                        old_obos = ses.FindObject<set_ObosP>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finP) and year==? and type_finP==? and org==?", 2017, row.type, org), false);
                        if (old_obos == null) old_obos = new set_ObosP(ses)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            org = org,
                            str_finP = "",
                            nameMerop = "",
                            nameProg = "",
                            obosSoot = "",
                            year = 2017,
                            type_finP = row.type
                        };

                        if (row.obosnovanie.nameProg != null && row.obosnovanie.nameProg.Trim() != old_obos.nameProg.Trim() && row.obosnovanie.nameProg != "")
                            old_obos.nameProg = old_obos.nameProg + row.obosnovanie.nameProg.Trim() + "; ";
                        if (row.obosnovanie.nameMerop != null && row.obosnovanie.nameMerop.Trim() != old_obos.nameMerop.Trim() && row.obosnovanie.nameMerop != "")
                            old_obos.nameMerop = old_obos.nameMerop + row.obosnovanie.nameMerop.Trim() + "; ";
                        if (row.obosnovanie.obosSoot != null && row.obosnovanie.obosSoot.Trim() != old_obos.obosSoot.Trim() && row.obosnovanie.obosSoot != "")
                            old_obos.obosSoot = old_obos.obosSoot + row.obosnovanie.obosSoot.Trim() + "; ";

                        old_obos.str_finP = old_obos.str_finP + row.Oid.ToString() + ";";

                        foreach (set_NPA rowNpa in row.obosnovanie.NPAs)
                        {
                            set_NPA curNPA = rowNpa;
                            if (old_obos.NPAs.IndexOf(curNPA) < 0)
                                old_obos.NPAs.Add(curNPA);
                        }

                        // Only the finance row is repointed here; the old record it pointed to is
                        // left unchanged.
                        row.obosnovanie = old_obos;
                        row.Save();

                        old_obos.Save();
                    }
                }



                // The same two passes for set_ObosPG and set_FinancesPG. The shared record is
                // keyed by org, year 2017 and type_finPG, and the text fields are obosCena,
                // obosInoe, obosPost and obosTreb.
                XPCollection<set_ObosPG> xpcG = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and IsNullOrEmpty(str_finPG) and finPG.year==? and org==?", 2017, org));
                if (xpcG != null)
                {
                    if (xpcG.Count == 0)
                    {
                        xpcG = new XPCollection<set_ObosPG>(ses, CriteriaOperator.Parse("!IsNullOrEmpty(finPG) and str_finPG=='-' and finPG.year==? and org==?", 2017, org));
                    }

                    foreach (set_ObosPG row in xpcG)
                    {
                        set_ObosPG old_obos = null;
                        old_obos = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, row.finPG.type, org), false);
                        if (old_obos == null) old_obos = new set_ObosPG(ses)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            org = org,
                            str_finPG = "",
                            obosCena = "",
                            methods = "",
                            obosInoe = "",
                            obosPost = "",
                            obosTreb = "",
                            year = 2017,
                            type_finPG = row.finPG.type
                        };

                        // Same append rule as the plan texts: a non-empty value is added with "; "
                        // unless it equals the whole accumulated text after Trim.
                        if (row.obosCena != null && row.obosCena.Trim() != old_obos.obosCena.Trim() && row.obosCena != "")
                            old_obos.obosCena = old_obos.obosCena + row.obosCena.Trim() + "; ";
                        if (row.obosInoe != null && row.obosInoe.Trim() != old_obos.obosInoe.Trim() && row.obosInoe != "")
                            old_obos.obosInoe = old_obos.obosInoe + row.obosInoe.Trim() + "; ";
                        if (row.obosPost != null && row.obosPost.Trim() != old_obos.obosPost.Trim() && row.obosPost != "")
                            old_obos.obosPost = old_obos.obosPost + row.obosPost.Trim() + "; ";
                        if (row.obosTreb != null && row.obosTreb.Trim() != old_obos.obosTreb.Trim() && row.obosTreb != "")
                            old_obos.obosTreb = old_obos.obosTreb + row.obosTreb.Trim() + "; ";

                        // methods is a ';'-separated list. A method is skipped when it is already
                        // an entry of the accumulated list, and each kept one is
                        // appended with a trailing ';'.
                        string[] spMm = row.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string itMm in spMm)
                        {
                            string cur_mm = itMm;
                            // Example: accumulated "1;2;" and row "2;3" append only "3;", giving
                            // "1;2;3;". The trailing empty piece from Split(';') never matches,
                            // because empty entries were removed from the row's list.
                            if (Array.IndexOf(old_obos.methods.Split(';'), cur_mm) < 0)
                                old_obos.methods = old_obos.methods + cur_mm + ";";
                        }

                        // str_finPG collects merged finance Oids in the same "Oid;" form as
                        // str_finP.
                        old_obos.str_finPG = old_obos.str_finPG + row.finPG.Oid.ToString() + ";";


                        // The source row is marked "+" only after its finance row is repointed, as
                        // in the plan pass.
                        row.finPG.obosnovanie = old_obos;
                        row.finPG.Save();

                        row.str_finPG = "+";
                        row.Save();

                        old_obos.Save();
                    }



                    // Second PG pass: finance rows whose obosnovanie has no type_finPG are merged
                    // by row.type, and only the finance row is repointed.
                    XPCollection<set_FinancesPG> dt;
                    dt = new XPCollection<set_FinancesPG>(ses, CriteriaOperator.Parse("year==? and org==? and !IsNullOrEmpty(obosnovanie) and IsNullOrEmpty(obosnovanie.type_finPG)", 2017, org));
                    foreach (set_FinancesPG row in dt)
                    {
                        set_ObosPG old_obos = null;
                        old_obos = ses.FindObject<set_ObosPG>(CriteriaOperator.Parse("!IsNullOrEmpty(str_finPG) and year==? and type_finPG==? and org==?", 2017, row.type, org), false);
                        if (old_obos == null) old_obos = new set_ObosPG(ses)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            org = org,
                            str_finPG = "",
                            obosCena = "",
                            methods = "",
                            obosInoe = "",
                            obosPost = "",
                            obosTreb = "",
                            year = 2017,
                            type_finPG = row.type
                        };

                        if (row.obosnovanie.obosCena != null && row.obosnovanie.obosCena.Trim() != old_obos.obosCena.Trim() && row.obosnovanie.obosCena != "")
                            old_obos.obosCena = old_obos.obosCena + row.obosnovanie.obosCena.Trim() + "; ";
                        if (row.obosnovanie.obosInoe != null && row.obosnovanie.obosInoe.Trim() != old_obos.obosInoe.Trim() && row.obosnovanie.obosInoe != "")
                            old_obos.obosInoe = old_obos.obosInoe + row.obosnovanie.obosInoe.Trim() + "; ";
                        if (row.obosnovanie.obosPost != null && row.obosnovanie.obosPost.Trim() != old_obos.obosPost.Trim() && row.obosnovanie.obosPost != "")
                            old_obos.obosPost = old_obos.obosPost + row.obosnovanie.obosPost.Trim() + "; ";
                        if (row.obosnovanie.obosTreb != null && row.obosnovanie.obosTreb.Trim() != old_obos.obosTreb.Trim() && row.obosnovanie.obosTreb != "")
                            old_obos.obosTreb = old_obos.obosTreb + row.obosnovanie.obosTreb.Trim() + "; ";

                        // Methods from the linked record are merged by the same rule as in the
                        // first PG pass.
                        string[] spMm = row.obosnovanie.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string itMm in spMm)
                        {
                            string cur_mm = itMm;
                            if (Array.IndexOf(old_obos.methods.Split(';'), cur_mm) < 0)
                                old_obos.methods = old_obos.methods + cur_mm + ";";
                        }

                        old_obos.str_finPG = old_obos.str_finPG + row.Oid.ToString() + ";";

                        row.obosnovanie = old_obos;
                        row.Save();

                        old_obos.Save();
                    }
                }

                ses.Disconnect();
            }

            // Set after the merge and just before the first grid load.
            this.gridView1.ColumnPanelRowHeight = 20;

            // Guarantees that the load below builds the columns, captions and group sums from
            // scratch.
            _FIRST_INIT_gridView1 = true;
            treeListCategory_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the year tree. It holds one "Все" node and then one node per distinct year of
        /// this org's set_FinancesPZ rows, newest first. It then focuses the first node and arms
        /// the next grid load to rebuild its columns.
        /// </summary>
        private void LoadCategory()
        {
            _load_category = true;

            try
            {
                // The single column is recreated with field name "Наименование", so that
                // FindNodeByFieldValue below and GetValue(0) in the focus handler read the same
                // column.
                this.treeList1.Columns.Clear();
                this.treeList1.Columns.Add();
                this.treeList1.Columns[0].Caption = "Наименование";
                this.treeList1.Columns[0].FieldName = "Наименование";
                this.treeList1.Columns[0].VisibleIndex = 0;
                this.treeList1.ClearNodes();

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // "Все" is appended first, so Nodes[0], which is focused at the end, is always
                    // that node, and a rebuild shows all years.
                    treeList1.AppendNode(new object[] { "Все" }, -1);

                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                    // Rows are read newest year first, and a year already present as a node is
                    // skipped. For example, years 2018, 2018, 2017 give the nodes Все, 2018, 2017.
                    XPCollection<set_FinancesPZ> dt = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and !IsNullOrEmpty(year)", org), new SortProperty("year", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (dt != null)
                    {
                        foreach (set_FinancesPZ row in dt)
                        {
                            if (treeList1.FindNodeByFieldValue("Наименование", row.year.ToString()) == null)
                                treeList1.AppendNode(new object[] { row.year.ToString() },-1);
                        }
                    }

                    ses.Disconnect();
                }

                // Setting the focus fires FocusedNodeChanged, which returns at once because
                // _load_category is still true.
                treeList1.FocusedNode = this.treeList1.Nodes[0];
            }
            catch (Exception e)
            {
                // Errors are logged with their stack trace and shown; the flags below are reset
                // either way, because the catch does not rethrow.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));

                XtraMessageBox.Show(e.Message);
            }

            // From here on, focus changes reload the grid.
            _load_category = false;

            // Forces the next grid load to rebuild columns and sums, because the tree may now hold
            // different years.
            _FIRST_INIT_gridView1 = true;
        }

        /// <summary>
        /// Loads the grid for the focused tree node. It sets the button states, builds an XPView
        /// over set_FinancesPZ filtered by org and, unless the node is "Все", by year. On the first
        /// load after a rebuild it also sets up the columns, grouping and sums.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (_load_category) return;

            // Buttons are re-enabled or disabled on every load, following flRead.
            if (flRead)
            {
                this.simpleAdd.Enabled = false;
                this.simpleEdit.Enabled = false;
                this.simpleDelete.Enabled = false;
            }
            else
            {
                this.simpleAdd.Enabled = true;
                this.simpleEdit.Enabled = true;
                this.simpleDelete.Enabled = true;
            }


            // Cleared before the query, so the grid stays empty if the query throws.
            this.gridControl1.DataSource = null;
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode NewFocusedNode = treeList1.FocusedNode;
                if (NewFocusedNode == null) return;

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    DevExpress.Data.Filtering.GroupOperator def_Go = null;
                    DevExpress.Data.Filtering.CriteriaOperator cr1 = null;
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                    XPView xpView = null;

                    // The node text is compared with the year property; for the "Все" node cr1 is
                    // left null and only the org condition is added.
                    if ((string)NewFocusedNode.GetValue(0) != "Все") cr1 = new BinaryOperator("year", NewFocusedNode.GetValue(0));
                    def_Go = new GroupOperator(GroupOperatorType.And, cr1, new BinaryOperator("org", org));
                    // Unnamed expressions become ColumnN by their 1-based position: Column3 is the
                    // type name, or the row's name when there is no type. Column4 joins the ved,
                    // rasd, csr and vid codes with spaces and adds the kosgu code when one is set.
                    // Column10 is the has-obosnovanie flag.
                    string sel = "Oid;year;iif(IsNullOrEmpty(type),name,type.name);iif(IsNullOrEmpty(kbk.kosgu),kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod,kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod+' '+kbk.kosgu.Kod);number;amount;amount1;amount2;amount_posl;iif(!IsNullOrEmpty(obosnovanie),true,false);num_izm";
                    // For control users a twelfth expression '' is added. It becomes Column12,
                    // which status() fills with the document status text.
                    if (flControl) sel = "Oid;year;iif(IsNullOrEmpty(type),name,type.name);iif(IsNullOrEmpty(kbk.kosgu),kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod,kbk.ved.Kod+' '+kbk.rasd.Kod+' '+kbk.csr.Kod+' '+kbk.vid.Kod+' '+kbk.kosgu.Kod);number;amount;amount1;amount2;amount_posl;iif(!IsNullOrEmpty(obosnovanie),true,false);num_izm;''";

                    xpView = new XPView(ses, typeof(set_FinancesPZ),
                        sel, def_Go);
                    // Rows are sorted by year descending, then by name expression and KBK string
                    // ascending.
                    xpView.Sorting = new SortingCollection(new SortProperty[] {
                        new SortProperty("year",DevExpress.Xpo.DB.SortingDirection.Descending),
                        new SortProperty("Column3",DevExpress.Xpo.DB.SortingDirection.Ascending),
                        new SortProperty("Column4",DevExpress.Xpo.DB.SortingDirection.Ascending)
                    });

                    if (xpView != null)
                    {
                        if (_FIRST_INIT_gridView1) // True только когда переходишь по вкладке категории
                        {
                            gridView1.Columns.Clear();
                            gridView1.GroupSummary.Clear();
                        }

                        // A non-empty view is converted to a DataTable, which status() relies on
                        // when it casts the DataSource. An empty view is bound directly, and
                        // status() skips it because RowCount is zero.
                        if (xpView.Count > 0) this.gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView);
                        else this.gridControl1.DataSource = xpView;
                        gridView1.OptionsView.ColumnAutoWidth = false;

                        if (_FIRST_INIT_gridView1)
                        {
                            // Oid stays in the data so edit, delete and the popup actions can read
                            // it, but it is hidden from the user.
                            this.gridView1.Columns["Oid"].Visible = false;

                            this.gridView1.Columns["year"].Caption = "Год";
                            this.gridView1.Columns["Column3"].Caption = "Наименование";
                            this.gridView1.Columns["Column4"].Caption = "КБК";
                            this.gridView1.Columns["number"].Caption = "Номер закупки";
                            this.gridView1.Columns["amount"].Caption = "Сумма на тек. год";
                            this.gridView1.Columns["amount1"].Caption = "Сумма на 1й год";
                            this.gridView1.Columns["amount2"].Caption = "Сумма на 2й год";
                            this.gridView1.Columns["amount_posl"].Caption = "Сумма на посл. годы";
                            this.gridView1.Columns["num_izm"].Caption = "№ изменения";
                            this.gridView1.Columns["Column10"].Caption = "Обоснование к ПЗ";
                            if (flControl) this.gridView1.Columns["Column12"].Caption = "Статус документа";

                            this.gridView1.Columns["year"].Width = 60;
                            this.gridView1.Columns["Column3"].Width = 350;
                            this.gridView1.Columns["number"].Width = 80;
                            this.gridView1.Columns["amount"].Width = 120;
                            this.gridView1.Columns["Column4"].Width = 250;
                            this.gridView1.Columns["amount1"].Width = 120;
                            this.gridView1.Columns["amount2"].Width = 120;
                            this.gridView1.Columns["amount_posl"].Width = 120;
                            this.gridView1.Columns["num_izm"].Width = 100;
                            this.gridView1.Columns["Column10"].Width = 120;
                            if (flControl) this.gridView1.Columns["Column12"].Width = 150;


                            this.gridView1.Columns["amount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // "{0:c2}" shows the amounts as currency with two decimals in the
                            // current culture.
                            this.gridView1.Columns["amount"].DisplayFormat.FormatString = "{0:c2}";
                            this.gridView1.Columns["amount1"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridView1.Columns["amount1"].DisplayFormat.FormatString = "{0:c2}";
                            this.gridView1.Columns["amount2"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridView1.Columns["amount2"].DisplayFormat.FormatString = "{0:c2}";
                            this.gridView1.Columns["amount_posl"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridView1.Columns["amount_posl"].DisplayFormat.FormatString = "{0:c2}";


                            // Grouping by year and then by Column3 makes each name within each
                            // year a group, and those groups get the summed footers defined below.
                            this.gridView1.Columns["year"].Group();
                            this.gridView1.Columns["year"].SortOrder = ColumnSortOrder.Descending;

                            this.gridView1.Columns["Column3"].Group();


                            // Group footers are always shown, so the sums appear even when a group
                            // is collapsed.
                            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;

                            // Four Sum items, one each for amount, amount1, amount2 and
                            // amount_posl, each shown under its own column in the group footer and
                            // formatted like the cells.
                            DevExpress.XtraGrid.GridGroupSummaryItem item1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item1.FieldName = "amount"; 
                            item1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item1.ShowInGroupColumnFooter = this.gridView1.Columns["amount"];
                            item1.DisplayFormat = "{0:c2}";
                            this.gridView1.GroupSummary.Add(item1);

                            DevExpress.XtraGrid.GridGroupSummaryItem item2 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item2.FieldName = "amount1";
                            item2.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item2.ShowInGroupColumnFooter = this.gridView1.Columns["amount1"];
                            item2.DisplayFormat = "{0:c2}";
                            this.gridView1.GroupSummary.Add(item2);

                            DevExpress.XtraGrid.GridGroupSummaryItem item3 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item3.FieldName = "amount2";
                            item3.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item3.ShowInGroupColumnFooter = this.gridView1.Columns["amount2"];
                            item3.DisplayFormat = "{0:c2}";
                            this.gridView1.GroupSummary.Add(item3);

                            DevExpress.XtraGrid.GridGroupSummaryItem item4 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item4.FieldName = "amount_posl";
                            item4.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item4.ShowInGroupColumnFooter = this.gridView1.Columns["amount_posl"];
                            item4.DisplayFormat = "{0:c2}";
                            this.gridView1.GroupSummary.Add(item4);


                            // Cleared so later node switches rebind data without clearing the
                            // column layout or the sums.
                            _FIRST_INIT_gridView1 = false;
                            // LocateByValue turns the stored Oid into a row handle for the focus.
                            if (_focusId != -1)
                                this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", _focusId);
                        }

                        // Runs on every load for control users, because Column12 comes back as ''
                        // from the query each time.
                        if (flControl) status();
                    }

                    // Group row handles are negative and -1 is the first group, so this
                    // recursively expands the newest year's group.
                    this.gridView1.ExpandGroupRow(-1, true);

                    ses.Disconnect();
                }

                // For a single year every group is expanded; for "Все" only the first year stays
                // open.
                if ((string)NewFocusedNode.GetValue(0) != "Все") gridView1.ExpandAllGroups();
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }

            _load_category = false;
        }

        /// <summary>
        /// Fills Column12 row by row with the status of the set_StatusDoc whose type_doc is "План
        /// закупок", whose god equals the row's year and which has fl_last set for the session org.
        /// It writes "" when no such record exists, and rows of the same year get the same status.
        /// </summary>
        private void status()
        {
            try
            {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    if (this.gridView1.RowCount > 0)
                    {
                        // One query runs per grid row; the DataTable is read directly, so this
                        // works only after a non-empty load has bound a DataTable.
                        for (int i = 0; i < ((DataTable)this.gridControl1.DataSource).Rows.Count; i++)
                        {
                            set_StatusDoc rowSt = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План закупок", Convert.ToInt32(((DataTable)this.gridControl1.DataSource).Rows[i]["year"]), SOLRILIAGlobal.oXpo.GetOrgBySession(ses)), false);
                            if (rowSt != null)
                                ((DataTable)this.gridControl1.DataSource).Rows[i]["Column12"] = rowSt.status;
                            else
                                ((DataTable)this.gridControl1.DataSource).Rows[i]["Column12"] = "";
                        }
                    }

                    ses.Disconnect();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }

        }


        /// <summary>
        /// Opens formEdit_ItogPG with -1 as the id and passes the focused year unless "Все" is
        /// focused. If the dialog reports OK with a new id, the tree and grid are rebuilt and that
        /// row gets the focus.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            int idZ = -1;

            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode NewFocusedNode = null;
                string god = "";

                NewFocusedNode = treeList1.FocusedNode;
                if (NewFocusedNode != null)
                    god = (string)NewFocusedNode.GetValue(0);

                formEdit_ItogPG frm = new formEdit_ItogPG(idZ, true);
                frm.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, frm.Width, frm.Height);
                if (god != "Все") frm._god = god;

                frm.ShowDialog();

                // An id still at -1 means nothing was saved, so no refresh is done.
                if (frm.FlagOK && frm.idZ != -1)
                {
                    idZ = frm.idZ;
                    LoadCategory();
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Reads the focused row's Oid and opens formEdit_ItogPG for it, read-only when flRead is
        /// set. Rows with negative handles, such as group rows, are ignored.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = this.gridView1.FocusedRowHandle;
                if (rowHandle >= 0)
                {
                    int idZ = (int)this.gridView1.GetRowCellValue(rowHandle, "Oid");

                    formEdit_ItogPG frm = new formEdit_ItogPG(idZ, true);
                    if (flRead) frm.fl_readOnly = true;
                    frm.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, frm.Width, frm.Height);
                    frm.ShowDialog();

                    // The id is read back from the form, and the full reload is needed because the
                    // year, name or KBK may have changed the row's group.
                    if (frm.FlagOK)
                    {
                        idZ = frm.idZ;
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                    }
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// After a confirmation that defaults to No, it loads the finance row by key. It detaches
        /// the row from its shared set_ObosP, or deletes that record when it holds only this row,
        /// then deletes the row and updates the tree and grid.
        /// </summary>
        private void simpleDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = this.gridView1.FocusedRowHandle;
                if (rowHandle >= 0)
                {
                    int idZ = (int)this.gridView1.GetRowCellValue(rowHandle, "Oid");

                    if (XtraMessageBox.Show("Действительно удалить? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bool delRow = false;

                        using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_FinancesPZ row = ses.GetObjectByKey<set_FinancesPZ>(idZ, true);
                            if (row != null)
                            {
                                if (row.obosnovanie != null)
                                {
                                    set_ObosP old_obos = row.obosnovanie;
                                    string[] arr = old_obos.str_finP.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                    // Example: str_finP "12;15;" when deleting 12 is rebuilt as
                                    // "15;". If str_finP is just "12;", the shared record itself
                                    // is deleted.
                                    if (arr.Length == 1)
                                        old_obos.Delete();
                                    else
                                    {
                                        old_obos.str_finP = "";
                                        foreach (string itArr in arr)
                                        {
                                            if (itArr != row.Oid.ToString())
                                                old_obos.str_finP = old_obos.str_finP + itArr + ';';
                                        }
                                        old_obos.Save();
                                    }
                                        

                                    // The link is cleared before row.Delete so the row does not
                                    // keep pointing at the shared record.
                                    row.obosnovanie = null;
                                }
                                

                                row.Delete();
                                delRow = true;
                            }

                            ses.Disconnect();
                        }
                        // LoadCategory refreshes the years. DeleteRow then removes the row from
                        // the bound data without a new query, and the next grid load rebuilds the
                        // columns.
                        if (delRow)
                        {
                            LoadCategory();
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }


        /// <summary>
        /// Double-click goes through the edit path, so flRead and the focused-row check apply there
        /// too.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            simpleEdit_Click(null, null);
        }

        /// <summary>
        /// The same tree-then-grid sequence as RefreshForm, in the same required order.
        /// </summary>
        private void FillGrid()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }
        /// <summary>
        /// Gives every group level the same colour: green at alpha 105 with dark slate gray text.
        /// </summary>
        private void gridView1_GroupLevelStyle(object sender, DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                e.LevelAppearance.BackColor = Color.FromArgb(105, 10, 165, 29); ;
                e.LevelAppearance.ForeColor = Color.DarkSlateGray;    
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Setting Handled stops the grid's own footer painting; this handler paints only a green
        /// background at alpha 105.
        /// </summary>
        private void gridView1_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Group footers get the same green at the lighter alpha 25, so they stand apart from the
        /// grid footer.
        /// </summary>
        private void gridView1_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }



        /// <summary>
        /// Shows or hides the grid's find panel according to the state of the chFind check button.
        /// </summary>
        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    if (this.chFind.Checked)
                        gridView1.ShowFindPanel();
                    else
                        gridView1.HideFindPanel();
                    ses.Disconnect();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The auto-filter row follows the state of the chFilter check button.
        /// </summary>
        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    this.gridView1.OptionsView.ShowAutoFilterRow = this.chFilter.Checked;
                    ses.Disconnect();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));

                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Opens formEdit_ObosnovanieP for the focused finance row, passing the Oid of its linked
        /// set_ObosP or -1 when there is none. Afterwards it reloads the grid for the current node
        /// whatever the dialog's outcome, without rebuilding the tree.
        /// </summary>
        private void barObosPZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int idZ = Convert.ToInt32(this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "Oid"));
                int oId = -1;

                set_FinancesPZ row;

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    row = ses.GetObjectByKey<set_FinancesPZ>(idZ);
                    if (row.obosnovanie != null)
                        oId = row.obosnovanie.Oid;

                    ses.Disconnect();
                }

                formEdit_ObosnovanieP frm = new formEdit_ObosnovanieP(idZ, oId, true);
                if (flRead) frm.fl_readOnly = true;
                frm.ShowDialog();

                treeListCategory_FocusedNodeChanged(null, null);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The menu appears only for data rows and only when flRead is false. For users without
        /// flControl, barStatusDoc is hidden before showing; its Visibility is set to Never and is
        /// not set back here.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row && !flRead)
            {
                DevExpress.XtraBars.BarItemLink link;

                foreach (object itLink in popupMenuMain.ItemLinks)
                {
                    link = (DevExpress.XtraBars.BarItemLink)itLink;
                    if (!flControl && link.Item.Name == "barStatusDoc") link.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                popupMenuMain.ShowPopup(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));

            }
        }

        /// <summary>
        /// Acts only when the focused row's Column12 is non-empty, meaning status() found a status
        /// for that year. It looks up the latest "План закупок" status record for the year and org,
        /// opens formEdit_StatusDoc for it, and then rebuilds the tree and grid so the new status
        /// appears.
        /// </summary>
        private void barStatusDoc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "Column12").ToString() != string.Empty)
                {
                    int god = Convert.ToInt32(this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "year"));
                    set_Org org = null; 
                    set_StatusDoc row=null; 
                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                        row = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("god==? and org==? and type_doc==? and fl_last", god, org, "План закупок"), false);

                        ses.Disconnect();
                    }

                    if (row != null)
                    {

                        formEdit_StatusDoc frm = new formEdit_StatusDoc(row.Oid, false, false); // с историей
                        frm.ShowDialog();

                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                    }
                }

            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }
    }
}
