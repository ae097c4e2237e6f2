/*
 * Creates or edits a set_ObosPG purchase justification tied either to a set_Zakupka or, when the
 * itog flag is set, to a set_FinancesPG row. The Load handler opens an XPO session and adds one
 * check box per set_Methods record. It checks set_CloseYear to see whether the financial year is
 * closed, then for an existing record fills the memos and check boxes and may lock the form. The
 * Save handler opens its own session, creates or reloads the record, writes the memo text and
 * checked methods back, and links the record to its owner. The two handlers share the
 * constructor's key fields and fl_readOnly, which Load sets and Save checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace DalvoTia
{
    public class formEdit_ObosnovaniePG : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of a set_Zakupka, or of a set_FinancesPG when _fl_itog is true; both handlers look
        /// it up with GetObjectByKey.
        /// </summary>
        int _id_zak = 0;
        /// <summary>
        /// Key of the set_ObosPG being edited; -1 means a new record is created on save, though in
        /// itog mode Load may replace it with the Oid of an existing matching record.
        /// </summary>
        int _id = -1;
        /// <summary>
        /// Chooses the owner type for the whole dialog: false for a purchase (set_Zakupka), true
        /// for a finance row (set_FinancesPG).
        /// </summary>
        bool _fl_itog = false;
        /// <summary>
        /// Set by Load when the record's financial year is closed; when true, bSave_Click refuses
        /// to write anything.
        /// </summary>
        public bool fl_readOnly = false;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl clMethods;
        private DevExpress.XtraEditors.TextEdit tIdkz;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tPrice;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit tPost;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit mInoe;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.MemoEdit mMethods;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit mPost;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.MemoEdit mTreb;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the keys and builds the controls; all data loading waits for the Load event,
        /// so the fields must be set before the form is shown.
        /// </summary>
        public formEdit_ObosnovaniePG(int id_zak, int id = -1, bool fl_itogPG = false)
        {
            _id_zak = id_zak;
            _id = id;
            _fl_itog = fl_itogPG;
            InitializeComponent();
        }

        private void formEdit_ObosnovaniePG_Load(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    Location = cls_App.GetStartPositionPoint(200, 150, Width, Height);

                    // Numeric mask "c2" shows the maximum price as currency with two decimals, and
                    // UseMaskAsDisplayFormat keeps that format when the read-only editor is not
                    // focused.
                    tPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    tPrice.Properties.Mask.EditMask = "c2";
                    tPrice.Properties.Mask.UseMaskAsDisplayFormat = true;

                    DevExpress.Xpo.XPCollection<set_Methods> m = new DevExpress.Xpo.XPCollection<set_Methods>(session);

                    // Each method gets a CheckEdit stacked 17 pixels apart (row 0 at y=0, row 3 at
                    // y=51); the loops below match these boxes to stored methods by their Text,
                    // i.e. the method name.
                    for (int i = 0; i < m.Count; i++) 
                    {
                        clMethods.Controls.Add(new DevExpress.XtraEditors.CheckEdit() { Text = m[i].name, Size = new System.Drawing.Size(300, 17), 
                            Location = new System.Drawing.Point(0, i * 17)});
                    }

                    if (!_fl_itog)
                    {
                        set_Zakupka zak = session.GetObjectByKey<set_Zakupka>(_id_zak);
                        set_ObosPG obos = null;

                        if (zak != null)
                        {
                            // A non-empty result means this organisation has closed the purchase's
                            // financial year; a new record is then refused and an existing one
                            // becomes read-only.
                            DevExpress.Xpo.XPCollection<set_CloseYear> lvod = new DevExpress.Xpo.XPCollection<set_CloseYear>(session,
                                DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(session), zak.fin_god));

                            if (_id == -1)
                            {
                                if (lvod.Count > 0)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Финансовый год " + zak.fin_god + " закрыт." + Environment.NewLine
                                            + "Обоснование закупки не будет создано.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    Close();
                                }

                                if (zak.planGrafikZak == null)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("План-график закупки не задан." + Environment.NewLine
                                        + "Обоснование закупки не будет создано.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    Close();
                                    return;
                                }
                            }
                            else
                            {
                                obos = session.GetObjectByKey<set_ObosPG>(_id);

                                if (lvod.Count > 0)
                                {
                                    fl_readOnly = true;

                                    clMethods.Enabled = false;
                                    mInoe.Properties.ReadOnly = true;
                                    mMethods.Properties.ReadOnly = true;
                                    mPost.Properties.ReadOnly = true;
                                    mTreb.Properties.ReadOnly = true;
                                }

                                // Clears each method box, then checks it if any number in
                                // obos.methods resolves to a set_Methods whose name equals the box
                                // text; with methods "1;3;" the split yields {"1","3"}, because
                                // RemoveEmptyEntries drops the empty piece after the trailing ';'.
                                for (int i = 2; i < clMethods.Controls.Count; i++)
                                {
                                    ((CheckEdit)clMethods.Controls[i]).EditValue = false;

                                    string[] split_chars = new string[] { ";" };

                                    string[] res = obos.methods.Split(split_chars, StringSplitOptions.RemoveEmptyEntries);

                                    foreach (string oid in res)
                                    {
                                        set_Methods m1 = session.FindObject<set_Methods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num==?", oid));

                                        if (m1.name == ((CheckEdit)clMethods.Controls[i]).Text)
                                            ((CheckEdit)clMethods.Controls[i]).EditValue = true;
                                    }
                                }

                                mInoe.Text = obos.obosInoe;
                                mMethods.Text = obos.obosCena;
                                mPost.Text = obos.obosPost;
                                mTreb.Text = obos.obosTreb;
                            }

                            // The code, supplier type and price fields are filled for both new and
                            // existing records; the price comes from the purchase's plan-graph
                            // entry, which the check above requires for new records.
                            tIdkz.Text = zak.code.ikz;
                            if (zak.type != null)
                                tPost.Text = zak.type.name;
                            tPrice.Text = zak.planGrafikZak.max_price.ToString();

                            gridControl1.DataSource = null;

                            DevExpress.Data.Filtering.GroupOperator main = null;
                            DevExpress.Xpo.XPView dtView = null;

                            // Limits the grid to set_ObjZakupka rows belonging to this purchase.
                            main = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And,
                                new DevExpress.Data.Filtering.BinaryOperator("Zakupka.Oid", _id_zak));

                            // The last property is a computed sum of the three quantity columns;
                            // it has no name of its own and is addressed below as "Column5".
                            dtView = new DevExpress.Xpo.XPView(session, typeof(set_ObjZakupka),
                                "Oid;Zakupka.Oid;obj.name;obj.okei.Name;col_1god+col_2god+col_posled", main);
                            if (dtView != null)
                            {
                                gridView1.Columns.Clear();
                                // With rows the view is copied into a DataTable; with none the
                                // empty XPView itself is bound, and the column lookups below run
                                // in either case.
                                if (dtView.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(dtView);
                                else gridControl1.DataSource = dtView;

                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["Zakupka.Oid"].Visible = false;

                                gridView1.Columns["obj.name"].Caption = "Наименование";
                                gridView1.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                                gridView1.Columns["Column5"].Caption = "Количество (всего)";
                                gridView1.Columns["Column5"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["obj.okei.Name"].OptionsColumn.FixedWidth = true;
                                gridView1.Columns["obj.name"].Width = 40;
                                gridView1.Columns["obj.okei.Name"].Width = 50;
                                gridView1.Columns["Column5"].Width = 120;
                            }
                        }
                    }
                    else
                    {
                        // In itog mode _id_zak is a set_FinancesPG key, and the year for the
                        // closed-year check comes from that row's year field.
                        set_FinancesPG p = session.GetObjectByKey<set_FinancesPG>(_id_zak);
                        set_ObosPG obos = null;

                        if (p != null)
                        {
                            DevExpress.Xpo.XPCollection<set_CloseYear> lvod = new DevExpress.Xpo.XPCollection<set_CloseYear>(session,
                                DevExpress.Data.Filtering.CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(session), p.year.ToString()));

                            if (_id == -1)
                            {
                                if (lvod.Count > 0)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Финансовый год " + p.year.ToString() + " закрыт." + Environment.NewLine
                                            + "Обоснование закупки не будет создано.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    Close();
                                }

                                // Looks for an existing justification with no purchase, the same
                                // year, org and finance type, and a non-empty str_finPG; if one is
                                // found, its Oid becomes _id, so this dialog edits that shared
                                // record and Save does not create a new one.
                                set_ObosPG o = session.FindObject<set_ObosPG>(
                                        DevExpress.Data.Filtering.CriteriaOperator.Parse("IsNullOrEmpty(zakupka) and year==? and org==? " +
                                        "and !IsNullOrEmpty(str_finPG) and type_finPG==?",
                                        p.year, p.org, p.type), false);

                                if (o != null) _id = o.Oid;
                            }

                            // Not an else branch, so it also runs when the search above has just
                            // set _id.
                            if (_id != -1)
                            {
                                obos = session.GetObjectByKey<set_ObosPG>(_id);

                                if (lvod.Count > 0)
                                {
                                    fl_readOnly = true;

                                    clMethods.Enabled = false;
                                    mInoe.Properties.ReadOnly = true;
                                    mMethods.Properties.ReadOnly = true;
                                    mPost.Properties.ReadOnly = true;
                                    mTreb.Properties.ReadOnly = true;
                                }

                                for (int i = 2; i < clMethods.Controls.Count; i++)
                                {
                                    ((CheckEdit)clMethods.Controls[i]).EditValue = false;

                                    string[] split_chars = new string[] { ";" };

                                    string[] res = obos.methods.Split(split_chars, StringSplitOptions.RemoveEmptyEntries);

                                    foreach (string oid in res)
                                    {
                                        set_Methods m1 = session.FindObject<set_Methods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("num==?", oid));

                                        if (m1.name == ((CheckEdit)clMethods.Controls[i]).Text)
                                            ((CheckEdit)clMethods.Controls[i]).EditValue = true;
                                    }
                                }

                                mInoe.Text = obos.obosInoe;
                                mMethods.Text = obos.obosCena;
                                mPost.Text = obos.obosPost;
                                mTreb.Text = obos.obosTreb;
                            }

                            // ikz and type are copied only when present, so the read-only fields
                            // stay blank otherwise; the amount is always shown as the price.
                            if (p.ikz != String.Empty)
                                tIdkz.Text = p.ikz;
                            if (p.type != null)
                                tPost.Text = p.type.name;
                            tPrice.Text = p.amount.ToString();
                        }
                    }

                    // Disconnects before the using block disposes the session; any change to the
                    // loaded objects here is not saved.
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at Debug level with their stack trace and shown to the user;
                // the form stays open with whatever was filled before the failure.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\n                        {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works in a fresh session, so objects loaded during Load are not reused; everything is
        /// looked up again by _id_zak and _id.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!fl_readOnly)
                {
                    using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        set_ObosPG obos = null;

                        set_Zakupka zak = null;
                        set_FinancesPG fin = null;

                        if (!_fl_itog)
                            zak = session.GetObjectByKey<set_Zakupka>(_id_zak);
                        else
                            fin = session.GetObjectByKey<set_FinancesPG>(_id_zak);

                        // A new record starts with every text field set to "", so the methods and
                        // str_finPG concatenations below begin from an empty string.
                        if (_id == -1)
                        {
                            obos = new set_ObosPG(session);
                            obos.g_id = Guid.NewGuid().ToString();
                            obos.org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            obos.methods = "";
                            obos.obosCena = "";
                            obos.obosInoe = "";
                            obos.obosPost = "";
                            obos.obosTreb = "";
                            obos.str_finPG = "";
                            if (!_fl_itog)
                                obos.year = Convert.ToInt32(zak.fin_god);
                            else
                            {
                                obos.year = fin.year;
                                obos.type_finPG = fin.type;
                            }
                        }
                        else
                            obos = session.GetObjectByKey<set_ObosPG>(_id);

                        if (obos != null)
                        {
                            if (!_fl_itog)
                                obos.zakupka = zak;
                            else
                            {
                                // Only a finance row without a justification is linked; the row is
                                // saved first, then its Oid and ';' are appended to str_finPG, so
                                // a record shared by rows 12 and 15 ends up with "12;15;".
                                if (fin.obosnovanie == null)
                                {
                                    fin.obosnovanie = obos;
                                    fin.Save();
                                    obos.str_finPG = obos.str_finPG + fin.Oid.ToString() + ";";
                                }
                            }
                            obos.obosInoe = mInoe.Text.Trim();
                            obos.obosCena = mMethods.Text.Trim();
                            obos.obosPost = mPost.Text.Trim();
                            obos.obosTreb = mTreb.Text.Trim();

                            // Rebuilds the method list from scratch: each checked box is looked up
                            // by name and its num appended with ';', so checking methods numbered
                            // 2 and 5 stores "2;5;"; names with no matching record are skipped.
                            obos.methods = "";
                            for (int i = 2; i < clMethods.Controls.Count; i++)
                            {
                                if (((CheckEdit)clMethods.Controls[i]).Checked)
                                {
                                    set_Methods m = session.FindObject<set_Methods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("name==?", ((CheckEdit)clMethods.Controls[i]).Text));
                                    if (m != null)
                                        obos.methods = obos.methods + m.num.ToString() + ';';
                                }
                            }

                            // The justification is saved before the purchase is pointed at it, and
                            // only a newly created record is attached to the purchase.
                            obos.Save();

                            if (_id == -1)
                            {
                                if (!_fl_itog)
                                {
                                    zak.obosPG = obos;
                                    zak.Save();
                                }
                            }
                        }

                        session.Disconnect();
                    }
                }
                else
                {
                    // The return leaves before the Close call at the end, so a read-only form
                    // stays open after this message.
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            // Runs after both a successful save and a caught error, so the dialog closes either
            // way.
            Close();
        }

        /// <summary>
        /// Standard designer dispose: releases the components container only when disposing is
        /// true, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: bCancel closes the form through its DialogResult with no handler, while
        /// bSave and the form's Load event are the only events wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_ObosnovaniePG));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.clMethods = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.tIdkz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tPost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.mInoe = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.mMethods = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.mPost = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.mTreb = new DevExpress.XtraEditors.MemoEdit();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clMethods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIdkz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMethods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTreb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.clMethods);
            this.groupControl1.Location = new System.Drawing.Point(12, 148);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(440, 136);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Методы определения и обоснования начальной (максимальной) цены контракта";
            // 
            // clMethods
            // 
            this.clMethods.Location = new System.Drawing.Point(5, 24);
            this.clMethods.Name = "clMethods";
            this.clMethods.Size = new System.Drawing.Size(430, 107);
            this.clMethods.TabIndex = 0;
            // 
            // tIdkz
            // 
            this.tIdkz.Location = new System.Drawing.Point(196, 9);
            this.tIdkz.Name = "tIdkz";
            this.tIdkz.Properties.ReadOnly = true;
            this.tIdkz.Size = new System.Drawing.Size(256, 20);
            this.tIdkz.TabIndex = 0;
            this.tIdkz.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(178, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Идентификационный код закупки:";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(196, 78);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(384, 64);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(196, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Объекты закупки:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Location = new System.Drawing.Point(17, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(137, 26);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Начальная (максимальная) \r\nцена контракта:";
            // 
            // tPrice
            // 
            this.tPrice.Location = new System.Drawing.Point(17, 99);
            this.tPrice.Name = "tPrice";
            this.tPrice.Properties.ReadOnly = true;
            this.tPrice.Size = new System.Drawing.Size(137, 20);
            this.tPrice.TabIndex = 2;
            this.tPrice.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(175, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Способ определения поставщика:";
            // 
            // tPost
            // 
            this.tPost.Location = new System.Drawing.Point(196, 33);
            this.tPost.Name = "tPost";
            this.tPost.Properties.ReadOnly = true;
            this.tPost.Size = new System.Drawing.Size(256, 20);
            this.tPost.TabIndex = 1;
            this.tPost.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 285);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(556, 39);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = resources.GetString("labelControl5.Text");
            // 
            // mInoe
            // 
            this.mInoe.Location = new System.Drawing.Point(12, 330);
            this.mInoe.Name = "mInoe";
            this.mInoe.Size = new System.Drawing.Size(568, 43);
            this.mInoe.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 377);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(503, 26);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Обоснование начальной (максимальной) цены контракта в порядке, установленном ст. 22 44 ФЗ / \r\nобоснование метода определения:\t\r\n";
            // 
            // mMethods
            // 
            this.mMethods.Location = new System.Drawing.Point(12, 405);
            this.mMethods.Name = "mMethods";
            this.mMethods.Size = new System.Drawing.Size(568, 43);
            this.mMethods.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 450);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(313, 13);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "Обоснование выбранного способа определения поставщика:";
            // 
            // mPost
            // 
            this.mPost.Location = new System.Drawing.Point(12, 466);
            this.mPost.Name = "mPost";
            this.mPost.Size = new System.Drawing.Size(568, 43);
            this.mPost.TabIndex = 7;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 515);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(339, 13);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Обоснование дополнительных требований к участникам закупки:";
            // 
            // mTreb
            // 
            this.mTreb.Location = new System.Drawing.Point(12, 534);
            this.mTreb.Name = "mTreb";
            this.mTreb.Size = new System.Drawing.Size(568, 43);
            this.mTreb.TabIndex = 8;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(426, 583);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(507, 583);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 10;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // formEdit_ObosnovaniePG
            // 
            this.Appearance.Options.UseTextOptions = true;
            this.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 613);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.mTreb);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.mPost);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.mMethods);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.mInoe);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.tPost);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tPrice);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tIdkz);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEdit_ObosnovaniePG";
            this.Text = "Обоснование закупки при формировании и утверждении плана-графика закупок";
            this.Load += new System.EventHandler(this.formEdit_ObosnovaniePG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clMethods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIdkz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInoe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMethods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTreb.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
