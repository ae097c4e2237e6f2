/*
 * Persistent XPO record that holds an amount, a year and a date for an organization and a
 * set_KodRas code, along with creator and updater stamps and the boolean fl_dog; XPObject supplies
 * its integer key, and each public field maps to a column.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_DogPlatURM : XPObject
    {
        public set_DogPlatURM() { }
        public set_DogPlatURM(Session session) : base(session) { }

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
        public Boolean fl_dog;
        //////////////////////////////////////////////////////
    }
}
