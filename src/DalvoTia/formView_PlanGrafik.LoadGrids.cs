/*
 * Loads and refreshes the two grids of the plan-schedule form and handles its add and edit
 * buttons. Focusing a year node in treeList1 runs an XPView over set_PlanGrafikZak for the current
 * organisation, filtered by that year unless the node reads "Все", and binds the result to
 * gridView1. Moving the focus in gridView1 fills gridView2 with the set_ObjZakupka rows of the
 * focused purchase and copies its per-year quantities into them. In control mode, status() writes
 * each row's document status into an extra column. The add and edit handlers open dialogs, then
 * reload the categories and rerun the tree handler so both grids are rebuilt and the saved row is
 * focused again.
 */
using System;
using DevExpress.XtraBars;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using log4net.Repository.Hierarchy;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Data;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : XtraForm
    {
        /// <summary>
        /// Rebuilds gridView1 for the focused tree node and then refreshes the detail grid; the add
        /// and edit handlers also call it directly with null arguments to reload after a save.
        /// </summary>
        private void treeListCategory_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Skips the reload while _load_category is set, which keeps the grid from rebuilding
            // during a category load.
            if (_load_category) return;
            // Buttons follow flRead only, so in read-only mode they stay disabled whichever node
            // is focused.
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
            // Unbinding first leaves the grid empty if the query below throws.
            gridControl1.DataSource = null;
            try
            {
                TreeListNode focusedNode = treeList1.FocusedNode;
                if (focusedNode != null)
                {
                    Session oSess = sessON;
                    SOLRILIAGlobal.oXpo.funcName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
                    GroupOperator resultCriteria = null;

                    CriteriaOperator ccFG = null;
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(oSess);
                    // The "Все" node leaves ccFG null, so no year condition is added and only the
                    // organisation condition filters rows.
                    if ((string)focusedNode.GetValue(0) != "Все") ccFG = new BinaryOperator("fin_god", (string)focusedNode.GetValue(0));
                    resultCriteria = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And, ccFG, new BinaryOperator("org", org));
                    // The semicolon list sets the view's columns in order. Plain properties keep
                    // their path as the column name, while expressions appear in the grid as
                    // "Column" plus their 1-based position. For example, "false" is second and
                    // becomes Column2, the OKPD expression is eighth and becomes Column8, and the
                    // two iif expressions at positions 14 and 16 become Column14 and Column16.
                    string str_prop = "Oid;"
                        + "false;" /* 1 */
                        + "fin_god;"
                        + "date;"
                        + "zakupka.Oid;"
                        + "zakupka.code.number_zak;"
                        + "zakupka.name;"
                        + "iif(!IsNullOrEmpty(zakupka.code.okpd),zakupka.code.okpd.Kod,iif(!IsNullOrEmpty(zakupka.code.okpd2),zakupka.code.okpd2.Kod,''));"
                        + "max_price;"
                        + "avans;"
                        + "pl_fin_god;"
                        + "sroki;"
                        + "period.name;"
                        + "iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name);"
                        + "num_izm;"
                        + "iif(!IsNullOrEmpty(zakupka.obosPG),true,false);"
                        + "zakupka.code.kbk;"
                        + "status_zak;"
                        + "sum_zak";
                    
                    // Control mode repeats the list and appends an empty string as the 20th entry.
                    // That entry becomes Column20, which status() later fills with the document
                    // status.
                    if (flControl)//контрол
                        str_prop = "Oid;"
                        + "false;" /* 1 */
                        + "fin_god;"
                        + "date;"
                        + "zakupka.Oid;"
                        + "zakupka.code.number_zak;"
                        + "zakupka.name;"
                        + "iif(!IsNullOrEmpty(zakupka.code.okpd),zakupka.code.okpd.Kod,iif(!IsNullOrEmpty(zakupka.code.okpd2),zakupka.code.okpd2.Kod,''));"
                        + "max_price;"
                        + "avans;"
                        + "pl_fin_god;"
                        + "sroki;"
                        + "period.name;"
                        + "iif(IsNullOrEmpty(obosnovanie_spr),'',obosnovanie_spr.name);"
                        + "num_izm;"
                        + "iif(!IsNullOrEmpty(zakupka.obosPG),true,false);"
                        + "zakupka.code.kbk;"
                        + "status_zak;"
                        + "sum_zak;"
                        + "''";
                    XPView xpView1 = new XPView(oSess,
                        typeof(set_PlanGrafikZak),
                       str_prop ,
                       resultCriteria);
                    // Newest financial years come first. The grid later also sorts and groups by
                    // fin_god on its own.
                    xpView1.Sorting = new SortingCollection(new SortProperty("fin_god", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (xpView1 != null)
                    {
                        // Columns are cleared only before the first binding, so the grid builds
                        // them from the data source. Later reloads keep the captions, widths and
                        // summaries set up below.
                        if (_FIRST_INIT_gridViewMain)
                        {
                            gridView1.Columns.Clear();
                        }
                        // Non-empty results are copied into a DataTable so that status() and the
                        // selection column can write into its rows. An empty view is bound
                        // directly, and status() skips it because RowCount is then 0.
                        if (xpView1.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                        else gridControl1.DataSource = xpView1;
                        gridView1.OptionsView.ColumnAutoWidth = false;
                        // On later reloads the status column must be refilled after each new
                        // binding. The first-init path does this further down, after the columns
                        // exist.
                        if (flControl && !_FIRST_INIT_gridViewMain)
                            status();
                        if (_FIRST_INIT_gridViewMain)
                        {
                            gridView1.Columns["Oid"].Visible = false;
                            gridView1.Columns["zakupka.Oid"].Visible = false;
                            // Column2 is the constant "false" entry. It shows as the "!" column,
                            // the only one left editable below, and acts as a per-row selection
                            // flag.
                            gridView1.Columns["Column2"].Caption = "!";
                            gridView1.Columns["fin_god"].Caption = "Год";
                            gridView1.Columns["date"].Caption = "Дата";
                            gridView1.Columns["zakupka.code.number_zak"].Caption = "Номер закупки";
                            gridView1.Columns["zakupka.name"].Caption = "Закупка";
                            gridView1.Columns["max_price"].Caption = "Максимальная (начальная) цена контракта";
                            gridView1.Columns["avans"].Caption = "Аванс, %";
                            gridView1.Columns["pl_fin_god"].Caption = "Планируемые платежи на тек.год";
                            gridView1.Columns["sroki"].Caption = "Сроки";
                            gridView1.Columns["period.name"].Caption = "Периодичность";
                            // Column14 is the name of the change justification, or an empty string
                            // when none is set.
                            gridView1.Columns["Column14"].Caption = "Обоснование изменений";
                            gridView1.Columns["num_izm"].Caption = "№ изменения";
                            // Column16 is true when the purchase has an obosPG value.
                            gridView1.Columns["Column16"].Caption = "Обоснование закупки";
                            gridView1.Columns["zakupka.code.kbk"].Caption = "КБК";
                            gridView1.Columns["status_zak"].Caption = "Статус закупки";
                            gridView1.Columns["sum_zak"].Caption = "Сумма закупки";
                            // Column8 holds the okpd code if present, otherwise the okpd2 code,
                            // otherwise an empty string.
                            gridView1.Columns["Column8"].Caption = "ОКПД2";
                            if (flControl)
                                gridView1.Columns["Column20"].Caption = "Статус документа";

                            gridView1.Columns["fin_god"].Width = 40;
                            gridView1.Columns["date"].Width = 70;
                            gridView1.Columns["zakupka.code.number_zak"].Width = 60;
                            gridView1.Columns["zakupka.name"].Width = 240;
                            gridView1.Columns["max_price"].Width = 100;
                            gridView1.Columns["avans"].Width = 70;
                            gridView1.Columns["pl_fin_god"].Width = 100;
                            gridView1.Columns["sroki"].Width = 120;
                            gridView1.Columns["period.name"].Width = 120;
                            gridView1.Columns["num_izm"].Width = 60;
                            gridView1.Columns["Column14"].Width = 200;
                            gridView1.Columns["Column16"].Width = 90;
                            gridView1.Columns["zakupka.code.kbk"].Width = 170;
                            gridView1.Columns["Column8"].Width = 50; //ОКПД2
                            gridView1.Columns["status_zak"].Width = 70;
                            gridView1.Columns["sum_zak"].Width = 80;
                            if (flControl)
                                gridView1.Columns["Column20"].Width = 90;

                            gridView1.Columns["max_price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns["max_price"].DisplayFormat.FormatString = "{0:c2}";
                            gridView1.Columns["pl_fin_god"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns["pl_fin_god"].DisplayFormat.FormatString = "{0:c2}";
                            gridView1.Columns["date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            gridView1.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";
                            gridView1.Columns["fin_god"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                            gridView1.Columns["zakupka.code.number_zak"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                            gridView1.Columns["sum_zak"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns["sum_zak"].DisplayFormat.FormatString = "{0:c2}";

                            // Grouping by year adds group rows, and their footers show the counts
                            // and sums defined next. Each summary is set twice, once per group
                            // footer and once in the grid footer.
                            gridView1.Columns["fin_god"].Group();
                            gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
                            DevExpress.XtraGrid.GridGroupSummaryItem item = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item.FieldName = "zakupka.name";
                            item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                            item.ShowInGroupColumnFooter = gridView1.Columns["zakupka.name"];
                            item.DisplayFormat = "Кол-во: {0}";
                            gridView1.GroupSummary.Add(item);
                            gridView1.Columns["zakupka.name"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                            gridView1.Columns["zakupka.name"].SummaryItem.DisplayFormat = "Кол-во: {0}";
                            item = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item.FieldName = "max_price";
                            item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item.ShowInGroupColumnFooter = gridView1.Columns["max_price"];
                            item.DisplayFormat = "{0:c2}";
                            gridView1.GroupSummary.Add(item);
                            gridView1.Columns["max_price"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            gridView1.Columns["max_price"].SummaryItem.DisplayFormat = "{0:c2}";
                            item = new DevExpress.XtraGrid.GridGroupSummaryItem();
                            item.FieldName = "pl_fin_god";
                            item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            item.ShowInGroupColumnFooter = gridView1.Columns["pl_fin_god"];
                            item.DisplayFormat = "{0:c2}";
                            gridView1.GroupSummary.Add(item);
                            gridView1.Columns["pl_fin_god"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            gridView1.Columns["pl_fin_god"].SummaryItem.DisplayFormat = "{0:c2}";

                            // Status is filled only here on the first pass, after Column20 has
                            // been configured.
                            if (flControl)
                                status();

                            // The view is editable so that Column2 can take input, and every other
                            // column is then locked one by one.
                            gridView1.OptionsBehavior.Editable = true;
                            foreach (GridColumn col in gridView1.Columns)
                            {
                                if (col.FieldName != "Column2")
                                {
                                    col.OptionsColumn.ReadOnly = true;
                                    col.OptionsColumn.AllowEdit = false;
                                }
                                else
                                    col.OptionsColumn.ReadOnly = false;
                            }
                            gridView1.OptionsView.ShowFooter = true;

                            // The flag is cleared before the detail refresh so that later calls to
                            // this handler skip the column setup entirely.
                            _FIRST_INIT_gridViewMain = false;

                            // The detail grid has to follow the new focused row. It is refreshed
                            // again at the end of this method, so on first init it runs twice.
                            this.gridViewMain_FocusedRowChanged(null, null);

                            // A previously remembered Oid is restored only on first init. Later
                            // reloads leave focus to the caller, as the button handlers do.
                            if (_focusId != -1)
                                gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _focusId);
                        }
                    }

                    // Row handle -1 is the first group row, so only the top year group is expanded
                    // by default.
                    this.gridView1.ExpandGroupRow(-1);
                }
                // With a single year selected there is only one group, so all groups are expanded.
                if (focusedNode != null && (string)focusedNode.GetValue(0) != "Все")
                    this.gridView1.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // This runs outside the try, so the detail grid is refreshed even when loading the
            // main grid failed.
            this.gridViewMain_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// Fills Column20 of every main-grid row with the status of the latest plan-schedule status
        /// document for that row's year and organisation. It relies on Column20 existing, which
        /// only the control-mode property list adds.
        /// </summary>
        private void status()
        {
            try
            {
                // A separate short-lived session is used for the lookups and is disconnected
                // before being disposed.
                using (Session oSessON = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // When RowCount is 0 the data source may be an XPView rather than a DataTable,
                    // and this check keeps the cast below from being reached.
                    if (gridView1.RowCount > 0)
                    {
                        DataTable table = (DataTable)gridControl1.DataSource;
                        for (int g = 0; g < table.Rows.Count; g++)
                        {
                            // One query runs per row, so rows with the same year repeat the same
                            // lookup. Criteria combine the document type, the year converted to
                            // int, the organisation and the fl_last flag.
                            set_StatusDoc sts = oSessON.FindObject<set_StatusDoc>
                                (CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(table.Rows[g]["fin_god"]), SOLRILIAGlobal.oXpo.GetOrgBySession(oSessON)), false);
                            // Rows without a matching status document get an empty string rather
                            // than keeping any previous value.
                            if (sts != null)
                                table.Rows[g]["Column20"] = sts.status;
                            else
                                table.Rows[g]["Column20"] = "";
                        }
                    }
                    oSessON.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the objects of the purchase in the focused main-grid row into gridView2. It also
        /// runs directly with null arguments from treeListCategory_FocusedNodeChanged.
        /// </summary>
        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                if (_load_category) return;

                // Unbinding first means a group row, no focused row or an error all leave the
                // detail grid empty.
                gridControl2.DataSource = null;

                int objId = -1;
                int Oid_PG = -1;
                int focusedRowHandle = gridView1.FocusedRowHandle;
                // Negative handles are group rows and hold no purchase, so both ids stay at -1 and
                // nothing is loaded.
                if (focusedRowHandle >= 0 && gridView1.GetRow(focusedRowHandle) != null)
                {
                    // The direct (int) casts expect the cells to hold boxed int values, as the Oid
                    // columns of the bound view do.
                    objId = (int)gridView1.GetRowCellValue(focusedRowHandle, "zakupka.Oid");
                    Oid_PG = (int)gridView1.GetRowCellValue(focusedRowHandle, "Oid");
                }

                Session oSess = sessON;
                SOLRILIAGlobal.oXpo.funcName = System.Reflection.MethodInfo.GetCurrentMethod().Name;

                GroupOperator resultCriteria = null;
                if (objId != -1)
                {
                    set_Zakupka zak = oSess.FindObject<set_Zakupka>(new BinaryOperator("Oid", objId), false);
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(oSess);
                    resultCriteria = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And, new BinaryOperator("Zakupka", zak), new BinaryOperator("org", org));

                    // The four 0.0 literals reserve columns Column7 to Column10 for the year
                    // quantities, and the okpd expression in sixth place becomes Column6. They
                    // start at 0.0 and are filled further down from the plan-schedule record.
                    string str_prop = "Oid;obj.name;obj.description;obj.okei.Name;obj.okei.Kod;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));0.0;0.0;0.0;0.0;date";

                    XPView xpView1 = new XPView(oSess,
                        typeof(set_ObjZakupka),
                       str_prop,
                       resultCriteria);
                    if (xpView1 != null)
                    {
                        // As in the main grid, columns are cleared and configured only on the
                        // first load, and later loads reuse them.
                        if (_FIRST_INIT_gridView2)
                        {
                            gridView2.Columns.Clear();
                        }

                        // Only a DataTable binding lets the quantity loop below write values. An
                        // empty view is bound directly and is skipped by the RowCount check.
                        if (xpView1.Count > 0) gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                        else gridControl2.DataSource = xpView1;

                        if (_FIRST_INIT_gridView2)
                        {
                            gridView2.Columns["Oid"].Visible = false;
                            gridView2.Columns["obj.name"].Caption = "Наименование Объекта";
                            gridView2.Columns["obj.description"].Caption = "Описание Объекта";
                            gridView2.Columns["date"].Caption = "Дата";
                            gridView2.Columns["obj.okei.Name"].Caption = "ЕИ";
                            gridView2.Columns["obj.okei.Kod"].Caption = "Код ЕИ";
                            gridView2.Columns["Column6"].Caption = "ОКПД2";
                            gridView2.Columns["Column7"].Caption = "Кол-во (тек. фин. год)";
                            gridView2.Columns["Column8"].Caption = "Кол-во (1й плановый год)";
                            gridView2.Columns["Column9"].Caption = "Кол-во (2й плановый год)";
                            gridView2.Columns["Column10"].Caption = "Кол-во (послед.годы)";

                            gridView2.Columns["date"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["Column7"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["Column8"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["Column9"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["Column10"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["obj.okei.Kod"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["obj.okei.Name"].OptionsColumn.FixedWidth = true;
                            gridView2.Columns["Column6"].OptionsColumn.FixedWidth = true;

                            gridView2.Columns["obj.name"].Width = 100;
                            gridView2.Columns["date"].Width = 60;
                            gridView2.Columns["obj.description"].Width = 120;
                            gridView2.Columns["obj.okei.Name"].Width = 60;
                            gridView2.Columns["obj.okei.Kod"].Width = 60;
                            gridView2.Columns["Column7"].Width = 130;
                            gridView2.Columns["Column8"].Width = 140;
                            gridView2.Columns["Column9"].Width = 140;
                            gridView2.Columns["Column10"].Width = 130;
                            gridView2.Columns["Column6"].Width = 100;

                            gridView2.Columns["date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            gridView2.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";
                            gridView2.Columns["Column7"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView2.Columns["Column7"].DisplayFormat.FormatString = "{0:n2}";
                            gridView2.Columns["Column8"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView2.Columns["Column8"].DisplayFormat.FormatString = "{0:n2}";
                            gridView2.Columns["Column9"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView2.Columns["Column9"].DisplayFormat.FormatString = "{0:n2}";
                            gridView2.Columns["Column10"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView2.Columns["Column10"].DisplayFormat.FormatString = "{0:n2}";

                            _FIRST_INIT_gridView2 = false;
                        }
                        // Quantities come from the set_ObjectsInfoPG entries of the focused
                        // plan-schedule record. They are matched to detail rows by id_obj against
                        // the row's Oid.
                        if (Oid_PG != -1)
                        {
                            var PGZak = oSess.GetObjectByKey<set_PlanGrafikZak>(Oid_PG);
                            if (gridView2.RowCount > 0)
                            {
                                DataTable table = (DataTable)gridControl2.DataSource;
                                // For each row, the first object whose id_obj equals the row's Oid
                                // supplies its values. For example, a row with Oid 57 takes
                                // kol_fin, kol_1, kol_2 and kol_posled from the entry with id_obj
                                // 57. Rows without a match keep 0.0.
                                for (int m = 0; m < table.Rows.Count; m++)
                                {
                                    foreach (set_ObjectsInfoPG a in PGZak.Objects)
                                    {
                                        if (Convert.ToInt32(table.Rows[m]["Oid"]) == a.id_obj)
                                        {
                                            table.Rows[m]["Column7"] = a.kol_fin;
                                            table.Rows[m]["Column8"] = a.kol_1;
                                            table.Rows[m]["Column9"] = a.kol_2;
                                            table.Rows[m]["Column10"] = a.kol_posled;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Lets the user pick a purchase from the purchases directory and create a plan-schedule
        /// entry for it, then reloads the grids and focuses the new row.
        /// </summary>
        private void simpleAdd_Click(object sender, EventArgs e)
        {
            // Id stays -1 here and is passed to the edit form as the record id for a new entry.
            int Id = -1;
            try
            {
                TreeListNode focusedNode = null;
                string year = "";
                bool IsDataOnly = false;
                focusedNode = treeList1.FocusedNode;
                if (focusedNode != null)
                    year = (string)focusedNode.GetValue(0);
                // An unfocused tree leaves year as an empty string. That is not "Все", so the year
                // branch below then filters on fin_god equal to "".
                if (year == "Все")
                    IsDataOnly = true;
                CriteriaOperator fc;
                // The "Все" node lists all of the organisation's purchases. A specific year lists
                // purchases of that year plus those with no financial year set.
                if (IsDataOnly)
                {
                    fc = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And, new BinaryOperator("org.Oid", SOLRILIAGlobal.oXpo.Org.Oid));
                }
                else
                {
                    fc = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And,
                        new BinaryOperator("org.Oid", SOLRILIAGlobal.oXpo.Org.Oid), CriteriaOperator.Parse("IsNullOrEmpty(fin_god) or fin_god==?", year));
                }
                int retValue = -1;
                form_AnySpr frm_z = new form_AnySpr(-1, null, fc, null, "");
                // Variant 24 selects which directory the generic form shows, with the caption set
                // to the purchases directory.
                frm_z.Set_SprVariant(24);
                frm_z.Text = "Справочник - Закупки";
                frm_z.ShowDialog();
                // The picked id is used only when the dialog reports FlagOK, and retValue
                // otherwise stays -1 so that no edit form opens.
                if (frm_z.FlagOK)
                    retValue = frm_z.Id;

                if (retValue != -1)
                {
                    formEdit_PlanGrafik frm_PG = new formEdit_PlanGrafik(Id);
                    frm_PG.Location = DalvoTia.cls_App.GetStartPositionPoint(200, 150, frm_PG.Width, frm_PG.Height);
                    frm_PG.Set_idZ(retValue);
                    // The year is handed to the edit form only for a specific year node. Under
                    // "Все", _god is left at the form's own default.
                    if (year != "Все")
                        frm_PG._god = year;
                    frm_PG.ShowDialog();
                    if (frm_PG.FlagOK && frm_PG.idPZ != -1)
                    {
                        Id = frm_PG.idPZ;
                        // The categories are reloaded because a new entry may add a year node. The
                        // tree handler then rebinds gridView1 before the new Oid is located and
                        // focused.
                        LoadCategory();
                        this.treeListCategory_FocusedNodeChanged(null, null);
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", Id);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the edit form for the focused main-grid row and reloads both grids after a
        /// confirmed save. In read-only mode the form opens read-only.
        /// </summary>
        private void simpleEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int focusedRowHandle = gridView1.FocusedRowHandle;
                // Group rows have negative handles, so the button does nothing while a year group
                // row is focused.
                if (focusedRowHandle >= 0)
                {
                    int Id = (int)gridView1.GetRowCellValue(focusedRowHandle, "Oid");
                    formEdit_PlanGrafik frm = new formEdit_PlanGrafik(Id);
                    if (flRead) frm.fl_readOnly = true;
                    frm.Location = DalvoTia.cls_App.GetStartPositionPoint(200, 150, frm.Width, frm.Height);
                    frm.ShowDialog();

                    if (frm.FlagOK)
                    {
                        // The edit form's idPZ is used to refocus the row after the reload, so an
                        // entry saved under a different id is still the one focused.
                        Id = frm.idPZ;
                        LoadCategory();
                        this.treeListCategory_FocusedNodeChanged(null, null);
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", Id);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
