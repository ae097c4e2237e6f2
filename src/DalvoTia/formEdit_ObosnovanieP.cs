/*
 * Edits one justification record (set_ObosP) tied either to a single procurement (set_Zakupka) or
 * to a planning finance row (set_FinancesPZ), as chosen by the constructor flag. Load opens a
 * short-lived XPO session, reads the parent and any existing record, and fills the three memo
 * fields. It also builds npas, the list of linked NPA Oids shown in the grid. If a set_CloseYear
 * row exists for the organisation and year, Load sets fl_readOnly and locks the memos. Add and
 * delete change only npas and the grid, while double-click opens the NPA editor and re-queries.
 * Save opens a new session, creates or loads the record, writes the memo text, links it to its
 * parent and makes its NPAs collection match npas.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls; 
using DevExpress.Xpo;       
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using System.Collections.Generic;
using DevExpress.Data;

namespace DalvoTia
{
    /// <summary>
    /// The dialog's work happens in Load and the button handlers. Nothing is written to the
    /// database until bSave_Click runs. Cancel closes the dialog through its DialogResult alone and
    /// discards the grid changes.
    /// </summary>
    public class formEdit_ObosnovanieP : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Holds the text that Load reads from obosSoot and Save writes back, trimmed.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit mSoot;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Read-only display of the procurement identification code. It is filled differently in
        /// the procurement and planning modes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tIdkz;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Round-trips to nameProg. In procurement mode a new record starts empty here.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit mProg;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Round-trips to nameMerop. For a new procurement record Load pre-fills it from the
        /// procurement plan's merop.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit mMerop;
        /// <summary>
        /// Lists the NPAs whose Oids are in npas. The view is not editable, so rows change only
        /// through the Add, Delete and double-click handlers.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton bAdd;
        private DevExpress.XtraEditors.SimpleButton bDel;

        /// <summary>
        /// Primary key of the parent: a set_Zakupka when _fl_itog is false, a set_FinancesPZ when
        /// it is true. Load and Save both read it with GetObjectByKey against the matching type.
        /// </summary>
        private int _id_zak;
        /// <summary>
        /// In planning mode Load may replace -1 with the Oid of an existing matching record, and
        /// Save then edits that record instead of creating a new one.
        /// </summary>
        private int _id;  // id - редактируемый, если -1, то добавляемый
        // если false - то обоснование для закупки, если true - то будет создаваться обоснование для плана-закупок
        private bool _fl_itog;

        /// <summary>
        /// Set only by Load, and only when the year is closed and the record already exists. Save,
        /// Add, Delete and double-click all check it before changing anything.
        /// </summary>
        public bool fl_readOnly; //флаг редактируемости, для текущего финансового года = закрыт, то редактирование запрещено

        /// <summary>
        /// NPA Oids as decimal strings, the in-memory selection the user edits. Save turns it into
        /// the record's NPAs collection, so a string that is not an integer makes Convert.ToInt32
        /// throw there.
        /// </summary>
        List<string> npas;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: releases the components container, if any, before the base
        /// form's own cleanup.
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
        /// Designer layout. Only bSave, bAdd, bDel, the grid's DoubleClick and the form's Load have
        /// handlers. bCancel relies on DialogResult.Cancel to close the modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_ObosnovanieP));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mSoot = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tIdkz = new DevExpress.XtraEditors.TextEdit();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.mProg = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.mMerop = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bDel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mSoot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIdkz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mProg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMerop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 197);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(572, 26);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Обоснование соответствия объекта и (или) объектов закупки мероприятию государственной (муниципальной) \r\nпрограммы, функциям, полномочиям и (или) международному договору Российской Федерации:";
            // 
            // mSoot
            // 
            this.mSoot.Location = new System.Drawing.Point(6, 229);
            this.mSoot.Name = "mSoot";
            this.mSoot.Size = new System.Drawing.Size(599, 43);
            this.mSoot.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 278);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(599, 78);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(178, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Идентификационный код закупки:";
            // 
            // tIdkz
            // 
            this.tIdkz.Location = new System.Drawing.Point(190, 3);
            this.tIdkz.Name = "tIdkz";
            this.tIdkz.Properties.ReadOnly = true;
            this.tIdkz.Size = new System.Drawing.Size(256, 20);
            this.tIdkz.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(449, 525);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 8;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(530, 525);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 9;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(6, 35);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(135, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "Наименование программы:";
            // 
            // mProg
            // 
            this.mProg.Location = new System.Drawing.Point(6, 54);
            this.mProg.Name = "mProg";
            this.mProg.Size = new System.Drawing.Size(599, 43);
            this.mProg.TabIndex = 4;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(6, 103);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(574, 39);
            this.labelControl8.TabIndex = 15;
            this.labelControl8.Text = resources.GetString("labelControl8.Text");
            // 
            // mMerop
            // 
            this.mMerop.Location = new System.Drawing.Point(6, 148);
            this.mMerop.Name = "mMerop";
            this.mMerop.Size = new System.Drawing.Size(599, 43);
            this.mMerop.TabIndex = 5;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(6, 391);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(600, 128);
            this.gridControl1.TabIndex = 18;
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
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(6, 362);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(75, 23);
            this.bAdd.TabIndex = 19;
            this.bAdd.Text = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDel
            // 
            this.bDel.Location = new System.Drawing.Point(87, 362);
            this.bDel.Name = "bDel";
            this.bDel.Size = new System.Drawing.Size(75, 23);
            this.bDel.TabIndex = 20;
            this.bDel.Text = "Исключить";
            this.bDel.Click += new System.EventHandler(this.bDel_Click);
            // 
            // formEdit_ObosnovanieP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 552);
            this.Controls.Add(this.bDel);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.mMerop);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.mProg);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.tIdkz);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.mSoot);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_ObosnovanieP";
            this.Text = "Обоснование закупки при формировании и утверждении плана закупок ";
            this.Load += new System.EventHandler(this.formEdit_ObosnovanieP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mSoot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIdkz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mProg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMerop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// id defaults to -1, meaning a new record, and fl_itogPZ switches to planning mode. Fields
        /// are stored before InitializeComponent, and all data loading waits for the Load event.
        /// </summary>
        public formEdit_ObosnovanieP(int id_zak, int id = -1, bool fl_itogPZ = false)
        {
            _id_zak = id_zak;
            _id = id;
            _fl_itog = fl_itogPZ;
            fl_readOnly = false;

            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown. Both branches follow the same steps: fetch the parent,
        /// check for a closed year, load or prepare the record, collect NPA Oids, then bind the
        /// grid. A null parent leaves every field blank. Any exception is logged with its stack
        /// trace and shown in a message box.
        /// </summary>
        private void formEdit_ObosnovanieP_Load(object sender, EventArgs e)
        {
            try
            {
                //Стартовая позиция
                this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);

                // The session is local to this handler, so objects read here are not the ones Save
                // later modifies. Save reloads them by key.
                using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // сведения о закупке
                    if (!_fl_itog)
                    { // обоснование для закупки
                        set_Zakupka zakupka = oSession.GetObjectByKey<set_Zakupka>(_id_zak); //для блокировки объекта при редактировании
                        set_ObosP obos = null;
                        // Created before the parent check, so later handlers find an empty list
                        // even when the parent is missing.
                        npas = new List<string>();
                        if (zakupka != null)
                        {
                            // ЗАПРЕЩАЕМ, если год закрыт
                            var qCheckYear = new XPCollection<set_CloseYear>(oSession, CriteriaOperator.Parse("org==? and year==?",
                                SOLRILIAGlobal.oXpo.GetOrgBySession(oSession), zakupka.fin_god));
                            // New record: the closed-year and missing-plan checks apply only here.
                            // For an existing record a closed year switches the form to read-only
                            // instead of refusing.
                            if (_id == -1)
                            { // обоснование новое
                                if (qCheckYear.Count > 0)
                                { //если год закрыт, обоснование не создаётся
                                    XtraMessageBox.Show("Финансовый год " + zakupka.fin_god + " закрыт." + Environment.NewLine 
                                        + "Обоснование закупки не будет создано.", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.Close();
                                }
                                // A procurement without a plan cannot get a new justification. The
                                // form closes and the handler returns before any field is filled.
                                if (zakupka.planZak == null)
                                {
                                    XtraMessageBox.Show("План закупки не задан." + Environment.NewLine +
                                        "Обоснование закупки не будет создано.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.Close();
                                    return;
                                }
                                // грузим по умолчанию данные мероприятия из плана-закупок
                                if (zakupka.planZak != null && zakupka.planZak.merop != string.Empty)
                                    mMerop.Text = zakupka.planZak.merop;
                            }
                            else
                            {
                                // The record is expected to exist for the given id. Its properties
                                // are read directly below, so a missing record ends up in the
                                // catch block.
                                obos = oSession.GetObjectByKey<set_ObosP>(_id);
                                if (qCheckYear.Count > 0)
                                { // если год закрыт, то все только для чтения
                                    // Locks the three memos, and the flag makes every other
                                    // handler refuse changes. The NPA grid is already
                                    // non-editable.
                                    fl_readOnly = true;
                                    mProg.Properties.ReadOnly = true;
                                    mMerop.Properties.ReadOnly = true;
                                    mSoot.Properties.ReadOnly = true;
                                }
                                mProg.Text = obos.nameProg;
                                mMerop.Text = obos.nameMerop;
                                mSoot.Text = obos.obosSoot;

                                if (obos.NPAs.Count != 0)
                                {// загружаем перечень НПА, если обоснование уже существует и имеется перечень НПА
                                    // Copies each linked NPA's Oid into npas. These strings are
                                    // what the grid query and Save work from.
                                    foreach (set_NPA nn in obos.NPAs)
                                    {
                                        set_NPA npa = nn;
                                        npas.Add(npa.Oid.ToString());
                                    }
                                }
                            }
                            // Данные о закупке
                            tIdkz.Text = zakupka.code.ikz.Substring(0, 26) + "000" + zakupka.code.ikz.Substring(29, 7);

                            gridControl1.DataSource = null;
                            CriteriaOperator criteria = null;
                            XPView qList = null;
                            // With npas holding "5" and "12" the filter becomes "Oid In (5,12) and
                            // actual", so linked NPAs not marked actual are hidden from the grid.
                            // They remain in npas, so Save keeps them linked.
                            string strNpas = string.Join(",", npas.ToArray());
                            criteria = CriteriaOperator.Parse("Oid In (" + strNpas + ") and actual");
                            qList = new XPView(oSession, typeof(set_NPA),
                                "Oid;number;date;num_reestr;full_name", criteria);
                            if (qList != null)
                            {
                                gridView1.Columns.Clear();
                                // The column setup below looks columns up by name, so both sources
                                // must expose the five properties: a DataTable copy when rows
                                // exist, otherwise the empty XPView itself.
                                if (qList.Count > 0)
                                    gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(qList);
                                else
                                    gridControl1.DataSource = qList;

                                //для навигатора в столбцах
                                gridView1.OptionsView.ColumnAutoWidth = false;

                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["number"].Caption = "Номер";
                                gridView1.Columns["date"].Caption = "Дата";
                                gridView1.Columns["num_reestr"].Caption = "Реестровый номер";
                                gridView1.Columns["full_name"].Caption = "Наименование";
                                gridView1.Columns["number"].Width = 80;
                                gridView1.Columns["date"].Width = 80;
                                gridView1.Columns["num_reestr"].Width = 120;
                                gridView1.Columns["full_name"].Width = 320;
                            }
                        }
                    }
                    else
                    { // обоснование для планирования закупок
                        // Planning mode: the key now names a set_FinancesPZ row, and its year and
                        // type drive both the closed-year check and the search for a shared
                        // record.
                        set_FinancesPZ plan = oSession.GetObjectByKey<set_FinancesPZ>(_id_zak);
                        set_ObosP obos = null;
                        npas = new List<string>();
                        if (plan != null)
                        {
                            // ЗАПРЕЩАЕМ, если год закрыт
                            var qCheckYear = new XPCollection<set_CloseYear>(oSession, CriteriaOperator.Parse("org==? and year==?",
                                SOLRILIAGlobal.oXpo.GetOrgBySession(oSession), plan.year.ToString()));
                            if (_id == -1)
                            { // обоснование новое
                              // ВАЖНО проверяем, если действительно обоснование новое
                                if (qCheckYear.Count > 0)
                                { //если год закрыт, обоснование не создаётся
                                    XtraMessageBox.Show("Финансовый год " + plan.year + " закрыт." + Environment.NewLine
                                        + "Обоснование закупки не будет создано.", "Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.Close();
                                }
                                // Looks for a planning justification for the same year,
                                // organisation and finance type: no procurement link and a
                                // non-empty str_finP. If one is found, its Oid replaces -1, so
                                // several plan rows of one type share one record.
                                set_ObosP obosTest = oSession.FindObject<set_ObosP>(CriteriaOperator.Parse("IsNullOrEmpty(zakupka) and year==? and org==? and !IsNullOrEmpty(str_finP) and type_finP==?",
                                    plan.year, plan.org, plan.type));
                                if (obosTest != null) _id = obosTest.Oid;
                            }
                            // Reached for an existing id or for a record found above, so both
                            // cases load the memos and NPAs the same way.
                            if (_id != -1)
                            {
                                obos = oSession.GetObjectByKey<set_ObosP>(_id);
                                if (qCheckYear.Count > 0)
                                { // если год закрыт, то все только для чтения
                                    fl_readOnly = true;
                                    mProg.Properties.ReadOnly = true;
                                    mMerop.Properties.ReadOnly = true;
                                    mSoot.Properties.ReadOnly = true;
                                }
                                mProg.Text = obos.nameProg;
                                mMerop.Text = obos.nameMerop;
                                mSoot.Text = obos.obosSoot;

                                if (obos.NPAs.Count != 0)
                                {// загружаем перечень НПА, если обоснование уже существует и имеется перечень НПА
                                    foreach (set_NPA nn in obos.NPAs)
                                    {
                                        set_NPA npa = nn;
                                        npas.Add(npa.Oid.ToString());
                                    }
                                }
                            }

                            // Planning mode shows the plan's own ikz unchanged, and an empty ikz
                            // leaves the field blank.
                            if (plan.ikz != string.Empty) tIdkz.Text = plan.ikz;

                            gridControl1.DataSource = null;
                            CriteriaOperator criteria = null;
                            XPView qList = null;
                            string strNpas = string.Join(",", npas.ToArray());
                            // Same query and column setup as the procurement branch. Here npas is
                            // empty when no record was found, and the filter then holds an empty
                            // In list.
                            criteria = CriteriaOperator.Parse("Oid In (" + strNpas + ") and actual");
                            qList = new XPView(oSession, typeof(set_NPA),
                                "Oid;number;date;num_reestr;full_name", criteria);
                            if (qList != null)
                            {
                                gridView1.Columns.Clear();
                                if (qList.Count > 0)
                                    gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(qList);
                                else
                                    gridControl1.DataSource = qList;

                                //для навигатора в столбцах
                                gridView1.OptionsView.ColumnAutoWidth = false;

                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["number"].Caption = "Номер";
                                gridView1.Columns["date"].Caption = "Дата";
                                gridView1.Columns["num_reestr"].Caption = "Реестровый номер";
                                gridView1.Columns["full_name"].Caption = "Наименование";
                                gridView1.Columns["number"].Width = 80;
                                gridView1.Columns["date"].Width = 80;
                                gridView1.Columns["num_reestr"].Width = 120;
                                gridView1.Columns["full_name"].Width = 320;
                            }
                        }
                    }
                    // Disconnect runs inside the using block only when the try body gets this far,
                    // and Dispose still ends the session on every path.
                    oSession.Disconnect();
                }
            }
            catch (Exception eR)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", eR.Message, eR.StackTrace));
                XtraMessageBox.Show(eR.Message);
            }
        }

        /// <summary>
        /// Saves in a new session. On a read-only form it only warns and returns, leaving the
        /// dialog open. Otherwise the form closes after a successful save and also after a caught
        /// exception.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                //если год не закрыт, то сохраняем
                if (!fl_readOnly)
                {
                    using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        set_ObosP obos = null;
                        set_Zakupka zakupka = null;
                        set_FinancesPZ plan = null;
                        // Only one parent is loaded, and the other stays null. Later lines pick
                        // which one to use by the same _fl_itog test.
                        if (!_fl_itog)
                            zakupka = oSession.GetObjectByKey<set_Zakupka>(_id_zak);
                        else
                            plan = oSession.GetObjectByKey<set_FinancesPZ>(_id_zak);

                        // A new record gets a fresh GUID string, the session's organisation and
                        // empty texts. The memo values are overwritten from the form a few lines
                        // later.
                        if (_id == -1)
                        {
                            obos = new set_ObosP(oSession);
                            obos.g_id = System.Guid.NewGuid().ToString();
                            obos.org = SOLRILIAGlobal.oXpo.GetOrgBySession(oSession);
                            obos.nameMerop = "";
                            obos.obosSoot = "";
                            obos.nameProg = "";
                            //сведения о финансах при планировании закупок
                            obos.str_finP = "";
                            if (!_fl_itog)
                                obos.year = Convert.ToInt32(zakupka.fin_god);
                            else
                            {
                                obos.year = plan.year;
                                obos.type_finP = plan.type;
                            }
                        }
                        else obos = oSession.GetObjectByKey<set_ObosP>(_id);

                        if (obos != null)
                        {
                            obos.nameMerop = mMerop.Text.Trim();
                            obos.nameProg = mProg.Text.Trim();
                            obos.obosSoot = mSoot.Text.Trim();

                            // A procurement record points to its procurement directly. A planning
                            // record is instead referenced from the plan side.
                            if (!_fl_itog)
                                obos.zakupka = zakupka; // для закупок
                            else
                            {
                                // Only a plan row with no justification yet is linked. Its Oid is
                                // appended with a trailing semicolon, so str_finP goes "" then
                                // "42;" then "42;57;" as rows 42 and 57 are linked.
                                if (plan.obosnovanie == null)
                                {
                                    plan.obosnovanie = obos; // для планирования закупок
                                    plan.Save();
                                    //сведения о финансах при планировании закупок
                                    obos.str_finP = obos.str_finP + plan.Oid.ToString() + ";";
                                }
                            }

                            // Saved before the procurement link below, so zakupka.obosP points to
                            // a persisted object.
                            obos.Save();
                            // The back-link from the procurement is set only on creation, and an
                            // existing record's link is left as it is.
                            if (_id == -1)
                            {
                                if (!_fl_itog)
                                { //save for закупки
                                    zakupka.obosP = obos;
                                    zakupka.Save();
                                }
                            }

                            // добавляем перечень НПА, если был добавлен хотя бы 1 НПА
                            // обоснования может и не быть, если например сгенерить новое и добавить ТОЛЬКО перечень НПА
                            int cntNpas = obos.NPAs.Count;
                            // Removes NPAs that are no longer in npas. After a removal the next
                            // item shifts into slot i, so i and the count are both decremented.
                            // With NPAs [A,B,C] and only C kept: A is removed and i returns to 0,
                            // then B is removed, then C stays and the loop ends.
                            for (int i = 0; i < cntNpas; i++)
                            {
                                if (npas.IndexOf(obos.NPAs[i].Oid.ToString()) < 0)
                                { // если элемент остутствует в выпадающем списке, то удаляем из места назначения
                                    obos.NPAs.Remove(obos.NPAs[i]);
                                    cntNpas--;
                                    i--;
                                }
                            }
                            // Adds each selected NPA that is not yet in the collection. Together
                            // with the loop above, the collection ends up holding exactly the NPAs
                            // in npas.
                            for (int i = 0; i < npas.Count; i++)
                            {
                                set_NPA nn = oSession.GetObjectByKey<set_NPA>(Convert.ToInt32(npas[i]));
                                if (obos.NPAs.IndexOf(nn) < 0)
                                    obos.NPAs.Add(nn);
                            }
                        }
                        // Second save, so the changes to the NPAs collection made after the first
                        // save are written too.
                        obos.Save();
                        oSession.Disconnect();
                    }
                }
                else
                { //иначе предупредим, что редактирование запрещено и никуда не сохраняем
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Returning here skips the Close call at the end of the handler.
                    return;
                }
            }
            catch (Exception eR)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", eR.Message, eR.StackTrace));
                XtraMessageBox.Show(eR.Message);
            }
            // Closes without setting DialogResult, so callers cannot tell a successful save from a
            // failure by the dialog result.
            this.Close();
        }

        /// <summary>
        /// Lets the user pick an NPA from the reference list and adds its Oid to npas if it is not
        /// already there. The grid is then rebuilt and focus moves to that row. Nothing is saved
        /// until Save.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {

            int selId = -1;
            try
            {
                //редактирование запрещено, если год закрыт
                if (fl_readOnly)
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    // Opens the NPA reference dialog with no preselection. A return of -1 is
                    // treated as nothing chosen.
                    int idZ = SOLRILIAGlobal.oFuncXpo.RunAnySpr((int)SprSpace.Npa, selId, null, null,
                        null, "");
                    if (idZ != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session())
                        {
                            // Duplicates are skipped, but the grid is still refreshed and the
                            // existing row focused.
                            if (npas.IndexOf(idZ.ToString()) < 0)
                                npas.Add(idZ.ToString());

                            gridControl1.DataSource = null;
                            string strNpas = string.Join(",", npas.ToArray());
                            // Unlike the Load and double-click queries, this filter has no actual
                            // condition, so an NPA just picked shows even if it is not marked
                            // actual.
                            CriteriaOperator criteria = CriteriaOperator.Parse("Oid In (" + strNpas + ")");

                            XPView qList = null;
                            gridView1.OptionsView.ColumnAutoWidth = false;

                            qList = new XPView(oSession, typeof(set_NPA),
                                "Oid;number;date;num_reestr;full_name", criteria);
                            if (qList != null)
                            {
                                gridView1.Columns.Clear();
                                if (qList.Count > 0)
                                    gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(qList);
                                else
                                    gridControl1.DataSource = qList;

                                //для навигатора в столбцах
                                gridView1.OptionsView.ColumnAutoWidth = false;

                                gridView1.Columns["Oid"].Visible = false;
                                gridView1.Columns["number"].Caption = "Номер";
                                gridView1.Columns["date"].Caption = "Дата";
                                gridView1.Columns["num_reestr"].Caption = "Реестровый номер";
                                gridView1.Columns["full_name"].Caption = "Наименование";
                                gridView1.Columns["number"].Width = 80;
                                gridView1.Columns["date"].Width = 80;
                                gridView1.Columns["num_reestr"].Width = 120;
                                gridView1.Columns["full_name"].Width = 320;
                            }
                            // Moves focus to the picked NPA. LocateByValue finds the row by its
                            // Oid value even when the grid is sorted.
                            gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                            oSession.Disconnect();
                        }
                    }
                }
            }
            catch (Exception eR)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", eR.Message, eR.StackTrace));
                XtraMessageBox.Show(eR.Message);
            }
        }

        /// <summary>
        /// Removes the focused NPA from npas and from the grid only. The database link is dropped
        /// when Save rebuilds the NPAs collection.
        /// </summary>
        private void bDel_Click(object sender, EventArgs e)
        {
            try
            {
                //редактирование запрещено, если год закрыт
                if (fl_readOnly)
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    int intFocused = gridView1.FocusedRowHandle;
                    // A negative handle means no data row is focused, such as an empty grid or a
                    // group row, so nothing happens.
                    if (intFocused >= 0)
                    {
                        // Read from the hidden Oid column. The cast expects an int in the cell.
                        int idZ = (int)gridView1.GetRowCellValue(intFocused, "Oid");
                        // Button2, No, is the default, so pressing Enter does not remove the row.
                        if (XtraMessageBox.Show("Действительно исключить данный НПА?", " Сообщение", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            npas.Remove(idZ.ToString());
                            // Deletes only the bound DataTable row, which keeps the grid in step
                            // with npas without another query.
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (Exception eR)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", eR.Message, eR.StackTrace));
                XtraMessageBox.Show(eR.Message);
            }
        }

        /// <summary>
        /// Opens the focused NPA in its own editor. After a confirmed edit the grid is reloaded
        /// from npas, and the row whose Oid the editor reports is focused.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //редактирование запрещено, если год закрыт
                if (!fl_readOnly)
                {
                    int intFocused = gridView1.FocusedRowHandle;
                    if (intFocused >= 0)
                    {
                        int idZ = (int)gridView1.GetRowCellValue(intFocused, "Oid");

                        // Shown modally, so the code below runs only after the editor closes.
                        formEdit_NPA edC = new formEdit_NPA(idZ);
                        edC.ShowDialog();
                        // The editor's FlagOK decides whether to refresh. Without it the grid
                        // keeps its rows and only the focus is reset to the original Oid.
                        if (edC.FlagOK)
                        {
                            // The editor's idZ replaces the focused Oid for the refocus below.
                            // npas itself is left unchanged.
                            idZ = edC.idZ;
                            gridControl1.DataSource = null;
                            CriteriaOperator criteria = null;

                            XPView qList = null;
                            string strNpas = string.Join(",", npas.ToArray());
                            // Same filter as Load, including the actual condition, so an NPA that
                            // stops being actual drops out of the grid but stays in npas.
                            criteria = CriteriaOperator.Parse("Oid In (" + strNpas + ") and actual");

                            using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session())
                            {
                                qList = new XPView(oSession, typeof(set_NPA),
                                    "Oid;number;date;num_reestr;full_name", criteria);
                                if (qList != null)
                                {
                                    gridView1.Columns.Clear();
                                    if (qList.Count > 0)
                                        gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(qList);
                                    else
                                        gridControl1.DataSource = qList;

                                    //для навигатора в столбцах
                                    gridView1.OptionsView.ColumnAutoWidth = false;

                                    gridView1.Columns["Oid"].Visible = false;
                                    gridView1.Columns["number"].Caption = "Номер";
                                    gridView1.Columns["date"].Caption = "Дата";
                                    gridView1.Columns["num_reestr"].Caption = "Реестровый номер";
                                    gridView1.Columns["full_name"].Caption = "Наименование";
                                    gridView1.Columns["number"].Width = 80;
                                    gridView1.Columns["date"].Width = 80;
                                    gridView1.Columns["num_reestr"].Width = 120;
                                    gridView1.Columns["full_name"].Width = 320;
                                }
                                oSession.Disconnect();
                            }
                        }
                        // Runs whether or not the editor was confirmed. A missing Oid leaves focus
                        // at the handle LocateByValue returns for no match.
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", idZ);
                    }
                }
            }
            catch (Exception eR)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", eR.Message, eR.StackTrace));
                XtraMessageBox.Show(eR.Message);
            }
        }

    }
}
