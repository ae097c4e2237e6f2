/*
 * Persistent XPO record of an application user, holding a login name, password, display data, a
 * set_Rule and a group. UserGroup is the reference end of User-UserGroup, and Orgs and OrgsRead
 * pair by association name with set_Org.Users and set_Org.UsersRead. ToString returns FullName.
 */
namespace DalvoTia
{
	using System;
	using System.Drawing;

	using DevExpress.Xpo;
	using DevExpress.Utils;
    using DevExpress.Data.Filtering;

	public class set_User : XPObject
	{
        public set_User() { }
        public set_User(Session session) : base(session) { }

		//////////////////////////////////////////////////////
		public string g_id;
        public Int32 Index;
        public Int32 ImageIndex; 
        public string Name;
        public string Password;
        public Boolean PasswordChange;
        [Size(254)]
        public string FullName;
        public Boolean MaleFemale;
        public Boolean FlRoot;
        public set_Rule Rule;
        public string Phone;
        public string Dolgnost;
        [Size(150)]
        public string Comment;
        public Boolean FlControl;

        /// <summary>
        /// Setting this field adds the user to that group's Users collection.
        /// </summary>
        [Association("User-UserGroup")]
        public set_UserGroup UserGroup;

        [Association("User-Org", typeof(set_Org))]
        public XPCollection<set_Org> Orgs
        {
            get { return GetCollection<set_Org>("Orgs"); }
        }

        /// <summary>
        /// Kept independent of Orgs, so the same organization can appear in either collection, in
        /// both or in neither.
        /// </summary>
        [Association("UserRead-OrgRead", typeof(set_Org))]
        public XPCollection<set_Org> OrgsRead
        {
            get { return GetCollection<set_Org>("OrgsRead"); }
        }

		//////////////////////////////////////////////////////
		public override string ToString()
		{
			return FullName;
		}

	}
}
