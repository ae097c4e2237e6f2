/*
 * Two button handlers work out a year from the focused tree node or grid row and open
 * form_LimitsCalc modally for it, each with a different operation type. Both fall back to the
 * application work date year, and both log and show any exception. The form's Dispose override is
 * also here.
 */
#region

using System;
using System.Data;
using DevExpress.XtraEditors;
using DalvoTia;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

#endregion

namespace DalvoTia
{
	public partial class formView_Limits : XtraForm
	{
		#region BIkz
		private void bIkz_Click(object sender, EventArgs e)
		{
			try
			{
				string sYear = "";
				if (gridView1.RowCount > 0)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode rCurrentNode = null;
					rCurrentNode = treeList1.FocusedNode;
					if (rCurrentNode != null) sYear = ((string)rCurrentNode.GetValue(0));
					// Only the "Все" tree node sends the lookup to the grid; any other node's text
					// is used as the year directly.
					if (sYear == "Все")
					{
						// A negative focused row handle means a group row, so the year comes from
						// the group's Year value and the group is expanded; otherwise it is the
						// focused data row's Year cell.
						if (gridView1.FocusedRowHandle < 0)
						{
							sYear = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, this.gridView1.Columns["Year"]).ToString();
							gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
						}
						else
							sYear = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Year").ToString();
					}
				}
				// Used when the grid is empty or no node is focused.
				if (sYear == "") sYear = SOLRILIAGlobal.oApp.WorkDate.Year.ToString();
				form_LimitsCalc Otr = new form_LimitsCalc(sYear, (int)TypeOperations.ИКЗ);
				Otr.ShowDialog();
			}
			catch (Exception ex) 
			{
				// The message and stack trace go to the debug log; the user sees only the message,
				// and no dialog opens.
				SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
			}
			
		}
		#endregion BIkz
		#region BIkzPgPz
		/// <summary>
		/// Picks the year exactly as bIkz_Click does; only the operation type passed on (КБК)
		/// differs.
		/// </summary>
		private void bIkzPgPz_Click(object sender, EventArgs e)
		{
			try
			{
				string sYear = "";
				if (gridView1.RowCount > 0)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode rCurrentNode = null;
					rCurrentNode = treeList1.FocusedNode;
					if (rCurrentNode != null) sYear = ((string)rCurrentNode.GetValue(0));
					if (sYear == "Все")
					{
						if (gridView1.FocusedRowHandle < 0)
						{
							sYear = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, this.gridView1.Columns["Year"]).ToString();
							gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
						}
						else
							sYear = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Year").ToString();
					}
				}
				if (sYear == "") sYear = SOLRILIAGlobal.oApp.WorkDate.Year.ToString();				
				form_LimitsCalc Otr = new form_LimitsCalc(sYear, (int)TypeOperations.КБК);
				Otr.ShowDialog();
			}
			catch (Exception ex)
			{
				SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
			}

		}
		#endregion BIkzPgPz

		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal and when it exists.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
