/*
 * Imports a procurement plan from the first sheet of an Excel workbook into XPO objects, and
 * starts an export on a worker thread. ImportExcel reads the sheet through OLE DB into a DataTable
 * and asks the user for a financial year. It then walks the rows: header rows give the change
 * number and a row of column numbers that fixes which cells hold data, and later rows create or
 * extend set_Zakupka records with their set_idZak code, set_ObjZakupka items, set_Nomenklatura
 * entries and one set_PlanZak each. Three sheet layouts are told apart by the count of numbered
 * columns (15 or 22) and, for 15, by whether a header row starts with '№'. New objects are
 * gathered in per-type collections and saved only after the loop, and then the category tree is
 * reloaded on the UI thread. bExport_Click guards a shared worker-thread slot and runs ExportXml
 * in the background.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Xpo;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.XtraBars;
using System.IO;
using System.Threading;
using System.Reflection;
using log4net;
using System.Web;
using System.Web.Services;
using Ionic.Zip;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {   
        /// <summary>
        /// Reads the workbook named by xlsName and turns its rows into purchases, items,
        /// nomenclature and plans in one XPO session. Any exception from reading, parsing or saving
        /// ends in the outer catch. Saving happens only after the whole sheet is processed, so a
        /// single bad cell (for example a non-integer year in the 15-column '№' layout) leaves
        /// nothing saved from that run.
        /// </summary>
        private void ImportExcel()
        {
            try
            {
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                System.Threading.Thread.Sleep(200);

                // The session lives until the finally block below. Objects created through it are
                // written only by the Save calls after the row loop.
                Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false);
                try
                {
                    // чтение
                    Program._mainForm.SetFormInfo("Идет загрузка документа");
                    // The ACE provider reads both formats: a name ending in ".xls" (checked
                    // case-insensitively, so "Plan.XLS" counts) uses "Excel 8.0", and any other
                    // name uses "Excel 12.0 XML". HDR=YES makes the first sheet row the column
                    // names, so that row is not among myDataTable.Rows and is never scanned below.
                    string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + xlsName + ";Extended Properties='" + (xlsName.ToLower().EndsWith(".xls") ? "Excel 8.0" : "Excel 12.0 XML") + ";HDR=YES;';";
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);
                    myConnection.Open();

                    DataSet myDataSet = new DataSet();
                    // The restrictions array is catalog, schema, table name and table type, so
                    // only entries of type "TABLE" are listed. Column 2 of a schema row is
                    // TABLE_NAME, and row 0 picks the first listed sheet. If the provider lists
                    // none, Rows[0] throws and the outer catch reports it.
                    DataTable dt = myConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    string sheetName = (string)dt.Rows[0].ItemArray[2];

                    // The sheet name is bracketed so that names with spaces, or the '$' suffix the
                    // Excel provider returns, are valid in the SQL.
                    string strSql = String.Format("SELECT * FROM [{0}]", sheetName);
                    System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(strSql, myConnection);

                    // The whole sheet is loaded into memory before the connection is closed.
                    // Everything after this point works only on myDataTable.
                    myCommand.Fill(myDataSet);
                    DataTable myDataTable = myDataSet.Tables[0];

                    myConnection.Close();

                    int col_row = myDataTable.Rows.Count;
                    int col_col = myDataTable.Columns.Count;

                    // lst_idcols holds the table column indexes of the numbered cells in the
                    // column-number row. Entry k is the table column of the k-th numbered column,
                    // so lst_idcols[4] reads the fifth numbered column wherever it sits in the
                    // sheet. fl_cols turns true once that row is found: rows before it are header
                    // rows and rows after it are data.
                    List<int> lst_idcols = new List<int>();
                    bool fl_cols = false;

                    // The organization of the session is stamped on every new object and scopes
                    // the nomenclature lookups.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                    // These collections serve only as containers of newly created objects, one per
                    // type, handed to ses.Save after the loop.
                    XPCollection<set_Zakupka> xpList_Z = new XPCollection<set_Zakupka>(ses);
                    XPCollection<set_idZak> xpList_ID = new XPCollection<set_idZak>(ses);
                    XPCollection<set_ObjZakupka> xpList_Obj = new XPCollection<set_ObjZakupka>(ses);
                    XPCollection<set_PlanZak> xpList_Plan = new XPCollection<set_PlanZak>(ses);
                    XPCollection<set_Nomenklatura> xpList_Nm = new XPCollection<set_Nomenklatura>(ses);

                    // These pointers carry across rows. A numbered row sets them, and the
                    // continuation rows that follow attach further items to the same elemZak.
                    set_Zakupka elemZak = null;
                    set_PlanZak elemPlan = null;
                    set_ObjZakupka elemObj = null;
                    set_idZak elemIDZak = null;
                    set_Nomenklatura elemNm = null;

                    // sFinGod stays empty when the year dialog returns no year, and the empty
                    // value is then used both as a lookup key and as fin_god on new records.
                    // iNumIzm is the change number found in the header, or 0 if none is found.
                    string sFinGod = "";
                    int iNumIzm = 0;

                    // bFindIzm stops the change-number search after the first header row that
                    // yields one. bExists records whether the last numbered row matched a stored
                    // purchase, which suppresses that purchase's continuation rows. bIsIschemZak
                    // selects the '№' variant of the 15-column layout.
                    bool bFindIzm = false;
                    bool bExists = false;
                    bool bIsIschemZak = false;

                    // Queued through BeginInvoke to the thread that owns the form, rather than set
                    // directly.
                    base.BeginInvoke((MethodInvoker)(() => { Program._mainForm.SetFormInfo("Идет обработка плана закупок"); }));

                    //запрос на выборку года
                    formSelect_Year fs_Year = new formSelect_Year(3);
                    // The dialog is modal, so row processing waits for the user's choice of year.
                    fs_Year.ShowDialog();
                    if (fs_Year._god != "") sFinGod = fs_Year._god;

                    int iNchislo;
                    MethodInvoker methodInvoker = null;
                    // One pass per sheet row. Header rows and data rows share this loop, and
                    // fl_cols decides which kind the current row is.
                    for (int i = 0; i < col_row; i++)
                    {
                        if (!fl_cols)
                        {
                            // Looks for a cell that is exactly "изменения" after trimming. From
                            // that cell rightwards, every integer cell overwrites iNumIzm, so the
                            // last integer wins. For example, cells "изменения", "", "2" give 2.
                            // Cells to the left of the label are ignored.
                            if (!bFindIzm)      // определение изменения Плана закупок
                            {
                                for (int st = 0; st < col_col; st++)
                                {
                                    if (String.Compare(myDataTable.Rows[i].ItemArray[st].ToString().Trim(), "изменения") == 0)
                                    {
                                        for (int s = st; s < col_col; s++)
                                        {
                                            int sNumIzm;
                                            if (Int32.TryParse(myDataTable.Rows[i].ItemArray[s].ToString().Trim(), out sNumIzm))
                                            {
                                                iNumIzm = sNumIzm;
                                                bFindIzm = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Once a header row's first cell begins with '№', the '№' variant of
                            // the 15-column layout is chosen. The flag is never cleared, and it is
                            // checked only on rows up to the column-number row.
                            if (myDataTable.Rows[i].ItemArray[0].ToString().Trim().IndexOf('№') == 0) bIsIschemZak = true;

                            if (!fl_cols)
                            {
                                // The column-number row is the first row whose first cell is an
                                // integer. Each of its cells that parses as an integer adds its
                                // index. For example, cells "1", "2", "", "3" give [0, 1, 3], so
                                // lst_idcols[2] later reads table column 3. This row itself is not
                                // imported.
                                if (Int32.TryParse(myDataTable.Rows[i].ItemArray[0].ToString().Trim(), out iNchislo))
                                {
                                    for (int st = 0; st < col_col; st++)
                                    {
                                        int iCheckChislo;
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[st].ToString().Trim(), out iCheckChislo))
                                            lst_idcols.Add(st);
                                    }
                                    fl_cols = true;
                                }
                            }
                        }
                        else
                            // загрузка на лист
                            if (fl_cols)
                                if (lst_idcols.Count == 15)
                                {
                                    if (bIsIschemZak)
                                    {   // если в первой колонке число
                                        // A row whose first numbered cell is an integer starts a
                                        // purchase. Any other row is treated as a possible
                                        // continuation line for the last purchase started.
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(), out iNchislo))
                                        {

                                            // Cleared so that objects from the previous purchase
                                            // are not linked by this row's code paths.
                                            elemZak = null;
                                            elemNm = null;
                                            elemIDZak = null;
                                            elemPlan = null;
                                            elemObj = null;

                                            // A stored purchase is matched by its number (column
                                            // 0), its import_xls value (column 1) and the chosen
                                            // year. Importing the same sheet again for the same
                                            // year therefore finds the earlier records instead of
                                            // creating new ones.
                                            elemZak = ses.FindObject<set_Zakupka>(CriteriaOperator.Parse("code.number_zak==? and code.import_xls==? and fin_god==?",
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(),
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim(),
                                                   sFinGod));

                                            // A new purchase gets its own code record and a first
                                            // item built from this same row.
                                            if (elemZak == null)
                                            {
                                                elemZak = new set_Zakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = sFinGod };
                                                elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };
                                                elemIDZak = new set_idZak(ses) { g_id = Guid.NewGuid().ToString(), org = org };

                                                elemIDZak.number_zak = myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim();
                                                elemIDZak.import_xls = myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim();
                                                // Fixed numbers are stored in this layout, and vr
                                                // and okpd are left null.
                                                elemIDZak.numberPZ = "0000";
                                                elemIDZak.numberPG = "000";
                                                elemIDZak.vr = null;
                                                elemIDZak.okpd = null;

                                                elemZak.name = "Закупка №" + elemIDZak.number_zak;
                                                // The nomenclature entry is looked up by the name in
                                                // column 4 within this organization. If it is not
                                                // found, a new entry with that name is created and
                                                // queued for saving.
                                                elemNm = ses.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("name==? and org==?", 
                                                    myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim(), org), false);
                                                if (elemNm == null)
                                                {
                                                    elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                    elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim();
                                                    xpList_Nm.Add(elemNm);
                                                }

                                                // Links both sides: the item points to its
                                                // nomenclature and its purchase, the purchase lists
                                                // the item, and the purchase points to its code
                                                // record.
                                                elemObj.obj = elemNm;
                                                elemZak.code = elemIDZak;
                                                elemObj.fl_zak = true;

                                                elemObj.Zakupka = elemZak;
                                                elemZak.Objects.Add(elemObj);

                                                xpList_ID.Add(elemIDZak);
                                                xpList_Obj.Add(elemObj);
                                                // A newly created purchase lets the continuation
                                                // rows that follow add items to it.
                                                bExists = false;
                                            }
                                            else bExists = true;

                                            // Only a purchase without a plan gets one.
                                            // Re-importing a matched purchase that already has a
                                            // plan adds nothing for that row.
                                            if (!elemZak.fl_planZak)
                                            {
                                                elemPlan = new set_PlanZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, date = DateTime.Now, fin_god = sFinGod, num_izm = iNumIzm };

                                                elemPlan.merop = myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim();
                                                elemPlan.rez_merop = myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim();
                                                // Convert.ToInt32 throws on an empty or non-integer
                                                // year cell in column 5, and that aborts the whole
                                                // import.
                                                elemPlan.pl_god_razm = Convert.ToInt32(myDataTable.Rows[i].ItemArray[lst_idcols[5]].ToString().Trim()); //год размещения
                                                // The amounts in columns 7 to 10 are scaled by 1000,
                                                // so "12,5" becomes 12500 under a culture that uses
                                                // a decimal comma. An empty cell gives 0, and other
                                                // non-numeric text throws.
                                                elemPlan.fin_obes_tek = myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim() != String.Empty ? 
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_1god = myDataTable.Rows[i].ItemArray[lst_idcols[8]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[8]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_2god = myDataTable.Rows[i].ItemArray[lst_idcols[9]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[9]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_posled = myDataTable.Rows[i].ItemArray[lst_idcols[10]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[10]].ToString().Trim()) * 1000 : 0;
                                                // A flag is true when its cell starts with "Да" or
                                                // "да", so "Да, требуется" gives true while "Нет" or
                                                // an empty cell gives false.
                                                elemPlan.fl_dop_info = myDataTable.Rows[i].ItemArray[lst_idcols[12]].ToString().Trim().IndexOf("Да") == 0 || myDataTable.Rows[i].ItemArray[lst_idcols[12]].ToString().Trim().IndexOf("да") == 0 ? true : false;
                                                elemPlan.fl_ob_obs = myDataTable.Rows[i].ItemArray[lst_idcols[13]].ToString().Trim().IndexOf("Да") == 0 || myDataTable.Rows[i].ItemArray[lst_idcols[13]].ToString().Trim().IndexOf("да") == 0 ? true : false;
                                                elemPlan.obosnovanie_izm = myDataTable.Rows[i].ItemArray[lst_idcols[14]].ToString().Trim();
                                                elemZak.fl_planZak = true;

                                                elemZak.planZak = elemPlan;
                                                elemPlan.zakupka = elemZak;

                                                // The purchase and its plan are queued for saving
                                                // only here, that is, when a plan was just created.
                                                xpList_Z.Add(elemZak);
                                                xpList_Plan.Add(elemPlan);
                                            }
                                        }
                                        else
                                        {   // если не число
                                            // Continuation rows are used only after a newly
                                            // created purchase. After a matched purchase they are
                                            // skipped, so re-imports do not duplicate items.
                                            if (!bExists)
                                            {
                                                // A continuation row needs an empty first numbered
                                                // cell and either a name in column 4 or a value in
                                                // column 1. Fully blank separator rows are therefore
                                                // skipped.
                                                if (myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim() == String.Empty
                                                    && (myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim() != String.Empty
                                                    || myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim() != String.Empty))
                                                {
                                                    elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };
                                                    elemNm = ses.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("name==? and org==?", 
                                                        myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim(), org), false);
                                                    if (elemNm == null)
                                                    {
                                                        elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                        elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim();
                                                        xpList_Nm.Add(elemNm);
                                                    }

                                                    elemObj.obj = elemNm;
                                                    elemObj.fl_zak = true;

                                                    elemObj.Zakupka = elemZak;
                                                    elemZak.Objects.Add(elemObj);

                                                    xpList_Obj.Add(elemObj);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The 15-column layout without a '№' header uses a
                                        // different column meaning: column 3 holds the name,
                                        // column 5 the unit code, column 7 the quantity and column
                                        // 13 the purchase type.
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(), out iNchislo))
                                        {
                                            elemZak = null;
                                            elemNm = null;
                                            elemIDZak = null;
                                            elemPlan = null;
                                            elemObj = null;

                                            // In this layout import_xls is column 1 joined to
                                            // column 2 with no separator. For example, "A1" and
                                            // "26.20" give "A126.20". The same joined value is
                                            // stored when the record is created, so later imports
                                            // match it.
                                            elemZak = ses.FindObject<set_Zakupka>(CriteriaOperator.Parse("code.number_zak==? and code.import_xls==? and fin_god==?",
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(),
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim() + myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim(),
                                                   sFinGod));

                                            if (elemZak == null)
                                            {
                                                elemZak = new set_Zakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = sFinGod };
                                                elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };
                                                elemIDZak = new set_idZak(ses) { g_id = Guid.NewGuid().ToString(), org = org };

                                                elemIDZak.number_zak = myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim();
                                                elemIDZak.import_xls = myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim() + myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim();
                                                // The purchase name here is the bare number, with no
                                                // prefix.
                                                elemZak.name = elemIDZak.number_zak;

                                                if (myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim() != String.Empty)
                                                {
                                                    // Dots and spaces are stripped from the OKPD cell,
                                                    // so "26.20.11" becomes "262011" before matching
                                                    // set_Okpd.Kod. With no match, okpd is left null.
                                                    string sOkpd = myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim().Replace(".", "");
                                                    sOkpd = sOkpd.Replace(" ", "");
                                                    elemIDZak.okpd = ses.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", sOkpd), false);
                                                }

                                                // A new nomenclature entry also gets its unit, found
                                                // by matching column 5 against set_Okei.Kod.
                                                elemNm = ses.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("name==? and org==?",
                                                    myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim(), org), false);
                                                if (elemNm == null)
                                                {
                                                    elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                    elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim();
                                                    elemNm.okei = ses.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", myDataTable.Rows[i].ItemArray[lst_idcols[5]].ToString().Trim()), false);
                                                    xpList_Nm.Add(elemNm);
                                                }

                                                elemObj.obj = elemNm;
                                                // The quantity from column 7 is stored as is,
                                                // without the ×1000 scaling used for plan amounts.
                                                // An empty cell gives 0.
                                                elemObj.col_tek = myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim()) : 0;
                                                // The purchase type is matched by exact name from
                                                // column 13. It stays null when no type has that
                                                // name.
                                                elemZak.type = ses.FindObject<set_TypeZakupka>(CriteriaOperator.Parse("name==?", myDataTable.Rows[i].ItemArray[lst_idcols[13]].ToString().Trim()), false);
                                                elemZak.code = elemIDZak;
                                                elemObj.fl_zak = true;

                                                elemObj.Zakupka = elemZak;
                                                elemZak.Objects.Add(elemObj);

                                                xpList_ID.Add(elemIDZak);
                                                xpList_Obj.Add(elemObj);
                                                bExists = false;
                                            }
                                            else bExists = true;

                                            if (!elemZak.fl_planZak)
                                            {
                                                elemPlan = new set_PlanZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, date = DateTime.Now, fin_god = sFinGod, num_izm = iNumIzm };

                                                // The placement year is the first "20" followed by
                                                // two digits in column 12 (index 11), so
                                                // "март 2017 г." gives 2017. If the text has no
                                                // such year, pl_god_razm is left at its default.
                                                System.Text.RegularExpressions.Match mGod = System.Text.RegularExpressions.Regex.Match(myDataTable.Rows[i].ItemArray[lst_idcols[11]].ToString().Trim(), "20[0-9][0-9]");
                                                if (mGod.Success)
                                                    elemPlan.pl_god_razm = Convert.ToInt32(mGod.Value); //год размещения
                                                // In this layout the plan carries only the change
                                                // number, year and placement year; no amounts or
                                                // flags are read.
                                                elemZak.fl_planZak = true;

                                                elemZak.planZak = elemPlan;
                                                elemPlan.zakupka = elemZak;

                                                xpList_Z.Add(elemZak);
                                                xpList_Plan.Add(elemPlan);
                                            }
                                        }
                                        else
                                        {   // если не число
                                            // Continuation rows here also need an empty first
                                            // numbered cell, and either a name in column 3 or a
                                            // value in column 1.
                                            if (!bExists)
                                            {
                                                if (myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim() == String.Empty
                                                        && (myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim() != String.Empty
                                                        || myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim() != String.Empty))
                                                {
                                                    elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };

                                                    // elemNm keeps the value left by the last numbered
                                                    // row. A new nomenclature entry named from column 3
                                                    // is created only when that value is null; no lookup
                                                    // by name happens here.
                                                    if (elemNm == null)
                                                    {
                                                        elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                        elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim();
                                                        elemNm.okei = ses.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", myDataTable.Rows[i].ItemArray[lst_idcols[5]].ToString().Trim()), false);
                                                        xpList_Nm.Add(elemNm);
                                                    }

                                                    elemObj.obj = elemNm;
                                                    // Each continuation item takes its own quantity from
                                                    // column 7, with 0 for an empty cell.
                                                    elemObj.col_tek = myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim() != String.Empty ?
                                                        Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim()) : 0;
                                                    elemObj.fl_zak = true;
                                                    
                                                    elemObj.Zakupka = elemZak;
                                                    elemZak.Objects.Add(elemObj);

                                                    xpList_Obj.Add(elemObj);
                                                }
                                            }
                                        }
                                    }
                                }
                                else   // импортный вариант
                                {
                                    // The 22-column layout is keyed like the '№' layout, but it
                                    // carries per-period quantities on every item and moves the
                                    // plan flags to columns 19 to 21.
                                    if (lst_idcols.Count == 22)
                                    {
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(), out iNchislo))
                                        {

                                            elemZak = null;
                                            elemNm = null;
                                            elemIDZak = null;
                                            elemPlan = null;
                                            elemObj = null;

                                            // The match uses number, column 1 and year, with no
                                            // concatenation.
                                            elemZak = ses.FindObject<set_Zakupka>(CriteriaOperator.Parse("code.number_zak==? and code.import_xls==? and fin_god==?",
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim(),
                                                   myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim(),
                                                   sFinGod));

                                            if (elemZak == null)
                                            {
                                                elemZak = new set_Zakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org, fin_god = sFinGod };
                                                elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };
                                                elemIDZak = new set_idZak(ses) { g_id = Guid.NewGuid().ToString(), org = org };

                                                elemIDZak.number_zak = myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim();
                                                elemIDZak.import_xls = myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim();
                                                elemZak.name = "Закупка №" + elemIDZak.number_zak;

                                                // A new nomenclature entry takes its name from
                                                // column 4, its description from column 5 and its
                                                // unit from column 11 matched against set_Okei.Kod.
                                                elemNm = ses.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("name==? and org==?",
                                                    myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim(), org), false);
                                                if (elemNm == null)
                                                {
                                                    elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                    elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim();
                                                    elemNm.description = myDataTable.Rows[i].ItemArray[lst_idcols[5]].ToString().Trim();
                                                    elemNm.okei = ses.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", myDataTable.Rows[i].ItemArray[lst_idcols[11]].ToString().Trim(), org), false);
                                                    xpList_Nm.Add(elemNm);
                                                }

                                                elemObj.obj = elemNm;
                                                // Quantities for the current year, the next two
                                                // years and later years come from columns 14 to 17
                                                // as plain numbers. An empty cell gives 0.
                                                elemObj.col_tek = myDataTable.Rows[i].ItemArray[lst_idcols[14]].ToString().Trim() != String.Empty ?
                                                     Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[14]].ToString().Trim()) : 0;
                                                elemObj.col_1god = myDataTable.Rows[i].ItemArray[lst_idcols[15]].ToString().Trim() != String.Empty ?
                                                     Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[15]].ToString().Trim()) : 0;
                                                elemObj.col_2god = myDataTable.Rows[i].ItemArray[lst_idcols[16]].ToString().Trim() != String.Empty ?
                                                     Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[16]].ToString().Trim()) : 0;
                                                elemObj.col_posled = myDataTable.Rows[i].ItemArray[lst_idcols[17]].ToString().Trim() != String.Empty ?
                                                     Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[17]].ToString().Trim()) : 0;

                                                elemZak.code = elemIDZak;
                                                elemObj.fl_zak = true;

                                                elemObj.Zakupka = elemZak;
                                                elemZak.Objects.Add(elemObj);

                                                xpList_ID.Add(elemIDZak);
                                                xpList_Obj.Add(elemObj);
                                                bExists = false;
                                            }
                                            else bExists = true;

                                            if (!elemZak.fl_planZak)
                                            {
                                                elemPlan = new set_PlanZak(ses) { g_id = Guid.NewGuid().ToString(), org = org, date = DateTime.Now, fin_god = sFinGod, num_izm = iNumIzm };

                                                // The plan takes its text from columns 2 and 3 and
                                                // its amounts from columns 7 to 10, scaled by 1000.
                                                // Its placement year is not read in this layout.
                                                elemPlan.merop = myDataTable.Rows[i].ItemArray[lst_idcols[2]].ToString().Trim();
                                                elemPlan.rez_merop = myDataTable.Rows[i].ItemArray[lst_idcols[3]].ToString().Trim();
                                                
                                                elemPlan.fin_obes_tek = myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[7]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_1god = myDataTable.Rows[i].ItemArray[lst_idcols[8]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[8]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_2god = myDataTable.Rows[i].ItemArray[lst_idcols[9]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[9]].ToString().Trim()) * 1000 : 0;
                                                elemPlan.fin_obes_posled = myDataTable.Rows[i].ItemArray[lst_idcols[10]].ToString().Trim() != String.Empty ?
                                                    Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[10]].ToString().Trim()) * 1000 : 0;
                                                // The flags come from columns 19 and 20 and the
                                                // justification text from column 21, with the same
                                                // "Да"/"да" prefix test as above.
                                                elemPlan.fl_dop_info = myDataTable.Rows[i].ItemArray[lst_idcols[19]].ToString().Trim().IndexOf("Да") == 0 || myDataTable.Rows[i].ItemArray[lst_idcols[19]].ToString().Trim().IndexOf("да") == 0 ? true : false;
                                                elemPlan.fl_ob_obs = myDataTable.Rows[i].ItemArray[lst_idcols[20]].ToString().Trim().IndexOf("Да") == 0 || myDataTable.Rows[i].ItemArray[lst_idcols[20]].ToString().Trim().IndexOf("да") == 0 ? true : false;
                                                elemPlan.obosnovanie_izm = myDataTable.Rows[i].ItemArray[lst_idcols[21]].ToString().Trim();
                                                elemZak.fl_planZak = true;

                                                elemZak.planZak = elemPlan;
                                                elemPlan.zakupka = elemZak;

                                                xpList_Z.Add(elemZak);
                                                xpList_Plan.Add(elemPlan);
                                            }
                                        }
                                        else
                                        {   // если не число
                                            // Every continuation item in this layout looks up or
                                            // creates its own nomenclature and reads its own four
                                            // quantities.
                                            if (!bExists)
                                            {
                                                if (myDataTable.Rows[i].ItemArray[lst_idcols[0]].ToString().Trim() == String.Empty
                                                    && (myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim() != String.Empty
                                                    || myDataTable.Rows[i].ItemArray[lst_idcols[1]].ToString().Trim() != String.Empty))
                                                {
                                                    elemObj = new set_ObjZakupka(ses) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };

                                                    // Looks up the name from column 4 within this
                                                    // organization, as the numbered row does.
                                                    elemNm = ses.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("name==? and org==?",
                                                    myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim(), org), false);
                                                    if (elemNm == null)
                                                    {
                                                        elemNm = new set_Nomenklatura(ses) { g_id = Guid.NewGuid().ToString(), org = org };
                                                        elemNm.name = myDataTable.Rows[i].ItemArray[lst_idcols[4]].ToString().Trim();
                                                        elemNm.description = myDataTable.Rows[i].ItemArray[lst_idcols[5]].ToString().Trim();
                                                        elemNm.okei = ses.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", myDataTable.Rows[i].ItemArray[lst_idcols[11]].ToString().Trim(), org), false);
                                                        xpList_Nm.Add(elemNm);
                                                    }

                                                    elemObj.obj = elemNm;
                                                    elemObj.col_tek = myDataTable.Rows[i].ItemArray[lst_idcols[14]].ToString().Trim() != String.Empty ?
                                                        Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[14]].ToString().Trim()) : 0;
                                                    elemObj.col_1god = myDataTable.Rows[i].ItemArray[lst_idcols[15]].ToString().Trim() != String.Empty ?
                                                        Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[15]].ToString().Trim()) : 0;
                                                    elemObj.col_2god = myDataTable.Rows[i].ItemArray[lst_idcols[16]].ToString().Trim() != String.Empty ?
                                                        Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[16]].ToString().Trim()) : 0;
                                                    elemObj.col_posled = myDataTable.Rows[i].ItemArray[lst_idcols[17]].ToString().Trim() != String.Empty ?
                                                        Convert.ToDouble(myDataTable.Rows[i].ItemArray[lst_idcols[17]].ToString().Trim()) : 0;

                                                    elemObj.fl_zak = true;

                                                    elemObj.Zakupka = elemZak;
                                                    elemZak.Objects.Add(elemObj);

                                                    xpList_Obj.Add(elemObj);
                                                }
                                            }
                                        }
                                    }
                                        
                                }

                        // The delegate is built on the first row and reused. Each row, header rows
                        // included, posts one Progress_Next to the form's thread, so progress
                        // advances once per sheet row.
                        if (methodInvoker == null)
                            methodInvoker = delegate
                            {
                                Thread.BeginCriticalRegion();
                                SOLRILIAGlobal.oApp.Progress_Next();
                                Thread.EndCriticalRegion();
                            };
                        base.BeginInvoke(methodInvoker);
                    }

                    // All objects are written only after every row has been processed, one
                    // collection per call: codes, items, plans, purchases, then nomenclature.
                    ses.Save(xpList_ID);
                    ses.Save(xpList_Obj);
                    ses.Save(xpList_Plan);
                    ses.Save(xpList_Z);
                    ses.Save(xpList_Nm);

                    // The progress indicator is stopped on the form's thread once saving has
                    // finished.
                    base.BeginInvoke((MethodInvoker)(() =>
                        {
                            SOLRILIAGlobal.oApp.Progress_Stop();
                        }));
                    
                    // The finally block disposes the session whether or not the import succeeded.
                    ses.Disconnect();
                }
                finally
                {
                    if (ses != null) ses.Dispose();
                }

                // Reached only after a successful import; any failure goes to the catch, which
                // shows the error instead.
                Program._mainForm.SetFormInfo("Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The two calls are posted in order, so LoadCategory runs first and the focus
                // handler then runs with null arguments against the reloaded categories.
                MethodInvoker methodInv = delegate
                {
                    LoadCategory();
                };
                base.BeginInvoke(methodInv);

                MethodInvoker methodInv1 = delegate
                {
                    treeListCategory_FocusedNodeChanged(null, null);
                };
                base.BeginInvoke(methodInv1);
            }
            catch (Exception ex)
            {
                // Writes the message and stack trace at Debug level, then shows only the message
                // to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts the XML export on a background thread after checking the output folder and the
        /// shared worker-thread slot.
        /// </summary>
        private void bExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The output folder comes from the application parameters. If it does not exist,
                // the user is told to set it and no thread is started.
                string dir = SOLRILIAGlobal.oApp.AppParam.OutDir;
                if (!Directory.Exists(dir))
                {
                    XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine + "Попробуйте его переопределить в настройках.", 
                        " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // One worker thread at a time is kept in SOLRILIAGlobal.oApp.AppWorkThread.
                // ThreadState is a flag set, and any state without the Stopped bit, including
                // Unstarted, counts as busy and blocks a second start.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A finished thread is replaced by a new one. As a background thread it does not
                // keep the process alive when the application exits.
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(ExportXml);
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception ex)
            {
                // Logs failures while starting the thread in the same Debug format and shows the
                // message.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
