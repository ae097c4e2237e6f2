/*
 * Edits a purchase-plan position (set_PlanZak) that is tied to one purchase (set_Zakupka), either
 * creating a new position for the purchase given through Set_idZ or changing an existing one
 * identified by the constructor id. The Load handler fills the period list and the popup menu,
 * sets numeric masks, and then fills the editors from the stored plan, from an earlier plan named
 * by _old_pz, or with defaults. It locks the form when the purchase's financial year is closed.
 * The Save click checks the input, moves the plan's status document back into development when
 * control is on, and assigns a purchase number and IKZ if the purchase has none. Inside one
 * transaction it then writes the plan, its KBK amounts and a change number. The grid below lists
 * the purchase's objects, and its menu opens their editors or the purchase list.
 */
namespace DalvoTia {
    using DevExpress.XtraTreeList;
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Diagnostics;
    using DevExpress.Data;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.XtraVerticalGrid.Rows;


    public partial class formEdit_PlanZak : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Key of the edited plan; -1 means a new plan, and after a successful save it holds the
        /// new record's Oid.
        /// </summary>
        private int _id;
        /// <summary>
        /// Set only after a successful commit; the caller reads it through FlagOK to decide whether
        /// to reload.
        /// </summary>
        private Boolean _FlagOK;
        
        /// <summary>
        /// Key of the purchase the plan belongs to. For a new plan the caller must supply it
        /// through Set_idZ before the form loads; for an existing plan Load overwrites it from the
        /// stored plan.
        /// </summary>
        private int _idZ;
        public string _god;
        /// <summary>
        /// When non-zero on a new plan, Load copies texts, flags and amounts from the plan with
        /// this key instead of starting from zeros.
        /// </summary>
        public int _old_pz;

        /// <summary>
        /// Set by Load when the purchase's financial year is closed; Save, the grid double click,
        /// the grid menu, the period button and the reason button all check it and do nothing when
        /// it is true.
        /// </summary>
        public Boolean fl_readOnly;
        
        /// <summary>
        /// The default -1 opens the form for creating a plan; any other value is loaded as an
        /// existing plan key in the Load handler.
        /// </summary>
        public formEdit_PlanZak(int id = -1) {
            InitializeComponent();
            
            this._id = id;
            this._FlagOK = false;

            this._idZ = -1;
            this._god = "";
            this._old_pz = 0;
        }

        /// <summary>
        /// Returns the plan key, which after a save of a new plan is the Oid it was given.
        /// </summary>
        public int idPZ {
            get { return this._id; }
        }

        public Boolean FlagOK {
            get { return this._FlagOK; }
        }
        
        /// <summary>
        /// Has to be called before the form is shown when creating a plan, because Load looks the
        /// purchase up by this key.
        /// </summary>
        public void Set_idZ(int id1) {
            this._idZ = id1;
        }
        
        private void formEdit_PlanZak_Load(object sender, EventArgs e) {
            // Places the window relative to the point 150,145 through the shared positioning
            // helper, using the form's own size.
            this.Location = cls_App.GetStartPositionPoint(150, 145, this.Width, this.Height);

            // The combo items are set_PeriodZak objects rather than strings, so Period.EditValue
            // later holds an entity that the period button and the save step cast or match by
            // name.
            Period.Properties.Items.Clear();
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session(string.Empty, false))
            {
                // Takes periods that belong to the session's organisation together with shared
                // ones whose Org is null or empty.
                XPCollection<set_PeriodZak> xpperiods = new XPCollection<set_PeriodZak>(ses, CriteriaOperator.Parse("(Org==? or IsNullOrEmpty(Org))", SOLRILIAGlobal.oXpo.GetOrgBySession(ses)));
                foreach (set_PeriodZak periodzak in xpperiods)
                {
                    Period.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(periodzak));
                }
            }

            Int32 idx = -1;
            // Rebuilds the grid's popup menu from every item of the "Objects" bar category each
            // time the form loads, so the links are not duplicated.
            popupMenu1.ClearLinks();
            idx = this.barManager1.Categories["Objects"].GetItemCount();
            if (idx > 0) {
                for (Int32 i=0; i<idx; i++) {
                    Boolean fl_menu = false;

                    BarItem item = this.barManager1.Categories["Objects"].GetItem(i);
                    // An item with a Tag starts a new group in the menu, since the second argument
                    // of ItemLinks.Add is the begin-group flag.
                    if (item.Tag != null) fl_menu = true;
                    popupMenu1.ItemLinks.Add(item, fl_menu);
                }
            }
            
            try {
                String strSql = String.Empty;
                
                // The four amount fields and the total use a numeric mask with format c2, so they
                // display as currency with two decimals.
                this.tFinVsego.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFinVsego.Properties.Mask.EditMask = "c2";
                this.tFinVsego.Properties.Mask.UseMaskAsDisplayFormat = true;

                this.tFinTekGod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFinTekGod.Properties.Mask.EditMask = "c2";
                this.tFinTekGod.Properties.Mask.UseMaskAsDisplayFormat = true;

                this.tFin1god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFin1god.Properties.Mask.EditMask = "c2";
                this.tFin1god.Properties.Mask.UseMaskAsDisplayFormat = true;

                this.tFin2god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFin2god.Properties.Mask.EditMask = "c2";
                this.tFin2god.Properties.Mask.UseMaskAsDisplayFormat = true;

                this.tFinPosled.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFinPosled.Properties.Mask.EditMask = "c2";
                this.tFinPosled.Properties.Mask.UseMaskAsDisplayFormat = true;

                // The year fields take only digits with the "####" mask; Save still checks that
                // exactly four digits were entered.
                this.tFin_god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tFin_god.Properties.Mask.EditMask = "####";
                this.tFin_god.Properties.Mask.UseMaskAsDisplayFormat = true;

                this.tPl_god_razm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                this.tPl_god_razm.Properties.Mask.EditMask = "####";
                this.tPl_god_razm.Properties.Mask.UseMaskAsDisplayFormat = true;
                
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session(string.Empty, false)) {
                    if (this._id != -1)
                    {
                        // Looks up the stored plan; if no such key exists, the form stays empty
                        // and the title is just a space.
                        set_PlanZak obj = ses.GetObjectByKey<set_PlanZak>(this._id);
                        if (obj != null)
                        {
                            this._idZ = obj.zakupka.Oid;

                            strSql = "Редактирование Плана Закупки";
                            // A set_CloseYear record for this organisation and the purchase's year
                            // marks the year as closed. In that case every editable field and the
                            // grid become read-only, and fl_readOnly blocks saving.
                            XPCollection<set_CloseYear> xpclose = new XPCollection<set_CloseYear>(ses, CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses), obj.zakupka.fin_god));
                            if (xpclose.Count > 0)
                            {
                                fl_readOnly = true;

                                this.tFin_god.Properties.ReadOnly = true;
                                this.mMerop.Properties.ReadOnly = true;
                                this.mRez.Properties.ReadOnly = true;
                                this.tFinTekGod.Properties.ReadOnly = true;
                                this.tFin1god.Properties.ReadOnly = true;
                                this.tFin2god.Properties.ReadOnly = true;
                                this.tFinPosled.Properties.ReadOnly = true;
                                this.dBegDate.Properties.ReadOnly = true;
                                this.dEndDate.Properties.ReadOnly = true;
                                this.Period.Properties.ReadOnly = true;
                                this.checkEdit1.Properties.ReadOnly = true;
                                this.checkEdit2.Properties.ReadOnly = true;
                                this.mDopInfo_teh.Properties.ReadOnly = true;
                                this.tPl_god_razm.Properties.ReadOnly = true;
                                this.mDopInfo.Properties.ReadOnly = true;
                                this.mObosnovanie.Properties.ReadOnly = true;
                                this.gridView1.OptionsBehavior.Editable = false;
                            }
                    
                            // Shows the purchase's IKZ with its characters 26 to 28 replaced by
                            // "000", keeping characters 0 to 25 and 29 to 35. The stored code must
                            // therefore be at least 36 characters long, or Substring throws and
                            // the catch below shows the message.
                            this.tIkz.Text = obj.zakupka.code.ikz.Substring(0, 26) + "000" + obj.zakupka.code.ikz.Substring(29, 7);
                            this.tKbk.Text = obj.zakupka.code.kbk;
                            this.tFin_god.Text = obj.fin_god; 
                            this.mMerop.Text = obj.merop;
                            this.mRez.Text = obj.rez_merop;
                            this.tNameZak.Text = obj.zakupka.name;
                            // With exactly one KBK row the amounts are edited here and written
                            // back to that row on save.
                            if (obj.zakupka.KBKs.Count == 1) {
                                this.tFinTekGod.EditValue = obj.zakupka.KBKs[0].fin;
                                this.tFin1god.EditValue = obj.zakupka.KBKs[0].fin1;
                                this.tFin2god.EditValue = obj.zakupka.KBKs[0].fin2;
                                this.tFinPosled.EditValue = obj.zakupka.KBKs[0].fin_posl;
                            }
                            else {
                                // With zero or several KBK rows the amount fields are locked and
                                // show sums over all rows, for example two rows with fin 100 and
                                // 50 show 150. The bFinKbk button is shown so the split can be
                                // edited per KBK.
                                this.tFinTekGod.Properties.ReadOnly = true;
                                this.tFin1god.Properties.ReadOnly = true;
                                this.tFinPosled.Properties.ReadOnly = true;
                                this.tFin2god.Properties.ReadOnly = true;
                                this.bFinKbk.Visible = true;

                                double fin = 0, fin1 = 0, fin2 = 0, fin_posl = 0;
                                foreach (set_KbkPayments kbk in obj.zakupka.KBKs) {
                                    fin += kbk.fin;
                                    fin1 += kbk.fin1;
                                    fin2 += kbk.fin2;
                                    fin_posl += kbk.fin_posl;
                                }

                                this.tFinTekGod.EditValue = fin;
                                this.tFin1god.EditValue = fin1;
                                this.tFin2god.EditValue = fin2;
                                this.tFinPosled.EditValue = fin_posl;
                            }
                            this.tFinVsego.EditValue = Convert.ToDouble(this.tFinTekGod.EditValue) + 
                                                       Convert.ToDouble(this.tFin1god.EditValue) + 
                                                        Convert.ToDouble(this.tFin2god.EditValue) + Convert.ToDouble(this.tFinPosled.EditValue);
                            this.dBegDate.EditValue = obj.beg_date;
                            this.dEndDate.EditValue = obj.end_date;
                            this.Period.EditValue = obj.period;
                            this.mDopInfo.Text = obj.dop_info;
                            this.tPl_god_razm.Text = obj.pl_god_razm.ToString();
                            this.checkEdit2.EditValue = obj.fl_dop_info;
                            this.mDopInfo_teh.Text = obj.dop_info_teh;
                            // The technical-information memo is editable only while the
                            // additional-information flag is set; checkEdit2_CheckedChanged keeps
                            // this in step afterwards.
                            if (!obj.fl_dop_info) this.mDopInfo_teh.Properties.ReadOnly = true;
                            this.checkEdit1.EditValue = obj.fl_ob_obs;
                            // The reason editor is given the entity itself; Save and the reason
                            // button later look it up again by the editor's text.
                            if (obj.obosnovanie_spr != null) this.bObosnIzm.EditValue = obj.obosnovanie_spr;
                            this.mObosnovanie.Text = obj.obosnovanie_izm;

                            this._idZ = obj.zakupka.Oid;
                            this.tNumIzm.Text = obj.num_izm.ToString();

                            // Lists the objects of this plan's purchase in the grid.
                            refresh_grid(obj.zakupka.Oid,"Zakupka.Oid");
                        }
                    }
                    else
                    {
                        // New plan: the purchase comes from _idZ, and a closed year for that
                        // purchase stops creation before anything is shown.
                        strSql = "Создание нового Плана Закупки";
                        set_Zakupka zakupka = ses.GetObjectByKey<set_Zakupka>(this._idZ);
                        if (zakupka != null) {
                            XPCollection<set_CloseYear> xpclose = new XPCollection<set_CloseYear>(ses, CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses), zakupka.fin_god));
                            if (xpclose.Count > 0)
                            {
                                XtraMessageBox.Show(zakupka.fin_god.ToString() + " финансовый год закрыт! Невозможно создать План для данной закупки.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Closes the form from inside Load, so nothing below the branch is
                                // filled.
                                this.Close();
                            }
                            else
                            {
                                this.tIkz.Text = zakupka.code.ikz.Substring(0, 26) + "000" + zakupka.code.ikz.Substring(29, 7);
                                this.tKbk.Text = zakupka.code.kbk; 
                                this.tNameZak.Text = zakupka.name;
                                if (this._old_pz != 0) {
                                    // When copying from an earlier plan, the financial year is the
                                    // purchase's year and the planned placement year starts equal
                                    // to it.
                                    this.tFin_god.Text = zakupka.fin_god;
                                    this.tPl_god_razm.Text = this.tFin_god.Text;
                                    set_PlanZak plan = ses.GetObjectByKey<set_PlanZak>(this._old_pz);
                                    if (plan != null) {
                                        this.mMerop.Text = plan.merop;
                                        this.mRez.Text = plan.rez_merop;
                                        // The copied amounts move one period earlier: the old
                                        // first planned year becomes the current year, the second
                                        // becomes the first, and the later years become the
                                        // second, with later years set to 0. For example, old
                                        // amounts 10, 20 and 30 give 10, 20, 30 and 0, with a
                                        // total of 60.
                                        this.tFinVsego.EditValue = plan.fin_obes_1god + plan.fin_obes_2god + plan.fin_obes_posled;
                                        this.tFinTekGod.EditValue = plan.fin_obes_1god;
                                        this.tFin1god.EditValue = plan.fin_obes_2god;
                                        this.tFin2god.EditValue = plan.fin_obes_posled;
                                        this.tFinPosled.EditValue = 0d;
                                        this.Period.EditValue = plan.period;
                                        this.checkEdit1.EditValue = plan.fl_ob_obs;
                                        this.checkEdit2.EditValue = plan.fl_dop_info;
                                        this.mDopInfo_teh.Text = plan.dop_info_teh;
                                        if (!plan.fl_dop_info) this.mDopInfo_teh.Properties.ReadOnly = true;
                                        this.mDopInfo.Text = plan.dop_info;
                                        this.tNumIzm.EditValue = 0;
                                    }
                                }
                                else {
                                    // A purchase linked to a schedule plan takes its financial
                                    // year and period from that plan; otherwise the purchase's own
                                    // year is used.
                                    if (zakupka.fl_planGrafikZak) {
                                        this.tFin_god.Text = zakupka.planGrafikZak.fin_god;
                                        this.Period.EditValue = zakupka.planGrafikZak.period;
                                    }
                                    else this.tFin_god.Text = zakupka.fin_god;
                                    this.tPl_god_razm.Text = this.tFin_god.Text;
                                    // Same rule as for an existing plan: amounts are typed here
                                    // only when the purchase has exactly one KBK row.
                                    if (zakupka.KBKs.Count != 1) {
                                        this.tFinTekGod.Properties.ReadOnly = true;
                                        this.tFin1god.Properties.ReadOnly = true;
                                        this.tFinPosled.Properties.ReadOnly = true;
                                        this.tFin2god.Properties.ReadOnly = true;
                                        this.bFinKbk.Visible = true;
                                    }
                                    this.tFinVsego.EditValue = 0d;
                                    this.tFinTekGod.EditValue = 0d;
                                    this.tFin1god.EditValue = 0d;
                                    this.tFin2god.EditValue = 0d;
                                    this.tFinPosled.EditValue = 0d;
                                    // A new plan starts with the additional-information flag
                                    // unchecked, so the matching memo is locked.
                                    this.mDopInfo_teh.Properties.ReadOnly = true;
                                }

                                // A new plan starts with change number 0.
                                this.tNumIzm.EditValue = 0;
                                
                                refresh_grid(this._idZ,"Zakupka.Oid");
                            }
                        }
                    }
                    
                    // Ends the session's connection explicitly before the using block disposes it;
                    // the other session blocks in this form do the same.
                    ses.Disconnect();
                }

                // The title has a leading space and shows whether a plan is being edited or
                // created.
                this.Text = " " + strSql;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs in three stages. First it checks the input against the database with a read
        /// session; then it updates the status document outside a transaction; then it writes the
        /// purchase code, plan, KBK row and change numbers inside one transaction. Any exception is
        /// logged and shown, and the form closes only when _FlagOK was set.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            if (fl_readOnly) {
                XtraMessageBox.Show("Редактирование Плана закупки запрещено.","Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Int32 i = 0;
            // The financial year must be exactly four characters that parse as an integer; the
            // parsed value in i is compared with the purchase's year below.
            if ((this.tFin_god.Text.Trim().Length != 4) || (!int.TryParse(this.tFin_god.Text.Trim(), out i))) {
                XtraMessageBox.Show("Введите финансовый год!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tFin_god.Focus();
                this.tFin_god.SelectAll();
                return;
            }

            Int32 k = 0;
            // The parsed planned year in k is what gets stored as pl_god_razm.
            if ((this.tPl_god_razm.Text.Trim().Length != 4) || (!int.TryParse(this.tPl_god_razm.Text.Trim(), out k))) {
                XtraMessageBox.Show("Неверно введен планируемый год размещения извещения!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tPl_god_razm.Focus();
                this.tPl_god_razm.SelectAll();
                return;
            }

            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session(string.Empty, false)) {
                if (this._idZ != -1)
                {
                    set_Zakupka zak = null;
                    Int32 zg = 0;
                    zak = ses.GetObjectByKey<set_Zakupka>(this._idZ);
                    // The years are compared only when the purchase's fin_god parses as an
                    // integer; a purchase whose year text does not parse passes this check.
                    if (zak != null)
                        if (int.TryParse(zak.fin_god, out zg) && (zg != i))
                        {
                            XtraMessageBox.Show("Финансовый год плана-графика (" + this.tFin_god.Text.Trim() + ") не совпадает с финансовым годом закупки (" + zak.fin_god + ") !", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.tFin_god.Focus();
                            this.tFin_god.SelectAll();
                            return;
                        }
                }


                // The typed period text must match the name of a period of this organisation or a
                // shared one; the save step later looks the period up by name again.
                if (ses.FindObject<set_PeriodZak>(CriteriaOperator.Parse("name==? and (Org==? or IsNullOrEmpty(Org))", this.Period.Text.Trim(), SOLRILIAGlobal.oXpo.GetOrgBySession(ses))) == null)
                {
                    XtraMessageBox.Show("Данной периодичности нет в справочнике! Выберите другую периодичность.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Period.Focus();
                    this.Period.SelectAll();
                    return;
                }
                
                ses.Disconnect();
            }
            
            try {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session()) {
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                    set_PlanZak plan = null;

                    bool fl_utvergden = false;
                    // The status workflow applies only when at least one user has the FlControl
                    // flag. It acts on the latest ("fl_last") plan status document for this
                    // organisation and year.
                    if (ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl")) != null) {
                        var doc = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План закупок", Convert.ToInt32(this.tFin_god.Text.Trim()), org));
                        // With no status document yet, one is created in the development status
                        // and marked as the latest.
                        if (doc == null) {
                            doc = new set_StatusDoc(ses) { g_id = System.Guid.NewGuid().ToString(),
                                                           god = Convert.ToInt32(this.tFin_god.Text.Trim()),
                                                           status = "В разработке",
                                                           date_update = DateTime.Now,
                                                           comment = "",
                                                           org = org,
                                                           type_doc = "План закупок",
                                                           user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                           fl_last = true
                                                         };
                            doc.Save();
                        }
                        else {
                            // A document under review blocks editing entirely; the return leaves
                            // the form open with nothing written.
                            if (doc.status == "На проверке") {
                                XtraMessageBox.Show("Документ находится на проверке, невозможно редактировать данные.","Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if ((doc.status == "Утверждён") || (doc.status == "Отклонён")) {
                                if (doc.status == "Утверждён") {
                                    // A new change number needs a reason, so it is checked before
                                    // any record is written.
                                    set_PlanZak pl0 = ses.GetObjectByKey<set_PlanZak>(this._id);
                                    // The reason comes from the editor text when one was picked,
                                    // otherwise from the stored plan's reason. Only entries with
                                    // pg false and actual true are matched.
                                    set_ObosnovanieIzm obIzm = (this.bObosnIzm.EditValue != null) ? ses.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("name==? and !pg and actual", this.bObosnIzm.Text.Trim())) : ((pl0 != null) ? pl0.obosnovanie_spr : null);
                                    if (obIzm == null) {
                                        XtraMessageBox.Show("Не указано обоснование внесения изменений.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        this.bObosnIzm.Focus();
                                        return;
                                    }
                                    // Saving into an approved plan raises the change number
                                    // further down instead of only aligning it.
                                    fl_utvergden = true;
                                }
                                // The comparison is by calendar day. If the approved or rejected
                                // document was last updated on another day, a new latest document
                                // in development is added and the old one loses fl_last, so only
                                // one stays marked as latest. On the same day the existing
                                // document is reset in place.
                                if (doc.date_update.ToShortDateString() != DateTime.Now.ToShortDateString()) {
                                    set_StatusDoc doc2 = new set_StatusDoc(ses) {
                                                            g_id = System.Guid.NewGuid().ToString(),
                                                            god = Convert.ToInt32(this.tFin_god.Text.Trim()),
                                                            status = "В разработке",
                                                            date_update = DateTime.Now,
                                                            comment = "",
                                                            org = org,
                                                            type_doc = "План закупок",
                                                            user = SOLRILIAGlobal.oXpo.GetUserBySession(ses),
                                                            fl_last = true
                                                         };
                                    doc2.Save();
                                    doc.fl_last = false;
                                    doc.Save();
                                }
                                else {
                                    doc.status = "В разработке";
                                    doc.date_update = DateTime.Now;
                                    doc.comment = "";
                                    doc.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                    doc.Save();
                                }
                            }
                        }
                    }

                    // The status-document writes above are saved before this transaction starts,
                    // so the rollbacks further down do not undo them.
                    ses.BeginTransaction();
                    // Reloads the plan from the database; for a new plan the key -1 finds nothing,
                    // and the object is created just below.
                    plan = ses.GetObjectByKey<set_PlanZak>(this._id, true);
                    set_Zakupka zak = ses.GetObjectByKey<set_Zakupka>(this._idZ, true);
                    // A new plan is linked to its purchase in both directions, and the purchase is
                    // marked as having a plan.
                    if (this._id == -1) {
                        plan = new set_PlanZak(ses) { g_id = System.Guid.NewGuid().ToString(), date = DateTime.Now, org = org, zakupka = zak };
                        zak.fl_planZak = true;
                        zak.planZak = plan;
                        zak.Save();
                    }

                    // A purchase number is assigned only when the purchase's code has none or has
                    // zero. Convert.ToInt32 requires a stored numberPZ to be numeric.
                    if ((this.tPl_god_razm.EditValue != null) && (zak.code.numberPZ == String.Empty || Convert.ToInt32(zak.code.numberPZ) == 0)) {
                        // Candidates for the highest number in use are the purchase numbers of
                        // this organisation's plans with the same planned and financial year, and
                        // the numInPz values of the year's finance records.
                        XPCollection<set_PlanZak> xp1 = new XPCollection<set_PlanZak>(ses, CriteriaOperator.Parse("org==? and pl_god_razm==? and fin_god==?", org, Convert.ToInt32(this.tPl_god_razm.EditValue), zak.fin_god), null);
                        XPCollection<set_FinancesPZ> xp2 = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(zak.fin_god)), null);
                        Int32 num = 0;
                        foreach (var item in xp1) {
                            Int32 nn = Convert.ToInt32(item.zakupka.code.numberPZ);
                            if (num < nn) num = nn;
                        }
                        foreach (var item in xp2) {
                            Int32 nn = Convert.ToInt32(item.numInPz);
                            if (num < nn) num = nn;
                        }

                        set_idZak id = zak.code;
                        // The next number is the highest found plus one, padded to four digits; a
                        // highest of 41 gives "0042".
                        id.numberPZ = (num + 1).ToString().PadLeft(4, '0');
                        // For years after 2015 the IKZ is rebuilt from four parts: the last two
                        // digits of the planned year (2017 gives "17"), characters 2 to 21 of the
                        // old code, the four-digit number, and characters 26 to 35. The result is
                        // again 36 characters long.
                        if (Convert.ToInt32(zak.fin_god) > 2015) {
                            string ikzs = id.ikz.Substring(2,20);
                            string ikze = id.ikz.Substring(26,10);
                            id.ikz = this.tPl_god_razm.Text.Substring(2, 2) + ikzs + id.numberPZ + ikze;
                        }
                        id.Save();
                    }

                    if (plan != null) {
                        plan.fin_god = this.tFin_god.Text.Trim();
                        plan.merop = this.mMerop.Text.Trim();
                        plan.rez_merop = this.mRez.Text.Trim();
                        // The form's amounts are stored on the plan first; with a single KBK row
                        // they are also copied to that row, while several rows keep the per-KBK
                        // values edited through bFinKbk.
                        plan.fin_obes_tek = Convert.ToDouble(this.tFinTekGod.EditValue);
                        plan.fin_obes_1god = Convert.ToDouble(this.tFin1god.EditValue);
                        plan.fin_obes_2god = Convert.ToDouble(this.tFin2god.EditValue);
                        plan.fin_obes_posled = Convert.ToDouble(this.tFinPosled.EditValue);
                        if (zak.KBKs.Count == 1) {
                            set_KbkPayments kbk = zak.KBKs[0];
                            kbk.fin = plan.fin_obes_tek;
                            kbk.fin1 = plan.fin_obes_1god;
                            kbk.fin2 = plan.fin_obes_2god;
                            kbk.fin_posl = plan.fin_obes_posled;
                            kbk.Save();
                        }
                        // Empty dates are stored as DateTime.MinValue rather than left unchanged.
                        if (this.dBegDate.EditValue != null) plan.beg_date = (DateTime)this.dBegDate.EditValue; else plan.beg_date = DateTime.MinValue;
                        if (this.dEndDate.EditValue != null) plan.end_date = (DateTime)this.dEndDate.EditValue; else plan.end_date = DateTime.MinValue;
                        // The period is found by its display text, which for the combo item is
                        // taken to be the period name.
                        if (this.Period.EditValue != null) plan.period = ses.FindObject<set_PeriodZak>(CriteriaOperator.Parse("name==?",this.Period.EditValue.ToString()));
                        plan.pl_god_razm = k;
                        plan.dop_info = this.mDopInfo.Text.Trim();
                        // The casts require the check editors to hold Boolean values; Load sets
                        // them from stored flags, and new plans keep the editors' defaults.
                        if ((Boolean)this.checkEdit2.EditValue) plan.fl_dop_info = true; else plan.fl_dop_info = false;
                        plan.dop_info_teh = this.mDopInfo_teh.Text.Trim();
                        if ((Boolean)this.checkEdit1.EditValue) plan.fl_ob_obs = true; else plan.fl_ob_obs = false;

                        // The reason is replaced only when one is selected; otherwise the plan
                        // keeps its stored reason, and the comment text is always overwritten.
                        if (this.bObosnIzm.EditValue != null) plan.obosnovanie_spr = ses.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("name==? and !pg and actual", this.bObosnIzm.Text.Trim()));
                        if (this.mObosnovanie.Text != null) plan.obosnovanie_izm = this.mObosnovanie.Text.Trim();
                        
                        if (fl_utvergden) {
                            // The change number is the highest found among this plan, the
                            // organisation's other plans for the year and the year's finance
                            // records. All of those records are set to that value, and this plan
                            // gets one more. For example, plan 2, other plans up to 3 and finances
                            // at 1 give 3 for all others and 4 for this plan.
                            XPCollection<set_PlanZak> pz = new XPCollection<set_PlanZak>(ses, CriteriaOperator.Parse("org==? and fin_god==? and Oid!=?", org, plan.fin_god, plan.Oid), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                            XPCollection<set_FinancesPZ> fz = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(plan.fin_god)), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                            int nn = plan.num_izm;
                            if (pz.Count != 0) {
                                if (nn < pz[0].num_izm) nn = pz[0].num_izm;
                            }
                            if (fz.Count != 0) {
                                if (nn < fz[0].num_izm) nn = fz[0].num_izm;
                            }
                            foreach (var item in pz) {
                                item.num_izm = nn;
                            }
                            ses.Save(pz);
                            foreach (var item in fz) {
                                item.num_izm = nn;
                            }
                            ses.Save(fz);

                            plan.num_izm = nn + 1; 
                            // A non-zero change number needs a chosen reason. The check runs only
                            // after the number has been computed, so a plan whose year has no
                            // changes yet (everything at 0) saves without one. Records saved
                            // above are rolled back when this returns.
                            if ((plan.num_izm != 0) && (plan.obosnovanie_spr == null)) {
                                ses.RollbackTransaction();
                                XtraMessageBox.Show("Не указано обоснование внесения изменений.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.bObosnIzm.Focus();
                                return;
                            }

                        }
                        else {
                            // Outside an approved document the plan is only aligned to the highest
                            // change number of the year without raising it. With plans at 0 it
                            // stays 0 and needs no reason.
                            XPCollection<set_PlanZak> pz = new XPCollection<set_PlanZak>(ses, CriteriaOperator.Parse("org==? and fin_god==? and Oid!=?", org, plan.fin_god, plan.Oid), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                            XPCollection<set_FinancesPZ> fz = new XPCollection<set_FinancesPZ>(ses, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(plan.fin_god)), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                            int nn = plan.num_izm;
                            if (pz.Count != 0) {
                                if (nn < pz[0].num_izm) nn = pz[0].num_izm;
                            }
                            if (fz.Count != 0) {
                                if (nn < fz[0].num_izm) nn = fz[0].num_izm;
                            }
                            plan.num_izm = nn;
                            if ((plan.num_izm != 0) && (plan.obosnovanie_spr == null)) {
                                ses.RollbackTransaction();
                                XtraMessageBox.Show("Не указано обоснование внесения изменений.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.bObosnIzm.Focus();
                                return;
                            }
                        }

                        // After an administrator unlocks the IKZ editor, a plan with change number
                        // 0 takes its purchase number from displayed characters 22 to 25. The code
                        // is rebuilt from displayed characters 0 to 21, that number, stored
                        // characters 26 to 28 (shown as "000") and displayed characters 29 to 35.
                        if ((!this.tIkz.Properties.ReadOnly) && (plan.num_izm == 0)) {
                            plan.zakupka.code.numberPZ = this.tIkz.Text.Trim().Substring(22,4);
                            plan.zakupka.code.ikz = this.tIkz.Text.Trim().Substring(0,22) + plan.zakupka.code.numberPZ + plan.zakupka.code.ikz.Substring(26,3) + this.tIkz.Text.Trim().Substring(29,7);
                            plan.zakupka.code.Save();
                        }

                        plan.Save();
                        // Commits and records the key so the caller can find the saved plan, then
                        // the form closes at the end of the method.
                        ses.CommitTransaction();
                        this._id = plan.Oid;
                        this._FlagOK = true;
                    }

                    // Covers the path where no plan object exists, so an opened transaction is not
                    // left pending.
                    if (ses.InTransaction) ses.CommitTransaction();
                    ses.Disconnect();
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            if (_FlagOK) this.Close();
        }

        /// <summary>
        /// Opens the focused object's editor near the cursor, and after a save reloads the grid for
        /// the object's purchase and refocuses the row by its key. It does nothing on a locked form
        /// or when no data row is focused.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e) {
            try {
                if (this.fl_readOnly)
                    return;
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0) { 
                    // The grid columns Oid and Zakupka.Oid are hidden but still bound, so their
                    // values can be read here.
                    int Oid = (int)gridView1.GetRowCellValue(idx,"Oid");
                    int idZak = (int)gridView1.GetRowCellValue(idx,"Zakupka.Oid");
                    
                    formEdit_ObjZakupka obj = new formEdit_ObjZakupka(Oid);
                    obj.Location = cls_App.GetStartPositionPoint(System.Windows.Forms.Cursor.Position.X-50, System.Windows.Forms.Cursor.Position.Y-50, 
                                                                 obj.Width, obj.Height);
                    
                    obj.ShowDialog();
                    if (obj.FlagOK) {
                        // The editor may return a different key, which is the one refocused after
                        // the reload.
                        Oid = obj.idO;
                        refresh_grid(idZak,"Zakupka.Oid");
                    }

                    // Refocuses by key because refresh_grid rebinds the grid and row handles
                    // change.
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid",Oid);
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Same steps as the double click, reached from the popup menu.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, ItemClickEventArgs e) {
            try
            {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0)
                {
                    int Oid = (int)gridView1.GetRowCellValue(idx, "Oid");
                    int idZak = (int)gridView1.GetRowCellValue(idx, "Zakupka.Oid");

                    formEdit_ObjZakupka obj = new formEdit_ObjZakupka(Oid);
                    obj.Location = cls_App.GetStartPositionPoint(System.Windows.Forms.Cursor.Position.X - 50, System.Windows.Forms.Cursor.Position.Y - 50,
                                                                 obj.Width, obj.Height);

                    obj.ShowDialog();
                    if (obj.FlagOK)
                    {
                        Oid = obj.idO;
                        refresh_grid(idZak, "Zakupka.Oid");
                    }

                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", Oid);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the focused row's purchase in its editor and reloads the grid with the purchase
        /// key that editor returns.
        /// </summary>
        private void btnMenu1ViewZak_ItemClick(object sender, ItemClickEventArgs e) {
            try
            {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0)
                {
                    int Oid = (int)gridView1.GetRowCellValue(idx, "Zakupka.Oid");

                    formEdit_Zakupka obj = new formEdit_Zakupka(Oid);
                    obj.Location = cls_App.GetStartPositionPoint(System.Windows.Forms.Cursor.Position.X - 50, System.Windows.Forms.Cursor.Position.Y - 50,
                                                                 obj.Width, obj.Height);

                    obj.ShowDialog();
                    if (obj.FlagOK)
                    {
                        Oid = obj.idZ;
                        refresh_grid(Oid, "Zakupka.Oid");
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the purchase list in the same MDI parent and closes this form. The key to focus is
        /// set on the new form before it is shown.
        /// </summary>
        private void btnMenuMainMoveToZak_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0) {
                    int Oid = (int)gridView1.GetRowCellValue(idx, "Zakupka.Oid");

                    formView_Zakupki fz = new formView_Zakupki();
                    fz.MdiParent = this.MdiParent;
                    this.Close();
                    fz._focusId = Oid;
                    fz.Show();
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Shows the custom menu only for row clicks and only on an editable form; other menu types
        /// keep the grid's default handling.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            if (this.fl_readOnly) return;

            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row) {
                popupMenu1.ShowPopup(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
            }
        }
        
        /// <summary>
        /// Binds the grid to the set_ObjZakupka rows whose property named by crit equals id, with
        /// captions and widths set for the visible columns. The fifth column is the OKPD code,
        /// falling back to the OKPD2 code and then to an empty string. The sixth is the sum of the
        /// four period quantities.
        /// </summary>
        private void refresh_grid(Int32 id, string crit) {
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session()) {
                // Unbinding first lets the columns be cleared and rebuilt for the new source.
                this.gridControl1.DataSource = null;
                GroupOperator gr = null;
                XPView xp = null;
                gr = new GroupOperator(new BinaryOperator(crit, id));
                xp = new XPView(ses, typeof(set_ObjZakupka),"Oid;Zakupka.Oid;obj.name;obj.okei.Name;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek+col_1god+col_2god+col_posled", gr);

                gridView1.OptionsView.ColumnAutoWidth = false;

                if (xp != null) {
                    this.gridView1.Columns.Clear();
                    // A view with rows is copied into a DataTable; an empty view is bound
                    // directly.
                    if (xp.Count > 0) this.gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xp);
                    else this.gridControl1.DataSource = xp;
                    // The column names depend on the property list above: the two expression
                    // properties are addressed as Column5 and Column6 by their positions. Changing
                    // that list means changing these names too.
                    this.gridView1.Columns["Oid"].Visible = false;
                    this.gridView1.Columns["Zakupka.Oid"].Visible = false;
                    

                    this.gridView1.Columns["obj.name"].Caption = "Наименование";
                    this.gridView1.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                    this.gridView1.Columns["Column6"].Caption = "Кол-во";
                    this.gridView1.Columns["Column5"].Caption = "ОКПД2";
                    this.gridView1.Columns["obj.name"].Width = 200;
                    this.gridView1.Columns["obj.okei.Name"].Width = 40;
                    this.gridView1.Columns["Column6"].Width = 70;
                    this.gridView1.Columns["Column5"].Width = 80;
                    gridView1.Columns["Column6"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns["Column6"].DisplayFormat.FormatString = "{0:n2}";
                }

                ses.Disconnect();
            }
        }

        /// <summary>
        /// Button 0 is the drop-down arrow, which the combo handles itself; button 1 opens the
        /// period reference dialog starting at the current selection.
        /// </summary>
        private void btnPeriod_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            try {
                if (this.fl_readOnly) return;

                Int32 idx = e.Button.Index;
                switch (idx) {
                    case 0:
                        break;

                    case 1:
                        using (Session ses = SOLRILIAGlobal.oXpo.Get_Session()) {
                            Int32 id = -1;
                            // The cast requires EditValue to hold a set_PeriodZak, as the items
                            // added in Load do.
                            if (this.Period.EditValue != null) id = ((set_PeriodZak)this.Period.EditValue).Oid;
                            form_AnySpr fas = new form_AnySpr(id);
                            fas.Set_SprVariant((int)VaribleConstant.PeriodZak);
                            fas.Text = "Справочник - Период осуществления Закупки";
                            fas.ShowDialog();
                            if (fas.FlagOK) {
                                id = fas.Id;
                                set_PeriodZak objS = ses.GetObjectByKey<set_PeriodZak>(id, true);
                                if (objS != null) {
                                    Int32 i = 0;
                                    // Walks the combo items in step with a count of all periods
                                    // until an item's name matches the chosen one. If nothing
                                    // matches, i ends at the number of periods in the database.
                                    XPCollection<set_PeriodZak> xp2 = new XPCollection<set_PeriodZak>(ses);
                                    foreach (set_PeriodZak elem in xp2) {
                                        if (((set_PeriodZak)this.Period.Properties.Items[i]).name == objS.name) {
                                            break;
                                        }
                                        i++;
                                    }
                                    this.Period.SelectedIndex = i;
                                }
                            }

                            ses.Disconnect();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        private void bAddSrok_Click(object sender, EventArgs e) {
        }

        private void bDelSrok_Click(object sender, EventArgs e) {
        }

        private void mSroki_DoubleClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Opens the change-reason dialog starting at the current reason, found by name among
        /// entries with pg false and actual true, and puts the chosen entity into the editor.
        /// </summary>
        private void bObosnIzm_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (this.fl_readOnly) return;
            try {
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session()) {
                    Int32 id = -1;
                    if (this.bObosnIzm.EditValue != null) {
                        set_ObosnovanieIzm izm = ses.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("name==? and !pg and actual", this.bObosnIzm.Text));
                        if (izm != null) id = izm.Oid;
                    }
                    Int32 _id_izm = -1;
                    form_AnySpr fas = new form_AnySpr(id);
                    fas.Set_SprVariant((int)VaribleConstant.ObosnovanieIzm);
                    fas.Text = "Справочник - Обоснование внесения изменений";
                    fas.bool_VariantValue = false;
                    fas.ShowDialog();
                    if (fas.FlagOK) _id_izm = fas.Id;
                    if (_id_izm != -1) {
                        set_ObosnovanieIzm izm = ses.GetObjectByKey<set_ObosnovanieIzm>(_id_izm, true);
                        if (izm != null) 
                            this.bObosnIzm.EditValue = izm;
                    }
                    
                    ses.Disconnect();
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears both dates; Save then stores DateTime.MinValue for each.
        /// </summary>
        private void bDelSrok_Click_1(object sender, EventArgs e) {
            try {
                this.dBegDate.EditValue = null;
                this.dEndDate.EditValue = null;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e) {
            try {
                // The cast expects a Boolean EditValue; any exception is logged and shown by the
                // catch.
                if (!(Boolean)this.checkEdit2.EditValue) this.mDopInfo_teh.Properties.ReadOnly = true;
                else this.mDopInfo_teh.Properties.ReadOnly = false;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Runs the per-KBK amount editor filtered to this purchase and then sums that purchase's
        /// KBK rows into the four amount fields. Setting them fires the EditValueChanged handlers
        /// that recompute the total.
        /// </summary>
        private void bFinKbk_Click(object sender, EventArgs e) {
            try {
                SOLRILIAGlobal.oFuncXpo.RunAnySpr((int)VaribleConstant.KbkPayment, -2, CriteriaOperator.Parse("Zakupka.Oid==?", this._idZ),null,null);
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session(string.Empty, false)) {
                    // An existing plan reaches the purchase through its stored link; a new plan
                    // uses _idZ.
                    if (this._id != -1){
                        set_PlanZak plan = ses.GetObjectByKey<set_PlanZak>(this._id);
                        Double fin = 0, fin1 = 0, fin2 = 0, fin_posl = 0;
                        foreach (set_KbkPayments kbk in plan.zakupka.KBKs) {
                            set_KbkPayments k = kbk;
                            fin += k.fin;
                            fin1 += k.fin1;
                            fin2 += k.fin2;
                            fin_posl += k.fin_posl;
                        }
                        this.tFinTekGod.EditValue = fin;
                        this.tFin1god.EditValue = fin1;
                        this.tFin2god.EditValue = fin2;
                        this.tFinPosled.EditValue = fin_posl;
                    }
                    else if (this._idZ != -1) {
                        set_Zakupka zak = ses.GetObjectByKey<set_Zakupka>(this._idZ);
                        Double fin = 0, fin1 = 0, fin2 = 0, fin_posl = 0;
                        foreach (set_KbkPayments kbk in zak.KBKs) {
                            set_KbkPayments k = kbk;
                            fin += k.fin;
                            fin1 += k.fin1;
                            fin2 += k.fin2;
                            fin_posl += k.fin_posl;
                        }
                        this.tFinTekGod.EditValue = fin;
                        this.tFin1god.EditValue = fin1;
                        this.tFin2god.EditValue = fin2;
                        this.tFinPosled.EditValue = fin_posl;
                    }
                    ses.Disconnect();
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each of the four amount editors recomputes the total only when all four values are
        /// present. The unboxing casts expect each value to be a boxed Double, and the catch shows
        /// any other case.
        /// </summary>
        private void tFinTekGod_EditValueChanged(object sender, EventArgs e) {
            try {
                if ((this.tFinTekGod.EditValue != null) && (this.tFin1god.EditValue != null) && (this.tFin2god.EditValue != null) && (this.tFinPosled.EditValue != null)) this.tFinVsego.EditValue = (Double)this.tFinTekGod.EditValue + (Double)this.tFin1god.EditValue + (Double)this.tFin2god.EditValue + (Double)this.tFinPosled.EditValue;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same recomputation as for the current-year amount, fired by the first planned year.
        /// </summary>
        private void tFin1god_EditValueChanged(object sender, EventArgs e) {
            try {
                if ((this.tFinTekGod.EditValue != null) && (this.tFin1god.EditValue != null) && (this.tFin2god.EditValue != null) && (this.tFinPosled.EditValue != null)) this.tFinVsego.EditValue = (Double)this.tFinTekGod.EditValue + (Double)this.tFin1god.EditValue + (Double)this.tFin2god.EditValue + (Double)this.tFinPosled.EditValue;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same recomputation, fired by the second planned year.
        /// </summary>
        private void tFin2god_EditValueChanged(object sender, EventArgs e) {
            try {
                if ((this.tFinTekGod.EditValue != null) && (this.tFin1god.EditValue != null) && (this.tFin2god.EditValue != null) && (this.tFinPosled.EditValue != null)) this.tFinVsego.EditValue = (Double)this.tFinTekGod.EditValue + (Double)this.tFin1god.EditValue + (Double)this.tFin2god.EditValue + (Double)this.tFinPosled.EditValue;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same recomputation, fired by the later-years amount.
        /// </summary>
        private void tFinPosled_EditValueChanged(object sender, EventArgs e) {
            try {
                if ((this.tFinTekGod.EditValue != null) && (this.tFin1god.EditValue != null) && (this.tFin2god.EditValue != null) && (this.tFinPosled.EditValue != null)) this.tFinVsego.EditValue = (Double)this.tFinTekGod.EditValue + (Double)this.tFin1god.EditValue + (Double)this.tFin2god.EditValue + (Double)this.tFinPosled.EditValue;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For a saved plan, unlocks the IKZ editor when the session user's name is
        /// "Администратор"; Save then applies the edited code while the change number is 0.
        /// </summary>
        private void tIkz_DoubleClick(object sender, EventArgs e) {
            try {
                if (this._id == -1) return;
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session()) {
                    set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                    if (user.Name == "Администратор")
                    {
                        this.tIkz.Properties.ReadOnly = false;
                    }
                    ses.Disconnect();
                }
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unlocks the IKZ editor for a saved plan with no check of the user, with the same effect
        /// on Save as the double click.
        /// </summary>
        private void bEditIkz_Click(object sender, EventArgs e) {
            try {
                if (this._id == -1) return;
                this.tIkz.Properties.ReadOnly = false;
            }
            catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
