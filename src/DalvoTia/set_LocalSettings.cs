using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// One setting row of the local settings base (LocalSettingsDB.s3db): keyed by Name, User,
    /// Org, Task and Year; the value sits in Value1, Value2 or Value3.
    /// </summary>
    public class set_LocalSettings : XPObject
    {
        public string g_id;
        public string Name;
        public string User;
        public string Org;
        public string Task;
        public string Year;
        [Size(SizeAttribute.Unlimited)]
        public string Value1;
        [Size(SizeAttribute.Unlimited)]
        public string Value2;
        [Size(SizeAttribute.Unlimited)]
        public string Value3;

        public set_LocalSettings() { }
        public set_LocalSettings(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
}
