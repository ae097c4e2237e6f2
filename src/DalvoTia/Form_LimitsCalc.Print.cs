/*
 * Paints and prints the limits grid and manages the contracts behind its rows. Row styling and the
 * export both read the form's type field and treat a deviation value below -0.00001 as a
 * shortfall, so the colours on screen and the FormatLine codes in the export follow matching
 * rules. bPrint_Click copies the sorted, filtered grid table into a flat table of formatted
 * strings with a subtotal row per group, and passes it to cls_MSExcel_VFP with a template chosen
 * by type. The contract buttons find a set_Dogovor by the focused row's ikz and org and the tGod
 * year (or the work date's year), then call bCalc_Click to reload after a change. Every handler
 * logs an exception with its stack trace at debug level and shows its message to the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;

namespace DalvoTia
{
    public partial class form_LimitsCalc : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs for each row the grid draws and sets a translucent red background when the row's
        /// deviation values show a shortfall; otherwise the default style is kept. The -0.00001
        /// threshold leaves values that are zero within rounding error uncoloured.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Negative handles belong to group rows and other non-data rows, which have no
                // deviation cells to read.
                if (e.RowHandle < 0) return;
                // Every type except 3 checks otkl. Later checks can only set the same colour, so
                // the order of the checks does not change the result.
                if (type != 3)
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl")) < -0.00001)
                        e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);

                // For types 4 and 5 a negative otkl1 also colours the row, because both branches
                // test the same condition. For example, otkl = 0 and otkl1 = -5 gives red.
                if (type == 4 || type == 5)
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl1")) < -0.00001)
                        e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                    else
                        if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl1")) < -0.00001)
                            e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                // For type 6, otkl counts on its own. otkl1, otkl2 and otkl3 count only when
                // itog_pz or itog_pg is false, so otkl2 = -3 with both flags true leaves the row
                // uncoloured.
                if (type == 6)
                {
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl")) < -0.00001)
                        e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl1")) < -0.00001)
                        if ((Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pz")) == false)
                            || (Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pg")) == false))
                            e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl2")) < -0.00001)
                        if ((Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pz")) == false)
                            || (Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pg")) == false))
                            e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                    if (Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "otkl3")) < -0.00001)
                        if ((Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pz")) == false)
                            || (Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "itog_pg")) == false))
                            e.Appearance.BackColor = Color.FromArgb(106, 247, 103, 103);
                }
            }
            catch (System.Exception exept)
            {
                // Convert throws on a DBNull or non-numeric cell. The exception ends here: it is
                // logged with its stack trace and its message is shown.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Replaces the default painting of the view footer with a plain green background at alpha
        /// 105.
        /// </summary>
        private void gridView1_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Setting Handled tells the grid to skip its own painting of this area, so the
                // background drawn below is what shows.
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Works like the view footer handler but for row footers. It uses alpha 25, so these are
        /// paler than the view footer.
        /// </summary>
        private void gridView1_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Shows the grid's auto-filter row when chFilter is checked and hides it otherwise.
        /// </summary>
        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ssLocal = BVVGlobal.oXpo.Get_SessionLocal(""))
                {   // Set a session  
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    ssLocal.Disconnect();
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Opens the grid's find panel when chFind is checked and closes it otherwise.
        /// </summary>
        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ssLocal = BVVGlobal.oXpo.Get_SessionLocal(""))
                {   // Set a session  
                    if (chFind.Checked)
                        gridView1.ShowFindPanel();
                    else gridView1.HideFindPanel();
                    ssLocal.Disconnect();
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Builds the report for types 4, 5 and 6 and exports it through cls_MSExcel_VFP. The three
        /// existence checks each return after a message, so nothing is exported unless the
        /// templates directory, the template file and the output directory all exist.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            string Dir = BVVGlobal.oApp.AppParam.TemplatesDir;
            if (!System.IO.Directory.Exists(Dir))
            {
                XtraMessageBox.Show("Путь к директории с шаблонами не найден." + System.Environment.NewLine
                                + "Попробуйте его переопределить в настройках.", " Сообщение",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // The cast throws if the grid is bound to anything but a DataTable. A null source
                // ends the print with no message.
                DataTable dt = ((DataTable)gridControl1.DataSource);
                if (dt == null) return;
                DataTable dataTable1 = new DataTable();
                // Output columns are named Field2 to FieldN, one fewer than num, and source column
                // 0 is never exported. For example, 8 source columns give Field2 to Field8. For
                // type 6, two more source columns are left out of the count.
                int num = dt.Columns.Count;
                if (type == 6)
                    num -= 2;
                for (int i = 1; i < num; i++)
                {
                    dataTable1.Columns.Add("Field" + (i + 1).ToString(), typeof(string));
                }
                // FormatLine receives the pustaya code, or 5 for a subtotal. LoadDataRow fills
                // columns by position, so each zap array must list the FieldN values first and end
                // with this code.
                dataTable1.Columns.Add("FormatLine", typeof(int));
                System.Data.DataView dv = dt.DefaultView;
                string NameShablon = "";
                string NameSave = "";
                // Each type picks its template, the sort of the source view and the output file
                // name prefix. Any other type leaves the template name empty, so the existence
                // check below fails on the bare directory path and the method returns with a
                // message.
                switch (type)
                {
                    case 4:
                        NameShablon = "Vedomost_limit.xlt";
                        dv.Sort = "name ASC,kbk ASC";
                        NameSave = "Ведомость по лимитам ";
                        break;
                    case 5:
                        NameShablon = "Vedomost_ikz.xlt";
                        dv.Sort = "name ASC,ikz ASC";
                        NameSave = "Ведомость по ИКЗ ";
                        break;
                    case 6:
                        NameShablon = "Vedomost_pg_pz.xlt";
                        dv.Sort = "name ASC,ikz ASC";
                        NameSave = "Ведомость по ИКЗ (ПЗ, ПГ) ";
                        break;
                }
                string NameFile_Rash = Dir + "\\" + NameShablon;
                if (!System.IO.File.Exists(NameFile_Rash))
                {
                    XtraMessageBox.Show("Путь к шаблону не найден." + System.Environment.NewLine
                                    + "Попробуйте его переопределить в настройках.", " Сообщение",
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string FPath_Rash = BVVGlobal.oApp.AppParam.OutDir;
                if (!System.IO.Directory.Exists(FPath_Rash))
                {
                    XtraMessageBox.Show("Путь к директории вывода не найден." + System.Environment.NewLine
                                    + "Попробуйте его переопределить в настройках.", " Сообщение",
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                using (Session Ses = BVVGlobal.oXpo.Get_Session(""))
                {
                    // ToTable copies the view's rows in the sort order just set, so rows with
                    // equal keys become adjacent for the grouping loop below.
                    dt = dv.ToTable();

                    // Applies the grid's current filter to the copied table. A filter that
                    // mentions Contains is replaced by an empty string, and Select then returns
                    // every row, so in that case the whole table is exported.
                    string rowFilter = gridView1.RowFilter;
                    if (rowFilter.IndexOf("Contains") >= 0) rowFilter = "";
                    System.Data.DataRow[] pr = dt.Select(rowFilter);

                    // dtNew takes the source schema with no rows, then receives only the selected
                    // rows in the order Select returned them.
                    System.Data.DataTable dtNew = new DataTable();
                    dtNew = dt.Copy();
                    dtNew.Rows.Clear();
                    for (int i = 0; i < pr.Length; i++)
                    {
                        dtNew.LoadDataRow(pr[i].ItemArray, true);
                    }

                    // Running sums of numeric source columns for the current group. They are
                    // written into the subtotal row and reset when a group ends; al_9 to al_15 are
                    // used only for type 6.
                    double al_3 = 0, al_4 = 0, al_5 = 0, al_6 = 0, al_7 = 0;
                    double al_9 = 0, al_10 = 0, al_11 = 0, al_12 = 0, al_13 = 0, al_14 = 0, al_15 = 0;
                    // pustaya becomes the FormatLine code. It is 1 for a group's first row and 3
                    // for its later rows, changes to 2 or 4 for those rows when a shortfall is
                    // found, and is 5 for subtotal rows.
                    int pustaya = 1;
                    object[] zap = null;
                    string som = "";
                    bool itog = false;
                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {
                        pustaya = 1; zap = null;
                        // Column 1 is the group key, printed only on a group's first row and
                        // blanked on the rest. For keys A, A, B the printed keys are A, empty, B
                        // and the codes are 1, 3, 1 before the shortfall checks.
                        som = dtNew.Rows[i][1].ToString();
                        if (i > 0 && som == dtNew.Rows[i - 1][1].ToString())
                        {
                            som = "";
                            pustaya = 3;
                        }
                        itog = false;
                        // itog marks the last row of a group: the table's last row, or a row whose
                        // next row has a different key. In the A, A, B example, rows 1 and 2 are
                        // each followed by a subtotal row and row 0 is not.
                        if (i == dtNew.Rows.Count - 1
                            || (i < (dtNew.Rows.Count - 1) && dtNew.Rows[i][1].ToString() != dtNew.Rows[i + 1][1].ToString()))
                        {
                            itog = true;
                        }
                        switch (type)
                        {
                            case 4:
                                // Uses the same test as the grid colouring for types 4 and 5. som
                                // is non-empty only on a group's first row, so a flagged first row
                                // gets 2 and a flagged later row gets 4.
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl"]) < -0.00001
                                    || Convert.ToDouble(dtNew.Rows[i]["otkl1"]) < -0.00001)
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                // The direct cast unboxes the cell, so columns 3 to 7 must hold
                                // double values. Any other stored type, DBNull included, throws
                                // and ends the export in the catch below.
                                al_3 = al_3 + (double)dtNew.Rows[i][3];
                                al_4 = al_4 + (double)dtNew.Rows[i][4];
                                al_5 = al_5 + (double)dtNew.Rows[i][5];
                                al_6 = al_6 + (double)dtNew.Rows[i][6];
                                al_7 = al_7 + (double)dtNew.Rows[i][7];
                                // Detail row: the key or a blank, column 2 as text, and columns 3
                                // to 7 formatted as N2. N2 uses the current culture's separators
                                // and two decimals, e.g. 1234.5 becomes 1,234.50 in an English
                                // culture.
                                zap = new object[] {som,
                                                    dtNew.Rows[i][2].ToString(),
                                                    string.Format("{0:N2}",dtNew.Rows[i][3]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][4]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][5]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][6]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][7]),
                                                    pustaya};
                                dataTable1.LoadDataRow(zap, true);
                                if (itog == true)
                                {
                                    // Subtotal row: blank key and column 2, the group sums, and
                                    // code 5. The sums are zeroed right after it, so the next
                                    // group starts from zero.
                                    zap = new object[] {"", "",
                                                    string.Format("{0:N2}",al_3),
                                                    string.Format("{0:N2}",al_4),
                                                    string.Format("{0:N2}",al_5),
                                                    string.Format("{0:N2}",al_6),
                                                    string.Format("{0:N2}",al_7),5};
                                    al_3 = 0; al_4 = 0; al_5 = 0; al_6 = 0; al_7 = 0;
                                    dataTable1.LoadDataRow(zap, true);
                                }
                                break;
                            // Type 5 repeats type 4 line for line; only the template and the sort
                            // chosen earlier differ.
                            case 5:
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl"]) < -0.00001
                                    || Convert.ToDouble(dtNew.Rows[i]["otkl1"]) < -0.00001)
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                al_3 = al_3 + (double)dtNew.Rows[i][3];
                                al_4 = al_4 + (double)dtNew.Rows[i][4];
                                al_5 = al_5 + (double)dtNew.Rows[i][5];
                                al_6 = al_6 + (double)dtNew.Rows[i][6];
                                al_7 = al_7 + (double)dtNew.Rows[i][7];
                                zap = new object[] {som,
                                                    dtNew.Rows[i][2].ToString(),
                                                    string.Format("{0:N2}",dtNew.Rows[i][3]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][4]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][5]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][6]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][7]),
                                                    pustaya};
                                dataTable1.LoadDataRow(zap, true);
                                if (itog == true)
                                {
                                    zap = new object[] {"", "",
                                                    string.Format("{0:N2}",al_3),
                                                    string.Format("{0:N2}",al_4),
                                                    string.Format("{0:N2}",al_5),
                                                    string.Format("{0:N2}",al_6),
                                                    string.Format("{0:N2}",al_7),5};
                                    al_3 = 0; al_4 = 0; al_5 = 0; al_6 = 0; al_7 = 0;
                                    dataTable1.LoadDataRow(zap, true);
                                }
                                break;
                            case 6:
                                // Each of the four tests sets the same pair of codes, so a row
                                // gets 2 or 4 if any test matches. otkl counts alone; otkl1, otkl2
                                // and otkl3 count only when itog_pz or itog_pg is false, as in the
                                // grid colouring.
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl"]) < -0.00001)
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl1"]) < -0.00001
                                    && (Convert.ToBoolean(dtNew.Rows[i]["itog_pz"]) == false
                                    || Convert.ToBoolean(dtNew.Rows[i]["itog_pg"]) == false))
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl2"]) < -0.00001
                                    && (Convert.ToBoolean(dtNew.Rows[i]["itog_pz"]) == false
                                    || Convert.ToBoolean(dtNew.Rows[i]["itog_pg"]) == false))
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                if (Convert.ToDouble(dtNew.Rows[i]["otkl3"]) < -0.00001
                                    && (Convert.ToBoolean(dtNew.Rows[i]["itog_pz"]) == false
                                    || Convert.ToBoolean(dtNew.Rows[i]["itog_pg"]) == false))
                                    if (som != "")
                                        pustaya = 2; else pustaya = 4;
                                // Type 6 sums columns 3 to 14. The variable names skip al_8, so
                                // al_9 holds column 8 and al_15 holds column 14.
                                al_3 = al_3 + (double)dtNew.Rows[i][3];
                                al_4 = al_4 + (double)dtNew.Rows[i][4];
                                al_5 = al_5 + (double)dtNew.Rows[i][5];
                                al_6 = al_6 + (double)dtNew.Rows[i][6];
                                al_7 = al_7 + (double)dtNew.Rows[i][7];
                                al_9 = al_9 + (double)dtNew.Rows[i][8];
                                al_10 = al_10 + (double)dtNew.Rows[i][9];
                                al_11 = al_11 + (double)dtNew.Rows[i][10];
                                al_12 = al_12 + (double)dtNew.Rows[i][11];
                                al_13 = al_13 + (double)dtNew.Rows[i][12];
                                al_14 = al_14 + (double)dtNew.Rows[i][13];
                                al_15 = al_15 + (double)dtNew.Rows[i][14];
                                // Columns 15 and 16 are passed unformatted with a leading
                                // apostrophe, the marker Excel uses to keep a cell value as text.
                                zap = new object[] {som,
                                                    dtNew.Rows[i][2].ToString(),
                                                    string.Format("{0:N2}",dtNew.Rows[i][3]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][4]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][5]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][6]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][7]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][8]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][9]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][10]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][11]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][12]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][13]),
                                                    string.Format("{0:N2}",dtNew.Rows[i][14]),
                                                    "'" + dtNew.Rows[i][15],
                                                    "'" + dtNew.Rows[i][16],
                                                    pustaya
                                                };
                                dataTable1.LoadDataRow(zap, true);
                                if (itog == true)
                                {
                                    // The two empty strings hold the places of columns 15 and 16,
                                    // so code 5 still lands in FormatLine.
                                    zap = new object[] {"", "",
                                                    string.Format("{0:N2}",al_3),
                                                    string.Format("{0:N2}",al_4),
                                                    string.Format("{0:N2}",al_5),
                                                    string.Format("{0:N2}",al_6),
                                                    string.Format("{0:N2}",al_7),
                                                    string.Format("{0:N2}",al_9),
                                                    string.Format("{0:N2}",al_10),
                                                    string.Format("{0:N2}",al_11),
                                                    string.Format("{0:N2}",al_12),
                                                    string.Format("{0:N2}",al_13),
                                                    string.Format("{0:N2}",al_14),
                                                    string.Format("{0:N2}",al_15),"","",
                                                    5};
                                    al_3 = 0; al_4 = 0; al_5 = 0; al_6 = 0; al_7 = 0;
                                    al_9 = 0; al_10 = 0; al_11 = 0; al_12 = 0; al_13 = 0; al_14 = 0; al_15 = 0;
                                    dataTable1.LoadDataRow(zap, true);
                                }
                                break;
                        }
                    }
                    // The exporter receives the template and output directories, the SetEnebleNull
                    // setting, and the template name. It also gets an output file name made from
                    // the prefix and today's short date, plus two header texts, before
                    // ExportToExcel reads dataTable1.
                    cls_MSExcel_VFP vfp = new cls_MSExcel_VFP(NameShablon, BVVGlobal.oApp.WorkDate);
                    vfp.SetPath(Dir, FPath_Rash);
                    vfp.SetEnebleNull(true, "");
                    vfp.SetName(NameShablon, NameSave + DateTime.Now.ToShortDateString() + ".xls");
                    bool _info = true;
                    vfp.SetText(1, god.ToString());
                    vfp.SetText(2, DateTime.Now.ToShortDateString());
                    vfp.ExportToExcel(dataTable1, _info, false);
                    vfp = null;
                    Ses.Disconnect();
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Stores the trimmed texts of tKU and tBAU in the application parameters and passes each
        /// with its key to Get_LocalSettings_Param. vidKU is handled first, so if that call throws,
        /// vidBAU is not stored.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                BVVGlobal.oApp.AppParam.vidKU = (tKU).Text.Trim();
                BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "vidKU", BVVGlobal.oApp.AppParam.vidKU, true, true);

                BVVGlobal.oApp.AppParam.vidBAU = (tBAU).Text.Trim();
                BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "vidBAU", BVVGlobal.oApp.AppParam.vidBAU, true, true);

            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Opens the contract editor for the focused row's org and the chosen year, with -1 as the
        /// id. bEditDog passes the same -1 when no contract matches.
        /// </summary>
        private void bAddDog_Click(object sender, EventArgs e)
        {
            try
            {
                int i = gridView1.FocusedRowHandle;
                int Org = -1;
                // A negative handle skips the lookup and leaves Org at -1. Otherwise the cast
                // unboxes the org cell, which must hold an int.
                if (i >= 0 && gridView1.GetRow(i) != null)
                    Org = (int)gridView1.GetRowCellValue(i, "org");

                int _god = -1;
                // tGod takes precedence. Only when it is empty does the year come from the
                // application's work date.
                if (tGod.EditValue != null)
                    _god = Convert.ToInt32(tGod.EditValue);
                else
                    _god = BVVGlobal.oApp.WorkDate.Year;

                formEdit_Dogovor_2 fr = new formEdit_Dogovor_2(-1, Org, _god);
                fr.ShowDialog();
                // The list is reloaded only when the dialog reports FlagOK, so cancelling leaves
                // the grid as it was.
                if (fr.FlagOK == true)
                {
                    bCalc_Click(null, null); //Перечитаем список
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Finds the contract for the focused row and opens the editor on it. A negative focused
        /// handle is refused with a message.
        /// </summary>
        private void bEditDog_Click(object sender, EventArgs e)
        {
            try
            {
                int i = gridView1.FocusedRowHandle;
                if (i < 0)
                {
                    XtraMessageBox.Show("Выберите другую строку!", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                int _god = -1;
                if (tGod.EditValue != null)
                    _god = Convert.ToInt32(tGod.EditValue);
                else
                    _god = BVVGlobal.oApp.WorkDate.Year;

                int Org = -1;
                string Ikz = "";
                int IDDog = -1;

                if (gridView1.GetRow(i) != null)
                {
                    Org = (int)gridView1.GetRowCellValue(i, "org");
                    Ikz = (gridView1.GetRowCellValue(i, "ikz")).ToString();
                    using (Session Ses = BVVGlobal.oXpo.Get_Session(""))
                    {
                        // Matches ikz, org id and year together. FindObject returns one match or
                        // null; with no match IDDog stays -1, the same id bAddDog passes.
                        set_Dogovor _Dog = Ses.FindObject<set_Dogovor>
                                (CriteriaOperator.Parse("ikz==? and Org.Oid==? and year==?", Ikz, Org, _god));
                        if (_Dog != null) IDDog = _Dog.Oid;
                    }
                }

                formEdit_Dogovor_2 fr = new formEdit_Dogovor_2(IDDog, Org, _god);
                fr.ShowDialog();
                if (fr.FlagOK == true)
                {
                    bCalc_Click(null, null); //Перечитаем список
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }

        /// <summary>
        /// Deletes the focused row's contract after confirmation. It first detaches the contract
        /// from its procurement and counterparty and deletes its execution documents. Nothing
        /// happens when no contract matches ikz, org and year.
        /// </summary>
        private void bDelDog_Click(object sender, EventArgs e)
        {
            try
            {
                int i = gridView1.FocusedRowHandle;
                if (i < 0)
                {
                    XtraMessageBox.Show("Выберите другую строку!", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                int _god = -1;
                if (tGod.EditValue != null)
                    _god = Convert.ToInt32(tGod.EditValue);
                else
                    _god = BVVGlobal.oApp.WorkDate.Year;

                int Org = -1;
                string Ikz = "";
                int IDDog = -1;

                if (gridView1.GetRow(i) != null)
                {
                    Org = (int)gridView1.GetRowCellValue(i, "org");
                    Ikz = (gridView1.GetRowCellValue(i, "ikz")).ToString();
                    using (Session Ses = BVVGlobal.oXpo.Get_Session(""))
                    {
                        set_Dogovor _Dog = Ses.FindObject<set_Dogovor>
                                (CriteriaOperator.Parse("ikz==? and Org.Oid==? and year==?", Ikz, Org, _god));
                        if (_Dog != null) IDDog = _Dog.Oid;

                        if (_Dog != null)
                            if (XtraMessageBox.Show("Действительно удалить контракт?", " Сообщение",
                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                   MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // Если есть документы закупки 
                                if (_Dog.Zakupka != null)
                                {
                                    // Declining here keeps the contract and the procurement's
                                    // link fields.
                                    if (XtraMessageBox.Show("Контракт создан на закупку. Удалить?", " Сообщение",
                                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                     MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        // The procurement is loaded by key in this session. Its
                                        // Dogovor link is cleared and fl_dog reset before saving,
                                        // so it no longer points at the contract being deleted.
                                        set_Zakupka _Zakup = Ses.GetObjectByKey<set_Zakupka>(_Dog.Zakupka.Oid);
                                        _Zakup.Dogovor = null;
                                        _Zakup.fl_dog = false;
                                        _Zakup.Save();
                                    }
                                    else return;
                                }
                                //Если есть контрагент
                                if (_Dog.Kontragent != null)
                                {
                                    // The contract is removed from the counterparty's Dogovors
                                    // collection before the contract itself is deleted.
                                    set_Kontragent _Kontr = Ses.GetObjectByKey<set_Kontragent>(_Dog.Kontragent.Oid);
                                    _Kontr.Dogovors.Remove(_Dog);
                                    _Kontr.Save();
                                }
                                // Если есть документ исполнения
                                while (_Dog.Documents.Count > 0)
                                {
                                    // Each pass looks up one execution document that refers to
                                    // this contract, skipping any already marked deleted. It
                                    // removes that document from Documents and deletes it, and the
                                    // loop runs while the collection still has entries.
                                    set_DogovorIsp _Doc = Ses.FindObject<set_DogovorIsp>
                                                            (new BinaryOperator("dogovor", _Dog), false);
                                    _Dog.Documents.Remove(_Doc);
                                    _Doc.Delete();
                                }
                                // The contract is deleted only after the links above are cleared.
                                _Dog.Delete(); //Удаление

                                XtraMessageBox.Show("Контракт удалён!", "Сообщение",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                bCalc_Click(null, null); //Перечитаем список
                            }
                    }
                }
            }
            catch (System.Exception exept)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", exept.Message, exept.StackTrace));
                XtraMessageBox.Show(exept.Message);
            }
        }
    }
}
