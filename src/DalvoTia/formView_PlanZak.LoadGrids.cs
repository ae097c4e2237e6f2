/*
 * Fills the purchase-plan form's two grids and handles its add and edit buttons. Focusing a year
 * in treeList1 queries the current organisation's set_PlanZak rows through an XPView and binds
 * them to gridControl1. On the first load only, it also builds captions, widths, grouping by year
 * and summaries, then refreshes gridControl2. Focusing a row in gridView1 loads the set_ObjZakupka
 * objects of that row's purchase into gridControl2, again configuring columns once.
 * _FIRST_INIT_gridViewMain and _FIRST_INIT_gridView2 hold this one-time state, _load_category
 * makes both handlers return early, and flControl adds a document-status column that status()
 * fills.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Reflection.Emit;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using System.Data;
using DevExpress.XtraGrid.Views.Layout;
 
namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        #region Обновления
        /// <summary>
        /// Handles year selection: sets the action buttons by flRead, reloads the plan rows for the
        /// focused year (or every year for the "Все" node) and then reloads the detail grid for
        /// whichever row ends up focused.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // While _load_category is set the handler exits before touching the buttons or the
            // grid, so the previously bound data stays visible.
            if (_load_category) return;
            // Read-only mode disables the three editing buttons, cbSelect and import/export;
            // otherwise all five are re-enabled on every focus change.
            if (flRead)
            {
                simpleAdd.Enabled = false; 
                simpleEdit.Enabled = false; 
                simpleDelete.Enabled = false;
                cbSelect.Enabled = false;
                bImpExp.Enabled = false;
            }
            else 
            {
                simpleAdd.Enabled = true;
                simpleEdit.Enabled = true;
                simpleDelete.Enabled = true;
                cbSelect.Enabled = true;
                bImpExp.Enabled = true;
            }
            // Unbinding first means a failing query below leaves the grid empty rather than
            // showing rows of the previously focused year.
            gridControl1.DataSource = null;
            try
            {
                // The node is read from treeList1 whatever the sender, which is why the add and
                // edit handlers can call this method directly with null arguments.
                TreeListNode tlnC = treeList1.FocusedNode;
 
                if (tlnC != null)
                {
                    
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        GroupOperator filterCriteria = null; 
                        DevExpress.Data.Filtering.CriteriaOperator op = null;
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        // For the "Все" node op stays null, so only the organisation condition
                        // carries a value; for any other node the text in the node's first column
                        // is compared with fin_god.
                        if ((string)tlnC.GetValue(0) != "Все") op = new BinaryOperator("fin_god", tlnC.GetValue(0));
                        filterCriteria = new GroupOperator(GroupOperatorType.And
                                    , op
                                    , new BinaryOperator("org", org)
                                    );
                        // Semicolon-separated XPView property list. The captions below address
                        // expression entries as ColumnN, N being the entry's 1-based position: the
                        // false literal (2nd) is the mark column Column2, the OKPD fallback (8th)
                        // Column8. The 10th entry joins the first ten characters of both dates:
                        // both set gives "begin; end", one set gives that one alone, neither gives
                        // an empty string.
                        string res = "Oid;false;fin_god;date;zakupka.Oid;zakupka.code.number_zak;zakupka.name;iif(!IsNullOrEmpty(zakupka.code.okpd),zakupka.code.okpd.Kod,iif(!IsNullOrEmpty(zakupka.code.okpd2),zakupka.code.okpd2.Kod,''));fin_obes_tek;iif(beg_date==null or IsNullOrEmpty(ToStr(beg_date)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),'',Substring(ToStr(end_date),0,10)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),Substring(ToStr(beg_date),0,10),Substring(ToStr(beg_date),0,10)+'; '+Substring(ToStr(end_date),0,10)));period.name;fl_dop_info;fl_ob_obs;zakupka.code.kbk;iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name);num_izm;iif(!IsNullOrEmpty(zakupka.obosP),true,false);status_zak;sum_zak";
                        // In control mode the same list gains a 20th entry, an empty string
                        // literal, which becomes Column20; status() later fills it, and its
                        // caption and width are set only under flControl because only then does
                        // the column exist.
                        if (flControl) res = "Oid;false;fin_god;date;zakupka.Oid;zakupka.code.number_zak;zakupka.name;iif(!IsNullOrEmpty(zakupka.code.okpd),zakupka.code.okpd.Kod,iif(!IsNullOrEmpty(zakupka.code.okpd2),zakupka.code.okpd2.Kod,''));fin_obes_tek;iif(beg_date==null or IsNullOrEmpty(ToStr(beg_date)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),'',Substring(ToStr(end_date),0,10)),iif(end_date==null or IsNullOrEmpty(ToStr(end_date)),Substring(ToStr(beg_date),0,10),Substring(ToStr(beg_date),0,10)+'; '+Substring(ToStr(end_date),0,10)));period.name;fl_dop_info;fl_ob_obs;zakupka.code.kbk;iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name);num_izm;iif(!IsNullOrEmpty(zakupka.obosP),true,false);status_zak;sum_zak;''";
                        XPView xpoView = new XPView(session, typeof(set_PlanZak), res, filterCriteria);
                        // Server-side order by year descending; the grid itself also sorts and
                        // groups by fin_god during the first configuration.
                        xpoView.Sorting = new SortingCollection(new SortProperty("fin_god", DevExpress.Xpo.DB.SortingDirection.Descending));
                        if (xpoView != null)
                        {
                            // Columns are cleared only before the first configuration; later
                            // reloads skip this and keep the columns already configured.
                            if (_FIRST_INIT_gridViewMain)
                            {
                                gridView1.Columns.Clear();
                            }

                            // A non-empty result is copied into a DataTable so that status() can
                            // write into its rows; an empty result binds the XPView itself.
                            if (xpoView.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpoView);
                            else gridControl1.DataSource = xpoView;  // присвоить пустую таблицу
                            gridView1.OptionsView.ColumnAutoWidth = false;
                            // On reloads the status column is filled here; on the first load it is
                            // filled inside the configuration block, once the columns have been
                            // set up.
                            if (flControl && !_FIRST_INIT_gridViewMain) status();
                            if (_FIRST_INIT_gridViewMain)
                            {
                                // Both Oid columns stay loaded but hidden: Oid is used to locate
                                // and open rows, zakupka.Oid feeds the detail query.
                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["zakupka.Oid"].Visible = false;
                                gridView1.Columns["Column2"].Caption = "!";
                                gridView1.Columns["fin_god"].Caption = "Год";
                                gridView1.Columns["date"].Caption = "Дата";
                                gridView1.Columns["zakupka.code.number_zak"].Caption = "Номер закупки";
                                gridView1.Columns["zakupka.name"].Caption = "Закупка";
                                gridView1.Columns["fin_obes_tek"].Caption = "Объем фин. обеспечения";
                                gridView1.Columns["Column10"].Caption = "Сроки";
                                gridView1.Columns["period.name"].Caption = "Периодичность";
                                gridView1.Columns["zakupka.code.kbk"].Caption = "КБК";
                                gridView1.Columns["fl_dop_info"].Caption = "Доп. информация (п.7 ч.2 ст.17 44 ФЗ)";
                                gridView1.Columns["fl_ob_obs"].Caption = "Информация о проведении общ. обсуждения";
                                gridView1.Columns["Column15"].Caption = "Обоснование изменений";
                                gridView1.Columns["num_izm"].Caption = "№ изменения";
                                gridView1.Columns["Column17"].Caption = "Обоснование закупки";
                                gridView1.Columns["status_zak"].Caption = "Статус закупки";
                                gridView1.Columns["sum_zak"].Caption = "Сумма закупки";
                                if (flControl)   gridView1.Columns["Column20"].Caption = "Статус документа";
                                gridView1.Columns["Column8"].Caption = "ОКПД2";

                                gridView1.Columns["fin_god"].Width = 40;
                                gridView1.Columns["date"].Width = 60;
                                gridView1.Columns["zakupka.code.number_zak"].Width = 70;
                                gridView1.Columns["zakupka.name"].Width = 230;
                                gridView1.Columns["fin_obes_tek"].Width = 100;
                                gridView1.Columns["Column10"].Width = 130;
                                gridView1.Columns["period.name"].Width = 130;
                                gridView1.Columns["zakupka.code.kbk"].Width = 150;
                                gridView1.Columns["fl_dop_info"].Width = 80;
                                gridView1.Columns["fl_ob_obs"].Width = 80;
                                gridView1.Columns["num_izm"].Width = 60;
                                gridView1.Columns["Column15"].Width = 180;
                                gridView1.Columns["Column17"].Width = 100;
                                gridView1.Columns["Column8"].Width = 50;
                                gridView1.Columns["status_zak"].Width = 80;
                                gridView1.Columns["sum_zak"].Width = 80;
                                if (flControl) gridView1.Columns["Column20"].Width = 100;



                                // Year descending, then purchase number ascending inside each
                                // year; the Group call below turns each year into a group row.
                                gridView1.Columns["fin_god"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                gridView1.Columns["zakupka.code.number_zak"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                gridView1.Columns["date"].DisplayFormat.FormatType = FormatType.DateTime; 
                                gridView1.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy"; 
                                gridView1.Columns["fin_obes_tek"].DisplayFormat.FormatType = FormatType.Numeric;
                                // The c2 pattern shows the amount as currency with two decimals in
                                // the current culture.
                                gridView1.Columns["fin_obes_tek"].DisplayFormat.FormatString = @"{0:c2}";
                                gridView1.Columns["sum_zak"].DisplayFormat.FormatType = FormatType.Numeric;
                                gridView1.Columns["sum_zak"].DisplayFormat.FormatString = @"{0:c2}";
                                gridView1.Columns["fin_god"].Group();
                                gridView1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
                                // Each year's group footer counts purchases under the name column
                                // and sums financing under fin_obes_tek; the column SummaryItems
                                // repeat both totals in the view footer switched on below.
                                GridGroupSummaryItem item1 = new GridGroupSummaryItem();
                                item1.FieldName = "zakupka.name"; item1.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                item1.ShowInGroupColumnFooter = gridView1.Columns["zakupka.name"];
                                item1.DisplayFormat = "Кол-во: {0}";
                                gridView1.GroupSummary.Add(item1);
                                gridView1.Columns["zakupka.name"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                                gridView1.Columns["zakupka.name"].SummaryItem.DisplayFormat = "Кол-во: {0}";

                                GridGroupSummaryItem item2 = new GridGroupSummaryItem();
                                item2.FieldName = "fin_obes_tek"; item2.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                item2.ShowInGroupColumnFooter = gridView1.Columns["fin_obes_tek"];
                                item2.DisplayFormat = "{0:c2}";
                                gridView1.GroupSummary.Add(item2);
                                gridView1.Columns["fin_obes_tek"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                gridView1.Columns["fin_obes_tek"].SummaryItem.DisplayFormat = "{0:c2}";

                                if (flControl) status();

                                ((ColumnView)gridView1).OptionsBehavior.Editable = true;
                                foreach (GridColumn col in gridView1.Columns)
                                {
                                    if (col.FieldName != "Column2")
                                    {
                                        col.OptionsColumn.ReadOnly = true;
                                        col.OptionsColumn.AllowEdit = false;
                                    } else col.OptionsColumn.ReadOnly = false;
                                }
                                gridView1.OptionsView.ShowFooter = true;
                                // The flag is cleared before the detail refresh, so later calls
                                // skip this block; the direct call then loads gridControl2 for the
                                // row focused after binding.
                                _FIRST_INIT_gridViewMain = false;
                                gridViewMain_FocusedRowChanged(null, null);
                                // A _focusId of -1 means no row is to be refocused; otherwise the
                                // row whose Oid equals it receives focus.
                                if (_focusId != -1) gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);
                            }
                        }
                        // Group row handles are negative starting at -1, so this expands the first
                        // group, which is the latest year given the descending sort.
                        gridView1.ExpandGroupRow(-1);
                        session.Disconnect();
                    }
                }
 
                // For a single year every group is expanded; for "Все" only the first group stays
                // open.
                if (tlnC != null && (string)tlnC.GetValue(0) != "Все") gridView1.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                // Errors are logged with their stack trace at debug level and shown to the user;
                // the handler then still refreshes the detail grid below.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            _load_category = false;
            // Runs after a failure too, so the detail grid is reloaded to match whatever row is
            // focused in gridView1 at that point.
            gridViewMain_FocusedRowChanged(null, null);
        }
        /// <summary>
        /// Writes into Column20 of each DataTable row the status of the "План закупок" status
        /// document marked fl_last for that row's year and the current organisation, or an empty
        /// string when none is found. Each row issues its own lookup, so rows with years A, A and B
        /// make three queries, two of them identical.
        /// </summary>
        private void status()
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // This guard keeps the DataTable casts below from running on an empty grid,
                    // where gridControl1 holds the XPView instead of a DataTable.
                    if (gridView1.RowCount > 0)
                    {
                        for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
                        {
                            // The false argument makes FindObject skip deleted objects; fin_god is
                            // converted with Convert.ToInt32 before it is compared with god.
                            set_StatusDoc statusD = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last"
                                                           , "План закупок", Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["fin_god"]), SOLRILIAGlobal.oXpo.GetOrgBySession(session)), false);
                            // The value goes only into the bound DataTable, so the grid cell
                            // changes without anything being saved to the database.
                            if (statusD != null) ((DataTable)gridControl1.DataSource).Rows[i]["Column20"] = statusD.status;
                            else ((DataTable)gridControl1.DataSource).Rows[i]["Column20"] = "";

                        }
                    }
                    session.Disconnect();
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
        /// Loads the objects of the focused plan row's purchase into gridControl2; with a group
        /// row, no focused row or an empty grid the detail grid stays empty.
        /// </summary>
        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_load_category) return;
            gridControl2.DataSource = null;
            try
            {
                int id = -1;
                // Group rows have negative handles, so id stays -1 for them; the cast to int
                // requires zakupka.Oid to hold a value in the focused data row.
                int selId = gridView1.FocusedRowHandle;
                if (selId >= 0 && gridView1.GetRow(selId) != null)
                    id = (int)gridView1.GetRowCellValue(selId, "zakupka.Oid");

                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    GroupOperator filterCriteria = null; 
                    // With id -1 no query runs, so gridControl2 stays unbound and the one-time
                    // column setup waits for the first focused data row.
                    if (id != -1)
                    {
                        // The purchase object is fetched so the filter can compare the Zakupka
                        // reference; if no object has that Oid, zak is null and the filter
                        // compares with null.
                        set_Zakupka zak = session.FindObject<set_Zakupka>(new BinaryOperator("Oid", id), false);
                        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        filterCriteria = new GroupOperator(GroupOperatorType.And
                                    , new BinaryOperator("Zakupka", zak)
                                    , new BinaryOperator("org", org)
                                    );
                        // The sixth entry, the OKPD code falling back to OKPD2 and then to an
                        // empty string, is the one addressed as Column6 below.
                        string res = "Oid;obj.name;obj.description;obj.okei.Name;obj.okei.Kod;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek;col_1god;col_2god;col_posled;date";
                        XPView xpoView = new XPView(session, typeof(set_ObjZakupka), res, filterCriteria);

                        if (xpoView != null)
                        {
                            if (_FIRST_INIT_gridView2)
                            {
                                gridView2.Columns.Clear();
                            }

                            if (xpoView.Count > 0) gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpoView);
                            else gridControl2.DataSource = xpoView;  // присвоить пустую таблицу 
                            gridControl2.DataSource = xpoView;
                            // Captions, fixed widths and the date format are applied once;
                            // FixedWidth keeps these columns at their set width while the view
                            // sizes the others.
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
                                _FIRST_INIT_gridView2 = false;
                            }
                        }
                    }
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region CRUD
        /// <summary>
        /// Adds a plan row in two dialogs: the user picks a purchase from a lookup, then fills in
        /// the new plan entry for it; after a confirmed save the tree and grid are reloaded and the
        /// new row focused.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {

            int idD = -1;
            try
            {                  
                TreeListNode tn = null;
                // With no focused node god stays empty and takes the single-year branch, so only
                // purchases whose fin_god is empty are offered.
                string god = "";
                tn = treeList1.FocusedNode;
                if (tn != null) god = (string)tn.GetValue(0);
                CriteriaOperator op;
                // The lookup shows only the current organisation's purchases with fl_planZak
                // false; for "Все" any year is allowed, otherwise the purchase's year must be
                // empty or equal to the focused year.
                if (god == "Все") op = new GroupOperator(GroupOperatorType.And
                       , new BinaryOperator("org", SOLRILIAGlobal.oXpo.Org.Oid)
                       , new BinaryOperator("fl_planZak", false)
                       );
                else op = new GroupOperator(GroupOperatorType.And
                       , new BinaryOperator("org", SOLRILIAGlobal.oXpo.Org.Oid)
                       , new BinaryOperator("fl_planZak", false)
                       , CriteriaOperator.Parse("IsNullOrEmpty(fin_god) or fin_god==?", god)
                       );
                int idSpr = -1;
                form_AnySpr viewSpr = new form_AnySpr(-1, null, op, null, "");
                viewSpr.Set_SprVariant(24);
                viewSpr.Text = "Справочник - Закупки";
                viewSpr.ShowDialog();
                // Id is read only when the dialog reports FlagOK; cancelling leaves idSpr at -1,
                // so no editor opens.
                if (viewSpr.FlagOK) idSpr = viewSpr.Id;
                if (idSpr != -1)
                {
                    // idD is still -1 at this point, and the chosen purchase reaches the editor
                    // separately through Set_idZ.
                    formEdit_PlanZak formZak = new formEdit_PlanZak(idD);
                    formZak.Location = cls_App.GetStartPositionPoint(200, 150, formZak.Width, formZak.Height);
                    formZak.Set_idZ(idSpr);
                    // A concrete year is handed to the editor preset; for "Все" no year is passed.
                    if (god != "Все") formZak._god = god;
                    formZak.ShowDialog();
                    // idPZ carries the Oid of the saved plan row; only a confirmed save with a
                    // real id triggers the reload.
                    if (formZak.FlagOK && formZak.idPZ != -1)
                    {
                        idD = formZak.idPZ;
                        // The tree is rebuilt and the main grid reloaded before the lookup,
                        // because LocateByValue searches only the rows currently bound and returns
                        // an invalid handle when the Oid is not among them.
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idD);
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
        /// Opens the focused plan row in formEdit_PlanZak by its Oid, read-only under flRead; after
        /// a confirmed save it reloads the tree and grid and refocuses the row by the id the editor
        /// returns.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int selId = gridView1.FocusedRowHandle;
                // Only data rows pass; a focused year group has a negative handle, so Edit then
                // does nothing.
                if (selId >= 0)
                {                
                    int id = (int)gridView1.GetRowCellValue(selId, "Oid");
                    formEdit_PlanZak form_edit = new formEdit_PlanZak(id);
                    if (flRead) form_edit.fl_readOnly = true;
                    form_edit.Location = cls_App.GetStartPositionPoint(200, 150, form_edit.Width, form_edit.Height);
                    form_edit.ShowDialog();
                    if (form_edit.FlagOK)
                    {
                        id = form_edit.idPZ;
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                        // Refocuses using idPZ from the editor rather than the Oid the form was
                        // opened with, following the same reload order as after adding.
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

        #endregion
    }
}
