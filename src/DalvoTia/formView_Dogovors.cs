/*
 * Lists the current organization's contracts (set_Dogovor) in a tree with one node per year, for a
 * form that runs as a child of the main Form1 window. On load the form registers RefreshForm with
 * its parent, builds the year tree, fills three popup menus from bar manager categories and sets
 * the import choice and period dates. It then writes a year into every contract that lacks one and
 * calls the focus handler directly. RefreshForm repeats the tree build and focus call whenever the
 * parent asks for a refresh. _load_category is true while the tree is being rebuilt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.Xpo;

using DalvoTia;
using Excel = Microsoft.Office.Interop.Excel;
using log4net;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DalvoTia
{
    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        #region Открытые переменные
        /// <summary>
        /// Starts at -1 from the constructor and is public, so other code can read or set it.
        /// </summary>
        public int _focusId;
        #endregion

        #region Закрытые переменные
        /// <summary>
        /// Set in the constructor and at the start of LoadCategory, and cleared at its end, so it
        /// marks the time the tree is being rebuilt and its focus changes.
        /// </summary>
        bool _load_category;
        /// <summary>
        /// Becomes true after the first LoadCategory finishes and is never cleared in this code.
        /// </summary>
        bool _FIRST_INIT_gridView2;
        double tmp1, tmp2;
        /// <summary>
        /// Starts at -1 from the constructor.
        /// </summary>
        int id_doc;
        public string xlsName, fName;
        /// <summary>
        /// True when the current user's OrgsRead list contains the session's organization; it is
        /// recomputed on each LoadCategory.
        /// </summary>
        bool flRead;
        private string folderData = "";
        #endregion       

        #region Элементы формы
        private SplitContainerControl splitContainerControl1;
        private TreeList treeList1;
        private PanelControl panelControl1;
        private SplitContainerControl splitContainerControl2;
        private GridControl gridControl1;
        private TreeListColumn treeListColumn1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnEdit;
        private PopupMenu popupMenuMain;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private BarButtonItem barBtnAdd;
        private BarButtonItem barBtnDelete;
        private BarButtonItem barBtnKontragent;
        private BarButtonItem barBtnZakupka;
        private PopupMenu popupMenu1;
        private BarButtonItem barBtnZakView;
        private BarButtonItem barBtnZak;
        private PanelControl panelControl2;
        private SimpleButton simpleDelete;
        private SimpleButton simpleEdit;
        private SimpleButton simpleAdd;
        private LabelControl labelControl14;
        private BarButtonItem delDoc;
        private PopupMenu popupMenu2;
        private SimpleButton bImportSmeta;
        private CheckEdit cPeriod;
        private DateEdit dDate2;
        private LabelControl labelControl11;
        private DateEdit dDate1;
        private LabelControl labelControl10;
        private GridView gridView4;
        private GridView gridView1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPageInfo;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private TextEdit textEdit9;
        private TextEdit textEdit8;
        private TextEdit textEdit7;
        private TextEdit textEdit6;
        private TextEdit textEdit5;
        private TextEdit textEdit4;
        private TextEdit textEdit3;
        private TextEdit textEdit2;
        private TextEdit textEdit1;
        private XtraTabPage xtraTabPagePredmet;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridView gridView5;
        private SimpleButton bImportExcel;
        private ComboBoxEdit cbImport;
        private SimpleButton bImport;
        private CheckButton chFind;
        private CheckButton chFilter;
        private SimpleButton bSumCalc;
        private BarButtonItem bPrintOtchet;
        private TextEdit tIKZ;
        private LabelControl labelControl12;
        private TextEdit tVers;
        private LabelControl labelControl13;
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// InitializeComponent has to run first so the controls exist before the load and refresh
        /// methods use them.
        /// </summary>
        public formView_Dogovors()
        {
            InitializeComponent();
            _load_category = true;
            _focusId = -1;
            id_doc = -1;
            _FIRST_INIT_gridView2 = false;
            flRead = false;
        } 
        /// <summary>
        /// Load hands this method to the parent form. It rebuilds the tree and then calls the focus
        /// handler directly with null sender and arguments.
        /// </summary>
        private void RefreshForm()
        {
            LoadCategory();
            treeListCategory_FocusedNodeChanged(null, null);
        }

  
        #region ======   Инициализация Category  ================

        /// <summary>
        /// Rebuilds the year tree from scratch and refreshes flRead from one short-lived session.
        /// </summary>
        private void LoadCategory()
        {
            _load_category = true;
            try
            {
                // The single column is recreated on every call, so its caption and field name are
                // always "Наименование" when the year lookup below runs.
                treeList1.Columns.Clear();
                treeList1.Columns.Add();
                treeList1.Columns[0].Caption = "Наименование";
                treeList1.Columns[0].FieldName = "Наименование";
                treeList1.Columns[0].VisibleIndex = 0;

                treeList1.ClearNodes();
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // Reads the read-rights flag in the same session used for the contract query.
                    if (SOLRILIAGlobal.oXpo.GetUserBySession(session).OrgsRead.IndexOf(SOLRILIAGlobal.oXpo.GetOrgBySession(session)) >= 0)
                        flRead = true;
                    else
                        flRead = false;

                    // The "Все" node is added first, so it is Nodes[0] and receives the focus at
                    // the end.
                    TreeListNode node0 = treeList1.AppendNode(new object[] { "Все" }, -1, 0, 0, 0);
                    // Contracts are filtered to the session's organization and sorted newest year
                    // first. Example: two contracts from one year and one from an earlier year
                    // give "Все", the later year, then the earlier year.
                    XPCollection<set_Dogovor> dogs = new XPCollection<set_Dogovor>(session,
                       CriteriaOperator.Parse("Org==?", SOLRILIAGlobal.oXpo.GetOrgBySession(session)), new SortProperty("year", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (dogs != null)
                    {
                        foreach (set_Dogovor dog in dogs)
                        {
                            // Each year gets only one node. The lookup goes by the column's field
                            // name, so it must stay "Наименование" as set above.
                            if (treeList1.FindNodeByFieldValue("Наименование", dog.year.ToString()) == null) treeList1.AppendNode(new object[] { dog.year.ToString() }, -1, 0, 0, 0);
                        }
                    }
                    // Disconnects the session before the using block disposes it.
                    session.Disconnect();
                }

                treeList1.FocusedNode = treeList1.Nodes[0];
            }
            catch (Exception FMException)
            {
                // Logs the message and stack trace at Debug level, then shows the message. The
                // flag updates below still run after an exception.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", FMException.Message, FMException.StackTrace));
                XtraMessageBox.Show(FMException.Message);
            }
            _load_category = false;
            _FIRST_INIT_gridView2 = true;
        }
        #endregion

        #region ===============   Инициализация при загрузки формы  ==========
        /// <summary>
        /// Order matters: the tree is built first, then the menus, the import choice and the dates,
        /// then the year backfill, and finally the focus handler.
        /// </summary>
        private void formView_Dogovors_Load(object sender, EventArgs e)
        {

            ((Form1)MdiParent).SetRefreshChildForm(RefreshForm);
            // Computes the start position from the form's current width and height.
            Location = cls_App.GetStartPositionPoint(0, 0, Width, Height);
            LoadCategory();
            int i = -1;
            // Every item in the "Dogovor" bar category is linked into the main popup menu in
            // category order. The second argument of ItemLinks.Add is beginGroup, so items whose
            // Tag is not null start a new group.
            popupMenuMain.ClearLinks();
            i = barManager1.Categories["Dogovor"].GetItemCount();
            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    bool vis = false; BarItem aa = barManager1.Categories["Dogovor"].GetItem(j);
                    if (aa.Tag != null) vis = true;
                    popupMenuMain.ItemLinks.Add(aa, vis);
                }
            }

            // Same pattern as above, for the "DogovorZakupka" category and popupMenu1.
            popupMenu1.ClearLinks();
            i = barManager1.Categories["DogovorZakupka"].GetItemCount();
            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    bool vis = false; BarItem aa = barManager1.Categories["DogovorZakupka"].GetItem(j);
                    if (aa.Tag != null) vis = true;
                    popupMenu1.ItemLinks.Add(aa, vis);
                }
            }

            // Same pattern as above, for the "Documents" category and popupMenu2.
            popupMenu2.ClearLinks();
            i = barManager1.Categories["Documents"].GetItemCount();
            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    bool vis = false; BarItem aa = barManager1.Categories["Documents"].GetItem(j);
                    if (aa.Tag != null) vis = true;
                    popupMenu2.ItemLinks.Add(aa, vis);
                }
            }

            // The order of the combo items matters because the switch selects by index: "smeta"
            // picks 0 and "krista" picks 1. Any other value leaves nothing selected.
            cbImport.Properties.Items.Clear();
            cbImport.Properties.Items.Add("Импорт из Сметы");
            cbImport.Properties.Items.Add("Импорт из Кристы");
            switch (SOLRILIAGlobal.oApp.AppParam.ImportDog)
            {
                case "smeta":
                    cbImport.SelectedIndex = 0;
                    break;
                case "krista":
                    cbImport.SelectedIndex = 1;
                    break;
            }

            // The period filter starts off, with the range running from the first day of the work
            // date's month to the work date. Example: a work date on the 17th gives the 1st to the
            // 17th of that month.
            cPeriod.Checked = false;
            dDate2.EditValue = SOLRILIAGlobal.oApp.WorkDate;
            dDate1.EditValue = new DateTime(SOLRILIAGlobal.oApp.WorkDate.Year, SOLRILIAGlobal.oApp.WorkDate.Month, 1);

            // This session is not in a using block, so the finally below disposes it.
            Session session1 = SOLRILIAGlobal.oXpo.Get_Session("", false);
            try
            {
                // Selects contracts whose year is empty or zero, with no filter by organization,
                // and takes each year from the contract's Date. The tree was built before this
                // step, so backfilled years appear there only after the next LoadCategory.
                XPCollection<set_Dogovor> dogs1 = new XPCollection<set_Dogovor>(session1,
                    CriteriaOperator.Parse("IsNullOrEmpty(year) or year==0"), new SortProperty[0]);
                foreach (set_Dogovor dog in dogs1)
                {
                    dog.year = dog.Date.Year;
                }
                // Saves the changed years, then disconnects.
                session1.Save(dogs1); session1.Disconnect();
            }
            finally
            {
                if (session1 != null) session1.Dispose();
            }
            // Called directly with nulls once the tree, menus and dates are set.
            treeListCategory_FocusedNodeChanged(null, null);
        }
        #endregion
    
    }
}
