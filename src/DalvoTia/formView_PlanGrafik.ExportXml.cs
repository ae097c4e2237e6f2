/*
 * Builds a yearly procurement schedule as a zfcs_tenderPlan2017Type object tree, writes it as XML
 * to the application's output folder, then passes a report file name to Print_Reports for
 * printing. ExportXml takes the year from the focused tree node, or from the focused grid row when
 * the node is "Все". It opens one XPO session and reads the organization's schedule positions,
 * plan records and special-purchase finance rows for that year; years of 2016 or earlier produce
 * no XML. Missing required data shows a message and returns before the file is written. ExportXml
 * sets the shared name_file field before calling Print_Reports, which reads the year again from
 * the same tree and grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using DalvoTia;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using System.Drawing.Printing;
using System.Web.Services.Protocols;
using System.Web;
using System.Reflection.Emit;

namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Gathers data, checks it and builds the whole document in memory before anything is
        /// written to disk. Any early return therefore leaves no XML file and skips printing. An
        /// exception, such as a non-numeric year or a too-short IKZ, ends in the catch block at the
        /// bottom.
        /// </summary>
        private void ExportXml()
        {
            try
            {
                // Stays false in this method, so the ExportIzmXml call near the end does not run
                // from here.
                bool IsExportIzmXml = false;
                TreeListNode node = null;
                string fin_god = "";

                // Column 0 of the focused tree node holds either a year string or "Все". With no
                // focused node, fin_god stays empty, and the Convert.ToInt32 call below then
                // throws FormatException, which the catch block reports.
                node = treeList1.FocusedNode;
                if (node != null)
                    fin_god = (string)node.GetValue(0); 
                
                // One session serves every query, the lookups by key and the new set_confirmDate
                // record. It is disconnected before the using block disposes it.
                using (Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                // Every query below is filtered by this organization, so the export only covers
                // data belonging to the session's organization.
                set_Org ORG = SOLRILIAGlobal.oXpo.GetOrgBySession(sess);

                // "Все" means the tree shows all years. The year is then read from the record
                // behind the focused grid row.
                if (fin_god == "Все")
                {
                    // A negative handle means no data row is focused (for example a group row or
                    // nothing at all). The user is asked to pick a year instead.
                    int FocusedRowHandle = gridView1.FocusedRowHandle;
                    if (FocusedRowHandle >= 0)
                    {
                        // The grid's "Oid" cell is cast straight to int and used as the key of the
                        // set_PlanGrafikZak record.
                        set_PlanGrafikZak p = sess.GetObjectByKey<set_PlanGrafikZak>((int)gridView1.GetRowCellValue(FocusedRowHandle, "Oid"));
                        fin_god = p.fin_god;
                    }
                    else
                    {
                        XtraMessageBox.Show("Выберите год.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Only years after 2016 are exported. For earlier years the whole block is
                // skipped, but the success message at the end is still shown.
                if (Convert.ToInt32(fin_god) > 2016)
                {
                    // Schedule positions and plan records are matched on fin_god as a string. The
                    // finance rows on the next lines are matched on an integer year.
                    XPCollection<set_PlanGrafikZak> selRows = new XPCollection<set_PlanGrafikZak>(sess, CriteriaOperator.Parse("org==? and fin_god==?", ORG, fin_god));
                    XPCollection<set_PlanZak> PlanZaks = new XPCollection<set_PlanZak>(sess, CriteriaOperator.Parse("org==? and fin_god==?", ORG, fin_god));
                    XPCollection<set_FinancesPG> SpecialPG = new XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("org==? and year==?", ORG, Convert.ToInt32(fin_god)));

                    DateTime DateConf = DateTime.MinValue;

                    // The document version is the highest num_izm across both positions and
                    // finance rows. For example, positions with 0, 1 and 2 plus a finance row with
                    // 3 give version 3.
                    int MaxIzmPG = 0;
                    foreach (set_PlanGrafikZak pg in selRows)
                        if (pg.num_izm > MaxIzmPG) MaxIzmPG = pg.num_izm;

                    foreach (set_FinancesPG pg_s in SpecialPG)
                        if (pg_s.num_izm > MaxIzmPG) MaxIzmPG = pg_s.num_izm;

                    // The name only carries today's date in the current culture's short format. A
                    // second export on the same day writes to the same path, and StreamWriter
                    // overwrites it.
                    string fName = SOLRILIAGlobal.oApp.AppParam.OutDir + "\\Plan-Grafik " + DateTime.Now.ToShortDateString() + ".xml";

                    zfcs_tenderPlan2017Type PlanGrafik = new zfcs_tenderPlan2017Type();

                    PlanGrafik.versionNumber = MaxIzmPG;

                    //Заполняем общую информацию
                    PlanGrafik.commonInfo = new zfcs_tenderPlan2017CommonInfoType();
                    PlanGrafik.commonInfo.@base = zfcs_tenderPlan2017BasementEnum.PPF1043;
                    // Takes the first set_PlanZak found for the organization and year. The code
                    // assumes at least one such record exists.
                    PlanGrafik.commonInfo.purchasePlanNumber = PlanZaks[0].num_site;
                    PlanGrafik.commonInfo.year = Convert.ToInt32(fin_god);

                    //Дата конфирма
                    set_confirmDate cDate = sess.FindObject<set_confirmDate>(CriteriaOperator.Parse("type_doc==? and year==? and org==?", "План-график", fin_god, ORG));
                    // A saved confirmation date for this organization, year and "План-график" type
                    // is reused. If there is none, a dialog asks for the date.
                    if (cDate == null)
                    {
                        // The dialog's _date stays DateTime.MinValue when no date was chosen. In
                        // that case DateConf (also MinValue) goes into the document and nothing is
                        // saved.
                        formSelect_Year frm = new formSelect_Year(4);
                        frm.ShowDialog();
                        DateTime GrafikDate = frm._date;
                        if (GrafikDate != DateTime.MinValue)
                        {
                            // Only the date part is stored in the new record, and the record
                            // remembers the session's user. The save is requested before the
                            // contact checks below, so a later abort does not cancel that call.
                            PlanGrafik.commonInfo.confirmDate = GrafikDate;
                            set_confirmDate dt = new set_confirmDate(sess)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                date = GrafikDate.Date,
                                dateCreate = DateTime.Now,
                                org = ORG,
                                type_doc = "План-график",
                                year = fin_god,
                                user = SOLRILIAGlobal.oXpo.GetUserBySession(sess)
                            };
                            dt.Save();
                        }
                        else
                            PlanGrafik.commonInfo.confirmDate = DateConf;
                    }
                    else
                        PlanGrafik.commonInfo.confirmDate = new DateTime(cDate.date.Year,
                            cDate.date.Month, cDate.date.Day);

                    PlanGrafik.commonInfo.customerInfo = new zfcs_tenderPlan2017CommonInfoTypeCustomerInfo();
                    // The organization's SPZ value serves as both the customer and the owner
                    // registration number, with the owner role fixed to CU.
                    PlanGrafik.commonInfo.customerInfo.regNum = ORG.SPZ;

                    PlanGrafik.commonInfo.ownerInfo = new zfcs_tenderPlan2017CommonInfoTypeOwnerInfo();
                    PlanGrafik.commonInfo.ownerInfo.regNum = ORG.SPZ;
                    PlanGrafik.commonInfo.ownerInfo.ownerRole = zfcs_purchasePlanVersionOwnerRoleType.CU;

                    // First and last names of the executor are required; the middle name is added
                    // only when it is not empty. This check runs after the confirmation-date
                    // dialog, so the user may already have answered it before being stopped here.
                    if (ORG.IspolI != "" && ORG.IspolF != "")
                    {
                        PlanGrafik.commonInfo.responsibleContactInfo = new zfcs_tenderPlan2017CommonInfoTypeResponsibleContactInfo();
                        PlanGrafik.commonInfo.responsibleContactInfo.firstName = ORG.IspolI;
                        PlanGrafik.commonInfo.responsibleContactInfo.lastName = ORG.IspolF;
                        if (ORG.IspolO != string.Empty)
                            PlanGrafik.commonInfo.responsibleContactInfo.middleName = ORG.IspolO;
                    }
                    else
                    {
                        XtraMessageBox.Show("Заполните ФИО исполнителя в дополнительных настройках организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Last name, first name and position of the approver are all required. The
                    // middle name is optional, as with the executor.
                    if (ORG.UtvF != "" && ORG.UtvI != "" && ORG.UtvDolg != "")
                    {
                        PlanGrafik.commonInfo.confirmContactInfo = new zfcs_tenderPlan2017CommonInfoTypeConfirmContactInfo();
                        PlanGrafik.commonInfo.confirmContactInfo.lastName = ORG.UtvF;
                        PlanGrafik.commonInfo.confirmContactInfo.firstName = ORG.UtvI;
                        if (ORG.UtvO != string.Empty)
                            PlanGrafik.commonInfo.confirmContactInfo.middleName = ORG.UtvO;
                        PlanGrafik.commonInfo.confirmContactInfo.position = ORG.UtvDolg;
                    }
                    else
                    {
                        XtraMessageBox.Show("Заполните \"Сведения о лице, утверждающем план закупок (плана-график закупок)\" в дополнительных настройках организации.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A month name's index in this list is its month number: "Январь" gives 1 and
                    // "Декабрь" gives 12. An empty string gives 0, and a name not in the list
                    // gives -1.
                    List<string> dates = new List<string> { "", "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь", "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь", "Декабрь" };

                    if (selRows.Count > 0)
                    {
                        // The positions array gets one element per schedule row, and j fills it in
                        // query order. An abort partway through discards the partly filled
                        // document.
                        PlanGrafik.positions = new zfcs_tenderPlan2017PositionType[selRows.Count];
                        int j = 0;
                        foreach (set_PlanGrafikZak pg in selRows)
                        {
                            PlanGrafik.positions[j] = new zfcs_tenderPlan2017PositionType();

                            //Общая информация
                            PlanGrafik.positions[j].commonInfo = new zfcs_tenderPlan2017PositionTypeCommonInfo();
                            // The Oid of the purchase code record is used as the external number
                            // here and again in purchasePlanPositionInfo.
                            PlanGrafik.positions[j].commonInfo.extNumber = pg.zakupka.code.Oid.ToString();

                            //Информация из плана закупок
                            PlanGrafik.positions[j].commonInfo.purchasePlanPositionInfo = new zfcs_tenderPlan2017PurchasePlanPositionRefType();

                            // The 36-character IKZ keeps characters 0–25 and 29–35, and the three
                            // characters at 26–28 are replaced by "000". A shorter IKZ makes
                            // Substring throw, and the catch block reports it.
                            PlanGrafik.positions[j].commonInfo.purchasePlanPositionInfo.purchasePlanIKZ = pg.zakupka.code.ikz.Substring(0, 26) + "000" + pg.zakupka.code.ikz.Substring(29, 7);

                            PlanGrafik.positions[j].commonInfo.purchasePlanPositionInfo.extNumber = pg.zakupka.code.Oid.ToString();

                            //Информация из гос закупки
                            PlanGrafik.positions[j].commonInfo.IKZInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoIKZInfo();
                            // The purchase number comes from the code record's numberPG, not from
                            // its Oid.
                            PlanGrafik.positions[j].commonInfo.IKZInfo.purchaseNumber = pg.zakupka.code.numberPG;

                            PlanGrafik.positions[j].commonInfo.positionInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfo();
                            PlanGrafik.positions[j].commonInfo.positionInfo.purchaseObjectName = pg.zakupka.name;

                            PlanGrafik.positions[j].commonInfo.positionInfo.placingNotificationTerm = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoPlacingNotificationTerm();
                            // The year fields are strings on the record and are converted here. A
                            // non-numeric year throws FormatException.
                            PlanGrafik.positions[j].commonInfo.positionInfo.placingNotificationTerm.year = Convert.ToInt32(pg.srok_nach_zak_god);
                            // The month name is turned into a number through the dates list. For
                            // example, "Март" becomes 3.
                            PlanGrafik.positions[j].commonInfo.positionInfo.placingNotificationTerm.month = Convert.ToSByte(dates.IndexOf(pg.srok_nach_zak_mes));

                            PlanGrafik.positions[j].commonInfo.positionInfo.endContratProcedureTerm = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoEndContratProcedureTerm();
                            PlanGrafik.positions[j].commonInfo.positionInfo.endContratProcedureTerm.year = Convert.ToInt32(pg.srok_isp_kont_god);
                            PlanGrafik.positions[j].commonInfo.positionInfo.endContratProcedureTerm.month = Convert.ToSByte(dates.IndexOf(pg.srok_isp_kont_mes));

                            //Способ определения поставщика
                            PlanGrafik.positions[j].commonInfo.placingWayInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoPlacingWayInfo();
                            PlanGrafik.positions[j].commonInfo.placingWayInfo.placingWay = new zfcs_placingWayType();
                            // The supplier selection method is taken from the code of the
                            // purchase's type record.
                            PlanGrafik.positions[j].commonInfo.placingWayInfo.placingWay.code = pg.zakupka.type.code;

                            //Сведения о планируемых платежах
                            PlanGrafik.positions[j].commonInfo.financeInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfo();
                            PlanGrafik.positions[j].commonInfo.financeInfo.planPayments = new zfcs_tenderPlan2017PositionTypeCommonInfoFinanceInfoPlanPayments();
                            // Planned payments go out as text in four parts: the current year, the
                            // next two years and the later years.
                            PlanGrafik.positions[j].commonInfo.financeInfo.planPayments.currentYear = pg.pl_fin_god.ToString();
                            PlanGrafik.positions[j].commonInfo.financeInfo.planPayments.firstYear = pg.pl_1god.ToString();
                            PlanGrafik.positions[j].commonInfo.financeInfo.planPayments.secondYear = pg.pl_2god.ToString();
                            PlanGrafik.positions[j].commonInfo.financeInfo.planPayments.subsecYears = pg.pl_posled.ToString();

                            //Максильная стоимость
                            PlanGrafik.positions[j].commonInfo.financeInfo.contractPriceFeatures = pg.max_price.ToString();

                            //Сведения о проведении общественных обсуждений
                            if (pg.sved_ob_obs != string.Empty)
                            {
                                // The public discussion block is written only when there is
                                // discussion text.
                                PlanGrafik.positions[j].commonInfo.publicDiscussionInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoPublicDiscussionInfo();
                                PlanGrafik.positions[j].commonInfo.publicDiscussionInfo.publicDiscussionText = pg.sved_ob_obs;
                            }

                            // Every position starts as unchanged (N). Only the check below can
                            // mark it as changed.
                            PlanGrafik.positions[j].commonInfo.positionModificationStatus = zfcs_tenderPlan2017PositionModificationStatusEnum.N;

                            // A position counts as changed only when its num_izm equals the
                            // document version and that version is not 0. With version 3, a
                            // position at 2 stays N.
                            if (pg.num_izm == MaxIzmPG && MaxIzmPG != 0)
                            {
                                // A changed position needs a change reason from the reference
                                // table; its code and the free-text justification are copied.
                                // Without a reason, the export stops and names the purchase
                                // number.
                                if (pg.obosnovanie_spr != null)
                                {
                                    PlanGrafik.positions[j].commonInfo.positionModificationStatus = zfcs_tenderPlan2017PositionModificationStatusEnum.E;
                                    PlanGrafik.positions[j].commonInfo.positionModification = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionModification();
                                    PlanGrafik.positions[j].commonInfo.positionModification.description = pg.obosnovanie_izm;
                                    PlanGrafik.positions[j].commonInfo.positionModification.changeReason = new zfcs_tenderPlan2017PositionChangeReasonRef();
                                    PlanGrafik.positions[j].commonInfo.positionModification.changeReason.code = pg.obosnovanie_spr.code;
                                }
                                else
                                {
                                    XtraMessageBox.Show("Не указано обоснование внесения изменений к закупке № "
                                        + pg.zakupka.code.number_zak + ".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                            }
                            else
                                PlanGrafik.positions[j].commonInfo.positionModificationStatus = zfcs_tenderPlan2017PositionModificationStatusEnum.N;

                            //Информация об объекте закупки
                            zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct[] prod = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct[pg.zakupka.Objects.Count];

                            bool isQU = false, isdiffOKEI = false;
                            string okei = "";

                            int pr = 0;
                            foreach (set_ObjZakupka o in pg.zakupka.Objects)
                            {
                                // Each object of the purchase becomes one product with its OKPD2
                                // code and minimum requirements text. prod was sized to the object
                                // count, so pr never exceeds it.
                                prod[pr] = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct();
                                prod[pr].OKPD2 = new zfcs_OKPD2Ref();
                                prod[pr].OKPD2.code = o.okpd2.Kod;
                                prod[pr].funcCharacteristics = o.minTreb;

                                // When the quantity cannot be set, Items holds one element
                                // carrying only the unit price. Otherwise Items holds two
                                // elements: the OKEI unit reference, then the yearly quantities.
                                if (o.quantityUndefined)
                                {
                                    if (!isQU)
                                        isQU = true;
                                    prod[pr].Items = new Object[1];
                                    prod[pr].Items[0] = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined();
                                    ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProductQuantityUndefined)prod[pr].Items[0]).price = o.price.ToString();
                                }
                                else
                                {
                                    if (okei == "") okei = o.obj.okei.Kod;
                                    if (okei != o.obj.okei.Kod) isdiffOKEI = true;
                                    prod[pr].Items = new Object[2];
                                    prod[pr].Items[0] = new zfcs_OKEIRef();
                                    ((zfcs_OKEIRef)prod[pr].Items[0]).code = o.obj.okei.Kod;
                                    // The yearly quantities start at zero, so an object with no
                                    // matching quantity row is exported with zeros.
                                    prod[pr].Items[1] = new zfcs_tenderPlan2017NumberType();
                                    ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).currentYear = Convert.ToDecimal(0);
                                    ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).firstYear = Convert.ToDecimal(0);
                                    ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).secondYear = Convert.ToDecimal(0);
                                    ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).subsecYears = Convert.ToDecimal(0);

                                    // The first set_ObjectsInfoPG whose id_obj equals the object's
                                    // Oid supplies the current-year, next two years and
                                    // later-years quantities. The loop stops at that first match.
                                    foreach (set_ObjectsInfoPG objinfo in pg.Objects)
                                    {
                                        if (o.Oid == objinfo.id_obj)
                                        {
                                            ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).currentYear = Convert.ToDecimal(objinfo.kol_fin);
                                            ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).firstYear = Convert.ToDecimal(objinfo.kol_1);
                                            ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).secondYear = Convert.ToDecimal(objinfo.kol_2);
                                            ((zfcs_tenderPlan2017NumberType)prod[pr].Items[1]).subsecYears = Convert.ToDecimal(objinfo.kol_posled);
                                            break;
                                        }
                                    }
                                }
                                pr++;
                            }

                            // A new purchase-object block with one slot is created. The block
                            // below puts a ProductsSpecification holding the whole product array
                            // into that slot.
                            PlanGrafik.positions[j].Item = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfo { Items = new Object[1] };

                            if ((PlanGrafik.positions[j].Item.GetType() == typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo)))
                            {
                                ((zfcs_tenderPlan2017PositionTypeKTRUInfo)PlanGrafik.positions[j].Item).Items[0] = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification[prod.Length];
                                ((zfcs_tenderPlan2017PositionTypeKTRUInfo)PlanGrafik.positions[j].Item).Items[0] = prod;
                            }
                            else
                            {
                                ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)PlanGrafik.positions[j].Item).Items[0] = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification[prod.Length];
                                ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)PlanGrafik.positions[j].Item).Items[0] = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification { product = prod };
                            }
                            // The purchase conditions block is always created. Application
                            // security, contract security and advance each appear only when their
                            // amount is non-zero.
                            PlanGrafik.positions[j].purchaseConditions = new zfcs_tenderPlan2017PositionTypePurchaseConditions();
                            if (pg.razm_obes_zayavki != 0)
                            {
                                PlanGrafik.positions[j].purchaseConditions.purchaseFinCondition = new zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseFinCondition();
                                PlanGrafik.positions[j].purchaseConditions.purchaseFinCondition.amount = pg.razm_obes_zayavki.ToString();
                            }
                            if (pg.razm_obes_kont != 0)
                            {
                                PlanGrafik.positions[j].purchaseConditions.contractFinCondition = new zfcs_tenderPlan2017PositionTypePurchaseConditionsContractFinCondition();
                                PlanGrafik.positions[j].purchaseConditions.contractFinCondition.amount = pg.razm_obes_kont.ToString();
                            }
                            if (pg.avans != 0)
                            {
                                PlanGrafik.positions[j].purchaseConditions.advanceFinCondition = new zfcs_tenderPlan2017PositionTypePurchaseConditionsAdvanceFinCondition();
                                PlanGrafik.positions[j].purchaseConditions.advanceFinCondition.amount = pg.avans.ToString();
                            }

                            //календарный график заупок товаров, работ, услуг

                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph = new zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraph();

                            // Periodicity is written only when the position has a period record.
                            // If nothing is set, the purchase graph stays empty apart from the
                            // planned-period text.
                            if (pg.period != null)
                            {
                                PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity = new zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraphPeriodicity();

                                if (pg.period.id_site != "" && pg.period.id_site != null)
                                {
                                    // D is the fallback, so an id_site code not listed in the
                                    // switch still exports as D.
                                    PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.D;

                                    // The one-letter site code maps straight onto the enum value
                                    // of the same letter.
                                    switch (pg.period.id_site)
                                    {
                                        case "D":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.D;
                                            break;
                                        case "W":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.W;
                                            break;
                                        case "B":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.B;
                                            break;
                                        case "M":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.M;
                                            break;
                                        case "Q":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.Q;
                                            break;
                                        case "S":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.S;
                                            break;
                                        case "Y":
                                            PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = zfcs_tenderPlan2017PeriodicityTypeEnum.Y;
                                            break;
                                    }
                                }
                                else
                                    PlanGrafik.positions[j].purchaseConditions.purchaseGraph.periodicity.Item = pg.period.name;
                            }

                            // The planned-period text is copied whenever it is not an empty
                            // string.
                            if (pg.sroki != "")
                                PlanGrafik.positions[j].purchaseConditions.purchaseGraph.plannedPeriod = pg.sroki;

                            //Сведения преимуществах и требованиях к участникам
                            if (pg.preferenses != null && pg.preferenses != "")
                            {
                                // preferenses holds set_Preferenses keys separated by semicolons,
                                // and empty pieces are dropped. For example, "1;9;" gives two
                                // entries. An entry that is not a number makes Convert.ToInt32
                                // throw.
                                string[] pref = pg.preferenses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                PlanGrafik.positions[j].purchaseConditions.preferensesRequirements = new zfcs_tenderPlan2017PrefsReqsType[pref.Length];
                                // The pr counter is reused here because the product loop above has
                                // already finished with it.
                                pr = 0;
                                foreach (string p in pref)
                                {
                                    set_Preferenses pp = null;
                                    pp = sess.GetObjectByKey<set_Preferenses>(Convert.ToInt32(p));

                                    PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr] = new zfcs_tenderPlan2017PrefsReqsType();
                                    // The entry's short name comes from the preference's code.
                                    PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr].shortName = pp.code;

                                    // The preference keys 1, 2 and 10 carry a non-zero percentage
                                    // from the schedule row, and key 9 carries the extra
                                    // requirements text. Other keys, or zero or empty values,
                                    // leave Item unset.
                                    if (pp.Oid == 1 && pg.proc_uis != 0)
                                        PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr].Item = pg.proc_uis.ToString();
                                    if (pp.Oid == 2 && pg.proc_invalid != 0)
                                        PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr].Item = pg.proc_invalid.ToString();
                                    if (pp.Oid == 10 && pg.proc_155 != 0)
                                        PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr].Item = pg.proc_155.ToString();
                                    if (pp.Oid == 9 && pg.dop_treb != "")
                                        PlanGrafik.positions[j].purchaseConditions.preferensesRequirements[pr].Item = pg.dop_treb;

                                    pr++;
                                }
                            }

                            //Банковское сопровождение
                            if (pg.bank_sopr != "")
                            {
                                // The bank support block is written only when bank_sopr has text.
                                PlanGrafik.positions[j].purchaseConditions.bankSupportInfo = new zfcs_tenderPlan2017PositionTypePurchaseConditionsBankSupportInfo();
                                PlanGrafik.positions[j].purchaseConditions.bankSupportInfo.bankSupportText = pg.bank_sopr;
                            }

                            //Обоснование закупок
                            if (pg.zakupka.obosPG == null)
                            {
                                XtraMessageBox.Show("Не сформировано обоснование закупки № "
                                    + pg.zakupka.code.number_zak + ".", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            PlanGrafik.positions[j].foundations = new zfcs_tenderPlan2017PositionTypeFoundations();

                            // methods lists method numbers separated by semicolons. For example,
                            // "1;3;6" produces three entries: C, then T, then an "other methods"
                            // entry.
                            string[] methods = pg.zakupka.obosPG.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            PlanGrafik.positions[j].foundations.methodsFoundation = new zfcs_tenderPlan2017MethodPriceFoundationType[methods.Length];
                            int m = 0;
                            foreach (string meth in methods)
                            {
                                string MetodN = meth;
                                PlanGrafik.positions[j].foundations.methodsFoundation[m] = new zfcs_tenderPlan2017MethodPriceFoundationType();

                                // For methods other than "6", the enum defaults to C and the
                                // shared price justification text is attached. The switch then
                                // maps 1–5 to C, R, T, D and E, and unknown numbers stay C.
                                if (MetodN != "6")
                                {
                                    PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.C;
                                    PlanGrafik.positions[j].foundations.methodsFoundation[m].methodPriceFoundationText = pg.zakupka.obosPG.obosCena;

                                    switch (MetodN)
                                    {
                                        case "1":
                                            PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.C;
                                            break;
                                        case "2":
                                            PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.R;
                                            break;
                                        case "3":
                                            PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.T;
                                            break;
                                        case "4":
                                            PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.D;
                                            break;
                                        case "5":
                                            PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.E;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Method "6" is stored as an object in place of an enum value.
                                    // It carries the obosInoe text and the fixed name "Иные
                                    // методы".
                                    PlanGrafik.positions[j].foundations.methodsFoundation[m].Item = new zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22();
                                    ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)PlanGrafik.positions[j].foundations.methodsFoundation[m].Item).
                                        inabilityFoundationText = pg.zakupka.obosPG.obosInoe;

                                    ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)PlanGrafik.positions[j].foundations.methodsFoundation[m].Item).
                                        name = "Иные методы";
                                }

                                m++;
                            }

                            // The supplier-selection justification text is always copied from the
                            // justification record.
                            PlanGrafik.positions[j].foundations.placingWayFoundationText = pg.zakupka.obosPG.obosPost;

                            // A requirements justification is added only when obosTreb has text.
                            // It has the fixed short name "IDT44" and the row's extra requirements
                            // in addInfo.
                            if (pg.zakupka.obosPG.obosTreb != "")
                            {
                                PlanGrafik.positions[j].foundations.requirementsFoundation = new zfcs_tenderPlan2017PrefsReqsFoundationType[1];
                                PlanGrafik.positions[j].foundations.requirementsFoundation[0] = new zfcs_tenderPlan2017PrefsReqsFoundationType();
                                PlanGrafik.positions[j].foundations.requirementsFoundation[0].shortName = "IDT44";
                                PlanGrafik.positions[j].foundations.requirementsFoundation[0].addInfo = pg.dop_treb;
                                PlanGrafik.positions[j].foundations.requirementsFoundation[0].requirementFoundationText = pg.zakupka.obosPG.obosTreb;
                            }

                            // j moves to the next slot only after the position has been fully
                            // built.
                            j++;
                        }
                    }

                    // Special purchases are grouped by type. Each type's Oid is collected once, in
                    // the order the finance rows first show it, and each type gets one entry in
                    // the document.
                    if (SpecialPG.Count > 0)
                    {
                        List<int> spType = new List<int>();

                        foreach (set_FinancesPG s in SpecialPG)
                            if (spType.IndexOf(s.type.Oid) < 0)
                                spType.Add(s.type.Oid);

                        PlanGrafik.specialPurchases = new zfcs_tenderPlan2017SpecialPurchaseType[spType.Count];

                        for (int k = 0; k < spType.Count; k++)
                        {
                            // The type's record is loaded by the collected Oid and is used both as
                            // a query parameter and for the code.
                            set_SpecialZak sp = sess.GetObjectByKey<set_SpecialZak>(spType[k]);

                            // Each type needs a justification record with no purchase that matches
                            // the year, organization and type and has a non-empty str_finPG.
                            // Without one, the export stops and names the type.
                            set_ObosPG obosP = sess.FindObject<set_ObosPG>(CriteriaOperator
                                .Parse("IsNullOrEmpty(zakupka) and year==? and org==? and !IsNullOrEmpty(str_finPG) and type_finPG==?",
                                Convert.ToInt32(fin_god), ORG, sp), false);

                            if (obosP == null)
                            {
                                XtraMessageBox.Show("Не сформировано обоснование закупки для " + sp.name + ".",
                                    "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            PlanGrafik.specialPurchases[k] = new zfcs_tenderPlan2017SpecialPurchaseType();
                            PlanGrafik.specialPurchases[k].type = new zfcs_purchasePlanSpecialPurchaseRef();
                            PlanGrafik.specialPurchases[k].type.code = sp.code;

                            // The finance rows are queried again per type, here with a non-null
                            // type required. The purchases array gets one element for each.
                            XPCollection<set_FinancesPG> Specs = new XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("org==? and year==? and !IsNullOrEmpty(type) and type.Oid==?", ORG, Convert.ToInt32(fin_god), sp.Oid));
                            PlanGrafik.specialPurchases[k].purchases = new zfcs_tenderPlan2017SpecialPurchaseTypePurchase[Specs.Count];
                            for (int s = 0;s < Specs.Count;s++)
                            {
                                PlanGrafik.specialPurchases[k].purchases[s] = new zfcs_tenderPlan2017SpecialPurchaseTypePurchase();
                                PlanGrafik.specialPurchases[k].purchases[s].extNumber = Specs[s].Oid.ToString();

                                PlanGrafik.specialPurchases[k].purchases[s].purchasePlanPositionInfo = new zfcs_tenderPlan2017PurchasePlanPositionRefType();
                                // The IKZ is trimmed the same way as for positions: "000" in place
                                // of characters 26–28. The row needs at least 36 characters.
                                PlanGrafik.specialPurchases[k].purchases[s].purchasePlanPositionInfo.purchasePlanIKZ = Specs[s].ikz.Substring(0, 26) + "000" + Specs[s].ikz.Substring(29, 7);

                                PlanGrafik.specialPurchases[k].purchases[s].purchaseNumber = Specs[s].numInPg;
                                // The finance row's amount goes out as text. The KVR code comes
                                // from the kind record under the row's budget classification
                                // (kbk.vid).
                                PlanGrafik.specialPurchases[k].purchases[s].yearFinances = Specs[s].amount.ToString();
                                PlanGrafik.specialPurchases[k].purchases[s].KVRInfo = new zfcs_purchasePlanKVRRefType();
                                PlanGrafik.specialPurchases[k].purchases[s].KVRInfo.Item = new zfcs_KVRRef();
                                ((zfcs_KVRRef)PlanGrafik.specialPurchases[k].purchases[s].KVRInfo.Item).code = Specs[s].kbk.vid.Kod;

                                PlanGrafik.specialPurchases[k].purchases[s].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;

                                // Rows whose num_izm equals the document version are marked E.
                                // There is no non-zero check here, so with version 0, rows at 0
                                // are marked E as well.
                                if (Specs[s].num_izm == MaxIzmPG)
                                    PlanGrafik.specialPurchases[k].purchases[s].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.E;
                                else
                                    PlanGrafik.specialPurchases[k].purchases[s].positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N;

                            }

                            //методы определения

                            string[] methods = obosP.methods.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // Method numbers map to enum values exactly as for positions above,
                            // but the texts come from this type's justification record.
                            PlanGrafik.specialPurchases[k].methodsFoundation = new zfcs_tenderPlan2017MethodPriceFoundationType[methods.Length];
                            int m = 0;
                            foreach (string meth in methods)
                            {
                                string MetodN = meth;
                                PlanGrafik.specialPurchases[k].methodsFoundation[m] = new zfcs_tenderPlan2017MethodPriceFoundationType();

                                if (MetodN != "6")
                                {
                                    PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.C;
                                    PlanGrafik.specialPurchases[k].methodsFoundation[m].methodPriceFoundationText = obosP.obosCena;

                                    switch (MetodN)
                                    {
                                        case "1":
                                            PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.C;
                                            break;
                                        case "2":
                                            PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.R;
                                            break;
                                        case "3":
                                            PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.T;
                                            break;
                                        case "4":
                                            PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.D;
                                            break;
                                        case "5":
                                            PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = zfcs_tenderPlan2017FoundMethodsEnum.E;
                                            break;
                                    }
                                }
                                else
                                {
                                    PlanGrafik.specialPurchases[k].methodsFoundation[m].Item = new zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22();
                                    ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)PlanGrafik.specialPurchases[k].methodsFoundation[m].Item).
                                        inabilityFoundationText = obosP.obosInoe;

                                    ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)PlanGrafik.specialPurchases[k].methodsFoundation[m].Item).
                                        name = "Иные методы";
                                }

                                m++;
                            }

                        }
                    }

                    //------Конец

                    XmlSerializer serializer = new XmlSerializer(typeof(zfcs_tenderPlan2017Type));
                    // The file is written only after every check above has passed. Disposing the
                    // writer flushes and closes it before printing starts.
                    using (StreamWriter writer = new StreamWriter(fName))
                        serializer.Serialize(writer, PlanGrafik);

                    // name_file is the form field read by Print_Reports. It uses the saved
                    // confirmation date if there was one, otherwise the date placed in the
                    // document.
                    name_file = "Plan-grafik zakupok (utv) " + (cDate != null ? cDate.date : PlanGrafik.commonInfo.confirmDate).ToShortDateString() + ".xls";
                    // Passing nulls calls the toolbar handler directly. It reads the year again
                    // from the tree and grid, not from fin_god.
                    Print_Reports(null, null);
                }
                // The session is disconnected explicitly before the using block disposes it.
                sess.Disconnect();
                }
                if (IsExportIzmXml) ExportIzmXml();
                // Reached after the session block finishes normally, including for years of 2016
                // or earlier where no XML was built. Every early return above skips it.
                XtraMessageBox.Show("Файл сформирован.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged at debug level, and only the message is
                // shown to the user.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has the toolbar click signature, so it works both as a bar item handler and when called
        /// directly with nulls. It hands the resolved year and the current name_file to the main
        /// form's Print_PlanGrafik.
        /// </summary>
        public void Print_Reports(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The year comes from column 0 of the focused tree node. With no focused node it
                // is an empty string.
                string god = treeList1.FocusedNode != null ? (string)treeList1.FocusedNode.GetValue(0) : "";
                // For "Все" the year comes from the focused row or year group.
                if (god == "Все")
                    god = gridView1.FocusedRowHandle < 0 ? gridView1.GetGroupRowValue(gridView1.FocusedRowHandle, gridView1.Columns["fin_god"]).ToString()
                        : gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "fin_god").ToString();
                // name_file is whatever was last assigned to the field, by ExportXml or otherwise,
                // so its value depends on what ran before.
                Program._mainForm.Print_PlanGrafik(god, name_file);
            }
            catch (Exception ex)
            {
                // Errors, including a null cell or group value from the grid, are logged and shown
                // in the same way as in ExportXml.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
