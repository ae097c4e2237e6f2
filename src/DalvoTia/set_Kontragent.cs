/*
 * Persistent XPO counterparty record linked to a set_Org, holding name, tax, address and contact
 * strings, a set_SprBank, and references to the category, type, set_Okopf and set_StatusKont
 * lookups. Addresses and Comment allow 500 characters; ToString returns Name.
 */
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_Kontragent : XPObject
    {
        public string g_id;
        public set_Org Org;
        public string Name;
        [Size(500)]
        public string FullName;
        public string INN;
        public string KPP;
        [Size(500)]
        public string AdresU;
        [Size(500)]
        public string AdresP;
        public string AdresE;
        public string Phone;
        public string RukDolg;
        public string RukFIO;
        public string GbDolg;
        public string GbFIO;
        public string RSch;
        public set_SprBank Bank;
        [Size(500)]
        public string Comment;
        public int id_smeta;
        public int id_krista;
        public set_CategoryKontragent CategoryKontragent;
        public set_TypeKontragent TypeKontragent;
        public set_Okopf OKOPF;
        public string OKFS;
        public string OKSM;
        public string OKPO;
        public set_StatusKont status;

        public set_Kontragent() { }
        public set_Kontragent(Session session) : base(session) { }

        /// <summary>
        /// Resolved through the association named Kontragent-Dogovor, which set_Dogovor must also
        /// declare. The string passed to GetCollection must equal the property name.
        /// </summary>
        [Association("Kontragent-Dogovor", typeof(set_Dogovor))]
        public XPCollection<set_Dogovor> Dogovors
        {
            get { return GetCollection<set_Dogovor>("Dogovors"); }
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
