/*
 * Shows the records of one flat directory, chosen by a variant number, in a grid and returns the
 * Oid of the chosen record through FlagOK and Id. The caller sets the variant and any filters,
 * sorting or image list before the form is shown. On load, the form resolves the persistent type
 * and builds the criteria. LoadData then fills the grid from a fresh session and focuses the
 * record _iId. Adding and changing records goes to a dedicated edit form for the variant, or to a
 * shared enumeration editor, or to a generic property grid; after a save the list reloads and
 * focuses the saved record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace DalvoTia
{
    /// <summary>
    /// Плоский справочник: список записей варианта cls_App.SprVariants (или группы set_SprEnumeration 991-993),
    /// добавление, изменение, удаление; при выборе возвращает Oid записи (FlagOK, Id).
    /// </summary>
    public class form_AnySpr : DevExpress.XtraEditors.XtraForm
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private PanelControl panelButtons;
        private SimpleButton bAdd;
        private SimpleButton bEdit;
        private SimpleButton bDelete;
        private SimpleButton bSelect;
        private SimpleButton bClose;

        private int _iId;           // выбранная запись; при открытии - запись для позиционирования
        /// <summary>
        /// Kept apart from _iId because _iId changes on selection and after saves. This is the
        /// value EditRecord passes to formEdit_KbkPayments.
        /// </summary>
        private int _iStart;        // id из конструктора (для сумм по КБК -2 означает суммы финансирования)
        private bool _FlagOK;
        /// <summary>
        /// Must be set through Set_SprVariant before the form loads, because form_AnySpr_Load
        /// resolves _Type from it.
        /// </summary>
        private cls_App.SprVariants _SprVariant;
        private Type _Type;
        /// <summary>
        /// The caller's filter. form_AnySpr_Load widens it with the group and variant-specific
        /// conditions before the first LoadData.
        /// </summary>
        private CriteriaOperator _Criteria;
        private SortProperty _Sorting;
        private ImageCollection _ImageCollection;
        private string _ImageField;
        /// <summary>
        /// Owns the collection bound to the grid. Each LoadData replaces it, and Dispose releases
        /// the last one.
        /// </summary>
        private Session _sess;

        public int int_VariantValue1;    // Oid пользователя (организации пользователя) или 1 - весь справочник
        public int int_VariantValue2;    // Oid типа закупки для условий закупки
        public bool bool_VariantValue;   // true - для планов-графиков, false - для планов закупок
        public bool FlagUserRights = true;  // разрешено редактирование

        /// <summary>
        /// No sorting, filter or images. The image field falls back to "ImageIndex".
        /// </summary>
        public form_AnySpr(int id) : this(id, null, null, null, "") { }

        public form_AnySpr(int id, SortProperty sort, CriteriaOperator criteria, ImageCollection image_collection, string image_field)
        {
            InitializeComponent();
            // _iId starts as the record to focus when the list first appears.
            _iId = _iStart = id;
            _Sorting = sort;
            _Criteria = criteria;
            Set_ImageIndexCollection(image_collection, image_field);
        }

        /// <summary>
        /// False until Выбрать picks a row. Closing with Закрыть leaves it false.
        /// </summary>
        public bool FlagOK { get { return _FlagOK; } }
        /// <summary>
        /// Read this only when FlagOK is true. Otherwise it holds the constructor id or the id of
        /// the last record saved from this form.
        /// </summary>
        public int Id { get { return _iId; } }

        public void Set_SprVariant(int spr_var) { _SprVariant = (cls_App.SprVariants)spr_var; }
        public void Set_Criteria(CriteriaOperator criteria) { _Criteria = criteria; }
        public void Set_Sorting(SortProperty sort) { _Sorting = sort; }
        /// <summary>
        /// A height of zero or less keeps the current height. For example, Set_Size(600) changes
        /// only the width.
        /// </summary>
        public void Set_Size(int w, int h = -1)
        {
            Width = w;
            if (h > 0) Height = h;
        }
        public void Set_ImageIndexCollection(ImageCollection image_collection, string image_field = "")
        {
            _ImageCollection = image_collection;
            // A null or empty name defaults to "ImageIndex", which LoadData also hides as a plain
            // column.
            _ImageField = string.IsNullOrEmpty(image_field) ? "ImageIndex" : image_field;
        }

        private void form_AnySpr_Load(object sender, EventArgs e)
        {
            try
            {
                int v = (int)_SprVariant;
                bool fl_enum = SOLRILIAGlobal.oFuncXpo.IsSprEnumeration(v);
                // Enumeration variants all share the set_SprEnumeration type and are told apart by
                // their Group value. A null result is turned into a message below and the grid
                // stays empty.
                _Type = fl_enum ? typeof(set_SprEnumeration) : SOLRILIAGlobal.oFuncXpo.GetTypeSprVariants(v);
                if (_Type == null) throw new Exception("Справочник " + v + " не найден");
                // The group filter is added only when the caller gave no criteria of its own.
                if (fl_enum && ReferenceEquals(_Criteria, null)) _Criteria = new BinaryOperator("Group", v);
                switch (_SprVariant)
                {
                    case cls_App.SprVariants.Spr_Org:
                        // организации пользователя
                        if (int_VariantValue1 > 0) _Criteria = CriteriaOperator.And(_Criteria, new ContainsOperator("Users", new BinaryOperator("Oid", int_VariantValue1)));
                        break;
                    case cls_App.SprVariants.Spr_UslZakupka:
                        if (int_VariantValue2 > 0) _Criteria = CriteriaOperator.And(_Criteria, new BinaryOperator("typeZ.Oid", int_VariantValue2));
                        break;
                    case cls_App.SprVariants.Spr_ObosnovanieIzm:
                    case cls_App.SprVariants.Spr_SpecialZak:
                        // из карточки плана - только действующие записи своего вида плана
                        if (int_VariantValue1 != 1) _Criteria = CriteriaOperator.And(_Criteria, CriteriaOperator.Parse("pg==? and actual", bool_VariantValue));
                        break;
                    case cls_App.SprVariants.Spr_StatusDoc:
                        _Criteria = CriteriaOperator.And(_Criteria, CriteriaOperator.Parse("fl_last"));
                        break;
                }
                // The status journal is read-only. Status documents and KBK payments can be edited
                // but not added or deleted. For example, with Spr_StatusDoc fl_ro is false and
                // fl_new is false, so only Изменить shows.
                bool fl_ro = _SprVariant == cls_App.SprVariants.Spr_StatusDocJournal;
                bool fl_new = !fl_ro && _SprVariant != cls_App.SprVariants.Spr_StatusDoc && _SprVariant != cls_App.SprVariants.Spr_KbkPayments;
                bAdd.Visible = bDelete.Visible = FlagUserRights && fl_new;
                bEdit.Visible = FlagUserRights && !fl_ro;
                LoadData();
                gridView1.ShowFindPanel();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        // Заполнение списка (в новой сессии, чтобы видеть сохраненное формами редактирования) и позиционирование на _iId
        private void LoadData()
        {
            // The previous collection belongs to the old session, so the session is disposed only
            // when the grid is about to be rebound.
            if (_sess != null) _sess.Dispose();
            _sess = SOLRILIAGlobal.oXpo.Get_Session("", true);
            // Clearing lets the grid build its columns again from the new collection's properties.
            // The hiding and captions below depend on these columns.
            gridView1.Columns.Clear();
            gridControl1.DataSource = new XPCollection(_sess, _Type, _Criteria, _Sorting);
            foreach (string f in new[] { "Oid", "g_id", "ImageIndex" })
                if (gridView1.Columns[f] != null) gridView1.Columns[f].Visible = false;
            // широкие таблицы (организации, контрагенты) - только первые 8 полей
            int n = 0;
            foreach (GridColumn c in gridView1.Columns)
            {
                c.Caption = Caption(c.FieldName);
                // Only columns still visible are counted, so the hidden Oid, g_id and ImageIndex
                // columns do not use up the eight slots. The ninth visible field and every later
                // one is hidden.
                if (c.Visible && ++n > 8) c.Visible = false;
            }
            if (_ImageCollection != null)
            {
                // Reuses the image field's column, or adds it when the type has none. Each combo
                // item maps the integer value i to picture i, so the cell shows an icon instead of
                // a number.
                GridColumn col = gridView1.Columns[_ImageField] ?? gridView1.Columns.AddField(_ImageField);
                RepositoryItemImageComboBox ri = new RepositoryItemImageComboBox { SmallImages = _ImageCollection };
                for (int i = 0; i < _ImageCollection.Images.Count; i++) ri.Items.Add(new ImageComboBoxItem("", i, i));
                col.ColumnEdit = ri;
                col.Caption = "";
                col.Width = 24;
                col.VisibleIndex = 0;
            }
            // Scans every row. If no Oid equals _iId (for example -1 after an add that reports no
            // id), the grid keeps its default focus. The cast assumes the directory type derives
            // from XPObject.
            for (int h = 0; h < gridView1.DataRowCount; h++)
                if (((XPObject)gridView1.GetRow(h)).Oid == _iId) gridView1.FocusedRowHandle = h;
        }

        /// <summary>
        /// The match ignores case. Fields with no mapping keep their own name as the caption.
        /// </summary>
        private static string Caption(string field)
        {
            switch (field.ToLower())
            {
                case "kod": case "code": return "Код";
                case "name": return "Наименование";
                case "inn": return "ИНН";
                case "kpp": return "КПП";
                case "fullname": case "full_name": return "Полное наименование";
                case "actual": return "Действует";
                case "fl_def": return "По умолчанию";
                case "begin_date": case "date_begin": return "Дата начала";
                case "end_date": case "date_end": return "Дата окончания";
                default: return field;
            }
        }

        /// <summary>
        /// Null when the list is empty or no data row is focused, and every caller returns early in
        /// that case.
        /// </summary>
        private XPObject FocusedRecord()
        {
            return gridView1.GetRow(gridView1.FocusedRowHandle) as XPObject;
        }

        /// <summary>
        /// No DialogResult is set, so callers must check FlagOK and Id after the form closes.
        /// </summary>
        private void bSelect_Click(object sender, EventArgs e)
        {
            XPObject o = FocusedRecord();
            if (o == null) return;
            _iId = o.Oid;
            _FlagOK = true;
            Close();
        }

        /// <summary>
        /// An id of -1 tells every editor path to create a new record.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e) { EditRecord(-1); }

        private void bEdit_Click(object sender, EventArgs e)
        {
            XPObject o = FocusedRecord();
            if (o != null) EditRecord(o.Oid);
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                XPObject o = FocusedRecord();
                // The default button is No, so pressing Enter does not delete.
                if (o == null || XtraMessageBox.Show("Удалить запись?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
                o.Delete();
                // Reloads so the deleted row disappears; focus then falls back to the grid default
                // if _iId was the deleted record.
                LoadData();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        // Добавление (id = -1) или изменение записи формой редактирования варианта; без своей формы - правка полей здесь
        private void EditRecord(int id)
        {
            try
            {
                bool ok = false;
                // Starts as the incoming id. The status-document and KBK editors do not report an
                // id, so after adding through them the focus target stays -1.
                int saved = id;
                switch (_SprVariant)
                {
                    case cls_App.SprVariants.Spr_Org:
                        using (formEdit_Org f = new formEdit_Org(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.Id; }
                        break;
                    case cls_App.SprVariants.Spr_User:
                        using (formEdit_User f = new formEdit_User(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.Id; }
                        break;
                    case cls_App.SprVariants.Spr_Kontragent:
                        using (formEdit_Kontragent f = new formEdit_Kontragent(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.Id; }
                        break;
                    case cls_App.SprVariants.Spr_Dogovor:
                        // Each dedicated editor exposes the saved record's id under its own
                        // property name, such as IdDogovor, idO or idZ.
                        using (formEdit_Dogovor f = new formEdit_Dogovor(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.IdDogovor; }
                        break;
                    case cls_App.SprVariants.Spr_ObjZakupka:
                        using (formEdit_ObjZakupka f = new formEdit_ObjZakupka(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.idO; }
                        break;
                    case cls_App.SprVariants.Spr_Zakupka:
                        using (formEdit_Zakupka f = new formEdit_Zakupka(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.idZ; }
                        break;
                    case cls_App.SprVariants.Spr_NPA:
                        using (formEdit_NPA f = new formEdit_NPA(id)) { f.ShowDialog(); ok = f.FlagOK; saved = f.idZ; }
                        break;
                    case cls_App.SprVariants.Spr_StatusDoc:
                        using (formEdit_StatusDoc f = new formEdit_StatusDoc(id)) { f.ShowDialog(); ok = f.FlagOK; }
                        break;
                    case cls_App.SprVariants.Spr_KbkPayments:
                        // Gets the constructor id as well; per the field note, -2 there means
                        // financing sums.
                        using (formEdit_KbkPayments f = new formEdit_KbkPayments(id, _iStart)) { f.ShowDialog(); ok = f.FlagOK; }
                        break;
                    case cls_App.SprVariants.Spr_CategoryDogovor:
                    case cls_App.SprVariants.Spr_TypeDogovor:
                    case cls_App.SprVariants.Spr_CategoryKontragent:
                    case cls_App.SprVariants.Spr_TypeKontragent:
                    case cls_App.SprVariants.Spr_KVR:
                    case cls_App.SprVariants.Spr_FKR:
                    case cls_App.SprVariants.Spr_GRBS:
                    case cls_App.SprVariants.Spr_KCSR:
                    case cls_App.SprVariants.Spr_KOSGU:
                    case cls_App.SprVariants.Spr_PeriodZak:
                    case cls_App.SprVariants.Spr_PVR:
                    case cls_App.SprVariants.Spr_KodRas:
                        // These classifier variants use the shared enumeration editor, which
                        // receives the variant number as its group.
                        ok = EditEnumeration(id, ref saved);
                        break;
                    default:
                        ok = EditInForm(id, ref saved);
                        break;
                }
                // A cancelled editor leaves both the focus target and the list untouched.
                if (!ok) return;
                _iId = saved;
                LoadData();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private bool EditEnumeration(int id, ref int saved)
        {
            using (formEdit_SprEnumeration f = new formEdit_SprEnumeration(id))
            {
                f.Set_SprVariant((int)_SprVariant);
                // Passes the same image list so the editor can offer the icons shown in the grid.
                f.Set_ImageIndexCollection(_ImageCollection);
                f.ShowDialog();
                saved = f.Id;
                return f.FlagOK;
            }
        }

        // Правка полей записи справочника, для которого нет своей формы редактирования
        private bool EditInForm(int id, ref int saved)
        {
            // The separate session keeps unsaved edits out of the list's session. If the dialog is
            // cancelled, the object is dropped with this session and nothing is stored.
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", true))
            using (XtraForm f = new XtraForm { Text = Text, Size = new Size(500, 420), StartPosition = FormStartPosition.CenterParent })
            {
                // For an existing record, passing true reloads it from the database rather than
                // taking a cached copy.
                XPObject o = (XPObject)(id == -1 ? s.GetClassInfo(_Type).CreateNewObject(s) : s.GetObjectByKey(_Type, id, true));
                // Null means the record no longer exists, which the caller treats as a cancel.
                if (o == null) return false;
                // Defaults are set through public fields found by name. The set_Org value is
                // loaded into this session because a reference has to come from the same session
                // as the object.
                if (id == -1)
                    foreach (System.Reflection.FieldInfo fi in _Type.GetFields())
                    {
                        // новая запись: свой g_id, группа перечисления и текущая организация
                        if (fi.Name == "g_id") fi.SetValue(o, Guid.NewGuid().ToString());
                        if (fi.Name == "Group") fi.SetValue(o, (int)_SprVariant);
                        if (fi.FieldType == typeof(set_Org)) fi.SetValue(o, s.GetObjectByKey<set_Org>(SOLRILIAGlobal.oXpo.Org.Oid));
                    }
                PropertyGridControl grid = new PropertyGridControl { Dock = DockStyle.Fill, RowHeaderWidth = 40, RecordWidth = 60 };
                foreach (XPMemberInfo m in s.GetClassInfo(_Type).PersistentProperties)
                {
                    // Keys are not shown, so the user cannot change them.
                    if (m.Name == "Oid" || m.Name == "g_id") continue;
                    EditorRow row = new EditorRow(m.Name);
                    row.Properties.Caption = Caption(m.Name);
                    // A reference member gets a lookup over every object of that type in this
                    // session. A bool gets a check box; other types use the grid's default editor.
                    if (m.ReferenceType != null) row.Properties.RowEdit = new RepositoryItemLookUpEdit { DataSource = new XPCollection(s, m.MemberType) };
                    else if (m.MemberType == typeof(bool)) row.Properties.RowEdit = new RepositoryItemCheckEdit();
                    grid.Rows.Add(row);
                }
                grid.SelectedObject = o;
                f.Controls.Add(grid);
                // Only this button returns OK. Closing the window any other way skips the save.
                f.Controls.Add(new SimpleButton { Text = "Сохранить", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom });
                if (f.ShowDialog(this) != DialogResult.OK) return false;
                o.Save();
                // Read after Save, so a new record's Oid is the key just assigned on save.
                saved = o.Oid;
                return true;
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row acts as the Выбрать button whenever that button is visible.
            if (bSelect.Visible) bSelect_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the session of the last LoadData, which no other code disposes.
            if (disposing && _sess != null) _sess.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelButtons = new DevExpress.XtraEditors.PanelControl();
            this.bAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bDelete = new DevExpress.XtraEditors.SimpleButton();
            this.bSelect = new DevExpress.XtraEditors.SimpleButton();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Size = new System.Drawing.Size(530, 36);
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.bAdd, this.bEdit, this.bDelete, this.bSelect, this.bClose });
            this.bAdd.Text = "Добавить";
            this.bAdd.SetBounds(6, 6, 90, 24);
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            this.bEdit.Text = "Изменить";
            this.bEdit.SetBounds(102, 6, 90, 24);
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            this.bDelete.Text = "Удалить";
            this.bDelete.SetBounds(198, 6, 90, 24);
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            this.bSelect.Text = "Выбрать";
            this.bSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bSelect.SetBounds(338, 6, 90, 24);
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            this.bClose.Text = "Закрыть";
            this.bClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.SetBounds(434, 6, 90, 24);
            // 
            // form_AnySpr
            // 
            this.ClientSize = new System.Drawing.Size(530, 420);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelButtons);
            this.CancelButton = this.bClose;
            this.Name = "form_AnySpr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Справочник";
            this.Load += new System.EventHandler(this.form_AnySpr_Load);
            this.ResumeLayout(false);
        }
    }
}
