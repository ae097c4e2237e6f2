/*
 * Shows a hierarchical classifier as a tree and lets the user search it and pick a record, which
 * is returned through FlagOK and Id. Loading links each record to its parent by matching the
 * record's "parent" value to another record's "ref1". It groups the records by parent key and then
 * builds nodes recursively from the root key "". Every node is also kept in _nodes in the order it
 * was created. This list drives both the initial focus on _iId and the wrap-around search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DalvoTia
{
    /// <summary>
    /// Древовидный классификатор (ОКВЭД, ОКВЭД2, ОКП, ОКПД, ОКПД2, ОКДП, ОКЕИ, ОКОПФ): дерево по parent (ref1 родителя),
    /// поиск по коду и наименованию, выбор записи (FlagOK, Id).
    /// </summary>
    public class form_AnySprTree : DevExpress.XtraEditors.XtraForm
    {
        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOid;
        private PanelControl panelFind;
        private TextEdit tFind;
        private SimpleButton bFind;
        private PanelControl panelButtons;
        private SimpleButton bSelect;
        private SimpleButton bClose;

        private int _iId;
        private bool _FlagOK;
        private cls_App.SprVariants _SprVariant;
        private List<TreeListNode> _nodes = new List<TreeListNode>();   // узлы в порядке загрузки, для поиска

        public form_AnySprTree(int id)
        {
            InitializeComponent();
            _iId = id;
        }

        public bool FlagOK { get { return _FlagOK; } }
        public int Id { get { return _iId; } }

        public void Set_SprVariant(int spr_var)
        {
            _SprVariant = (cls_App.SprVariants)spr_var;
            // Takes the enum name without its first four characters and puts Cyrillic
            // abbreviations in place of Latin ones. OKPD is replaced before OKP, so a name like
            // Spr_OKPD2 becomes ОКПД2 and not ОКПD2.
            Text = "Справочник - " + _SprVariant.ToString().Substring(4).ToUpper().Replace("OKVED", "ОКВЭД").Replace("OKPD", "ОКПД")
                .Replace("OKDP", "ОКДП").Replace("OKP", "ОКП").Replace("OKEI", "ОКЕИ").Replace("OKOPF", "ОКОПФ");
        }

        private void form_AnySprTree_Load(object sender, EventArgs e)
        {
            try
            {
                Type type = SOLRILIAGlobal.oFuncXpo.GetTypeSprVariants((int)_SprVariant);
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", true))
                {
                    XPCollection col = new XPCollection(s, type, null, new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    Dictionary<string, List<XPObject>> children = new Dictionary<string, List<XPObject>>();
                    HashSet<string> refs = new HashSet<string>();
                    // The set of all ref1 values is built first, so the next pass can tell whether
                    // a parent key points at a real record.
                    foreach (XPObject o in col) refs.Add(Convert.ToString(o.GetMemberValue("ref1")));
                    foreach (XPObject o in col)
                    {
                        // запись без существующего родителя - в корне
                        string p = Convert.ToString(o.GetMemberValue("parent"));
                        // A record whose parent is missing or equals its own ref1 goes under the
                        // root key "". For example, a record with ref1 "01" and parent "01"
                        // becomes a top-level node.
                        if (!refs.Contains(p) || p == Convert.ToString(o.GetMemberValue("ref1"))) p = "";
                        if (!children.ContainsKey(p)) children[p] = new List<XPObject>();
                        children[p].Add(o);
                    }
                    // -1 appends the root-level nodes with no parent node.
                    AddNodes(children, "", -1);
                }
                // The cast assumes the Oid column holds an int. If no node matches _iId, the tree
                // keeps its default focus.
                TreeListNode n = _nodes.Find(x => (int)x.GetValue(colOid) == _iId);
                if (n != null) treeList1.FocusedNode = n;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void AddNodes(Dictionary<string, List<XPObject>> children, string parent, int parentNodeId)
        {
            List<XPObject> list;
            // A key with no children ends the recursion for that branch.
            if (!children.TryGetValue(parent, out list)) return;
            foreach (XPObject o in list)
            {
                TreeListNode n = treeList1.AppendNode(new object[] { o.GetMemberValue("Kod") + "  " + o.GetMemberValue("Name"), o.Oid }, parentNodeId);
                _nodes.Add(n);
                string r = Convert.ToString(o.GetMemberValue("ref1"));
                // Skipping a ref1 equal to the key being expanded stops a record from recursing
                // into its own group.
                if (r != parent) AddNodes(children, r, n.Id);
            }
        }

        // Поиск следующего за текущим узла, код или наименование которого содержит строку
        private void bFind_Click(object sender, EventArgs e)
        {
            string text = tFind.Text.Trim();
            if (text.Length == 0) return;
            // When nothing is focused, IndexOf gives -1, so the scan starts at the first node.
            int start = _nodes.IndexOf(treeList1.FocusedNode);
            // The scan wraps around and checks the focused node last. For example, with 5 nodes
            // and node 3 focused, the order is 4, 0, 1, 2, 3.
            for (int i = 1; i <= _nodes.Count; i++)
            {
                TreeListNode n = _nodes[(start + i) % _nodes.Count];
                if (Convert.ToString(n.GetValue(colText)).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    treeList1.FocusedNode = n;
                    return;
                }
            }
            XtraMessageBox.Show("Не найдено: " + text, "Поиск");
        }

        private void bSelect_Click(object sender, EventArgs e)
        {
            if (treeList1.FocusedNode == null) return;
            // The tree's double-click handler also runs this, so double-clicking a node picks it.
            _iId = (int)treeList1.FocusedNode.GetValue(colOid);
            _FlagOK = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelFind = new DevExpress.XtraEditors.PanelControl();
            this.tFind = new DevExpress.XtraEditors.TextEdit();
            this.bFind = new DevExpress.XtraEditors.SimpleButton();
            this.panelButtons = new DevExpress.XtraEditors.PanelControl();
            this.bSelect = new DevExpress.XtraEditors.SimpleButton();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.colText.Caption = "Код, наименование";
            this.colText.FieldName = "Name";
            this.colText.Visible = true;
            this.colText.VisibleIndex = 0;
            this.colOid.FieldName = "Oid";
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.colText, this.colOid });
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.DoubleClick += new System.EventHandler(this.bSelect_Click);
            // 
            // panelFind
            // 
            this.panelFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFind.Size = new System.Drawing.Size(530, 34);
            this.panelFind.Controls.AddRange(new System.Windows.Forms.Control[] { this.tFind, this.bFind });
            this.tFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tFind.SetBounds(6, 6, 418, 22);
            this.bFind.Text = "Найти";
            this.bFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bFind.SetBounds(434, 5, 90, 24);
            this.bFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Size = new System.Drawing.Size(530, 36);
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.bSelect, this.bClose });
            this.bSelect.Text = "Выбрать";
            this.bSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bSelect.SetBounds(338, 6, 90, 24);
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            this.bClose.Text = "Закрыть";
            this.bClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.SetBounds(434, 6, 90, 24);
            // 
            // form_AnySprTree
            // 
            this.AcceptButton = this.bFind;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(530, 500);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.panelFind);
            this.Controls.Add(this.panelButtons);
            this.Name = "form_AnySprTree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Справочник";
            this.Load += new System.EventHandler(this.form_AnySprTree_Load);
            this.ResumeLayout(false);
        }
    }
}
