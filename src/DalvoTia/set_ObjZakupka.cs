/*
 * Persistent XPO records for purchase items. set_ObjZakupka rows hang off a set_Zakupka through
 * the Zakupka-ObjZakupka association and point to a set_Nomenklatura item, which points to a
 * set_Okei. Each row keeps its col_ and sum_ doubles in four columns each (tek, 1god, 2god,
 * posled). set_SpecialZak is a standalone lookup.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_ObjZakupka : XPObject
    {
        public set_Org org;        
        public string g_id;
        public DateTime date;
        public set_Nomenklatura obj;
        public double col_tek;
        public double col_1god;
        public double col_2god;
        public double col_posled;
        public double sum_tek;
        public double sum_1god;
        public double sum_2god;
        public double sum_posled;
        public double isp_col_tek;
        public bool fl_zak;
        [Size(6000)]
        public string minTreb;

        public set_Okpd okpd;
        public set_Okpd2 okpd2;
        public double sumMax;
        public bool quantityUndefined;
        public double price;
        public double quantity;
        public double quantityCurrentYear;
        /// <summary>
        /// The other end of set_Zakupka.Objects; setting this reference adds the row to that
        /// collection.
        /// </summary>
        [Association("Zakupka-ObjZakupka")]
        public set_Zakupka Zakupka;

        public set_ObjZakupka() { }
        public set_ObjZakupka(Session session) : base(session) { }
        /// <summary>
        /// Reads obj.name, so obj must be set first; with obj null, this call throws
        /// NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return obj.name;
        }
    }

    public class set_Nomenklatura : XPObject
    {
        public set_Org org;
        public string g_id;
        [Size(1000)]
        public string name;        
        [Size(2000)]
        public string description;
        public set_Okei okei;
        public string kod_smeta;
        public int id_smeta;

        public set_Nomenklatura() { }
        public set_Nomenklatura(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }

    public class set_SpecialZak : XPObject
    {        
        public string g_id;
        public string code;
        [Size(2000)]
        public string name;
        [Size(2000)]
        public string full_name;
        public bool actual;
        public bool pg;

        public set_SpecialZak() { }
        public set_SpecialZak(Session session) : base(session) { }

        public override string ToString()
        {
            return name;
        }
    }
}
