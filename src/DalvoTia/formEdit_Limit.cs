/*
 * Creates or edits one set_Limit record, made of a financial year, a sum and a set_KodRas that
 * combines the GRBS, FKR, KCSR, KVR and KOSGU codes. Load either fills the editors from the record
 * whose key was passed to the constructor or prefills a new one, and locks the form when
 * set_CloseYear has a row for the organisation and year. Each code editor's button looks the typed
 * code up, offers to add it if missing, then opens a directory picker, while bKodRas copies all
 * codes from one chosen set_KodRas. btnSave_Click validates, finds or creates the matching
 * set_KodRas, writes the limit, then exposes the result through idZ and FlagOK. Every step works
 * in its own short-lived session from BVVGlobal.oXpo.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DalvoTia
{
    public partial class formEdit_Limit : XtraForm
    {
        /// <summary>
        /// Key of the set_Limit being edited, where -1 means a new record. btnSave_Click overwrites
        /// it with the Oid of the saved object, which idZ then returns.
        /// </summary>
        private int _id;
        /// <summary>
        /// Becomes true only after btnSave_Click has saved the record. It is the only condition
        /// under which btnSave_Click closes the form.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Only ever set to true, by Load when the record's year is closed. While it is true every
        /// code button handler does nothing and btnSave_Click refuses with a warning. It is public
        /// and the constructor resets it, so a caller that sets it after construction blocks the
        /// handlers and Save in the same way.
        /// </summary>
        public bool fl_readOnly;

        /// <summary>
        /// The default iId of -1 opens the form in creation mode. Load treats any other value as a
        /// set_Limit key.
        /// </summary>
        public formEdit_Limit(int iId = -1)
            : base()
        {
            InitializeComponent();

            _id = iId;
            // _god starts empty. A caller can assign it after construction and before the form
            // loads to preset the year of a new record, because Load reads it only in creation
            // mode.
            _god = string.Empty;
            _FlagOK = false;
            fl_readOnly = false;
        }

        /// <summary>
        /// The record key. After a successful save of a new record it is the new Oid rather than
        /// -1.
        /// </summary>
        public int idZ
        {
            get { return _id; }
        }

        /// <summary>
        /// True once btnSave_Click has written the record, and false after cancelling or after any
        /// failed check.
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        // Load
        private void formEdit_Limit_Load(object sender, EventArgs e)
        {

            // Places the form at a point the app helper computes from the offsets 200 and 150 and
            // the form's own size.
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);

            try
            {
                string sText = string.Empty;
                // All reads for the initial fill share one session, which is disconnected before
                // disposal. The masks are applied afterwards, outside it.
                using (Session uow = BVVGlobal.oXpo.Get_Session())
                {
                    if (_id != -1)
                    {
                        // If no record has this key, nothing is filled, and the caption becomes a
                        // single space because sText stays empty.
                        set_Limit Limit = uow.GetObjectByKey<set_Limit>(_id);
                        if (Limit != null)
                        {
                            // проверка закрыт ли год или нет
                            XPCollection<set_CloseYear> list = new XPCollection<set_CloseYear>(uow, CriteriaOperator.Parse("org==? and year==?", BVVGlobal.oXpo.GetOrgBySession(uow), Limit.Year.ToString()));
                            // Any matching row for the organisation and the record's year locks
                            // the form. The flag stops the button handlers and Save, and ReadOnly
                            // on every editor stops typing into them.
                            if (list.Count > 0)
                            {
                                fl_readOnly = true;
                                tSumma.Properties.ReadOnly = true;
                                btnEditGRBS.Properties.ReadOnly = true;
                                btnEditFKR.Properties.ReadOnly = true;
                                btnEditKCSR.Properties.ReadOnly = true;
                                btnEditKOSGU.Properties.ReadOnly = true;
                                btnEditKVR.Properties.ReadOnly = true;
                                btnEditPVR.Properties.ReadOnly = true;
                                tYear.Properties.ReadOnly = true;
                            }
                            // The six code editors take their values from the parts of the linked
                            // set_KodRas, and the year and sum are shown as text.
                            sText = "Редактирование Плана по расходам";
                            tYear.Text = Limit.Year.ToString();
                            tSumma.Text = Limit.Summ.ToString();
                            btnEditGRBS.EditValue = Limit.Kod.ved;
                            btnEditFKR.EditValue = Limit.Kod.rasd;
                            btnEditKCSR.EditValue = Limit.Kod.csr;
                            btnEditKVR.EditValue = Limit.Kod.vid;
                            btnEditKOSGU.EditValue = Limit.Kod.kosgu;
                            btnEditPVR.EditValue = Limit.Kod.podvid;
                        }
                    }
                    else
                    {
                        sText = "Создание Плана по расходам";
                        set_Org org = BVVGlobal.oXpo.GetOrgBySession(uow);

                        // A new record defaults to the year after the work date, so a work date in
                        // 2015 gives 2016. A non-empty _god replaces that default.
                        tYear.Text = (BVVGlobal.oApp.WorkDate.Year + 1).ToString();
                        if (_god != string.Empty)
                        {
                            tYear.Text = _god;
                        }

                        // The sum starts at zero, which btnSave_Click rejects, so a new record
                        // cannot be saved until a sum is entered.
                        tSumma.EditValue = 0.00;
                    }

                    uow.Disconnect();
                    this.Text = " " + sText;
                }

                // The c2 numeric mask edits the sum as currency with two decimals.
                // UseMaskAsDisplayFormat shows the same format while the editor is not focused.
                tSumma.Properties.Mask.MaskType = MaskType.Numeric;
                tSumma.Properties.Mask.EditMask = "c2";
                tSumma.Properties.Mask.UseMaskAsDisplayFormat = true;

                // Four-digit numeric mask for the year. btnSave_Click separately checks that the
                // trimmed text has exactly four characters and parses.
                tYear.Properties.Mask.MaskType = MaskType.Numeric;
                tYear.Properties.Mask.EditMask = "####";
                tYear.Properties.Mask.UseMaskAsDisplayFormat = true;

                // GRBS, KVR, KOSGU and PVR get a three-digit numeric mask and FKR a four-digit
                // one. These match the lengths the handlers demand before adding a new code.
                btnEditGRBS.Properties.Mask.MaskType = MaskType.Numeric;
                btnEditGRBS.Properties.Mask.EditMask = "000";
                btnEditGRBS.Properties.Mask.UseMaskAsDisplayFormat = true;

                btnEditFKR.Properties.Mask.MaskType = MaskType.Numeric;
                btnEditFKR.Properties.Mask.EditMask = "0000";
                btnEditFKR.Properties.Mask.UseMaskAsDisplayFormat = true;

                // KCSR uses a regular-expression mask of 7 to 10 word characters, which covers
                // both lengths the KCSR handler accepts depending on the work year. Placeholders
                // are hidden because the length varies.
                btnEditKCSR.Properties.Mask.MaskType = MaskType.RegEx;
                btnEditKCSR.Properties.Mask.EditMask = "\\w{7,10}";
                btnEditKCSR.Properties.Mask.ShowPlaceHolders = false;

                btnEditKVR.Properties.Mask.MaskType = MaskType.Numeric;
                btnEditKVR.Properties.Mask.EditMask = "000";
                btnEditKVR.Properties.Mask.UseMaskAsDisplayFormat = true;

                btnEditKOSGU.Properties.Mask.MaskType = MaskType.Numeric;
                btnEditKOSGU.Properties.Mask.EditMask = "000";
                btnEditKOSGU.Properties.Mask.UseMaskAsDisplayFormat = true;

                btnEditPVR.Properties.Mask.MaskType = MaskType.Numeric;
                btnEditPVR.Properties.Mask.EditMask = "000";
                btnEditPVR.Properties.Mask.UseMaskAsDisplayFormat = true;

            }
            catch (Exception ex)
            {
                // Any failure during loading is logged with its stack trace and shown to the user.
                // The form then stays open with whatever had been filled so far.
                BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                        $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки ГРБС
        public void btnEditGRBS_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Flow for this button: strip spaces from the editor value and look up the GRBS entry
            // active on the work date. If it is missing, offer to add it. Then always open the
            // directory picker on the found or added id. Later buttons repeat this pattern with
            // their own rules.
            if (!fl_readOnly)
            {
                // iID stays -1 when the editor is empty, or when the code was neither found nor
                // added. The picker then opens without a preselected entry.
                int iID = -1;

                try
                {
                    if (btnEditGRBS.EditValue != null)
                    {
                        // Spaces are removed from the value's text, so "1 23" is looked up as
                        // "123".
                        string sKod = btnEditGRBS.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            using (Session uow = BVVGlobal.oXpo.Get_Session())
                            {
                                // An entry is active when begin_date is on or before the work date
                                // or is empty, and end_date is on or after it. Only begin_date may
                                // be empty for a match.
                                set_GRBS Spr = uow.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (Spr == null)
                                {
                                    // The add prompt defaults to No, so pressing Enter does not
                                    // create a directory entry.
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                        DialogResult.Yes)
                                    {
                                        // The new object is created before the check below, but
                                        // Save is only reached when the code passes. On failure
                                        // the method returns before the picker opens.
                                        set_GRBS sprSpr = new set_GRBS(uow);
                                        sprSpr.g_id = System.Guid.NewGuid().ToString();
                                        int iKod;
                                        // Exactly three characters that parse as an integer are
                                        // required: "045" passes, while "45" and "4a5" are
                                        // rejected.
                                        if (sKod.Length != 3 || int.TryParse(sKod, out iKod) == false)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditGRBS.Focus();
                                            return;
                                        }
                                        sprSpr.Kod = sKod;
                                        // A span from MinValue to MaxValue makes the new entry
                                        // match the active-date lookup for any work date.
                                        sprSpr.begin_date = DateTime.MinValue;
                                        sprSpr.end_date = DateTime.MaxValue;
                                        sprSpr.ImageIndex = 3;
                                        sprSpr.fl_imp = false;
                                        sprSpr.Save();
                                        iID = sprSpr.Oid;
                                        btnEditGRBS.EditValue = sprSpr;
                                    }
                                }
                                else
                                {
                                    btnEditGRBS.EditValue = Spr;
                                    iID = Spr.Oid;
                                }
                                uow.Disconnect();
                            }
                        }
                    }

                    // The picker runs in every case, even right after adding. A result of -1 is
                    // treated as no choice and keeps what the lookup set. Otherwise the entry is
                    // reloaded in a fresh session with alwaysReload set and placed in the editor.
                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_GRBS_U, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_GRBS Spr = uow.GetObjectByKey<set_GRBS>(iIDSpr, true);
                            if (Spr != null) btnEditGRBS.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки FKR
        public void btnEditFKR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same flow as the GRBS button against set_FKR. The add rule requires exactly four
            // digits, so "0102" is accepted and "102" is rejected.
            if (!fl_readOnly)
            {
                int iID = -1;

                try
                {
                    if (btnEditFKR.EditValue != null)
                    {
                        string sKod = btnEditFKR.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            using (Session uow = BVVGlobal.oXpo.Get_Session())
                            {
                                set_FKR Spr = uow.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (Spr == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                        DialogResult.Yes)
                                    {
                                        set_FKR sprSpr = new set_FKR(uow);
                                        sprSpr.g_id = System.Guid.NewGuid().ToString();
                                        int iKod;
                                        if (sKod.Length != 4 || int.TryParse(sKod, out iKod) == false)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 4 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditFKR.Focus();
                                            return;
                                        }
                                        sprSpr.Kod = sKod;
                                        sprSpr.begin_date = DateTime.MinValue;
                                        sprSpr.end_date = DateTime.MaxValue;
                                        sprSpr.ImageIndex = 3;
                                        sprSpr.fl_imp = false;
                                        sprSpr.Save();
                                        iID = sprSpr.Oid;
                                        btnEditFKR.EditValue = sprSpr;
                                    }
                                }
                                else
                                {
                                    btnEditFKR.EditValue = Spr;
                                    iID = Spr.Oid;
                                }
                                uow.Disconnect();
                            }
                        }
                    }

                    // The picker is opened with the set_FKR_U variant and preselects iID when the
                    // lookup or add produced one.
                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_FKR_U, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_FKR Spr = uow.GetObjectByKey<set_FKR>(iIDSpr, true);
                            if (Spr != null) btnEditFKR.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки KCSR
        public void btnEditKCSR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same flow against set_KCSR, except that the length rule depends on the work year and
            // the code is not parsed as a number, so letters are allowed. The checks run before
            // the new object is created.
            if (!fl_readOnly)
            {
                int iID = -1;

                try
                {
                    if (btnEditKCSR.EditValue != null)
                    {
                        string sKod = btnEditKCSR.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            using (Session uow = BVVGlobal.oXpo.Get_Session())
                            {
                                set_KCSR Spr = uow.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (Spr == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                        DialogResult.Yes)
                                    {
                                        // With a work year before 2016 the code must have exactly
                                        // 7 characters; from 2016 on it must have exactly 10. A
                                        // 7-character code typed in 2016 is therefore refused.
                                        if (BVVGlobal.oApp.WorkDate.Year < 2016 && sKod.Length != 7)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 7 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKCSR.Focus();
                                            // Selecting the text after focusing lets the user
                                            // retype the whole code at once.
                                            btnEditKCSR.SelectAll();
                                            return;
                                        }

                                        if (BVVGlobal.oApp.WorkDate.Year >= 2016 && sKod.Length != 10)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 10 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKCSR.Focus();
                                            btnEditKCSR.SelectAll();
                                            return;
                                        }

                                        set_KCSR sprSpr = new set_KCSR(uow);
                                        sprSpr.g_id = System.Guid.NewGuid().ToString();
                                        sprSpr.Kod = sKod;
                                        sprSpr.begin_date = DateTime.MinValue;
                                        sprSpr.end_date = DateTime.MaxValue;
                                        sprSpr.ImageIndex = 3;
                                        sprSpr.fl_imp = false;
                                        sprSpr.Save();
                                        iID = sprSpr.Oid;
                                        btnEditKCSR.EditValue = sprSpr;
                                    }
                                }
                                else
                                {
                                    btnEditKCSR.EditValue = Spr;
                                    iID = Spr.Oid;
                                }
                                uow.Disconnect();
                            }
                        }
                    }

                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_KCSR_U, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_KCSR Spr = uow.GetObjectByKey<set_KCSR>(iIDSpr, true);
                            if (Spr != null) btnEditKCSR.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки KVR
        public void btnEditKVR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Unlike the other buttons, KVR validates three digits before any lookup. On failure
            // it shows the message but does not return, so the picker still opens with no
            // preselection.
            if (!fl_readOnly)
            {
                int iID = -1;

                try
                {
                    if (btnEditKVR.EditValue != null)
                    {
                        string sKod = btnEditKVR.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            int iKod;
                            if (sKod.Length != 3 || int.TryParse(sKod, out iKod) == false)
                            {
                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                btnEditKVR.Focus();
                                btnEditKVR.SelectAll();
                            }
                            else
                            {
                                using (Session uow = BVVGlobal.oXpo.Get_Session())
                                {
                                    // Passing false to FindObject excludes objects marked as
                                    // deleted. The btnSave_Click lookup for KVR does the same.
                                    set_KVR Spr = uow.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate), false);
                                    if (Spr == null)
                                    {
                                        if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                            DialogResult.Yes)
                                        {
                                            // A missing KVR is added through a
                                            // formEdit_SprEnumeration dialog in the set_KVR_FU
                                            // variant instead of being created here. Its Id is
                                            // used only when the dialog reports FlagOK.
                                            formEdit_SprEnumeration frmEdit = new formEdit_SprEnumeration(-1);
                                            frmEdit.Set_SprVariant((int)BVVConstant.Index_SprEdit.set_KVR_FU);
                                            frmEdit.ShowDialog();
                                            // The editor is not set at this point. Only the picker
                                            // result below puts the new KVR into the editor.
                                            if (frmEdit.FlagOK) iID = frmEdit.Id;
                                        }
                                    }
                                    else
                                    {
                                        btnEditKVR.EditValue = Spr;
                                        iID = Spr.Oid;
                                    }
                                    uow.Disconnect();
                                }
                            }
                        }
                    }

                    // The picker opens with the same set_KVR_FU variant that the add dialog used.
                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_KVR_FU, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_KVR Spr = uow.GetObjectByKey<set_KVR>(iIDSpr, true);
                            if (Spr != null) btnEditKVR.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки KOSGU
        public void btnEditKOSGU_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same flow against set_KOSGU, and adding requires exactly three digits, as for GRBS.
            if (!fl_readOnly)
            {
                int iID = -1;

                try
                {
                    if (btnEditKOSGU.EditValue != null)
                    {
                        string sKod = btnEditKOSGU.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            using (Session uow = BVVGlobal.oXpo.Get_Session())
                            {
                                set_KOSGU Spr = uow.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (Spr == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                        DialogResult.Yes)
                                    {
                                        set_KOSGU sprSpr = new set_KOSGU(uow);
                                        sprSpr.g_id = System.Guid.NewGuid().ToString();
                                        int iKod;
                                        if (sKod.Length != 3 || int.TryParse(sKod, out iKod) == false)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditKOSGU.Focus();
                                            return;
                                        }
                                        sprSpr.Kod = sKod;
                                        sprSpr.begin_date = DateTime.MinValue;
                                        sprSpr.end_date = DateTime.MaxValue;
                                        sprSpr.ImageIndex = 3;
                                        sprSpr.fl_imp = false;
                                        sprSpr.Save();
                                        iID = sprSpr.Oid;
                                        btnEditKOSGU.EditValue = sprSpr;
                                    }
                                }
                                else
                                {
                                    btnEditKOSGU.EditValue = Spr;
                                    iID = Spr.Oid;
                                }
                                uow.Disconnect();
                            }
                        }
                    }

                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_KOSGU_U, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_KOSGU Spr = uow.GetObjectByKey<set_KOSGU>(iIDSpr, true);
                            if (Spr != null) btnEditKOSGU.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // обработчик нажатия кнопки Обзорной кнопки PVR
        private void btnEditPVR_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The PVR editor and its label are hidden in the designer. This handler follows the
            // GRBS flow against set_PVR.
            if (!fl_readOnly)
            {
                int iID = -1;

                try
                {
                    if (btnEditPVR.EditValue != null)
                    {
                        string sKod = btnEditPVR.EditValue.ToString().Replace(" ", "");
                        if (sKod != "")
                        {
                            using (Session uow = BVVGlobal.oXpo.Get_Session())
                            {
                                set_PVR Spr = uow.FindObject<set_PVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", sKod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (Spr == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                        DialogResult.Yes)
                                    {
                                        set_PVR sprSpr = new set_PVR(uow);
                                        sprSpr.g_id = System.Guid.NewGuid().ToString();
                                        int iKod;
                                        // Only an integer parse is checked here, not the length,
                                        // so "7" is accepted and stored as "7".
                                        if (int.TryParse(sKod, out iKod) == false)
                                        {
                                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnEditPVR.Focus();
                                            return;
                                        }
                                        sprSpr.Kod = sKod;
                                        sprSpr.begin_date = DateTime.MinValue;
                                        sprSpr.end_date = DateTime.MaxValue;
                                        sprSpr.ImageIndex = 3;
                                        sprSpr.fl_imp = false;
                                        sprSpr.Save();
                                        iID = sprSpr.Oid;
                                        btnEditPVR.EditValue = sprSpr;
                                    }
                                }
                                else
                                {
                                    btnEditPVR.EditValue = Spr;
                                    iID = Spr.Oid;
                                }
                                uow.Disconnect();
                            }
                        }
                    }

                    int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_PVR_U, iID, null, null, null, "");
                    if (iIDSpr != -1)
                    {
                        using (Session uow = BVVGlobal.oXpo.Get_Session())
                        {
                            set_PVR Spr = uow.GetObjectByKey<set_PVR>(iIDSpr, true);
                            if (Spr != null) btnEditPVR.EditValue = Spr;
                            uow.Disconnect();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                            $"                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        // кнопка Выбор кода расходов из справочника
        private void bKodRas_Click(object sender, EventArgs e)
        {
            // Opens the set_KodRas picker with no preselection. A chosen record copies its six
            // parts into the editors as entity values, overwriting anything typed.
            try
            {
                int iIDSpr = BVVGlobal.oFuncXpo.RunAnySpr((int)BVVConstant.Index_SprEdit.set_KodRas_U, -1, null, null, null, "");
                if (iIDSpr != -1)
                {
                    using (Session uow = BVVGlobal.oXpo.Get_Session())
                    {
                        // The record is read without forcing a reload. Its parts are assigned
                        // before the session is disconnected.
                        set_KodRas KodRas = uow.GetObjectByKey<set_KodRas>(iIDSpr);
                        if (KodRas != null)
                        {
                            btnEditGRBS.EditValue = KodRas.ved;
                            btnEditFKR.EditValue = KodRas.rasd;
                            btnEditKCSR.EditValue = KodRas.csr;
                            btnEditKVR.EditValue = KodRas.vid;
                            btnEditKOSGU.EditValue = KodRas.kosgu;
                            btnEditPVR.EditValue = KodRas.podvid;
                        }
                        uow.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                        $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        // кнопка Сохранить
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in this order: read-only guard, sum, year format, closed year,
            // required codes, and the VR–KOSGU pair. Then one session resolves the codes, finds or
            // creates set_KodRas and writes the limit. Each failed check focuses the editor and
            // returns without saving.
            try
            {
                if (fl_readOnly)
                {
                    XtraMessageBox.Show("Редактирование запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // контроли на ввод данных
                // сумма
                if (Convert.ToDouble(tSumma.EditValue) == 0.00)
                {
                    XtraMessageBox.Show("Введите сумму", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tSumma.Focus();
                    tSumma.SelectAll();
                    return;
                }

                int iCheck;
                // The trimmed year must have exactly four characters and parse: "2016" passes,
                // while "16" and "20l6" are rejected.
                if (tYear.Text.Trim().Length != 4 || int.TryParse(tYear.Text.Trim(), out iCheck) == false)
                {
                    XtraMessageBox.Show("Неверно введен год!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tYear.Focus();
                    tYear.SelectAll();
                    return;
                }

                using (Session uow = BVVGlobal.oXpo.Get_Session())
                {
                    // проверка закрыт ли год или нет
                    set_CloseYear closeyear = null;
                    // The year checked is the one typed now, not the record's original year. A
                    // record therefore cannot be created in, or moved into, a closed year. Passing
                    // false excludes deleted rows.
                    closeyear = uow.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?", BVVGlobal.oXpo.GetOrgBySession(uow), tYear.Text.Trim()), false);
                    if (closeyear != null)
                    {
                        XtraMessageBox.Show("Данный год уже закрыт!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tYear.Focus();
                        tYear.SelectAll();
                        return;
                    }
                    uow.Disconnect();
                }

                // коды GRBS
                if (btnEditGRBS.EditValue == null)
                {
                    // These checks only require a value in the editor. btnSave_Click later
                    // resolves each code's text against the directory.
                    XtraMessageBox.Show("Выберите код ГРБС.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnEditGRBS.Focus();
                    return;
                }

                // коды FKR
                if (btnEditFKR.EditValue == null)
                {
                    XtraMessageBox.Show("Выберите код ФКР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnEditFKR.Focus();
                    return;
                }

                // коды KCSR
                if (btnEditKCSR.EditValue == null)
                {
                    XtraMessageBox.Show("Выберите код КЦСР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnEditKCSR.Focus();
                    return;
                }

                // коды KVR
                if (btnEditKVR.EditValue == null)
                {
                    XtraMessageBox.Show("Выберите код КВР.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnEditKVR.Focus();
                    return;
                }

                // код KOSGU
                if (Convert.ToInt32(tYear.Text) <= 2015)
                {
                    // KOSGU is mandatory only when the typed year is 2015 or earlier. For 2016 it
                    // may be left empty.
                    if (btnEditKOSGU.EditValue == null)
                    {
                        XtraMessageBox.Show("Выберите код КОСГУ.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnEditKOSGU.Focus();
                        return;
                    }
                }

                if (btnEditKVR.EditValue != null && btnEditKOSGU.EditValue != null)
                {
                    set_VRKOS vrkos = null;
                    using (Session uow2 = BVVGlobal.oXpo.Get_Session())
                    {
                        // The pair is matched on the trimmed editor texts within the work-date
                        // window, and here an empty begin_date or end_date both count as open.
                        vrkos = uow2.FindObject<set_VRKOS>(CriteriaOperator.Parse("vr==? and kosgu==? and (begin_date<=? or IsNullOrEmpty(begin_date))" +
                                                                                  "and (end_date>=? or IsNullOrEmpty(end_date))", btnEditKVR.Text.Trim(), btnEditKOSGU.Text.Trim(), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate), false);
                    }
                    if (vrkos == null)
                    {
                        // A missing pair only warns. Answering No cancels the save, and Yes
                        // continues.
                        if (XtraMessageBox.Show("Данной связки ВР-КОСГУ нет в Таблице соттветствия ВР-КОСГУ. Продолжить сохранение?", " Информация", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) ==
                            DialogResult.No)
                            return;
                    }
                }

                // The directory lookups, the set_KodRas and the limit all belong to this one
                // session, so the references saved on the limit point at objects of the same
                // session.
                using (Session uow = BVVGlobal.oXpo.Get_Session())
                {
                    set_Org org = BVVGlobal.oXpo.GetOrgBySession(uow);
                    set_Limit Limit = null;
                    if (_id == -1)
                    {
                        // Only a new record is stamped with the work date, the organisation, the
                        // creating user and the creation time.
                        Limit = new set_Limit(uow);
                        Limit.g_id = System.Guid.NewGuid().ToString();
                        Limit.Date = BVVGlobal.oApp.WorkDate;
                        Limit.Org = org;
                        Limit.User_create = BVVGlobal.oXpo.GetUserBySession(uow);
                        Limit.Date_create = DateTime.Now;
                    }
                    else
                    {
                        // alwaysReload fetches current data. If the record no longer exists, Limit
                        // is null, nothing is saved, FlagOK stays false and the form stays open.
                        Limit = uow.GetObjectByKey<set_Limit>(_id, true);
                    }

                    if (Limit != null)
                    {
                        // The year is set before the code lookups. An early return below leaves
                        // this change unsaved.
                        Limit.Year = Convert.ToInt32(tYear.Text.Trim());

                        // Each code is resolved again from the editor text with spaces removed. A
                        // code typed without using its button must therefore exist and be active
                        // on the work date.
                        set_GRBS _ved = uow.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", btnEditGRBS.Text.Replace(" ", ""), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                        if (_ved == null)
                        {
                            XtraMessageBox.Show("Данного кода ГРБС нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnEditGRBS.Focus();
                            return;
                        }

                        set_FKR _rasd = uow.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", btnEditFKR.Text.Replace(" ", ""), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                        if (_rasd == null)
                        {
                            XtraMessageBox.Show("Данного кода Раздела нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnEditFKR.Focus();
                            return;
                        }

                        set_KCSR _csr = uow.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", btnEditKCSR.Text.Replace(" ", ""), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                        if (_csr == null)
                        {
                            XtraMessageBox.Show("Данного кода Целевой статьи нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnEditKCSR.Focus();
                            return;
                        }

                        set_KVR _vid = uow.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", btnEditKVR.Text.Replace(" ", ""), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate), false);
                        if (_vid == null)
                        {
                            XtraMessageBox.Show("Данного кода Вида расходов нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnEditKVR.Focus();
                            return;
                        }

                        set_KOSGU _kosgu = null;
                        // KOSGU is looked up only for years up to 2015. For later years _kosgu
                        // stays null even when text was entered, so the stored set_KodRas then has
                        // no KOSGU.
                        if (Convert.ToInt32(tYear.Text) <= 2015)
                        {
                            if (btnEditKOSGU.Text.Replace(" ", "") != "")
                            {
                                _kosgu = uow.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and end_date>=?", btnEditKOSGU.Text.Replace(" ", ""), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate));
                                if (_kosgu == null)
                                {
                                    XtraMessageBox.Show("Данного кода КОСГУ нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    btnEditKOSGU.Focus();
                                    return;
                                }
                            }
                        }
                        set_PVR _podvid = null;
                        set_KodRas kodr = null;
                        // Which codes are required here depends on the entered year, the same
                        // year that decides the KOSGU lookup above.
                        if (_ved != null && _rasd != null && _csr != null && _vid != null && ((Convert.ToInt32(tYear.Text) <= 2015 && _kosgu != null) || Convert.ToInt32(tYear.Text) > 2015))
                        {
                            // Matches an existing set_KodRas on the codes of its parts, active on
                            // the work date, with an empty begin_date or end_date counting as
                            // open.
                            string sKriteria = $"ved.Kod==? and rasd.Kod==? and csr.Kod==? and vid.Kod==? and kosgu.Kod==? and (begin_date<=? or IsNullOrEmpty(begin_date)) and (end_date>=? or IsNullOREmpty(end_date))";
                            // This initial array is replaced in both branches below, so only the
                            // branch arrays reach the parser.
                            object[] param = { _ved.Kod, _rasd.Kod, _csr.Kod, _vid.Kod, btnEditKOSGU.Text.Trim(), BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate };
                            if (_kosgu == null)
                            {
                                // With no KOSGU, the equality is replaced by a check that the
                                // KOSGU is empty. That removes one placeholder, matching the
                                // shorter array below.
                                sKriteria = sKriteria.Replace("kosgu.Kod==?", "IsNullOrEmpty(kosgu)");
                            }

                            if (_kosgu == null)
                            {
                                // Six values for six placeholders. For year 2016 these are ved,
                                // rasd, csr and vid codes followed by the work date twice.
                                param = new object[] { _ved.Kod, _rasd.Kod, _csr.Kod, _vid.Kod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate };
                            }
                            else
                            {
                                param = new object[] { _ved.Kod, _rasd.Kod, _csr.Kod, _vid.Kod, _kosgu.Kod, BVVGlobal.oApp.WorkDate, BVVGlobal.oApp.WorkDate };
                            }
                            CriteriaOperator filter = CriteriaOperator.Parse(sKriteria, param);
                            // The lookup does not filter on podvid, so an existing set_KodRas is
                            // reused whatever its podvid. Passing false excludes deleted rows.
                            kodr = uow.FindObject<set_KodRas>(filter, false);
                            if (kodr == null)
                            {
                                // A new set_KodRas gets an open-ended validity span. Its podvid is
                                // null because _podvid is never assigned in this method.
                                kodr = new set_KodRas(uow);
                                kodr.g_id = System.Guid.NewGuid().ToString();
                                kodr.ved = _ved;
                                kodr.rasd = _rasd;
                                kodr.csr = _csr;
                                kodr.vid = _vid;
                                kodr.kosgu = _kosgu;
                                kodr.ImageIndex = 0;
                                kodr.fl_imp = false;
                                kodr.podvid = _podvid;
                                kodr.begin_date = DateTime.MinValue;
                                kodr.end_date = DateTime.MaxValue;
                                kodr.Save();
                            }
                        }
                        // kodr is still null when the condition above was false. The limit is then
                        // saved with no code.
                        Limit.Kod = kodr;

                        // The sum is read with the same conversion used by the zero check above.
                        Limit.Summ = Convert.ToDouble(tSumma.EditValue);

                        Limit.User_update = BVVGlobal.oXpo.GetUserBySession(uow);
                        Limit.Date_update = DateTime.Now;
                        Limit.Save();
                        // After Save the Oid replaces -1 for a new record, so idZ reports the new
                        // key to the caller.
                        _id = Limit.Oid;
                        _FlagOK = true;
                    }
                    uow.Disconnect();
                }
                // The form closes only after a successful write. In every other path it stays open
                // for correction.
                if (_FlagOK) this.Close();
            }
            catch (Exception ex)
            {
                // Errors from any step are logged with their stack trace and shown. FlagOK keeps
                // its previous value.
                BVVGlobal._logger.Debug($"{ex.Message}\r\n" +
                                        $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        // код ГОД
        public string _god;
    }
}
