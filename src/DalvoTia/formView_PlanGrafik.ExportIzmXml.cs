/*
 * Exports the plan-schedule change records of the current organization for one financial year as
 * XML files in the tenderPlanChange schema, written with XmlSerializer. The year comes from the
 * focused tree node, or from the focused grid row when that node is "Все". The records are then
 * loaded through an XPO session and mapped position by position, and the KBK, OKVED and OKPD
 * variants are chosen by whether the year is before 2016. A file holds at most 200 positions. When
 * more remain, the Oids already written are added to the form's id_pg list, num_file is
 * incremented and the method calls itself to write the next file. Whenever the chain stops, id_pg
 * is emptied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using System.Runtime.InteropServices;
namespace DalvoTia
{
    public partial class formView_PlanGrafik : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each call writes one file and, when splitting, recurses for the next. Every call opens
        /// and disposes its own session and re-reads the year and confirmation date from the form
        /// and database, so the files of one chain share a year only while the focus stays where it
        /// was.
        /// </summary>
        private void ExportIzmXml()
        {
            // Everything thrown in this call ends in the catch below. That includes format errors
            // from the Convert calls on the year, preference keys, month and year texts, and null
            // references such as a missing zakupka.code. The catch logs the error and resets
            // id_pg.
            try
            {
                // Set only when more than 200 not-yet-exported records remain. It is read after
                // the session is closed, to decide whether to recurse.
                bool SplitFile = false;
                DevExpress.XtraTreeList.Nodes.TreeListNode ChildNode = null;
                string finYear = "";
                // Column 0 of the focused node holds the year text. With no focused node, finYear
                // stays empty and the query below filters by an empty year.
                ChildNode = treeList1.FocusedNode;
                if (ChildNode != null) finYear = (string)ChildNode.GetValue(0);

                using (Session Session1 = BVVGlobal.oXpo.Get_Session("", false))
                {
                    set_Org Org = BVVGlobal.oXpo.GetOrgBySession(Session1);
                    // The "Все" node covers all years, so the year is taken from the record in the
                    // focused grid row instead.
                    if (finYear == "Все")
                    {
                        int rowSelect = gridView1.FocusedRowHandle;

                        // A negative row handle means no data row is focused, which is treated as
                        // no year chosen.
                        if (rowSelect >= 0)
                        {
                            // The key is read from the grid's "Oid" column. If no object matches,
                            // reading fin_god throws and the catch handles it.
                            set_PlanGrafikZak zak = Session1.GetObjectByKey<set_PlanGrafikZak>(gridView1.GetRowCellValue(rowSelect, "Oid"));
                            finYear = zak.fin_god;
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Выберите год.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            // Clearing id_pg here means a chain stopped at this point does not
                            // make the next export skip records.
                            id_pg = new List<int>();
                            return;
                        }
                    }
                    // Loads every change record of this organization and year. The two ?
                    // placeholders are filled in order with Org and finYear. Both loops below
                    // iterate this same collection.
                    XPCollection<set_PlanGrafikZak> PlanGraf = new XPCollection<set_PlanGrafikZak>(Session1, DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and fin_god==?", Org, finYear));

                    // Latest record date and highest change number over all records of the year,
                    // not just those in this file. For dates 10 Feb and 3 Mar and num_izm 1, 4, 2,
                    // the results are 3 Mar and 4. With no records they stay DateTime.MinValue and
                    // 0.
                    DateTime enableDateTime = DateTime.MinValue;
                    int enableNumIzm = 0;
                    foreach (set_PlanGrafikZak pg in PlanGraf)
                    {
                        if (pg.date > enableDateTime)
                            enableDateTime = pg.date;
                        if (pg.num_izm > enableNumIzm)
                            enableNumIzm = pg.num_izm;
                    }

                    #region Экспорт в схему 4.0
                    //Сохраняем в файл
                    string FILENAME = BVVGlobal.oApp.AppParam.OutDir + "\\Plan-Grafik (izm) " + DateTime.Now.ToShortDateString();
                    // The name is the output directory, the current culture's short date and
                    // num_file in brackets, e.g. num_file 3 gives "... (3).xml". A second export
                    // on the same day with the same num_file reuses the name, and StreamWriter
                    // then overwrites that file.
                    FILENAME += " (" + num_file.ToString() + ").xml";

                    // Root object that is filled in below and serialized at the end of the session
                    // block.
                    tenderPlanChange planGrafik = new tenderPlanChange();
                    //зафиксированная информация по плану-графику;
                    planGrafik.data = new zfcs_tenderPlanChangeType();
                    //заголовок плана-графика;
                    planGrafik.data.description = "Изменения к плану-графику на " + finYear + " год";

                    // Confirmation dates are stored per organization, year and document type
                    // "план-график". FindObject returns null when none is stored.
                    set_confirmDate confDate = Session1.FindObject<set_confirmDate>(CriteriaOperator.Parse(
                        "type_doc==? and year==? and org==?", "план-график", finYear, Org));
                    // With no stored date, the user is asked. A chosen date goes into the file and
                    // is stored. If the dialog is left without a date, nothing is stored, this
                    // file uses the latest record date, and the dialog appears again on the next
                    // call, including the next file of a chain.
                    if (confDate == null)
                    {
                        formSelect_Year frSel = new formSelect_Year(4);
                        frSel.ShowDialog();
                        // The code treats DateTime.MinValue as the dialog returning no date.
                        DateTime dateConfirm = frSel._date;
                        if (dateConfirm != DateTime.MinValue)
                        {
                            //дата закрепления плана-графика
                            planGrafik.data.confirmDate = dateConfirm;

                            // The new confirmation record gets a fresh GUID text, the creation
                            // time and the current session user.
                            set_confirmDate confDat = new set_confirmDate(Session1)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                date = dateConfirm,
                                dateCreate = DateTime.Now,
                                org = Org,
                                type_doc = "план-график",
                                year = finYear,
                                user = BVVGlobal.oXpo.GetUserBySession(Session1)
                            };
                            // Saving it through Session1 lets the lookup above find it on later
                            // calls, so the same year is not asked for twice.
                            confDat.Save();
                        }
                        else
                            //дата закрепления плана-графика
                            planGrafik.data.confirmDate = enableDateTime;
                    }
                    else
                        //дата закрепления плана-графика
                        planGrafik.data.confirmDate = confDate.date;
                    //версия плана-графика
                    planGrafik.data.versionNumber = enableNumIzm;

                    // All three parts of the executor's name must be non-empty, or the export
                    // stops with a warning and no file is written. Phone, fax and e-mail are
                    // optional and are written only when non-empty.
                    if (Org.IspolI != "" && Org.IspolF != "" && Org.IspolO != "")
                    {
                        //информация об ответственном исполнителе
                        planGrafik.data.responsibleContactInfo = new zfcs_userTenderPlanType();
                        //имя
                        planGrafik.data.responsibleContactInfo.firstName = Org.IspolI;
                        //фамилия
                        planGrafik.data.responsibleContactInfo.lastName = Org.IspolF;
                        //отчество
                        planGrafik.data.responsibleContactInfo.middleName = Org.IspolO;
                        if (Org.IspolTel != "")
                            //телефон
                            planGrafik.data.responsibleContactInfo.phone = Org.IspolTel;
                        if (Org.IspolFax != "")
                            //факс
                            planGrafik.data.responsibleContactInfo.fax = Org.IspolFax;
                        if (Org.IspolMail != "")
                            //электронная почта
                            planGrafik.data.responsibleContactInfo.email = Org.IspolMail;
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Заполните ФИО исполнителя в дополнительных настройках организации.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        // Resetting id_pg keeps a chain that stops here from leaving records
                        // marked as exported.
                        id_pg = new List<int>();
                        return;
                    }
                    //список закупок
                    planGrafik.data.providedPurchases = new zfcs_tenderPlanChangeTypeProvidedPurchases();
                    // The array holds the records not yet exported, capped at 200. For 450
                    // records: the first call gets 200 slots, the second 450−200=250 gives 200
                    // again, and the third 450−400=50 gives 50. With exactly 200 remaining, one
                    // file of 200 is written without splitting.
                    if (PlanGraf.Count - id_pg.Count > 200)
                        //позиции плана-графика
                        planGrafik.data.providedPurchases.positions = new zfcs_tenderPlanPositionType[200];
                    else
                        //позиции плана-графика
                        planGrafik.data.providedPurchases.positions = new zfcs_tenderPlanPositionType[PlanGraf.Count - id_pg.Count];

                    // The same test as above, so exactly 200 remaining records do not start a
                    // split.
                    if (PlanGraf.Count - id_pg.Count > 200)
                        SplitFile = true;
                    // i is the next free slot in positions and counts the positions written in
                    // this file.
                    int i = 0;
                    #region пробег по записям плана-графика
                    // Walks all records in collection order. Records already in id_pg are skipped
                    // by the test below, but they still take part in the plan-number search.
                    foreach (set_PlanGrafikZak pg in PlanGraf)
                    {
                        // Plan number and id come from the first record in collection order with a
                        // non-empty num_site. Exported records are included in this search, so
                        // each file of a chain gets the same value while the order stays the same.
                        if ((planGrafik.data.planNumber == null || planGrafik.data.planNumber == "") && pg.num_site != string.Empty)
                        {
                            planGrafik.data.planNumber = pg.num_site;
                            planGrafik.data.id = pg.id_site;
                        }
                        // Skips records written by earlier calls of the chain. Once every slot is
                        // filled, the remaining records are left for the next call.
                        if (id_pg.IndexOf(pg.Oid) < 0 && i < planGrafik.data.providedPurchases.positions.Length)
                        {
                            // Oids are only recorded while splitting. The last file needs no
                            // record, because id_pg is cleared after it.
                            if (SplitFile)
                                id_pg.Add(pg.Oid);
                            //позиции
                            planGrafik.data.providedPurchases.positions[i] = new zfcs_tenderPlanPositionType();
                            //общая информация по позиции
                            planGrafik.data.providedPurchases.positions[i].commonInfo = new zfcs_tenderPlanPositionTypeCommonInfo();
                            #region общая информация по позиции
                            // The site position number is used when present, otherwise numberPG.
                            // Below, orderNumber passes number_zak through Convert.ToInt32 and
                            // back to text, so "007" would become "7".
                            if (pg.zakupka.code.numberPosSite != null && pg.zakupka.code.numberPosSite != "")
                                //номер позиции
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionNumber = pg.zakupka.code.numberPosSite;
                            else
                                //номер позиции
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionNumber = pg.zakupka.code.numberPG;
                            //идентификатор внешней системы по закупке
                            planGrafik.data.providedPurchases.positions[i].commonInfo.extNumber = pg.zakupka.code.Oid;
                            //порядковый номер закупки
                            planGrafik.data.providedPurchases.positions[i].commonInfo.orderNumber = Convert.ToInt32(pg.zakupka.code.number_zak).ToString();
                            // Years before 2016 use the older KBK types, whose per-year variant
                            // appends the kosgu code. From 2016 the KBK2016 types are used, with a
                            // four-part code. A non-numeric year makes Convert.ToInt32 throw, and
                            // the catch handles it.
                            if (Convert.ToInt32(finYear) < 2016)
                            {
                                // Any non-zero amount for the following years picks the per-year
                                // variant. It has three entries: finYear with pl_fin_god,
                                // finYear+1 with pl_1god and finYear+2 with pl_2god. pl_posled
                                // only selects this variant and is not written. For "2015" with
                                // pl_1god 100, the years are 2015, 2016 and 2017. Otherwise a
                                // single amount pl_fin_god is written.
                                if (pg.pl_1god != 0 || pg.pl_2god != 0 || pg.pl_posled != 0)
                                {
                                    //КБК
                                    planGrafik.data.providedPurchases.positions[i].commonInfo.Item = new zfcs_PositionKBKsYearsType();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK = new zfcs_PositionKBKsYearsTypeKBK[1];
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0] = new zfcs_PositionKBKsYearsTypeKBK();
                                    //код КБК
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].code = pg.zakupka.code.grbs.Kod + pg.zakupka.code.razd.Kod + pg.zakupka.code.csr.Kod + pg.zakupka.code.vr.Kod + pg.zakupka.code.kosgu.Kod;
                                    //суммы распределенных КБК закупки по годам
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList = new zfcs_PositionKBKsYearsTypeKBKYearsList[3];
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[0] = new zfcs_PositionKBKsYearsTypeKBKYearsList();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[1] = new zfcs_PositionKBKsYearsTypeKBKYearsList();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[2] = new zfcs_PositionKBKsYearsTypeKBKYearsList();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[0].year = Convert.ToInt32(finYear);
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[0].yearAmount = pg.pl_fin_god.ToString();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[1].year = Convert.ToInt32(finYear) + 1;
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[1].yearAmount = pg.pl_1god.ToString();
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[2].year = Convert.ToInt32(finYear) + 2;
                                    ((zfcs_PositionKBKsYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].yearsList[2].yearAmount = pg.pl_2god.ToString();
                                }
                                else
                                {
                                    //КБК
                                    planGrafik.data.providedPurchases.positions[i].commonInfo.Item = new zfcs_tenderPlanPositionKBKsType();
                                    ((zfcs_tenderPlanPositionKBKsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK = new zfcs_tenderPlanPositionKBKsTypeKBK[1];
                                    ((zfcs_tenderPlanPositionKBKsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0] = new zfcs_tenderPlanPositionKBKsTypeKBK();
                                    //код КБК
                                    ((zfcs_tenderPlanPositionKBKsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].code = pg.zakupka.code.grbs.Kod + pg.zakupka.code.razd.Kod + pg.zakupka.code.csr.Kod + pg.zakupka.code.vr.Kod;
                                    //суммы распределенных КБК закупки
                                    ((zfcs_tenderPlanPositionKBKsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK[0].amount = pg.pl_fin_god.ToString();
                                }
                            }
                            else
                            {
                                // Same choice as above for 2016 and later, using the KBK2016
                                // per-year or single-amount type. Here the code joins grbs, razd,
                                // csr and vr in both variants.
                                if (pg.pl_1god != 0 || pg.pl_2god != 0 || pg.pl_posled != 0)
                                {
                                    //КБК
                                    planGrafik.data.providedPurchases.positions[i].commonInfo.Item = new zfcs_PositionKBK2016sYearsType();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016 = new zfcs_PositionKBK2016sYearsTypeKBK2016[1];
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0] = new zfcs_PositionKBK2016sYearsTypeKBK2016();
                                    //код КБК
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].code = pg.zakupka.code.grbs.Kod + pg.zakupka.code.razd.Kod + pg.zakupka.code.csr.Kod + pg.zakupka.code.vr.Kod;
                                    //суммы распределенных КБК закупки по годам
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList = new zfcs_PositionKBK2016sYearsTypeKBK2016YearsList[3];
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[0] = new zfcs_PositionKBK2016sYearsTypeKBK2016YearsList();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[1] = new zfcs_PositionKBK2016sYearsTypeKBK2016YearsList();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[2] = new zfcs_PositionKBK2016sYearsTypeKBK2016YearsList();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[0].year = Convert.ToInt32(finYear);
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[0].yearAmount = pg.pl_fin_god.ToString();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[1].year = Convert.ToInt32(finYear) + 1;
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[1].yearAmount = pg.pl_1god.ToString();
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[2].year = Convert.ToInt32(finYear) + 2;
                                    ((zfcs_PositionKBK2016sYearsType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].yearsList[2].yearAmount = pg.pl_2god.ToString();
                                }
                                else
                                {
                                    //КБК
                                    planGrafik.data.providedPurchases.positions[i].commonInfo.Item = new zfcs_tenderPlanPositionKBK2016sType();
                                    ((zfcs_tenderPlanPositionKBK2016sType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016 = new zfcs_tenderPlanPositionKBK2016sTypeKBK2016[1];
                                    ((zfcs_tenderPlanPositionKBK2016sType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0] = new zfcs_tenderPlanPositionKBK2016sTypeKBK2016();
                                    //код КБК
                                    ((zfcs_tenderPlanPositionKBK2016sType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].code = pg.zakupka.code.grbs.Kod + pg.zakupka.code.razd.Kod + pg.zakupka.code.csr.Kod + pg.zakupka.code.vr.Kod;
                                    //суммы распределенных КБК закупки
                                    ((zfcs_tenderPlanPositionKBK2016sType)planGrafik.data.providedPurchases.positions[i].commonInfo.Item).KBK2016[0].amount = pg.pl_fin_god.ToString();
                                }
                            }
                            //ОКВЭД
                            planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs = new zfcs_tenderPlanPositionTypeCommonInfoOKVEDs();
                            // One OKVED reference per position.
                            planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.Items = new zfcs_OKVEDRef[1];
                            // ItemsElementName is paired by index with Items[0]. It is marked
                            // OKVED with the okved code before 2016, and OKVED2 with the okved2
                            // code from 2016 on.
                            if (Convert.ToInt32(finYear) < 2016)
                            {
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.ItemsElementName = new ItemsChoiceType13[1];
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.ItemsElementName[0] = ItemsChoiceType13.OKVED;
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.Items[0] = new zfcs_OKVEDRef();
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.Items[0].code = pg.zakupka.code.okved.Kod;
                            }
                            else
                            {
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.ItemsElementName = new ItemsChoiceType13[1];
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.ItemsElementName[0] = ItemsChoiceType13.OKVED2;
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.Items[0] = new zfcs_OKVEDRef();
                                planGrafik.data.providedPurchases.positions[i].commonInfo.OKVEDs.Items[0].code = pg.zakupka.code.okved2.Kod;
                            }

                            //предмет контракта
                            planGrafik.data.providedPurchases.positions[i].commonInfo.contractSubjectName = pg.zakupka.name;
                            //осснование для проведения закупки
                            planGrafik.data.providedPurchases.positions[i].commonInfo.legalActRequisites = "нет";
                            //максимальная цена контракта
                            planGrafik.data.providedPurchases.positions[i].commonInfo.contractMaxPrice = pg.max_price.ToString();
                            //валюта
                            planGrafik.data.providedPurchases.positions[i].commonInfo.contractCurrency = new zfcs_currencyRef();
                            // Currency is always written as RUB.
                            planGrafik.data.providedPurchases.positions[i].commonInfo.contractCurrency.code = "RUB";
                            //способ закупки
                            planGrafik.data.providedPurchases.positions[i].commonInfo.placingWay = new zfcs_placingWayType();
                            // The placing way code comes from the purchase type. features111 is
                            // written as false for every position.
                            planGrafik.data.providedPurchases.positions[i].commonInfo.placingWay.code = pg.zakupka.type.code;
                            planGrafik.data.providedPurchases.positions[i].commonInfo.features111 = false;
                            // The modification block is written only when a change-reason
                            // reference is set. Its free text is added only when non-empty. The
                            // reason id is parsed from the reference's code with Convert.ToInt64,
                            // which throws if that code is not numeric.
                            if (pg.obosnovanie_spr != null)
                            {
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionModification = new zfcs_tenderPlanPositionTypeCommonInfoPositionModification();
                                if (pg.obosnovanie_izm != string.Empty)
                                    //текст обоснования изменений
                                    planGrafik.data.providedPurchases.positions[i].commonInfo.positionModification.additionalInfo = pg.obosnovanie_izm;
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionModification.changeReason = new zfcs_planPositionChangeReasonRef();
                                //код обоснования для внесения изменений в позицию плана-графика
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionModification.changeReason.id = Convert.ToInt64(pg.obosnovanie_spr.code);
                                //название обоснования для внесения изменений в позицию плана-графика
                                planGrafik.data.providedPurchases.positions[i].commonInfo.positionModification.changeReason.name = pg.obosnovanie_spr.name;
                            }
                            #endregion
                            //закупаемый товар,работа или услуга
                            planGrafik.data.providedPurchases.positions[i].products = new zfcs_tenderPlanPositionTypeProduct[pg.zakupka.Objects.Count];
                            // j indexes products. The array is sized to Objects.Count, so each
                            // purchase object fills exactly one slot.
                            int j = 0;
                            #region объекты закупки
                            foreach (set_ObjZakupka obj_zak in pg.zakupka.Objects)
                            {
                                planGrafik.data.providedPurchases.positions[i].products[j] = new zfcs_tenderPlanPositionTypeProduct();
                                // ItemElementName is first set to OKPD and then set again in the
                                // year branch: OKPD with the okpd code before 2016, OKPD2 with the
                                // okpd2 code from 2016.
                                planGrafik.data.providedPurchases.positions[i].products[j].ItemElementName = ItemChoiceType35.OKPD;
                                planGrafik.data.providedPurchases.positions[i].products[j].Item = new zfcs_OKPDRef();
                                if (Convert.ToInt32(finYear) < 2016)
                                {
                                    planGrafik.data.providedPurchases.positions[i].products[j].ItemElementName = ItemChoiceType35.OKPD;
                                    //код ОКПД объекта
                                    planGrafik.data.providedPurchases.positions[i].products[j].Item.code = obj_zak.okpd.Kod;
                                }
                                else
                                {
                                    planGrafik.data.providedPurchases.positions[i].products[j].ItemElementName = ItemChoiceType35.OKPD2;
                                    //код ОКПД объекта
                                    planGrafik.data.providedPurchases.positions[i].products[j].Item.code = obj_zak.okpd2.Kod;
                                }
                                //наименование объекта закупки
                                planGrafik.data.providedPurchases.positions[i].products[j].name = obj_zak.obj.name;
                                //минимально необходимые требования, предъявляемые к закупаемым товарам, работам, услугам
                                planGrafik.data.providedPurchases.positions[i].products[j].minRequirement = obj_zak.minTreb;

                                // The unit element is written only when the object has an OKEI
                                // unit.
                                if (obj_zak.obj.okei != null)
                                {
                                    //ОКЕИ объекта закупки
                                    planGrafik.data.providedPurchases.positions[i].products[j].OKEI = new zfcs_OKEIRef();
                                    //код ОКЕИ объекта закупки
                                    planGrafik.data.providedPurchases.positions[i].products[j].OKEI.code = obj_zak.obj.okei.Kod;
                                }
                                //совокупная стоимость
                                planGrafik.data.providedPurchases.positions[i].products[j].sumMax = obj_zak.sumMax.ToString();
                                //Количество товара, работы, услуги не определено
                                planGrafik.data.providedPurchases.positions[i].products[j].quantityUndefined = obj_zak.quantityUndefined;
                                // An undefined quantity is described by the unit price alone.
                                // Otherwise the quantity and the current-year quantity are
                                // written, and no price.
                                if (obj_zak.quantityUndefined)
                                {
                                    //Цена за единицу объекта закупки
                                    planGrafik.data.providedPurchases.positions[i].products[j].price = obj_zak.price.ToString();
                                }
                                else
                                {
                                    //Количество товара, работы, услуги
                                    planGrafik.data.providedPurchases.positions[i].products[j].quantity = obj_zak.quantity.ToString();
                                    //Количество товара, работы, услуги, планируемое к размещению в текущем году
                                    planGrafik.data.providedPurchases.positions[i].products[j].quantityCurrentYear = obj_zak.quantityCurrentYear.ToString();
                                }
                                j++;
                            }
                            #endregion
                            //условия исполнения контракта
                            planGrafik.data.providedPurchases.positions[i].purchaseConditions = new zfcs_tenderPlanPositionTypePurchaseConditions();
                            // Advance is written only when non-zero. The two term objects below
                            // are always created, even if no month or year is filled in later.
                            if (pg.avans != 0)
                                //авансирование
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.advance = pg.avans.ToString();
                            //график осуществления закупок
                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph = new zfcs_tenderPlanPositionTypePurchaseConditionsPurchaseGraph();
                            //график размещения закупки
                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.purchasePlacingTerm = new zfcs_stageType();
                            //график исполнения контракта
                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.contractExecutionTerm = new zfcs_stageType();
                            // preferenses holds ';'-separated numeric keys of set_Preferenses, and
                            // empty parts are dropped, so "1;5;;10" gives "1", "5" and "10".
                            if (pg.preferenses != null && pg.preferenses != "")
                            {
                                //преимущества/требования
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement = new zfcs_tenderPlanPositionTypePurchaseConditionsPreferensesRequirement();
                                string[] buf = pg.preferenses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                // The first pass only counts, to size the arrays. k counts keys
                                // 1–4 and 10 as preferences, and l counts keys 5–9 as
                                // requirements; other keys fall into neither. "1;5;10" gives k=2
                                // and l=1.
                                int k = 0; int l = 0;
                                #region счетчик преимуществ и требований
                                foreach (string pg_pref in buf)
                                {
                                    string pref = pg_pref;
                                    if ((Convert.ToInt32(pref) <= 4 && Convert.ToInt32(pref) >= 1) || Convert.ToInt32(pref) == 10)
                                        k += 1;
                                    if (Convert.ToInt32(pref) <= 9 && Convert.ToInt32(pref) >= 5)
                                        l += 1;
                                }
                                #endregion
                                // Each array is created only for a non-zero count, so preferenses
                                // or requirements stays null when no key falls in its range.
                                if (k != 0)
                                    //преимущества
                                    planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses = new zfcs_preferenseType[k];
                                if (l != 0)
                                    //требования
                                    planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements = new zfcs_requirementType[l];
                                // k_1 and l_1 are the next free slots in the two arrays, filled in
                                // the order the keys appear.
                                int k_1 = 0; int l_1 = 0;
                                #region заполнение преимуществ и требований
                                foreach (string pg_pref in buf)
                                {
                                    string pref = pg_pref;
                                    set_Preferenses pg_pr = null;
                                    // Each key is looked up as a set_Preferenses record. A key
                                    // with no record is skipped.
                                    pg_pr = Session1.GetObjectByKey<set_Preferenses>(Convert.ToInt32(pref));
                                    if (pg_pr != null)
                                    {
                                        // The record's Oid is classified with the same ranges used
                                        // for counting above.
                                        if ((pg_pr.Oid <= 4 && pg_pr.Oid >= 1) || pg_pr.Oid == 10)
                                        {
                                            //преимущества
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1] = new zfcs_preferenseType();
                                            //идентификатор 
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].Item = (long)0;
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].Item = Convert.ToInt64(pg_pr.id_site);
                                            //наименование вида преимущества
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].name = pg_pr.name;
                                            // The percentage comes from a different field for each
                                            // key: proc_uis for 1, proc_invalid for 2 and proc_155
                                            // for 10. It is written only when non-zero.
                                            if (pg_pr.Oid == 1 && pg.proc_uis != 0)
                                                //процент содержания
                                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].prefValue = pg.proc_uis;
                                            if (pg_pr.Oid == 2 && pg.proc_invalid != 0)
                                                //процент содержания 
                                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].prefValue = pg.proc_invalid;
                                            if (pg_pr.Oid == 10 && pg.proc_155 != 0)
                                                //процент содержания
                                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.preferenses[k_1].prefValue = pg.proc_155;

                                            k_1++;
                                        }
                                        if (pg_pr.Oid <= 9 && pg_pr.Oid >= 5)
                                        {
                                            //требования
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements[l_1] = new zfcs_requirementType();
                                            //идентификатор 
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements[l_1].Item = (long)0;
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements[l_1].Item = Convert.ToInt64(pg_pr.id_site);
                                            //наименование вида требования
                                            planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements[l_1].name = pg_pr.name;
                                            // Requirement 9 carries its detailed text from
                                            // dop_treb when that text is non-empty.
                                            if (pg_pr.Oid == 9 && pg.dop_treb != "")
                                                //подробное описание конкретных требований, установленных
                                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.preferensesRequirement.requirements[l_1].content = pg.dop_treb;
                                            l_1++;
                                        }
                                    }
                                }
                                #endregion
                            }

                            // month_z and month_k get the start and end month numbers as text.
                            // They stay empty unless a month name is recognized.
                            string month_z = "";
                            string month_k = "";
                            string buf_srok = pg.srok_nach_zak_mes;
                            if (buf_srok != null)
                            {
                                // Maps a Russian month name to a 0-based index, which the switch
                                // then turns into 1-based text. "Март" gives 2 and then "3". The
                                // match is case-sensitive, and a name not in the table leaves
                                // month_z empty.
                                Dictionary<string, int> monthDictionary = new Dictionary<string, int>
                                {
                                    {"Январь",0},
                                    {"Февраль",1},
                                    {"Март",2},
                                    {"Апрель",3},
                                    {"Май",4},
                                    {"Июнь",5},
                                    {"Июль",6},
                                    {"Август",7},
                                    {"Сентябрь",8},
                                    {"Октябрь",9},
                                    {"Ноябрь",10},
                                    {"Декабрь",11}
                                };
                                int val;
                                if (monthDictionary.TryGetValue(buf_srok, out val))
                                {
                                    // Each case adds one to the index. For example, index 11
                                    // ("Декабрь") becomes "12".
                                    switch (val)
                                    {
                                        case 0:
                                            month_z = "1";
                                            break;

                                        case 1:
                                            month_z = "2";
                                            break;
                                        case 2:
                                            month_z = "3";
                                            break;
                                        case 3:
                                            month_z = "4";
                                            break;
                                        case 4:
                                            month_z = "5";
                                            break;
                                        case 5:
                                            month_z = "6";
                                            break;
                                        case 6:
                                            month_z = "7";
                                            break;
                                        case 7:
                                            month_z = "8";
                                            break;
                                        case 8:
                                            month_z = "9";
                                            break;
                                        case 9:
                                            month_z = "10";
                                            break;
                                        case 10:
                                            month_z = "11";
                                            break;
                                        case 11:
                                            month_z = "12";
                                            break;
                                    }
                                }
                            }
                            // Same lookup for the month in which contract execution ends, read
                            // from srok_isp_kont_mes.
                            buf_srok = pg.srok_isp_kont_mes;
                            if (buf_srok != null)
                            {
                                // Same month table as above, rebuilt here for the end month.
                                Dictionary<string, int> monthDictionary = new Dictionary<string, int>
                                {
                                    {"Январь",0},
                                    {"Февраль",1},
                                    {"Март",2},
                                    {"Апрель",3},
                                    {"Май",4},
                                    {"Июнь",5},
                                    {"Июль",6},
                                    {"Август",7},
                                    {"Сентябрь",8},
                                    {"Октябрь",9},
                                    {"Ноябрь",10},
                                    {"Декабрь",11}
                                };
                                int val;
                                if (monthDictionary.TryGetValue(buf_srok, out val))
                                {
                                    // Index to 1-based text again, e.g. 0 ("Январь") becomes "1".
                                    switch (val)
                                    {
                                        case 0:
                                            month_k = "1";
                                            break;

                                        case 1:
                                            month_k = "2";
                                            break;
                                        case 2:
                                            month_k = "3";
                                            break;
                                        case 3:
                                            month_k = "4";
                                            break;
                                        case 4:
                                            month_k = "5";
                                            break;
                                        case 5:
                                            month_k = "6";
                                            break;
                                        case 6:
                                            month_k = "7";
                                            break;
                                        case 7:
                                            month_k = "8";
                                            break;
                                        case 8:
                                            month_k = "9";
                                            break;
                                        case 9:
                                            month_k = "10";
                                            break;
                                        case 10:
                                            month_k = "11";
                                            break;
                                        case 11:
                                            month_k = "12";
                                            break;
                                    }
                                }
                            }

                            // A month is written with Convert.ToSByte only when a name was
                            // recognized. Year texts are parsed with Convert.ToInt32 only when
                            // non-empty, and a non-numeric year throws into the catch.
                            if (month_z != "")
                                //месяц начала осуществления закупок
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.purchasePlacingTerm.month = Convert.ToSByte(month_z);
                            if (pg.srok_nach_zak_god != null && pg.srok_nach_zak_god != "")
                                //год начала осуществления закупок
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.purchasePlacingTerm.year = Convert.ToInt32(pg.srok_nach_zak_god);
                            if (month_k != "")
                                //месяц окончания срока исполнения контракта
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.contractExecutionTerm.month = Convert.ToSByte(month_k);
                            if (pg.srok_isp_kont_god != null && pg.srok_isp_kont_god != "")
                                //год окончания срока исполнения контракта
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.contractExecutionTerm.year = Convert.ToInt32(pg.srok_isp_kont_god);
                            // Stage text is copied unchanged when present.
                            if (pg.sroki != null && pg.sroki != "")
                                //этапы исполнения контракта
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.contractExecutionStages = pg.sroki;

                            // Periodicity is the name of the linked period, written only when one
                            // is linked.
                            if (pg.period != null)
                                //Периодичность поставки (для контрактов, исполняемых в соответствии w ч.l статьи 83 Федерального закона)
                                planGrafik.data.providedPurchases.positions[i].purchaseConditions.purchaseGraph.periodicity = pg.period.name;

                            // i advances only for positions actually written, so skipped records
                            // leave no gaps in positions.
                            i++;
                        }
                    }
                    #endregion

                    // The serializer is built for the root type. StreamWriter creates or
                    // overwrites the file at FILENAME.
                    XmlSerializer s = new XmlSerializer(typeof(tenderPlanChange));
                    using (TextWriter w = new StreamWriter(FILENAME))
                    {
                        s.Serialize(w, planGrafik);
                    }

                    // Disconnect runs before the using block disposes the session, so the
                    // recursive call below opens a fresh session.
                    Session1.Disconnect();
                    #endregion
                }
                // The recursion happens after this call's session is closed. Each further file
                // adds one nested call, and the message and id_pg reset happen only in the last
                // one.
                if (SplitFile)
                {
                    // num_file is only ever incremented in this method, so every file of a chain
                    // gets a new suffix.
                    num_file++;
                    ExportIzmXml();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Файл сформирован.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    // Cleared after the last file, or when the chain stops early, so the next
                    // export starts again from the first record.
                    id_pg = new List<int>();
                }
            }
            catch (Exception Ex)
            {
                // The log entry holds the exception message followed by its stack trace.
                BVVGlobal._logger.Debug((string.Format("{0}\r\n                         {1}", Ex.Message, Ex.StackTrace)));
                DevExpress.XtraEditors.XtraMessageBox.Show(Ex.Message);
                // Clearing id_pg on failure keeps the next export from skipping records marked
                // during a broken chain.
                id_pg = new List<int>();
            }
        }
    }
}
