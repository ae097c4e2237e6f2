// Stand-in for DevExpress XPO metadata: persistent classes map to tables by class name, public fields and properties to columns, Oid is the key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; }
    }

    // The name pairs a reference with a collection (one-to-many) or two collections (many-to-many).
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name) { Name = name; }
        /// <summary>
        /// The element type is ignored in this stub; in XPO it names the type held by the
        /// collection that belongs to the association.
        /// </summary>
        public AssociationAttribute(string name, Type elementType) : this(name) { }
        public string Name { get; }
    }
}

namespace DevExpress.Xpo.Metadata
{
    public class XPDictionary
    {
        internal static readonly XPDictionary Default = new XPDictionary();
        readonly Dictionary<Type, XPClassInfo> classes = new Dictionary<Type, XPClassInfo>();

        public XPClassInfo GetClassInfo(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            lock (classes)
            {
                if (!classes.TryGetValue(type, out XPClassInfo ci))
                {
                    if (!typeof(XPBaseObject).IsAssignableFrom(type)) throw new ArgumentException(type.FullName + " is not a persistent class");
                    classes[type] = ci = new XPClassInfo(type);
                    ci.Build();
                }
                return ci;
            }
        }
    }

    public class XPClassInfo
    {
        readonly List<XPMemberInfo> persistent = new List<XPMemberInfo>(), collections = new List<XPMemberInfo>();
        internal XPClassInfo(Type type) { ClassType = type; }

        internal Type ClassType { get; }
        internal string TableName { get { return ClassType.Name; } }
        // The key (Oid) comes first.
        public IList<XPMemberInfo> PersistentProperties { get { return persistent; } }
        public IList<XPMemberInfo> CollectionProperties { get { return collections; } }
        internal IEnumerable<XPMemberInfo> References { get { return persistent.Where(m => m.ReferenceType != null); } }
        internal PropertyDescriptorCollection Descriptors { get; private set; }

        internal XPMemberInfo FindMember(string name)
        {
            return persistent.FirstOrDefault(m => m.Name == name) ?? collections.FirstOrDefault(m => m.Name == name);
        }

        internal XPMemberInfo GetMember(string name)
        {
            return FindMember(name) ?? throw new Exceptions.InvalidPropertyPathException(name, this);
        }

        public object CreateNewObject(Session session) { return Activator.CreateInstance(ClassType, session); }

        // Members from the base class down, in declaration order; the XPO base classes add only Oid.
        internal void Build()
        {
            var chain = new List<Type>();
            for (Type t = ClassType; t != typeof(XPBaseObject); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                var members = t.GetFields(flags).Where(f => !f.IsInitOnly).Cast<MemberInfo>()
                    .Concat(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)).OrderBy(m => m.MetadataToken);
                foreach (MemberInfo mi in members)
                {
                    var m = new XPMemberInfo(this, mi);
                    if (m.IsCollection) collections.Add(m);
                    else if (m.IsPersistent && (mi is FieldInfo || ((PropertyInfo)mi).CanWrite)) persistent.Add(m);
                }
            }
            int key = persistent.FindIndex(m => m.Name == "Oid");
            persistent.Insert(0, persistent[key]);
            persistent.RemoveAt(key + 1);
            Descriptors = new PropertyDescriptorCollection(persistent.Concat(collections).Select(m => (PropertyDescriptor)new MemberDescriptor(m)).ToArray());
        }
    }

    public class XPMemberInfo
    {
        readonly MemberInfo member;
        XPMemberInfo partner;

        internal XPMemberInfo() { }
        internal XPMemberInfo(XPClassInfo owner, MemberInfo mi)
        {
            Owner = owner;
            member = mi;
            Name = mi.Name;
            MemberType = mi is FieldInfo f ? f.FieldType : ((PropertyInfo)mi).PropertyType;
            Association = mi.GetCustomAttribute<AssociationAttribute>()?.Name;
            Size = mi.GetCustomAttribute<SizeAttribute>()?.Size ?? 100;
            Type t = MemberType;
            IsCollection = Association != null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(XPCollection<>);
            // Only primitives, enums, string, DateTime, decimal and persistent references become
            // columns in this stub; XPO also persists types such as Guid, byte[] and nullable
            // values.
            IsPersistent = !IsCollection && (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal)
                || typeof(XPBaseObject).IsAssignableFrom(t));
        }

        public string Name { get; }
        public Type MemberType { get; }
        public bool IsPersistent { get; }
        internal bool IsCollection { get; }
        internal XPClassInfo Owner { get; }
        internal string Association { get; }
        internal int Size { get; }
        public XPClassInfo ReferenceType
        {
            get { return IsPersistent && typeof(XPBaseObject).IsAssignableFrom(MemberType) ? XPDictionary.Default.GetClassInfo(MemberType) : null; }
        }
        public XPClassInfo CollectionElementType
        {
            get { return IsCollection ? XPDictionary.Default.GetClassInfo(MemberType.GetGenericArguments()[0]) : null; }
        }
        // The other end of the association: a reference (one-to-many) or a collection (many-to-many).
        internal XPMemberInfo Partner
        {
            get
            {
                if (partner == null)
                {
                    XPClassInfo other = CollectionElementType ?? ReferenceType;
                    partner = other.PersistentProperties.Concat(other.CollectionProperties).FirstOrDefault(m => m.Association == Association && m != this)
                        ?? throw new InvalidOperationException("Association '" + Association + "' has no other end in " + other.ClassType.Name);
                }
                return partner;
            }
        }
        // Table of a many-to-many association: one column per collection, named by it, holding the key of that collection's owner.
        internal string LinkTable { get { return Association.Replace('-', '_'); } }

        internal object GetValue(object obj) { return member is FieldInfo f ? f.GetValue(obj) : ((PropertyInfo)member).GetValue(obj); }
        internal void SetValue(object obj, object value)
        {
            if (member is FieldInfo f) f.SetValue(obj, value); else ((PropertyInfo)member).SetValue(obj, value);
        }
    }

    class MemberDescriptor : PropertyDescriptor
    {
        readonly XPMemberInfo m;
        internal MemberDescriptor(XPMemberInfo m) : base(m.Name, null) { this.m = m; }
        public override Type ComponentType { get { return m.Owner.ClassType; } }
        public override bool IsReadOnly { get { return m.IsCollection; } }
        public override Type PropertyType { get { return m.MemberType; } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return m.GetValue(component); }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { m.SetValue(component, value); OnValueChanged(component, EventArgs.Empty); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}

namespace DevExpress.Xpo.Metadata.Helpers
{
    // Service columns (locking, deferred deletion); this stand-in maps none, so no member is one.
    public abstract class ServiceField : XPMemberInfo
    {
        ServiceField() { }
    }
}

namespace DevExpress.Xpo.Exceptions
{
    public class InvalidPropertyPathException : Exception
    {
        internal InvalidPropertyPathException(string path, XPClassInfo ci)
            : base("Property '" + path + "' does not exist in " + (ci == null ? "the value" : ci.ClassType.Name)) { }
    }
}
