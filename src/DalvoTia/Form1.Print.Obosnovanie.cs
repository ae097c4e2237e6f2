namespace DalvoTia
{
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTreeList;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class Form1 : RibbonForm
    {
        private void barBtnCharpShell_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                set_User oUser = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                // Only the user whose name is exactly "Администратор" (case-sensitive comparison)
                // may open the query form. Everyone else gets a message.
                if (oUser.Name == "Администратор")
                {
                    using (form_RunQuery oForm = new form_RunQuery(-1))
                    {
                        oForm.ShowDialog();
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Недостаточно прав пользователя");
                }
                session.Disconnect();
            }
        }

        private void barBtnNom_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(29, -1, null, null, null, "");
        }

        private void btnCloseYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Button2 makes No the default, so pressing Enter does not close the year.
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно закрыть " + SOLRILIAGlobal.oApp.WorkDate.Year.ToString() + " финансовый год?" + Environment.NewLine +
                                                          "Редактирование документов будет запрещено.",
                                                          "Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Org tek_org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                        //ищем записи закрытия года. Если их нет - то можно вводить новую
                        DevExpress.Xpo.XPCollection<set_CloseYear> colCY = new DevExpress.Xpo.XPCollection<set_CloseYear>(session, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==?", tek_org, SOLRILIAGlobal.oApp.WorkDate.Year.ToString()));
                        // At most one close record is kept per org and year. If one already
                        // exists, the user is only warned. The year is stored as a string.
                        if (colCY.Count == 0)
                        {
                            set_CloseYear rec = new set_CloseYear(session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                date = DateTime.Now,
                                user = SOLRILIAGlobal.oXpo.GetUserBySession(session),
                                org = tek_org,
                                year = SOLRILIAGlobal.oApp.WorkDate.Year.ToString(),
                            };
                            colCY.Add(rec);
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(SOLRILIAGlobal.oApp.WorkDate.Year.ToString() + " год уже закрыт.",
                                                                       "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                                                       System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }

                        // Runs in both branches. When the year was already closed, nothing new was
                        // added to the collection.
                        session.Save(colCY);
                        session.Disconnect();
                    }
                }
            }
            catch (Exception eee)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}",
                                                       eee.Message,
                                                       eee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(eee.Message);
            }
        }

        private void rgbiSkins_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The skin is applied before asking, so the user sees it while deciding. It is stored
            // under "tek_skin" only on Yes.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag.ToString());
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Запомнить данную тему?",
                                                           "Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(SOLRILIAGlobal.oXpo.Get_SessionLocal(""), "tek_skin", e.Item.Tag.ToString(), true, true);
            }
        }
        

        private void barBtnOkpd2_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySprTree(17, -1);
        }

        private void bPrintObosP_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string nom_in = "";
                // This first session serves only the existence check and the year choice. It is
                // closed before the file checks, and the early returns inside it still dispose it
                // through using.
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org tek_org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    // FindObject with false leaves out objects marked deleted. If the org has no
                    // plan justifications at all, no year is asked and nothing is printed.
                    if ((session.FindObject<set_ObosP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org=?", tek_org), false)) == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("В данной организации обоснования к планам закупок не созданы!",
                                                                   "Внимание!",
                                                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    formSelect_Year oForm = new formSelect_Year(5);
                    oForm.ShowDialog();
                    // An empty _god means no year was chosen, so the method returns without
                    // building the report.
                    if (oForm._god != "") nom_in = oForm._god; else return;
                    session.Disconnect();
                }
                string nmv = "Obosnovanie_plan.xlt";
                string pdv = SOLRILIAGlobal.oApp.AppParam.TemplatesDir;
                // The template directory, template file and output directory are checked in that
                // order. The first missing one stops the report with a message.
                if (!System.IO.Directory.Exists(pdv))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с шаблонами не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                string npv = pdv + "\\" + nmv;
                if (!System.IO.File.Exists(npv))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к шаблону не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                string npr = SOLRILIAGlobal.oApp.AppParam.OutDir;
                if (!System.IO.Directory.Exists(npr))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                cls_MSExcel_VFP oExcel = new cls_MSExcel_VFP(nmv, SOLRILIAGlobal.oApp.WorkDate);
                oExcel.SetPath(pdv, npr);
                oExcel.SetEnebleNull(true, "");
                // The output name carries the current short date, so two runs on the same day
                // produce the same file name.
                oExcel.SetName(nmv, "Obosnovanie_plan " + DateTime.Now.ToShortDateString() + ".xls");
                bool ExportToExcel = true;
                DataTable dt = new DataTable();
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org zakazchik = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    oExcel.SetText(1, nom_in);
                    // Head line in slot 3: "FIO, position", either part alone, or an empty string
                    // when both are empty.
                    if (zakazchik.RukFIO != string.Empty)
                    {
                        if (zakazchik.RukDolg != string.Empty)
                            oExcel.SetText(3, zakazchik.RukFIO + ", " + zakazchik.RukDolg);
                        else
                            oExcel.SetText(3, zakazchik.RukFIO);
                    }
                    else
                    {
                        if (zakazchik.RukDolg != string.Empty)
                            oExcel.SetText(3, zakazchik.RukDolg);
                        else
                            oExcel.SetText(3, "");
                    }
                    // The executor line is written only when both surname and first name are
                    // present; the patronymic is optional. Otherwise slot 4 is not set.
                    if (zakazchik.IspolF != string.Empty)
                    {
                        if (zakazchik.IspolI != string.Empty)
                        {
                            if (zakazchik.IspolO != string.Empty)
                                oExcel.SetText(4, zakazchik.IspolF + ' ' + zakazchik.IspolI.Trim() + ' ' + zakazchik.IspolO.Trim());
                            else
                                oExcel.SetText(4, zakazchik.IspolF + ' ' + zakazchik.IspolI.Trim());
                        }
                    }
                    string str_crit_plZak = "org==? and fin_god==?";
                    DevExpress.Data.Filtering.CriteriaOperator crit_plZak = DevExpress.Data.Filtering.CriteriaOperator.Parse(str_crit_plZak, zakazchik.Oid, nom_in);
                    // Change number shown in the header. It is the highest num_izm among the org's
                    // plans for the chosen year and the org's finance records for that year, or 0
                    // if there are none. Example: plans up to 2 and finance records up to 3 give
                    // 3.
                    int num_izm = 0;
                    DevExpress.Xpo.XPCollection<set_PlanZak> colPlZ = new DevExpress.Xpo.XPCollection<set_PlanZak>(session, crit_plZak, new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (colPlZ.Count > 0)
                    {
                        if (colPlZ[0].num_izm > num_izm) num_izm = colPlZ[0].num_izm;
                    }
                    string str_crit_plZak_or = "org==? and year==?";
                    // Plans compare the year as a string, but finance records compare it as an
                    // int. So nom_in must parse as an integer, otherwise Convert.ToInt32 throws
                    // and the report is abandoned through the catch.
                    DevExpress.Data.Filtering.CriteriaOperator crit_plZak_or = DevExpress.Data.Filtering.CriteriaOperator.Parse(str_crit_plZak_or, zakazchik.Oid, Convert.ToInt32(nom_in));
                    DevExpress.Xpo.XPCollection<set_FinancesPZ> colFir = new DevExpress.Xpo.XPCollection<set_FinancesPZ>(session, crit_plZak_or, new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (colFir.Count > 0)
                    {
                        if (colFir[0].num_izm > num_izm) num_izm = colFir[0].num_izm;
                    }
                    oExcel.SetText(2, num_izm.ToString());
                    // Zero changes marks the base edition, and any positive number labels the
                    // document as changed. Slot 1 was given the year above and is set again here.
                    if (num_izm == 0)
                        oExcel.SetText(1, "базовый");
                    else
                        oExcel.SetText(1, "изменённый");
                    DevExpress.Xpo.XPView collXpv = null;
                    collXpv = new DevExpress.Xpo.XPView(session, typeof(set_ObosP));
                    if (collXpv != null)
                    {
                        // Selects the org's justifications of two kinds. The first kind is tied to
                        // a purchase whose fin_god equals the year string. The second is
                        // finance-based, with both str_finP and type_finP filled and year equal to
                        // the year number. Rows without a purchase take the finance branch in the
                        // loop.
                        collXpv.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and ((!IsNullOrEmpty(zakupka) and zakupka.fin_god==?) or (!IsNullOrEmpty(str_finP) and !IsNullOrEmpty(type_finP) and year==?))", zakazchik.Oid, nom_in, Convert.ToInt32(nom_in));
                        collXpv.AddProperty("Oid", "[Oid]");
                        collXpv.AddProperty("idkz", DevExpress.Data.Filtering.CriteriaOperator.Parse("iif(!IsNullOrEmpty(zakupka),zakupka.code.ikz,'')"));
                        collXpv.AddProperty("prog", "[nameProg]");
                        collXpv.AddProperty("merop", "[nameMerop]");
                        collXpv.AddProperty("soot", "[obosSoot]");
                        // With no matching rows, dt stays an empty table without columns. The loop
                        // then runs zero times and dt2 is exported with no rows.
                        if (collXpv.Count > 0)
                        {
                            dt = SOLRILIAGlobal.oXpo.XPViewToDataTable(collXpv);
                        }
                    }

                    DataTable dt2 = new DataTable();
                    string Field1, Field2, Field3, Field4, Field5, Field6, Field7;
                    int FormatLine;
                    Field1 = ""; Field2 = ""; Field3 = ""; Field4 = ""; Field5 = ""; Field6 = ""; Field7 = "";
                    FormatLine = 0;
                    dt2.Columns.Add("Field1", typeof(string));
                    dt2.Columns.Add("Field2", typeof(string));
                    dt2.Columns.Add("Field3", typeof(string));
                    dt2.Columns.Add("Field4", typeof(string));
                    dt2.Columns.Add("Field5", typeof(string));
                    dt2.Columns.Add("Field6", typeof(string));
                    dt2.Columns.Add("Field7", typeof(string));
                    dt2.Columns.Add("FormatLine", typeof(int));

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Field3 = ""; Field4 = ""; Field5 = ""; Field6 = ""; Field7 = "";
                        // Loads the full object by key because the view carries only a few text
                        // columns. The purchase, finance and NPA data come from the object.
                        set_ObosP ot = session.GetObjectByKey<set_ObosP>((int)dt.Rows[i]["Oid"]);
                        Field1 = (i + 1).ToString();
                        if (ot.zakupka != null)
                        {
                            string s = (string)dt.Rows[i]["idkz"];
                            // The purchase IKZ must have at least 36 characters. Characters 0–25
                            // and 29–35 are kept, 26–28 are replaced with "000", and anything past
                            // position 35 is dropped. A 36-character code keeps its length with
                            // its middle three characters zeroed. A shorter code throws, and the
                            // catch below ends the report.
                            Field2 ="'" + s.Substring(0,26) + "000" + s.Substring(29,7);
                        }
                        else
                        {
                            // Finance-based rows start with a bare apostrophe and collect one IKZ
                            // per line below.
                            Field2 = "'";
                            
                            Field3 = "";
                            Field3 = ot.type_finP.name;
                            // str_finP holds finance record keys separated by ';'. Empty pieces
                            // are skipped, each piece must parse as an int, and keys with no
                            // matching record are ignored. Each found IKZ is followed by "\n", so
                            // the cell ends with a line break. For example, "12;;15" with both
                            // records found gives the apostrophe, then A, "\n", B, "\n", where A
                            // and B are their IKZ values.
                            string[] dfgsg = ot.str_finP.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string d in dfgsg)
                            {
                                set_FinancesPZ fin = null;
                                fin = session.GetObjectByKey<set_FinancesPZ>(Convert.ToInt32(d));
                                if (fin != null)
                                {
                                    Field2 = Field2 + fin.ikz + "\n";
                                }
                            }
                        }
                        if (dt.Rows[i]["prog"] != DBNull.Value) Field4 = (string)dt.Rows[i]["prog"];
                        if (dt.Rows[i]["merop"] != DBNull.Value) Field5 = (string)dt.Rows[i]["merop"];
                        if (dt.Rows[i]["soot"] != DBNull.Value) Field6 = (string)dt.Rows[i]["soot"];
                        if (ot.zakupka != null)
                            Field3 = ot.zakupka.name;
                        // NPAs are written as "full_name/ date/ number" and joined with "; ", with
                        // no separator before the first.
                        foreach (set_NPA NP in ot.NPAs)
                        {
                            if (Field7 != "")
                                Field7 = Field7 + "; " + NP.full_name + "/ " + NP.date + "/ " + NP.number;
                            else
                                Field7 = Field7 + NP.full_name + "/ " + NP.date + "/ " + NP.number;
                        }
                        // FormatLine is 1 for every row produced here.
                        FormatLine = 1;
                        dt2.Rows.Add(Field1, Field2, Field3, Field4, Field5, Field6, Field7, FormatLine);
                    }
                    oExcel.ExportToExcel(dt2, ExportToExcel);
                    oExcel = null;
                    session.Disconnect();
                }
            }
            catch (Exception eee)
            {
                // Any failure, including a malformed IKZ or a non-numeric year, is logged at Debug
                // level with its stack trace and shown to the user. The report stops there.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}",
                                                       eee.Message,
                                                       eee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(eee.Message);
                return;
            }
        }

        private void bPrintObosPG_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string nom_in = "";
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // Same existence check as the plan report, here for plan-schedule
                    // justifications.
                    if ((session.FindObject<set_ObosPG>(DevExpress.Data.Filtering.CriteriaOperator.Parse("org=?", SOLRILIAGlobal.oXpo.GetOrgBySession(session)), false)) == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("В данной организации обоснования к планам-графикам не созданы!",
                                                                   "Внимание!",
                                                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    formSelect_Year oForm = new formSelect_Year(6);
                    oForm.ShowDialog();
                    if (oForm._god != "") nom_in = oForm._god; else return;
                    session.Disconnect();
                }
                string nmv = "Obosnovanie_plan-grafik.xlt";
                string pdv = SOLRILIAGlobal.oApp.AppParam.TemplatesDir;
                if (!System.IO.Directory.Exists(pdv))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории с шаблонами не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                string npv = pdv + "\\" + nmv;
                if (!System.IO.File.Exists(npv))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к шаблону не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                string npr = SOLRILIAGlobal.oApp.AppParam.OutDir;
                if (!System.IO.Directory.Exists(npr))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Путь к директории вывода не найден." + Environment.NewLine +
                                                               "Попробуйте его переопределить в настройках.",
                                                               " Сообщение",
                                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                cls_MSExcel_VFP oExcel = new cls_MSExcel_VFP(nmv, SOLRILIAGlobal.oApp.WorkDate);
                oExcel.SetPath(pdv, npr);
                oExcel.SetEnebleNull(true, "");
                oExcel.SetName(nmv, "Obosnovanie_plan-grafik " + DateTime.Now.ToShortDateString() + ".xls");
                bool ExportToExcel = true;
                DataTable dt = new DataTable();
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org zakazchik = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    oExcel.SetText(1, nom_in);
                    // Header fields in this report come from oXpo.Org, while the view and finance
                    // criteria use the session's org.
                    if (SOLRILIAGlobal.oXpo.Org.RukFIO != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty)
                            oExcel.SetText(3, SOLRILIAGlobal.oXpo.Org.RukFIO + ", " + SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else
                            oExcel.SetText(3, SOLRILIAGlobal.oXpo.Org.RukFIO);
                    }
                    else
                    {
                        if (SOLRILIAGlobal.oXpo.Org.RukDolg != string.Empty)
                            oExcel.SetText(3, SOLRILIAGlobal.oXpo.Org.RukDolg);
                        else
                            oExcel.SetText(3, "");
                    }
                    if (SOLRILIAGlobal.oXpo.Org.IspolF != string.Empty)
                    {
                        if (SOLRILIAGlobal.oXpo.Org.IspolI != string.Empty)
                        {
                            if (SOLRILIAGlobal.oXpo.Org.IspolO != string.Empty)
                                oExcel.SetText(4, SOLRILIAGlobal.oXpo.Org.IspolF + ' ' + SOLRILIAGlobal.oXpo.Org.IspolI.Trim() + ' ' + SOLRILIAGlobal.oXpo.Org.IspolO.Trim());
                            else
                                oExcel.SetText(4, SOLRILIAGlobal.oXpo.Org.IspolF + ' ' + SOLRILIAGlobal.oXpo.Org.IspolI.Trim());
                        }
                    }
                    string str_crit_plZak = "org==? and fin_god==?";
                    DevExpress.Data.Filtering.CriteriaOperator crit_plZak = DevExpress.Data.Filtering.CriteriaOperator.Parse(str_crit_plZak, SOLRILIAGlobal.oXpo.Org.Oid, nom_in);
                    int num_izm = 0;
                    DevExpress.Xpo.XPCollection<set_PlanGrafikZak> colPlZ = new DevExpress.Xpo.XPCollection<set_PlanGrafikZak>(session, crit_plZak, new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (colPlZ.Count > 0)
                    {
                        if (colPlZ[0].num_izm > num_izm) num_izm = colPlZ[0].num_izm;
                    }
                    string str_crit_plZak_or = "org==? and year==?";
                    DevExpress.Data.Filtering.CriteriaOperator crit_plZak_or = DevExpress.Data.Filtering.CriteriaOperator.Parse(str_crit_plZak_or, zakazchik.Oid, Convert.ToInt32(nom_in));
                    DevExpress.Xpo.XPCollection<set_FinancesPG> colFpg = new DevExpress.Xpo.XPCollection<set_FinancesPG>(session, crit_plZak_or, new DevExpress.Xpo.SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (colFpg.Count > 0)
                    {
                        if (colFpg[0].num_izm > num_izm) num_izm = colFpg[0].num_izm;
                    }
                    oExcel.SetText(2, num_izm.ToString());
                    if (num_izm == 0)
                        oExcel.SetText(1, "базовый");
                    else
                        oExcel.SetText(1, "изменённый");

                    DevExpress.Xpo.XPView collXpv = null;
                    collXpv = new DevExpress.Xpo.XPView(session, typeof(set_ObosPG));
                    if (collXpv != null)
                    {
                        // Same selection as the plan report, using str_finPG and type_finPG.
                        // Sorting by Oid ascending fixes the row order and therefore the
                        // numbering.
                        collXpv.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and ((!IsNullOrEmpty(zakupka) and zakupka.fin_god==?) or (!IsNullOrEmpty(str_finPG) and !IsNullOrEmpty(type_finPG) and year==?))", zakazchik.Oid, nom_in, Convert.ToInt32(nom_in));
                        collXpv.AddProperty("Oid", "[Oid]", true, true, DevExpress.Xpo.SortDirection.Ascending);
                        collXpv.AddProperty("idkz", DevExpress.Data.Filtering.CriteriaOperator.Parse("iif(!IsNullOrEmpty(zakupka),zakupka.code.ikz,'')"));
                        collXpv.AddProperty("max_price", DevExpress.Data.Filtering.CriteriaOperator.Parse("iif(!IsNullOrEmpty(zakupka),zakupka.planGrafikZak.max_price,0.0)"));
                        collXpv.AddProperty("methods", "[methods]");
                        collXpv.AddProperty("obosInoe", "[obosInoe]");
                        collXpv.AddProperty("obosCena", "[obosCena]");
                        collXpv.AddProperty("obosPost", "[obosPost]");
                        collXpv.AddProperty("obosTreb", "[obosTreb]");
                        if (collXpv.Count > 0)
                        {
                            dt = SOLRILIAGlobal.oXpo.XPViewToDataTable(collXpv);
                        }
                    }

                    DataTable dt2 = new DataTable();
                    string Field1, Field2, Field3, Field5, Field6, Field7, Field8, Field9, Field10;
                    double Field4;
                    int FormatLine;
                    Field1 = ""; Field2 = ""; Field3 = ""; Field5 = ""; Field6 = ""; Field7 = ""; Field8 = ""; Field9 = ""; Field10 = "";
                    Field4 = 0.0;
                    FormatLine = 0;
                    dt2.Columns.Add("Field1", typeof(string));
                    dt2.Columns.Add("Field2", typeof(string));
                    dt2.Columns.Add("Field3", typeof(string));
                    dt2.Columns.Add("Field4", typeof(double));
                    dt2.Columns.Add("Field5", typeof(string));
                    dt2.Columns.Add("Field6", typeof(string));
                    dt2.Columns.Add("Field7", typeof(string));
                    dt2.Columns.Add("Field8", typeof(string));
                    dt2.Columns.Add("Field9", typeof(string));
                    dt2.Columns.Add("Field10", typeof(string));
                    dt2.Columns.Add("FormatLine", typeof(int));
                    // Offset added to i so row numbers stay continuous when one justification
                    // expands into several output lines. See the adjustment after the inner loop.
                    int kkkk = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Field5 = "";
                        Field7 = ""; Field8 = ""; Field6 = ""; Field9 = ""; Field10 = "";
                        // The full object is needed for the purchase, its objects, its
                        // plan-schedule entries and the finance keys, which the view does not
                        // carry.
                        set_ObosPG ot = session.GetObjectByKey<set_ObosPG>((int)dt.Rows[i]["Oid"]);
                        if (ot.zakupka == null)
                        {
                            Field2 = "'";
                            // Rows without a purchase always get this fixed label in column 8,
                            // where purchase rows show the purchase type.
                            Field8 = "Закупка у единственного поставщика (подрядчика, исполнителя)";
                            Field1 = (i + kkkk + 1).ToString();
                            Field3 = ""; 
                            Field3 = ot.type_finPG.name;
                            Field4 = 0;
                            string[] dfgsg = ot.str_finPG.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string d in dfgsg)
                            {
                                set_FinancesPG fin = null;
                                fin = session.GetObjectByKey<set_FinancesPG>(Convert.ToInt32(d));
                                if (fin != null)
                                {
                                    Field2 = Field2 + fin.ikz + "\n";
                                    // The amount is the sum of the found finance records; 100.0
                                    // and 250.5 give 350.5. Missing keys add nothing.
                                    Field4 = Field4 + fin.amount;
                                }
                            }
                            Field5 = "";
                            if (dt.Rows[i]["obosInoe"] != DBNull.Value) Field6 = (string)dt.Rows[i]["obosInoe"];
                            if (dt.Rows[i]["obosCena"] != DBNull.Value) Field7 = (string)dt.Rows[i]["obosCena"];
                            if (dt.Rows[i]["obosPost"] != DBNull.Value) Field9 = (string)dt.Rows[i]["obosPost"];
                            if (dt.Rows[i]["obosTreb"] != DBNull.Value) Field10 = (string)dt.Rows[i]["obosTreb"];
                            string[] stringSeparators = new string[] { ";" };
                            // methods holds set_Methods num codes separated by ';'. Codes without
                            // a matching record are skipped, and found names are trimmed and
                            // joined with "; ".
                            string[] da = ((string)dt.Rows[i]["methods"]).Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string d in da)
                            {
                                string tyuyu = d;
                                set_Methods meth = session.FindObject<set_Methods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num==?", tyuyu), false);
                                if (meth != null)
                                {
                                    if (Field5 != "") Field5 = Field5 + "; " + meth.name.Trim();
                                    else Field5 = meth.name.Trim();
                                }
                            }
                            FormatLine = 1;
                            dt2.Rows.Add(Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10, FormatLine);
                        }
                        else
                        {
                            Field3 = "";
                            // The purchase's object names are joined with "; " into one cell,
                            // which repeats on every plan-schedule line of the purchase.
                            foreach (set_ObjZakupka obj in ot.zakupka.Objects)
                            {
                                if (Field3 != "") Field3 = Field3 + "; " + obj.obj.name;
                                else
                                    Field3 = Field3 + obj.obj.name;
                            }
                            // A purchase without a type leaves column 8 empty.
                            if (ot.zakupka.type != null)
                                Field8 = ot.zakupka.type.name;
                            else
                                Field8 = "";
                            Field5 = "";
                            string[] stringSeparators = new string[] { ";" };
                            string[] da = ((string)dt.Rows[i]["methods"]).Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string d in da)
                            {
                                string tyuyu = d;
                                set_Methods meth = session.FindObject<set_Methods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num==?", tyuyu), false);
                                if (meth != null)
                                {
                                    if (Field5 != "") Field5 = Field5 + "; " + meth.name.Trim();
                                    else Field5 = meth.name.Trim();
                                }
                            }
                            if (dt.Rows[i]["obosInoe"] != DBNull.Value) Field6 = (string)dt.Rows[i]["obosInoe"];
                            if (dt.Rows[i]["obosCena"] != DBNull.Value) Field7 = (string)dt.Rows[i]["obosCena"];
                            if (dt.Rows[i]["obosPost"] != DBNull.Value) Field9 = (string)dt.Rows[i]["obosPost"];
                            if (dt.Rows[i]["obosTreb"] != DBNull.Value) Field10 = (string)dt.Rows[i]["obosTreb"];
                            // One output row per plan-schedule entry of the purchase. Fields set
                            // above repeat on each row; only the number, IKZ and price change.
                            foreach (set_PlanGrafikZak PG in ot.zakupka.PGs)
                            {
                                // The row number counts every emitted line, not every
                                // justification. i counts source rows, and kkkk adds the extra
                                // lines produced by purchases with more than one plan-schedule
                                // entry.
                                Field1 = (i + kkkk + 1).ToString();
                                string gds = (string)dt.Rows[i]["idkz"];
                                // Same layout as the plan report, but positions 26–28 come from
                                // this plan-schedule entry's num_in_ikz, so each entry of the
                                // purchase gets its own code line.
                                Field2 = "'"+ gds.Substring(0,26) + PG.num_in_ikz + gds.Substring(29, 7);
                                Field4 = PG.max_price;
                                FormatLine = 1;
                                dt2.Rows.Add(Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10, FormatLine);
                                kkkk++;
                            }
                            // Undoes the last increment of the inner loop, so the next outer row
                            // continues the numbering. Example: row i=0 with three plan-schedule
                            // lines is numbered 1, 2, 3 while kkkk goes from 0 to 3. After this
                            // step kkkk is 2, so row i=1 gets 1+2+1 = 4. A purchase with no lines
                            // leaves kkkk at -1, so the next row takes the number that would have
                            // been its own.
                            kkkk--;
                        }
                    }
                    oExcel.ExportToExcel(dt2, ExportToExcel);
                    oExcel = null;
                    session.Disconnect();
                }
            }
            catch (Exception eee)
            {
                // Same handling as the plan report: log with stack trace, show the message, stop.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}",
                                                       eee.Message,
                                                       eee.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(eee.Message);
                return;
            }
        }

        private void barBtnPvr_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(31, -1, null, null, null, "");
        }

        private void barBtnKodRas_ItemClick(object sender, ItemClickEventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.RunAnySpr(32, -1, null, null, null, "");
        }
    }
}
