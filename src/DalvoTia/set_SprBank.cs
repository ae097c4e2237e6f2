/*
 * Persistent XPO bank directory entry holding BIK, Gorod, OKPO, KSch, a Name of up to 254
 * characters and the fl_def flag; ToString returns Name.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_SprBank : XPObject
    {
        public set_SprBank() { }
        public set_SprBank(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public string BIK;
        public string Gorod;
		public string OKPO;
        public string KSch;

        [Size(254)]
        public string Name;
        public Boolean fl_def;
        //////////////////////////////////////////////////////
        
        public override string ToString()
        {
            return Name;
        }

    }
}
