/*
 * Persistent XPO row of plain columns: a set_User reference, Date, host and account strings, IP,
 * form and table names, TableId, Action, and a Comment of up to 500 characters.
 */
using System;
using DevExpress.Xpo;
namespace DalvoTia
{
    public class set_UsersJournal : XPObject
    {
        public set_User User;
        public DateTime Date;
        public string HostName;
        public string UserNameWin;
        public string IP;
        public string FormName;
        public string TableName;
        public int TableId;
        public string Action;
        [Size(500)]
        public string Comment;

        public set_UsersJournal() { }
        public set_UsersJournal(Session session) : base(session) { }
    }
}
