/*
 * Edits one procurement-schedule record (set_PlanGrafikZak) for a purchase (set_Zakupka), or
 * creates a new one, through short-lived XPO sessions. The caller sets the record key through the
 * constructor, or sets the purchase key with Set_idZ (and optionally _old_pg) before showing the
 * form. Load then fills the editors, the period list and the objects grid, and locks everything
 * when the purchase's financial year is closed. The pickers for period, change reason and
 * preferences feed values that btnSave_Click validates. Save then updates the status document, the
 * schedule number and the purchase code string, and writes the record in a single transaction.
 * Callers read FlagOK and idPZ after the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using log4net;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.XtraBars;

namespace DalvoTia
    {
    public partial class formEdit_PlanGrafik : DevExpress.XtraEditors.XtraForm
        {
        /// <summary>
        /// Used only in Load. StartTime runs when an existing record is opened, and StopTime runs
        /// with the method name at the end of the try block on both paths.
        /// </summary>
        private cls_XpoSettings timer = new cls_XpoSettings();
        /// <summary>
        /// Key of the record being edited; -1 means create mode. After a successful save it holds
        /// the new record's Oid, so idPZ returns it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Set to true only after the save transaction commits. It makes btnSave_Click close the
        /// form and tells the caller that data was written.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Key of the purchase the schedule belongs to. It stays -1 until Set_idZ is called, or
        /// until Load reads it from the edited record.
        /// </summary>
        private int _idZ;
        public string _god;
        /// <summary>
        /// Set in Load when a set_CloseYear row exists for the organisation and the purchase's
        /// financial year. Save, grid double-click, the grid popup and the period and reason
        /// pickers all check it.
        /// </summary>
        public bool fl_readOnly;
        /// <summary>
        /// When it is non-zero in create mode, Load copies most values from the record with this
        /// key and shifts its yearly payments one year earlier.
        /// </summary>
        public int _old_pg;
        /// <summary>
        /// Becomes true only when the preferences dialog is accepted for a new record. Save copies
        /// the five cached values below only while it is true.
        /// </summary>
        private bool _fl_treb;
        /// <summary>
        /// Values cached from formEdit_Preferenses in create mode. They are written to preferenses,
        /// proc_uis, proc_invalid, proc_155 and dop_treb on save.
        /// </summary>
        private string _pref;
        private double _proc_uis;
        private double _proc_inv;
        private double _proc_155;
        /// <summary>
        /// Holds the free-text result of the preferences dialog, which save copies into dop_treb.
        /// </summary>
        [Size(2000)]
        private string _inoe_str;

        /// <summary>
        /// Assigned in btnPeriod_ButtonClick to the session that the using block there disposes.
        /// </summary>
        Session _sess = null;

       
        /// <summary>
        /// Calling without an id (-1) puts the form in create mode. In that case Set_idZ must
        /// supply the purchase before the form loads, because Load looks the purchase up by _idZ.
        /// </summary>
        public formEdit_PlanGrafik(int id= -1)
            {
            InitializeComponent();
            _id = id;
            _FlagOK=false;
            _idZ = -1;
            _god = "";
            _old_pg = 0;
            _fl_treb = false;
            _pref ="";
            _proc_inv = 0;
            _proc_uis = 0;
            _proc_155 = 0;
            _inoe_str = "";
            }

        /// <summary>
        /// Key of the edited record. For a new record it is valid only after a successful save.
        /// </summary>
        public int idPZ
            {
            get
                {
                return _id;
                }
            }

        /// <summary>
        /// True once a save has committed. Callers check it to decide whether to refresh their own
        /// data.
        /// </summary>
        public bool FlagOK
            {
            get
                {
                return _FlagOK;
                }
            }

        /// <summary>
        /// Must be called before the form is shown in create mode. In edit mode Load overwrites the
        /// value with the key of the record's purchase.
        /// </summary>
        public void Set_idZ(int id1)
            {
            _idZ = id1;
            }

        /// <summary>
        /// Fills the fixed lists first, then the editors from the record or purchase, inside one
        /// session that it disconnects at the end. Errors are logged and shown, not rethrown.
        /// </summary>
        private void formEdit_PlanGrafikZak_Load(object sender, EventArgs e)
            {
            // Places the form relative to the point 200,150, sized by the form's own width and
            // height.
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);

            // Each combo item wraps a set_PeriodZak object, not its name. As a result
            // Period.EditValue is that object, which btnPeriod_ButtonClick casts back. Periods
            // with no organisation are offered to every organisation.
            Period.Properties.Items.Clear();
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session())
                {
                XPCollection<set_PeriodZak> pPeriod = new XPCollection<set_PeriodZak>(ses, CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", SOLRILIAGlobal.oXpo.GetOrgBySession(ses)));
                foreach (set_PeriodZak pp in pPeriod)
                    {
                    Period.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(pp));
                    }
                }

            // Index 0 is blank so the field can be cleared, and month N sits at index N. The same
            // list fills srokKvart, mesZak and mesKon.
            string[] kv = new string[13] { "", "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь", "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь", "Декабрь" };

            srokKvart.Properties.Items.Clear();
            mesZak.Properties.Items.Clear();
            mesKon.Properties.Items.Clear();
            foreach (string ss in kv)
                {
                srokKvart.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(ss));
                mesZak.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(ss));
                mesKon.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(ss));
                }
            srokGod.Properties.Items.Clear();
            godZak.Properties.Items.Clear();
            godKon.Properties.Items.Clear();
            // Each year list starts with a blank item followed by ten years from the current one:
            // in year Y the items are Y to Y+9.
            srokGod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(""));
            godZak.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(""));
            godKon.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(""));

            for (int i = 0; i < 10; i++)
                {
                srokGod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem((Convert.ToInt32(DateTime.Now.Year) + i).ToString()));
                godZak.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem((Convert.ToInt32(DateTime.Now.Year) + i).ToString()));
                godKon.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem((Convert.ToInt32(DateTime.Now.Year) + i).ToString()));
                }

            // Rebuilds the grid popup from every bar item in the "Objects" category. An item is
            // added visible only when its Tag is non-null; the others are added hidden.
            int j = -1;
            popupMenu1.ClearLinks();

            j = barManager1.Categories["Objects"].GetItemCount();
            if (j > 0)
                {
                for (int i = 0; i < j; i++)
                    {
                    bool flVisible = false;
                    BarItem bi = barManager1.Categories["Objects"].GetItem(i);
                    if (bi.Tag != null) flVisible = true;
                    popupMenu1.ItemLinks.Add(bi, flVisible);
                    }
                }

            try
                {
                string startTime = string.Empty;

                // Money editors use a numeric mask with the "c2" currency format, which is also
                // used for display. tFin_god instead gets a four-digit mask.
                tOst.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tOst.Properties.Mask.EditMask = "c2";
                tOst.Properties.Mask.UseMaskAsDisplayFormat = true;

                tVsego.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tVsego.Properties.Mask.EditMask = "c2";
                tVsego.Properties.Mask.UseMaskAsDisplayFormat = true;

                tMaxPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tMaxPrice.Properties.Mask.EditMask = "c2";
                tMaxPrice.Properties.Mask.UseMaskAsDisplayFormat = true;

                tPlTekGod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tPlTekGod.Properties.Mask.EditMask = "c2";
                tPlTekGod.Properties.Mask.UseMaskAsDisplayFormat = true;

                tPl1god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tPl1god.Properties.Mask.EditMask = "c2";
                tPl1god.Properties.Mask.UseMaskAsDisplayFormat = true;

                tPl2god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tPl2god.Properties.Mask.EditMask = "c2";
                tPl2god.Properties.Mask.UseMaskAsDisplayFormat = true;

                tPlPosled.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tPlPosled.Properties.Mask.EditMask = "c2";
                tPlPosled.Properties.Mask.UseMaskAsDisplayFormat = true;

                tFin_god.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tFin_god.Properties.Mask.EditMask = "####";
                tFin_god.Properties.Mask.UseMaskAsDisplayFormat = true;

                tRazmObZayavki.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tRazmObZayavki.Properties.Mask.EditMask = "c2";
                tRazmObZayavki.Properties.Mask.UseMaskAsDisplayFormat = true;

                tRazmObKont.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tRazmObKont.Properties.Mask.EditMask = "c2";
                tRazmObKont.Properties.Mask.UseMaskAsDisplayFormat = true;

                using (Session sess = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                    // Edit mode: load the existing record. The else branch prepares a new record
                    // for the purchase in _idZ.
                    if (_id != -1)
                        {
                        timer.StartTime();
                        // If no record has this key, the editors stay empty and the form title
                        // stays blank.
                        set_PlanGrafikZak pg = sess.GetObjectByKey<set_PlanGrafikZak>(_id);
                        if (pg != null)
                            {
                            _idZ = pg.zakupka.Oid;
                            startTime = "Редактирование Плана-Графика Закупки";
                            // A closed financial year for this organisation turns the form
                            // read-only. Individual editors are locked here, and fl_readOnly makes
                            // the save and picker handlers refuse to act.
                            XPCollection<set_CloseYear> CloseYears = new XPCollection<set_CloseYear>(sess, CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(sess), pg.zakupka.fin_god));
                            if (CloseYears.Count > 0)
                                {
                                fl_readOnly = true;
                                tFin_god.Properties.ReadOnly = true;
                                tMaxPrice.Properties.ReadOnly = true;
                                tAvans.Properties.ReadOnly = true;
                                tPlTekGod.Properties.ReadOnly = true;
                                tPl1god.Properties.ReadOnly = true;
                                tPl2god.Properties.ReadOnly = true;
                                tPlPosled.Properties.ReadOnly = true;
                                srokKvart.Properties.ReadOnly = true;
                                srokGod.Properties.ReadOnly = true;
                                Period.Properties.ReadOnly = true;
                                tRazmObZayavki.Properties.ReadOnly = true;
                                tRazmObKont.Properties.ReadOnly = true;
                                mesZak.Properties.ReadOnly = true;
                                godZak.Properties.ReadOnly = true;
                                mesKon.Properties.ReadOnly = true;
                                godKon.Properties.ReadOnly = true;

                                bPrefReq.Enabled = false;

                                mNational.Properties.ReadOnly = true;
                                mObObs.Properties.ReadOnly = true;
                                mBankSopr.Properties.ReadOnly = true;
                                tOrgSz.Properties.ReadOnly = true;
                                tUpolnOrgan.Properties.ReadOnly = true;

                                mObosnovanie.Properties.ReadOnly = true;
                                gridView1.OptionsBehavior.Editable = false;
                                bObosnIzm.Properties.ReadOnly = true;

                                }
                            tFin_god.Text = pg.fin_god;
                            tNameZak.Text = pg.zakupka.name;
                            if (pg.zakupka.type != null)
                                tTypeZak.Text = pg.zakupka.type.name;

                            // On a fresh form, setting tPlTekGod first leaves the other three
                            // editors null, so its handler skips the total. The total is computed
                            // once tPlPosled receives its value.
                            tPlTekGod.EditValue = pg.pl_fin_god;
                            tPl1god.EditValue = pg.pl_1god;
                            tPl2god.EditValue = pg.pl_2god;
                            tPlPosled.EditValue = pg.pl_posled;

                            mSroki.Text = pg.sroki;
                            Period.EditValue = pg.period;
                            tMaxPrice.EditValue = pg.max_price;
                            tAvans.EditValue = pg.avans;
                            tRazmObZayavki.EditValue = pg.razm_obes_zayavki;
                            tRazmObKont.EditValue = pg.razm_obes_kont;
                            // The stored month name is matched against the item texts. If no item
                            // matches, mesZak stays empty.
                            for (int i = 0; i < mesZak.Properties.Items.Count; i++)
                                if (mesZak.Properties.Items[i].ToString() == pg.srok_nach_zak_mes)
                                    {
                                    mesZak.EditValue = mesZak.Properties.Items[i];
                                    break;
                                    }
                            // Years are restored by text, so a stored year outside the current
                            // ten-year list still shows but is not a list item.
                            godZak.Text = pg.srok_nach_zak_god;
                            for (int i = 0; i < mesKon.Properties.Items.Count; i++)
                                if (mesKon.Properties.Items[i].ToString() == pg.srok_isp_kont_mes)
                                    {
                                    mesKon.EditValue = mesKon.Properties.Items[i];
                                    break;
                                    }
                            godKon.Text = pg.srok_isp_kont_god;
                            mNational.Text = pg.national;
                            mObObs.Text = pg.sved_ob_obs;
                            mBankSopr.Text = pg.bank_sopr;
                            if (pg.obosnovanie_spr != null) bObosnIzm.Text = pg.obosnovanie_spr.name;
                            mObosnovanie.Text = pg.obosnovanie_izm;
                            tUpolnOrgan.Text = pg.upoln_organ;
                            tOrgSz.Text = pg.org_sz;
                            _idZ = pg.zakupka.Oid;
                            tNumIzm.EditValue = pg.num_izm;
                            // Shows the purchase code with characters 26 to 28 replaced by this
                            // record's num_in_ikz. The code needs at least 36 characters. For
                            // example, num_in_ikz "002" replaces those three characters and keeps
                            // the length at 36 when the number has three characters.
                            tIkz.Text = pg.zakupka.code.ikz.Substring(0, 26) + pg.num_in_ikz + pg.zakupka.code.ikz.Substring(29, 7);
                            tKbk.Text = pg.zakupka.code.kbk;
                            // Reassigning the four payment editors fires their EditValueChanged
                            // handlers again, and each recomputes tVsego.
                            tPlTekGod.EditValue = pg.pl_fin_god;
                            tPl1god.EditValue = pg.pl_1god;
                            tPl2god.EditValue = pg.pl_2god;
                            tPlPosled.EditValue = pg.pl_posled;

                            bFinKbk.Visible = true;
                            tVsego.EditValue = Convert.ToDouble(tPlTekGod.EditValue) + Convert.ToDouble(tPl1god.EditValue) + Convert.ToDouble(tPl2god.EditValue) + Convert.ToDouble(tPlPosled.EditValue);
                            // Passes the open session so the grid query and the later lookup of
                            // this record share it.
                            refresh_grid(pg.zakupka.Oid, "Zakupka.Oid", sess);
                            }
                        }
                    else
                        {
                        startTime = "Создание нового Плана-Графика Закупки";
                        // If _idZ is still -1 or the purchase no longer exists, the form stays
                        // empty apart from its title.
                        set_Zakupka zakupka = sess.GetObjectByKey<set_Zakupka>(_idZ);
                        if (zakupka != null)
                            {
                            // A closed year in create mode is refused outright: the warning shows
                            // and the form is closed while it is still loading.
                            XPCollection<set_CloseYear> CloseYears = new XPCollection<set_CloseYear>(sess, CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(sess), zakupka.fin_god));
                            if (CloseYears.Count > 0)
                                {
                                DevExpress.XtraEditors.XtraMessageBox.Show(zakupka.fin_god + " финансовый год закрыт! Невозможно создать План-график для данной закупки.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Close();
                                }
                            else
                                {
                                // A new record shows "000" in characters 26 to 28 of the purchase
                                // code until save assigns a number.
                                tIkz.Text = zakupka.code.ikz.Substring(0, 26) + "000" + zakupka.code.ikz.Substring(29, 7);
                                tKbk.Text = zakupka.code.kbk;
                                tNameZak.Text = zakupka.name;
                                // Copies from the record in _old_pg, with each payment moved one
                                // year earlier. For example, old values 100, 200, 300, 400 become
                                // 200, 300, 400, 0, and the old current-year value is dropped.
                                // This branch sets neither tTypeZak nor bFinKbk.
                                if (_old_pg != 0)
                                    {
                                    tFin_god.Text = zakupka.fin_god;

                                    set_PlanGrafikZak pg_old = sess.GetObjectByKey<set_PlanGrafikZak>(_old_pg);
                                    if (pg_old != null)
                                        {
                                        tMaxPrice.EditValue = pg_old.max_price; tAvans.EditValue = pg_old.avans;
                                        tPlTekGod.EditValue = pg_old.pl_1god;
                                        tPl1god.EditValue = pg_old.pl_2god;
                                        tPl2god.EditValue = pg_old.pl_posled;
                                        tPlPosled.EditValue = 0.00;
                                        mSroki.EditValue = pg_old.sroki;
                                        Period.EditValue = pg_old.period;
                                        tRazmObKont.EditValue = pg_old.razm_obes_kont;
                                        tRazmObZayavki.EditValue = pg_old.razm_obes_zayavki;
                                        // The stored month and year strings are assigned directly
                                        // as edit values, instead of being matched to list items
                                        // as in edit mode.
                                        mesZak.EditValue = pg_old.srok_nach_zak_mes;
                                        godZak.EditValue = pg_old.srok_nach_zak_god;
                                        mesKon.EditValue = pg_old.srok_isp_kont_mes;
                                        godKon.EditValue = pg_old.srok_isp_kont_god;
                                        mNational.EditValue = pg_old.national;
                                        mObObs.EditValue = pg_old.sved_ob_obs;
                                        mBankSopr.EditValue = pg_old.bank_sopr;
                                        tUpolnOrgan.EditValue = pg_old.upoln_organ;
                                        tOrgSz.EditValue = pg_old.org_sz;
                                        }
                                    }
                                else
                                    {
                                    if (zakupka.type != null)
                                        tTypeZak.Text = zakupka.type.name;
                                    // A purchase linked to a plan takes its financial year and
                                    // period from that plan. Otherwise the year comes from the
                                    // purchase itself.
                                    if (zakupka.fl_planZak)
                                        {
                                        tFin_god.Text = zakupka.planZak.fin_god;
                                        Period.EditValue = zakupka.planZak.period;
                                        }
                                    else
                                        {
                                        tFin_god.Text = zakupka.fin_god;
                                        }
                                    // Starts all amounts at 0.00 as doubles, so the total
                                    // handlers' direct double casts succeed.
                                    tMaxPrice.EditValue = 0.00;
                                    tAvans.EditValue = 0.00;

                                    bFinKbk.Visible = true;

                                    tPlTekGod.EditValue = 0.00;
                                    tPl1god.EditValue = 0.00;
                                    tPl2god.EditValue = 0.00;
                                    tPlPosled.EditValue = 0.00;
                                    tRazmObKont.EditValue = 0.00;
                                    tRazmObZayavki.EditValue = 0.00;
                                    }
                                // A new record starts at change number 0. Save may raise it to the
                                // highest number already used in the year.
                                tNumIzm.EditValue = 0;
                                refresh_grid(_idZ, "Zakupka.Oid", sess);
                                }
                            }
                        }
                    // Disconnects the session explicitly before the using block disposes it.
                    sess.Disconnect();
                    }
                this.Text = " " + startTime;
                timer.StopTime(MethodBase.GetCurrentMethod().Name.ToString());

                }
            catch (Exception ex)
                {
                // Any failure while loading is logged with its stack trace and shown to the user.
                // The form stays open with whatever was filled so far.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Runs the checks in order and stops at the first failure. It then checks the year and
        /// period in one session and writes everything in a second, transactional session. The form
        /// closes only when _FlagOK ends up true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
            {
            if (fl_readOnly)
                {
                DevExpress.XtraEditors.XtraMessageBox.Show("Редактирование Плана-гафика закупки запрещено.", "Сообщение",
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            else
                {
                int i;
                // The year must be exactly four characters and parse as an integer. The parsed
                // value stays in i for the comparison with the purchase year below.
                if ((tFin_god.Text.Trim().Length != 4) || (!int.TryParse(tFin_god.Text.Trim(), out i)))
                    {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Введите финансовый год!", " Сообщение",
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tFin_god.Focus();tFin_god.Select(0, tFin_god.Text.Length);
                    }
                else if (mesZak.EditValue != null && godZak.EditValue == null)
                    {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Выберите год начала осуществления закупки!",
                                                 " Сообщение",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Warning);
                    godZak.Focus();
                    }
                else if (mesKon.EditValue != null && godKon.EditValue == null)
                    {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Выберите год исполнения контракта!",
                                                 " Сообщение",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Warning);
                    godKon.Focus();
                    }
                else if (srokKvart.EditValue != null && srokGod.EditValue == null)
                    {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Выберите год осуществления Закупки!",
                                                 " Сообщение",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Warning);
                    srokGod.Focus();
                    }
                else
                    {
                    int n;
                    using (Session sess = SOLRILIAGlobal.oXpo.Get_Session())
                        {
                        // The entered year must equal the purchase's year. If the purchase year
                        // does not parse as an integer, this check is skipped.
                        if (_idZ != -1)
                            {
                            set_Zakupka zakupka = null;
                            zakupka = sess.GetObjectByKey<set_Zakupka>(_idZ);
                            if (zakupka != null)
                                if (int.TryParse(zakupka.fin_god, out n))
                                    if (n != i)
                                        {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Финансовый год плана-графика ("+tFin_god.Text.Trim()+") не совпадает с финансовым годом закупки ("+zakupka.fin_god+") !", " Сообщение",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        tFin_god.Focus(); tFin_god.Select(0, tFin_god.Text.Length);
                                            
                                        // Returning inside using still disposes the session. No
                                        // transaction has been opened yet, so nothing needs
                                        // undoing.
                                        return;
                                        }
                            }

                        // The period text must match the name of a period belonging to this
                        // organisation or to none.
                        if (sess.FindObject<set_PeriodZak>(CriteriaOperator.Parse("name==? and (Org==? or IsNullOrEmpty(Org))", Period.Text.Trim(), SOLRILIAGlobal.oXpo.GetOrgBySession(sess))) == null)
                            {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Данной периодичности нет в справочнике! Выберите другую периодичность.", "Сообщение ",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Period.Select(0, Period.Text.Length);
                            return;
                            }
                        sess.Disconnect();
                        }

                        // An empty advance field is filled with zero text before the value is read
                        // as a number.
                        if (tAvans.Text.Trim() == "") tAvans.Text = (0.00).ToString();
                        try
                            {
                            using (Session sess = SOLRILIAGlobal.oXpo.Get_Session())
                                {
                                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(sess);
                                // Everything from the status row to the record itself is written
                                // in this one transaction. Every early return rolls it back first.
                                sess.BeginTransaction();
                                bool fl_god_y_utv = false;
                                // The status workflow runs only when some set_User has FlControl
                                // set. Without one, the status document is never touched.
                                if (sess.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false) != null)
                                    {
                                    // Fetches the current (fl_last) "План-график" status row for
                                    // the entered year and this organisation.
                                    set_StatusDoc statys = sess.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last", "План-график", Convert.ToInt32(tFin_god.Text.Trim()), org), false);
                                    // With no status row yet, a new current row is created with
                                    // the status "В разработке".
                                    if (statys == null)
                                        {
                                        statys = new set_StatusDoc(sess)
                                            {
                                            g_id = System.Guid.NewGuid().ToString(),
                                            god = Convert.ToInt32(tFin_god.Text.Trim()),
                                            status = "В разработке",
                                            date_update = DateTime.Now,
                                            comment = "",
                                            org = org,
                                            type_doc = "План-график",
                                            user = SOLRILIAGlobal.oXpo.GetUserBySession(sess),
                                            fl_last = true
                                            };
                                        statys.Save();
                                        }
                                    else
                                        {
                                        // A row under review blocks the save completely. An
                                        // approved or rejected row is moved back to "В
                                        // разработке". Other statuses are left as they are.
                                        if (statys.status != "На проверке")
                                            {
                                            if (statys.status == "Утверждён" || statys.status == "Отклонён")
                                                {
                                                // An approved year sets fl_god_y_utv, which makes
                                                // this save advance the change number below.
                                                if (statys.status == "Утверждён")
                                                    fl_god_y_utv = true;
                                                // Compares calendar dates only. If the last change
                                                // was on another day, a new current row is added and
                                                // the old one loses fl_last. On the same day, the
                                                // existing row is reused.
                                                if (statys.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                                    {
                                                    set_StatusDoc statys1 = new set_StatusDoc(sess)
                                                        {
                                                        g_id = System.Guid.NewGuid().ToString(),
                                                        god = Convert.ToInt32(tFin_god.Text.Trim()),
                                                        status = "В разработке",
                                                        date_update = DateTime.Now,
                                                        comment = "",
                                                        org = org,
                                                        type_doc = "План-график",
                                                        user = SOLRILIAGlobal.oXpo.GetUserBySession(sess),
                                                        fl_last = true
                                                        };
                                                    statys1.Save();
                                                    statys.fl_last = false;
                                                    statys.Save();
                                                    }
                                                else
                                                    {
                                                    statys.status = "В разработке";
                                                    statys.date_update = DateTime.Now;
                                                    statys.comment = "";
                                                    statys.user = SOLRILIAGlobal.oXpo.GetUserBySession(sess);
                                                    statys.Save();
                                                    }
                                                }
                                            }
                                        else
                                            {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Документ находится на проверке, невозможно редактировать данные.", "Сообщение",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            sess.RollbackTransaction();
                                            return;
                                            }
                                        }
                                    }

                                    set_PlanGrafikZak pgZak = null;
                                    // The true argument makes XPO reload the purchase from the
                                    // database rather than use a cached copy.
                                    set_Zakupka zakupka = sess.GetObjectByKey<set_Zakupka>(_idZ, true);
                                    if (_id == -1)
                                        {
                                        pgZak = new set_PlanGrafikZak(sess)
                                            {
                                            g_id = System.Guid.NewGuid().ToString(),
                                            date=DateTime.Now,
                                            org = org,
                                            zakupka = zakupka,
                                            preferenses = "", proc_invalid = 0, proc_uis = 0, proc_155=0, dop_treb = ""
                                            };
                                        // The first schedule of a purchase becomes its main
                                        // planGrafikZak and gets no num_in_ikz here. Later ones go
                                        // into PGs and take the padded collection count: a second
                                        // entry added to a one-item PGs becomes "002".
                                        if (zakupka.planGrafikZak == null)
                                            {
                                            zakupka.fl_planGrafikZak = true;
                                            zakupka.planGrafikZak = pgZak; 
                                            }
                                        else
                                            {
                                            zakupka.PGs.Add(pgZak);
                                            pgZak.num_in_ikz = zakupka.PGs.Count.ToString().PadLeft(3, '0');
                                            }
                                        zakupka.Save();
                                        }
                                    else pgZak = sess.GetObjectByKey<set_PlanGrafikZak>(_id, true);

                                    set_idZak code = zakupka.code;

                                    // A zero (or empty) numberPG gets the next free number. That
                                    // is the highest numberPG among this organisation's records of
                                    // the same year and numberPZ, plus one, padded to three
                                    // digits: a highest of 4 gives "005".
                                    if (Convert.ToInt32(zakupka.code.numberPG) == 0)
                                    {
                                        XPCollection<set_PlanGrafikZak> pgs = new XPCollection<set_PlanGrafikZak>(sess, CriteriaOperator.Parse("org==? and fin_god==? and zakupka.code.numberPZ==?", org, zakupka.fin_god, zakupka.code.numberPZ));
                                        int n_p_pg = 0;
                                        foreach (set_PlanGrafikZak pg in pgs)
                                        {
                                            int pngz = Convert.ToInt32(pg.zakupka.code.numberPG);
                                            if (n_p_pg < pngz) n_p_pg = pngz;
                                        }
                                        code.numberPG = (n_p_pg + 1).ToString().PadLeft(3, '0');
                                    }
                                    // For financial years above 2015, characters 26 to 28 of the
                                    // stored purchase code are replaced with numberPG.
                                    if (Convert.ToInt32(zakupka.fin_god) > 2015)
                                    {
                                        string ch1 = code.ikz.Substring(0, 26);
                                        string ch2 = code.ikz.Substring(29, 7);
                                        code.ikz = ch1 + code.numberPG + ch2;
                                    }

                                    code.Save();

                                    if (pgZak != null)
                                        {
                                        // Preference values are overwritten only when the dialog
                                        // was accepted in create mode. For existing records the
                                        // current values are kept.
                                        if (_fl_treb)
                                            {
                                            pgZak.preferenses = _pref;
                                            pgZak.proc_uis = _proc_uis;
                                            pgZak.proc_invalid = _proc_inv;
                                            pgZak.proc_155 = _proc_155;
                                            pgZak.dop_treb = _inoe_str;
                                            }
                                        pgZak.fin_god = tFin_god.Text.Trim();
                                        pgZak.max_price = Convert.ToDouble(tMaxPrice.EditValue);
                                        pgZak.avans = Convert.ToDouble(tAvans.EditValue);
                                        pgZak.pl_fin_god = Convert.ToDouble(tPlTekGod.EditValue);
                                        pgZak.pl_1god = Convert.ToDouble(tPl1god.EditValue);
                                        pgZak.pl_2god = Convert.ToDouble(tPl2god.EditValue);
                                        pgZak.pl_posled = Convert.ToDouble(tPlPosled.EditValue);

                                        // The period is looked up again by name in this session,
                                        // because the combo item's object belongs to the session
                                        // disposed in Load.
                                        if (Period.EditValue != null)
                                            {
                                            pgZak.period = sess.FindObject<set_PeriodZak>(CriteriaOperator.Parse("name==? and (IsNullOrEmpty(Org) or Org==?)", Period.EditValue.ToString(), SOLRILIAGlobal.oXpo.GetOrgBySession(sess)));
                                            }

                                        pgZak.sroki = mSroki.Text.Trim();
                                        pgZak.razm_obes_zayavki = Convert.ToDouble(tRazmObZayavki.EditValue);
                                        pgZak.razm_obes_kont = Convert.ToDouble(tRazmObKont.EditValue);
                                        // Months and years are stored as the visible text, so a
                                        // blank list item saves an empty string.
                                        pgZak.srok_nach_zak_mes = mesZak.Text;
                                        pgZak.srok_nach_zak_god = godZak.Text;
                                        pgZak.srok_isp_kont_mes = mesKon.Text;
                                        pgZak.srok_isp_kont_god = godKon.Text;
                                        pgZak.max_price = Convert.ToDouble(tMaxPrice.EditValue);
                                        if (mNational.Text != null) pgZak.national = mNational.Text.Trim();
                                        if (mObObs.Text != null) pgZak.sved_ob_obs = mObObs.Text.Trim();
                                        if (mBankSopr.Text != null) pgZak.bank_sopr = mBankSopr.Text.Trim();
                                        // The change reason is found by its displayed name among
                                        // entries that have pg and actual set. An unmatched name
                                        // saves null, which the change-number checks below then
                                        // reject.
                                        if (bObosnIzm.EditValue != null)
                                            pgZak.obosnovanie_spr = sess.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("name==? and pg and actual", bObosnIzm.Text.Trim()));

                                        if (mObosnovanie.Text != null)
                                            pgZak.obosnovanie_izm = mObosnovanie.Text.Trim();
                                        pgZak.upoln_organ = tUpolnOrgan.Text.Trim();
                                        pgZak.org_sz = tOrgSz.Text.Trim();

                                        // Approved year: every other record of the year and every
                                        // set_FinancesPG of the year are levelled to the highest
                                        // change number found, and this record goes one above. For
                                        // example, own 2, others 3 and finances 1 give 3 for all
                                        // others and 4 here.
                                        if (fl_god_y_utv)
                                            {
                                            // Both lists are sorted by num_izm in descending
                                            // order, so element 0 carries the highest change
                                            // number.
                                            XPCollection<set_PlanGrafikZak> _pgZaks = new XPCollection<set_PlanGrafikZak>(sess, CriteriaOperator.Parse("org==? and fin_god==? and Oid!=?", org, pgZak.fin_god, pgZak.Oid), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                            XPCollection<set_FinancesPG> _fins = new XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(pgZak.fin_god)), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                            int pg_nom = pgZak.num_izm;

                                            if (_pgZaks.Count != 0)
                                                {
                                                if (pg_nom < _pgZaks[0].num_izm)
                                                    pg_nom = _pgZaks[0].num_izm;
                                                }
                                            if (_fins.Count != 0)
                                                {
                                                if (pg_nom < _fins[0].num_izm)
                                                    pg_nom = _fins[0].num_izm;
                                                }

                                            foreach (set_PlanGrafikZak pg in _pgZaks)
                                                pg.num_izm = pg_nom;
                                            sess.Save(_pgZaks);

                                            foreach (set_FinancesPG pg in _fins)
                                                pg.num_izm = pg_nom;
                                            sess.Save(_fins);
                                            pgZak.num_izm = pg_nom + 1;
                                            // Any change number above 0 needs a reason; the return
                                            // discards the status and the numbers changed above.
                                            if (pgZak.num_izm != 0 && pgZak.obosnovanie_spr == null)
                                                {
                                                sess.RollbackTransaction();
                                                DevExpress.XtraEditors.XtraMessageBox.Show("Не указано обоснование внесения изменений.", "Сообщение",
                                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                bObosnIzm.Focus();
                                                return;
                                                }

                                            }
                                        else
                                            {
                                            // Not approved: this record takes the highest change
                                            // number among itself, the year's other records and
                                            // the year's finances. The other records keep their
                                            // numbers. For example, own 0 and others 2 gives 2,
                                            // which then requires a change reason.
                                            XPCollection<set_PlanGrafikZak> _pgZaks = new XPCollection<set_PlanGrafikZak>(sess, CriteriaOperator.Parse("org==? and fin_god==? and Oid!=?", org, pgZak.fin_god, pgZak.Oid), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                            XPCollection<set_FinancesPG> _fins = new XPCollection<set_FinancesPG>(sess, CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(pgZak.fin_god)), new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                            int pg_nom = pgZak.num_izm;

                                            if (_pgZaks.Count != 0)
                                                {
                                                if (pg_nom < _pgZaks[0].num_izm)
                                                    pg_nom = _pgZaks[0].num_izm;
                                                }
                                            if (_fins.Count != 0)
                                                {
                                                if (pg_nom < _fins[0].num_izm)
                                                    pg_nom = _fins[0].num_izm;
                                                }
                                            pgZak.num_izm = pg_nom;
                                            if (pgZak.num_izm != 0 && pgZak.obosnovanie_spr == null)
                                                {
                                                sess.RollbackTransaction();
                                                DevExpress.XtraEditors.XtraMessageBox.Show("Не указано обоснование внесения изменений.", "Сообщение",
                                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                bObosnIzm.Focus();
                                                return;
                                                }

                                            // The typed code is used only after bEditIkz has
                                            // unlocked the field, and only while the change number
                                            // is 0. Characters 26 to 28 become num_in_ikz. The
                                            // stored code is rebuilt from the first 22 typed
                                            // characters, numberPZ, num_in_ikz and typed
                                            // characters 29 to 35, which gives 36 characters only
                                            // when numberPZ has four.
                                            if (!tIkz.Properties.ReadOnly)
                                                if (pgZak.num_izm == 0)
                                                    {
                                                    pgZak.num_in_ikz = tIkz.Text.Trim().Substring(26, 3);
                                                    pgZak.zakupka.code.ikz = tIkz.Text.Trim().Substring(0, 22) + pgZak.zakupka.code.numberPZ + pgZak.num_in_ikz + tIkz.Text.Trim().Substring(29, 7);
                                                    pgZak.zakupka.code.Save();
                                                    }
                                        }
                                        // After the commit, _id takes the record's Oid, so a
                                        // create-mode form now refers to the saved record.
                                        pgZak.Save();
                                        sess.CommitTransaction();
                                        _id = pgZak.Oid;
                                        _FlagOK = true;
                                        }
                                    // Commits the status changes when no record was available to
                                    // save.
                                    if (sess.InTransaction) sess.CommitTransaction();
                                    sess.Disconnect();
                                }
                            }
                        catch (Exception ex)
                            {
                            // A failure leaves _FlagOK false, so the form stays open for another
                            // attempt. Disposing the session ends its connection.
                            SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                            MessageBox.Show(ex.Message);
                            }
                        if (_FlagOK) this.Close();
                    }
                }
            }

        /// <summary>
        /// Opens the object editor for the focused row, with this record's key as the second
        /// argument, unless the form is read-only. Afterwards it refreshes the grid if the editor
        /// saved, and refocuses the object.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
            {
            try
                {
                if (!fl_readOnly)
                    {
                    int idx = gridView1.FocusedRowHandle;
                    if (idx >= 0)
                        {
                        // The casts expect Int32 cells, which both the DataTable and the XPView
                        // built by refresh_grid provide for these columns.
                        int id_o = (Int32)gridView1.GetRowCellValue(idx, "Oid");
                        int id_z = (Int32)gridView1.GetRowCellValue(idx, "Zakupka.Oid");
                        formEdit_ObjZakupka eObj = new formEdit_ObjZakupka(id_o, _id);
                        eObj.Location = cls_App.GetStartPositionPoint(200, 150, eObj.Width, eObj.Height);
                        eObj.ShowDialog();
                        if (eObj.FlagOK)
                            {
                            id_o = eObj.idO;
                            // Passing null makes refresh_grid open and disconnect its own session,
                            // because no session is held at this point.
                            refresh_grid(id_z, "Zakupka.Oid", null);
                            }
                        // LocateByValue returns a row handle, so the focus follows the object even
                        // when the refreshed grid reorders its rows.
                        gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id_o);
                        }
                    }
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Same flow as the double-click, but passes -1 instead of this record's key. It also skips
        /// the fl_readOnly check, since the popup that triggers it is already suppressed in
        /// read-only mode.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
            try
                {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0)
                    {
                    int id_o = (Int32)gridView1.GetRowCellValue(idx, "Oid");
                    int id_z = (Int32)gridView1.GetRowCellValue(idx, "Zakupka.Oid");
                    formEdit_ObjZakupka eObj = new formEdit_ObjZakupka(id_o, -1);
                    eObj.Location = cls_App.GetStartPositionPoint(200, 150, eObj.Width, eObj.Height);
                    eObj.ShowDialog();
                    if (eObj.FlagOK)
                        {
                        id_o = eObj.idO;
                        refresh_grid(id_z, "Zakupka.Oid", null);
                        }
                    gridView1.FocusedRowHandle = gridView1.LocateByValue("Oid", id_o);
                    }
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Opens the purchase editor near the cursor, offset by 50 pixels, for the focused row's
        /// purchase. If that editor saves, the grid reloads for the returned purchase key.
        /// </summary>
        private void btnMenu1ViewZak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
            try
                {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0)
                    {
                    int id_z = (Int32)gridView1.GetRowCellValue(idx, "Zakupka.Oid");
                    formEdit_Zakupka eObj = new formEdit_Zakupka(id_z, false);
                    eObj.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, eObj.Width, eObj.Height);
                    eObj.ShowDialog();
                    if (eObj.FlagOK)
                        {
                        id_z = eObj.idZ;
                        refresh_grid(id_z, "Zakupka.Oid", null);
                        }
                    }
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Loads the purchase objects whose crit property equals id into the grid, using the given
        /// session or a temporary one. In edit mode it then fills the quantity column with this
        /// record's totals per object.
        /// </summary>
        private void refresh_grid(int id, string crit, Session sess)
            {
            // Remembers whether the session was opened here, so only such a session is
            // disconnected at the end.
            int fl_new_sess = 0;
            if (sess == null)
                {
                sess = SOLRILIAGlobal.oXpo.Get_Session();
                fl_new_sess = 1;
                }
            gridControl1.DataSource = null;
            GroupOperator go = null;
            XPView xpv = null;
            // crit names the property compared for equality with id. Every caller passes
            // "Zakupka.Oid".
            go = new GroupOperator(GroupOperatorType.And, new BinaryOperator(crit, id));

            // The two unnamed expression columns, the code chosen from okpd or else okpd2 and the
            // constant 0.0, get the names Column5 and Column6 from their positions. The captions
            // and widths below rely on those names.
            xpv = new XPView(sess, typeof(set_ObjZakupka), "Oid;Zakupka.Oid;obj.name;" +
                                                           "obj.okei.Name;" +
                                                           "iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));0.0", go);

            // Auto width is switched off so the fixed widths set below take effect.
            gridView1.OptionsView.ColumnAutoWidth = false;
            if (xpv != null)
                {
                // Clearing the columns lets the grid regenerate them from the new data source.
                gridView1.Columns.Clear();
                // A non-empty view is copied into a DataTable so that Column6 can be overwritten
                // below. An empty view is bound directly, and the zero row count then skips the
                // cast to DataTable.
                if (xpv.Count > 0)
                    gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpv);
                else
                    gridControl1.DataSource = xpv;

                gridView1.Columns["Oid"].Visible = false;
                gridView1.Columns["Zakupka.Oid"].Visible = false;

                gridView1.Columns["obj.name"].Caption = "Наименование";
                gridView1.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                gridView1.Columns["Column6"].Caption = "Кол-во (всего)";
                gridView1.Columns["Column5"].Caption = "ОКПД2";

                gridView1.Columns["obj.name"].Width = 200;
                gridView1.Columns["obj.okei.Name"].Width = 50;
                gridView1.Columns["Column6"].Width = 90;
                gridView1.Columns["Column5"].Width = 80;

                gridView1.Columns["Column6"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Column6"].DisplayFormat.FormatString = "{0:n2}";
                // For an existing record, each row's Column6 becomes the sum of the four yearly
                // quantities of the set_ObjectsInfoPG whose id_obj equals the row's Oid. For
                // example, 10, 5, 0 and 0 give 15. Rows without a match keep 0.0.
                if (_id != -1)
                    {
                    set_PlanGrafikZak pg = sess.GetObjectByKey<set_PlanGrafikZak>(_id);
                    if (gridView1.RowCount > 0)
                        {
                        DataTable dt = (DataTable)gridControl1.DataSource;
                        for (int i = 0; i < dt.Rows.Count; i++)
                            {
                            foreach (set_ObjectsInfoPG opg in pg.Objects)
                                {
                                if (Convert.ToInt32(dt.Rows[i]["Oid"]) == opg.id_obj)
                                    {
                                    dt.Rows[i]["Column6"]=opg.kol_fin+opg.kol_1+opg.kol_2+opg.kol_posled;
                                    break;
                                    }
                                }
                            }
                        }
                    }
                }
            if (fl_new_sess == 1)
                {
                sess.Disconnect();
                }
            }

        /// <summary>
        /// Opens the purchase list form under the same MDI parent, closes this form, and asks the
        /// list to focus the row's purchase. MdiParent is read before Close runs.
        /// </summary>
        private void btnMenuMainMoveToZak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                try
                {
                int idx = gridView1.FocusedRowHandle;
                if (idx >= 0)
                {
                    int id_z = (Int32)gridView1.GetRowCellValue(idx, "Zakupka.Oid");
                    formView_Zakupki f = new formView_Zakupki();
                    f.MdiParent = this.MdiParent;
                    this.Close();
                    f._focusId = id_z;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            }

        /// <summary>
        /// Shows the custom popup at the cursor only for the user menu type and only when the form
        /// is editable. Other grid menus keep their default behaviour.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
            {
            if (!fl_readOnly)
                {
                if (e.MenuType == GridMenuType.User)
                    {
                    popupMenu1.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
                    }
                }
            }

        /// <summary>
        /// Button index 1 is the plain button the designer adds after the dropdown (index 0). It
        /// opens the period reference list, preselecting the current period, and selects the chosen
        /// period in the combo afterwards.
        /// </summary>
        private void btnPeriod_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!fl_readOnly)
                {
                    int Id;
                    form_AnySpr Spr;
                    Session ses;
                    switch (Convert.ToInt32(e.Button.Index))
                    {
                        case 1:
                            Id = -1;
                            // Period.EditValue holds the set_PeriodZak object from Load's combo
                            // items, so the cast gives its key for preselection.
                            if (Period.EditValue != null) Id = ((set_PeriodZak)Period.EditValue).Oid;
                            Spr = new form_AnySpr(Id, null, null, null, "");
                            Spr.Set_SprVariant(28);
                            Spr.Text = "Справочник - Период осуществления Закупки";
                            Spr.ShowDialog();
                            if (Spr.FlagOK)
                            {
                                Id = Spr.Id;
                                // The new session is stored in _sess and disposed by the using
                                // block below.
                                _sess = SOLRILIAGlobal.oXpo.Get_Session();
                                ses = _sess;
                                using (ses)
                                {
                                    set_PeriodZak p = ses.GetObjectByKey<set_PeriodZak>(Id, true);
                                    if (p != null)
                                    {
                                        // The index is found by counting every set_PeriodZak in
                                        // the session, one per combo item at the same position,
                                        // until the item's name matches the chosen period. i is
                                        // then the selected position.
                                        int i = 0;
                                        XPCollection<set_PeriodZak> CollPer = new XPCollection<set_PeriodZak>(ses);
                                        foreach (set_PeriodZak p1 in CollPer)
                                        {
                                            if (((set_PeriodZak)Period.Properties.Items[i]).name == p.name) break;
                                            i++;
                                        }
                                        Period.SelectedIndex = i;
                                    }
                                    ses.Disconnect();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Appends " &lt;quarter&gt; &lt;year&gt;;" to the dates memo, for example " Март Y;". It
        /// first checks that both combo values are list items; a value that is not in the list gets
        /// the format error.
        /// </summary>
        private void bAddSrok_Click(object sender, EventArgs e)
            {
            try
                {
                if (srokGod.Properties.Items.IndexOf(srokGod.EditValue) < 0) DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    {
                    if (srokGod.EditValue != null)
                        {
                        if (srokKvart.EditValue != null)
                            {
                            if (srokKvart.Properties.Items.IndexOf(srokKvart.EditValue) < 0) DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                {
                                string ss = " " + srokKvart.Text.Trim() + " " + srokGod.Text.Trim() + ';';
                                // An entry that is already present, with its leading space, is not
                                // added again.
                                if (mSroki.Text.IndexOf(ss) == -1)
                                    if (mSroki.EditValue != null)
                                        mSroki.Text = mSroki.Text + ss;
                                    else mSroki.Text = ss;
                                }
                            }
                        else DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    else DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Removes the entry for the selected quarter and year. It tries the form with a leading
        /// space first, then the form without, which matches an entry at the start of hand-edited
        /// text.
        /// </summary>
        private void bDelSrok_Click(object sender, EventArgs e)
            {
            try
                {
                if (srokGod.EditValue != null)
                    {
                    if (srokGod.Properties.Items.IndexOf(srokGod.EditValue) < 0) DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        {
                        if (srokKvart.EditValue != null)
                            {
                            if (srokKvart.Properties.Items.IndexOf(srokKvart.EditValue) < 0) DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                {
                                string ss = " " + srokKvart.Text.Trim() + " " + srokGod.Text.Trim() + ';';
                                if (mSroki.Text.IndexOf(ss) != -1)
                                    mSroki.Text = mSroki.Text.Replace(ss, "");
                                else
                                    {
                                    ss = srokKvart.Text.Trim() + ' ' + srokGod.Text.Trim() + ';';
                                    if (mSroki.Text.IndexOf(ss) != -1)
                                        mSroki.Text = mSroki.Text.Replace(ss, "");
                                    }
                                }
                            }
                        else DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                else DevExpress.XtraEditors.XtraMessageBox.Show("Неверный формат.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Double-clicking unlocks the dates memo for free editing. Nothing locks it again while
        /// the form is open.
        /// </summary>
        private void mSroki_DoubleClick(object sender, EventArgs e)
        {
            mSroki.Properties.ReadOnly = false;
        }

        /// <summary>
        /// Opens the change-reason reference list, preselecting the entry whose name matches the
        /// current text. The chosen set_ObosnovanieIzm object becomes the edit value, and save
        /// finds it again by name.
        /// </summary>
        private void bObosnIzm_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
            {
            if (!fl_readOnly)
                {
                try
                    {
                    using (Session sess = SOLRILIAGlobal.oXpo.Get_Session())
                        {
                        int Id = -1;
                        if (bObosnIzm.EditValue != null)
                            {
                            set_ObosnovanieIzm oi = sess.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("name==? and pg and actual", bObosnIzm.Text));
                            if (oi != null) Id = oi.Oid;
                            }
                        int result = -1;
                        form_AnySpr oEdit = new form_AnySpr(Id, null, null, null, "");
                        oEdit.Set_SprVariant(34);
                        oEdit.Text = "Справочник - Обоснование внесения изменений";
                        oEdit.bool_VariantValue = true;
                        oEdit.ShowDialog();
                        if (oEdit.FlagOK)
                            result = oEdit.Id;
                        if (result != -1)
                            {
                            set_ObosnovanieIzm objdel = sess.GetObjectByKey<set_ObosnovanieIzm>(result, true);
                            if (objdel != null)
                                {
                                bObosnIzm.EditValue = objdel;
                                }
                            }
                        sess.Disconnect();
                        }
                        }
                    catch (Exception ex)
                    {
                    SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    }
                }
            }

        /// <summary>
        /// Opens the preferences dialog for the purchase's type. Results are cached only in create
        /// mode, for save to copy. For existing records the dialog gets the record key and nothing
        /// is copied here.
        /// </summary>
        private void bPrefReq_Click(object sender, EventArgs e)
            {
            try
                {
                using (Session sess = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                    set_Zakupka zak = null;
                    set_PlanGrafikZak pg = null;
                    if (_id == -1)
                        zak = sess.GetObjectByKey<set_Zakupka>(_idZ);
                    else
                        {
                        pg = sess.GetObjectByKey<set_PlanGrafikZak>(_id);
                        zak = pg.zakupka;
                        }
                    // A purchase without a type stops here with an error. The return inside using
                    // still disposes the session.
                    if (zak.type != null)
                        {
                        formEdit_Preferenses f = new formEdit_Preferenses(_id, zak.type);
                        f.ShowDialog();
                        if (f.FlagOK)
                            {
                            if (_id == -1)
                                {
                                _pref = f._pref;
                                _proc_uis = f._proc_uis;
                                _proc_inv = f._proc_inv;
                                _inoe_str = f._inoe_str;
                                _proc_155 = f._proc_155;
                                _fl_treb = true;
                                }
                            }
                        }
                    else
                        {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Выберите тип закупки.", "Сообщение",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                        }
                    sess.Disconnect();
                    }
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Opens a reference list filtered to this purchase's rows. The button is visible only in
        /// edit mode or when a new record starts from scratch.
        /// </summary>
        private void bFinKbk_Click(object sender, EventArgs e)
            {
                try
                {
                SOLRILIAGlobal.oFuncXpo.RunAnySpr(40, -1, CriteriaOperator.Parse("Zakupka.Oid==?", _idZ), null, null, "");
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Recomputes the total once all four payment editors hold values. The casts unbox
        /// directly, so a value stored as any type other than double throws, and the catch reports
        /// it.
        /// </summary>
        private void tPlTekGod_EditValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (tPlTekGod.EditValue != null && tPl1god.EditValue != null && tPl2god.EditValue != null && tPlPosled.EditValue != null)
                    tVsego.EditValue = (double)tPlTekGod.EditValue + (double)tPl1god.EditValue + (double)tPl2god.EditValue + (double)tPlPosled.EditValue;
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Same total as the current-year handler, run when the first planned year changes.
        /// </summary>
        private void tPl1god_EditValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (tPlTekGod.EditValue != null && tPl1god.EditValue != null && tPl2god.EditValue != null && tPlPosled.EditValue != null)
                    tVsego.EditValue = (double)tPlTekGod.EditValue + (double)tPl1god.EditValue + (double)tPl2god.EditValue + (double)tPlPosled.EditValue;
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }

            }

        /// <summary>
        /// Same total, run when the second planned year changes.
        /// </summary>
        private void tPl2god_EditValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (tPlTekGod.EditValue != null && tPl1god.EditValue != null && tPl2god.EditValue != null && tPlPosled.EditValue != null)
                    tVsego.EditValue = (double)tPlTekGod.EditValue + (double)tPl1god.EditValue + (double)tPl2god.EditValue + (double)tPlPosled.EditValue;
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }

            }

        /// <summary>
        /// Same total, run when the later-years amount changes.
        /// </summary>
        private void tPlPosled_EditValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (tPlTekGod.EditValue != null && tPl1god.EditValue != null && tPl2god.EditValue != null && tPlPosled.EditValue != null)
                    tVsego.EditValue = (double)tPlTekGod.EditValue + (double)tPl1god.EditValue + (double)tPl2god.EditValue + (double)tPlPosled.EditValue;
                }
            catch (Exception ex)
                {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }

        /// <summary>
        /// Unlocks the purchase code field only for an existing record. Save then applies the typed
        /// code, but only while the change number is 0.
        /// </summary>
        private void bEditIkz_Click(object sender, EventArgs e)
        {
            try
            {
                if (_id != -1)
                {
                    tIkz.Properties.ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        }
    }
