/*
 * Persistent XPO record of a rule, referenced from set_User.Rule, holding an index, short and full
 * names and two flags; ToString returns FullName.
 */
namespace DalvoTia
{
    using System;

    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;

	public class set_Rule : XPObject
	{
        public set_Rule() { }
        public set_Rule(Session session) : base(session) { }

        //////////////////////////////////////////////////////
        public string g_id;
        public Int32 Index;
        public string Name;
		[Size(254)] 
        public string FullName;
        public Boolean FlRuleAdmin;
        public Boolean FlRuleOnlyView;
        //////////////////////////////////////////////////////

		public override string ToString()
		{
			return FullName;
		}

	}
}
