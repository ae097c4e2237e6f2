/*
 * Persistent XPO record of a contract: its organization, category, type, counterparty and purchase
 * links, its dates and amounts, several text codes, and creator and updater stamps. XPObject
 * supplies its integer key, and each public field maps to a column. Its Documents collection and
 * set_DogovorIsp.dogovor are the two ends of the one-to-many association named Dogovor-DogovorIsp.
 * ToString builds the display text from Name, Number and Date.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_Dogovor : XPObject
    {
        public set_Dogovor() { }
        public set_Dogovor(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public set_User User_create;
        public set_User User_update;
        public DateTime Date_create;
        public DateTime Date_update;
        public set_Org Org;
        public set_CategoryDogovor CategoryDogovor;
        public set_TypeDogovor TypeDogovor;
        public string Name;
        public string Number;
        public string NumReestr;
        public DateTime Date;
        public Int32 year;
        public DateTime DateDeistviaBegin;
        public DateTime DateDeistviaEnd;
        public double SumDog;
        public double Avans;

        /// <summary>
        /// Reference end of the Kontragent-Dogovor association; XPO pairs it with the
        /// set_Kontragent side by this association name, so both names must match.
        /// </summary>
        [Association("Kontragent-Dogovor")]
        public set_Kontragent Kontragent;
        public set_Zakupka Zakupka;

        /// <summary>
        /// Stored with a column length of 2000 characters instead of the XPO default length for
        /// strings.
        /// </summary>
        [Size(2000)]
        public string Comment;
        public Int32 id_smeta;
        public Int32 id_krista;
        public double sum_pl;
        public double sum_f;
        public string kbk;
        public string itogpg;
        public string ikz;
        public Int32 num_vers;
        public Int32 num_edit;
        public Int64 id_site;
        public DateTime date_control;
        public set_IstObesp ist_obesp;

        //////////////////////////////////////////////////////
        [Association("Dogovor-DogovorIsp", typeof(set_DogovorIsp))]
        public XPCollection<set_DogovorIsp> Documents
        {
            // Returns the set_DogovorIsp objects whose dogovor field points at this contract;
            // adding one to this collection sets that field.
            get { return GetCollection<set_DogovorIsp>("Documents"); }
        }
        //////////////////////////////////////////////////////
        public override string ToString()
        {
            // Treats a null Name or Number as empty and trims their spaces. Example: Name
            // "Поставка ", Number "12" gives "Поставка № 12 от " followed by the date in the
            // current culture's short format.
            return (Name ?? "").Trim()+" № "+(Number ?? "").Trim()+" от "+Date.ToShortDateString();
        }
    }
}
