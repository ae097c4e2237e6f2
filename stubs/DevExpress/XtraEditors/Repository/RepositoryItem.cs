// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem: the settings of an editor kind, shared by
// stand-alone editors (BaseEdit.Properties), grid columns (ColumnEdit) and bar items (BarEditItem.Edit).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly List<BaseEdit> editors = new List<BaseEdit>();
        bool readOnly;
        public AppearanceObject Appearance { get { return appearance; } }
        public string Name { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;

        /// <summary>The first editor showing these settings, or null for a grid or bar item no editor shows yet.</summary>
        public BaseEdit OwnerEdit { get { return editors.Count > 0 ? editors[0] : null; } }

        /// <summary>A new editor of this kind that shows and raises the events of these very settings
        /// (bar items and grid cells host it; its Properties is this item).</summary>
        public virtual BaseEdit CreateEditor() { return Bind(new BaseEdit()); }

        protected BaseEdit Bind(BaseEdit editor) { editor.Bind(this); return editor; }
        internal void Attach(BaseEdit e) { editors.Add(e); }
        internal void Detach(BaseEdit e) { editors.Remove(e); }

        /// <summary>Every editor showing these settings takes them again.</summary>
        protected void OnPropertiesChanged() { foreach (BaseEdit e in editors.ToArray()) e.ApplyProperties(); }
        protected void Changed(object sender, EventArgs e) { OnPropertiesChanged(); }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }

        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }

        /// <summary>Adds a new item for the editor named ("ImageComboBoxEdit" gives a RepositoryItemImageComboBox).</summary>
        public RepositoryItem Add(string editorName)
        {
            string ns = typeof(RepositoryItem).Namespace + ".RepositoryItem";
            Type t = Type.GetType(ns + editorName) ?? Type.GetType(ns + (editorName.EndsWith("Edit") ? editorName.Substring(0, editorName.Length - 4) : editorName));
            var item = (RepositoryItem)Activator.CreateInstance(t);
            Add(item);
            return item;
        }
    }

    public partial class PersistentRepository : Component
    {
        readonly RepositoryItemCollection items = new RepositoryItemCollection();
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { if (container != null) container.Add(this); }
        public RepositoryItemCollection Items { get { return items; } }
    }
}
