// Stand-in for DevExpress XPO Session: loads, saves and deletes persistent objects in a SQLite database (Mono.Data.Sqlite) and runs SQL on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo
{
    // Criteria are evaluated over the loaded objects; plain "member == value" parts also narrow the SQL that loads them.
    public class Session : IDisposable
    {
        readonly SQLiteConnectionProvider store;
        SqliteConnection conn;
        SqliteTransaction tran;
        readonly Dictionary<XPClassInfo, Dictionary<int, XPBaseObject>> cache = new Dictionary<XPClassInfo, Dictionary<int, XPBaseObject>>();
        HashSet<XPBaseObject> saving;
        List<XPBaseObject> fixups;

        // The session opens its own connection, so it keeps working after the data layer is disposed.
        public Session(IDataLayer layer)
        {
            DataLayer = layer;
            store = (layer as SimpleDataLayer)?.Store as SQLiteConnectionProvider;
        }

        public IDataLayer DataLayer { get; }
        public XPDictionary Dictionary { get { return XPDictionary.Default; } }
        public bool IsConnected { get; private set; } = true;
        public XPClassInfo GetClassInfo(Type classType) { return XPDictionary.Default.GetClassInfo(classType); }

        SqliteConnection Connection
        {
            get
            {
                if (store == null) throw new NotSupportedException("This session has no SQLite data store");
                if (conn == null) conn = store.Open();
                IsConnected = true;
                return conn;
            }
        }

        public void Disconnect()
        {
            tran?.Dispose();
            conn?.Dispose();
            tran = null;
            conn = null;
            IsConnected = false;
        }
        public void Dispose() { Disconnect(); }

        public void BeginTransaction() { tran = Connection.BeginTransaction(); }
        public void CommitTransaction() { tran.Commit(); tran = null; }
        public void RollbackTransaction() { tran.Rollback(); tran = null; }
        public bool InTransaction { get { return tran != null; } }
        void InOwnTransaction(Action action)
        {
            if (tran != null) { action(); return; }
            BeginTransaction();
            try { action(); CommitTransaction(); }
            catch { RollbackTransaction(); throw; }
        }

        SqliteCommand Command(string sql, IList<object> args)
        {
            SqliteCommand c = Connection.CreateCommand();
            c.CommandText = sql;
            c.Transaction = tran;
            for (int i = 0; args != null && i < args.Count; i++) c.Parameters.AddWithValue("@p" + i, DbValue(args[i]));
            return c;
        }
        internal object Exec(string sql, params object[] args)
        {
            using (SqliteCommand c = Command(sql, args)) return c.ExecuteScalar();
        }

        public int ExecuteNonQuery(string sql)
        {
            using (SqliteCommand c = Command(sql, null)) return c.ExecuteNonQuery();
        }

        public SelectedData ExecuteQuery(string sql)
        {
            using (SqliteCommand c = Command(sql, null))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                var rows = new List<SelectStatementResultRow>();
                while (r.Read())
                {
                    var values = new object[r.FieldCount];
                    r.GetValues(values);
                    rows.Add(new SelectStatementResultRow(values.Select(v => v is DBNull ? null : v).ToArray()));
                }
                var names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                return new SelectedData(new SelectStatementResult(rows.ToArray()) { Names = names });
            }
        }

        #region loading
        Dictionary<int, XPBaseObject> Cache(XPClassInfo ci)
        {
            if (!cache.TryGetValue(ci, out var map)) cache[ci] = map = new Dictionary<int, XPBaseObject>();
            return map;
        }

        // Reads the rows, reusing objects already in the session (refilled only on reload), then their references in batches.
        List<XPBaseObject> Load(XPClassInfo ci, string where, IList<object> args, bool reload)
        {
            var result = new List<XPBaseObject>();
            var refs = new List<Tuple<XPBaseObject, XPMemberInfo, int>>();
            Read(ci, where, args, reload, result, refs);
            while (refs.Count > 0)
            {
                var todo = refs;
                refs = new List<Tuple<XPBaseObject, XPMemberInfo, int>>();
                foreach (var byClass in todo.GroupBy(t => t.Item2.ReferenceType))
                {
                    var map = Cache(byClass.Key);
                    var missing = byClass.Select(t => t.Item3).Distinct().Where(k => !map.ContainsKey(k)).ToList();
                    for (int i = 0; i < missing.Count; i += 500)
                        Read(byClass.Key, "Oid IN (" + string.Join(",", missing.Skip(i).Take(500)) + ")", null, false, null, refs);
                    foreach (var t in byClass) t.Item2.SetValue(t.Item1, map.TryGetValue(t.Item3, out var target) ? target : null);
                }
            }
            return result;
        }

        void Read(XPClassInfo ci, string where, IList<object> args, bool reload, List<XPBaseObject> result, List<Tuple<XPBaseObject, XPMemberInfo, int>> refs)
        {
            var map = Cache(ci);
            IList<XPMemberInfo> members = ci.PersistentProperties;
            using (SqliteCommand c = Command("SELECT * FROM [" + ci.TableName + "]" + (where == null ? "" : " WHERE " + where), args))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                int[] cols = members.Select(m => r.GetOrdinal(m.Name)).ToArray();
                while (r.Read())
                {
                    int key = Convert.ToInt32(r.GetValue(cols[0]));
                    if (!map.TryGetValue(key, out XPBaseObject o) || reload)
                    {
                        if (o == null)
                        {
                            o = (XPBaseObject)Activator.CreateInstance(ci.ClassType, true);
                            o.Session = this;
                            o.Key = key;
                            o.IsNew = false;
                            map[key] = o;
                        }
                        for (int i = 1; i < cols.Length; i++)
                        {
                            object raw = r.GetValue(cols[i]);
                            XPMemberInfo m = members[i];
                            if (m.ReferenceType == null) m.SetValue(o, FromDb(raw, m.MemberType));
                            else if (raw is DBNull) m.SetValue(o, null);
                            else refs.Add(Tuple.Create(o, m, Convert.ToInt32(raw)));
                        }
                    }
                    result?.Add(o);
                }
            }
        }

        internal List<XPBaseObject> GetObjects(XPClassInfo ci, CriteriaOperator criteria, IEnumerable<SortProperty> sorting, int top = 0)
        {
            criteria?.Validate(ci);
            sorting = (sorting ?? new SortProperty[0]).ToList();
            foreach (SortProperty s in sorting) s.Property.Validate(ci);
            var where = new List<string>();
            var args = new List<object>();
            Narrow(criteria, ci, where, args);
            IEnumerable<XPBaseObject> q = Load(ci, where.Count == 0 ? null : string.Join(" AND ", where), args, false);
            if (criteria != null) q = q.Where(criteria.Fits);
            q = Sort(q, sorting.Select(s => new KeyValuePair<Func<XPBaseObject, object>, bool>(s.Property.Eval, s.Direction == SortingDirection.Descending)));
            // All matching rows are loaded and filtered in memory before top is applied, whereas
            // XPO turns the criteria, sorting and top into the SQL it sends to the database.
            return (top > 0 ? q.Take(top) : q).ToList();
        }

        internal static IEnumerable<T> Sort<T>(IEnumerable<T> items, IEnumerable<KeyValuePair<Func<T, object>, bool>> keys)
        {
            IOrderedEnumerable<T> o = null;
            IComparer<object> cmp = Comparer<object>.Create(Values.Order);
            foreach (var k in keys)
                o = o == null ? (k.Value ? items.OrderByDescending(k.Key, cmp) : items.OrderBy(k.Key, cmp))
                    : (k.Value ? o.ThenByDescending(k.Key, cmp) : o.ThenBy(k.Key, cmp));
            return o ?? items;
        }

        static void Narrow(CriteriaOperator c, XPClassInfo ci, List<string> where, List<object> args)
        {
            if (c is GroupOperator g && g.Type == GroupOperatorType.And) foreach (var o in g.Operands) Narrow(o, ci, where, args);
            if (c is InKeys k) where.Add("Oid IN (" + string.Join(",", k.Keys) + ")");
            if (c is BinaryOperator b && b.Type == BinaryOperatorType.Equal && b.Left is OperandProperty p && b.Right is OperandValue v)
            {
                XPMemberInfo m = ci.FindMember(p.Path);
                if (m == null || !m.IsPersistent) return;
                object val = v.Value;
                Type t = m.MemberType;
                bool same = m.ReferenceType != null ? val is XPBaseObject x && !x.IsNew || val is int
                    : t == typeof(string) ? val is string : t == typeof(int) || t == typeof(long) ? val is int || val is long : t == typeof(bool) && val is bool;
                if (!same) return;
                where.Add("[" + m.Name + "]=@p" + args.Count);
                args.Add(val);
            }
        }

        public T GetObjectByKey<T>(object id, bool alwaysGoToDataStore = false) { return (T)GetObjectByKey(typeof(T), id, alwaysGoToDataStore); }
        public object GetObjectByKey(Type classType, object id, bool alwaysGoToDataStore = false)
        {
            XPClassInfo ci = GetClassInfo(classType);
            int key = Convert.ToInt32(id);
            if (!alwaysGoToDataStore && Cache(ci).TryGetValue(key, out XPBaseObject o)) return o;
            return Load(ci, "Oid=@p0", new object[] { key }, true).FirstOrDefault();
        }

        public T FindObject<T>(CriteriaOperator criteria, bool selectDeleted = false) { return (T)FindObject(typeof(T), criteria, selectDeleted); }
        public object FindObject(Type classType, CriteriaOperator criteria, bool selectDeleted = false)
        {
            // selectDeleted is ignored in this stub; in XPO it also returns objects that deferred
            // deletion has marked as deleted.
            return GetObjects(GetClassInfo(classType), criteria, null, 1).FirstOrDefault();
        }

        // Only the aggregate the program asks for: Count() of the objects that fit the criteria.
        public object Evaluate(Type objType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            // XPO can evaluate any aggregate or expression here; this stub answers Count() only
            // and throws for anything else.
            if (!(expression is FunctionOperator f && f.Name == "count")) throw new NotSupportedException("Evaluate supports Count() only");
            return GetObjects(GetClassInfo(objType), criteria, null).Count;
        }
        #endregion

        #region saving and deleting
        public void Save(object obj)
        {
            bool top = saving == null;
            if (top) { saving = new HashSet<XPBaseObject>(); fixups = new List<XPBaseObject>(); }
            try
            {
                InOwnTransaction(() =>
                {
                    foreach (XPBaseObject o in Items(obj)) SaveOne(o);
                    if (top) foreach (XPBaseObject o in fixups) Write(o);
                });
            }
            finally { if (top) saving = null; }
        }

        static IEnumerable<XPBaseObject> Items(object obj)
        {
            return obj is XPBaseObject o ? new[] { o } : ((IEnumerable)obj).Cast<XPBaseObject>().ToList();
        }

        // New objects it refers to are saved first; a reference back to an object still being saved is written once that one has its key.
        internal void SaveOne(XPBaseObject o)
        {
            if (o.IsDeleted || !saving.Add(o)) return;
            bool cycle = false;
            foreach (XPMemberInfo m in o.ClassInfo.References)
                if (m.GetValue(o) is XPBaseObject r && r.IsNew && !r.IsDeleted)
                {
                    if (saving.Contains(r)) cycle = true; else SaveOne(r);
                }
            Write(o);
            if (cycle) fixups.Add(o);
            if (o.collections != null) foreach (XPCollection c in o.collections.Values) c.SaveChanges();
        }

        void Write(XPBaseObject o)
        {
            XPClassInfo ci = o.ClassInfo;
            var members = ci.PersistentProperties.Skip(1).ToList();
            var values = members.Select(m => m.GetValue(o)).ToList();
            var names = members.Select(m => "[" + m.Name + "]");
            if (o.IsNew)
            {
                o.Key = Convert.ToInt32(Exec("INSERT INTO [" + ci.TableName + "] (" + string.Join(",", names) + ") VALUES ("
                    + string.Join(",", members.Select((m, i) => "@p" + i)) + "); SELECT last_insert_rowid()", values.ToArray()));
                o.IsNew = false;
                Cache(ci)[o.Key] = o;
            }
            else
            {
                values.Add(o.Key);
                Exec("UPDATE [" + ci.TableName + "] SET " + string.Join(",", names.Select((n, i) => n + "=@p" + i)) + " WHERE Oid=@p" + members.Count, values.ToArray());
            }
        }

        public void Delete(object obj) { InOwnTransaction(() => { foreach (XPBaseObject o in Items(obj)) DeleteOne(o); }); }

        // References to the object are cleared, its many-to-many links dropped, and it leaves the loaded association lists.
        void DeleteOne(XPBaseObject o)
        {
            if (o.IsDeleted) return;
            o.IsDeleted = true;
            XPClassInfo ci = o.ClassInfo;
            foreach (XPMemberInfo m in ci.References.Where(m => m.Association != null))
                if (m.GetValue(o) is XPBaseObject owner && owner.collections != null && owner.collections.TryGetValue(m.Partner.Name, out XPCollection c)) c.Forget(o);
            if (o.IsNew) return;
            foreach (XPMemberInfo m in ci.CollectionProperties)
            {
                XPMemberInfo p = m.Partner;
                if (p.IsCollection)
                {
                    Exec("DELETE FROM [" + m.LinkTable + "] WHERE [" + m.Name + "]=@p0", o.Key);
                    if (o.collections != null && o.collections.TryGetValue(m.Name, out XPCollection mine))
                        foreach (XPBaseObject x in mine)
                            if (x.collections != null && x.collections.TryGetValue(p.Name, out XPCollection theirs)) theirs.Forget(o);
                    continue;
                }
                Exec("UPDATE [" + p.Owner.TableName + "] SET [" + p.Name + "]=NULL WHERE [" + p.Name + "]=@p0", o.Key);
                foreach (XPBaseObject x in Cache(p.Owner).Values) if (p.GetValue(x) == o) p.SetValue(x, null);
            }
            Exec("DELETE FROM [" + ci.TableName + "] WHERE Oid=@p0", o.Key);
            Cache(ci).Remove(o.Key);
        }

        internal IEnumerable<int> LinkedKeys(XPMemberInfo m, int ownerKey)
        {
            var keys = new List<int>();
            using (SqliteCommand c = Command("SELECT [" + m.Partner.Name + "] FROM [" + m.LinkTable + "] WHERE [" + m.Name + "]=@p0", new object[] { ownerKey }))
            using (SqliteDataReader r = c.ExecuteReader())
                while (r.Read()) keys.Add(Convert.ToInt32(r.GetValue(0)));
            return keys;
        }

        internal void Link(XPMemberInfo m, int ownerKey, int otherKey, bool add)
        {
            string cols = "[" + m.Name + "],[" + m.Partner.Name + "]";
            Exec(add ? "INSERT OR IGNORE INTO [" + m.LinkTable + "] (" + cols + ") VALUES (@p0,@p1)"
                : "DELETE FROM [" + m.LinkTable + "] WHERE [" + m.Name + "]=@p0 AND [" + m.Partner.Name + "]=@p1", ownerKey, otherKey);
        }
        #endregion

        #region values
        // Dates are stored as text (yyyy-MM-dd HH:mm:ss.FFFFFFF), DateTime.MinValue as NULL, references as the key, booleans as 0/1.
        internal static object DbValue(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case XPBaseObject x: return x.IsNew ? (object)DBNull.Value : x.Key;
                case DateTime d: return d == DateTime.MinValue ? (object)DBNull.Value : d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
                case bool b: return b ? 1 : 0;
                case Enum e: return Convert.ToInt32(e);
                default: return v;
            }
        }

        static object FromDb(object raw, Type type)
        {
            if (raw is DBNull) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(DateTime)) return raw as DateTime? ?? DateTime.Parse((string)raw, CultureInfo.InvariantCulture);
            if (type == typeof(bool)) return Convert.ToBoolean(raw);
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt32(raw));
            return Convert.ChangeType(raw, type, CultureInfo.InvariantCulture);
        }
        #endregion
    }

    public interface IDataLayer : IDisposable
    {
        ModificationResult ModifyData(params ModificationStatement[] dmlStatements);
    }

    // Holds the data store only: each Session opens its own connection from it.
    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore provider) { Store = provider; }
        internal IDataStore Store { get; }
        public void Dispose() { }

        /// <summary>
        /// Only DeleteStatement is handled, so the cast in the foreach throws for any other
        /// statement; XPO's data layer also runs inserts and updates.
        /// </summary>
        public ModificationResult ModifyData(params ModificationStatement[] dmlStatements)
        {
            using (var s = new Session(this))
                foreach (DeleteStatement d in dmlStatements)
                {
                    var keys = s.GetObjects(d.ClassInfo, d.Criteria, null).Select(o => o.Key);
                    s.Exec("DELETE FROM [" + d.ClassInfo.TableName + "] WHERE Oid IN (" + string.Join(",", keys) + ")");
                }
            return new ModificationResult();
        }
    }

    public static class XpoDefault
    {
        /// <summary>
        /// Only SQLite connection strings are accepted, and autoCreateOption is ignored, so no
        /// database or schema is created; XPO supports many providers and creates both when given
        /// DatabaseAndSchema.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
        {
            var parts = connectionString.Split(';').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim().ToLowerInvariant(), p => p[1].Trim());
            if (!parts.TryGetValue("xpoprovider", out string provider) || provider != "SQLite" || !parts.ContainsKey("data source"))
                throw new NotSupportedException("Only XpoProvider=SQLite connection strings are supported: " + connectionString);
            return new SQLiteConnectionProvider(parts["data source"]);
        }
    }

    // A SOAP data store; no such service exists here, so a session on it fails at its first query.
    public class WebServiceDataStore : IDataStore
    {
        public WebServiceDataStore(string url, AutoCreateOption autoCreateOption) { }
    }
}

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }
    public interface IDataStore { }

    public class SQLiteConnectionProvider : IDataStore
    {
        readonly string file;
        internal SQLiteConnectionProvider(string file) { this.file = file; }
        public static string GetConnectionString(string database) { return "XpoProvider=SQLite;Data Source=" + database; }

        // Windows paths (backslashes, relative to the current folder) work here too; the database must exist (its schema ships as SQL).
        internal SqliteConnection Open()
        {
            string path = file.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (!System.IO.File.Exists(path)) throw new System.IO.FileNotFoundException("Database not found", path);
            var c = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
            c.Open();
            return c;
        }
    }

    // XPO's Firebird provider: the program only asks it for a connection, made from FirebirdClient by name.
    public class FirebirdConnectionProvider
    {
        public static System.Data.IDbConnection CreateConnection(string connectionString)
        {
            return (System.Data.IDbConnection)Activator.CreateInstance(Type.GetType("FirebirdSql.Data.FirebirdClient.FbConnection, FirebirdSql.Data.FirebirdClient", true), connectionString);
        }
    }

    public class SelectedData
    {
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; }
    }
    public class SelectStatementResult
    {
        public SelectStatementResult(SelectStatementResultRow[] rows) { Rows = rows; }
        public SelectStatementResultRow[] Rows { get; }
        internal string[] Names;
    }
    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; }
    }

    public class ModificationResult { }
    public abstract class ModificationStatement
    {
        public int RecordsAffected { get; set; }
    }
    public class DeleteStatement : ModificationStatement
    {
        internal XPClassInfo ClassInfo;
        internal CriteriaOperator Criteria;
    }
}

namespace DevExpress.Xpo.Generators
{
    public class BatchWideDataHolder
    {
        public BatchWideDataHolder(Session session) { }
    }
    public static class DeleteQueryGenerator
    {
        public static List<ModificationStatement> GenerateDelete(XPClassInfo classInfo, CriteriaOperator criteria, BatchWideDataHolder batchWideData)
        {
            return new List<ModificationStatement> { new DeleteStatement { ClassInfo = classInfo, Criteria = criteria } };
        }
    }
}
