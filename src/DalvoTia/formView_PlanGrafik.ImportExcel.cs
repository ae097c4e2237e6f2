/*
 * Imports a procurement schedule from the first sheet of an Excel workbook into XPO objects for
 * the organisation tied to the current session. ImportExcel reads the sheet through the ACE OLE DB
 * provider into a DataTable and asks for a financial year. It then walks the rows as a small state
 * machine: header rows are searched for a change number until a row whose first cell is an integer
 * fixes the column map, and after that each row is either a purchase row or an item row of the
 * last purchase. The size of the column map picks one of two layouts, 14 or 32 numbered columns,
 * and new objects are gathered in collections that are saved together after the loop. Progress_One
 * advances the shared progress bar once per row, and YearPos finds the four-digit year used by
 * both date columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ionic.Zip;
using log4net;
using Microsoft.Office.Interop.Excel;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Image = System.Drawing.Image;
using Range = Microsoft.Office.Interop.Excel.Range;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using System.Threading;
using DalvoTia;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : XtraForm
    {
        #region ImportExcel
        /// <summary>
        /// Runs the whole import and ends with a message box for either success or failure. The
        /// field xlsName must already hold the workbook path. Progress calls are posted with
        /// BeginInvoke to the thread that owns the form's handle, while the year dialog and the
        /// message boxes are shown directly from the calling thread.
        /// </summary>
        private void ImportExcel()
        {
            // Any exception from reading, parsing or saving lands in the catch below. The Save
            // calls come only after the row loop, so a failure inside the loop leaves every object
            // created by this run unsaved.
            try
            {
                // Status text shown while the workbook is opened. The document-loading text below
                // replaces it, and after a successful import the information text does.
                Program._mainForm.SetFormInfo("Идет загрузка файла");
                Thread.Sleep(200);

                // One XPO session holds every object created or looked up during this import. It
                // is disconnected after saving and disposed when the using block ends.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // col_row and col_col take the DataTable's row and column counts. val, mes and
                    // pos are scratch outputs for TryParse and YearPos and are reused across rows,
                    // so their values from an earlier row must never be relied on.
                    int col_row;
                    int col_col;
                    int val;
                    int mes;
                    int pos;

                    Program._mainForm.SetFormInfo("Идет загрузка документа");
                    // HDR=YES makes the provider treat the sheet's first row as column headers, so
                    // that row never appears in myDataTable. A path ending in .xls, in any letter
                    // case, opens with the Excel 8.0 format, and any other path opens as Excel
                    // 12.0 XML.
                    String connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;" +
                                  "Data Source={0};Extended Properties='{1};HDR=YES;';", xlsName, (xlsName.ToLower().EndsWith(".xls") ? "Excel 8.0" : "Excel 12.0 XML"));
                    // The connection is opened, read and closed here, before any XPO lookup, so
                    // the workbook is not held open during the import itself.
                    System.Data.OleDb.OleDbConnection myOleConn = new System.Data.OleDb.OleDbConnection(connectionString);
                    myOleConn.Open();
                    DataSet myDataSet = new DataSet();
                    // Restricting the schema query to type TABLE lists the workbook's sheets. In
                    // each returned row the third item is the table name, which is why index 2 is
                    // read. Only the first listed sheet is imported, and a workbook that lists
                    // none makes Rows[0] throw into the catch.
                    System.Data.DataTable sheets = myOleConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    string firstSheetName = (string)sheets.Rows[0].ItemArray[2];
                    // The sheet name is wrapped in square brackets so that names containing spaces
                    // or other non-identifier characters still form a valid query.
                    string query = string.Format("SELECT * FROM [{0}]", firstSheetName);
                    System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(query, myOleConn);
                    // Fill copies the whole sheet into a new DataTable in the data set, so the
                    // connection can be closed right after and all later reads work on memory.
                    myCommand.Fill(myDataSet);
                    System.Data.DataTable myDataTable = myDataSet.Tables[0];
                    myOleConn.Close();
                    col_row = myDataTable.Rows.Count;
                    col_col = myDataTable.Columns.Count;
                    // list_col maps a logical field number to a physical column index: entry k is
                    // the index of the k-th cell that held an integer in the column-number row.
                    // Its Count later selects the layout.
                    List<int> list_col = new List<int>();
                    // fl_import turns true on the column-number row. Until then rows are only
                    // searched for the change number, and afterwards they are imported.
                    Boolean fl_import = false;
                    
                    // Every new purchase, item, identifier, nomenclature entry and plan record is
                    // tied to this organisation, and nomenclature lookups are limited to it.
                    set_Org SetOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    // These collections only gather new or changed objects for the Save calls
                    // after the loop. Nothing in this method reads them back during the import.
                    XPCollection<set_Zakupka> SetZakupka_collection = new XPCollection<set_Zakupka>(session);
                    XPCollection<set_idZak> SetidZak_collection = new XPCollection<set_idZak>(session);
                    XPCollection<set_ObjZakupka> SetObjZak_collection = new XPCollection<set_ObjZakupka>(session);
                    XPCollection<set_PlanGrafikZak> SetPlanGrafikZak_collection = new XPCollection<set_PlanGrafikZak>(session);
                    XPCollection<set_Nomenklatura> SetNomenklatura_collection = new XPCollection<set_Nomenklatura>(session);

                    // These hold the purchase currently being filled. Item rows that follow a
                    // purchase row attach to SetZak, so it must keep its value from one row to the
                    // next.
                    set_Zakupka SetZak = null;
                    set_PlanGrafikZak SetPlanGrafikZak = null; ;
                    set_ObjZakupka SetObjZak = null; ;
                    set_idZak Setidzak = null; ;
                    set_Nomenklatura SetNomenklatura = null; ;

                    // god is the financial year chosen in the dialog, kept as text. numberpz is
                    // the change number found in the header rows, and fl_numberpz stops the search
                    // once one was found.
                    String god = "";
                    int numberpz = 0;
                    Boolean fl_numberpz = false;
                    // skip_zak is true after a purchase row that matched an existing purchase, so
                    // that purchase's item rows are not added a second time. Each new purchase row
                    // resets it to false.
                    Boolean skip_zak = false;

                    // Queued rather than run at once, so the progress bar starts on the form's
                    // thread while this method goes on to show the year dialog.
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Start(); });
                    // The dialog's result is not checked; only _god is read. An empty _god leaves
                    // god empty, and that empty year is then used in the purchase lookups and
                    // stored on new records.
                    formSelect_Year form = new formSelect_Year(3);
                    form.ShowDialog();
                    if (form._god!= "")
                    god = form._god;
                    MethodInvoker myDel2 = null;
                    // One pass over all DataTable rows, header rows included. Each iteration ends
                    // by queuing one progress step.
                    for (int i = 0; i < col_row; i++)
                    {

                        // Header phase. It runs on every row until the column-number row is found.
                        if (!fl_import)
                        {
                            // Looks for a cell whose trimmed text equals exactly "изменения" and
                            // reads the change number after it. Every integer in that cell or in
                            // any later cell of the row overwrites numberpz, so the last one wins:
                            // cells "изменения", "2", "", "5" give 5. Later rows are searched only
                            // while no number has been found.
                            if (!fl_numberpz)
                            {
                                for (int ii = 0; ii < col_col; ii++)
                                {

                                    if (string.Compare(myDataTable.Rows[i].ItemArray[ii].ToString().Trim(), "изменения") == 0)
                                    {
                                        for (int j = ii; j < col_col; j++)
                                        {
                                            // TryParse accepts only whole numbers here, so a cell
                                            // such as "2.5" is passed over and does not set
                                            // numberpz.
                                            if (Int32.TryParse(myDataTable.Rows[i].ItemArray[j].ToString().Trim(), out val))
                                            {
                                                numberpz = val;
                                                fl_numberpz = true;
                                            }
                                        }
                                    }
                                }

                            }
                            if (!fl_import)
                            {
                                // The first row whose first cell parses as an integer is the
                                // column-number row. The index of each integer cell in it is
                                // recorded, so blank or text cells between numbered columns are
                                // skipped: cells "1", "", "2", "3" make list_col hold 0, 2 and 3.
                                if (Int32.TryParse(myDataTable.Rows[i].ItemArray[0].ToString().Trim(), out val))
                                {
                                    for (int ii = 0; ii < col_col; ii++)
                                    {
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[ii].ToString().Trim(), out val))
                                            list_col.Add(ii);
                                    }
                                    // The column-number row itself is not imported. Import starts
                                    // with the next row, which goes to the else branch.
                                    fl_import = true;
                                }
                            }
                        }
                        else
                        {
                            // Short layout of 14 numbered columns. list_col[0] fills import_xls,
                            // [3] the purchase number, [4] the nomenclature name, [6] its unit,
                            // [7] col_tek, [8] max_price, [10] and [11] the two date cells, [12]
                            // the purchase type and [13] obosnovanie_izm. A count other than 14 or
                            // 32 imports nothing, although progress still steps.
                            if (list_col.Count == 14)
                            {
                                // A row whose purchase-number cell is an integer starts a
                                // purchase. Any other row after the column-number row is treated
                                // as a possible item of the last purchase.
                                if (Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim(), out val))
                                {
                                    // Cleared so that nothing from the previous purchase carries
                                    // over into this one, in particular when the lookup below
                                    // finds an existing purchase.
                                    SetZak = null;
                                    SetNomenklatura = null;
                                    Setidzak = null;
                                    SetPlanGrafikZak = null;
                                    SetObjZak = null;
                                    // A purchase is matched on three values: the number, the
                                    // import_xls text and the chosen year. The number is compared
                                    // as written in the cell, trimmed but not padded.
                                    SetZak = session.FindObject<set_Zakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("code.number_zak==? and code.import_xls==? and fin_god==?",
                                        myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim(), myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim(),god));

                                    // New purchase. The purchase, its identifier and its first
                                    // item are all built from this same row, so a purchase row
                                    // also counts as the first item row.
                                    if (SetZak == null)
                                    {
                                        // Each new object gets a fresh GUID string as g_id and the
                                        // current local time as date where it has one.
                                        SetZak = new set_Zakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = SetOrg, fin_god = god };
                                        SetObjZak = new set_ObjZakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = SetOrg };
                                        Setidzak = new set_idZak(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                        // The number is padded to four digits with leading zeros:
                                        // "7" becomes "0007" and "123" becomes "0123", while
                                        // "12345" stays as it is.
                                        if (Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim(), out val))
                                            Setidzak.number_zak = myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim().PadLeft(4, '0');
                                        else
                                            Setidzak.number_zak = myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim();
                                        Setidzak.import_xls = myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim();
                                        // New identifiers start with fixed numberPZ "0000" and
                                        // numberPG "000", and with null vr and okpd until the
                                        // lookup below.
                                        Setidzak.numberPZ = "0000";
                                        Setidzak.numberPG = "000";
                                        Setidzak.vr = null;
                                        Setidzak.okpd = null;
                                        // The purchase name is the fixed prefix plus the padded
                                        // number, so number 7 gives "Закупка №0007".
                                        SetZak.name = "Закупка №" + Setidzak.number_zak;
                                        if (myDataTable.Rows[i].ItemArray[list_col[1]].ToString().Trim() != string.Empty)
                                        {
                                            String str_k = myDataTable.Rows[i].ItemArray[list_col[1]].ToString().Trim().Replace(".", "");
                                            str_k = str_k.Replace(" ", "");

                                        }
                                        // The code is matched after removing dots and spaces, so
                                        // "01.11. 11" becomes "011111". When nothing matches, okpd
                                        // stays null.
                                        if (myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim() != string.Empty)
                                        {
                                            String str_k = myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim().Replace(".", "");
                                            str_k = str_k.Replace(" ", "");
                                            
                                            Setidzak.okpd = session.FindObject<set_Okpd>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?",
                                                str_k), false);

                                        }

                                        // Nomenclature is shared across purchases. An entry with
                                        // the same trimmed name in this organisation is reused,
                                        // and only a missing one is created and queued for saving.
                                        SetNomenklatura = session.FindObject<set_Nomenklatura>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==? and org==?",
                                            myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim(), SetOrg), false);

                                        if (SetNomenklatura == null)
                                        {
                                            SetNomenklatura = new set_Nomenklatura(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                            SetNomenklatura.name = myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim();
                                            // The unit is matched against either fullName or Name
                                            // using the same cell text, and it stays null when
                                            // neither matches.
                                            SetNomenklatura.okei = session.FindObject<set_Okei>(DevExpress.Data.Filtering.CriteriaOperator.Parse("fullName==? or Name==?",
                                                myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim(), myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim()), false);
                                            SetNomenklatura_collection.Add(SetNomenklatura);
                                        }
                                        SetObjZak.obj = SetNomenklatura;
                                        SetObjZak.col_tek = myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim()) : 0;
                                        // The type is looked up by exact name and stays null when
                                        // the cell text matches no type.
                                        SetZak.type = session.FindObject<set_TypeZakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==?",
                                            myDataTable.Rows[i].ItemArray[list_col[12]].ToString().Trim()), false);

                                        

                                        // Links purchase, identifier and first item in both
                                        // directions, then queues the new identifier and item for
                                        // saving. The purchase itself is queued only in the plan
                                        // step below.
                                        SetZak.code = Setidzak;
                                        SetObjZak.fl_zak = true;
                                        SetObjZak.Zakupka = SetZak;
                                        SetZak.Objects.Add(SetObjZak);
                                        SetidZak_collection.Add(Setidzak);
                                        SetObjZak_collection.Add(SetObjZak);
                                        skip_zak = false;
                                    }
                                    else skip_zak = true;
                                        // Runs for new and found purchases alike. A plan record is
                                        // added only while the purchase has none, so a found
                                        // purchase that already has one gets nothing from this
                                        // row.
                                        if (!SetZak.fl_planGrafikZak)
                                        {
                                            // num_izm takes the change number read from the header
                                            // rows, or 0 when none was found there.
                                            SetPlanGrafikZak = new set_PlanGrafikZak(session)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                org = SetOrg,
                                                date = DateTime.Now,
                                                fin_god = god,
                                                num_izm = numberpz
                                            };
                                            // The price cell is multiplied by 1000 before it is
                                            // stored: "12.5" under a culture whose decimal
                                            // separator is a dot gives 12500. An empty cell gives
                                            // 0.
                                            SetPlanGrafikZak.max_price = myDataTable.Rows[i].ItemArray[list_col[8]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[8]].ToString().Trim()) * 1000 : 0;

                                            // Start-date cell. Its first two characters are parsed
                                            // as a month number, so "03.2024" gives 3. Text such
                                            // as "Ма" fails to parse, TryParse leaves mes at 0,
                                            // and the cell goes to the text branch.
                                            if (myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim() != string.Empty)
                                            {
                                                Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim().Substring(0, 2), out mes);
                                                if (mes != 0)
                                                {

                                                    // The number is turned into a Russian month name.
                                                    // Values outside 1 to 12 store an empty name, but
                                                    // the year is still read below.
                                                    switch (mes)
                                                    {
                                                        case 1:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Январь";
                                                            break;
                                                        case 2:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Февраль";
                                                            break;
                                                        case 3:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Март";
                                                            break;
                                                        case 4:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Апрель";
                                                            break;
                                                        case 5:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Май";
                                                            break;
                                                        case 6:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Июнь";
                                                            break;
                                                        case 7:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Июль";
                                                            break;
                                                        case 8:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Август";
                                                            break;
                                                        case 9:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Сентябрь";
                                                            break;
                                                        case 10:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Октябрь";
                                                            break;
                                                        case 11:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Ноябрь";
                                                            break;
                                                        case 12:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "Декабрь";
                                                            break;
                                                        default:
                                                            SetPlanGrafikZak.srok_nach_zak_mes = "";
                                                            break;
                                                    }
                                                    // The year is the first "20" followed by two digits
                                                    // in the cell, so "03.2024" gives "2024". If the
                                                    // cell has no such year, the year is not set.
                                                    pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim());
                                                    if (pos >= 0)
                                                    {
                                                        SetPlanGrafikZak.srok_nach_zak_god = myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim().Substring(pos, 4);
                                                    }
                                                }
                                                else
                                                {
                                                    pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim());
                                                    if (pos >= 0)
                                                    {
                                                        // With no leading month number, the month is the
                                                        // text before the first space or comma, kept as
                                                        // written: "Март, 2024" gives "Март". Neither month
                                                        // nor year is set when the cell has no such year.
                                                        SetPlanGrafikZak.srok_nach_zak_mes = myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim().Split(' ',',')[0];
                                                        SetPlanGrafikZak.srok_nach_zak_god = myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim().Substring(pos, 4);
                                                    }
                                                }
                                            }
                                            // Execution-date cell, handled by the same two rules
                                            // as the start date but written to the srok_isp_kont
                                            // fields.
                                            if (myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim() != string.Empty)
                                            {
                                                Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim().Substring(0, 2), out mes);
                                                if (mes != 0)
                                                {

                                                    switch (mes)
                                                    {
                                                        case 1:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Январь";
                                                            break;
                                                        case 2:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Февраль";
                                                            break;
                                                        case 3:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Март";
                                                            break;
                                                        case 4:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Апрель";
                                                            break;
                                                        case 5:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Май";
                                                            break;
                                                        case 6:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Июнь";
                                                            break;
                                                        case 7:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Июль";
                                                            break;
                                                        case 8:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Август";
                                                            break;
                                                        case 9:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Сентябрь";
                                                            break;
                                                        case 10:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Октябрь";
                                                            break;
                                                        case 11:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Ноябрь";
                                                            break;
                                                        case 12:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "Декабрь";
                                                            break;
                                                        default:
                                                            SetPlanGrafikZak.srok_isp_kont_mes = "";
                                                            break;
                                                    }
                                                    pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim());
                                                    if (pos >= 0)
                                                    {
                                                        SetPlanGrafikZak.srok_isp_kont_god = myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim().Substring(pos, 4);
                                                    }
                                                }
                                                else
                                                {
                                                    pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim());
                                                    if (pos >= 0)
                                                    {
                                                        SetPlanGrafikZak.srok_isp_kont_mes = myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim().Split(' ', ',')[0];
                                                        SetPlanGrafikZak.srok_isp_kont_god = myDataTable.Rows[i].ItemArray[list_col[11]].ToString().Trim().Substring(pos, 4);
                                                    }
                                                }
                                            }
                                            // Copied as trimmed text, so an empty cell stores an
                                            // empty string.
                                            SetPlanGrafikZak.obosnovanie_izm = myDataTable.Rows[i].ItemArray[list_col[13]].ToString().Trim();

                                            // Marks the purchase as having a plan record, which is
                                            // the flag tested above. The purchase is queued for
                                            // saving here, so a found purchase that just received
                                            // its plan is saved as well.
                                            SetZak.fl_planGrafikZak = true;
                                            SetZak.planGrafikZak = SetPlanGrafikZak;
                                            SetPlanGrafikZak.zakupka = SetZak;
                                            SetZakupka_collection.Add(SetZak);
                                            SetPlanGrafikZak_collection.Add(SetPlanGrafikZak);
                                        }
                                    
                                }
                                else
                                {
                                    // After a found purchase, every following item row is ignored
                                    // until the next purchase row.
                                    if (!skip_zak)
                                    {
                                        // An item row needs an empty number cell and a non-empty
                                        // name. Neither this row's list_col[0] cell nor the next
                                        // row's, if any, may contain "Ф", so the item row directly
                                        // above such a row is dropped too.
                                        if (myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim() == string.Empty &&
                                            myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim() != string.Empty &&
                                            (i + 1 == col_row || myDataTable.Rows[i + 1].ItemArray[list_col[0]].ToString().Trim().IndexOf("Ф") < 0) &&
                                            myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim().IndexOf("Ф") < 0)
                                        {

                                            // Each accepted item row becomes one more item of the
                                            // current SetZak. Its nomenclature and unit are found
                                            // or created by the same rules as on the purchase row.
                                            SetObjZak = new set_ObjZakupka(session)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                date = DateTime.Now,
                                                org = SetOrg
                                            };
                                            // Looked up by trimmed name within the organisation,
                                            // so two item rows with the same name share one
                                            // nomenclature entry.
                                            SetNomenklatura = session.FindObject<set_Nomenklatura>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==? and org==?",
                                                myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim(), SetOrg), false);

                                            if (SetNomenklatura == null)
                                            {
                                                SetNomenklatura = new set_Nomenklatura(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                                SetNomenklatura.name = myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim();
                                                SetNomenklatura.okei = session.FindObject<set_Okei>(DevExpress.Data.Filtering.CriteriaOperator.Parse("fullName==? or Name==?",
                                                    myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim(), myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim()), false);
                                                SetNomenklatura_collection.Add(SetNomenklatura);
                                            }
                                            SetObjZak.obj = SetNomenklatura;
                                            // Same empty-means-zero conversion as on the purchase
                                            // row.
                                            SetObjZak.col_tek = myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim()) : 0;
                                            SetObjZak.fl_zak = true;
                                            SetObjZak.Zakupka = SetZak;
                                            SetZak.Objects.Add(SetObjZak);
                                            SetObjZak_collection.Add(SetObjZak);

                                        }
                                    }
                                }
                            }
                            else if (list_col.Count == 32)
                            {
                                // Long layout of 32 numbered columns. The purchase number moves to
                                // list_col[0] and import_xls to [1]. The nomenclature name and
                                // description are in [2] and [3], its unit code in [10], the four
                                // quantities in [13] to [16] and the type in [22]. The two date
                                // cells are [20] and [21], and the plan text fields are [25] to
                                // [31].
                                if (Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim(), out val))
                                {
                                    SetZak = null;
                                    SetNomenklatura = null;
                                    Setidzak = null;
                                    SetPlanGrafikZak = null;
                                    SetObjZak = null;
                                    // Matched as in the short layout, by number, import_xls and
                                    // year.
                                    SetZak = session.FindObject<set_Zakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("code.number_zak==? and code.import_xls==? and fin_god==?",
                                        myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim(), myDataTable.Rows[i].ItemArray[list_col[1]].ToString().Trim(),god));

                                    if (SetZak == null)
                                    {
                                        SetZak = new set_Zakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = SetOrg, fin_god = god };
                                        SetObjZak = new set_ObjZakupka(session) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = SetOrg };
                                        Setidzak = new set_idZak(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                        // Here the number is stored exactly as written, with no
                                        // padding, and numberPZ, numberPG and okpd are not set.
                                        Setidzak.number_zak = myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim();
                                        Setidzak.import_xls = myDataTable.Rows[i].ItemArray[list_col[1]].ToString().Trim();
                                        SetZak.name = "Закупка №" + Setidzak.number_zak;
                                        SetNomenklatura = session.FindObject<set_Nomenklatura>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==? and org==?",
                                            myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim(), SetOrg), false);

                                        if (SetNomenklatura == null)
                                        {
                                            SetNomenklatura = new set_Nomenklatura(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                            SetNomenklatura.name = myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim();
                                            SetNomenklatura.description = myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim();
                                            // Units are matched by Kod here, not by name as in the
                                            // short layout.
                                            SetNomenklatura.okei = session.FindObject<set_Okei>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?",
                                                myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim()), false);
                                            SetNomenklatura_collection.Add(SetNomenklatura);
                                        }
                                        SetObjZak.obj = SetNomenklatura;
                                        SetObjZak.col_tek = myDataTable.Rows[i].ItemArray[list_col[13]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[13]].ToString().Trim()) : 0;
                                        // col_1god, col_2god and col_posled follow the same
                                        // empty-means-zero rule as col_tek.
                                        SetObjZak.col_1god = myDataTable.Rows[i].ItemArray[list_col[14]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[14]].ToString().Trim()) : 0;
                                        SetObjZak.col_2god = myDataTable.Rows[i].ItemArray[list_col[15]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[15]].ToString().Trim()) : 0;
                                        SetObjZak.col_posled = myDataTable.Rows[i].ItemArray[list_col[16]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[16]].ToString().Trim()) : 0;
                                        // The type comes from list_col[22] and is matched by exact
                                        // name, as in the short layout.
                                        SetZak.type = session.FindObject<set_TypeZakupka>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==?",
                                            myDataTable.Rows[i].ItemArray[list_col[22]].ToString().Trim()), false);
                                        SetZak.code = Setidzak;
                                        SetObjZak.fl_zak = true;
                                        SetObjZak.Zakupka = SetZak;
                                        SetZak.Objects.Add(SetObjZak);
                                        SetidZak_collection.Add(Setidzak);
                                        SetObjZak_collection.Add(SetObjZak);
                                        skip_zak = false;
                                    }
                                    else skip_zak = true; 
                                    // A plan record is added only while the purchase has none, for
                                    // new and found purchases alike.
                                    if (!SetZak.fl_planGrafikZak)
                                    {
                                        SetPlanGrafikZak = new set_PlanGrafikZak(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            org = SetOrg,
                                            date = DateTime.Now,
                                            fin_god = god,
                                            num_izm = numberpz
                                        };
                                        // max_price, pl_fin_god, pl_1god, pl_2god, pl_posled and
                                        // both razm_obes values are multiplied by 1000. avans is
                                        // stored as read, without scaling.
                                        SetPlanGrafikZak.max_price = myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[4]].ToString().Trim()) * 1000 : 0;

                                        SetPlanGrafikZak.avans = myDataTable.Rows[i].ItemArray[list_col[5]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[5]].ToString().Trim()) : 0;
                                        SetPlanGrafikZak.pl_fin_god = myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[6]].ToString().Trim()) * 1000 : 0;
                                        SetPlanGrafikZak.pl_1god = myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[7]].ToString().Trim()) * 1000 : 0;
                                        SetPlanGrafikZak.pl_2god = myDataTable.Rows[i].ItemArray[list_col[8]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[8]].ToString().Trim()) * 1000 : 0;
                                        SetPlanGrafikZak.pl_posled = myDataTable.Rows[i].ItemArray[list_col[9]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[9]].ToString().Trim()) * 1000 : 0;
                                        SetPlanGrafikZak.razm_obes_zayavki = myDataTable.Rows[i].ItemArray[list_col[18]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[18]].ToString().Trim()) * 1000 : 0;
                                        SetPlanGrafikZak.razm_obes_kont = myDataTable.Rows[i].ItemArray[list_col[19]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[19]].ToString().Trim()) * 1000 : 0;
                                        // The two date cells follow the same two-branch month and
                                        // year rules as in the short layout, on list_col[20] and
                                        // list_col[21].
                                        if (myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim() != string.Empty)
                                        {
                                            Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim().Substring(0, 2), out mes);
                                            if (mes != 0)
                                            {

                                                switch (mes)
                                                {
                                                    case 1:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Январь";
                                                        break;
                                                    case 2:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Февраль";
                                                        break;
                                                    case 3:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Март";
                                                        break;
                                                    case 4:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Апрель";
                                                        break;
                                                    case 5:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Май";
                                                        break;
                                                    case 6:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Июнь";
                                                        break;
                                                    case 7:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Июль";
                                                        break;
                                                    case 8:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Август";
                                                        break;
                                                    case 9:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Сентябрь";
                                                        break;
                                                    case 10:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Октябрь";
                                                        break;
                                                    case 11:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Ноябрь";
                                                        break;
                                                    case 12:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "Декабрь";
                                                        break;
                                                    default:
                                                        SetPlanGrafikZak.srok_nach_zak_mes = "";
                                                        break;
                                                }
                                                pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim());
                                                if (pos >= 0)
                                                {
                                                    SetPlanGrafikZak.srok_nach_zak_god = myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim().Substring(pos, 4);
                                                }
                                            }
                                            else
                                            {
                                                pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim());
                                                if (pos >= 0)
                                                {
                                                    SetPlanGrafikZak.srok_nach_zak_mes = myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim().Split(' ', ',')[0];
                                                    SetPlanGrafikZak.srok_nach_zak_god = myDataTable.Rows[i].ItemArray[list_col[20]].ToString().Trim().Substring(pos, 4);
                                                }
                                            }
                                        }
                                        if (myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim() != string.Empty)
                                        {
                                            Int32.TryParse(myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim().Substring(0, 2), out mes);
                                            if (mes != 0)
                                            {

                                                switch (mes)
                                                {
                                                    case 1:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Январь";
                                                        break;
                                                    case 2:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Февраль";
                                                        break;
                                                    case 3:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Март";
                                                        break;
                                                    case 4:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Апрель";
                                                        break;
                                                    case 5:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Май";
                                                        break;
                                                    case 6:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Июнь";
                                                        break;
                                                    case 7:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Июль";
                                                        break;
                                                    case 8:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Август";
                                                        break;
                                                    case 9:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Сентябрь";
                                                        break;
                                                    case 10:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Октябрь";
                                                        break;
                                                    case 11:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Ноябрь";
                                                        break;
                                                    case 12:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "Декабрь";
                                                        break;
                                                    default:
                                                        SetPlanGrafikZak.srok_isp_kont_mes = "";
                                                        break;
                                                }
                                                pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim());
                                                if (pos >= 0)
                                                {
                                                    SetPlanGrafikZak.srok_isp_kont_god = myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim().Substring(pos, 4);
                                                }
                                            }
                                            else
                                            {
                                                pos = YearPos(myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim());
                                                if (pos >= 0)
                                                {
                                                    SetPlanGrafikZak.srok_isp_kont_mes = myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim().Split(' ', ',')[0];
                                                    SetPlanGrafikZak.srok_isp_kont_god = myDataTable.Rows[i].ItemArray[list_col[21]].ToString().Trim().Substring(pos, 4);
                                                }
                                            }
                                        }

                                        // Seven text columns are copied as trimmed strings with no
                                        // further checks.
                                        SetPlanGrafikZak.national = myDataTable.Rows[i].ItemArray[list_col[25]].ToString().Trim();
                                        SetPlanGrafikZak.dop_treb = myDataTable.Rows[i].ItemArray[list_col[26]].ToString().Trim();
                                        SetPlanGrafikZak.sved_ob_obs = myDataTable.Rows[i].ItemArray[list_col[27]].ToString().Trim();
                                        SetPlanGrafikZak.bank_sopr = myDataTable.Rows[i].ItemArray[list_col[28]].ToString().Trim();
                                        SetPlanGrafikZak.obosnovanie_izm = myDataTable.Rows[i].ItemArray[list_col[29]].ToString().Trim();
                                        SetPlanGrafikZak.upoln_organ = myDataTable.Rows[i].ItemArray[list_col[30]].ToString().Trim();
                                        SetPlanGrafikZak.org_sz = myDataTable.Rows[i].ItemArray[list_col[31]].ToString().Trim();

                                        // Links and queues the plan and purchase exactly as in the
                                        // short layout.
                                        SetZak.fl_planGrafikZak = true;
                                        SetZak.planGrafikZak = SetPlanGrafikZak;
                                        SetPlanGrafikZak.zakupka = SetZak;
                                        SetZakupka_collection.Add(SetZak);
                                        SetPlanGrafikZak_collection.Add(SetPlanGrafikZak);
                                    }
                                    
                                }
                                else
                                {
                                    // An item row here needs an empty list_col[0] cell and a
                                    // non-empty name in list_col[2]. The same rule about "Ф" in
                                    // the next row's list_col[0] applies.
                                    if (!skip_zak)
                                    {
                                        if (myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim() == string.Empty &&
                                            myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim() != string.Empty &&
                                            (i + 1 == col_row || myDataTable.Rows[i + 1].ItemArray[list_col[0]].ToString().Trim().IndexOf("Ф") < 0) &&
                                            myDataTable.Rows[i].ItemArray[list_col[0]].ToString().Trim().IndexOf("Ф") < 0)
                                        {

                                            // Each accepted item row adds one item to the current
                                            // SetZak, with all four quantities read as on the
                                            // purchase row.
                                            SetObjZak = new set_ObjZakupka(session)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                date = DateTime.Now,
                                                org = SetOrg
                                            };
                                            SetNomenklatura = session.FindObject<set_Nomenklatura>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==? and org==?",
                                                myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim(), SetOrg), false);

                                            if (SetNomenklatura == null)
                                            {
                                                // A missing entry also takes its description from
                                                // list_col[3] and its unit by Kod from list_col[10].
                                                SetNomenklatura = new set_Nomenklatura(session) { g_id = Guid.NewGuid().ToString(), org = SetOrg };
                                                SetNomenklatura.name = myDataTable.Rows[i].ItemArray[list_col[2]].ToString().Trim();
                                                SetNomenklatura.description = myDataTable.Rows[i].ItemArray[list_col[3]].ToString().Trim();
                                                SetNomenklatura.okei = session.FindObject<set_Okei>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Kod==?",
                                                    myDataTable.Rows[i].ItemArray[list_col[10]].ToString().Trim()), false);
                                                SetNomenklatura_collection.Add(SetNomenklatura);
                                            }
                                            SetObjZak.obj = SetNomenklatura;
                                            SetObjZak.col_tek = myDataTable.Rows[i].ItemArray[list_col[13]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[13]].ToString().Trim()) : 0;
                                            SetObjZak.col_1god = myDataTable.Rows[i].ItemArray[list_col[14]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[14]].ToString().Trim()) : 0;
                                            SetObjZak.col_2god = myDataTable.Rows[i].ItemArray[list_col[15]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[15]].ToString().Trim()) : 0;
                                            SetObjZak.col_posled = myDataTable.Rows[i].ItemArray[list_col[16]].ToString().Trim() != string.Empty ? Convert.ToDouble(myDataTable.Rows[i].ItemArray[list_col[16]].ToString().Trim()) : 0;
                                            SetObjZak.fl_zak = true;
                                            SetObjZak.Zakupka = SetZak;
                                            SetZak.Objects.Add(SetObjZak);
                                            SetObjZak_collection.Add(SetObjZak);
                                        }
                                    }

                                }
                            }
                        }
                        // The delegate is built once, on the first row, and then reused. Every
                        // DataTable row, header rows included, queues one Progress_One call.
                        if (myDel2 == null)
                            myDel2 = delegate { Progress_One(); };
                        this.BeginInvoke(myDel2);
                    }
                    // Saves run only after the whole sheet has been read, one collection per
                    // object type, in this order.
                    session.Save(SetidZak_collection);
                    session.Save(SetObjZak_collection);
                    session.Save(SetPlanGrafikZak_collection);
                    session.Save(SetZakupka_collection);
                    session.Save(SetNomenklatura_collection);

                    // Stop is queued after all the progress steps posted in the loop, and
                    // BeginInvoke runs queued delegates in the order they were posted.
                    this.BeginInvoke((MethodInvoker)delegate { SOLRILIAGlobal.oApp.Progress_Stop(); });                    
                    // Closes the session's database connection before the using block disposes the
                    // session.
                    session.Disconnect();
                }
                // Resets the status text once saving has finished and the session has been
                // released.
                Program._mainForm.SetFormInfo("Информация");
                // Shown from the calling thread, and it blocks that thread until it is closed, so
                // the reload below is queued only after the user confirms.
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);

                MethodInvoker myDel = delegate
                {
                    LoadCategory();
                };
                // LoadCategory is queued before the focus handler, so on the form's thread the
                // reload always runs first.
                this.BeginInvoke(myDel);

                MethodInvoker myDel3 = delegate
                {
                    // The handler is called directly with a null sender and null event args, so
                    // any change that makes it read either would fail here.
                    treeListCategory_FocusedNodeChanged(null, null);
                };
                this.BeginInvoke(myDel3);
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged at Debug level before the message is
                // shown. Objects created before the failure are not saved by this method.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Wraps Progress_Step in an instance method, so one MethodInvoker can be built for it once
        /// and then posted once per row.
        /// </summary>
        private void Progress_One()
        {
            SOLRILIAGlobal.oApp.Progress_Step();
        }

        // The position of the first "20" followed by two digits, or -1 when there is none.
        private static int YearPos(string s)
        {
            // Only the first match counts, and it may lie inside a longer run of digits:
            // "12.20245" gives 3, "Март, 2024" gives 6 and "1999" gives -1. Callers take the four
            // characters that start at the returned index.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(s, "20[0-9][0-9]");
            return m.Success ? m.Index : -1;
        }
    }
}
