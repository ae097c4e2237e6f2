/*
 * Persistent XPO classes for shared code lists and the planning records built on them. Each public
 * field is stored as a column, each class gets an integer Oid from XPObject, and strings without
 * Size use XPO's default column length. The budget code lists share a Kod, Name, begin_date,
 * end_date and fl_imp layout and are combined in set_KodRas, which the financing rows reference
 * through kbk. Collections come from XPO associations whose names must match on both ends, while
 * other cross-links are plain references that must be set on each side.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Has no set_Org field, so one row serves every organisation. ToString returns Kod rather than
    /// the 254-character Name, so the code is the display text.
    /// </summary>
    public class set_KVR : XPObject//вид расходов
    {
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(254)]
        public string Name;
        public DateTime begin_date; //дата внесения в кл.
        public DateTime end_date; //дата изменения в кл.
        public bool fl_imp; //импользуемая запись

        public set_KVR() { }
        public set_KVR(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Same layout as set_KVR; set_KodRas references it through podvid.
    /// </summary>
    public class set_PVR : XPObject//подвид расходов
    {
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(254)]
        public string Name;
        public DateTime begin_date; //дата внесения в кл.
        public DateTime end_date; //дата изменения в кл.
        public bool fl_imp; //импользуемая запись

        public set_PVR() { }
        public set_PVR(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Same layout as set_KVR; set_KodRas references it as rasd and set_idZak as razd.
    /// </summary>
    public class set_FKR : XPObject//раздел
    {        
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(254)]
        public string Name;
        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp; //импользуемая запись

        public set_FKR() { }
        public set_FKR(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }    

    /// <summary>
    /// vr and kosgu are plain strings, not references to set_KVR or set_KOSGU, so XPO keeps no
    /// foreign key and a value need not match any row; there is no ToString override.
    /// </summary>
    public class set_VRKOS : XPObject
    {
        public string g_id;
        public string vr;
        public string kosgu;
        public int ImageIndex;
        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp;

        public set_VRKOS() { }
        public set_VRKOS(Session session) : base(session) { }
    }    

    /// <summary>
    /// Combines six classifier references into one row. XPO stores each reference as a column
    /// holding the referenced Oid, and any of them may be null. There is no ToString override, so
    /// display text has to be built from the parts.
    /// </summary>
    public class set_KodRas : XPObject
    {
        public string g_id;
        public int ImageIndex;

        public set_GRBS ved;
        public set_FKR rasd;
        public set_KCSR csr;
        public set_KVR vid;
        public set_KOSGU kosgu;
        public set_PVR podvid;

        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp;

        public set_KodRas() { }
        public set_KodRas(Session session) : base(session) { }
    }

    /// <summary>
    /// Same layout as set_KVR; set_KodRas references it as ved and set_idZak as grbs.
    /// </summary>
    public class set_GRBS : XPObject//ведомство
    {        
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(254)]
        public string Name;
        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp; //импользуемая запись

        public set_GRBS() { }
        public set_GRBS(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Name is widened to 1000 characters, against 254 in the sibling lists; ToString still returns
    /// Kod.
    /// </summary>
    public class set_KCSR : XPObject//целевая статья
    {
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(1000)]
        public string Name;
        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp; //импользуемая запись

        public set_KCSR() { }
        public set_KCSR(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Same layout as set_KVR. The kosgu field of set_VRKOS is a string, not a reference to this
    /// class.
    /// </summary>
    public class set_KOSGU : XPObject
    {
        public string g_id;
        public int ImageIndex;
        public string Kod;
        [Size(254)]
        public string Name;
        public DateTime begin_date;
        public DateTime end_date;
        public bool fl_imp; //импользуемая запись

        public set_KOSGU() { }
        public set_KOSGU(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// parent and ref1 are strings, not references, so a parent value need not match any Kod.
    /// actual is a single flag with no date range, unlike the budget lists above.
    /// </summary>
    public class set_Okved : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(500)]
        public string Name;
        public string parent;
        public string ref1;
        public bool actual;

        public set_Okved() { }
        public set_Okved(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Same shape as set_Okved, plus a Comment of up to 2000 characters.
    /// </summary>
    public class set_Okved2 : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(500)]
        public string Name;
        [Size(2000)]
        public string Comment; //примечание
        public string parent;
        public string ref1;
        public bool actual;

        public set_Okved2() { }
        public set_Okved2(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Like set_Okved, but without the actual flag.
    /// </summary>
    public class set_Okp : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(254)]
        public string Name;
        public string parent;
        public string ref1;

        public set_Okp() { }
        public set_Okp(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Has the widest text columns of the code lists: Name up to 2000 characters and comment up to
    /// 4000.
    /// </summary>
    public class set_Okpd : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(2000)]
        public string Name;
        public string parent;
        public string ref1;
        public bool actual; 

        [Size(4000)]
        public string comment;        

        public set_Okpd() { }
        public set_Okpd(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// Same fields as set_Okpd, with Name capped at 500 and comment at 2000.
    /// </summary>
    public class set_Okpd2 : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(500)]
        public string Name;
        public string parent;
        public string ref1;
        public bool actual;

        [Size(2000)]
        public string comment;

        public set_Okpd2() { }
        public set_Okpd2(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// ToString returns SingName rather than Kod or Name, so it returns null while SingName is
    /// unset.
    /// </summary>
    public class set_Okopf : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(500)]
        public string Name;
        [Size(500)]
        public string SingName;
        public string parent;
        public string ref1;
        public bool actual;

        public set_Okopf() { }
        public set_Okopf(Session session) : base(session) { }

        public override string ToString()
        {
            return SingName;
        }
    }

    /// <summary>
    /// Same fields as set_Okp.
    /// </summary>
    public class set_Okdp : XPObject
    {  
        public string g_id;
        public string Kod;
        [Size(254)]
        public string Name;
        public string parent;
        public string ref1;

        public set_Okdp() { }
        public set_Okdp(Session session) : base(session) { }

        public override string ToString()
        {
            return Kod;
        }
    }

    /// <summary>
    /// ToString returns the short Name, while the 254-character fullName is stored separately.
    /// </summary>
    public class set_Okei : XPObject
    {
        public string g_id;
        public string Kod;
        [Size(254)]
        public string fullName;
        public string Name;
        public string parent;
        public string ref1;
        public bool actual;

        public set_Okei() { }
        public set_Okei(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// fl_def is a plain column, so nothing here stops several rows from having it set.
    /// </summary>
    public class set_TypeZakazchik : XPObject
    {
        public string g_id;
        public string Kod;
        public string Name;
        public bool fl_def;

        public set_TypeZakazchik() { }
        public set_TypeZakazchik(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// id_site is a string here but an int in set_Preferenses.
    /// </summary>
    public class set_PeriodZak : XPObject
    {
        public string g_id;
        public set_Org Org;
        [Size(2000)]
        public string name;
        public string id_site;

        public set_PeriodZak() { }
        public set_PeriodZak(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    public class set_SearchSpr : XPObject
    {
        public string g_id;
        public set_Org Org;
        public string nameSpr;
        public string name;

        public set_SearchSpr() { }
        public set_SearchSpr(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// Financing row with four amount doubles. finPZ points to a set_FinancesPZ, which points back
    /// through finPG. Neither field has an Association, so XPO keeps them independent: assigning
    /// one end does not set the other.
    /// </summary>
    public class set_FinancesPG : XPObject
    {
        public string g_id;
        public set_Org org;
        public int year;
        public string name;
        public set_SpecialZak type; //вид ресурсов
        public set_KodRas kbk;

        public double amount;
        public double amount1;
        public double amount2;
        public double amount3;

        public set_User user;
        public DateTime date;
        public string numInPg; //Номер позиции в план-графике     
        public string numInPz; //Номер позиции в плане закупок
        public string number; //Номер обоснования
        public string num_reestr; //НРЗ
        public int num_izm; //номер плана-графика
        public int num_edit; //номер позиции в плане-графике
        /// <summary>
        /// set_ObosPG points back here through finPG; the two ends are plain references assigned
        /// separately.
        /// </summary>
        public set_ObosPG obosnovanie;

        public string ikz;

        public set_FinancesPZ finPZ;

        public int type_kbk; //0-КБК, 1-КФО

        public set_FinancesPG() { }
        public set_FinancesPG(Session session) : base(session) { }
    }

    /// <summary>
    /// Mirrors set_FinancesPG, but its fourth amount is amount_posl instead of amount3, and
    /// obosnovanie is a set_ObosP instead of a set_ObosPG.
    /// </summary>
    public class set_FinancesPZ : XPObject
    {
        public string g_id;
        public set_Org org;
        public int year;
        public string name;
        public set_SpecialZak type; //вид ресурсов
        public set_KodRas kbk;

        public double amount;
        public double amount1;
        public double amount2;
        public double amount_posl;

        public set_ObosP obosnovanie;
        public set_User user;
        public DateTime date;
        public string numInPg; //Номер позиции в план-графике     
        public string numInPz; //Номер позиции в плане закупок
        public string number; //Номер обоснования
        public string num_reestr; //НРЗ
        public int num_izm; //номер плана-закупок
        public int num_edit; //номер позиции в плане-закупок

        public string ikz;

        public set_FinancesPG finPG;

        public int type_kbk; //0-КБК, 1-КФО

        public set_FinancesPZ() { }
        public set_FinancesPZ(Session session) : base(session) { }
    }

    /// <summary>
    /// Stored in obosnovanie_spr by set_PlanZak and set_PlanGrafikZak. The int id is an ordinary
    /// column beside the Oid, not the key.
    /// </summary>
    public class set_ObosnovanieIzm : XPObject
    {
        public string g_id;

        public string code;
        [Size(2000)]
        public string name;
        [Size(2000)]
        public string description;
        public bool actual;
        public bool pg;

        public int id;
        public string legalActDetails;
        public string cancelChance;

        public set_ObosnovanieIzm() { }
        public set_ObosnovanieIzm(Session session) : base(session) { }

        public override string ToString()
        {
            return name;
        }
    }

    public class set_Preferenses : XPObject
    {
        public string g_id;
        public int id_site; 
        public string code;
        [Size(2000)]
        public string name;

        public set_Preferenses() { }
        public set_Preferenses(Session session) : base(session) { }
    }

    public class set_NPA : XPObject
    {
        public string g_id;
        public string num_reestr;
        [Size(2000)]
        public string full_name;
        public DateTime date;
        public DateTime dateUpdate; //дата изменения записи
        public string number;
        public string paragraphs;
        public bool actual;

        /// <summary>
        /// Many-to-many with set_ObosP.NPAs, since both sides declare collections under the name
        /// ObosP-NPA. XPO keeps the pairs in an intermediate table, so an item added on one side
        /// appears on the other.
        /// </summary>
        [Association("ObosP-NPA", typeof(set_ObosP))]
        public XPCollection<set_ObosP> ObosPs
        {
            get { return GetCollection<set_ObosP>("ObosPs"); }
        }

        public set_NPA() { }
        public set_NPA(Session session) : base(session) { }

        public override string ToString()
        {
            return full_name;
        }
    }

    /// <summary>
    /// _id is a long column separate from the Oid; the DateTime fields hold default(DateTime) on a
    /// new object until assigned.
    /// </summary>
    public class set_Notification : XPObject
    {
        public string g_id;
        public set_Org org;
        public int year;

        public string num_reestr_zak;

        public int num_vers;
        public int num_edit;
        public long _id;

        public DateTime date_control;
        public DateTime dateUpdate;
        public DateTime date_publish;

        /// <summary>
        /// One-to-many with set_Lot. Assigning a notice to set_Lot.notification, which carries the
        /// same association name, adds that lot to this collection.
        /// </summary>
        [Association("Notification-Lot", typeof(set_Lot))]
        public XPCollection<set_Lot> Lots
        {
            get { return GetCollection<set_Lot>("Lots"); }
        }

        public set_Notification() { }
        public set_Notification(Session session) : base(session) { }
    }

    /// <summary>
    /// Holds its own org reference, which XPO does not compare with notification.org.
    /// </summary>
    public class set_Lot : XPObject
    {
        public string g_id;
        public set_Org org;
        [Association("Notification-Lot")]
        public set_Notification notification;

        public int num;
        public double maxPrice;
        public string ikz;

        public set_Lot() { }
        public set_Lot(Session session) : base(session) { }
    }
}
