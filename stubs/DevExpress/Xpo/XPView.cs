// Stand-in for DevExpress XPO views (XPView, XPDataView): rows of expression values over a class's objects, or of an SQL result, for grids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class ViewProperty
    {
        internal ViewProperty(string name, CriteriaOperator property, SortDirection sorting)
        {
            Name = name;
            Property = property;
            Sorting = sorting;
        }
        public string Name { get; }
        internal CriteriaOperator Property { get; }
        internal SortDirection Sorting { get; }
    }

    public class ViewRecord : DescribedItem
    {
        readonly XPView view;
        internal readonly object[] Values;
        internal readonly XPBaseObject Source;
        internal ViewRecord(XPView view, XPBaseObject source, object[] values) { this.view = view; Source = source; Values = values; }
        internal override PropertyDescriptorCollection Properties { get { return view.Descriptors; } }
    }

    // Unnamed expressions of a property list are named Column1, Column2... by their place in it (1-based); plain paths keep their text.
    public class XPView : IList, ITypedList
    {
        readonly Session session;
        readonly XPClassInfo ci;
        CriteriaOperator criteria;
        SortingCollection sorting = new SortingCollection();
        List<ViewRecord> records;
        PropertyDescriptorCollection descriptors;

        public XPView(Session session, Type objType)
        {
            this.session = session;
            ci = session.GetClassInfo(objType);
        }
        public XPView(Session session, Type objType, string properties, CriteriaOperator criteria) : this(session, objType)
        {
            this.criteria = criteria;
            var parts = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i <= properties.Length; i++)
            {
                if (i < properties.Length && properties[i] == '\'') quoted = !quoted;
                if (i == properties.Length || properties[i] == ';' && !quoted) { parts.Add(properties.Substring(start, i - start)); start = i + 1; }
            }
            for (int i = 0; i < parts.Count; i++)
            {
                CriteriaOperator p = CriteriaOperator.Parse(parts[i]);
                AddProperty(p is OperandProperty op ? op.Path : "Column" + (i + 1), p);
            }
        }

        public List<ViewProperty> Properties { get; } = new List<ViewProperty>();
        public CriteriaOperator Criteria { get { return criteria; } set { criteria = value; Reload(); } }
        public SortingCollection Sorting { get { return sorting; } set { sorting = value ?? new SortingCollection(); Reload(); } }

        public ViewProperty AddProperty(string name, string property, bool group = false, bool fetch = true, SortDirection sorting = SortDirection.None)
        {
            return AddProperty(name, CriteriaOperator.Parse(property), group, fetch, sorting);
        }
        /// <summary>
        /// The group and fetch arguments are ignored here: every property is fetched and no rows
        /// are grouped, unlike XPO, where group set to true groups the rows by that property and
        /// fetch set to false leaves the property out of the results.
        /// </summary>
        public ViewProperty AddProperty(string name, CriteriaOperator property, bool group = false, bool fetch = true, SortDirection sorting = SortDirection.None)
        {
            var p = new ViewProperty(name, property, sorting);
            Properties.Add(p);
            Reload();
            return p;
        }

        void Reload() { records = null; descriptors = null; }

        List<ViewRecord> Records
        {
            get
            {
                if (records != null) return records;
                foreach (ViewProperty p in Properties) p.Property.Validate(ci);
                var rows = session.GetObjects(ci, criteria, null).Select(o => new ViewRecord(this, o, Properties.Select(p => KeyOf(p.Property.Eval(o))).ToArray()));
                var keys = sorting.Count > 0
                    ? sorting.Select(s => new KeyValuePair<Func<ViewRecord, object>, bool>(SortKey(s), s.Direction == SortingDirection.Descending))
                    : Properties.Select((p, i) => new { p, i }).Where(x => x.p.Sorting != SortDirection.None)
                        .Select(x => new KeyValuePair<Func<ViewRecord, object>, bool>(r => r.Values[x.i], x.p.Sorting == SortDirection.Descending));
                records = Session.Sort(rows, keys.ToList()).ToList();
                return records;
            }
        }

        // A view holds data, not objects: a reference gives the referenced object's key.
        static object KeyOf(object v) { return v is XPBaseObject b ? (object)b.Key : v; }

        // A sort names a view property, or else is an expression over the class.
        Func<ViewRecord, object> SortKey(SortProperty s)
        {
            int i = Properties.FindIndex(p => p.Name == s.PropertyName);
            if (i >= 0) return r => r.Values[i];
            s.Property.Validate(ci);
            return r => s.Property.Eval(r.Source);
        }

        internal PropertyDescriptorCollection Descriptors
        {
            get
            {
                if (descriptors != null) return descriptors;
                var list = Records;
                descriptors = new PropertyDescriptorCollection(Properties.Select((p, i) => (PropertyDescriptor)new ValueDescriptor(p.Name, i,
                    PathType(p.Property) ?? list.Select(r => r.Values[i]).FirstOrDefault(v => v != null)?.GetType() ?? typeof(object))).ToArray());
                return descriptors;
            }
        }

        // The member type at the end of a property path, or null for other expressions.
        Type PathType(CriteriaOperator c)
        {
            if (!(c is OperandProperty op)) return null;
            Type t = ci.ClassType;
            XPClassInfo cur = ci;
            foreach (string seg in op.Path.Split('.'))
            {
                if (seg == "This") continue;
                if (seg == "Count" && cur == null) { t = typeof(int); continue; }
                XPMemberInfo m = cur.FindMember(seg);
                cur = m.IsCollection ? null : m.ReferenceType;
                t = cur != null ? typeof(int) : m.MemberType;
            }
            return t;
        }

        public int Count { get { return Records.Count; } }
        public ViewRecord this[int index] { get { return Records[index]; } }
        public IEnumerator GetEnumerator() { return Records.GetEnumerator(); }

        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return true; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return Records.Contains(value); }
        int IList.IndexOf(object value) { return Records.IndexOf(value as ViewRecord); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Records).CopyTo(array, index); }
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return Descriptors; }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ci.ClassType.Name; }

        class ValueDescriptor : PropertyDescriptor
        {
            readonly int index;
            readonly Type type;
            internal ValueDescriptor(string name, int index, Type type) : base(name, null) { this.index = index; this.type = type; }
            public override Type ComponentType { get { return typeof(ViewRecord); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return type; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return ((ViewRecord)component).Values[index]; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { throw new NotSupportedException(); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }

    // Rows of an SQL result (Session.ExecuteQuery) for a grid, columns named as the query names them.
    public class XPDataView : IListSource
    {
        readonly DataTable table = new DataTable();
        /// <summary>
        /// The dictionary and class info are ignored here, so the columns come only from the loaded
        /// result's names, typed as object; XPO builds the columns from the class info's members.
        /// </summary>
        public XPDataView(XPDictionary dictionary, XPClassInfo classInfo) { }
        public void LoadData(SelectedData data)
        {
            SelectStatementResult result = data.ResultSet[0];
            table.Reset();
            foreach (string name in result.Names) table.Columns.Add(name, typeof(object));
            foreach (SelectStatementResultRow row in result.Rows) table.Rows.Add(row.Values);
        }
        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return table.DefaultView; }
    }
}
