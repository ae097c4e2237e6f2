/*
 * Declares XML-serializable data classes for public discussion phases, their suspensions and an
 * unplanned event suspension, plus a window that runs SQL typed or loaded into its source memo.
 * The data classes only hold values. XmlSerializer reads and writes their public properties, and
 * attributes choose element names, date-only formats and the concrete type behind a choice
 * property. In the window, Run opens an XPO session from a shared global object. Text starting
 * with "select" runs as a query and is shown in the grid through an XPDataView built for the
 * persistent class named after the table. Any other text runs as a non-query, and its affected row
 * count and elapsed time go to the result memo.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

/// <summary>
/// Holds a date range. Both properties are written with DataType "date", so only the calendar date
/// is serialized and any time of day is dropped.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase2TypeTerm
{
    private DateTime startDateField;
    private DateTime endDateField;

    [XmlElement(DataType="date")]
    public DateTime startDate
    {
        get
        {
            return this.startDateField;
        }
        set
        {
            this.startDateField = value;
        }
    }

    [XmlElement(DataType="date")]
    public DateTime endDate
    {
        get
        {
            return this.endDateField;
        }
        set
        {
            this.endDateField = value;
        }
    }
}

[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase2TypeChangeType
{
    private object itemField;

    /// <summary>
    /// XmlSerializer picks the element name from the runtime type of Item: a bool is written as
    /// changeTerm and a zfcs_publicDiscussionProtocolType as protocolPlacement. On reading, Item
    /// takes whichever of the two elements is present. Assigning any other type makes serialization
    /// throw.
    /// </summary>
    [XmlElement("changeTerm", typeof(bool)), XmlElement("protocolPlacement", typeof(zfcs_publicDiscussionProtocolType))]
    public object Item
    {
        get
        {
            return this.itemField;
        }
        set
        {
            this.itemField = value;
        }
    }
}

[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionLargePurchasePhase2TypeAttachment : zfcs_attachmentType
{
    private DateTime placingDateField;
    private bool placingDateFieldSpecified;

    public DateTime placingDate
    {
        get
        {
            return this.placingDateField;
        }
        set
        {
            this.placingDateField = value;
        }
    }

    /// <summary>
    /// XmlSerializer writes placingDate only while this flag is true, and sets it to true when
    /// reading finds the element. Assigning placingDate alone leaves the date out of the output.
    /// </summary>
    [XmlIgnore]
    public bool placingDateSpecified
    {
        get
        {
            return this.placingDateFieldSpecified;
        }
        set
        {
            this.placingDateFieldSpecified = value;
        }
    }
}

/// <summary>
/// Suspension record for a phase 1 discussion. It carries that phase's data together with the
/// suspension action, the reason text and both print form variants.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase1SuspensionType
{
    private zfcs_publicDiscussionPhase1SuspensionTypeCommonInfo commonInfoField;
    private zfcs_publicDiscussionPhase1Type phase1Field;
    private zfcs_publicDiscussionrSuspensionActionType actionField;
    private string reasonField;
    private zfcs_printFormType printFormField;
    private zfcs_extPrintFormType extPrintFormField;

    public zfcs_publicDiscussionPhase1SuspensionTypeCommonInfo commonInfo
    {
        get
        {
            return this.commonInfoField;
        }
        set
        {
            this.commonInfoField = value;
        }
    }

    public zfcs_publicDiscussionPhase1Type phase1
    {
        get
        {
            return this.phase1Field;
        }
        set
        {
            this.phase1Field = value;
        }
    }

    public zfcs_publicDiscussionrSuspensionActionType action
    {
        get
        {
            return this.actionField;
        }
        set
        {
            this.actionField = value;
        }
    }

    public string reason
    {
        get
        {
            return this.reasonField;
        }
        set
        {
            this.reasonField = value;
        }
    }

    public zfcs_printFormType printForm
    {
        get
        {
            return this.printFormField;
        }
        set
        {
            this.printFormField = value;
        }
    }

    public zfcs_extPrintFormType extPrintForm
    {
        get
        {
            return this.extPrintFormField;
        }
        set
        {
            this.extPrintFormField = value;
        }
    }
}

/// <summary>
/// Adds the phase 1 discussion number to the shared common info, so a suspension names the
/// discussion it stops.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase1SuspensionTypeCommonInfo : zfcs_publicDiscussionCommonInfoType
{
    private string publicDiscussionPhase1NumField;

    public string publicDiscussionPhase1Num
    {
        get
        {
            return this.publicDiscussionPhase1NumField;
        }
        set
        {
            this.publicDiscussionPhase1NumField = value;
        }
    }
}

/// <summary>
/// Phase 2 counterpart of the phase 1 suspension record, with the phase 2 data in place of phase 1.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase2SuspensionType
{
    private zfcs_publicDiscussionPhase2SuspensionTypeCommonInfo commonInfoField;
    private zfcs_publicDiscussionPhase2Type phase2Field;
    private zfcs_publicDiscussionrSuspensionActionType actionField;
    private string reasonField;
    private zfcs_extPrintFormType extPrintFormField;
    private zfcs_printFormType printFormField;

    public zfcs_publicDiscussionPhase2SuspensionTypeCommonInfo commonInfo
    {
        get
        {
            return this.commonInfoField;
        }
        set
        {
            this.commonInfoField = value;
        }
    }

    public zfcs_publicDiscussionPhase2Type phase2
    {
        get
        {
            return this.phase2Field;
        }
        set
        {
            this.phase2Field = value;
        }
    }

    public zfcs_publicDiscussionrSuspensionActionType action
    {
        get
        {
            return this.actionField;
        }
        set
        {
            this.actionField = value;
        }
    }

    public string reason
    {
        get
        {
            return this.reasonField;
        }
        set
        {
            this.reasonField = value;
        }
    }

    public zfcs_extPrintFormType extPrintForm
    {
        get
        {
            return this.extPrintFormField;
        }
        set
        {
            this.extPrintFormField = value;
        }
    }

    public zfcs_printFormType printForm
    {
        get
        {
            return this.printFormField;
        }
        set
        {
            this.printFormField = value;
        }
    }
}

/// <summary>
/// Carries both the phase 1 and phase 2 numbers, so a phase 2 suspension can be tied back to its
/// discussion.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_publicDiscussionPhase2SuspensionTypeCommonInfo : zfcs_publicDiscussionCommonInfoType
{
    private string publicDiscussionPhase1NumField;
    private string publicDiscussionPhase2NumField;

    public string publicDiscussionPhase1Num
    {
        get
        {
            return this.publicDiscussionPhase1NumField;
        }
        set
        {
            this.publicDiscussionPhase1NumField = value;
        }
    }

    public string publicDiscussionPhase2Num
    {
        get
        {
            return this.publicDiscussionPhase2NumField;
        }
        set
        {
            this.publicDiscussionPhase2NumField = value;
        }
    }
}

/// <summary>
/// schemeVersion is written as an XML attribute of the element, not as a child element. KO is
/// written under the element name "KO", taken from the property name.
/// </summary>
[Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://zakupki.gov.ru/oos/types/1"), GeneratedCode("xsd", "4.0.30319.1")]
public class zfcs_unplannedEventSuspensionType
{
    private string checkNumberField;
    private string regNumberField;
    private zfcs_organizationRef koField;
    private zfcs_eventSuspensionActionType actionField;
    private schemeVersionType schemeVersionField;

    public string checkNumber
    {
        get
        {
            return this.checkNumberField;
        }
        set
        {
            this.checkNumberField = value;
        }
    }

    public string regNumber
    {
        get
        {
            return this.regNumberField;
        }
        set
        {
            this.regNumberField = value;
        }
    }

    public zfcs_organizationRef KO
    {
        get
        {
            return this.koField;
        }
        set
        {
            this.koField = value;
        }
    }

    public zfcs_eventSuspensionActionType action
    {
        get
        {
            return this.actionField;
        }
        set
        {
            this.actionField = value;
        }
    }

    [XmlAttribute]
    public schemeVersionType schemeVersion
    {
        get
        {
            return this.schemeVersionField;
        }
        set
        {
            this.schemeVersionField = value;
        }
    }
}

namespace DalvoTia
{
    using DevExpress.Utils;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Query window: a toolbar panel on top, with a vertical split below it. The source memo sits
    /// above a second split that holds the result grid and the read-only result memo.
    /// </summary>
    public class form_RunQuery : XtraForm
    {
        private PanelControl panelControl1;
        private SimpleButton btnRun;
        private ImageCollection imageCollection1;
        private SimpleButton btnSaveSource;
        private SimpleButton btnPrint;
        private CheckButton chkbtnResult;
        private SplitContainerControl splitContainerControl1;
        private MemoEdit memoSource;
        private SplitContainerControl splitContainerControl2;
        private GridControl gridControl1;
        private GridView gridView1;
        private MemoEdit memoResult;
        private SimpleButton btnDeleteSource;
        private SimpleButton btnOpenSource;
        /// <summary>
        /// Holds imageCollection1, so Dispose releases the toolbar images along with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Position and the result panel setting are applied later, in
        /// the Load handler.
        /// </summary>
        public form_RunQuery(int iId = -1)
        {
            this.InitializeComponent();
        }

        private void btnDeleteSource_Click(object sender, EventArgs e)
        {
            // Clears only the source text. The grid and the result memo keep the output of the
            // last run.
            this.memoSource.Text = "";
        }

        private void btnOpenSource_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Text files(*.txt)|*.txt|CSharp files (*.cs)|*.cs|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Replaces the whole memo content with the file text. It is read with
                // File.ReadAllText's default encoding handling.
                this.memoSource.Text = File.ReadAllText(dialog.FileName);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens a ribbon print preview of whatever the grid currently shows.
            this.gridControl1.ShowRibbonPrintPreview();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // The result memo is cleared before each run, but the grid is not. A non-select
                // run, or a select with no table name, leaves the previous grid data in place.
                this.memoResult.Text = "";
                string Str_sql = this.memoSource.Text;
                // Empty source text does nothing: no session is opened and no message is shown.
                if (Str_sql != string.Empty)
                {
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        // The check is made on the raw text. Leading spaces, a comment or a WITH
                        // clause before select send the text to the non-query branch.
                        if (Str_sql.ToLower().StartsWith("select"))
                        {
                            SelectedData data = session.ExecuteQuery(Str_sql);
                            // Returns an empty string when no separate word "from" is found. In
                            // that case the rows are fetched but never bound.
                            string tableName = this.Get_tableName_from_SQL(Str_sql);
                            // The namespace of the form's own type, which the table name is
                            // appended to.
                            string str2 = base.GetType().Namespace;
                            if (tableName != string.Empty)
                            {
                                // The table name must equal a persistent class name in this form's
                                // namespace, e.g. "from Orders" looks up "DalvoTia.Orders".
                                // Type.GetType without an assembly name searches only the calling
                                // assembly and mscorlib.
                                XPDataView view = new XPDataView(session.Dictionary, session.GetClassInfo(Type.GetType(str2 + "." + tableName)));
                                // Fills the view's rows from the fetched result set. Its columns
                                // come from the class info, not from the result.
                                view.LoadData(data);
                                // Binding the view replaces the grid's previous data source.
                                this.gridControl1.DataSource = view;
                            }
                        }
                        else
                        {
                            // The stopwatch wraps only ExecuteNonQuery, so session creation and UI
                            // updates are not counted in the reported time.
                            Stopwatch stopwatch = new Stopwatch();
                            stopwatch.Start();
                            int num2 = session.ExecuteNonQuery(Str_sql);
                            stopwatch.Stop();
                            // ExecuteNonQuery's return value is shown as is. For statements that
                            // affect no rows it is whatever the provider reports.
                            this.memoResult.Text = this.memoResult.Text + "Обработано строк: " + num2.ToString() + Environment.NewLine;
                            // TimeSpan.ToString gives the hh:mm:ss.fffffff form, for example
                            // 00:00:01.2345678.
                            this.memoResult.Text = this.memoResult.Text + "Время обработки: " + stopwatch.Elapsed.ToString() + Environment.NewLine;
                        }
                        // Disconnect is called only on success. On an exception, the using block
                        // still disposes the session.
                        session.Disconnect();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors from the session, the query, or a type lookup that yields no class are
                // logged with their stack trace at debug level and shown in a message box. The
                // window stays open.
                SOLRILIAGlobal._logger.Debug($"{exception.Message}\r\n                         {exception.StackTrace}");
                XtraMessageBox.Show(exception.Message);
            }
        }

        private void btnSaveSource_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSharp files (*.cs)|*.cs|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Writes the memo text as it is, replacing the content of the chosen file.
                File.WriteAllText(dialog.FileName, this.memoSource.Text);
            }
        }

        private void chkbtnResult_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the state as "True" or "False" under the key form_RunQuery_chkbtnResult. Load
            // reads the same key back.
            SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "form_RunQuery_chkbtnResult", this.chkbtnResult.Checked.ToString(), true, true, 1, "", "", "", "");
            if (this.chkbtnResult.Checked)
            {
                // Shows the panel holding the result memo under the grid.
                this.splitContainerControl2.Panel2.Visible = true;
                this.splitContainerControl2.Panel1.Dock = DockStyle.None;
            }
            else
            {
                // Hides the result memo and lets the grid fill the whole lower split.
                this.splitContainerControl2.Panel2.Visible = false;
                this.splitContainerControl2.Panel1.Dock = DockStyle.Fill;
            }
        }

        private void form_CharpShell_Load(object sender, EventArgs e)
        {
            try
            {
                // Places the window 100 pixels left of and above the cursor, through the shared
                // start-position helper.
                base.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 100, Cursor.Position.Y - 100, base.Width, base.Height);
                // Convert.ToBoolean accepts the stored "True"/"False" in any case, so "false" is
                // the fallback text. Setting Checked raises CheckedChanged, which rewrites the
                // setting and applies the layout, only when the value actually changes.
                this.chkbtnResult.Checked = Convert.ToBoolean(SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "form_RunQuery_chkbtnResult", "false", false, false, 1, "", "", "", ""));
            }
            catch (Exception exception)
            {
                SOLRILIAGlobal._logger.Debug($"{exception.Message}\r\n                         {exception.StackTrace}");
                XtraMessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Designer layout. ImageIndex values point into imageCollection1, for example 2 is the
        /// arrow on Run and 6 the cross on Delete. The client area is 0x239 by 0x1a2 (569 by 418)
        /// pixels: the top panel takes 25 of them and the outer split fills the remaining 393
        /// (0x189).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalvoTia.form_RunQuery));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnDeleteSource = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnOpenSource = new DevExpress.XtraEditors.SimpleButton();
            this.chkbtnResult = new DevExpress.XtraEditors.CheckButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveSource = new DevExpress.XtraEditors.SimpleButton();
            this.btnRun = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.memoSource = new DevExpress.XtraEditors.MemoEdit();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.memoResult = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).BeginInit();
            base.SuspendLayout();
            this.panelControl1.Controls.Add(this.btnDeleteSource);
            this.panelControl1.Controls.Add(this.btnOpenSource);
            this.panelControl1.Controls.Add(this.chkbtnResult);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnSaveSource);
            this.panelControl1.Controls.Add(this.btnRun);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(0x239, 0x19);
            this.panelControl1.TabIndex = 8;
            this.btnDeleteSource.ImageIndex = 6;
            this.btnDeleteSource.ImageList = this.imageCollection1;
            this.btnDeleteSource.Location = new Point(0xb1, 2);
            this.btnDeleteSource.Name = "btnDeleteSource";
            this.btnDeleteSource.Size = new Size(0x18, 20);
            this.btnDeleteSource.TabIndex = 13;
            this.btnDeleteSource.ToolTip = " Удалить ";
            this.btnDeleteSource.Click += new EventHandler(this.btnDeleteSource_Click);
            this.imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            this.imageCollection1.Images.SetKeyName(0, "printer.png");
            this.imageCollection1.Images.SetKeyName(1, "application-list.png");
            this.imageCollection1.Images.SetKeyName(2, "arrow-000-medium.png");
            this.imageCollection1.Images.SetKeyName(3, "gear.png");
            this.imageCollection1.Images.SetKeyName(4, "disk-black.png");
            this.imageCollection1.Images.SetKeyName(5, "arrow-curve-180-left.png");
            this.imageCollection1.Images.SetKeyName(6, "cross-script.png");
            this.btnOpenSource.ImageIndex = 5;
            this.btnOpenSource.ImageList = this.imageCollection1;
            this.btnOpenSource.Location = new Point(0x98, 2);
            this.btnOpenSource.Name = "btnOpenSource";
            this.btnOpenSource.Size = new Size(0x18, 20);
            this.btnOpenSource.TabIndex = 12;
            this.btnOpenSource.ToolTip = " Открыть ";
            this.btnOpenSource.Click += new EventHandler(this.btnOpenSource_Click);
            this.chkbtnResult.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkbtnResult.ImageIndex = 1;
            this.chkbtnResult.ImageList = this.imageCollection1;
            this.chkbtnResult.Location = new Point(0x21f, 2);
            this.chkbtnResult.Name = "chkbtnResult";
            this.chkbtnResult.Size = new Size(0x18, 20);
            this.chkbtnResult.TabIndex = 11;
            this.chkbtnResult.ToolTip = " Окно результатов ";
            this.chkbtnResult.CheckedChanged += new EventHandler(this.chkbtnResult_CheckedChanged);
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.ImageIndex = 0;
            this.btnPrint.ImageList = this.imageCollection1;
            this.btnPrint.Location = new Point(0x1f9, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(0x18, 20);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.ToolTip = " Печать ";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnSaveSource.ImageIndex = 4;
            this.btnSaveSource.ImageList = this.imageCollection1;
            this.btnSaveSource.Location = new Point(0x7f, 2);
            this.btnSaveSource.Name = "btnSaveSource";
            this.btnSaveSource.Size = new Size(0x18, 20);
            this.btnSaveSource.TabIndex = 3;
            this.btnSaveSource.ToolTip = " Сохранить ";
            this.btnSaveSource.Click += new EventHandler(this.btnSaveSource_Click);
            this.btnRun.ImageIndex = 2;
            this.btnRun.ImageList = this.imageCollection1;
            this.btnRun.Location = new Point(2, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(0x18, 20);
            this.btnRun.TabIndex = 0;
            this.btnRun.ToolTip = " Run! ";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(0, 0x19);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.memoSource);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(0x239, 0x189);
            this.splitContainerControl1.SplitterPosition = 0x31;
            this.splitContainerControl1.TabIndex = 0x11;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.memoSource.Dock = DockStyle.Fill;
            this.memoSource.Location = new Point(0, 0);
            this.memoSource.Name = "memoSource";
            this.memoSource.Size = new Size(0x239, 0x31);
            this.memoSource.TabIndex = 0x11;
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.memoResult);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new Size(0x239, 0x153);
            this.splitContainerControl2.SplitterPosition = 0x34;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(0x239, 0x11a);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridView1.BorderStyle = BorderStyles.NoBorder;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsFind.ShowCloseButton = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.memoResult.Dock = DockStyle.Fill;
            this.memoResult.Location = new Point(0, 0);
            this.memoResult.Name = "memoResult";
            this.memoResult.Properties.Appearance.BackColor = SystemColors.Info;
            this.memoResult.Properties.Appearance.ForeColor = SystemColors.ActiveCaption;
            this.memoResult.Properties.Appearance.Options.UseBackColor = true;
            this.memoResult.Properties.Appearance.Options.UseForeColor = true;
            this.memoResult.Properties.ReadOnly = true;
            this.memoResult.Size = new Size(0x239, 0x34);
            this.memoResult.TabIndex = 12;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x239, 0x1a2);
            base.Controls.Add(this.splitContainerControl1);
            base.Controls.Add(this.panelControl1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "form_RunQuery";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = " RunQuery";
            base.Load += new EventHandler(this.form_CharpShell_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the component container first, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes the word after the first separate word "from" in the text, ignoring case, e.g.
        /// "select * from Orders where Id = 1" gives "Orders". With no "from" it returns an empty
        /// string. Any whitespace ends the name, and a match inside another word does not count.
        /// </summary>
        private string Get_tableName_from_SQL(string str_sql)
        {
            string str2 = "";
            // Requires whitespace right after "from", so "from\n" matches but "from(" or "from" at
            // the end of the text does not. Brackets, quotes or a schema prefix stay part of the
            // name, for example "dbo.Orders".
            Match match = Regex.Match(str_sql, @"\bfrom\s", RegexOptions.IgnoreCase);
            int index = match.Success ? match.Index : -1;
            if (index >= 0)
            {
                // Skipping four characters drops the word "from". Trim then removes the matched
                // whitespace and any more before the name.
                str2 = str_sql.Substring(index + 4).Trim();
                // Only spaces, tabs and line breaks end the name. Commas and semicolons do not, so
                // "from Orders;" gives "Orders;".
                index = str2.IndexOfAny(new char[] { ' ', '\t', '\r', '\n' });
                if (index >= 0)
                {
                    str2 = str2.Substring(0, index);
                }
            }
            return str2;
        }
    }
}
