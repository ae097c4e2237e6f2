// Stand-in for the DevExpress.XtraEditors.Repository items of each editor kind (their settings and events).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        string nullText = "";
        char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() { return Bind(new TextEdit()); }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() { return Bind(new MemoEdit()); }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += Changed; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton button) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button)); }
        public override BaseEdit CreateEditor() { return Bind(new ButtonEdit()); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += Changed; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        /// <summary>The collection the editor lists (an image combo's own).</summary>
        internal virtual ComboBoxItemCollection ShownItems { get { return Items; } }
        public override BaseEdit CreateEditor() { return Bind(new ComboBoxEdit()); }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items.CollectionChanged += Changed; }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        internal override ComboBoxItemCollection ShownItems { get { return Items; } }
        /// <summary>
        /// Unlike the properties above, setting these three calls no OnPropertiesChanged, so
        /// editors already created are not told of the change; DevExpress editors redraw when such
        /// settings change.
        /// </summary>
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new ImageComboBoxEdit()); }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public override BaseEdit CreateEditor() { return Bind(new DateEdit()); }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() { return Bind(new SpinEdit()); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new CheckEdit()); }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        /// <summary>
        /// Step and ShowTitle also change without OnPropertiesChanged, so an existing progress bar
        /// is not updated when they are set.
        /// </summary>
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new ProgressBarControl()); }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public override BaseEdit CreateEditor() { return Bind(new LookUpEdit()); }
    }
}
