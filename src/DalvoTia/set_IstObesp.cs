/*
 * Persistent XPO lookup holding a code and a name, referenced by set_Dogovor.ist_obesp; ToString
 * returns name, which may be null.
 */
namespace DalvoTia
{
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_IstObesp : XPObject
    {
        public set_IstObesp() { }
        public set_IstObesp(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public string kod;
        public string name;
        //////////////////////////////////////////////////////
        public override string ToString()
        {
            return name;
        }
    }
}
