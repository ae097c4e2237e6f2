/*
 * Handles the toolbar and grid events of the purchase plan-schedule form. It opens the
 * justification editor for the focused purchase and fills "Column17" of the grid's DataTable with
 * a dash-joined budget code. It paints the footers, toggles the find panel and auto-filter row,
 * opens the percentage form for a chosen year, and starts the XML import on a worker thread. The
 * handlers share gridView1, the grid's DataSource, flRead, xlsName and
 * BVVGlobal.oApp.AppWorkThread, and each one catches its own exceptions, logs them and shows the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using System.Drawing.Printing;
namespace DalvoTia
{
	public partial class formView_PlanGrafik : XtraForm
	{
		/// <summary>
		/// Looks up the focused purchase's justification in a short-lived session and opens the
		/// editor modally, then calls the category-tree focus handler with null sender and
		/// arguments, so that handler has to accept nulls.
		/// </summary>
		private void bObosPG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// A null cell, such as on a group row, converts to 0, and the lookups that follow
				// then run with key 0.
				int zakId = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "zakupka.Oid"));
				// Stays -1 when the purchase has no justification, and the editor receives it that
				// way.
				int obosId = -1;
				using (DevExpress.Xpo.Session s1 = BVVGlobal.oXpo.Get_Session("", false))
				{
					set_Zakupka oZak = s1.GetObjectByKey<set_Zakupka>(zakId);
					if (oZak.obosPG != null)
						obosId = oZak.obosPG.Oid;
					// The session is disconnected before the modal dialog opens, so no connection
					// is held while the user edits.
					s1.Disconnect();
				}
				formEdit_ObosnovaniePG form = new formEdit_ObosnovaniePG(zakId, obosId, false);
				if (flRead == true)
					form.fl_readOnly = true;
				form.ShowDialog();
				treeListCategory_FocusedNodeChanged(null, null);
			}
			catch (Exception err)
			{
				// The exception is logged with its stack trace and shown, and the form stays open.
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// For each row of the DataTable, loads the purchase's code object and joins the Kod values
		/// of its GRBS, FKR, KCSR, KVR and optional KOSGU references with dashes. For example, 901,
		/// 0104, 1234567, 244 and 226 give "901-0104-1234567-244-226".
		/// </summary>
		private void Ostatok_calc()
		{
			try
			{
				using (DevExpress.Xpo.Session s = BVVGlobal.oXpo.Get_Session("", false))
				{
					List<int> id_rem = new List<int>();
					List<int> id_add = new List<int>();

					// The DataSource must be a DataTable, or the cast throws and the catch below
					// ends the loop; rows already written keep their new values.
					for (int i = 0; i < ((DataTable)gridControl1.DataSource).Rows.Count; i++)
					{
						set_Zakupka z = s.GetObjectByKey<set_Zakupka>(Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["zakupka.Oid"]));
						set_PlanGrafikZak pgz = s.GetObjectByKey<set_PlanGrafikZak>(Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["Oid"]));
						set_idZak oId = z.code;
						set_Org org = BVVGlobal.oXpo.GetOrgBySession(s);
						int god = Convert.ToInt32(((DataTable)gridControl1.DataSource).Rows[i]["fin_god"]);
						// Each reference is fetched again by its Oid in the same session.
						set_GRBS grbs = s.FindObject<set_GRBS>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oId.grbs.Oid));
						set_FKR razd = s.FindObject<set_FKR>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oId.razd.Oid));
						set_KCSR csr = s.FindObject<set_KCSR>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oId.csr.Oid));
						set_KVR vr = s.FindObject<set_KVR>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oId.vr.Oid));
						set_KOSGU kosgu = null;
						// KOSGU is optional, and without it the code has four segments instead of
						// five.
						if (oId.kosgu != null)
							kosgu = s.FindObject<set_KOSGU>(new DevExpress.Data.Filtering.BinaryOperator("Oid", oId.kosgu.Oid));
						string razdNom = "";
						
						if (kosgu != null)
							razdNom = grbs.Kod + "-" + razd.Kod + "-" + csr.Kod + "-" + vr.Kod + "-" + kosgu.Kod;
						else
							razdNom = grbs.Kod + "-" + razd.Kod + "-" + csr.Kod + "-" + vr.Kod;
						

						((DataTable)gridControl1.DataSource).Rows[i]["Column17"] = razdNom;
					}
					s.Disconnect();
				}
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		
		private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			try
			{
				GridView View = sender as GridView;
				if (e.RowHandle >= 0)
				{
				}
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// Handled set to true skips the default footer painting, so only this green background is
		/// drawn, with alpha 105 of 255.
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
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// Group footers use the same green at alpha 25, so they look lighter than the view footer.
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
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		private void chFind_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				using (DevExpress.Xpo.Session s1 = BVVGlobal.oXpo.Get_SessionLocal(""))
				{
					// The find panel follows the checkbox state.
					if (chFind.Checked == true)
						gridView1.ShowFindPanel();
					else
						gridView1.HideFindPanel();
					s1.Disconnect();
				}
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		private void chFilter_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				using (DevExpress.Xpo.Session s1 = BVVGlobal.oXpo.Get_SessionLocal(""))
				{
					// The auto-filter row is bound directly to the checkbox.
					gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
					s1.Disconnect();
				}
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// Takes the year from the first column of the focused tree node. If no node is focused,
		/// the year stays empty and is passed on that way.
		/// </summary>
		private void bCalcProc_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridView1.RowCount > 0)
				{
					TreeListNode oNode = null;
					string year = "";
					oNode = treeList1.FocusedNode;
					if (oNode != null)
						year = (string)oNode.GetValue(0);
					// For the "Все" node the year comes from the grid instead; the else belongs to
					// the inner if.
					if (year == "Все")
						if (gridView1.FocusedRowHandle < 0)
						{
							// A negative handle is a group row, so the year is read from its
							// fin_god group value and the group is expanded.
							year = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["fin_god"]).ToString();
							gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
						}
						else
							year = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
					form_ProcentZakupok f_proc = new form_ProcentZakupok(year);
					f_proc.ShowDialog();
				}
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// Stores the chosen file path in xlsName before the worker thread starts, then runs
		/// ImportXml in the background.
		/// </summary>
		private void bImportXml_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dial = new OpenFileDialog();
				dial.DefaultExt = "*.xml";
				dial.Filter = "Xml (*.xml)|*.xml";
				dial.Title = "Выберите файл для импорта плана-графика закупок";
				DialogResult result = dial.ShowDialog();
				if (result == DialogResult.OK)
				{
					xlsName = dial.FileName;
				}
				else
				{
					// Cancelling the dialog shows an error and returns, so no thread is started.
					MessageBox.Show("Не выбран файл для загрузки!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// If the Stopped flag is not set, the previous worker is still alive, whether
				// running, waiting or not yet started, so a second import is refused.
				if (BVVGlobal.oApp.AppWorkThread != null && (BVVGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK,
															   MessageBoxIcon.Asterisk);
					return;
				}
				BVVGlobal.oApp.AppWorkThread = new Thread(ImportXml);
				// As a background thread, the import does not keep the process running after the
				// application exits.
				BVVGlobal.oApp.AppWorkThread.IsBackground = true;
				BVVGlobal.oApp.AppWorkThread.Start();
			}
			catch (Exception err)
			{
				BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(err.Message);
			}
		}
	}
}
