/*
 * Toolbar and grid event handlers for the procurement plan form. Each handler reads the focused
 * tree node (a year, or "Все" for all years) and the focused grid row, then opens an editor,
 * rebuilds records or starts a background import, and most handlers then refresh the grid via
 * treeListCategory_FocusedNodeChanged. Database work uses a short-lived XPO Session that the
 * handler disconnects before leaving the using block. Imports run on a single shared worker thread
 * held in SOLRILIAGlobal.oApp.AppWorkThread. Every handler catches all exceptions, writes the
 * message and stack trace to the debug log and shows the message to the user.
 */
#region Using directives

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.Xpo;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;
#endregion

namespace DalvoTia {
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm {

// Закупки
        private static void sendRequest(string postData, zfcs_purchasePlanType data) {
            HttpWebRequest req;
            HttpWebResponse resp;
              // формируем XML-пакет
              byte[] XMLStuff;
              System.Text.Encoding enc;
              byte[] bstr;
            byte[] POSTPacket;
            byte[] footer;
            string statusDescr;
            // Posts one multipart/form-data request: the caller's postData text, then the
            // XML-serialized purchase plan, then a closing boundary line. It shows the request
            // text and the server's status description in message boxes and saves the response
            // body to disk. Any failure, from connecting to parsing the reply, is logged and shown
            // rather than thrown.
            Uri adr = new Uri("https://zakupki.gov.ru/pgz/services/upload");
            try {
                req = (HttpWebRequest)WebRequest.Create(adr);
                req.Method = "POST";
                req.ProtocolVersion = HttpVersion.Version11;
                req.KeepAlive = true;
                // NoCacheNoStore makes every upload go to the server, with no cached response
                // reused or stored.
                System.Net.Cache.RequestCachePolicy reqCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                req.CachePolicy = reqCachePolicy;
              // формируем HTTP-пакет

              enc = System.Text.Encoding.UTF8;
              // postData is sent as-is, so it must already hold the multipart headers that come
              // before the XML part; it is encoded as UTF-8 here.
              XMLStuff = enc.GetBytes(postData);

              // XmlSerializer writes the plan into memory so its byte length is known before the
              // request is sized.
              XmlSerializer XMLdata = new XmlSerializer(typeof(zfcs_purchasePlanType));
              MemoryStream memstr = new MemoryStream();
              XMLdata.Serialize(memstr, data);
              bstr = memstr.ToArray();
              // The footer closes the multipart body; it must name the same boundary that is
              // declared in ContentType below.
              string footerData = "\r\n-----------------------------7db10b11c0824--\r\n";
              footer = enc.GetBytes(footerData);

              // The packet is postData bytes, then the XML, then the footer, back to back. For
              // example, with 200 postData bytes, 1000 XML bytes and a 48-byte footer, the XML is
              // copied at offset 200, the footer at offset 1200, and the array holds 1248 bytes.
              POSTPacket = new byte[bstr.Length + footer.Length + XMLStuff.Length];
              System.Array.Copy(XMLStuff, 0, POSTPacket, 0, XMLStuff.Length);
              System.Array.Copy(bstr, 0, POSTPacket, XMLStuff.Length, bstr.Length);
              System.Array.Copy(footer, 0, POSTPacket, bstr.Length + XMLStuff.Length, footer.Length);


                req.ContentType = "multipart/form-data; boundary=---------------------------7db10b11c0824";
                // ContentLength must equal the exact number of bytes written below, or the request
                // fails when the stream is closed.
                req.ContentLength = (long)POSTPacket.Length;


                // This modal box blocks the call until it is dismissed, so nothing is sent until
                // then.
                MessageBox.Show("Request: \n " + postData);

                // записываем
                using (var stream = req.GetRequestStream())
                {
                    // Disposing the request stream ends the body; GetResponse is only called after
                    // that.
                    stream.Write(POSTPacket, 0, POSTPacket.Length);
                }

                // и получаем ответ от сервера
                resp = (HttpWebResponse)req.GetResponse();
                XmlDocument doc = null;
                using (StreamReader streamR = new StreamReader(resp.GetResponseStream()))
                {
                    doc = new XmlDocument();
                    // The whole response is read and parsed as XML; a reply that is not
                    // well-formed XML throws and goes to the catch block.
                    doc.LoadXml(streamR.ReadToEnd());
                }
                  // A relative file name, so resp.xml lands in the process's current working
                  // directory and is overwritten on every call.
                  doc.Save("resp.xml");


                //get result
                statusDescr = resp.StatusDescription;

                MessageBox.Show(statusDescr);
                resp.Close();
            } catch (Exception e) {
                // Errors are logged with their stack trace and shown, but the method does not
                // rethrow them.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Opens the justification editor for the procurement item in the focused row. It passes
        /// the justification's Oid, or -1 when the item has none, and opens the editor read-only
        /// when the form itself is read-only.
        /// </summary>
        private void bObosP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try
            {
                // Convert.ToInt32 turns a null cell value into 0, so a row with no linked item
                // gives Oid 0.
                int oidZakupka = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "zakupka.Oid"));
                int oidObosP=-1;
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Zakupka zakupka = session.GetObjectByKey<set_Zakupka>(oidZakupka);
                    if (zakupka.obosP != null) oidObosP = zakupka.obosP.Oid;
                    // Only the Oids leave this session; the editor receives plain integers and
                    // loads its own objects.
                    session.Disconnect();
                }
                formEdit_ObosnovanieP formEdit = new formEdit_ObosnovanieP(oidZakupka, oidObosP, false);
                if (flRead) formEdit.fl_readOnly = true;
                formEdit.ShowDialog();

                // Reloads the grid for the current tree node so any changes made in the editor
                // show up.
                treeListCategory_FocusedNodeChanged(null, null);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Paints the whole view footer a translucent green and sets Handled so the default footer
        /// drawing is skipped. Alpha 105 of 255 is about 41% opacity.
        /// </summary>
        private void gridView1_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(105, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Paints each group footer in the same green as the view footer, but with alpha 25 (about
        /// 10%) so it stays lighter.
        /// </summary>
        private void gridView1_CustomDrawRowFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            try
            {
                e.Handled = true;
                e.Appearance.BackColor = Color.FromArgb(25, 10, 165, 29);
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }
    
        /// <summary>
        /// Shows or hides the grid's find panel to match the checkbox.
        /// </summary>
        private void chFind_CheckedChanged(object sender, EventArgs e) {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    if (chFind.Checked) gridView1.ShowFindPanel();
                    else gridView1.HideFindPanel();
                    session.Disconnect();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Turns the grid's auto-filter row on or off to match the checkbox.
        /// </summary>
        private void chFilter_CheckedChanged(object sender, EventArgs e) {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    gridView1.OptionsView.ShowAutoFilterRow = chFilter.Checked;
                    session.Disconnect();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Opens the limits calculation form for one year and does nothing when the grid is empty.
        /// </summary>
        private void bCalcLimits_Click(object sender, EventArgs e) {
            try
            {
                if (gridView1.RowCount > 0)
                {
                    TreeListNode activeNode = null;
                    string year="";
                    activeNode = treeList1.FocusedNode;
                    // The tree node's first column holds the year as a string, or "Все" for the
                    // all-years node.
                    if (activeNode != null) year = (string)activeNode.GetValue(0);
                    // For the all-years node the year comes from the focused data row, or from row
                    // 0 when a group row is focused (negative handle).
                    if (year == "Все")
                        if (gridView1.FocusedRowHandle >= 0) year = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                        else year = gridView1.GetRowCellValue(0, "fin_god").ToString();

                    form_LimitsCalc form1 = new form_LimitsCalc(year, 1);
                    form1.ShowDialog();
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Sets or clears the Column2 selection flag in the grid's DataTable. When checked, only
        /// rows of one year are flagged; when unchecked, every row is cleared, whatever its year.
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e) {
            try
            {
                TreeListNode activeNode = treeList1.FocusedNode;
                if ((activeNode != null) && (gridView1.RowCount > 0))
                {
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        if (cbSelect.Checked)
                        {
                            string year = "";
                            // The year comes from the tree node. Under "Все" it comes from the
                            // focused data row instead, and a focused group row (negative handle)
                            // gives its fin_god group value.
                            if ((string)activeNode.GetValue(0) != "Все") year = activeNode.GetValue(0).ToString();
                            else if (gridView1.FocusedRowHandle >= 0) year = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                            else
                            {
                                year = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle,
                                                                                 gridView1.Columns["fin_god"]).ToString();
                                // Expands the focused group so the rows being flagged become
                                // visible.
                                gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                            }
                            if (year != "")
                            {
                                // The loop works on the underlying DataTable, not the view, so
                                // rows hidden by filters or collapsed groups are flagged too. Year
                                // matching compares strings.
                                for (int i = 0; i < ((System.Data.DataTable)gridControl1.DataSource).Rows.Count; i++)
                                {
                                    if (year == ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["fin_god"].ToString())
                                        ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"] = true;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < ((System.Data.DataTable)gridControl1.DataSource).Rows.Count; i++)
                            {
                                ((System.Data.DataTable)gridControl1.DataSource).Rows[i]["Column2"] = false;
                            }
                        }
                        session.Disconnect();
                    }
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Dispatches on the import/export combo: 0 starts the service import thread, 1 exports, 2
        /// imports a chosen zip file. Any other index does nothing.
        /// </summary>
        private void bImpExp_Click(object sender, EventArgs e)
        {
            try
            {
                switch (cbImpExp.SelectedIndex)
                {
                    case 0: bImportXml_Click(null, null); break;
                    case 1:
                        {
                            using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                //проверка роли Контроль
                                if (session.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null)
                                {
                                    TreeListNode activeNode = null;
                                    string year = "";
                                    activeNode = treeList1.FocusedNode;
                                    if (activeNode != null) year = (string)activeNode.GetValue(0);
                                    // Under "Все" a data row must be focused to give the year; a
                                    // focused group row stops the export with a warning.
                                    if (year == "Все")
                                    {
                                        int fH = gridView1.FocusedRowHandle;
                                        if (fH >= 0)
                                        {
                                            year = (string)gridView1.GetRowCellValue(fH, "fin_god");
                                        }
                                        else
                                        {
                                            XtraMessageBox.Show("Выберите год.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }                                        
                                    }
                                    // An empty year, for example when no tree node is focused,
                                    // makes Convert.ToInt32 throw; the catch block then shows the
                                    // error.
                                    int yearInt = Convert.ToInt32(year);
                                    // Looks for the latest status record (fl_last) of the
                                    // procurement plan for this organization and year whose status
                                    // is "Утверждён".
                                    if (session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and org==? and god==? and fl_last and status==?", 
                                        "План закупок", SOLRILIAGlobal.oXpo.GetOrgBySession(session), yearInt, "Утверждён")) != null)
                                        {
                                            bExport_Click(null, null);
                                        }
                                    else
                                    {
                                        XtraMessageBox.Show("Для выгрузки статус документов должен быть \"Утверждён\"", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }                                    
                                }
                                else
                                {
                                    bExport_Click(null, null);
                                }                                
                                // The warning branch above returns before this line, so Disconnect
                                // is only reached when the export ran.
                                session.Disconnect();
                            }
                            break;
                        }
                    case 2: bImportXmlFile_Click(null, null); break;
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Opens the status editor for the latest procurement-plan status of the focused row's year
        /// and organization. It runs only when the row's Column20 cell is non-empty.
        /// </summary>
        private void bStatusDoc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try
            {
                // ToString on a null cell throws, so a focused row without a Column20 value ends
                // in the catch block.
                if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Column20").ToString() != string.Empty)
                {

                    int fin_god = Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god"));
                    set_Org org = null;
                    set_StatusDoc sd = null;
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        // fl_last selects the latest status record; when none exists, no editor
                        // opens.
                        sd = session.FindObject<set_StatusDoc>(CriteriaOperator.Parse("god==? and org==? and type_doc==? and fl_last",
                            fin_god, org, "План закупок"));
                        session.Disconnect();
                    }
                    if (sd != null)
                    {
                        formEdit_StatusDoc form1 = new formEdit_StatusDoc(sd.Oid, false, false);
                        form1.ShowDialog();
                        // Both the tree categories and the grid are reloaded, because a status
                        // change can affect both.
                        LoadCategory();
                        treeListCategory_FocusedNodeChanged(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Builds the schedule plan for one year from the procurement plan. It runs only when the
        /// form is editable, a tree node is focused and the grid has rows. It creates one
        /// set_PlanGrafikZak per set_PlanZak and one set_FinancesPG per set_FinancesPZ for the
        /// organization and year, and links each new record to its source.
        /// </summary>
        private void barNewPlanGrafikAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try
            {
                if (!flRead)
                {
                    TreeListNode activeNode = treeList1.FocusedNode;
                    if ((activeNode != null) && (gridView1.RowCount > 0))
                    {
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            string year = "";
                            // The year is picked the same way as in cbSelect_CheckedChanged: tree
                            // node, then focused data row, then focused group value.
                            if ((string)activeNode.GetValue(0) != "Все") year = activeNode.GetValue(0).ToString();
                            else if (gridView1.FocusedRowHandle >= 0) year = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                            else
                            {
                                year = gridView1.GetGroupRowValue(gridView1.FocusedRowHandle,gridView1.Columns["fin_god"]).ToString();
                                gridView1.ExpandGroupRow(gridView1.FocusedRowHandle);
                            }
                            if (year != "")
                            {
                                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                // The build is refused if either schedule records or schedule
                                // finances already exist for this organization and year. The first
                                // test compares fin_god as a string, the second compares year as
                                // an integer.
                                if (session.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==?", org, year)) == null
                                    && session.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(year))) == null)
                                {
                                    if (XtraMessageBox.Show("Создать план-график на " + year + " год?", "Сообщение", 
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {                                        
                                        XPCollection<set_PlanZak> pzCol = new XPCollection<set_PlanZak>(session, CriteriaOperator.Parse("org==? and fin_god==?", org, year));
                                        XPCollection<set_FinancesPZ> fPZC = new XPCollection<set_FinancesPZ>(session, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(year)));
                                        set_StatusDoc ind=null;
                                        // In control mode a new "В разработке" status record for
                                        // the schedule is created first and marked as the latest.
                                        if (flControl)
                                        {
                                            ind = new set_StatusDoc(session);
                                            ind.g_id = Guid.NewGuid().ToString();
                                            ind.fl_last = true;
                                            ind.god = Convert.ToInt32(year);
                                            ind.org = org;
                                            ind.user = SOLRILIAGlobal.oXpo.GetUserBySession(session); 
                                            ind.comment = "";
                                            ind.date_update = DateTime.Now;
                                            ind.status = "В разработке";
                                            ind.type_doc = "План-график";
                                            ind.Save();
                                        }
                                        // Each procurement line gets a schedule line with the same
                                        // current-year, first-year, second-year and later
                                        // financing amounts and the same period. Price, advance,
                                        // security sizes and revision number start at 0, and the
                                        // in-IKZ number starts at "001".
                                        foreach (set_PlanZak pz in pzCol)
                                        {
                                            set_Zakupka zak = pz.zakupka;
                                            set_PlanGrafikZak pg = new set_PlanGrafikZak(session);
                                            pg.g_id = Guid.NewGuid().ToString();
                                            pg.fin_god = year;
                                            pg.org = pz.org;
                                            pg.date = DateTime.Now;                                            

                                            // The procurement item is marked as scheduled and
                                            // linked to the new line, so the two records point at
                                            // each other.
                                            zak.fl_planGrafikZak = true;
                                            zak.planGrafikZak = pg;

                                            pg.num_in_ikz = "001";
                                            pg.zakupka = zak;
                                            pg.max_price = 0;
                                            pg.avans = 0;
                                            pg.pl_fin_god = pz.fin_obes_tek;
                                            pg.pl_1god = pz.fin_obes_1god;
                                            pg.pl_2god = pz.fin_obes_2god;
                                            pg.pl_posled = pz.fin_obes_posled;
                                            pg.period = pz.period;
                                            pg.razm_obes_kont = 0;
                                            pg.razm_obes_zayavki = 0;
                                            pg.num_izm = 0;
                                            zak.Save(); pg.Save();
                                        }

                                        foreach (set_FinancesPZ fPZ in fPZC)
                                        {
                                            set_FinancesPG fPG = new set_FinancesPG(session);
                                            // The link is set both ways: fPZ.finPG and fPG.finPZ.
                                            fPZ.finPG = fPG;
                                            fPG.g_id = Guid.NewGuid().ToString();
                                            fPG.finPZ = fPZ;
                                            fPG.date = DateTime.Now;
                                            fPG.org = org;
                                            fPG.user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                                            fPG.amount = fPZ.amount;
                                            fPG.kbk = fPZ.kbk;
                                            fPG.num_izm = 0;
                                            fPG.number = fPZ.number;
                                            fPG.numInPz = fPZ.numInPz;
                                            fPG.numInPg = "001";
                                            fPG.year = fPZ.year;
                                            fPG.type_kbk = fPZ.type_kbk;
                                            // A typed finance line gets the matching current
                                            // schedule special type by code; an untyped one keeps
                                            // its free-text name instead.
                                            if (fPZ.type != null) fPG.type = session.FindObject<set_SpecialZak>(CriteriaOperator.Parse("actual and pg and code==?", fPZ.type.code));
                                                else fPG.name = fPZ.name;
                                            //формирование IKZ для плана-графика
                                            fPG.ikz = year.Substring(2, 2) + org.IKO + fPG.numInPz + fPG.numInPg + "0000" + fPG.kbk.vid.Kod;
                                            fPZ.Save();fPG.Save();
                                        }
                                        XtraMessageBox.Show("План-график на " + year + " сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        treeListCategory_FocusedNodeChanged(null, null);
                                    }
                                    else return;
                                }
                                else
                                {
                                    // Both this branch and the cancelled prompt return inside the
                                    // using block, which still disposes the session.
                                    XtraMessageBox.Show("План-график на " + year + " год уже был сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            session.Disconnect();
                        }
                    }
               }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Opens the status editor for the record whose Oid is in the focused row and passes true
        /// as the second argument. It then reloads the categories and the grid; a focused group row
        /// (negative handle) is ignored.
        /// </summary>
        private void bStatusZak_ItemClick(
                object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            try
            {
                if (gridView1.FocusedRowHandle >= 0)
                {
                    formEdit_StatusDoc form1 = new formEdit_StatusDoc(Convert.ToInt32(gridView1.GetRowCellValue(
                        gridView1.FocusedRowHandle,
                        "Oid")),
                        true, false);
                    form1.ShowDialog();
                    LoadCategory();
                    treeListCategory_FocusedNodeChanged(null, null);
                }
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Starts ImportXml on the shared background worker thread. It refuses to start when a
        /// previous worker exists whose state lacks the Stopped flag. IsBackground lets the
        /// application exit without waiting for the import.
        /// </summary>
        private void bImportXml_Click(object sender, EventArgs e) {
            try
            {
                // A bitwise test against ThreadState.Stopped treats every state without that flag,
                // including Unstarted, as still running.
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                SOLRILIAGlobal.oApp.AppWorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(ImportXml));
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Asks for a zip file, starting in the configured import directory, and stores its path in
        /// xmlName. It then starts ImportXmlFile on the shared worker thread under the same
        /// one-worker check as bImportXml_Click.
        /// </summary>
        private void bImportXmlFile_Click(object sender, EventArgs e) {
            try
            {
                OpenFileDialog of = new OpenFileDialog();
                of.DefaultExt = "*.zip";
                of.Filter = "zip (*.zip)|*.zip";
                of.Title = "Выберите файл для импорта плана закупок";
                of.InitialDirectory = SOLRILIAGlobal.oApp.AppParam.Import99Dir;
                // xmlName is assigned before the thread starts, so the path is already set when
                // the worker begins. It is also set when the busy check below then refuses to
                // start a worker.
                if (of.ShowDialog()== DialogResult.OK) xmlName = of.FileName;
                else
                {
                    MessageBox.Show("Не выбран файл для загрузки!", "Сообщение", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (SOLRILIAGlobal.oApp.AppWorkThread != null && (SOLRILIAGlobal.oApp.AppWorkThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможности.", " Предупреждение",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                SOLRILIAGlobal.oApp.AppWorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(ImportXmlFile));
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
            }
            catch (Exception err)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
        }

    }
}
