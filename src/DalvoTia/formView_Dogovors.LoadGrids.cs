/*
 * Rebuilds the contracts grid each time the focused tree node changes. It enables or disables the
 * editing buttons, reads the year from the focused node, and binds an XPView of set_Dogovor rows
 * for the current organisation to gridControl1. It then sets captions, widths, formats, grouping
 * and summaries on gridView1 and the detail view gridView4. The handler reruns
 * gridViewMain_FocusedRowChanged, both inside the load and again after any error, so the dependent
 * controls follow the newly focused row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using Ionic.Zip;
using FirebirdSql.Data.FirebirdClient;
using log4net;
using log4net.Config;

namespace DalvoTia
{
	public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Runs the whole load inside one try block: any failure is logged and shown, and the
		/// method still reaches the closing refresh.
		/// </summary>
		private void treeListCategory_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// While _load_category is set, the tree is being filled, so focus changes are ignored
			// instead of reloading the grid for each intermediate node.
			if (_load_category) return;

			// flRead marks read-only mode: it disables add, edit, delete, import and sum
			// calculation; otherwise all five are enabled on every call.
			if (flRead)
			{
				simpleAdd.Enabled = false;
				simpleEdit.Enabled = false;
				simpleDelete.Enabled = false;
				bImport.Enabled = false;
				bSumCalc.Enabled = false;
			}
			else
			{
				simpleAdd.Enabled = true;
				simpleEdit.Enabled = true;
				simpleDelete.Enabled = true;
				bImport.Enabled = true;
				bSumCalc.Enabled = true;
			}
			
				// Unbinding first leaves the grid empty if the query below throws, instead of
				// showing the previous year's rows.
				gridControl1.DataSource = null;
			try
			{
				// With no focused node nothing is loaded, and the grid stays empty.
				DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
				if (node != null)
				{
					// The session lives only for this build and is disconnected before disposal,
					// so the grid is bound to a view whose session is then closed.
					using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
					{
					set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
					CriteriaOperator youterCriteria1 = null;
					CriteriaOperator youterCriteria2 = null;

					//--------------Заполнение по категориям-------------------
					DevExpress.Xpo.XPView xpv = null;
					// Column 0 of the node holds the year as text, or "Все" for all years; only a
					// real year adds a filter comparing the string form of year with it.
					if ((string) node.GetValue(0) != "Все") youterCriteria2 = CriteriaOperator.Parse("tostr(year)==?", ((string) node.GetValue(0)).ToString());
					// The organisation condition always applies; the year condition is combined
					// with it by And, and is left null for "Все".
					youterCriteria1 = new GroupOperator(GroupOperatorType.And, youterCriteria2,
						new BinaryOperator("Org", org));
					// Expression properties without a name get position-based names, which the
					// code below uses: item 15, SumDog-sum_pl, is Column15, the remaining balance;
					// item 16 is Column16, the percent paid; item 19, tostr(year), is Column19.
					// Example: SumDog 1000 and sum_pl 250 give Column15 = 750 and Column16 =
					// 25.00. When SumDog is 0, iif returns 0.0, so the percentage never divides by
					// zero.
					xpv = new DevExpress.Xpo.XPView(session, typeof(set_Dogovor), "Oid;CategoryDogovor;CategoryDogovor.Name;Date;Number;ikz;Kontragent;Kontragent.Name;Name;itogpg;Zakupka;Zakupka.code.number_zak;SumDog;sum_pl;SumDog-sum_pl;iif(SumDog==0,0.0,(sum_pl/SumDog)*100.0);sum_f;Comment;tostr(year)", youterCriteria1);
					// Newest year first, then date and number ascending within a year.
					xpv.Sorting = new SortingCollection(new SortProperty[] {
						new SortProperty("Column19", DevExpress.Xpo.DB.SortingDirection.Descending),
						new SortProperty("Date", DevExpress.Xpo.DB.SortingDirection.Ascending),
						new SortProperty("Number", DevExpress.Xpo.DB.SortingDirection.Ascending) });

					// Auto width is off so the fixed widths set below are kept and wide grids
					// scroll horizontally.
					this.gridView1.OptionsView.ColumnAutoWidth = false;
					this.gridView4.OptionsView.ColumnAutoWidth = false;
					if (xpv != null)
					{
						// The old columns are cleared before binding, so new columns are generated
						// from the view's properties. Every later Columns["..."] lookup relies on
						// those generated names.
						this.gridView1.Columns.Clear();
						gridControl1.DataSource = xpv;

						#region Заполняем детализацию
						// The detail view's columns are rebuilt by hand: Oid and code are hidden
						// keys, and the rest get fixed display positions 0 to 9.
						this.gridView4.Columns.Clear();
						this.gridView4.Columns.AddField("Oid").Visible = false;
						this.gridView4.Columns.AddField("code").Visible = false;
						this.gridView4.Columns.AddField("code_name").VisibleIndex = 0;
						this.gridView4.Columns.AddField("number").VisibleIndex = 1;
						this.gridView4.Columns.AddField("summa").VisibleIndex = 2;
						this.gridView4.Columns.AddField("grbs.Kod").VisibleIndex = 3;
						this.gridView4.Columns.AddField("fkr.Kod").VisibleIndex = 4;
						this.gridView4.Columns.AddField("csr.Kod").VisibleIndex = 5;
						this.gridView4.Columns.AddField("vr.Kod").VisibleIndex = 6;
						this.gridView4.Columns.AddField("kosgu.Kod").VisibleIndex = 7;
						this.gridView4.Columns.AddField("date").VisibleIndex = 8;
						this.gridView4.Columns.AddField("comment").VisibleIndex = 9;

						this.gridView4.Columns["code_name"].Caption = "Вид документа";
						this.gridView4.Columns["number"].Caption = "Номер";
						this.gridView4.Columns["summa"].Caption = "Сумма";
						this.gridView4.Columns["grbs.Kod"].Caption = "ГРБС";
						this.gridView4.Columns["fkr.Kod"].Caption = "Р;Пр";
						this.gridView4.Columns["csr.Kod"].Caption = "ЦСР";
						this.gridView4.Columns["vr.Kod"].Caption = "ВР";
						this.gridView4.Columns["kosgu.Kod"].Caption = "КОСГУ";
						this.gridView4.Columns["summa"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView4.Columns["summa"].DisplayFormat.FormatString = "{0:c2}";
						this.gridView4.Columns["date"].Caption = "Дата";
						this.gridView4.Columns["date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
						this.gridView4.Columns["date"].DisplayFormat.FormatString = "dd.MM.yy";
						this.gridView4.Columns["comment"].Caption = "Комментарий";
						this.gridView4.Columns["code_name"].Width = 150;
						this.gridView4.Columns["number"].Width = 80;
						this.gridView4.Columns["summa"].Width = 120;
						this.gridView4.Columns["grbs.Kod"].Width = 40;
						this.gridView4.Columns["fkr.Kod"].Width = 40;
						this.gridView4.Columns["csr.Kod"].Width = 80;
						this.gridView4.Columns["vr.Kod"].Width = 40;
						this.gridView4.Columns["kosgu.Kod"].Width = 60;
						this.gridView4.Columns["date"].Width = 80;
						this.gridView4.Columns["comment"].Width = 250;

						// The detail rows are ordered by document type, then date, then number.
						this.gridView4.Columns["code_name"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
						this.gridView4.Columns["date"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
						this.gridView4.Columns["number"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

						// Group footers always show per-group totals of summa and counts of
						// number. The column summary items below feed the view footer.
						gridView4.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
						DevExpress.XtraGrid.GridGroupSummaryItem item10 = new GridGroupSummaryItem();
						item10.FieldName = "summa";
						item10.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						item10.ShowInGroupColumnFooter = this.gridView4.Columns["summa"];
						item10.DisplayFormat = "{0:c2}";
						this.gridView4.GroupSummary.Add(item10);

						DevExpress.XtraGrid.GridGroupSummaryItem item12 = new GridGroupSummaryItem();
						item12.FieldName = "number";
						item12.SummaryType = DevExpress.Data.SummaryItemType.Count;
						item12.ShowInGroupColumnFooter = this.gridView4.Columns["number"];
						item12.DisplayFormat = "Кол-во: {0}";
						this.gridView4.GroupSummary.Add(item12);

						// These are the totals shown in the detail view's footer.
						this.gridView4.Columns["summa"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						this.gridView4.Columns["summa"].SummaryItem.DisplayFormat = "{0:c2}";
						this.gridView4.Columns["number"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
						this.gridView4.Columns["number"].SummaryItem.DisplayFormat = "Кол-во: {0}";
						#endregion

						#region Детализация. Категории. Картинка
						// The image combo box is registered in the grid's repository so it can
						// serve as the editor for the category column.
						RepositoryItemImageComboBox repositoryItemImageComboBox1 = this.gridControl1.RepositoryItems.Add("ImageComboBoxEdit")
							as RepositoryItemImageComboBox;
						repositoryItemImageComboBox1.SmallImages = cls_App.ImgCol.imageCollectionCategoryDogovor;
						XPCollection<set_CategoryDogovor> cat = new XPCollection<set_CategoryDogovor>(session);
						// Each item maps a category Oid to its name and image index, so a row's
						// CategoryDogovor value is drawn as that category's icon.
						foreach (set_CategoryDogovor cc in cat) repositoryItemImageComboBox1.Items.Add(
							new ImageComboBoxItem(cc.Name, cc.Oid, cc.ImageIndex));
						repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
						// The "!" header and 45-pixel width leave room for just the centred icon;
						// the category name has its own column beside it.
						this.gridView1.Columns["CategoryDogovor"].ColumnEdit = repositoryItemImageComboBox1;
						this.gridView1.Columns["CategoryDogovor"].Caption = "!";
						this.gridView1.Columns["CategoryDogovor"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						this.gridView1.Columns["CategoryDogovor.Name"].Caption = "Категория";
						this.gridView1.Columns["CategoryDogovor"].Width = 45;
						this.gridView1.Columns["CategoryDogovor.Name"].Width = 70;
						#endregion

						// Oid, Kontragent and Zakupka are object keys used for lookups; their
						// readable names appear in separate columns.
						this.gridView1.Columns["Oid"].Visible = false;
						this.gridView1.Columns["Kontragent"].Visible = false;
						this.gridView1.Columns["Zakupka"].Visible = false;
						this.gridView1.Columns["Column19"].Caption = "Год";
						this.gridView1.Columns["Name"].Caption = "Наименование";
						this.gridView1.Columns["Number"].Caption = "Номер";
						this.gridView1.Columns["ikz"].Caption = "ИКЗ";
						this.gridView1.Columns["Date"].Caption = "Дата";
						this.gridView1.Columns["Kontragent.Name"].Caption = "Контрагент";
						this.gridView1.Columns["SumDog"].Caption = "Сумма контракта";
						this.gridView1.Columns["Zakupka.code.number_zak"].Caption = "№ закупки";
						this.gridView1.Columns["sum_pl"].Caption = "Сумма ПлП";
						this.gridView1.Columns["sum_f"].Caption = "Сумма Факт";
						this.gridView1.Columns["itogpg"].Caption = "Итоговая строка ПГ";
						this.gridView1.Columns["Comment"].Caption = "Комментарий";
						// Column15 is shown as a currency balance and Column16 as a percentage
						// with two decimals.
						this.gridView1.Columns["Column15"].Caption = "Остаток";
						this.gridView1.Columns["Column15"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView1.Columns["Column15"].DisplayFormat.FormatString = "{0:c2}";
						this.gridView1.Columns["Column16"].Caption = "Исполнено, %";
						this.gridView1.Columns["Column16"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView1.Columns["Column16"].DisplayFormat.FormatString = "{0:n2}%";

						this.gridView1.Columns["Name"].Width = 160;
						this.gridView1.Columns["Number"].Width = 80;
						this.gridView1.Columns["Date"].Width = 70;
						this.gridView1.Columns["Kontragent.Name"].Width = 130;
						this.gridView1.Columns["ikz"].Width = 230;
						this.gridView1.Columns["Zakupka.code.number_zak"].Width = 80;
						this.gridView1.Columns["Comment"].Width = 200;
						this.gridView1.Columns["itogpg"].Width = 130;

						this.gridView1.Columns["SumDog"].Width = 120;
						this.gridView1.Columns["sum_pl"].Width = 120;
						this.gridView1.Columns["sum_f"].Width = 120;
						this.gridView1.Columns["Column15"].Width = 120;
						this.gridView1.Columns["Column16"].Width = 120;

						this.gridView1.Columns["Date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
						this.gridView1.Columns["Date"].DisplayFormat.FormatString = "dd.MM.yy";
						this.gridView1.Columns["SumDog"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView1.Columns["SumDog"].DisplayFormat.FormatString = "{0:c2}";
						this.gridView1.Columns["sum_pl"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView1.Columns["sum_pl"].DisplayFormat.FormatString = "{0:c2}";
						this.gridView1.Columns["sum_f"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						this.gridView1.Columns["sum_f"].DisplayFormat.FormatString = "{0:c2}";

						// _focusId of -1 means there is no row to restore; otherwise the row whose
						// Oid matches is focused again after the rebuild.
						if (_focusId != -1)
							this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue("Oid", this._focusId);

						// Grouping by Column19 splits the contracts into one group per year. The
						// descending sort keeps the latest year on top.
						this.gridView1.Columns["Column19"].Group();
						gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
						this.gridView1.Columns["Column19"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

						// Each group footer sums the contract amount, the paid amount, the actual
						// amount and the balance, and counts contract numbers.
						DevExpress.XtraGrid.GridGroupSummaryItem item1 = new GridGroupSummaryItem();
						item1.FieldName = "SumDog";
						item1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						item1.ShowInGroupColumnFooter = this.gridView1.Columns["SumDog"];
						item1.DisplayFormat = "{0:c2}";
						this.gridView1.GroupSummary.Add(item1);

						DevExpress.XtraGrid.GridGroupSummaryItem item2 = new GridGroupSummaryItem();
						item2.FieldName = "Number";
						item2.SummaryType = DevExpress.Data.SummaryItemType.Count;
						item2.ShowInGroupColumnFooter = this.gridView1.Columns["Number"];
						item2.DisplayFormat = "Кол-во: {0}";
						this.gridView1.GroupSummary.Add(item2);

						DevExpress.XtraGrid.GridGroupSummaryItem item3 = new GridGroupSummaryItem();
						item3.FieldName = "sum_pl";
						item3.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						item3.ShowInGroupColumnFooter = this.gridView1.Columns["sum_pl"];
						item3.DisplayFormat = "{0:c2}";
						this.gridView1.GroupSummary.Add(item3);

						DevExpress.XtraGrid.GridGroupSummaryItem item4 = new GridGroupSummaryItem();
						item4.FieldName = "sum_f";
						item4.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						item4.ShowInGroupColumnFooter = this.gridView1.Columns["sum_f"];
						item4.DisplayFormat = "{0:c2}";
						this.gridView1.GroupSummary.Add(item4);

						DevExpress.XtraGrid.GridGroupSummaryItem item5 = new GridGroupSummaryItem();
						item5.FieldName = "Column15";
						item5.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						item5.ShowInGroupColumnFooter = this.gridView1.Columns["Column15"];
						item5.DisplayFormat = "{0:c2}";
						this.gridView1.GroupSummary.Add(item5);

						// The percent column uses a custom summary rather than a sum, because
						// adding per-row percentages gives no share of the group total; the grid
						// asks for this value through its custom summary event.
						DevExpress.XtraGrid.GridGroupSummaryItem item6 = new GridGroupSummaryItem();
						item6.FieldName = "Column16";
						item6.SummaryType = DevExpress.Data.SummaryItemType.Custom;
						item6.ShowInGroupColumnFooter = this.gridView1.Columns["Column16"];
						item6.DisplayFormat = "{0:n2}%";
						this.gridView1.GroupSummary.Add(item6);

						// These are the same totals for the view's footer over all loaded
						// contracts, which is made visible just below.
						this.gridView1.Columns["SumDog"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						this.gridView1.Columns["SumDog"].SummaryItem.DisplayFormat = "{0:c2}";
						this.gridView1.Columns["Number"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
						this.gridView1.Columns["Number"].SummaryItem.DisplayFormat = "Кол-во: {0}";
						this.gridView1.Columns["sum_pl"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						this.gridView1.Columns["sum_pl"].SummaryItem.DisplayFormat = "{0:c2}";
						this.gridView1.Columns["sum_f"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						this.gridView1.Columns["sum_f"].SummaryItem.DisplayFormat = "{0:c2}";
						this.gridView1.Columns["Column15"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
						this.gridView1.Columns["Column15"].SummaryItem.DisplayFormat = "{0:c2}";
						this.gridView1.Columns["Column16"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
						this.gridView1.Columns["Column16"].SummaryItem.DisplayFormat = "{0:n2}%";

						gridView1.OptionsView.ShowFooter = true;

						// Refreshes whatever depends on the focused contract once the new data and
						// focus are in place.
						this.gridViewMain_FocusedRowChanged(null, null);
						gridView1.ExpandAllGroups();
						gridView4.ExpandAllGroups();
					}
					// The session is disconnected explicitly before the using block disposes it.
					session.Disconnect();
					}
				}
			}
			catch (Exception EE)
			{
				// The full message and stack trace go to the debug log; the user sees only the
				// message.
				SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}",
					EE.Message, EE.StackTrace));
				XtraMessageBox.Show(EE.Message);
			}
			// The flag is cleared and the focused-row refresh is repeated outside the try, so both
			// also happen after a failed load.
			_load_category = false;
			gridViewMain_FocusedRowChanged(null, null);
		}
	}
}
