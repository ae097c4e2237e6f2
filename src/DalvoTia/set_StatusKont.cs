/*
 * Persistent XPO lookup of kod and name with no set_Org link; ToString returns name.
 */
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_StatusKont : XPObject
    {
        public string g_id;
        public string kod;
        public string name;

        public set_StatusKont() { }
        public set_StatusKont(Session session) : base(session) { }
        public override string ToString()
        {
            return name;
        }
    }
}
