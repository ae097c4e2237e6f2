/*
 * Event handlers for the procurement schedule form. They take the financial year from the focused
 * tree node. When that node reads "Все", they take it from the focused grid row or group row
 * instead. With that year they open the limit and status dialogs, tick or clear grid rows, or
 * build a whole schedule in one XPO transaction from the organisation's purchase plans and their
 * budget allocations. The import handler starts ZIP import on a single shared background thread.
 * Each handler catches any exception, logs it at Debug level and shows its message; the status
 * handlers then refresh the view through LoadCategory and treeListCategory_FocusedNodeChanged.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

using Ionic.Zip;


namespace DalvoTia
{
    /// <summary>
    /// Объект - работа с планом закупоу
    /// </summary>
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Расчитать лимиты и сформировать план-закупок
        /// </summary>
        private void bCalcLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid nothing happens and no message is shown.
                if (gridView1.RowCount > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode oCat = null;
                    string fin_god = "";

                    oCat = treeList1.FocusedNode;
                    // Column 0 of the focused node holds the year or "Все". If no node is focused,
                    // fin_god stays "" and is passed to the dialog as it is. The cast throws if
                    // the cell is not a string, and the catch below reports it.
                    if (oCat != null) fin_god = (string)oCat.GetValue(0);
                    if (fin_god == "Все")
                    {
                        // A negative handle means a group row is focused, so the year is read as
                        // that group's fin_god value and the group is expanded. On a data row the
                        // year comes from that row's fin_god cell.
                        if (gridView1.FocusedRowHandle < 0)
                        {
                            fin_god = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["fin_god"]).ToString();
                            gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                        }
                        else
                            fin_god = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                    }
                    
                    form_LimitsCalc oForm = new form_LimitsCalc(fin_god, 0);    //расчет лимитов для ПГЗ
                    oForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The message goes first, then a line break and the stack trace indented under it.
                // The other handlers use the same format.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Диалоговое окно ввода параметров и автоматическое расчет план-графика закупки
        /// </summary>
        private void bNewPlanZak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Выбрать закупки для плана-графика
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode oCat = treeList1.FocusedNode;
                // Needs both a focused tree node and at least one grid row; otherwise the checkbox
                // change leaves the grid as it is.
                if ((oCat != null) && (gridView1.RowCount > 0))
                {
                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        // Checking ticks Column2 only in rows of the chosen year. Unchecking
                        // clears Column2 in every row, whatever its year.
                        if (cbSelect.Checked)
                        {
                            //отметим флажками таблицу
                            string fin_god = "";

                            // A year node is used directly. Under "Все" the year comes from the
                            // focused data row, or from the focused group row, which is then
                            // expanded.
                            if ((string)oCat.GetValue(0) != "Все")
                                fin_god = oCat.GetValue(0).ToString();
                            else
                                if (gridView1.FocusedRowHandle >= 0)
                                    fin_god = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                                else
                                {
                                    fin_god = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["fin_god"]).ToString();
                                    gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                                }

                            // An empty year ticks nothing.
                            if (fin_god != "")
                            {
                                // The loop walks the bound DataTable, not the view, so rows hidden
                                // by grid filters or collapsed groups are ticked too. Matching
                                // compares text: with year "2020", every row whose fin_god reads
                                // "2020" gets Column2 = true.
                                for (int i = 0; i < ((System.Data.DataTable)gridControl1.DataSource).Rows.Count; i++)
                                {
                                    if (fin_god == ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["fin_god"].ToString())
                                    {
                                        ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"] = true;
                                    }
                                }
                            }
                            
                        }
                        else
                        {
                            //снимем флажки в таблице
                            for (int i = 0; i < ((System.Data.DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"] = false;
                            }
                        }
                        ses.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// документ - Статус документа "План-график"
        /// </summary>
        private void barStatusDoc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Only rows with a non-empty Column20 open the status dialog.
                if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Column20").ToString() != String.Empty)
                {
                    // The year is turned into an int because god is compared as a number in the
                    // query below.
                    int fin_god = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god"));
                    set_Org oOrg = null;
                    set_StatusDoc oStatus = null;
                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                        // Looks for the organisation's "План-график" status record for that year
                        // that has fl_last set.
                        oStatus = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("god==? and org==? and type_doc==? and fl_last",
                            fin_god,
                            oOrg,
                            "План-график"
                            ), false);

                        // The session is closed before any dialog opens; only the found record's
                        // Oid is handed on.
                        ses.Disconnect();
                    }

                    // Without such a record nothing opens and no message is shown.
                    if (oStatus != null)
                    {
                        formEdit_StatusDoc oForm = new formEdit_StatusDoc(oStatus.Oid, false, false);
                        oForm.ShowDialog();
                        // After the dialog closes, the categories are reloaded and the focus
                        // handler is re-run with null arguments to refresh the grid.
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Сформировать план-график закупки
        /// </summary>
        private void barPGfromPZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Runs only when flRead is not true; otherwise the click does nothing.
                if (flRead != true)
                {
                    using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        string fin_god = "";       //финансовый год

                        // The year is asked for only if the organisation has at least one
                        // set_PlanZak record. Otherwise a warning is shown, fin_god stays "" and
                        // the steps below are skipped.
                        if (ses.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses)), false) != null)
                        {
                            formSelect_Year oForm = new formSelect_Year(7);

                            oForm.ShowDialog();
                            // An empty _god from the year dialog also skips creation.
                            fin_god = oForm._god;
                        }
                        else
                            XtraMessageBox.Show("В данной организации Планы Закупок не созданы!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        if (fin_god != "")
                        {
                            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                            // Creation goes ahead only when the year has neither a schedule record
                            // nor schedule finances for this organisation. fin_god is matched as
                            // text for set_PlanGrafikZak but as an int for the finance tables, so
                            // a non-numeric year makes Convert.ToInt32 throw. That exception goes
                            // to the outer catch.
                            if ((ses.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==?", org, fin_god), false) == null)
                                && (ses.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(fin_god)), false) == null))
                            {
                                // Answering No returns at once; the using block still disposes the
                                // session.
                                if (XtraMessageBox.Show("Создать план-график на " + fin_god + " год?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // One transaction covers the status record, every schedule
                                    // record, the links written into purchases, and the finance
                                    // rows. All of them are kept or none are.
                                    ses.BeginTransaction();
                                    try
                                    {
                                        XPCollection<set_PlanZak> lstPlan_Zak = new XPCollection<set_PlanZak>(ses
                                                                    , CriteriaOperator.Parse("org==? and fin_god==?", org, fin_god)
                                                                    , new SortProperty[0]);
                                        XPCollection<set_FinancesPZ> lstPlan_Finance = new XPCollection<set_FinancesPZ>(ses
                                                                    , CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(fin_god))
                                                                    , new SortProperty[0]);
                                        set_StatusDoc oStatus;

                                        // A status record, starting as "В разработке" with fl_last
                                        // set, is created only when flControl is set.
                                        if (flControl)
                                        {
                                            oStatus = new set_StatusDoc(ses);

                                            oStatus.g_id = Guid.NewGuid().ToString();
                                            oStatus.fl_last = true;
                                            oStatus.god = Convert.ToInt32(fin_god);
                                            oStatus.org = org;
                                            oStatus.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                            oStatus.comment = "";
                                            oStatus.date_update = DateTime.Now;
                                            oStatus.status = "В разработке";
                                            oStatus.type_doc = "План-график";
                                            oStatus.Save();
                                        }

                                        //Создаем план-график закупки
                                        foreach (set_PlanZak oPlan_Zak in lstPlan_Zak)
                                        {
                                            // The plan's zakupka must be set, or the lines below
                                            // throw and the whole transaction is rolled back.
                                            set_Zakupka oZakupka = oPlan_Zak.zakupka;
                                            set_PlanGrafikZak oPlanGrafik = new set_PlanGrafikZak(ses);
                                            
                                            oPlanGrafik.g_id = Guid.NewGuid().ToString();
                                            oPlanGrafik.fin_god = fin_god;
                                            oPlanGrafik.org = oPlan_Zak.org;
                                            oPlanGrafik.date = DateTime.Now;

                                            //ссылке на Закупки проставим ссылку на только что созданный план-график
                                            oZakupka.fl_planGrafikZak = true;
                                            // The purchase and the new schedule record point at
                                            // each other, so both are saved below.
                                            oZakupka.planGrafikZak = oPlanGrafik;
                                            // Each record starts with number "001", zero price,
                                            // advance and guarantees, and num_izm 0.
                                            oPlanGrafik.num_in_ikz = "001";
                                            oPlanGrafik.zakupka = oZakupka;
                                            oPlanGrafik.max_price = 0;
                                            oPlanGrafik.avans = 0;
                                            // The four planned amounts are copied from the plan's
                                            // current-year, next-year, second-year and later
                                            // financing fields, in that order.
                                            oPlanGrafik.pl_fin_god = oPlan_Zak.fin_obes_tek;
                                            oPlanGrafik.pl_1god = oPlan_Zak.fin_obes_1god;
                                            oPlanGrafik.pl_2god = oPlan_Zak.fin_obes_2god;
                                            oPlanGrafik.pl_posled = oPlan_Zak.fin_obes_posled;
                                            oPlanGrafik.period = oPlan_Zak.period;
                                            oPlanGrafik.razm_obes_kont = 0;
                                            oPlanGrafik.razm_obes_zayavki = 0;
                                            oPlanGrafik.num_izm = 0;

                                            oZakupka.Save();
                                            oPlanGrafik.Save();
                                        }

                                        //Создаем планирование бюджетных ассигнований для план-графика закупок
                                        foreach (set_FinancesPZ oPZ in lstPlan_Finance)
                                        {
                                            //заполняем данные о планирование бюджетных ассигнований для план-графика
                                            set_FinancesPG oFPG = new set_FinancesPG(ses);

                                            oFPG.g_id = Guid.NewGuid().ToString();
                                            // finPZ and finPG link the plan finance row and the
                                            // new schedule finance row both ways, so both rows are
                                            // saved.
                                            oFPG.finPZ = oPZ;
                                            oFPG.date = DateTime.Now;

                                            oFPG.org = org;
                                            oFPG.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                            oPZ.finPG = oFPG;
                                            oFPG.amount = oPZ.amount;
                                            oFPG.kbk = oPZ.kbk;
                                            oFPG.num_izm = 0;
                                            oFPG.number = oPZ.number;
                                            oFPG.numInPz = oPZ.numInPz;
                                            oFPG.numInPg = "001";
                                            oFPG.year = oPZ.year;
                                            oFPG.type_kbk = oPZ.type_kbk;

                                            // A finance row with a type gets that type; one
                                            // without gets the name instead.
                                            if (oPZ.type != null)
                                                oFPG.type = oPZ.type;
                                            else
                                                oFPG.name = oPZ.name;

                                            // The purchase code is concatenated in a fixed order:
                                            // the last two digits of the year, the organisation's
                                            // IKO, numInPz, numInPg, "0000", then the code of the
                                            // KBK's vid. For fin_god "2019", Substring(2, 2) gives
                                            // "19", so fin_god must have at least four characters.
                                            // The KBK and its vid must also be set, or this line
                                            // throws and nothing of the schedule is kept.
                                            oFPG.ikz = fin_god.Substring(2, 2) + org.IKO + oFPG.numInPz + oFPG.numInPg + "0000" + oFPG.kbk.vid.Kod;

                                            oPZ.Save();
                                            oFPG.Save();
                                        }

                                        // Committing writes everything at once. The tree is
                                        // refreshed only after the commit succeeds.
                                        ses.CommitTransaction();

                                        XtraMessageBox.Show("План-график на " + fin_god + " сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        
                                        //Update tree structure
                                        treeListCategory_FocusedNodeChanged(null, null);
                                    }
                                    catch
                                    {
                                        // On any failure the transaction is rolled back if still
                                        // open. The exception is then rethrown to the outer catch,
                                        // which logs it and shows it.
                                        if (ses.InTransaction)
                                            ses.RollbackTransaction();
                                        throw;
                                    }
                                }
                                else
                                    return;
                            }
                            else
                            {
                                // An existing schedule or schedule finance row for the year blocks
                                // creation, and the handler returns.
                                XtraMessageBox.Show("План-график на " + fin_god + " год уже был сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        // Reached only when nothing returned early, for example when no year was
                        // chosen or the schedule was created.
                        ses.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// документ - "Статус план-графика закупок"
        /// </summary>
        private void bStatusZak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Only a data row is acted on; a focused group row, which has a negative handle,
                // is ignored.
                if (gridView1.FocusedRowHandle >= 0)
                {
                    // The Oid cell of the focused row is passed to the status dialog together with
                    // two true flags. The data is reloaded after the dialog closes.
                    int Oid = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Oid"));

                    formEdit_StatusDoc oForm = new formEdit_StatusDoc(Oid, true, true);
                    oForm.ShowDialog();
                    //обновить данные по статусу документа
                    LoadCategory();
                    treeListCategory_FocusedNodeChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Импорт плана-графика из XML
        /// </summary>
        private void bImportXmlFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog saveFileDialog1 = new OpenFileDialog();

                // Only .zip files are offered. The dialog opens in the import folder set in the
                // application parameters.
                saveFileDialog1.DefaultExt = "*.zip";
                saveFileDialog1.Filter = "zip (*.zip)|*.zip";
                saveFileDialog1.Title = "Выберите файл для импорта плана-графика закупок";
                saveFileDialog1.InitialDirectory = SOLRILIAGlobal.oApp.AppParam.Import99Dir; 

                // The path is kept in the form field xmlName, not passed to the thread as an
                // argument.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    xmlName = saveFileDialog1.FileName;
                else
                {
                    // Cancelling the dialog shows a notice and starts nothing.
                    MessageBox.Show("Не выбран файл для загрузки!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                
                //проверка на поток
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    SOLRILIAGlobal.oApp.AppWorkThread = new Thread(this.ImportXmlFile);
                    // A background thread does not keep the process alive when the application
                    // closes.
                    SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                    // ImportXmlFile runs on the new thread, and the handler returns at once
                    // without waiting for it.
                    SOLRILIAGlobal.oApp.AppWorkThread.Start();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
