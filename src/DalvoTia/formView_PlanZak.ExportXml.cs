/*
 * Builds a purchase schedule for one financial year from the XPO database, writes it as an XML
 * file in the output directory, and then calls report printing. ExportXml takes the year from the
 * focused tree node, or from the focused grid row when "Все" is selected. It loads the
 * organization's plan rows and off-budget finance rows for that year and derives the highest
 * change number from both sets. It then fills the common info, one position per plan row and one
 * special-purchase group per off-budget type, and serializes the result. A failed check shows a
 * message and returns before serialization, and exceptions are logged and shown. post asks for
 * confirmation and hands the plan object to post1, which builds a multipart form-data preamble and
 * passes it with the plan to sendRequest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text;
using System.Xml.Serialization;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data.Filtering;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Linq;

namespace DalvoTia
{
    public partial class formView_PlanZak : DevExpress.XtraEditors.XtraForm
    {
        #region ---------- Export ----------
        /// <summary>
        /// Выгрузить план графика
        /// </summary>
        private void ExportXml()
        {
            // Any exception in the body, including a null reference from a missing related object,
            // ends in the catch below, which logs the message and stack trace and then shows the
            // message.
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode i_node = null;
                // year starts as "" and stays empty when no tree node is focused;
                // Convert.ToInt32(year) further down then throws a FormatException, which the
                // catch reports.
                string year = ""; i_node = treeList1.FocusedNode;
                // Column 0 of the tree node holds the year as text; a non-string value makes this
                // cast throw InvalidCastException.
                if (i_node != null) year = (string)i_node.GetValue(0);
                // Every read below and the confirm-date write go through this one session, which
                // is disposed when the using block ends.
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // The organization from this session limits every query below, together with
                    // the year.
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(sess);
                    // The "Все" node covers all years, so the year comes from the plan row focused
                    // in the grid instead.
                    if (year == "Все")
                    {
                        // A negative handle means no data row is focused (group row or nothing
                        // selected), and the export stops with a warning.
                        int test_handler = gridView1.FocusedRowHandle;
                        if (test_handler >= 0)
                        {
                            // The Oid cell is unboxed to int; if no object has that key,
                            // GetObjectByKey returns null and reading fin_god throws into the
                            // catch.
                            set_PlanZak lPlanFocused = sess.GetObjectByKey<set_PlanZak>((int)gridView1.GetRowCellValue(test_handler, "Oid"));
                            year = lPlanFocused.fin_god;
                        }
                        else
                        {
                            XtraMessageBox.Show("Выберите год.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    DataTable existingValues = new DataTable();
                    existingValues.Columns.Add("kbk", typeof(string));
                    existingValues.Columns.Add("sum_t", typeof(double));
                    existingValues.Columns.Add("sum_1", typeof(double));
                    existingValues.Columns.Add("sum_2", typeof(double));
                    existingValues.Columns.Add("sum_p", typeof(double));

                    // планы закупок
                    XPCollection<set_PlanZak> lPlan = new XPCollection<set_PlanZak>(sess, CriteriaOperator.Parse("org==? and fin_god==?", org, year));

                    // внебюджет
                    XPCollection<set_FinancesPZ> listFin = new XPCollection<set_FinancesPZ>(sess, CriteriaOperator.Parse("org==? and year==? and !IsNullOrEmpty(type)", org, Convert.ToInt32(year)));

                    // num_izm becomes the highest change number across both plan rows and
                    // off-budget rows, and it is written as versionNumber. even_num_izm is set
                    // when some non-zero number is below the highest one, whatever the row order.
                    // Rows 1 and 2 give 2 and true; rows 0 and 2 give 2 and false.
                    int num_izm = 0; bool even_num_izm = false;
                    foreach (set_PlanZak p in lPlan)
                    {
                        if (p.num_izm > num_izm)
                        {
                            if (num_izm != 0) even_num_izm = true;
                            num_izm = p.num_izm;
                        }
                        else if (p.num_izm != 0 && p.num_izm < num_izm) even_num_izm = true;
                    }
                    // Off-budget rows continue from the running maximum and flag left by the plan
                    // rows. For example, plan rows that are all 0 plus one off-budget row with 1
                    // give versionNumber 1 and flag false.
                    foreach (set_FinancesPZ f in listFin)
                    {
                        if (f.num_izm > num_izm)
                        {
                            if (num_izm != 0) even_num_izm = true;
                            num_izm = f.num_izm;
                        }
                        else if (f.num_izm != 0 && f.num_izm < num_izm) even_num_izm = true;
                    }

                    // This value stays DateTime.MinValue and becomes the confirm date when the
                    // date dialog returns no date.
                    DateTime dt_stop = DateTime.MinValue;
                    //основа
                    string filepath = SOLRILIAGlobal.oApp.AppParam.OutDir + "\\Plan " + DateTime.Now.ToShortDateString() + ".xml";
                    // versionNumber is the highest change number found above, and it is 0 when no
                    // row carries one.
                    zfcs_purchasePlanType Export_Format = new zfcs_purchasePlanType();
                    Export_Format.versionNumber = num_izm;
                    Export_Format.commonInfo = new zfcs_purchasePlanCommonInfoType();
                    // Looks up the stored approval date by document type, year and organization; a
                    // new record is created below with the same three values, so the next export
                    // for this year finds it and skips the dialog.
                    set_confirmDate confirmDate = sess.FindObject<set_confirmDate>(CriteriaOperator.Parse("type_doc==? and year==? and org==?", "План закупок", year, org));
                    if (confirmDate == null)
                    {
                        // The dialog is modal, and a DateTime.MinValue result is treated as no
                        // date chosen.
                        formSelect_Year frm = new formSelect_Year(4);
                        frm.ShowDialog();
                        DateTime dt = frm._date;
                        if (dt != DateTime.MinValue)
                        {
                            // The XML gets the chosen value with its time part, while the stored
                            // record keeps only dt.Date.
                            Export_Format.commonInfo.confirmDate = dt;
                            set_confirmDate new_date = new set_confirmDate(sess)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                date = dt.Date,
                                dateCreate = DateTime.Now,
                                org = org,
                                type_doc = "План закупок",
                                year = year,
                                user = SOLRILIAGlobal.oXpo.GetUserBySession(sess)
                            };
                            // Save is called here, before the executor and approver checks below,
                            // so an early return from those checks comes after this call.
                            new_date.Save();
                        }
                        else Export_Format.commonInfo.confirmDate = dt_stop;
                    }
                    else Export_Format.commonInfo.confirmDate = new DateTime(confirmDate.date.Year, confirmDate.date.Month, confirmDate.date.Day);
                    // The basis code is the same fixed PPF1043 value for every export.
                    Export_Format.commonInfo.@base = zfcs_purchasePlanBasementEnum.PPF1043;
                    // For year Y the schedule gets planYear Y and a planning period of Y+1 and
                    // Y+2; non-numeric year text throws a FormatException here.
                    Export_Format.commonInfo.planYear = Convert.ToInt32(year);
                    Export_Format.commonInfo.planPeriod = new zfcs_purchasePlanCommonInfoTypePlanPeriod() { firstYear = Convert.ToInt32(year) + 1, secondYear = Convert.ToInt32(year) + 2 };
                    Export_Format.commonInfo.customerInfo = new zfcs_purchasePlanCommonInfoTypeCustomerInfo();
                    // The customer and the owner both get the organization's SPZ value as regNum.
                    Export_Format.commonInfo.customerInfo.regNum = org.SPZ;
                    //Сведения о ГРБС:
                    Export_Format.commonInfo.ownerInfo = new zfcs_purchasePlanCommonInfoTypeOwnerInfo();
                    Export_Format.commonInfo.ownerInfo.regNum = org.SPZ;
                    //Код роли ГРБС в составлении плана закупок:
                    Export_Format.commonInfo.ownerInfo.ownerRole = zfcs_purchasePlanVersionOwnerRoleType.CU;
                    Export_Format.commonInfo.ownerInfo.ownerRole = zfcs_purchasePlanVersionOwnerRoleType.CU;
                    //Сведения об ответственном исполнителе:
                    if (org.IspolI != "" && org.IspolF != "")
                    {
                        // Executor first and last names are required, and the check compares only
                        // with the empty string; the middle name is optional and is left unset
                        // when empty.
                        Export_Format.commonInfo.responsibleContactInfo = new zfcs_purchasePlanCommonInfoTypeResponsibleContactInfo();
                        Export_Format.commonInfo.responsibleContactInfo.firstName = org.IspolI;
                        Export_Format.commonInfo.responsibleContactInfo.lastName = org.IspolF;
                        if (org.IspolO != string.Empty)
                        {
                            Export_Format.commonInfo.responsibleContactInfo.middleName = org.IspolO;
                        }
                    }
                    else
                    {
                        // Returning here leaves the session block early, so no file is written and
                        // the final success message is not shown.
                        XtraMessageBox.Show("Заполните ФИО исполнителя в дополнительных настройках организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The approver needs last name, first name and position; the middle name is
                    // optional, as it is for the executor.
                    if (org.UtvF != "" && org.UtvI != "" && org.UtvDolg != "")
                    {
                        Export_Format.commonInfo.confirmContactInfo = new zfcs_purchasePlanCommonInfoTypeConfirmContactInfo();
                        //фамилию лица, утверждающего план закупок (план-график закупок):
                        Export_Format.commonInfo.confirmContactInfo.lastName = org.UtvF;
                        //имя лица, утверждающего план закупок (план-график закупок):
                        Export_Format.commonInfo.confirmContactInfo.firstName = org.UtvI;
                        //отчество лица, утверждающего план закупок (план-график закупок):
                        if (org.UtvO != string.Empty)
                        {
                            Export_Format.commonInfo.confirmContactInfo.middleName = org.UtvO;
                        }
                        //должность лица, утверждающего план закупок (план-график закупок):
                        Export_Format.commonInfo.confirmContactInfo.position = org.UtvDolg;
                    }
                    else
                    {
                        // Like the executor check, this stops the export before anything is
                        // serialized.
                        XtraMessageBox.Show("Заполните \"Сведения о лице, утверждающем план закупок (плана-график закупок)\" в дополнительных настройках организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Each plan row yields exactly one position, in collection order; an empty
                    // plan gives an empty positions array.
                    Export_Format.positions = new zfcs_purchasePlanPositionType[lPlan.Count];
                    for (int i = 0; i < lPlan.Count; i++)
                    {
                        // The row must have a purchase with a code, because extNumber and
                        // purchaseNumber read z.code directly; a null there throws into the catch.
                        set_PlanZak pz = lPlan[i];
                        set_Zakupka z = pz.zakupka;
                        Export_Format.positions[i] = new zfcs_purchasePlanPositionType();
                        Export_Format.positions[i].commonInfo = new zfcs_purchasePlanPositionTypeCommonInfo();
                        //Код позиции плана закупок
                        Export_Format.positions[i].commonInfo.extNumber = z.code.Oid.ToString();
                        //Год размещения
                        Export_Format.positions[i].commonInfo.publishYear = pz.pl_god_razm;
                        //Идентификационный код закупки
                        Export_Format.positions[i].commonInfo.purchaseNumber = z.code.numberPZ;
                        //Сведения о классификации расходов бюджетов
                        Export_Format.positions[i].commonInfo.KVRInfo = new zfcs_purchasePlanKVRRefType();
                        // KVRInfo.Item holds one of two shapes: a zfcs_KVRRef carrying the code,
                        // or the plain string "000" when the code has no vr or its Kod is "000".
                        if (z.code.vr != null && z.code.vr.Kod != "000")
                        {
                            Export_Format.positions[i].commonInfo.KVRInfo.Item = new zfcs_KVRRef();
                            (Export_Format.positions[i].commonInfo.KVRInfo.Item as zfcs_KVRRef).code = z.code.vr.Kod;
                        }
                        else
                            Export_Format.positions[i].commonInfo.KVRInfo.Item = "000";
                        //Предмет контракта (договора) с учетом положений бюджетного законодательства Российской Федерации об осуществлении закупок
                        Export_Format.positions[i].commonInfo.purchaseObjectInfo = z.name;
                        // execution is always created, but periodicity and term are filled only
                        // when the row has the data for them.
                        Export_Format.positions[i].commonInfo.execution = new zfcs_purchasePlanPositionTypeCommonInfoExecution();
                        // A row without a period gets no periodicity element.
                        if (pz.period != null)
                        {
                            Export_Format.positions[i].commonInfo.execution.periodicity = new zfcs_purchasePlanPeriodicityType();
                            //Периодичность выполнения работ, оказания услуг

                            if (pz.period.id_site != string.Empty)
                            {
                                // W is assigned before the switch, so an id_site letter outside
                                // the six cases keeps W; for example, "X" exports as W.
                                Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.W;
                                // Each recognized one-letter site id maps to the enum member with
                                // the same letter.
                                switch (pz.period.id_site)
                                {
                                    case "W":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.W;
                                        break;
                                    case "B":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.B;
                                        break;
                                    case "M":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.M;
                                        break;
                                    case "Q":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.Q;
                                        break;
                                    case "S":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.S;
                                        break;
                                    case "Y":
                                        Export_Format.positions[i].commonInfo.execution.periodicity.Item = zfcs_purchasePlanPeriodicityTypeEnum.Y;
                                        break;
                                    default:
                                        break;

                                }
                            }
                            else
                            {
                                // With an empty site id, the period's display name is stored in
                                // Item as a string instead of an enum value.
                                Export_Format.positions[i].commonInfo.execution.periodicity.Item = pz.period.name;
                            }
                        }
                        //срок выполнения работ, оказания услуг:
                        if (pz.beg_date != DateTime.MinValue || pz.end_date != DateTime.MinValue)
                        {
                            // The term is written when either date is set; the unset one goes out
                            // as DateTime.MinValue.
                            Export_Format.positions[i].commonInfo.execution.term = new zfcs_purchasePlanPositionTypeCommonInfoExecutionTerm();
                            //дата начала выполнения работ, оказания услуг:	
                            Export_Format.positions[i].commonInfo.execution.term.startDate = pz.beg_date;
                            //дата окончания выполнения работ, оказания услуг:	
                            Export_Format.positions[i].commonInfo.execution.term.endDate = pz.end_date;
                        }
                        //сложность объекта закупки:
                        if (pz.fl_dop_info)
                        {
                            // Complexity text is exported only when the row's fl_dop_info flag is
                            // set.
                            Export_Format.positions[i].commonInfo.complexityInfo = new zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo();
                            //иная информация о сложности объекта закупки (если это необходимо в соответствии с порядком формирования плана-графика):
                            Export_Format.positions[i].commonInfo.complexityInfo.addComplexityText = pz.dop_info_teh;
                        }
                        //признак наличия общественных обсуждений закупки:
                        Export_Format.positions[i].commonInfo.publicDiscussion = pz.fl_ob_obs;
                        //Статус позиции в плане-графике закупок
                        Export_Format.positions[i].commonInfo.positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;
                        // E needs all three conditions: the row's number equals the non-zero
                        // maximum and the flag is set. With rows numbered 1 and 2, the row with 2
                        // becomes E and the row with 1 stays N; with rows 0 and 2 the flag is
                        // false, so every position stays N.
                        if (pz.num_izm == num_izm && num_izm != 0 && even_num_izm == true)
                        {
                            // A changed position must carry a change-reason reference, or the
                            // whole export stops.
                            if (pz.obosnovanie_spr != null)
                            {
                                // The change decision is written as purchaseChanged = true, with
                                // the reason code taken from the row's obosnovanie_spr.
                                Export_Format.positions[i].commonInfo.positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.E;
                                Export_Format.positions[i].commonInfo.positionModification = new zfcs_purchasePlanPositionTypeCommonInfoPositionModification();
                                Export_Format.positions[i].commonInfo.positionModification.decision = new zfcs_purchasePlanPositionDecisionType();
                                Export_Format.positions[i].commonInfo.positionModification.decision.ItemElementName = ItemChoiceType34.purchaseChanged;
                                Export_Format.positions[i].commonInfo.positionModification.decision.Item = true;
                                Export_Format.positions[i].commonInfo.positionModification.changeReason = new zfcs_purchasePlanPositionChangeReasonRef();
                                Export_Format.positions[i].commonInfo.positionModification.changeReason.code = pz.obosnovanie_spr.code;
                            }
                            else
                            {
                                // The first row without a reason stops the whole export; positions
                                // built so far are discarded along with the unsaved document.
                                XtraMessageBox.Show("Не указано обоснование внесения изменений к закупке № " + pz.zakupka.code.number_zak + ".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            Export_Format.positions[i].commonInfo.positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;
                        }
                        //Сведения об объеме финансового обеспечения
                        Export_Format.positions[i].financeInfo = new zfcs_purchasePlanPositionTypeFinanceInfo();
                        //текущего года:
                        if (pz.fin_obes_tek != 0)
                        {
                            // Amounts are written as text with Convert.ToString, which formats
                            // with the current culture; a zero amount leaves that year's element
                            // unset.
                            Export_Format.positions[i].financeInfo.currentYear = Convert.ToString(pz.fin_obes_tek);
                        }
                        //первого года планового периода:	
                        if (pz.fin_obes_1god != 0)
                        {
                            Export_Format.positions[i].financeInfo.firstYear = Convert.ToString(pz.fin_obes_1god);
                        }
                        //второго года планового периода:	
                        if (pz.fin_obes_2god != 0)
                        {
                            Export_Format.positions[i].financeInfo.secondYear = Convert.ToString(pz.fin_obes_2god);
                        }
                        //последующих лет:	
                        if (pz.fin_obes_posled != 0)
                        {
                            Export_Format.positions[i].financeInfo.subsecYears = Convert.ToString(pz.fin_obes_posled);
                        }
                        //информация или документы, подтверждающие необходимость осуществления данной закупки в соответствии с обоснованием закупки, предусмотренным:
                        Export_Format.positions[i].localInfo = new zfcs_purchasePlanAddInfoType();
                        // addInfo is never empty in the output: a null or empty dop_info becomes
                        // "нет".
                        if (pz.dop_info != null && pz.dop_info != "")
                            Export_Format.positions[i].localInfo.addInfo = pz.dop_info;
                        else
                            Export_Format.positions[i].localInfo.addInfo = "нет";
                        // The purpose block is created before the justification check, but nothing
                        // is written if that check stops the export.
                        Export_Format.positions[i].purposeInfo = new zfcs_purchasePlanPositionTypePurposeInfo();
                        //для обоснования закупок
                        if (pz.zakupka.obosP == null)
                        {
                            // A purchase without a justification record stops the export, because
                            // the program, event and legal-act fields all come from it.
                            XtraMessageBox.Show("Не сформировано обоснование закупки № " + pz.zakupka.code.number_zak + ".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        //наименование государственной (муниципальной) программы:
                        if (pz.zakupka.obosP.nameProg != "")
                        {
                            // An empty program name is replaced by "-" so that the element always
                            // has content.
                            Export_Format.positions[i].purposeInfo.programStateName = pz.zakupka.obosP.nameProg;
                        }
                        else
                        {
                            Export_Format.positions[i].purposeInfo.programStateName = "-";
                        }
                        //наименование мероприятия государственной (муниципальной) программы или непрограммного направления деятельности:
                        if (pz.merop == "")
                        {
                            // The row's own merop takes precedence; only when it is empty does the
                            // justification's nameMerop fill eventName.
                            Export_Format.positions[i].purposeInfo.eventName = pz.zakupka.obosP.nameMerop;
                        }
                        else
                            Export_Format.positions[i].purposeInfo.eventName = pz.merop;
                        // expectedResultName is set only when the row's result text is not the
                        // empty string.
                        if (pz.rez_merop != "")
                            Export_Format.positions[i].purposeInfo.expectedResultName = pz.rez_merop;
                        //Сведения об основании для включения позиции в план-график закупок
                        Export_Format.positions[i].basementInfo = new zfcs_purchasePlanPositionTypeBasementInfo();
                        // basementInfo.Item is either true, meaning no legal acts, or a LegalActs
                        // object holding one entry per act of the justification.
                        if (pz.zakupka.obosP.NPAs.Count == 0)
                        {
                            Export_Format.positions[i].basementInfo.Item = true;
                        }
                        else
                        {
                            Export_Format.positions[i].basementInfo.Item = new zfcs_purchasePlanPositionTypeBasementInfoLegalActs();
                            (Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct = new zfcs_purchasePlanLegalActsType[pz.zakupka.obosP.NPAs.Count];
                            // An act with a registry number is exported as ExistInRegulationRules
                            // with only that number; otherwise it is exported as
                            // MissingInRegulationRules with full name, date, number and optional
                            // paragraphs.
                            for (int a = 0; a < pz.zakupka.obosP.NPAs.Count; a++)
                            {
                                if (pz.zakupka.obosP.NPAs[a].num_reestr != string.Empty)
                                {
                                    (Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a] = new zfcs_purchasePlanLegalActsType();
                                    (Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item = new zfcs_purchasePlanLegalActsTypeExistInRegulationRules();
                                    ((Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeExistInRegulationRules).registryNum = pz.zakupka.obosP.NPAs[a].num_reestr;
                                }
                                else
                                {
                                    (Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a] = new zfcs_purchasePlanLegalActsType();
                                    (Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item = new zfcs_purchasePlanLegalActsTypeMissingInRegulationRules();
                                    ((Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actFullName = pz.zakupka.obosP.NPAs[a].full_name;
                                    ((Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actDate = pz.zakupka.obosP.NPAs[a].date;
                                    ((Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actNumber = pz.zakupka.obosP.NPAs[a].number;
                                    // Paragraphs are written only when not empty; otherwise the
                                    // element is omitted.
                                    if(pz.zakupka.obosP.NPAs[a].paragraphs != string.Empty)
                                        ((Export_Format.positions[i].basementInfo.Item as zfcs_purchasePlanPositionTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).paragraphs = pz.zakupka.obosP.NPAs[a].paragraphs;
                                }
                            }
                        }
                        //обоснование соответствия:
                        Export_Format.positions[i].basementInfo.basement = pz.zakupka.obosP.obosSoot;
                    }
                    //внебюджет 
                    if (listFin.Count > 0)
                    {
                        // Collects distinct type Oids in first-seen order with a linear IndexOf
                        // check; for example, rows of types 5, 7 and 5 give [5, 7].
                        List<int> type = new List<int>();
                        foreach (set_FinancesPZ f in listFin)
                        {
                            if (type.IndexOf(f.type.Oid) < 0) type.Add(f.type.Oid);
                        }

                        // Each distinct off-budget type becomes one special-purchase group, and
                        // the groups keep the order of the list above.
                        Export_Format.specialPurchases = new zfcs_purchasePlanSpecialPurchaseType[type.Count];
                        for (int j = 0; j < type.Count; j++)
                        {
                            // Loads the type object by key so that its code and name can be
                            // written and it can be used in the query below.
                            set_SpecialZak type_sp = sess.GetObjectByKey<set_SpecialZak>(type[j]);
                            // The justification for a type is one with no purchase, the same year
                            // and organization, a non-empty str_finP and a matching type_finP; the
                            // false argument excludes deleted objects.
                            set_ObosP obos = sess.FindObject<set_ObosP>(CriteriaOperator.Parse("IsNullOrEmpty(zakupka) and year==? and org==? and !IsNullOrEmpty(str_finP) and type_finP==?", Convert.ToInt32(year), org, type_sp), false);
                            if (obos == null)
                            {
                                // A type without such a justification stops the export, and the
                                // message names the type.
                                XtraMessageBox.Show("Не сформировано обоснование закупки для " + type_sp.name + ".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            Export_Format.specialPurchases[j] = new zfcs_purchasePlanSpecialPurchaseType();
                            Export_Format.specialPurchases[j].type = new zfcs_purchasePlanSpecialPurchaseRef();
                            Export_Format.specialPurchases[j].type.code = type_sp.code;
                            // Rows are re-queried for each type with listFin's filter plus
                            // type.Oid, so the groups together cover exactly the rows counted in
                            // listFin.
                            XPCollection<set_FinancesPZ> finan = new XPCollection<set_FinancesPZ>(sess, CriteriaOperator.Parse("org==? and year==? and !IsNullOrEmpty(type) and type.Oid==?", org, Convert.ToInt32(year), type_sp.Oid));
                            Export_Format.specialPurchases[j].purchases = new zfcs_purchasePlanSpecialPurchaseTypePurchase[finan.Count];
                            for (int i = 0; i < finan.Count; i++)
                            {
                                Export_Format.specialPurchases[j].purchases[i] = new zfcs_purchasePlanSpecialPurchaseTypePurchase();
                                // extNumber is the finance row's Oid, and publishYear is its year.
                                Export_Format.specialPurchases[j].purchases[i].extNumber = finan[i].Oid.ToString();
                                Export_Format.specialPurchases[j].purchases[i].publishYear = finan[i].year;
                                Export_Format.specialPurchases[j].purchases[i].KVRInfo = new zfcs_purchasePlanKVRRefType();
                                Export_Format.specialPurchases[j].purchases[i].KVRInfo.Item = new zfcs_KVRRef();
                                (Export_Format.specialPurchases[j].purchases[i].KVRInfo.Item as zfcs_KVRRef).code = finan[i].kbk.vid.Kod;
                                // purchaseNumber comes from numInPz, and the KVR code above comes
                                // from the row's kbk.vid.Kod with no "000" fallback.
                                Export_Format.specialPurchases[j].purchases[i].purchaseNumber = finan[i].numInPz;
                                Export_Format.specialPurchases[j].purchases[i].financeInfo = new zfcs_purchasePlanSpecialPurchaseTypePurchaseFinanceInfo();
                                // All four amounts are written with ToString, including zeros,
                                // unlike positions, where zero amounts are left unset.
                                Export_Format.specialPurchases[j].purchases[i].financeInfo.currentYear = finan[i].amount.ToString();
                                Export_Format.specialPurchases[j].purchases[i].financeInfo.firstYear = finan[i].amount1.ToString();
                                Export_Format.specialPurchases[j].purchases[i].financeInfo.secondYear = finan[i].amount2.ToString();
                                Export_Format.specialPurchases[j].purchases[i].financeInfo.subsecYears = finan[i].amount_posl.ToString();
                                // N is assigned first and then overwritten by the if/else below.
                                Export_Format.specialPurchases[j].purchases[i].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;
                                // Here E depends only on matching a non-zero highest change number,
                                // without even_num_izm or a change reason.
                                if (finan[i].num_izm == num_izm && num_izm != 0)
                                    Export_Format.specialPurchases[j].purchases[i].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.E;
                                else
                                    Export_Format.specialPurchases[j].purchases[i].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;
                            }
                            // Program, event and basement text are copied only when they are not
                            // null; an empty string is still written.
                            Export_Format.specialPurchases[j].basementInfo = new zfcs_purchasePlanSpecialPurchaseTypeBasementInfo();
                            if (obos.nameProg != null) Export_Format.specialPurchases[j].basementInfo.programStateName = obos.nameProg;
                            if (obos.nameMerop != null) Export_Format.specialPurchases[j].basementInfo.eventName = obos.nameMerop;
                            if (obos.obosSoot != null) Export_Format.specialPurchases[j].basementInfo.basement = obos.obosSoot;
                            // Legal acts follow the same true-or-list rule as positions, taken
                            // from this type's justification.
                            if (obos.NPAs.Count == 0)
                            {
                                Export_Format.specialPurchases[j].basementInfo.Item = true;
                            }
                            else
                            {
                                Export_Format.specialPurchases[j].basementInfo.Item = new zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs();
                                (Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct = new zfcs_purchasePlanLegalActsType[obos.NPAs.Count];
                                for (int a = 0; a < obos.NPAs.Count; a++)
                                {
                                    if (obos.NPAs[a].num_reestr != string.Empty)
                                    {
                                        (Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a] = new zfcs_purchasePlanLegalActsType();
                                        (Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item = new zfcs_purchasePlanLegalActsTypeExistInRegulationRules();
                                        ((Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeExistInRegulationRules).registryNum = obos.NPAs[a].num_reestr;
                                    }
                                    else
                                    {
                                        (Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a] = new zfcs_purchasePlanLegalActsType();
                                        (Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item = new zfcs_purchasePlanLegalActsTypeMissingInRegulationRules();
                                        ((Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actFullName = obos.NPAs[a].full_name;
                                        ((Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actDate = obos.NPAs[a].date;
                                        ((Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).actNumber = obos.NPAs[a].number;
                                        // As for positions, paragraphs are written only for
                                        // unregistered acts that have non-empty paragraph text.
                                        if (obos.NPAs[a].paragraphs != string.Empty)
                                            ((Export_Format.specialPurchases[j].basementInfo.Item as zfcs_purchasePlanSpecialPurchaseTypeBasementInfoLegalActs).legalAct[a].Item as zfcs_purchasePlanLegalActsTypeMissingInRegulationRules).paragraphs = obos.NPAs[a].paragraphs;
                                    }
                                }
                            }
                        }
                    }

                    // The serializer writes the whole document object, including positions and
                    // specialPurchases, in one call.
                    XmlSerializer serializer = new XmlSerializer(typeof(zfcs_purchasePlanType));
                    // The file name holds today's short date in the current culture, and
                    // StreamWriter overwrites an existing file, so a second export on the same day
                    // replaces the first.
                    using (StreamWriter writer = new StreamWriter(filepath))
                    {
                        // Serialization happens only after every check above has passed.
                        serializer.Serialize(writer, Export_Format);
                    }

                    // The report name uses the confirm date, which is DateTime.MinValue when no
                    // date was chosen or found; Print_Reports is then called with null sender and
                    // arguments.
                    name_file = "Plan zakupok (utv) " + Export_Format.commonInfo.confirmDate.ToShortDateString() + ".xls";
                    Print_Reports(null, null);
                    // Disconnect runs before the using block disposes the session.
                    sess.Disconnect();
                }
                // The success message is reached only when the whole session block has finished
                // without returning early.
                XtraMessageBox.Show("Файл сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception e)
            {
                // Both the message and the stack trace go to the log at Debug level before the
                // message is shown to the user.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }

        }

        // Отправим POST-запрос
        private void post(string path, string log, string pass, zfcs_purchasePlanType data)
        {
            try
            {
                // Only a Yes answer sends; Button2 (No) is the default, so pressing Enter cancels.
                if (XtraMessageBox.Show("Отправить пост-запрос?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The plan object is handed to post1, which builds and sends the request.
                    post1(data);
                }
            }
            catch(Exception e)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
        }

        private void post1(zfcs_purchasePlanType data)
        {
            try
            {
                // This boundary string is placed before each form-data part built below.
                string invariant = "-----------------------------7db10b11c0824";

                // The builder collects three parts in order: login, password, and the header of
                // the document part.
                StringBuilder sb = new StringBuilder();
                sb.Append(String.Format("{0}\r\nContent-Disposition: form-data; name=\"login\"\r\n\r\n{1}", invariant, "MyLogin"));
                sb.Append(String.Format("\r\n{0}\r\nContent-Disposition: form-data; name=\"password\"\r\n\r\n{1}", invariant, "MyPassword"));
                // The string ends right after the blank line that opens the document part's body;
                // the plan object is passed separately to sendRequest.
                sb.Append(String.Format("\r\n{0}\r\nContent-Disposition: form-data; name=\"document\"; filename=\"{1}\"\r\n\r\n", invariant, SOLRILIAGlobal.oApp.AppParam.OutDir + "\\Plan 17.02.2017.xml"));
                sendRequest(sb.ToString(), data);
            }
            catch(Exception e)
            {
                // Failures in building or sending are logged and shown here, so they do not reach
                // post's own catch.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
        }
        #endregion
    }
}
