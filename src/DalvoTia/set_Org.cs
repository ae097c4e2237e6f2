/*
 * Persistent XPO record of an organization, holding names, registration codes, addresses,
 * officials, bank account data, a block for the authorized body, a file path and login fields. Its
 * Users and UsersRead collections form two separate many-to-many associations with set_User,
 * paired by name with set_User.Orgs and set_User.OrgsRead. ToString returns Name.
 */
namespace DalvoTia
{
	using System;
    using System.Data.SqlClient;
	using System.Drawing;

	using DevExpress.Xpo;
	using DevExpress.Utils;
	using DevExpress.Data.Filtering;

	public class set_Org : XPObject
	{
        public set_Org() { }
        public set_Org(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;

        /// <summary>
        /// Size sets the column length; string fields without it get the XPO default length.
        /// </summary>
        [Size(254)]
        public string Name;
        [Size(500)]
        public string FullName;
        [Size(254)]
        public string PPO;
        public string INN;
        public string KPP;
        public string OKTMO;
        public string OKPO;
        public set_Okopf OKOPFs;
        public string OKIO;
        public string IKO;
        public string SPZ;
        [Size(254)]
        public string AdresU;
        [Size(254)]
        public string AdresP;
        public string AdresE;
        public string Phone;
        public string RukDolg;
        public string RukFIO;
        public string GbDolg;
        public string GbFIO;

        public string RSch;
        public string LSch;

        public set_SprBank Bank;
        public Int32 id_smeta;
        public Int32 id_krista;
        //////////////////////////////////////////////////////
        //для уполномоченного органа
		[Size(254)]
        public string NameUpoln;
		[Size(254)]
        public string AdresUpoln;
        public string PhoneUpoln;
        public string MailUpoln;
        public string OKPOUpoln;
        public string OKTMOUpoln;
        public string IspolF;
        public string IspolI;
        public string IspolO;
        public string IspolTel;
        public string IspolFax;
        public string IspolMail;
        public string UtvF;
        public string UtvI;
        public string UtvO;
        [Size(256)]
        public string UtvDolg;
        //////////////////////////////////////////////////////
        [Size(2000)]
        public string PathSmeta;
        public string Login;
        public string Password;
   
		/// <summary>
		/// Because both ends of User-Org are collections, XPO keeps the links in an intermediate
		/// table; adding a user here also makes this organization appear in that user's Orgs.
		/// </summary>
		[Association("User-Org", typeof(set_User))]
		public XPCollection<set_User> Users 
		{
			get	{ return GetCollection<set_User>("Users"); }
		}

        /// <summary>
        /// This is a second, independent set of links, so a user can be in Users, in UsersRead, in
        /// both or in neither.
        /// </summary>
        [Association("UserRead-OrgRead", typeof(set_User))]
        public XPCollection<set_User> UsersRead
        {
            get { return GetCollection<set_User>("UsersRead"); }
        }

        public override string ToString()
        {
            return Name;
        }
	}
}
