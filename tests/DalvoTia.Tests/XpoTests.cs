/*
 * Checks the persistent classes against a fresh SQLite base: scalar round trips for every class,
 * references and associations, criteria in several forms, and XPView results converted by cls_Xpo.
 * Each test builds its own base with NewBase, writes with one session and reads with a later one,
 * so the assertions see stored data or, where a session is kept, its cached objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Exceptions;
using Mono.Data.Sqlite;
using Xunit;

// The persistent classes in a fresh ZakupkiBase.s3db made from the shipped schema, opened through cls_Xpo.Get_Session.
public class XpoTests
{
    /// <summary>
    /// Runs the whole schema script from the settings folder beside the test binaries in a
    /// GUID-named temporary folder, so no two tests share data.
    /// </summary>
    static cls_Xpo NewBase()
    {
        string dir = Path.Combine(Path.GetTempPath(), "dalvotia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string db = Path.Combine(dir, "ZakupkiBase.s3db");
        using (var c = new SqliteConnection("Data Source=" + db))
        {
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", "ZakupkiBase.sql"));
                cmd.ExecuteNonQuery();
            }
        }
        return new cls_Xpo { Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(db) };
    }

    /// <summary>
    /// One fixed value per member type, so the written and expected values are equal; any other
    /// type gets 42 through Convert.ChangeType, such as 42 as int or 42m as decimal, and must
    /// accept that conversion.
    /// </summary>
    static object Sample(Type t)
    {
        return t == typeof(string) ? "Закупка №1" : t == typeof(DateTime) ? new DateTime(2021, 3, 4, 5, 6, 7)
            : t == typeof(bool) ? true : t == typeof(double) ? 12.5 : Convert.ChangeType(42, t);
    }

    [Fact]
    public void EveryPersistentClassIsStoredAndReadBack()
    {
        cls_Xpo xpo = NewBase();
        // Every XPObject subclass in the model's assembly, so a new persistent class is covered
        // without changing the test.
        var types = typeof(set_Org).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(XPObject))).ToList();
        var keys = new Dictionary<Type, int>();
        using (Session s = xpo.Get_Session())
            foreach (Type t in types)
            {
                var o = (XPObject)Activator.CreateInstance(t, s);
                // Only scalar members are filled; the key comes from the base and references stay
                // null.
                foreach (var m in s.GetClassInfo(t).PersistentProperties.Where(m => m.Name != "Oid" && m.ReferenceType == null))
                    o.SetMemberValue(m.Name, Sample(m.MemberType));
                o.Save();
                keys[t] = o.Oid;
            }
        // The writing session is already disposed, so these objects are loaded again from the
        // base.
        using (Session s = xpo.Get_Session("", true))
            foreach (Type t in types)
            {
                var o = (XPObject)s.GetObjectByKey(t, keys[t]);
                foreach (var m in s.GetClassInfo(t).PersistentProperties.Where(m => m.Name != "Oid" && m.ReferenceType == null))
                    Assert.Equal(Sample(m.MemberType), o.GetMemberValue(m.Name));
            }
        // Guards against reflection finding nothing, which would let both loops pass without
        // checking anything.
        Assert.Contains(typeof(set_LocalSettings), types);
    }

    [Fact]
    public void ReferencesAndAssociationsAreStoredAsKeys()
    {
        cls_Xpo xpo = NewBase();
        int zakOid, userOid;
        using (Session s = xpo.Get_Session())
        {
            var org = new set_Org(s) { Name = "Школа" };
            var user = new set_User(s) { Name = "Иванов" };
            user.Orgs.Add(org);
            var zak = new set_Zakupka(s) { org = org, fin_god = "2021", code = new set_idZak(s) { number_zak = "7" } };
            zak.KBKs.Add(new set_KbkPayments(s) { sum = 100 });
            zak.planZak = new set_PlanZak(s) { zakupka = zak, org = org };
            // The code, KBK and plan objects go to the base along with the purchase, since the
            // next session reaches them through it.
            zak.Save();
            user.Save();
            zakOid = zak.Oid;
            userOid = user.Oid;
        }
        using (Session s = xpo.Get_Session())
        {
            var zak = s.GetObjectByKey<set_Zakupka>(zakOid);
            Assert.Equal("7", zak.code.number_zak);
            // Within one session a key yields one instance, so both ends of each link are compared
            // with Assert.Same.
            Assert.Same(zak, zak.planZak.zakupka);
            Assert.Same(zak, zak.KBKs.Single().Zakupka);
            var user = s.GetObjectByKey<set_User>(userOid);
            Assert.Same(zak.org, user.Orgs.Single());
            Assert.Same(user, zak.org.Users.Single());

            using (Session other = xpo.Get_Session("", true))
            {
                var z = other.GetObjectByKey<set_Zakupka>(zakOid);
                z.fin_god = "2022";
                z.Save();
            }
            // s keeps its cached 2021 written before the other session's change, until the object
            // is asked for with the reload flag.
            Assert.Equal("2021", s.GetObjectByKey<set_Zakupka>(zakOid).fin_god);
            Assert.Equal("2022", s.GetObjectByKey<set_Zakupka>(zakOid, true).fin_god);

            // Deleting the KBK and the org removes them from the open collections at once.
            zak.KBKs[0].Delete();
            zak.org.Delete();
            Assert.Empty(zak.KBKs);
            Assert.Empty(user.Orgs);
        }
        using (Session s = xpo.Get_Session())
        {
            // In a new session the deleted org is neither the purchase's reference nor among the
            // user's orgs.
            Assert.Null(s.GetObjectByKey<set_Zakupka>(zakOid).org);
            Assert.Empty(s.GetObjectByKey<set_User>(userOid).Orgs);
        }
    }

    [Fact]
    public void CriteriaSelectAsTheJobsWriteThem()
    {
        cls_Xpo xpo = NewBase();
        var day = new DateTime(2021, 6, 1);
        using (Session s = xpo.Get_Session())
        {
            var org = new set_Org(s) { Name = "Школа" };
            new set_User(s) { Name = "Иванов", Password = "h1" }.Save();
            new set_User(s) { Name = "Петров" }.Save();
            new set_KVR(s) { Kod = "244", begin_date = new DateTime(2020, 1, 1), end_date = new DateTime(2030, 1, 1) }.Save();
            new set_KVR(s) { Kod = "244", begin_date = new DateTime(2022, 1, 1) }.Save();
            new set_KVR(s) { Kod = "243" }.Save();
            var z1 = new set_Zakupka(s) { org = org, fin_god = "2021", code = new set_idZak(s) { number_zak = "12", ikz = "IKZ1" } };
            z1.KBKs.Add(new set_KbkPayments(s));
            new set_ObjZakupka(s) { Zakupka = z1 }.Save();
            new set_ObjZakupka(s) { fl_zak = true }.Save();
            new set_Zakupka(s) { org = org, fin_god = "2021", code = new set_idZak(s) { number_zak = "12345" } }.Save();
            new set_PlanZak(s) { org = org, fin_god = "2021", zakupka = z1 }.Save();
        }
        using (Session s = xpo.Get_Session())
        {
            // An empty password matches any hash, so Петров passes with h2 while Иванов needs h1.
            set_User Login(string name, string hash) =>
                s.FindObject<set_User>(CriteriaOperator.Parse("Name==? and (IsNullOrEmpty(Password) or Password==?)", name, hash));
            Assert.NotNull(Login("Иванов", "h1"));
            Assert.Null(Login("Иванов", "h2"));
            Assert.NotNull(Login("Петров", "h2"));

            // Of the two 244 rows only the one starting in 2020 is on or before 1 June 2021.
            var kvr = new XPCollection<set_KVR>(s, CriteriaOperator.Parse("Kod = ? and (begin_date<=? or IsNullOrEmpty(begin_date))", "244", day));
            Assert.Equal(new DateTime(2020, 1, 1), kvr.Single().begin_date);
            // The 243 row has no dates, so both IsNullOrEmpty branches let it through.
            Assert.Single(new XPCollection<set_KVR>(s, CriteriaOperator.Parse(
                "Kod==? and (IsNullOrEmpty(begin_date) or begin_date<=?) and (IsNullOrEmpty(end_date) or end_date>=?)", "243", day, day)));

            // Only the first object has a purchase and an unset flag; the second has the flag and
            // no purchase.
            Assert.Single(new XPCollection<set_ObjZakupka>(s, CriteriaOperator.Parse("!fl_zak and !IsNullOrEmpty(Zakupka)")));
            Assert.True(s.FindObject<set_ObjZakupka>(CriteriaOperator.Parse("fl_zak==true and IsNullOrEmpty(Zakupka)")).fl_zak);

            var org = s.FindObject<set_Org>(new BinaryOperator("Name", "Школа"));
            // The path walks from the plan through zakupka and code to ikz, so only the plan tied
            // to z1 matches.
            Assert.NotNull(s.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.ikz==?", org, "2021", "IKZ1")));
            // Both purchases share the org and the year, so the And group finds two.
            Assert.Equal(2, new XPCollection<set_Zakupka>(s, new GroupOperator(GroupOperatorType.And,
                new BinaryOperator("org", org), new BinaryOperator("fin_god", "2021"))).Count);

            // Only z1 got a KBK, so the purchase numbered 12345 is the one with none.
            Assert.Equal("12345", s.FindObject<set_Zakupka>(CriteriaOperator.Parse("KBKs.Count==0")).code.number_zak);
            // Len keeps 12, of length 2, and drops 12345, of length 5.
            Assert.Equal("12", s.FindObject<set_idZak>(CriteriaOperator.Parse("Len(number_zak)<4")).number_zak);
            string oids = string.Join(",", new XPCollection<set_Zakupka>(s).Select(z => z.Oid));
            // The In list joins every purchase key with commas, so both purchases come back.
            Assert.Equal(2, new XPCollection<set_Zakupka>(s, CriteriaOperator.Parse("Oid In (" + oids + ")")).Count);

            Assert.Throws<InvalidPropertyPathException>(() => s.FindObject<set_Zakupka>(CriteriaOperator.Parse("fin_god==? and code.nosuch==?", "2021", "1")));
        }
    }

    [Fact]
    public void ViewsGiveTheColumnsTheGridsRead()
    {
        cls_Xpo xpo = NewBase();
        using (Session s = xpo.Get_Session())
        {
            // The first plan gets this purchase, with type index 3 and sums 1 and 2 giving 3; the
            // second has no purchase and sums to 5.
            var z = new set_Zakupka(s) { name = "Бумага", type = new set_TypeZakupka(s) { index = 3 }, code = new set_idZak(s) { ikz = "IKZ1" } };
            new set_PlanZak(s) { zakupka = z, fin_obes_tek = 1, fin_obes_1god = 2 }.Save();
            new set_PlanZak(s) { fin_obes_tek = 5 }.Save();
        }
        using (Session s = xpo.Get_Session())
        {
            // The unnamed expressions are named Column3 and Column4 by position, and the iif turns
            // a missing purchase into an empty string.
            var v = new XPView(s, typeof(set_PlanZak), "Oid;zakupka.name;iif(!IsNullOrEmpty(zakupka),zakupka.code.ikz,'');fin_obes_tek+fin_obes_1god", null);
            // Descending by the generated name puts the sum of 5 first and the sum of 3 second.
            v.Sorting = new SortingCollection(new SortProperty("Column4", SortingDirection.Descending));
            DataTable t = xpo.XPViewToDataTable(v);
            Assert.Equal(new[] { "Oid", "zakupka.name", "Column3", "Column4" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 5.0, "" }, new[] { t.Rows[0]["Column4"], t.Rows[0]["Column3"] });
            Assert.Equal(new object[] { 3.0, "IKZ1", "Бумага" }, new[] { t.Rows[1]["Column4"], t.Rows[1]["Column3"], t.Rows[1]["zakupka.name"] });

            var named = new XPView(s, typeof(set_PlanZak));
            // Descending order puts the row whose type index is 3 ahead of the plan without a
            // purchase.
            named.AddProperty("zakupka.type", "[zakupka.type.index]", true, true, SortDirection.Descending);
            Assert.Equal(3, xpo.XPViewToDataTable(named).Rows[0]["zakupka.type"]);

            Assert.Equal(2, xpo.XPCollectionToDataTable(new XPCollection(s, typeof(set_PlanZak))).Rows.Count);
            // The bad path surfaces only when Count makes the view load.
            Assert.Throws<InvalidPropertyPathException>(() => new XPView(s, typeof(set_PlanZak), "zakupka.nosuch", null).Count);
        }
    }
}
