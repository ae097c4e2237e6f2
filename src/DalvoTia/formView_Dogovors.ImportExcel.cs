/*
 * Handlers for a contracts grid that has a nested documents view, plus Excel import of contracts
 * into the XPO database. The contract view gets a custom percentage summary and one detail level,
 * filled with a contract's Documents collection. A document can be deleted, which updates its
 * contract's planned or actual total. The Excel import and the directory-based imports each run on
 * a background thread. All of them share the global AppWorkThread slot, so only one runs at a
 * time. Form fields pass data between steps: xlsName for the chosen file, folderData for the
 * import directory, id_doc for the document to delete, and tmp1/tmp2 for the running summary
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Threading;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using System.IO;

namespace DalvoTia
{
    public partial class formView_Dogovors : XtraForm
    {
        /// <summary>
        /// Builds the footer value for the summary on "Column16" as the ratio of total sum_pl to
        /// total SumDog, in percent. The grid calls this with Start, then Calculate once per row,
        /// then Finalize, so the running sums live in the form fields tmp1 and tmp2. For example,
        /// rows with SumDog 1000 and 500 and sum_pl 300 and 450 give tmp1 = 1500, tmp2 = 750 and a
        /// total of 50.
        /// </summary>
        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            try
            {
                // Other summary items are left to the grid's own handling; only this field name
                // goes through the custom calculation.
                if (((DevExpress.XtraGrid.GridSummaryItem)e.Item).FieldName.CompareTo("Column16") == 0)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                    // The totals are reset at Start; without that the previous recalculation's
                    // sums would carry over into this one.
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                    {
                        tmp1 = 0;
                        tmp2 = 0;
                    }

                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
                    {
                        tmp1 = tmp1 + System.Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "SumDog"));
                        tmp2 = tmp2 + System.Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sum_pl"));
                    }

                    // A zero SumDog total yields 0 rather than dividing by zero, which on doubles
                    // would give infinity or NaN.
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                        if (tmp1 != 0)
                            e.TotalValue = tmp2 / tmp1 * 100;
                        else
                            e.TotalValue = 0;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Заполняет список договоров по выбранной категории
        /// </summary>
        private void FillGrid()
        {
            // Reloading the contract list reuses the category tree's focus handler, which reads
            // the current node itself, so no sender or arguments are needed.
            treeListCategory_FocusedNodeChanged(null, null);
        }

        private void SumCalc()
        {
            bSumCalc_Click(null, null);
        }


        /// <summary>
        /// Every contract row reports one detail relation, so each row can expand into its
        /// documents.
        /// </summary>
        private void gridView1_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        /// <summary>
        /// The nested document view reports no relations, which stops expansion one level below the
        /// contracts.
        /// </summary>
        private void gridView4_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 0;
        }

        private void gridView1_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            int relationIndex = ((DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs)e).RelationIndex;

            if (relationIndex != 0)
                return;


            // This caption is the text shown for the single detail relation; other indexes keep
            // the grid's default.
            e.RelationName = "Документы";
        }

        private void gridView1_MasterRowGetRelationName(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            int relationIndex = ((DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs)e).RelationIndex;

            if (relationIndex != 0)
                return;

            // The relation name is what the grid matches against its level names to pick the view
            // used for the detail, so it has to match the level set up for the document view.
            e.RelationName = "Level1";
        }

        /// <summary>
        /// Supplies the detail rows by loading the contract whose Oid is in the expanding row and
        /// handing its Documents collection to the grid.
        /// </summary>
        private void gridView1_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e)
        {
            set_Dogovor _dog = null;
            XPCollection<set_DogovorIsp> _Col = null;

            int relationIndex = ((DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs)e).RelationIndex;

            if (relationIndex != 0)
                return;

            int _oid = Convert.ToInt32(gridView1.GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs)e).RowHandle, gridView1.Columns["Oid"]));

            // The session is opened here and its collection is given to the grid as the child
            // list, so the document rows are read through this session.
            Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false);
            _dog = ses.GetObjectByKey<set_Dogovor>(_oid);
            _Col = _dog.Documents;

            e.ChildList = _Col;
        }

        private void btnMenu2DelDoc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // id_doc is set outside this handler to the document picked in the nested view;
                // values of zero or less mean nothing is selected and the method only resets it.
                int _row = gridView1.FocusedRowHandle;

                if (id_doc > 0)
                {
                    int _oid_dog = Convert.ToInt32(gridView1.GetRowCellValue(_row, "Oid"));

                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_DogovorIsp _doc = ses.GetObjectByKey<set_DogovorIsp>(id_doc);

                        // The confirmation text is built from the document's type name, number and
                        // short date.
                        string _str = _doc.code_name + " № " + _doc.number + " от " + _doc.date.ToShortDateString() + " г.";

                        if (XtraMessageBox.Show("Действительно удалить Документ: \"" + _str + "\"", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The second argument makes XPO reload the contract from the database
                            // instead of reusing a cached copy, so the totals adjusted below start
                            // from stored values.
                            set_Dogovor _dog = ses.GetObjectByKey<set_Dogovor>(_oid_dog, true);

                            if (_doc != null)
                            {
                                _dog.Documents.Remove(_doc);
                                // The document's amount comes off the total its code feeds: code 1
                                // lowers sum_pl, codes 2 and 3 lower sum_f, and other codes change
                                // no total. For example, sum_pl 1000 and a code 1 document of 200
                                // leave 800.
                                if (_doc.code == 1) _dog.sum_pl = _dog.sum_pl - _doc.summa;
                                if (_doc.code == 2 || _doc.code == 3) _dog.sum_f = _dog.sum_f - _doc.summa;
                                // The contract with its reduced total and shorter Documents list
                                // is saved before the document itself is deleted.
                                _dog.Save();
                                _doc.Delete();
                            }
                        }

                        ses.Disconnect();
                    }
                    // The list is reloaded after the session closes and focus goes back to the
                    // same contract by Oid, because reloading may put it at another row.
                    treeListCategory_FocusedNodeChanged(null, null);
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", _oid_dog);
                }

                // Reset after every run that does not throw, so a later click does not act on the
                // old document again.
                id_doc = -1;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }


        private void gridView4_GroupLevelStyle(object sender, DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;


                // The group rows of the document view get a semi-transparent blue fill (alpha 105)
                // with dark slate text.
                e.LevelAppearance.BackColor = Color.FromArgb(105, 10, 105, 165);
                e.LevelAppearance.ForeColor = Color.DarkSlateGray;

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void gridView4_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // Handled stops the grid's default footer painting, so only this fainter blue
                // background (alpha 42) is drawn and the footer cells show no text.
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(42, 10, 105, 165);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void ImportExcel_Click(object sender, EventArgs e)
        {
            // A thread whose state lacks the Stopped flag counts as busy, so a second import
            // cannot start while the shared AppWorkThread slot holds a live thread.
            if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
            {
                XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            OpenFileDialog openDialog = new OpenFileDialog();
            // The first filter entry is for .xls files, so that is the type the dialog shows
            // first.
            openDialog.DefaultExt = "*.xls;*.xlsx";
            openDialog.Filter = "Excel 2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx";
            openDialog.Title = "Выберите документ для загрузки данных";

            if (openDialog.ShowDialog() == DialogResult.OK)
                xlsName = openDialog.FileName;
            else
            {
                MessageBox.Show("Не выбран файл для открытия!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Parsing runs on a background thread that reads xlsName set just above; IsBackground
            // lets the application close without waiting for it.
            SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportExcel));
            SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
            SOLRILIAGlobal.oApp.AppWorkThread.Start();
        }

        /// <summary>
        /// Reads the first sheet the OLE DB provider lists. Rows are skipped up to the marker row,
        /// and each row after it finds or creates a contract, its category and its counterparty.
        /// Progress and the final grid refresh go to the UI thread through BeginInvoke.
        /// </summary>
        private void ImportExcel()
        {
            try
            {
                

                    Program._mainForm.SetFormInfo("Идет загрузка файла");
                    Thread.Sleep(200);

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    int cod_doc = 0;

                    Program._mainForm.SetFormInfo("Идет загрузка документа");
                    // обработка xls и xlsx
                    string connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + xlsName + ";Extended Properties='" + (xlsName.ToLower().EndsWith(".xls") ? "Excel 8.0" : "Excel 12.0 XML") + ";HDR=YES;';";

                    // The connection string uses the ACE provider with "Excel 8.0" when the name
                    // ends in .xls and "Excel 12.0 XML" otherwise. HDR=YES takes the first sheet
                    // row as column names, so data rows start after it.
                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connStr);
                    conn.Open();

                    System.Data.DataSet ds = new System.Data.DataSet();

                    System.Data.DataTable schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                    // Column 2 of the schema rows is TABLE_NAME, and only the first row the
                    // provider returns is used, so any other sheets are ignored. An empty workbook
                    // throws here and ends in the catch block.
                    string shit_name = (string)schemaTable.Rows[0].ItemArray[2];

                    string strSQL = string.Format("SELECT * FROM [{0}]", shit_name);

                    System.Data.OleDb.OleDbDataAdapter ad = new System.Data.OleDb.OleDbDataAdapter(strSQL, conn);

                    // The whole sheet is loaded into memory and the connection is closed before
                    // any database work starts.
                    ad.Fill(ds);

                    System.Data.DataTable dtSheet = ds.Tables[0];
                    conn.Close();

                    int col_row = dtSheet.Rows.Count;

                    set_Org _org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                    XPCollection<set_Dogovor> colDog = new XPCollection<set_Dogovor>(ses);
                    XPCollection<set_CategoryDogovor> colCatD = new XPCollection<set_CategoryDogovor>(ses);
                    set_Dogovor _dog = null;
                    set_CategoryDogovor _catd = null;
                    XPCollection<set_Kontragent> colKontr = new XPCollection<set_Kontragent>(ses);
                    set_Kontragent _contr = null;
                    set_CategoryKontragent _catk = null;

                    // BeginInvoke puts the progress bar calls on the UI thread, because this
                    // method runs on the worker thread.
                    BeginInvoke((MethodInvoker)(cf1));

                    bool fl_start = false;

                    MethodInvoker a1 = null;

                   
                    // Sheet columns used: 1 contract name, 2 counterparty name, 3 INN, 4 KPP, 5
                    // contract category, 6 contract date, 10 register number, 11 account.
                    for (int i = 0; i < col_row; i++)
                    {
                        if (fl_start)
                        {
                            // A contract counts as present when both Date and trimmed Name match;
                            // in that case the row adds and changes nothing.
                            _dog = ses.FindObject<set_Dogovor>(CriteriaOperator.Parse("Date==? and Name==?", Convert.ToDateTime(dtSheet.Rows[i].ItemArray[6]), dtSheet.Rows[i].ItemArray[1].ToString().Trim()));

                            if (_dog == null)
                            {
                                _dog = new set_Dogovor(ses);
                                _dog.g_id = Guid.NewGuid().ToString();
                                _dog.Org = _org;
                                _dog.Name = dtSheet.Rows[i].ItemArray[1].ToString().Trim();
                                _dog.NumReestr = dtSheet.Rows[i].ItemArray[10].ToString().Trim();
                                _dog.Date = Convert.ToDateTime(dtSheet.Rows[i].ItemArray[6]);
                                _dog.Date_create = DateTime.Now;
                                _dog.Date_update = DateTime.Now;
                                _dog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                _dog.User_create = SOLRILIAGlobal.oXpo.GetUserBySession(ses);

                                // A blank category cell leaves the contract with no category,
                                // because both lookups below are skipped and _catd stays null.
                                _catd = ses.FindObject<set_CategoryDogovor>(CriteriaOperator.Parse("Name==?", dtSheet.Rows[i].ItemArray[5].ToString().Trim()));

                                if (_catd == null && (dtSheet.Rows[i].ItemArray[5].ToString().Trim() != String.Empty))
                                {
                                    bool fl_new_add = true;
                                    // colCatD holds categories added earlier in this run, so a
                                    // name seen on an earlier row reuses that object instead of
                                    // creating a second category with the same name.
                                    foreach (set_CategoryDogovor zz in colCatD)
                                    {
                                        if (zz.Name == dtSheet.Rows[i].ItemArray[5].ToString().Trim())
                                        {
                                            fl_new_add = false;
                                            _catd = zz;
                                            break;
                                        }
                                    }

                                    if (fl_new_add)
                                    {
                                        _catd = new set_CategoryDogovor(ses);
                                        _catd.g_id = Guid.NewGuid().ToString();
                                        _catd.Org = _org;
                                        _catd.ImageIndex = 8;
                                        _catd.Name = dtSheet.Rows[i].ItemArray[5].ToString().Trim();
                                        _catd.FullName = dtSheet.Rows[i].ItemArray[5].ToString().Trim();
                                        _catd.fl_def = false;
                                        colCatD.Add(_catd);
                                    }
                                }


                                _dog.CategoryDogovor = _catd;
                                // Counterparties are matched on INN and name together, first in
                                // the database and then among those already gathered in colKontr.
                                _contr = ses.FindObject<set_Kontragent>(CriteriaOperator.Parse("INN==? and Name==?", dtSheet.Rows[i].ItemArray[3].ToString().Trim(), dtSheet.Rows[i].ItemArray[2].ToString().Trim()));


                                if (_contr == null)
                                {
                                    bool fl_new_add = true;
                                    foreach (set_Kontragent zz in colKontr)
                                    {
                                        if (zz.INN == dtSheet.Rows[i].ItemArray[3].ToString().Trim() && zz.Name == dtSheet.Rows[i].ItemArray[2].ToString().Trim())
                                        {
                                            fl_new_add = false;
                                            _contr = zz;
                                            break;
                                        }
                                    }

                                    if (fl_new_add)
                                    {
                                        _contr = new set_Kontragent(ses);
                                        _contr.g_id = Guid.NewGuid().ToString();
                                        _contr.INN = dtSheet.Rows[i].ItemArray[3].ToString().Trim();
                                        _contr.Name = dtSheet.Rows[i].ItemArray[2].ToString().Trim();
                                        _contr.FullName = dtSheet.Rows[i].ItemArray[2].ToString().Trim();
                                        _contr.KPP = dtSheet.Rows[i].ItemArray[4].ToString().Trim();
                                        _contr.RSch = dtSheet.Rows[i].ItemArray[11].ToString().Trim();

                                        // New counterparties get the category with key 5 when it
                                        // exists; otherwise their category is left unset.
                                        _catk = ses.GetObjectByKey<set_CategoryKontragent>(5);

                                        if (_catk != null)
                                            _contr.CategoryKontragent = _catk;
                                    }
                                }

                                // A counterparty that exists but has no account number takes the
                                // one from this row.
                                if (_contr.RSch == String.Empty) _contr.RSch = dtSheet.Rows[i].ItemArray[11].ToString().Trim();

                                _dog.Kontragent = _contr;
                                // The link is set from both ends, as the contract's Kontragent and
                                // in the counterparty's Dogovors list.
                                _contr.Dogovors.Add(_dog);

                                colDog.Add(_dog);
                                colKontr.Add(_contr);
                            }
                        }
                        else
                        {
                            // Until a row whose first cell starts with "Учреждение" appears, rows
                            // are treated as a heading. That marker row only switches importing
                            // on, so the first imported row is the next one.
                            if (dtSheet.Rows[i].ItemArray[0].ToString().Trim().IndexOf("Учреждение") == 0)
                                fl_start = true;
                        }

                        // One delegate is made and reused for every step, and the progress bar
                        // steps once per sheet row, skipped rows included.
                        if (a1 == null) a1 = new MethodInvoker(cf3);
                        BeginInvoke(a1);
                    }

                    // The gathered counterparties and categories are saved through the session
                    // before the progress bar stops and the session disconnects.
                    ses.Save(colKontr);
                    ses.Save(colCatD);
                    BeginInvoke((MethodInvoker)(cf4));
                    ses.Disconnect();
                }

                // After saving, the category tree and then the contract list are refreshed.
                // BeginInvoke queues both onto the UI thread in that order.
                Program._mainForm.SetFormInfo("Информация");
                XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                MethodInvoker a2 = null;
                if (a2 == null) a2 = new MethodInvoker(
                    delegate { LoadCategory(); }
                );
                 BeginInvoke(a2);
                
                MethodInvoker a3 = null;
                if (a3 == null) a3 = new MethodInvoker(
                    delegate { treeListCategory_FocusedNodeChanged(null, null); }
                );
                BeginInvoke(a3);
              

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts the progress indicator with the range 0 to 1000; the import calls it once, before
        /// its row loop.
        /// </summary>
        private void cf1()
        {
            SOLRILIAGlobal.oApp.Progress_Start(0, 1000);
        }

        /// <summary>
        /// Moves the progress indicator one step; queued once per sheet row.
        /// </summary>
        private void cf3()
        {
            SOLRILIAGlobal.oApp.Progress_Step();
        }

        /// <summary>
        /// Stops the progress indicator after the imported data has been saved.
        /// </summary>
        private void cf4()
        {
            SOLRILIAGlobal.oApp.Progress_Stop();
        }

        /// <summary>
        /// Shows or hides the grid's find panel to match the check box.
        /// </summary>
        private void chFind_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    if (chFind.Checked)
                        gridView1.ShowFindPanel();
                    else
                        gridView1.HideFindPanel();
                    ses.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void chFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    // The auto filter row above the contract grid follows the check box.
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    ses.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 takes the estimate folder, from the application settings when a single
                // shared base is configured and from the current organisation otherwise. Index 1
                // takes the folder from the KristaDir setting.
                switch (cbImport.SelectedIndex)
                {
                    case 0:
                        if (SOLRILIAGlobal.oApp.AppParam.fl_OneBaseSmeta)
                            folderData = SOLRILIAGlobal.oApp.AppParam.SmetaDir;
                        else
                            folderData = SOLRILIAGlobal.oXpo.Org.PathSmeta;
                        break;

                    case 1:
                        folderData = SOLRILIAGlobal.oApp.AppParam.KristaDir;
                        break;
                }

                // If no import source is selected, folderData keeps its previous value, "" at
                // first, and this check stops.
                if (folderData == "")
                {
                    XtraMessageBox.Show("Не выбран путь базы данных!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!Directory.Exists(folderData))
                {
                    XtraMessageBox.Show("Путь к директории с базой данных не найден." + System.Environment.NewLine + "Выберите другой путь.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Same one-thread rule as the Excel import: a second import is refused while the
                // shared worker thread has not stopped.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The combo box index picks the worker routine as well, so index 0 runs ImportDog
                // and index 1 runs ImportKrista on a background thread.
                switch (cbImport.SelectedIndex)
                {
                    case 0:
                        SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportDog));
                        break;

                    case 1:
                        SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(ImportKrista));
                        break;
                }
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
