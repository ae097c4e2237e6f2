using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Root of a purchase. Items, KBK splits and plan-schedule rows hang off it through
    /// associations. planZak, planGrafikZak, obosPG, obosP and Dogovor are plain references with no
    /// back-link.
    /// </summary>
    public class set_Zakupka : XPObject
    {
        public set_Org org;
        public string g_id;       
        public string fin_god;        
        [Size(1000)]
        public string name;        
        public DateTime date;

        public set_TypeZakupka type;
        public set_UslZakupka usl;
        public set_idZak code;
        public set_Dogovor Dogovor; //контракт
        /// <summary>
        /// Stored separately and not derived from Dogovor, so whoever sets or clears Dogovor has to
        /// update fl_dog as well.
        /// </summary>
        public bool fl_dog; //есть контракт или нет
        
        /// <summary>
        /// PGs holds every set_PlanGrafikZak whose zakupka points here. planGrafikZak is a separate
        /// single reference that nothing here ties to PGs.
        /// </summary>
        [Association("Zakupka-PlanGraf", typeof(set_PlanGrafikZak))]
        public XPCollection<set_PlanGrafikZak> PGs
        {
            get { return GetCollection<set_PlanGrafikZak>("PGs"); }
        }

        /// <summary>
        /// set_PlanZak.zakupka is an independent plain reference. Both sides must be set for the
        /// link to be seen from either end.
        /// </summary>
        public set_PlanZak planZak;
        public bool fl_planZak;//есть план закупок или нет

        public set_PlanGrafikZak planGrafikZak;
        public bool fl_planGrafikZak;//есть план график или нет

        [Association("Zakupka-ObjZakupka", typeof(set_ObjZakupka))]
        public XPCollection<set_ObjZakupka> Objects
        {
            get { return GetCollection<set_ObjZakupka>("Objects"); }
        }

        /// <summary>
        /// Pairs with set_KbkPayments.Zakupka; the association names on both sides must stay
        /// identical.
        /// </summary>
        [Association("Zakupka-KBKs", typeof(set_KbkPayments))]
        public XPCollection<set_KbkPayments> KBKs
        {
            get { return GetCollection<set_KbkPayments>("KBKs"); }
        }

        /// <summary>
        /// set_ObosPG.zakupka and set_ObosP.zakupka are separate references. Changing obosPG or
        /// obosP here does not update them.
        /// </summary>
        public set_ObosPG obosPG;
        public set_ObosP obosP;

        public int old_zak;

        public set_Zakupka() { }
        public set_Zakupka(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// Budget-code split of one purchase. The sum* and fin* figures are stored side by side, and
    /// none is computed from another in this class.
    /// </summary>
    public class set_KbkPayments : XPObject
    {
        public set_Org org;
        public string g_id;
        [Association("Zakupka-KBKs")]
        public set_Zakupka Zakupka;
        public set_KodRas kbk;        
        public double sum;
        public double sum1;
        public double sum2;
        public double sum_posl;
        public double fin;
        public double fin1;
        public double fin2;
        public double fin_posl;

        public set_KbkPayments() { }
        public set_KbkPayments(Session session) : base(session) { }
    }

    public class set_ObosPG : XPObject
    {
        public string g_id;
        public set_Org org;
        public int year;

        /// <summary>
        /// methods and str_finPG have no Size, so they are limited to XPO's 100-character default,
        /// while the obos* texts allow 6000.
        /// </summary>
        public string methods;
        [Size(6000)]
        public string obosInoe;
        [Size(6000)]
        public string obosCena;
        [Size(6000)]
        public string obosPost;
        [Size(6000)]
        public string obosTreb;
        [Size(1000)]
        public string nameInoe;

        public set_Zakupka zakupka;
        public set_FinancesPG finPG;
        /// <summary>
        /// Stored next to finPG, not computed from it here, so the two can differ.
        /// </summary>
        public string str_finPG;
        public set_SpecialZak type_finPG;

        public set_ObosPG() { }
        public set_ObosPG(Session session) : base(session) { }        
    }

    public class set_Methods : XPObject
    {        
        public string g_id;            
        public string name;
        public int num;

        public set_Methods() { }
        public set_Methods(Session session) : base(session) { }

        public override string ToString()
        {
            return name;
        }
    }

    public class set_ObosP : XPObject
    {
        public string g_id;
        public set_Org org;
        public int year;
        [Size(2000)]
        public string nameProg;
        [Size(2000)]
        public string nameMerop;
        [Size(6000)]
        public string obosSoot;

        public set_Zakupka zakupka;
        public set_FinancesPZ finP;
        public string str_finP;
        public set_SpecialZak type_finP;

        /// <summary>
        /// Both ends of ObosP-NPA are collections, so XPO keeps this many-to-many link in an extra
        /// intermediate table. Adding an NPA here also lists this row in set_NPA.ObosPs.
        /// </summary>
        [Association("ObosP-NPA", typeof(set_NPA))]
        public XPCollection<set_NPA> NPAs
        {
            get { return GetCollection<set_NPA>("NPAs"); }
        }
        public set_ObosP() { }
        public set_ObosP(Session session) : base(session) { }
    }

    /// <summary>
    /// year is a string here and in set_confirmDate, but an int in set_ObosPG, set_StatusDoc (god)
    /// and set_FinancesPG, so comparisons across them need a conversion.
    /// </summary>
    public class set_CloseYear : XPObject
    {
        public string g_id;
        public string year;
        public DateTime date;
        public set_User user;
        public set_Org org;

        public set_CloseYear() { }
        public set_CloseYear(Session session) : base(session) { }
    }
    public class set_confirmDate : XPObject
    {
        public string g_id;
        public string year;
        public string type_doc;
        public DateTime date;
        public DateTime dateCreate;
        public set_User user;
        public set_Org org;

        public set_confirmDate() { }
        public set_confirmDate(Session session) : base(session) { }
    }

    /// <summary>
    /// Classifier codes and numbers of one purchase. kbk and ikz are plain strings and are not
    /// built here from grbs, razd, csr, vr or kosgu.
    /// </summary>
    public class set_idZak : XPObject
    {
        public string g_id;
        public set_GRBS grbs;
        public set_FKR razd;
        public set_KCSR csr;
        public set_KVR vr;
        public set_KOSGU kosgu;
        public set_Okved okved;
        public set_Okved2 okved2;
        public set_Okpd2 okpd2;    
        public set_Okpd okpd;
        public set_Org org;

        /// <summary>
        /// The ToString methods of set_PlanZak and set_PlanGrafikZak read this field and show an
        /// empty number when it is null.
        /// </summary>
        public string number_zak; //номер Заявки(ЦПП) Закупка
        public string numberPZ; //номер План Закупок(ПЗ) ПЗ
        public string numberPG; //номер План-Графика(ПГ) ПГ
        public string numberPosSite; //номер Позиции Графика с сайта
        public string kbk;
        public string ikz; //Идентификационный код закупки
        public string import_xls;

        public set_idZak() { }
        public set_idZak(Session session) : base(session) { }
    }

    public class set_TypeZakupka : XPObject
    {
        public string g_id;
        public int index;
        public string name;
        public string code;
        public bool actual;
        public set_TypeZakupka() { }
        public set_TypeZakupka(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    public class set_UslZakupka : XPObject
    {
        public string g_id;
        /// <summary>
        /// set_Zakupka stores type and usl separately, so nothing here checks that usl.typeZ equals
        /// the purchase's type.
        /// </summary>
        public set_TypeZakupka typeZ;
        public int index;
        [Size(1000)]
        public string name;
        public set_UslZakupka() { }
        public set_UslZakupka(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    public class set_StatusDoc : XPObject
    {
        public string g_id;
        public set_Org org;
        public int god;
        public string type_doc;
        public DateTime date_update; //дата обновления версии
        public set_User user;
        [Size(2000)]
        public string comment; //комментарий к версии
        public string status;
        /// <summary>
        /// Only a stored flag. Nothing here stops several rows for the same org, god and type_doc
        /// from all being marked last.
        /// </summary>
        public bool fl_last; //последняя версия, то тру
        public set_StatusDoc() { }
        public set_StatusDoc(Session session) : base(session) { }
    }
    
    public class set_PlanZak : XPObject
    {
        public string g_id;
        public DateTime date;
        public set_Org org;
        public string fin_god;
        public set_Zakupka zakupka;
        [Size(2000)]
        public string merop;//наименование мероприятия, в рамках которого осуществляется закупка
        [Size(2000)]
        public string rez_merop;//результат мероприятия, в рамках которого осуществляется закупка
        public int pl_god_razm;//размещение в плановом году
        public double fin_obes_tek;//финансовое обеспечение закупки (на текущий год)
        public double fin_obes_1god;//финансовое обеспечение закупки (на 1-й год планового периода)
        public double fin_obes_2god;//финансовое обеспечение закупки (на 2-й год планового периода)
        public double fin_obes_posled;//финансовое обеспечение закупки (на последующие годы)
        [Size(254)]
        public string sroki;//срок (периодичность) осуществления закупки
        public DateTime beg_date;//срок выполнения работ (оказания услуг) - с
        public DateTime end_date;//срок выполнения работ (оказания услуг) - по
        public set_PeriodZak period; //срок (период) исполнения контракта (договора)
        [Size(6000)]
        public string dop_info; //дополнительная информация о закупке
        [Size(6000)]
        public string dop_info_teh; //дополнительная техническая информация о закупке
        public bool fl_dop_info; //нужно ли загружать доп.ипнфу и техн. инфу с IP
        public bool fl_ob_obs; //обоснование внесения изменений (да/нет)
        public set_ObosnovanieIzm obosnovanie_spr; //основание внесения изменений в план закупок
        [Size(2000)]
        public string obosnovanie_izm;//Обоснование внесения изменений в план закупки

        /// <summary>
        /// Stored as int, so leading zeros are lost. The 001 form has to be produced when
        /// formatting: 1.ToString("D3") gives "001".
        /// </summary>
        public int num_izm; //ПЗ в целом, добавляем ввиде 001
        public int num_edit;//Позиция в плане закупок, добавляем ввиде 001

        /// <summary>
        /// The site number is kept twice: as a long id here and as text in num_site.
        /// </summary>
        public long id_site; //уникальный номер записи с сайта, загружением!!!
        public string num_site; //номер полный с сайта, загружением

        public string status_zak; //Статус закупки из реестра
        public double sum_zak; //НМЦК из позиции плана закупки

        public set_PlanZak() { }
        public set_PlanZak(Session session) : base(session) { }

        public override string ToString()
        {
            // If zakupka, zakupka.code or code.number_zak is null, the number is left empty. With
            // number_zak "15" it reads "План Закупки № 15 на " + fin_god + " г.".
            return "План Закупки № " + (zakupka != null && zakupka.code != null ? zakupka.code.number_zak : null) + " на " + fin_god + " г.";
        }
    }

    public class set_PlanGrafikZak : XPObject
    {
        public string g_id;
        public DateTime date;
        public set_Org org;
        public string fin_god;
        /// <summary>
        /// Pairs with set_Zakupka.PGs, unlike set_PlanZak.zakupka, which is a plain reference.
        /// </summary>
        [Association("Zakupka-PlanGraf")]
        public set_Zakupka zakupka;
        
        /// <summary>
        /// Pairs with set_ObjectsInfoPG.pg; the string key must match on both sides.
        /// </summary>
        [Association("PlanGraf-ObjectInfo", typeof(set_ObjectsInfoPG))]
        public XPCollection<set_ObjectsInfoPG> Objects
        {
            get { return GetCollection<set_ObjectsInfoPG>("Objects"); }
        }

        public string num_in_ikz;//Идентификатор закупки в ИКЗ
        public double max_price; //максимальная цена (НМЦК) контракта
        /// <summary>
        /// A percentage, not a fraction: 30 with max_price 200000 means an advance of 60000.
        /// </summary>
        public double avans;//Аванс в процентах
        public double pl_fin_god;//объем финансового обеспечения на текущий год
        public double pl_1god;//объем финансового обеспечения на 1-й год планового периода
        public double pl_2god;//объем финансового обеспечения на 2-й год планового периода
        public double pl_posled;//объем финансового обеспечения на последующие годы
        [Size(254)]
        public string sroki; //предполагаемый срок (порядок) оплаты обязательств по контракту
        public set_PeriodZak period; //срок (период) исполнения контракта
        public double razm_obes_zayavki; //размер обеспечения заявки
        public double razm_obes_kont; //размер обеспечения исполнения контракта
        /// <summary>
        /// Month and year are kept as separate unsized strings, not as a DateTime.
        /// </summary>
        public string srok_nach_zak_mes; //примерный начало срок закупки месяц
        public string srok_nach_zak_god; //примерный начало срок закупки год
        public string srok_isp_kont_mes; //примерный срок контракта исполнения месяц
        public string srok_isp_kont_god; //примерный срок контракта исполнения год
        public string national;//национальный режим закупки - обосноание
        [Size(2000)]
        public string dop_treb;//дополнительные требования к участникам закупок отдельным видам юр. лиц - вводные данные
        public double proc_invalid; //процент организации с ограниченными возможностями
        public double proc_uis;//% осуществляемый организацией УИС
        public double proc_155;//% осуществляемый организацией, в пункте 155
        [Size(500)]
        public string sved_ob_obs;
        [Size(500)]
        public string bank_sopr;//банк сопровождения
        public set_ObosnovanieIzm obosnovanie_spr; //основание внесения изменений в план закупок
        [Size(2000)]
        public string obosnovanie_izm; //Обоснование внесения изменений в план-график закупки
        [Size(100)]
        public string upoln_organ; //уполномоченный орган закупки
        [Size(100)]
        public string org_sz;//тексовое название организации, которая закупку размещает
        
        /// <summary>
        /// Same int-versus-"001" formatting rule as in set_PlanZak.
        /// </summary>
        public int num_izm; //ПГ в целом, добавляем ввиде 001
        public int num_edit; //Позиция в план-графике, добавляем ввиде 001
        public long id_site; //уникальный номер записи с сайта, загружением!!!
        [Size(2000)]
        public string description; //описание обьекта закупки
        /// <summary>
        /// Unsized, so limited to 100 characters despite holding legal-act details.
        /// </summary>
        public string legalActRequisites; //Реквизиты документов (абзацев), устанавливающих запрет, ограничение допуска и условия допуска иностранных товаров 
        /// <summary>
        /// All selected preferences share one unsized string of 100 characters at most.
        /// </summary>
        public string preferenses; //преференции, (одинарный справочник) в планграфик тип Set<string>
        public string num_site; //номер полный с сайта, загружением

        public string status_zak; //Статус закупки из реестра
        public double sum_zak; //НМЦК из позиции план-графика закупки

        public set_PlanGrafikZak() { }
        public set_PlanGrafikZak(Session session) : base(session) { }

        public override string ToString()
        {
            // Same null handling as set_PlanZak.ToString: a missing zakupka, code or number_zak
            // leaves the number empty.
            return "План-График Закупки № " + (zakupka != null && zakupka.code != null ? zakupka.code.number_zak : null) + " на " + fin_god + " г.";
        }
    }

    public class set_ObjectsInfoPG : XPObject
    {
        public string g_id;
        [Association("PlanGraf-ObjectInfo")]
        public set_PlanGrafikZak pg;
        /// <summary>
        /// A plain int, not a reference, so no database link ties it to any row.
        /// </summary>
        public int id_obj;
        public double kol_fin;
        public double kol_1;
        public double kol_2;
        public double kol_posled;
        public double price_fin;
        public double price_1;
        public double price_2;
        public double price_posled;
        public double price_srednee;
        public double max_oplata;
        public double price;

        public set_ObjectsInfoPG() { }
        public set_ObjectsInfoPG(Session session) : base(session) { }
    }
}
