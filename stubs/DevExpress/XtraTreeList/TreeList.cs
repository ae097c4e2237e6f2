// Stand-in for DevExpress.XtraTreeList: a tree of nodes with one value per column, shown in a TreeView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListDragNodesMode { Default, Standard, Advanced }

    /// <summary>
    /// Nothing reads ShowColumns in this stub.
    /// </summary>
    public class TreeListOptionsView { public bool ShowColumns { get; set; } = true; }
    /// <summary>
    /// Nothing reads Editable, so nodes can never be edited in this stub, while the real TreeList
    /// lets the user edit cells when it is true.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }
    public class TreeListOptionsSelection { public bool InvertSelection { get; set; } }

    public partial class TreeList : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Each node shows only its first value, as the item's text, and no column headers are
        /// drawn, unlike the real TreeList, which draws every visible column.
        /// </summary>
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        TreeListNode focused;
        object selectImageList;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Nodes = new TreeListNodes(this, null);
            Controls.Add(view);
            view.AfterSelect += (s, e) => FocusedNode = (TreeListNode)e.Node?.Tag;
            view.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        /// <summary>
        /// Kept but unused, so nodes cannot be dragged here.
        /// </summary>
        public TreeListDragNodesMode DragNodesMode { get; set; }

        /// <summary>The images of the nodes' ImageIndex and SelectImageIndex (an ImageCollection).</summary>
        public object SelectImageList
        {
            get { return selectImageList; }
            set
            {
                selectImageList = value;
                view.ImageList = null;
                if (!(value is ImageCollection c)) return;
                view.ImageList = new ImageList { ImageSize = c.ImageSize };
                view.ImageList.Images.AddRange(c.Images.ToArray());
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (focused == value) return;
                focused = value;
                view.SelectedNode = value?.Item;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
            }
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId, -1, -1, -1); }

        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode parent = parentNodeId < 0 ? null : FindNodeByID(parentNodeId, Nodes);
            TreeListNode node = new TreeListNode(this, nodeData as object[] ?? new[] { nodeData });
            // A negative image index becomes 0, so the first image shows, whereas DevExpress
            // treats -1 as no image.
            node.Item.ImageIndex = Math.Max(imageIndex, 0);
            node.Item.SelectedImageIndex = selectImageIndex < 0 ? node.Item.ImageIndex : selectImageIndex;
            (parent == null ? Nodes : parent.Nodes).Add(node);
            if (focused == null) FocusedNode = node;
            return node;
        }

        public void ClearNodes() { Nodes.Clear(); FocusedNode = null; }

        /// <summary>The first node whose value in the column of that field name equals value.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            TreeListColumn c = Columns[fieldName];
            return c == null ? null : Find(Nodes, n => Equals(n.GetValue(c), value));
        }

        TreeListNode FindNodeByID(int id, TreeListNodes nodes) { return Find(nodes, n => n.Id == id); }

        static TreeListNode Find(TreeListNodes nodes, Func<TreeListNode, bool> match)
        {
            foreach (TreeListNode n in nodes)
            {
                TreeListNode found = match(n) ? n : Find(n.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }

        internal int NextId;
        internal TreeNodeCollection ViewNodes { get { return view.Nodes; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Carries no data in this stub, while the real arguments give the old and the new focused
    /// node.
    /// </summary>
    public class FocusedNodeChangedEventArgs : EventArgs
    {
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly object[] values;
        internal readonly TreeNode Item;

        internal TreeListNode(TreeList treeList, object[] values)
        {
            TreeList = treeList;
            this.values = values;
            Id = treeList.NextId++;
            Nodes = new TreeListNodes(treeList, this);
            Item = new TreeNode(values.Length > 0 && values[0] != null ? values[0].ToString() : "") { Tag = this };
        }

        internal TreeList TreeList { get; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }

        /// <summary>The node's value in a column given as a TreeListColumn, its index or its field name.</summary>
        public object GetValue(object column)
        {
            int i = column is TreeListColumn c ? TreeList.Columns.IndexOf(c) : column is int n ? n : TreeList.Columns.IndexOf(TreeList.Columns[column as string]);
            return i >= 0 && i < values.Length ? values[i] : null;
        }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        readonly TreeList treeList;
        readonly TreeListNode owner;
        internal TreeListNodes(TreeList treeList, TreeListNode owner) { this.treeList = treeList; this.owner = owner; }
        TreeNodeCollection ViewItems { get { return owner == null ? treeList.ViewNodes : owner.Item.Nodes; } }
        protected override void InsertItem(int index, TreeListNode item) { base.InsertItem(index, item); ViewItems.Insert(index, item.Item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ViewItems.RemoveAt(index); }
        protected override void ClearItems() { base.ClearItems(); ViewItems.Clear(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn { public bool ReadOnly { get; set; } }

    public class TreeListColumn
    {
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 50;
        public int MinWidth { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName && fieldName != ""); } }
        public TreeListColumn Add() { TreeListColumn c = new TreeListColumn(); Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
    }
}

// Namespaces the program names in using directives only.
namespace DevExpress.XtraTreeList.Nodes.Operations { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Filter { internal static class NamespaceMarker { } }
