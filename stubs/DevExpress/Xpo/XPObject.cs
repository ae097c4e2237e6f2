// Stand-in for DevExpress XPO persistent objects (XPBaseObject, XPObject): a row of the class's table, saved and deleted through its Session.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.Helpers
{
    // Items whose properties grids and the program read through TypeDescriptor (persistent objects, view records).
    public abstract class DescribedItem : ICustomTypeDescriptor
    {
        internal abstract PropertyDescriptorCollection Properties { get; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return Properties; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) { return Properties; }
        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        string ICustomTypeDescriptor.GetComponentName() { return null; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return null; }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return null; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return EventDescriptorCollection.Empty; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}

namespace DevExpress.Xpo
{
    public interface IXPObject { }

    public abstract class XPBaseObject : DescribedItem, IXPObject
    {
        internal Dictionary<string, XPCollection> collections;

        /// <summary>
        /// A persistent object made with this constructor gets no Session here, so its Save and
        /// Delete fail until a Session is set; XPO's parameterless constructor uses the default
        /// session instead.
        /// </summary>
        protected XPBaseObject() { }
        protected XPBaseObject(Session session) { Session = session; }

        internal Session Session { get; set; }
        internal XPClassInfo ClassInfo { get { return XPDictionary.Default.GetClassInfo(GetType()); } }
        internal bool IsDeleted { get; set; }
        internal bool IsNew = true;
        internal abstract int Key { get; set; }
        internal override PropertyDescriptorCollection Properties { get { return ClassInfo.Descriptors; } }

        public void Save() { Session.Save(this); }
        public void Delete() { Session.Delete(this); }
        public object GetMemberValue(string propertyName) { return ClassInfo.GetMember(propertyName).GetValue(this); }
        public void SetMemberValue(string propertyName, object newValue) { ClassInfo.GetMember(propertyName).SetValue(this, newValue); }

        // The collection end of an association, loaded on first use and kept with the object.
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            if (collections == null) collections = new Dictionary<string, XPCollection>();
            if (!collections.TryGetValue(propertyName, out XPCollection c))
                collections[propertyName] = c = new XPCollection<T>(this, ClassInfo.GetMember(propertyName));
            return (XPCollection<T>)c;
        }
    }

    public class XPObject : XPBaseObject
    {
        public XPObject() { }
        public XPObject(Session session) : base(session) { }
        public int Oid { get; set; } = -1;
        internal override int Key { get { return Oid; } set { Oid = value; } }
    }
}
