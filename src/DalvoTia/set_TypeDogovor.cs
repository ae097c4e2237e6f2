/*
 * Persistent XPO record with the same columns as the category classes, linked to a set_Org through
 * Org; ToString returns Name, or null when unset.
 */
using System;
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_TypeDogovor : XPObject
    {
        public string g_id;
        public set_Org Org;
        public int Index;
        public int ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;
        public bool fl_def;

        public set_TypeDogovor() { }
        public set_TypeDogovor(Session session) : base(session) { }
        public override string ToString()
        {
            return Name;
        }
    }
}
