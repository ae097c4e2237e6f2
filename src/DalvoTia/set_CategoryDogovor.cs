/*
 * Persistent XPO record keyed by XPObject's integer Oid and linked by reference to a set_Org; each
 * public field is stored as a column, and ToString returns Name.
 */
using System;
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_CategoryDogovor : XPObject
    {
        public string g_id;
        public set_Org Org;
        public int Index;
        public int ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;
        public bool fl_def;

        public set_CategoryDogovor() { }
        public set_CategoryDogovor(Session session) : base(session) { }
        public override string ToString()
        {
            return Name;
        }
    }
}
