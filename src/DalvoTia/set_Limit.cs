/*
 * Persistent XPO record that holds an amount, a year and a date for an organization and a
 * set_KodRas code, with creator and updater stamps and the two integer ids id_smeta and id_krista;
 * XPObject supplies its integer key.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_Limit : XPObject
    {
        public set_Limit() { }
        public set_Limit(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public set_User User_create;
        public set_User User_update;
        public DateTime Date_create;
        public DateTime Date_update;
        public set_Org Org;
        public double Summ;
        public set_KodRas Kod;
        public Int32 Year;
        public DateTime Date;
        public Int32 id_smeta;
        public Int32 id_krista;
        //////////////////////////////////////////////////////
    }
}
