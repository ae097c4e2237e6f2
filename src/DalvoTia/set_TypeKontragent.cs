/*
 * Persistent XPO record that set_Kontragent references through TypeKontragent, linked to a set_Org
 * through Org; ToString returns Name.
 */
using System;
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_TypeKontragent : XPObject
    {
        public string g_id;
        public set_Org Org;
        public int Index;
        public int ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;
        public bool fl_def;

        public set_TypeKontragent() { }
        public set_TypeKontragent(Session session) : base(session) { }
        public override string ToString()
        {
            return Name;
        }
    }
}
