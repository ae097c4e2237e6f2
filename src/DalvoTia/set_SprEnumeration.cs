/*
 * Persistent XPO enumeration entry holding a Group number, short and full names, a date range, a
 * user and an organization stored as plain strings rather than references, Task and Year numbers,
 * and two flags; ToString returns Name.
 */
namespace DalvoTia
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    public class set_SprEnumeration : XPObject
    {
        public set_SprEnumeration() { }
        public set_SprEnumeration(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public Int32 Group;
        [Size(254)]
        public string Name;
        [Size(1000)]
        public string FullName;
        public DateTime date_begin;
        public DateTime date_end;
        public string User;
        public string Org;
        public Int32 Task;
        public Int32 Year;
        public Boolean fl_sel;
        public Boolean fl_def;
        //////////////////////////////////////////////////////

        public override string ToString()
        {
            return Name;
        }

    }
}
