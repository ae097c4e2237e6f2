/*
 * Persistent XPO record of a document under a contract, holding a date, number, amount, quantity,
 * codes and classification references; it is linked to its set_Dogovor through the dogovor field,
 * the reference end of Dogovor-DogovorIsp.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

    public class set_DogovorIsp : XPObject
    {
        public set_DogovorIsp() { }
        public set_DogovorIsp(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public set_Org org;
        public DateTime date;
        public string number;
        public string comment;
        public double summa;
        public Int32 code;
        public string code_name;
        public double kolich;
        public Int32 id_smeta;
        public Int32 id_krista;
        public Int32 num;
        public set_GRBS grbs;
        public set_FKR fkr;
        public set_KCSR csr;
        public set_KVR vr;
        public set_KOSGU kosgu;

        //////////////////////////////////////////////////////

        [Association("Dogovor-DogovorIsp")]
        public set_Dogovor dogovor;

        //////////////////////////////////////////////////////
        public override string ToString()
        {
            // String concatenation treats a null number as empty; for example, number "5" gives
            // "Документ № 5 от " followed by the short date.
            return "Документ № "+number+" от "+date.ToShortDateString();
        }
    }
}
