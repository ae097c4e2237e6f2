/*
 * Persistent XPO user group holding an index, an image index and names. Its Users collection is
 * the many side of User-UserGroup and is filled from set_User.UserGroup. ToString returns
 * FullName.
 */
namespace DalvoTia
{
    using System;
    using System.Drawing;

    using DevExpress.Xpo;
    using DevExpress.Utils;
    using DevExpress.Data.Filtering;

    public class set_UserGroup : XPObject
    {
        public set_UserGroup() { }
        public set_UserGroup(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public Int32 Index;
        public Int32 ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;
        //////////////////////////////////////////////////////

        [Association("User-UserGroup", typeof(set_User))]
        public XPCollection<set_User> Users
        {
            // Loads the users whose UserGroup field points at this group.
            get { return GetCollection<set_User>("Users"); }
        }

        //////////////////////////////////////////////////////
        public override string ToString()
        {
            return FullName;
        }
        
    }
}
