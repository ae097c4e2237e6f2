/*
 * Edits one summary finance position, stored as a set_FinancesPG record when _fl_pz is false or as
 * a set_FinancesPZ record when it is true. On load, the form either reads the record for _id or
 * sets defaults for a new one, locks the fields when the record's year appears in set_CloseYear,
 * and fills the name list. Each code editor looks up or creates a classifier entry in its own
 * short-lived Session, then opens the classifier picker through RunAnySpr. btnSave_Click validates
 * the input and resolves or creates a set_KodRas combination. It then rejects duplicates, updates
 * the status document and change numbers, builds the ikz string, saves, sets FlagOK and closes.
 * The handlers share state only through _id, _fl_pz, fl_readOnly and the controls themselves.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace DalvoTia
{
    public partial class formEdit_ItogPG : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of the record being edited; -1 means a new record. After a successful save it is
        /// replaced by the saved object's Oid, so a caller reading idZ gets the new key.
        /// </summary>
        private int _id;
        /// <summary>
        /// Set to true only after zz.Save() in btnSave_Click, so it tells the caller whether
        /// anything was actually written.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Set by the load handler when the record's year is closed. While true, every code-editor
        /// handler does nothing and btnSave_Click refuses to save. Being public, it can also be set
        /// from outside the class.
        /// </summary>
        public bool fl_readOnly;
        /// <summary>
        /// Chooses the entity type. Both handlers compare it with a local pg = true, so false
        /// selects set_FinancesPG and true selects set_FinancesPZ.
        /// </summary>
        private bool _fl_pz;
        /// <summary>
        /// Year to preset for a new record. The constructor empties it, so a caller must assign it
        /// after construction and before the form loads; an empty value means the default year is
        /// used.
        /// </summary>
        public string _god;

        /// <summary>
        /// Both parameters are optional: with no arguments the form creates a new set_FinancesPG
        /// record.
        /// </summary>
        public formEdit_ItogPG(int iId = -1, bool fl_pz = false)
        {
            // Controls must exist before the load handler touches them; the fields below only hold
            // plain values.
            InitializeComponent();
            _id = iId;
            // Empty string is the "no preset year" marker checked in the load handler.
            _god = string.Empty;
            _FlagOK = false;
            fl_readOnly = false;
            _fl_pz = fl_pz;
        }

        /// <summary>
        /// Read-only view of _id. Example: a form opened with -1 that saves a new record returns
        /// that record's Oid here afterwards.
        /// </summary>
        public int idZ
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// The caller checks this after ShowDialog to decide whether to refresh its data.
        /// </summary>
        public bool FlagOK
        {
            get
            {
                return _FlagOK;
            }
        }

//-----------------------------------------------------------------------------

        private void formEdit_ItogPG_Load(object sender, EventArgs e)
        {
            // Local constant used only to express the branch tests below; _fl_pz == !pg is the
            // set_FinancesPG case, _fl_pz == pg the set_FinancesPZ case.
            bool pg = true;
            // Positions the form from a fixed offset of 200, 150 and its own size; the result
            // comes from cls_App.
            Location = cls_App.GetStartPositionPoint(200, 150, Width, Height); // вычисляем положение точки старта формы

            // Numeric mask "c2" shows a currency value with two decimals. UseMaskAsDisplayFormat
            // keeps the same format when the editor is not focused, and the same setup repeats for
            // the three other amount fields.
            tSumma.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            tSumma.Properties.Mask.EditMask = "c2";
            tSumma.Properties.Mask.UseMaskAsDisplayFormat = true;

            tSum1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            tSum1.Properties.Mask.EditMask = "c2";
            tSum1.Properties.Mask.UseMaskAsDisplayFormat = true;

            tSum2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            tSum2.Properties.Mask.EditMask = "c2";
            tSum2.Properties.Mask.UseMaskAsDisplayFormat = true;

            tSumPosl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            tSumPosl.Properties.Mask.EditMask = "c2";
            tSumPosl.Properties.Mask.UseMaskAsDisplayFormat = true;

            // "####" allows up to four digits. btnSave_Click still checks that the trimmed text is
            // exactly four digits, because the mask alone accepts shorter input.
            tYear.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            tYear.Properties.Mask.EditMask = "####";
            tYear.Properties.Mask.UseMaskAsDisplayFormat = true;


            // With the numeric format "000" a value of 7 is shown as "007". The same mask is used
            // for the KVR and KOSGU codes, while the FKR code below uses four zeros.
            btnEditGRBS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            btnEditGRBS.Properties.Mask.EditMask = "000";
            btnEditGRBS.Properties.Mask.UseMaskAsDisplayFormat = true;

            btnEditFKR.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            btnEditFKR.Properties.Mask.EditMask = "0000";
            btnEditFKR.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Unlike the other codes, the KCSR code is a regular expression of 7 to 10 word
            // characters, so letters are accepted. Placeholders are hidden, and length is checked
            // again only when a new code is created.
            btnEditKCSR.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            btnEditKCSR.Properties.Mask.EditMask = @"\w{7,10}";
            btnEditKCSR.Properties.Mask.ShowPlaceHolders = false;

            btnEditKVR.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            btnEditKVR.Properties.Mask.EditMask = "000";
            btnEditKVR.Properties.Mask.UseMaskAsDisplayFormat = true;

            btnEditKOSGU.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            btnEditKOSGU.Properties.Mask.EditMask = "000";
            btnEditKOSGU.Properties.Mask.UseMaskAsDisplayFormat = true;
//***************************************************
            try
            {
                // name stays empty for a new record. For an existing one it receives the record's
                // name or type name and later selects the matching entry in cbName.
                string caption = string.Empty;
                string name = "";
                // The session is opened once for all loading and disposed at the end of the using
                // block, after Disconnect.
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // set_FinancesPG branch. The three extra amounts are locked because this
                    // branch never loads or saves amount1, amount2 or amount_posl.
                    if (_fl_pz == !pg)
                    {
                        tSum1.Properties.ReadOnly = true;
                        tSum2.Properties.ReadOnly = true;
                        tSumPosl.Properties.ReadOnly = true;

                        if (_id != -1)
                        {
                            // If the key no longer exists, zz is null: the fields stay empty and
                            // caption stays empty. The year conversion further down then fails on
                            // the empty text and ends in the catch block.
                            set_FinancesPG zz = ses.GetObjectByKey<set_FinancesPG>(_id);
                            if (zz != null)
                            {
                                // Any set_CloseYear row for this organisation and the record's
                                // year, passed as a string, marks the year as closed. The record
                                // is then shown but cannot be changed.
                                XPCollection<set_CloseYear> ed = new XPCollection<set_CloseYear>(ses,
                                        CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses),zz.year.ToString()));
                                if (ed.Count > 0)
                                {
                                    // Setting fl_readOnly also disables the code pickers and the
                                    // save button logic, not only the editors locked below.
                                    fl_readOnly = true;
                                    tSumma.Properties.ReadOnly = true;
                                    btnEditGRBS.Properties.ReadOnly = true;
                                    btnEditFKR.Properties.ReadOnly = true;
                                    btnEditKCSR.Properties.ReadOnly = true;
                                    btnEditKOSGU.Properties.ReadOnly = true;
                                    btnEditKVR.Properties.ReadOnly = true;
                                    tYear.Properties.ReadOnly = true;
                                }
                                caption = "Редактирование Итоговой позиции";
                                tYear.EditValue = zz.year;
                                tSumma.EditValue = zz.amount;
                                // A record linked to a set_SpecialZak type is identified by the
                                // type's name; otherwise by its own free-text name.
                                if (zz.type == null) name = zz.name;
                                else name = zz.type.name;
                                tNum.EditValue = zz.number;
                                tNumIzm.EditValue = zz.num_izm;

                                // Without a kbk the five code editors stay empty, and the save
                                // step will then require them unless the name allows missing
                                // codes.
                                if (zz.kbk != null)
                                {
                                    btnEditGRBS.EditValue = zz.kbk.ved;
                                    btnEditFKR.EditValue = zz.kbk.rasd;
                                    btnEditKCSR.EditValue = zz.kbk.csr;
                                    btnEditKVR.EditValue = zz.kbk.vid;
                                    btnEditKOSGU.EditValue = zz.kbk.kosgu;
                                }
                                // tIkz is read-only by design and only becomes editable through
                                // bEditIkz_Click for an existing record.
                                tIkz.Text = zz.ikz;
                            }
                        }
                        else
                        {
                            caption = "Создание Итоговой позиции";
                            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                            // The default is the year after the working date: a working date in
                            // 2023 gives "2024". A non-empty _god replaces it.
                            tYear.Text = (SOLRILIAGlobal.oApp.WorkDate.Year+1).ToString();
                            if (_god != string.Empty)
                            {
                                tYear.Text = _god;
                            }

                            tSumma.EditValue = 0d;

                            tNumIzm.EditValue = 0;
                        }

                        // The year decides where names come from. Before 2017 a fixed list of
                        // fifteen names is used; from 2017 on they come from set_SpecialZak rows.
                        // Example: year 2016 uses the fixed list, 2017 the table.
                        if (Convert.ToInt32(tYear.Text) < 2017)
                        {
                            cbName.Properties.Items.Clear();
                            cbName.Properties.Items.Add(" Закупка лекарственных препаратов (п.7 ч.2 ст.83)");
                            cbName.Properties.Items.Add(" Закупки до 100 т.р. (п.4 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Закупки до 400 т.р. (п.5 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Услуги по содержанию помещений (п.23 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Услуги по служебной командировке (п.26 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Преподавательские услуги (п.33 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Услуги экскурсовода (гида) (п.33 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Обработка статистических данных (п.42 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Услуги по доступу к базам данных (п.44 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Совокупный объем закупок (п.4 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Совокупный объем закупок (п.5 ч.1 ст.93)");
                            cbName.Properties.Items.Add(" Совокупный объем закупок у СМП, СОНО");
                            cbName.Properties.Items.Add(" Совокупный объем закупок, осуществляемых путем запроса котировок");
                            cbName.Properties.Items.Add("Размер выплат по исполнению контрактов в текущем году");
                            cbName.Properties.Items.Add("Всего закупок, планируемых в текущем году");

                            // A new record starts with the first name selected, so
                            // cbName.SelectedItem is never null on save for it.
                            if (_id == -1) cbName.SelectedIndex = 0;
                            else
                            {
                                // The tests run in order and a later match overwrites an earlier
                                // one. With "> 0" a word found at position 0 does not count, while
                                // the tests with ">= 0" also accept it there. Example: "Совокупный
                                // объем закупок у СМП, СОНО" matches only "СОНО" and gives index
                                // 11. If nothing matches, no entry is selected.
                                if (name.IndexOf("лекарственных") > 0) cbName.SelectedIndex = 0;
                                if (name.IndexOf("100") > 0) cbName.SelectedIndex = 1;
                                if (name.IndexOf("400") > 0) cbName.SelectedIndex = 2;
                                if (name.IndexOf("помещений") > 0) cbName.SelectedIndex = 3;
                                if (name.IndexOf("командировке") > 0) cbName.SelectedIndex = 4;
                                if (name.IndexOf("Преподавательские") >= 0) cbName.SelectedIndex = 5;
                                if (name.IndexOf("экскурсовода") > 0) cbName.SelectedIndex = 6;
                                if (name.IndexOf("статистических") > 0) cbName.SelectedIndex = 7;
                                if (name.IndexOf("базам") > 0) cbName.SelectedIndex = 8;
                                // The two "Совокупный объем" entries differ only by their legal
                                // reference, so the full text is compared rather than a single
                                // word.
                                if (name.IndexOf("Совокупный объем закупок (п.4 ч.1 ст.93)") >= 0) cbName.SelectedIndex = 9;
                                if (name.IndexOf("Совокупный объем закупок (п.5 ч.1 ст.93)") >= 0) cbName.SelectedIndex = 10;
                                if (name.IndexOf("СОНО") > 0) cbName.SelectedIndex = 11;
                                if (name.IndexOf("котировок") > 0) cbName.SelectedIndex = 12;
                                if (name.IndexOf("Размер выплат") >= 0) cbName.SelectedIndex = 13;
                                if (name.IndexOf("Всего закупок") >= 0) cbName.SelectedIndex = 14;
                            }
                        }
                        else
                        {
                            // From 2017 the list holds the names of set_SpecialZak rows flagged
                            // both actual and pg, in the order the collection returns them.
                            cbName.Properties.Items.Clear();
                            XPCollection<set_SpecialZak> szObjs = new XPCollection<set_SpecialZak>(ses,
                                CriteriaOperator.Parse("actual and pg"));
                            foreach (set_SpecialZak sz in szObjs)
                            {
                                cbName.Properties.Items.Add(sz.name);
                            }
                            if (_id == -1) cbName.SelectedIndex = 0;
                            else
                            {
                                // Selection is by exact text, so the stored name or type name must
                                // equal an entry of the list to be preselected.
                                cbName.SelectedItem = name;
                            }
                        }
                    }
                    else if (_fl_pz == pg)
                    {
                        // set_FinancesPZ branch. Here the three extra amounts stay editable unless
                        // the year is closed.
                        if (_id != -1)
                        {
                            set_FinancesPZ zz = ses.GetObjectByKey<set_FinancesPZ>(_id);
                            if (zz != null)
                            {
                                XPCollection<set_CloseYear> ed = new XPCollection<set_CloseYear>(ses,
                                        CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(ses), zz.year.ToString()));
                                // Same closed-year rule as above. In this branch the extra amounts
                                // are locked as well.
                                if (ed.Count > 0)
                                {
                                    fl_readOnly = true;
                                    tSumma.Properties.ReadOnly = true;
                                    btnEditGRBS.Properties.ReadOnly = true;
                                    btnEditFKR.Properties.ReadOnly = true;
                                    btnEditKCSR.Properties.ReadOnly = true;
                                    btnEditKOSGU.Properties.ReadOnly = true;
                                    btnEditKVR.Properties.ReadOnly = true;
                                    tYear.Properties.ReadOnly = true;
                                    tSum1.Properties.ReadOnly = true;
                                    tSum2.Properties.ReadOnly = true;
                                    tSumPosl.Properties.ReadOnly = true;
                                }
                                caption = "Редактирование Итоговой позиции";
                                tYear.EditValue = zz.year;
                                tSumma.EditValue = zz.amount;
                                tSum1.EditValue = zz.amount1;
                                tSum2.EditValue = zz.amount2;
                                tSumPosl.EditValue = zz.amount_posl;
                                tNum.EditValue = zz.number;
                                tNumIzm.EditValue = zz.num_izm;
                                // Same naming rule as for set_FinancesPG: the type name wins over
                                // the record's own name.
                                if (zz.type == null) name = zz.name;
                                else name = zz.type.name;

                                if (zz.kbk != null)
                                {
                                    btnEditGRBS.EditValue = zz.kbk.ved;
                                    btnEditFKR.EditValue = zz.kbk.rasd;
                                    btnEditKCSR.EditValue = zz.kbk.csr;
                                    btnEditKVR.EditValue = zz.kbk.vid;
                                    btnEditKOSGU.EditValue = zz.kbk.kosgu;
                                }
                                tIkz.Text = zz.ikz;
                            }
                        }
                        else
                        {
                            caption = "Создание Итоговой позиции";
                            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                            // Same default year rule as for new set_FinancesPG records: WorkDate
                            // year plus one, or _god when set.
                            tYear.Text = (SOLRILIAGlobal.oApp.WorkDate.Year + 1).ToString();
                            if (_god != string.Empty)
                            {
                                tYear.Text = _god;
                            }

                            // All four amounts start at zero so that the save step can convert
                            // each of them to double.
                            tSumma.EditValue = 0d;
                            tSum1.EditValue = 0d;
                            tSum2.EditValue = 0d;
                            tSumPosl.EditValue = 0d;
                        }

                        // set_FinancesPZ names come from set_SpecialZak rows that are actual but
                        // not flagged pg, whatever the year.
                        cbName.Properties.Items.Clear();
                        XPCollection<set_SpecialZak> szObjs = new XPCollection<set_SpecialZak>(ses,
                            CriteriaOperator.Parse("actual and !pg"));
                        foreach (set_SpecialZak sz in szObjs)
                        {
                            cbName.Properties.Items.Add(sz.name);
                        }
                        if (_id == -1) cbName.SelectedIndex = 0;
                        else
                        {
                            cbName.SelectedItem = name;
                        }

                        tNumIzm.EditValue = 0;
                    }
                    // Disconnect happens only on the normal path; when an exception is thrown, the
                    // using block still disposes the session.
                    ses.Disconnect();
                }
                // The title gets a leading space. When no record was found, caption is empty and
                // the title is just that space.
                this.Text = " " + caption;
            }
            catch (Exception ex)
            {
                // Every handler in this class logs message and stack trace through the shared
                // logger and then shows only the message to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs when the editor's button is pressed. Spaces are removed from the typed code, which
        /// is then looked up among set_GRBS entries valid on the working date: begin date empty or
        /// not later, end date not earlier. A found entry is put into the editor and its Oid
        /// preselects the picker. A missing one can be created after confirmation. The picker
        /// always opens last and replaces the value if the user chooses an entry.
        /// </summary>
        public void btnEditGRBS_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!fl_readOnly)
            {
                int id = -1;
                try
                {
                    // With an empty editor the lookup is skipped and the picker opens with id -1,
                    // meaning no preselection.
                    if (btnEditGRBS.EditValue != null)
                    {
                        // EditValue can be typed text or a previously chosen object, so its text
                        // form is used and all spaces are dropped, for example "0 75" becomes
                        // "075".
                        string kod = btnEditGRBS.EditValue.ToString().Replace(" ", "");
                        if (kod != "")
                        {
                            using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_GRBS oElement = oSession.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (oElement == null)
                                {
                                    // Button2 makes "No" the default answer, so pressing Enter
                                    // does not add a code.
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?",
                                        "Сообщение ",
                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Warning,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // The new object is created before the format check. When
                                        // the check fails, the method returns without Save, and
                                        // the using block disposes the session with the object
                                        // unsaved.
                                        set_GRBS oE = new set_GRBS(oSession);
                                        oE.g_id = System.Guid.NewGuid().ToString();

                                        int iik = 0;
                                        // Exactly three characters that parse as an integer are
                                        // required: "075" passes, while "75" and "07a" show the
                                        // message and stop.
                                        if (kod.Length != 3 || !int.TryParse(kod, out iik))
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditGRBS.Focus();
                                            return;
                                        }

                                        oE.Kod = kod;
                                        // The widest possible validity period makes the new entry
                                        // match the date-filtered lookups for any working date.
                                        oE.begin_date = DateTime.MinValue;
                                        oE.end_date = DateTime.MaxValue;
                                        oE.ImageIndex = 3;
                                        oE.fl_imp = false;
                                        oE.Save();
                                        // The new entry's Oid is passed to the picker below so
                                        // that it opens on the code just added.
                                        id = oE.Oid;
                                        btnEditGRBS.EditValue = oE;
                                    }
                                }
                                else
                                {
                                    btnEditGRBS.EditValue = oElement;
                                    id = oElement.Oid;
                                }
                                oSession.Disconnect();
                            }
                        }
                    }
                    // The picker runs even after a failed lookup or a declined creation. A return
                    // value of -1 means nothing was chosen and the current editor value is kept.
                    int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprGRBS, id, null, null, null, "");
                    if (RetVal != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            // The chosen entry is read again in a fresh session; passing true asks
                            // XPO to fetch it from the database rather than from the session
                            // cache.
                            set_GRBS oElement = oSession.GetObjectByKey<set_GRBS>(RetVal, true);
                            // The editor receives the persistent object itself, not its code
                            // string, as with the lookup result above.
                            if (oElement != null) btnEditGRBS.EditValue = oElement;
                            oSession.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as for the GRBS code, applied to set_FKR entries and the SprFKR picker.
        /// </summary>
        public void btnEditFKR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!fl_readOnly)
            {
                int id = -1;
                try
                {
                    if (btnEditFKR.EditValue != null)
                    {
                        // Spaces are removed here as well, so a code shown with spaces is looked
                        // up as one run of characters.
                        string kod = btnEditFKR.EditValue.ToString().Replace(" ", "");
                        if (kod != "")
                        {
                            using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_FKR oElement = oSession.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (oElement == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?",
                                        "Сообщение ",
                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Warning,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        set_FKR oE = new set_FKR(oSession);
                                        oE.g_id = System.Guid.NewGuid().ToString();

                                        int iik = 0;
                                        // FKR codes need exactly four characters that parse as an
                                        // integer: "0104" passes, "104" is rejected.
                                        if (kod.Length != 4 || !int.TryParse(kod, out iik))
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 4 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditFKR.Focus();
                                            return;
                                        }

                                        oE.Kod = kod;
                                        oE.begin_date = DateTime.MinValue;
                                        oE.end_date = DateTime.MaxValue;
                                        oE.ImageIndex = 3;
                                        oE.fl_imp = false;
                                        oE.Save();
                                        id = oE.Oid;
                                        btnEditFKR.EditValue = oE;
                                    }
                                }
                                else
                                {
                                    btnEditFKR.EditValue = oElement;
                                    id = oElement.Oid;
                                }
                                oSession.Disconnect();
                            }
                        }
                    }
                    // As with GRBS, a result of -1 from the picker leaves the editor unchanged.
                    int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprFKR, id, null, null, null, "");
                    if (RetVal != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_FKR oElement = oSession.GetObjectByKey<set_FKR>(RetVal, true);
                            if (oElement != null) btnEditFKR.EditValue = oElement;
                            oSession.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow for set_KCSR entries. Here the format check for a new code depends on the
        /// working date and runs before the new object is created.
        /// </summary>
        public void btnEditKCSR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!fl_readOnly)
            {
                int id = -1;
                try
                {
                    if (btnEditKCSR.EditValue != null)
                    {
                        string kod = btnEditKCSR.EditValue.ToString().Replace(" ", "");
                        if (kod != "")
                        {
                            using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_KCSR oElement = oSession.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (oElement == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?",
                                        "Сообщение ",
                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Warning,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // Before 2016 a new code must have 7 characters, from 2016
                                        // on it must have 10. Only the length is checked, so
                                        // letters are allowed: with a working date in 2018,
                                        // "1234567" is rejected and a ten-character code is
                                        // accepted.
                                        if (SOLRILIAGlobal.oApp.WorkDate.Year < 2016 && kod.Length != 7)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 7 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKCSR.Focus();
                                            // SelectAll lets the user overwrite the rejected code
                                            // at once.
                                            btnEditKCSR.SelectAll();
                                            return;
                                        }
                                        if (SOLRILIAGlobal.oApp.WorkDate.Year >= 2016 && kod.Length != 10)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 10 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKCSR.Focus();
                                            btnEditKCSR.SelectAll();
                                            return;
                                        }

                                        set_KCSR oE = new set_KCSR(oSession);
                                        oE.g_id = System.Guid.NewGuid().ToString();
                                        // Unlike the digit-only codes, the text is stored as typed
                                        // apart from the removed spaces.
                                        oE.Kod = kod;
                                        oE.begin_date = DateTime.MinValue;
                                        oE.end_date = DateTime.MaxValue;
                                        oE.ImageIndex = 3;
                                        oE.fl_imp = false;
                                        oE.Save();
                                        id = oE.Oid;
                                        btnEditKCSR.EditValue = oE;
                                    }
                                }
                                else
                                {
                                    btnEditKCSR.EditValue = oElement;
                                    id = oElement.Oid;
                                }
                                oSession.Disconnect();
                            }
                        }
                    }
                    // The picker opens on the found or new entry, or with -1 when the code was
                    // empty, unknown or not created.
                    int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprKCSR, id, null, null, null, "");
                    if (RetVal != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_KCSR oElement = oSession.GetObjectByKey<set_KCSR>(RetVal, true);
                            if (oElement != null) btnEditKCSR.EditValue = oElement;
                            oSession.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same overall flow for set_KVR entries, with two differences. The three-digit format is
        /// checked before any lookup, even for codes that already exist. A missing code is added
        /// through the enumeration editor dialog instead of being created directly.
        /// </summary>
        public void btnEditKVR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!fl_readOnly)
            {
                int id = -1;
                try
                {
                    if (btnEditKVR.EditValue != null)
                    {
                        string kod = btnEditKVR.EditValue.ToString().Replace(" ", "");
                        if (kod != "")
                        {
                            int iik = 0;
                            // An invalid code only shows the message; there is no return, so the
                            // picker below still opens with id -1.
                            if (kod.Length != 3 || !int.TryParse(kod, out iik))
                            {
                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                btnEditKVR.Focus();
                                btnEditKVR.SelectAll();
                            }
                            else
                            {
                                using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                                {
                                    // The lookup passes false as an extra argument, unlike the
                                    // lookups in the other code handlers; the save step uses the
                                    // same call for KVR.
                                    set_KVR oElement = oSession.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate), false);
                                    if (oElement == null)
                                    {
                                        if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?",
                                            "Сообщение ",
                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Warning,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            // The new code is entered in formEdit_SprEnumeration
                                            // opened for new entries with the KVR variant. The
                                            // typed code is not passed to it.
                                            formEdit_SprEnumeration fSpr = new formEdit_SprEnumeration(-1);
                                            fSpr.Set_SprVariant((int)cls_SprEnumeration.SprKVR);
                                            fSpr.ShowDialog();
                                            // Only a confirmed dialog supplies an id; otherwise
                                            // the picker opens without preselection.
                                            if (fSpr.FlagOK)
                                                id = fSpr.Id;
                                        }
                                    }
                                    else
                                    {
                                        btnEditKVR.EditValue = oElement;
                                        id = oElement.Oid;
                                    }
                                    oSession.Disconnect();
                                }
                            }
                        }
                    }
                    // As with the other codes, a result of -1 keeps the current editor value.
                    int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprKVR, id, null, null, null, "");
                    if (RetVal != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_KVR oElement = oSession.GetObjectByKey<set_KVR>(RetVal, true);
                            if (oElement != null) btnEditKVR.EditValue = oElement;
                            oSession.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as for GRBS, applied to set_KOSGU entries with a three-digit code.
        /// </summary>
        public void btnEditKOSGU_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!fl_readOnly)
            {
                int id = -1;
                try
                {
                    if (btnEditKOSGU.EditValue != null)
                    {
                        string kod = btnEditKOSGU.EditValue.ToString().Replace(" ", "");
                        if (kod != "")
                        {
                            using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_KOSGU oElement = oSession.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (oElement == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?",
                                        "Сообщение ",
                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Warning,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        set_KOSGU oE = new set_KOSGU(oSession);
                                        oE.g_id = System.Guid.NewGuid().ToString();

                                        int iik = 0;
                                        // KOSGU codes need three characters that parse as an
                                        // integer: "225" passes, "2250" is rejected.
                                        if (kod.Length != 3 || !int.TryParse(kod, out iik))
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKOSGU.Focus();
                                            return;
                                        }

                                        oE.Kod = kod;
                                        oE.begin_date = DateTime.MinValue;
                                        oE.end_date = DateTime.MaxValue;
                                        oE.ImageIndex = 3;
                                        oE.fl_imp = false;
                                        oE.Save();
                                        id = oE.Oid;
                                        btnEditKOSGU.EditValue = oE;
                                    }
                                }
                                else
                                {
                                    btnEditKOSGU.EditValue = oElement;
                                    id = oElement.Oid;
                                }
                                oSession.Disconnect();
                            }
                        }
                    }
                    // The picker is the last step here as well, and its choice replaces any value
                    // set above.
                    int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprKOSGU, id, null, null, null, "");
                    if (RetVal != -1)
                    {
                        using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_KOSGU oElement = oSession.GetObjectByKey<set_KOSGU>(RetVal, true);
                            if (oElement != null) btnEditKOSGU.EditValue = oElement;
                            oSession.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills all five code editors at once from a set_KodRas combination chosen in its picker,
        /// which opens with no preselection. Unlike the single-code handlers it does not check
        /// fl_readOnly.
        /// </summary>
        private void bKodRas_Click(object sender, EventArgs e)
        {
            try
            {
                int RetVal = SOLRILIAGlobal.oFuncXpo.RunAnySpr(cls_Classificators.SprKodRas, -1, null, null, null, "");
                if (RetVal != -1)
                {
                    using (Session oSession = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        // No alwaysGetFromDb flag is passed here, unlike the single-code handlers.
                        set_KodRas oElement = oSession.GetObjectByKey<set_KodRas>(RetVal);
                        if (oElement != null)
                        {
                            // Each editor receives the referenced classifier object. When the
                            // combination has no KOSGU, the KOSGU editor is cleared.
                            btnEditGRBS.EditValue = oElement.ved;
                            btnEditFKR.EditValue = oElement.rasd;
                            btnEditKCSR.EditValue = oElement.csr;
                            btnEditKVR.EditValue = oElement.vid;
                            btnEditKOSGU.EditValue = oElement.kosgu;
                        }
                        oSession.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the position. First it checks read-only state, year format, closed year and
        /// required codes. It then works in a single session: create or load the record, resolve
        /// the code combination, reject duplicates, update the status document, recompute change
        /// numbers and ikz, save. Every failed check shows a message and returns with FlagOK false,
        /// so the form stays open. Some objects saved before a later failing check, such as a new
        /// set_KodRas or a status row, stay saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same branch constant as in the load handler: _fl_pz false means set_FinancesPG.
            bool pg = true;
            try
            {
                // fl_readOnly comes from the closed-year check made while loading.
                if (fl_readOnly)
                {
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                int year = 0;
                // Year must be exactly four characters after trimming and parse as an integer:
                // "2024" passes, "24" and "20a4" are rejected.
                if (tYear.Text.Trim().Length != 4 || !int.TryParse(tYear.Text.Trim(), out year))
                {
                    XtraMessageBox.Show("Неверно введен год!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tYear.Focus();
                    tYear.SelectAll();
                    return;
                }

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_CloseYear ed = null;
                    // Checks the year now typed, not the loaded one, so a record cannot be moved
                    // into a closed year either.
                    ed = ses.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?",
                                       SOLRILIAGlobal.oXpo.GetOrgBySession(ses), tYear.Text.Trim()), false);
                    if (ed != null)
                    {
                        XtraMessageBox.Show("Данный год уже закрыт!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tYear.Focus();
                        tYear.SelectAll();
                        return;
                    }
                    ses.Disconnect();
                }
                // Names containing "Совокуп", "Размер выплат" or "Всего закупок" may be saved
                // without codes. Any other name needs GRBS, FKR, KCSR and KVR selected.
                if ((cbName.SelectedItem.ToString().IndexOf("Совокуп") < 0 && cbName.SelectedItem.ToString().IndexOf("Размер выплат") < 0)
                    && cbName.SelectedItem.ToString().IndexOf("Всего закупок") < 0)
                {
                    if (btnEditGRBS.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код ГРБС.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditGRBS.Focus();
                        return;
                    }
                    if (btnEditFKR.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код ФКР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditFKR.Focus();
                        return;
                    }
                    if (btnEditKCSR.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код КЦСР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditKCSR.Focus();
                        return;
                    }
                    if (btnEditKVR.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код КВР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditKVR.Focus();
                        return;
                    }
                    // KOSGU is required only for years up to 2015: year 2015 needs it, 2016 does
                    // not.
                    if (Convert.ToInt32(tYear.Text) <= 2015 && btnEditKOSGU.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код КОСГУ.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditKOSGU.Focus();
                        return;
                    }
                }

                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);

                    // set_FinancesPG branch.
                    if (_fl_pz == !pg)
                    {
                        set_FinancesPG zz = null;
                        if (_id == -1)
                        {
                            // A new record gets a fresh g_id, the working date, the current
                            // organisation and user. An existing record is reloaded from the
                            // database so that the edits apply to its current state.
                            zz = new set_FinancesPG(ses);
                            zz.g_id = System.Guid.NewGuid().ToString();
                            zz.date = SOLRILIAGlobal.oApp.WorkDate;
                            zz.org = org;
                            zz.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                        }
                        else
                        {
                            zz = ses.GetObjectByKey<set_FinancesPG>(_id, true);
                        }
                        // When the key no longer exists, zz is null and nothing is saved, so
                        // FlagOK stays false and the form remains open.
                        if (zz != null)
                        {
                            zz.year = Convert.ToInt32(tYear.Text.Trim());
                            // The record is linked to the set_SpecialZak whose name equals the
                            // selected text. If there is none, the text itself is stored as the
                            // record's name.
                            zz.type = ses.FindObject<set_SpecialZak>(CriteriaOperator.Parse("name==?",
                                ((cbName.SelectedItem.ToString()))), false);
                            if (zz.type == null) zz.name = ((cbName.SelectedItem.ToString()));
                            set_KodRas kbks = null;
                            bool flagSaveFore = false;
                            // Names without "Совокуп" go through full code resolution, the plan
                            // link, status and change-number handling. Names with "Совокуп" take
                            // the shorter path further down, where kbks stays null. Names
                            // containing "Размер выплат" or "Всего закупок" skip the required-code
                            // checks above but still come through here, so each code must be
                            // found.
                            if (cbName.SelectedItem.ToString().IndexOf("Совокуп") < 0)
                            {
                                // Codes are read from the editors' display text with spaces
                                // removed and must be valid on the working date. Each missing code
                                // stops the save with its own message.
                                set_GRBS grbs = ses.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                       btnEditGRBS.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (grbs == null)
                                {
                                    XtraMessageBox.Show("Данного кода ГРБС нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditGRBS.Focus();
                                    return;
                                }
                                set_FKR rasd = ses.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditFKR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (rasd == null)
                                {
                                    XtraMessageBox.Show("Данного кода Раздела нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditFKR.Focus();
                                    return;
                                }
                                set_KCSR csr = ses.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditKCSR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (csr == null)
                                {
                                    XtraMessageBox.Show("Данного кода Целевой статьи нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditKCSR.Focus();
                                    return;
                                }
                                set_KVR vid = ses.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditKVR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate), false);
                                if (vid == null)
                                {
                                    XtraMessageBox.Show("Данного кода Вида расходов нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditKVR.Focus();
                                    return;
                                }
                                set_KOSGU kosgu = null;
                                // KOSGU is resolved only for years up to 2015 and only when the
                                // editor has text. Otherwise kosgu stays null and the combination
                                // is searched without one.
                                if (Convert.ToInt32(tYear.Text) <= 2015)
                                {
                                    if (btnEditKOSGU.Text.Replace(" ", "") != "")
                                    {
                                        kosgu = ses.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                            btnEditKOSGU.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                        if (kosgu == null)
                                        {
                                            XtraMessageBox.Show("Данного кода КОСГУ нет в справочнике! Выберите другой код.", "Сообщение ",
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Warning);
                                            btnEditKOSGU.Focus();
                                            return;
                                        }
                                    }
                                }

                                // A combination is resolved only when all four codes were found
                                // and either the working date is after 2015 or a KOSGU was found.
                                // Example: working date in 2014 with no KOSGU leaves kbks null,
                                // and the record is saved without a kbk.
                                if (grbs != null && rasd != null && csr != null && vid != null && ((SOLRILIAGlobal.oApp.WorkDate.Year > 2015) || kosgu != null))
                                {
                                    string s1 = "ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and kosgu.Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and (end_date>=? or IsNullOREmpty(end_date))";
                                    object[] dd;
                                    // Without KOSGU the criterion requires an empty kosgu instead
                                    // of a code. That leaves six placeholders, so the parameter
                                    // array has six values, in the same order as the ? marks.
                                    if (kosgu == null) s1 = s1.Replace("kosgu.Kod==?", "IsNullOrEmpty(kosgu)");

                                    if (kosgu == null)
                                        dd = new object[6] { grbs.Kod, rasd.Kod, csr.Kod, vid.Kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate };
                                    else dd = new object[7] { grbs.Kod, rasd.Kod, csr.Kod, vid.Kod, kosgu.Kod,
                                            SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
                                    CriteriaOperator o = CriteriaOperator.Parse(s1, dd);

                                    kbks = ses.FindObject<set_KodRas>(o, false);
                                    // If no combination exists, it is created with unlimited
                                    // validity. It is saved here, before the duplicate and plan
                                    // checks below, so it stays saved even when one of them stops
                                    // the save.
                                    if (kbks == null)
                                    {
                                        kbks = new set_KodRas(ses);
                                        kbks.g_id = System.Guid.NewGuid().ToString();
                                        kbks.ved = grbs;
                                        kbks.rasd = rasd;
                                        kbks.csr = csr;
                                        kbks.vid = vid;
                                        kbks.kosgu = kosgu;
                                        kbks.ImageIndex = 0;
                                        kbks.fl_imp = false;
                                        kbks.begin_date = DateTime.MinValue;
                                        kbks.end_date = DateTime.MaxValue;
                                        kbks.Save();
                                    }
                                }

                                // kbk may be null here when the condition above was not met.
                                zz.kbk = kbks;
                                zz.amount = Convert.ToDouble(tSumma.EditValue);
                                zz.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                // The date is reset to the current time, so a new record keeps
                                // neither the working date set at creation nor the time the form
                                // was opened.
                                zz.date = DateTime.Now;

                                // A duplicate has the same organisation, year, name or type, kbk
                                // and number, and a different Oid. The Oid condition keeps an
                                // edited record from matching itself.
                                string s = "org==? and year==? and name==? and kbk==? and number==? and Oid!=?";
                                if (zz.type != null) s = "org==? and year==? and type==? and kbk==? and number==? and Oid!=?";
                                object[] d;
                                if (zz.type == null) d = new object[6] { org, zz.year, zz.name, kbks, zz.number, zz.Oid };
                                else d = new object[6] { org, zz.year, zz.type, kbks, zz.number, zz.Oid };

                                set_FinancesPG s1PG = ses.FindObject<set_FinancesPG>(CriteriaOperator.Parse(s, d));

                                if (s1PG != null)
                                {
                                    XtraMessageBox.Show("Такая итоговая позиция уже существует.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                // The linked plan position is the one already stored in finPZ. For
                                // a typed record with no link yet, it is searched by organisation,
                                // year, the type's code and the same kbk.
                                set_FinancesPZ zz1 = zz.finPZ as set_FinancesPZ;
                                if (zz.type != null && zz1 == null)
                                    zz1 = ses.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("org==? and year==? and type.code==? and kbk=?",
                                        org, zz.year, zz.type.code, kbks), false);

                                // From 2017 a set_FinancesPG record must have a matching plan
                                // position with exactly the same amount. Example: 1000.00 here
                                // against 1000.00 in the plan passes, while 999.99 stops the save.
                                // Up to 2016 the link is optional.
                                if (zz1 == null)
                                {
                                    if (zz.year > 2016)
                                    {
                                        XtraMessageBox.Show("Не сформирован план закупок по данной классификации на "
                                            + zz.year.ToString() + " год!",
                                            "Сообщение",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (zz.year > 2016)
                                    {
                                        if (zz.amount != zz1.amount)
                                        {
                                            XtraMessageBox.Show("Сумма в плане-графике не совпадает с суммой на текущий год в плане закупок!",
                                                "Сообщение",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                                            return;
                                        }
                                    }
                                }
                                // Status handling runs only when at least one set_User has
                                // FlControl set. It must come before the change-number step
                                // because it sets flagSaveFore.
                                if (ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false) != null)
                                {
                                    // Finds the latest status row ("fl_last") of the "План-график"
                                    // document for this year and organisation. If none exists, a
                                    // first row with "В разработке" is created.
                                    set_StatusDoc sP = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                                "План-график", zz.year, org), false);
                                    if (sP == null)
                                    {
                                        sP = new set_StatusDoc(ses);
                                        sP.g_id = System.Guid.NewGuid().ToString();
                                        sP.god = zz.year;
                                        sP.status = "В разработке";
                                        sP.date_update = DateTime.Now;
                                        sP.comment = "";
                                        sP.org = org;
                                        sP.type_doc = "План-график";
                                        sP.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                        sP.fl_last = true;
                                        sP.Save();
                                    }
                                    else
                                    {
                                        // Only a document that is "Утверждён" or "Отклонён"
                                        // changes back to "В разработке"; other statuses are left
                                        // alone. An approved document also triggers a new change
                                        // number below.
                                        if ((sP.status == "Утверждён") || (sP.status == "Отклонён"))
                                        {
                                            if (sP.status == "Утверждён") flagSaveFore = true;
                                            // Days are compared through their short date strings.
                                            // A status last changed on an earlier day gets a new
                                            // row that becomes the latest, while the old row keeps
                                            // its status and loses fl_last. A change on the same
                                            // day is made in place.
                                            if (sP.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                            {
                                                set_StatusDoc sP1 = new set_StatusDoc(ses);
                                                sP1.g_id = System.Guid.NewGuid().ToString();
                                                sP1.god = zz.year;
                                                sP1.status = "В разработке";
                                                sP1.date_update = DateTime.Now;
                                                sP1.comment = "";
                                                sP1.org = org;
                                                sP1.type_doc = "План-график";
                                                sP1.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                sP1.fl_last = true;
                                                sP1.Save();
                                                sP.fl_last = false;
                                                sP.Save();
                                            }
                                            else
                                            {
                                                sP.status = sP.status = "В разработке";
                                                sP.date_update = DateTime.Now;
                                                sP.comment = "";
                                                sP.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                sP.Save();
                                            }
                                        }
                                    }
                                }
                                // Links both records to each other and copies the plan's number
                                // and numInPz. numInPg becomes "001" and ikz is composed as
                                // two-digit year, org.IKO, numInPz, numInPg, "0000" and the KVR
                                // code. Example: year 2024 starts the string with "24".
                                if (zz1 != null)
                                {
                                    zz.finPZ = zz1;
                                    zz1.finPG = zz;
                                    zz.number = zz1.number;
                                    zz.numInPz = zz1.numInPz;
                                    zz.numInPg = "001";
                                    zz.ikz = zz.year.ToString().Substring(2, 2) +
                                            org.IKO +
                                            zz.numInPz +
                                            zz.numInPg +
                                            "0000" +
                                            vid.Kod;
                                    // The plan position is saved here; zz itself is saved only at
                                    // the end of the branch.
                                    zz1.Save();
                                }
                                // After approval the change number goes up. inum_izm becomes the
                                // largest num_izm among this record, the year's set_PlanGrafikZak
                                // rows and the year's other set_FinancesPG rows. Both collections
                                // are sorted descending, so item 0 holds their maximum. All those
                                // rows are set to inum_izm and the record gets inum_izm + 1.
                                // Example: own 2, others up to 3 gives 3 for the others and 4
                                // here.
                                if (flagSaveFore)
                                {
                                    XPCollection<set_PlanGrafikZak> prr = new XPCollection<set_PlanGrafikZak>(ses,
                                     CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    XPCollection<set_FinancesPG> prrz = new XPCollection<set_FinancesPG>(ses,
                                     CriteriaOperator.Parse("org==? and year==? and Oid!=?", org, zz.year.ToString(), zz.Oid),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    int inum_izm = zz.num_izm;
                                    if (prr.Count != 0)
                                    {
                                        if (inum_izm < prr[0].num_izm) inum_izm = prr[0].num_izm;
                                    }
                                    if (prrz.Count != 0)
                                    {
                                        if (inum_izm < prrz[0].num_izm) inum_izm = prrz[0].num_izm;
                                    }
                                    foreach (set_PlanGrafikZak p_z in prr)
                                    {
                                        p_z.num_izm = inum_izm;
                                    }
                                    ses.Save(prr);
                                    foreach (set_FinancesPG p_z in prrz)
                                    {
                                        p_z.num_izm = inum_izm;
                                    }
                                    ses.Save(prrz);
                                    zz.num_izm = inum_izm + 1;
                                }
                                else
                                {
                                    // Without approval only this record is raised to the current
                                    // maximum and other rows are not touched. Example: own 0 and
                                    // others up to 3 gives 3.
                                    XPCollection<set_PlanGrafikZak> prr = new XPCollection<set_PlanGrafikZak>(ses,
                                     CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    XPCollection<set_FinancesPG> prrz = new XPCollection<set_FinancesPG>(ses,
                                     CriteriaOperator.Parse("org==? and year==? and Oid!=?", org, zz.year.ToString(), zz.Oid),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    int inum_izm = zz.num_izm;
                                    if (prr.Count != 0)
                                    {
                                        if (inum_izm < prr[0].num_izm) inum_izm = prr[0].num_izm;
                                    }
                                    if (prrz.Count != 0)
                                    {
                                        if (inum_izm < prrz[0].num_izm) inum_izm = prrz[0].num_izm;
                                    }
                                    zz.num_izm = inum_izm;
                                }
                                // A manually unlocked ikz is used only while the change number is
                                // still 0. The trimmed text must have at least 36 characters,
                                // otherwise Substring throws and the catch block shows the error.
                                // The new ikz keeps text positions 0–21, inserts the record's
                                // numInPz, takes positions 26–28 as numInPg, adds "0000" and ends
                                // with positions 33–35.
                                if (!tIkz.Properties.ReadOnly && zz.num_izm == 0)
                                {
                                    zz.numInPg = tIkz.Text.Trim().Substring(26, 3);
                                    zz.ikz = tIkz.Text.Trim().Substring(0, 22) +
                                                zz.numInPz +
                                                zz.numInPg +
                                                "0000" +
                                                tIkz.Text.Trim().Substring(33, 3);
                                }
                            }
                            else
                            {
                                // Path for names containing "Совокуп": kbks is still null here, so
                                // only the amount is taken and the duplicate check looks for
                                // records without a kbk.
                                zz.amount = Convert.ToDouble(tSumma.EditValue);

                                string s = "org==? and year==? and name==? and kbk==? and number==? and Oid!=?";
                                if (zz.type != null) s = "org==? and year==? and type==? and kbk==? and number==? and Oid!=?";
                                object[] d;
                                if (kbks == null)
                                {
                                    // Replacing the kbk condition removes one placeholder, so the
                                    // arrays built here have five values instead of six.
                                    s = s.Replace("kbk==?", "IsNullOrEmpty(kbk)");
                                    if (zz.type == null) d = new object[5] { org, zz.year, zz.name, zz.number, zz.Oid };
                                    else d = new object[5] { org, zz.year, zz.type, zz.number, zz.Oid };
                                }
                                else
                                {
                                    if (zz.type == null) d = new object[6] { org, zz.year, zz.name, kbks, zz.number, zz.Oid };
                                    else d = new object[6] { org, zz.year, zz.type, kbks, zz.number, zz.Oid };
                                }

                                // Same manual-ikz rule as in the longer path, with the same
                                // 36-character minimum.
                                if (!tIkz.Properties.ReadOnly && zz.num_izm == 0)
                                {
                                    zz.numInPg = tIkz.Text.Trim().Substring(26, 3);
                                    zz.ikz = tIkz.Text.Trim().Substring(0, 22) +
                                                zz.numInPz +
                                                zz.numInPg +
                                                "0000" +
                                                tIkz.Text.Trim().Substring(33, 3);
                                }

                                set_FinancesPG s1PG = ses.FindObject<set_FinancesPG>(CriteriaOperator.Parse(s, d));
                                if (s1PG != null)
                                {
                                    XtraMessageBox.Show("Такая итоговая позиция уже существует.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            // Saving updates _id to the stored Oid and sets FlagOK, which lets the
                            // form close below.
                            zz.Save();
                            _id = zz.Oid;
                            _FlagOK = true;
                        }
                    }
                    else
                    {
                        // set_FinancesPZ branch.
                        if (_fl_pz == pg)
                        {
                            set_FinancesPZ zz = null;
                            if (_id == -1)
                            {
                                // A new plan position starts like a new set_FinancesPG record:
                                // fresh g_id, working date, organisation and user.
                                zz = new set_FinancesPZ(ses);
                                zz.g_id = System.Guid.NewGuid().ToString();
                                zz.date = SOLRILIAGlobal.oApp.WorkDate;
                                zz.org = org;
                                zz.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                            }
                            else
                            {
                                zz = ses.GetObjectByKey<set_FinancesPZ>(_id, true);
                            }
                            if (zz != null)
                            {
                                zz.year = Convert.ToInt32(tYear.Text.Trim());
                                // The type is looked up by the selected name, but there is no
                                // free-text fallback here; if no type matches, the type simply
                                // stays null.
                                zz.type = ses.FindObject<set_SpecialZak>(CriteriaOperator.Parse("name==?",
                                    ((cbName.SelectedItem.ToString()))), false);
                                set_KodRas kbks = null;
                                // In this branch all four codes are looked up whatever the
                                // selected name, and any code not valid on the working date stops
                                // the save.
                                set_GRBS grbs = ses.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                       btnEditGRBS.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (grbs == null)
                                {
                                    XtraMessageBox.Show("Данного кода ГРБС нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditGRBS.Focus();
                                    return;
                                }
                                set_FKR rasd = ses.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditFKR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (rasd == null)
                                {
                                    XtraMessageBox.Show("Данного кода Раздела нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditFKR.Focus();
                                    return;
                                }
                                set_KCSR csr = ses.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditKCSR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                if (csr == null)
                                {
                                    XtraMessageBox.Show("Данного кода Целевой статьи нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditKCSR.Focus();
                                    return;
                                }
                                set_KVR vid = ses.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                    btnEditKVR.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate), false);
                                if (vid == null)
                                {
                                    XtraMessageBox.Show("Данного кода Вида расходов нет в справочнике! Выберите другой код.", "Сообщение ",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Warning);
                                    btnEditKVR.Focus();
                                    return;
                                }
                                set_KOSGU kosgu = null;
                                // As for set_FinancesPG, KOSGU is used only for years up to 2015
                                // and only when entered.
                                if (Convert.ToInt32(tYear.Text) <= 2015)
                                {
                                    if (btnEditKOSGU.Text.Replace(" ", "") != "")
                                    {
                                        kosgu = ses.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?",
                                            btnEditKOSGU.Text.Replace(" ", ""), SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
                                        if (kosgu == null)
                                        {
                                            XtraMessageBox.Show("Данного кода КОСГУ нет в справочнике! Выберите другой код.", "Сообщение ",
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Warning);
                                            btnEditKOSGU.Focus();
                                            return;
                                        }
                                    }
                                }
                                // Same combination lookup and creation as for set_FinancesPG,
                                // including the working-date year condition.
                                if (grbs != null && rasd != null && csr != null && vid != null && ((SOLRILIAGlobal.oApp.WorkDate.Year > 2015) || kosgu != null))
                                {
                                    string s1 = "ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and kosgu.Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and (end_date>=? or IsNullOREmpty(end_date))";
                                    object[] dd;
                                    if (kosgu == null) s1 = s1.Replace("kosgu.Kod==?", "IsNullOrEmpty(kosgu)");

                                    if (kosgu == null)
                                        dd = new object[6] { grbs.Kod, rasd.Kod, csr.Kod, vid.Kod, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate };
                                    else dd = new object[7] { grbs.Kod, rasd.Kod, csr.Kod, vid.Kod, kosgu.Kod, 
                                            SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
                                    CriteriaOperator o = CriteriaOperator.Parse(s1, dd);

                                    kbks = ses.FindObject<set_KodRas>(o, false);
                                    if (kbks == null)
                                    {
                                        kbks = new set_KodRas(ses);
                                        kbks.g_id = System.Guid.NewGuid().ToString();
                                        kbks.ved = grbs;
                                        kbks.rasd = rasd;
                                        kbks.csr = csr;
                                        kbks.vid = vid;
                                        kbks.kosgu = kosgu;
                                        kbks.ImageIndex = 0;
                                        kbks.fl_imp = false;
                                        kbks.begin_date = DateTime.MinValue;
                                        kbks.end_date = DateTime.MaxValue;
                                        kbks.Save();
                                    }

                                }
                                // Same status-document handling as above, applied to the "План
                                // закупок" document, and again it must run before flagSaveFore is
                                // read.
                                bool flagSaveFore = false;
                                if (ses.FindObject<set_User>(CriteriaOperator.Parse("FlControl"), false) != null)
                                {
                                    set_StatusDoc sP = ses.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==? and fl_last",
                                                "План закупок", zz.year, org), false);
                                    if (sP == null)
                                    {
                                        sP = new set_StatusDoc(ses);
                                        sP.g_id = System.Guid.NewGuid().ToString();
                                        sP.god = zz.year;
                                        sP.status = "В разработке";
                                        sP.date_update = DateTime.Now;
                                        sP.comment = "";
                                        sP.org = org;
                                        sP.type_doc = "План закупок";
                                        sP.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                        sP.fl_last = true;
                                        sP.Save();
                                    }
                                    else
                                    {
                                        if ((sP.status == "Утверждён") || (sP.status == "Отклонён"))
                                        {
                                            if (sP.status == "Утверждён") flagSaveFore = true;
                                            if (sP.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                            {
                                                set_StatusDoc sP1 = new set_StatusDoc(ses);
                                                sP1.g_id = System.Guid.NewGuid().ToString();
                                                sP1.god = zz.year;
                                                sP1.status = "В разработке";
                                                sP1.date_update = DateTime.Now;
                                                sP1.comment = "";
                                                sP1.org = org;
                                                sP1.type_doc = "План закупок";
                                                sP1.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                sP1.fl_last = true;
                                                sP1.Save();
                                                sP.fl_last = false;
                                                sP.Save();
                                            }
                                            else
                                            {
                                                sP.status = sP.status = "В разработке";
                                                sP.date_update = DateTime.Now;
                                                sP.comment = "";
                                                sP.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                                sP.Save();
                                            }
                                        }
                                    }
                                }

                                // The three extra amounts are saved only in this branch; each is
                                // converted from the editor's EditValue.
                                zz.kbk = kbks;
                                zz.amount = Convert.ToDouble(tSumma.EditValue);
                                zz.amount1 = Convert.ToDouble(tSum1.EditValue);
                                zz.amount2 = Convert.ToDouble(tSum2.EditValue);
                                zz.amount_posl = Convert.ToDouble(tSumPosl.EditValue);
                                zz.user = SOLRILIAGlobal.oXpo.GetUserBySession(ses);
                                zz.date = DateTime.Now;
                                // A number entered in tNum is used only for a record that has no
                                // number yet, padded to four digits: 7 becomes "0007". If that
                                // number is already used by a purchase or another plan position of
                                // the same year, the next free number is taken instead. When the
                                // record already has a number, the entered value is ignored and
                                // number and ikz stay as they are.
                                if (tNum.Text != string.Empty)
                                {
                                    if(zz.number == null || zz.number == String.Empty)
                                    {
                                        if ((ses.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.number_zak==?", 
                                            org, zz.year.ToString(),
                                           (Convert.ToInt32(tNum.EditValue)).ToString().PadLeft(4, '0')), false) == null)
                                            && (ses.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("org==? and year==? and number==?",
                                            org, zz.year, (Convert.ToInt32(tNum.EditValue)).ToString().PadLeft(4, '0')), false) == null))
                                        {
                                            zz.number = ((Convert.ToInt32(tNum.EditValue)).ToString()).PadLeft(4, '0');
                                            // Resetting numInPz to "0000" makes the block below
                                            // assign a fresh value; numInPg gets "000" only when
                                            // it is empty.
                                            zz.numInPz = "0000";
                                            if (zz.numInPg == null || zz.numInPg == String.Empty)
                                                zz.numInPg = "000";
                                            zz.ikz = zz.year.ToString().Substring(2, 2) +
                                                org.IKO +
                                                zz.numInPz +
                                                zz.numInPg +
                                                "0000" +
                                                vid.Kod;
                                        }
                                        else
                                        {
                                            XPCollection<set_Zakupka> z = new XPCollection<set_Zakupka>(
                                                CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()));
                                            XPCollection<set_FinancesPZ> fpz = new XPCollection<set_FinancesPZ>(
                                                CriteriaOperator.Parse("org==? and year==?", org, zz.year));
                                            // Next free number is one above the highest purchase
                                            // number_zak or plan number of the year: a highest
                                            // value of 12 gives "0013".
                                            int num = 0;
                                            foreach (set_Zakupka iz in z)
                                            {
                                                if ((Convert.ToInt32(iz.code.number_zak)) > num) num = Convert.ToInt32(iz.code.number_zak);
                                            }
                                            foreach (set_FinancesPZ fz in fpz)
                                            {
                                                if (fz.number != null && fz.number != String.Empty
                                                   && Convert.ToInt32(fz.number) > num) num = Convert.ToInt32(fz.number);
                                            }
                                            zz.number = (num + 1).ToString().PadLeft(4, '0');
                                            zz.numInPz = "0000";
                                            if (zz.numInPg == null || zz.numInPg == String.Empty)
                                                zz.numInPg = "000";
                                            zz.ikz = zz.year.ToString().Substring(2, 2) +
                                                org.IKO +
                                                zz.numInPz +
                                                zz.numInPg +
                                                "0000" +
                                                vid.Kod;
                                        }
                                    }
                                }
                                else
                                {
                                    // With tNum empty, the number is recalculated on every save,
                                    // for an existing record as well, using the same
                                    // highest-plus-one rule.
                                    XPCollection<set_Zakupka> z = new XPCollection<set_Zakupka>(ses,
                                                CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()));
                                    XPCollection<set_FinancesPZ> fpz = new XPCollection<set_FinancesPZ>(ses,
                                                CriteriaOperator.Parse("org==? and year==?", org, zz.year));
                                    int num = 0;
                                    foreach (set_Zakupka iz in z)
                                    {
                                        if ((Convert.ToInt32(iz.code.number_zak)) > num) num = Convert.ToInt32(iz.code.number_zak);
                                    }
                                    foreach (set_FinancesPZ fz in fpz)
                                    {
                                        if (fz.number != null && fz.number != String.Empty
                                           && Convert.ToInt32(fz.number) > num) num = Convert.ToInt32(fz.number);
                                    }
                                    zz.number = (num + 1).ToString().PadLeft(4, '0');
                                    zz.numInPz = "0000";
                                    if (zz.numInPg == null || zz.numInPg == String.Empty)
                                        zz.numInPg = "000";
                                    // ikz is rebuilt with numInPz "0000"; the following block
                                    // replaces those four characters once numInPz gets its real
                                    // value.
                                    zz.ikz = zz.year.ToString().Substring(2, 2) +
                                        org.IKO +
                                        zz.numInPz +
                                        zz.numInPg +
                                        "0000" +
                                        vid.Kod;
                                }

                                // For plan positions duplicates are matched by type rather than by
                                // name; a missing kbk is matched as an empty kbk.
                                string s = "org==? and year==? and type==? and kbk==? and number==? and Oid!=?";
                                object[] d;
                                if (kbks == null)
                                {
                                    s = s.Replace("kbk==?", "IsNullOrEmpty(kbk)");
                                    d = new object[5] { org, zz.year, zz.type, zz.number, zz.Oid };
                                }
                                else d = new object[6] { org, zz.year, zz.type, kbks, zz.number, zz.Oid };

                                // A zero or empty numInPz receives the next value: one above the
                                // highest numberPZ of this year's set_PlanZak purchases and the
                                // highest numInPz of this year's plan positions, padded to four
                                // digits. Example: highest 4 gives "0005".
                                if (zz.numInPz == String.Empty || Convert.ToInt32(zz.numInPz) == 0)
                                {
                                    XPCollection<set_PlanZak> pz = new XPCollection<set_PlanZak>(ses,
                                                CriteriaOperator.Parse("org==? and pl_god_razm==? and fin_god==?", org, zz.year, zz.year), null);
                                    XPCollection<set_FinancesPZ> fpz = new XPCollection<set_FinancesPZ>(ses,
                                            CriteriaOperator.Parse("org==? and year==?", org, zz.year), null);
                                    int num = 0;
                                    int iNum;
                                    foreach (set_PlanZak iz in pz)
                                    {
                                        iNum = Convert.ToInt32(iz.zakupka.code.numberPZ);
                                        if (num < iNum) num = iNum;
                                    }
                                    foreach (set_FinancesPZ fz in fpz)
                                    {
                                        iNum = Convert.ToInt32(fz.numInPz);
                                        if (num < iNum) num = iNum;
                                    }
                                    zz.numInPz = (num + 1).ToString().PadLeft(4, '0');
                                    // From 2016 the ikz keeps its first 22 characters and
                                    // characters 26–35 and puts the new numInPz in positions
                                    // 22–25, so it must be at least 36 characters long here.
                                    if (zz.year > 2015)
                                    {
                                        string iKz1 = zz.ikz.Substring(0, 22);
                                        string iKz2 = zz.ikz.Substring(26, 10);
                                        zz.ikz = iKz1 + zz.numInPz + iKz2;
                                    }
                                }
                                // Same change-number rule as for set_FinancesPG, with set_PlanZak
                                // rows instead of set_PlanGrafikZak: after approval all rows get
                                // the maximum and this record the maximum plus one.
                                if (flagSaveFore)
                                {
                                    XPCollection<set_PlanZak> prr = new XPCollection<set_PlanZak>(ses,
                                     CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    XPCollection<set_FinancesPZ> prrz = new XPCollection<set_FinancesPZ>(ses,
                                     CriteriaOperator.Parse("org==? and year==? and Oid!=?", org, zz.year.ToString(), zz.Oid),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    int inum_izm = zz.num_izm;
                                    if (prr.Count != 0)
                                    {
                                        if (inum_izm < prr[0].num_izm) inum_izm = prr[0].num_izm;
                                    }
                                    if (prrz.Count != 0)
                                    {
                                        if (inum_izm < prrz[0].num_izm) inum_izm = prrz[0].num_izm;
                                    }
                                    foreach (set_PlanZak p_z in prr)
                                    {
                                        p_z.num_izm = inum_izm;
                                    }
                                    ses.Save(prr);
                                    foreach (set_FinancesPZ p_z in prrz)
                                    {
                                        p_z.num_izm = inum_izm;
                                    }
                                    ses.Save(prrz);
                                    zz.num_izm = inum_izm + 1;
                                }
                                else
                                {
                                    // Without approval only this record is raised to the current
                                    // maximum.
                                    XPCollection<set_PlanZak> prr = new XPCollection<set_PlanZak>(ses,
                                     CriteriaOperator.Parse("org==? and fin_god==?", org, zz.year.ToString()),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    XPCollection<set_FinancesPZ> prrz = new XPCollection<set_FinancesPZ>(ses,
                                     CriteriaOperator.Parse("org==? and year==? and Oid!=?", org, zz.year.ToString(), zz.Oid),
                                     new SortProperty("num_izm", DevExpress.Xpo.DB.SortingDirection.Descending));
                                    int inum_izm = zz.num_izm;
                                    if (prr.Count != 0)
                                    {
                                        if (inum_izm < prr[0].num_izm) inum_izm = prr[0].num_izm;
                                    }
                                    if (prrz.Count != 0)
                                    {
                                        if (inum_izm < prrz[0].num_izm) inum_izm = prrz[0].num_izm;
                                    }
                                    zz.num_izm = inum_izm;
                                }
                                // Manual ikz for plan positions, again only while the change
                                // number is 0. numInPz is taken from text positions 22–25,
                                // followed by "0000000" and positions 33–35, so the text needs at
                                // least 36 characters.
                                if (!tIkz.Properties.ReadOnly && zz.num_izm == 0)
                                {
                                    zz.numInPz = tIkz.Text.Trim().Substring(22, 4);
                                    zz.ikz = tIkz.Text.Trim().Substring(0, 22) +
                                                zz.numInPz +
                                                "0000000" +
                                                tIkz.Text.Trim().Substring(33, 3);
                                }

                                // The duplicate check runs after all fields are set. If a
                                // duplicate is found, the combination and status rows saved above
                                // remain, but zz itself is not saved.
                                set_FinancesPZ zz1 = ses.FindObject<set_FinancesPZ>(CriteriaOperator.Parse(s, d));

                                if (zz1 != null)
                                {
                                    XtraMessageBox.Show("Такая позиция уже существует.", "Сообщение", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // As in the other branch, saving updates _id and sets FlagOK.
                                zz.Save();
                                _id = zz.Oid;
                                _FlagOK = true;
                            }
                        }
                    }

                    // Early returns inside the block skip Disconnect, but the using block still
                    // disposes the session.
                    ses.Disconnect();
                }
                // The form closes only after a successful save; after a failed check it stays open
                // with the entered data.
                if (_FlagOK) Close();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes the identification code editable, but only for an existing record; for a new
        /// record the click does nothing. The edited text is used on save only while the record's
        /// change number is 0.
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
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
