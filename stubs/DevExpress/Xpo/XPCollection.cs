// Stand-in for DevExpress XPO collections: the objects of a class that fit a criteria, or one end of an association; a list grids bind to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum SortDirection { None, Ascending, Descending }

    public class SortProperty
    {
        public SortProperty(string propertyName, SortingDirection direction)
        {
            PropertyName = propertyName;
            Property = CriteriaOperator.Parse(propertyName);
            Direction = direction;
        }
        internal string PropertyName { get; }
        internal CriteriaOperator Property { get; }
        internal SortingDirection Direction { get; }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties.Where(p => p != null)) { }
    }

    public class XPCollection : IList, ITypedList
    {
        readonly Session session;
        readonly XPClassInfo ci;
        readonly CriteriaOperator criteria;
        readonly SortingCollection sorting;
        List<object> all;
        // Association end: the owner and its collection member; changes wait for the owner's Save.
        readonly XPBaseObject owner;
        readonly XPMemberInfo member;
        readonly List<KeyValuePair<XPBaseObject, bool>> changes = new List<KeyValuePair<XPBaseObject, bool>>();

        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria = null, params SortProperty[] sortProperties)
        {
            this.session = session;
            ci = session.GetClassInfo(objType);
            criteria = theCriteria;
            sorting = new SortingCollection(sortProperties ?? new SortProperty[0]);
        }
        internal XPCollection(XPBaseObject owner, XPMemberInfo member)
        {
            session = owner.Session;
            ci = member.CollectionElementType;
            this.owner = owner;
            this.member = member;
        }

        public XPClassInfo ObjectClassInfo { get { return ci; } }

        // Loaded on first use.
        List<object> All
        {
            get
            {
                if (all == null) all = session.GetObjects(ci, LoadCriteria(), sorting).Cast<object>().ToList();
                return all;
            }
        }

        CriteriaOperator LoadCriteria()
        {
            if (owner == null) return criteria;
            if (owner.IsNew) return new InKeys(new int[0]);
            if (!member.Partner.IsCollection) return new BinaryOperator(member.Partner.Name, owner);
            return new InKeys(session.LinkedKeys(member, owner.Key));
        }

        public int Count { get { return All.Count; } }
        public object this[int index] { get { return All[index]; } set { throw new NotSupportedException(); } }
        public int IndexOf(object value) { return All.IndexOf(value); }
        public bool Contains(object value) { return All.Contains(value); }
        public IEnumerator GetEnumerator() { return All.ToArray().GetEnumerator(); }

        public int Add(object newObject)
        {
            var o = (XPBaseObject)newObject;
            if (!All.Contains(o)) { all.Add(o); Change(o, true); }
            return all.IndexOf(o);
        }
        public void Remove(object theObject)
        {
            var o = (XPBaseObject)theObject;
            if (All.Remove(o)) Change(o, false);
        }
        public void RemoveAt(int index) { Remove(this[index]); }
        public void Clear() { foreach (object o in All.ToArray()) Remove(o); }
        public void Insert(int index, object value) { Add(value); }

        // One-to-many: the element's reference follows the collection; many-to-many: the link and the other end's loaded list follow.
        void Change(XPBaseObject o, bool added)
        {
            if (owner == null) return;
            changes.Add(new KeyValuePair<XPBaseObject, bool>(o, added));
            XPMemberInfo p = member.Partner;
            if (!p.IsCollection) p.SetValue(o, added ? owner : null);
            else if (o.collections != null && o.collections.TryGetValue(p.Name, out XPCollection other) && other.all != null)
            {
                if (added && !other.all.Contains(owner)) other.all.Add(owner);
                if (!added) other.all.Remove(owner);
            }
        }
        internal void Forget(XPBaseObject o) { all?.Remove(o); }

        internal void SaveChanges()
        {
            foreach (var c in changes.ToArray())
            {
                if (c.Key.IsDeleted) continue;
                session.SaveOne(c.Key);
                if (member.Partner.IsCollection) session.Link(member, owner.Key, c.Key.Key, c.Value);
            }
            changes.Clear();
        }

        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int ICollection.Count { get { return Count; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)All).CopyTo(array, index); }
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return ci.Descriptors; }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ci.ClassType.Name; }
    }

    public class XPCollection<T> : XPCollection, IEnumerable<T>
    {
        public XPCollection(Session session, CriteriaOperator theCriteria = null, params SortProperty[] sortProperties)
            : base(session, typeof(T), theCriteria, sortProperties) { }
        // Without a session: XPO's default session, which this program never connects, so loading fails.
        public XPCollection(CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(new Session(null), typeof(T), theCriteria, sortProperties) { }
        internal XPCollection(XPBaseObject owner, XPMemberInfo member) : base(owner, member) { }

        public new T this[int index] { get { return (T)base[index]; } }
        public new IEnumerator<T> GetEnumerator() { foreach (object o in (IEnumerable)this) yield return (T)o; }
    }

    // Objects whose key is one of a list (association loads); "Oid In (...)" written in code parses to the general In.
    class InKeys : CriteriaOperator
    {
        internal readonly int[] Keys;
        internal InKeys(IEnumerable<int> keys) { Keys = keys.ToArray(); }
        internal override object Eval(object target) { return Keys.Contains(((XPBaseObject)target).Key); }
    }
}
