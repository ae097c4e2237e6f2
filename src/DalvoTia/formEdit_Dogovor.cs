/*
 * Edits one contract record (set_Dogovor) through XPO sessions. On load the form either shows the
 * stored contract or fills defaults for a new one. It then applies any counterparty or purchase
 * preset with Set_Kontragent or Set_Zakupka, and fills the category, type and source pickers. Save
 * checks the required fields and writes every editor into an object of a new session; objects held
 * by editors are read again by Oid through Pick. It also keeps the purchase's back-reference to
 * its contract in step. On success FlagOK turns true and IdDogovor returns the saved key, so the
 * caller reads both after the dialog closes.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formEdit_Dogovor : XtraForm
    {
        /// <summary>
        /// Признак - редактирование запрещено
        /// </summary>
        public bool fl_readOnly;

        /// <summary>
        /// _idDog is -1 for a new contract until a save replaces it with the stored Oid; -1 in
        /// _idKontr or _idZak means no preset.
        /// </summary>
        int _idDog, _idKontr, _idZak;
        /// <summary>
        /// Becomes true only when a save finishes without an exception.
        /// </summary>
        bool _FlagOK;

        /// <summary>
        /// Конструктор формы редактирования Контракта: -1 - новый Контракт
        /// </summary>
        public formEdit_Dogovor(int idDog)
        {
            InitializeComponent();
            _idDog = idDog;
            // Presets start empty; they are read once, in Load, so the setters must be called
            // before the form is shown.
            _idKontr = -1;
            _idZak = -1;
            _FlagOK = false;
        }

        #region Конструктор, public классы
        /// <summary>
        /// Признак - все ОК
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        /// <summary>
        /// Код Договора
        /// </summary>
        public int IdDogovor
        {
            get { return _idDog; }
        }

        /// <summary>
        /// Контрагент, с которым открывается форма (до показа формы)
        /// </summary>
        public void Set_Kontragent(int idKontr)
        {
            _idKontr = idKontr;
        }

        /// <summary>
        /// Закупка, с которой открывается форма (до показа формы)
        /// </summary>
        public void Set_Zakupka(int idZak)
        {
            _idZak = idZak;
        }
        #endregion

        private void formEdit_Dogovor_Load(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                    // A key of -1 and a key with no record both take the create branch; _idDog
                    // keeps its value, and save looks the key up again and creates a record when
                    // it is still missing.
                    set_Dogovor oDog = _idDog != -1 ? session.GetObjectByKey<set_Dogovor>(_idDog) : null;
                    if (oDog != null)
                    {
                        this.Text = " Редактирование Контракта";
                        bEditOrg.EditValue = oDog.Org;
                        tName.EditValue = oDog.Name;
                        tNumber.EditValue = oDog.Number;
                        tNumReestr.EditValue = oDog.NumReestr;
                        // MinValue is an unset date and leaves the editor empty.
                        if (oDog.Date != DateTime.MinValue) dDate.EditValue = oDog.Date;
                        if (oDog.DateDeistviaBegin != DateTime.MinValue) dBegin.EditValue = oDog.DateDeistviaBegin;
                        if (oDog.DateDeistviaEnd != DateTime.MinValue) dEnd.EditValue = oDog.DateDeistviaEnd;
                        tSumDog.EditValue = oDog.SumDog;
                        tAvans.EditValue = oDog.Avans;
                        tSumPl.EditValue = oDog.sum_pl;
                        tSumF.EditValue = oDog.sum_f;
                        bKontragent.EditValue = oDog.Kontragent;
                        bZakupka.EditValue = oDog.Zakupka;
                        tKbk.EditValue = oDog.kbk;
                        tIKZ.EditValue = oDog.ikz;
                        tItogPG.EditValue = oDog.itogpg;
                        memoComment.EditValue = oDog.Comment;
                        // Execution documents of the contract, read-only here.
                        gridControl1.DataSource = new XPView(session, typeof(set_DogovorIsp),
                            "Oid;code_name;number;date;summa;kolich;comment", new BinaryOperator("dogovor", oDog));
                    }
                    else
                    {
                        // A new contract gets the current organisation, the application's work
                        // date as contract date and zero amounts.
                        this.Text = " Создание Контракта";
                        bEditOrg.EditValue = org;
                        dDate.EditValue = SOLRILIAGlobal.oApp.WorkDate;
                        tSumDog.EditValue = 0d;
                        tAvans.EditValue = 0d;
                        tSumPl.EditValue = 0d;
                        tSumF.EditValue = 0d;
                    }
                    // The presets are applied after both branches, so they also replace the stored
                    // counterparty or purchase of an existing contract.
                    if (_idKontr != -1) bKontragent.EditValue = session.GetObjectByKey<set_Kontragent>(_idKontr);
                    if (_idZak != -1) bZakupka.EditValue = session.GetObjectByKey<set_Zakupka>(_idZak);

                    // Shared by the category and type pickers: records of the current organisation
                    // plus records with no organisation.
                    CriteriaOperator own = CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", org);
                    // For a new contract the default is this organisation's category flagged
                    // fl_def; when there is none FindObject gives null and the empty item stays
                    // selected.
                    set_CategoryDogovor cat = oDog != null ? oDog.CategoryDogovor : session.FindObject<set_CategoryDogovor>(CriteriaOperator.Parse("Org==? and fl_def", org));
                    Fill(cCategory, new XPCollection<set_CategoryDogovor>(session, own), cat);
                    Fill(cType, new XPCollection<set_TypeDogovor>(session, own), oDog != null ? oDog.TypeDogovor : null);
                    // The source list is not filtered by organisation.
                    Fill(cIstObesp, new XPCollection<set_IstObesp>(session), oDog != null ? oDog.ist_obesp : null);

                    session.Disconnect();
                }
                // Hides the key column of the grid; the null check keeps a grid without that
                // column from throwing.
                if (gridView1.Columns["Oid"] != null) gridView1.Columns["Oid"].Visible = false;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills a book picker: an empty first item, then the book's records; the record with the
        /// Oid of cur is selected.
        /// </summary>
        static void Fill<T>(ComboBoxEdit c, XPCollection<T> items, XPObject cur) where T : XPObject
        {
            // The empty first item stands for "none": Pick turns it into null because "" is not a
            // T. Example: records A (Oid 5) and B (Oid 7) with cur of Oid 7 give items "", A, B
            // and SelectedIndex 2; with cur null or not in the list the index stays 0.
            c.Properties.Items.Clear();
            c.Properties.Items.Add("");
            c.SelectedIndex = 0;
            foreach (T o in items)
            {
                c.Properties.Items.Add(o);
                // Compared by Oid, not by reference, so cur only has to carry the same key.
                if (cur != null && o.Oid == cur.Oid) c.SelectedIndex = c.Properties.Items.Count - 1;
            }
        }

        /// <summary>
        /// The object held by an editor, read again by Oid in the session that saves.
        /// </summary>
        static T Pick<T>(Session session, object value) where T : XPObject
        {
            // Editors hold objects from sessions already disposed, so the reference is rebound to
            // the saving session; null or any value that is not a T yields null and clears the
            // reference.
            return value is T o ? session.GetObjectByKey<T>(o.Oid) : null;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            if (fl_readOnly)
            {
                XtraMessageBox.Show("Редактирование Договора запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The editor's own checks: organisation, name, number, date and counterparty are required.
            string err = null;
            // The checks run in order and only the first failing message is shown.
            if (bEditOrg.EditValue == null) err = "Выберите организацию!";
            else if (tName.Text.Trim() == "") err = "Задайте Наименование Контракта!";
            else if (tNumber.Text.Trim() == "") err = "Задайте Номер Контракта!";
            else if (!(dDate.EditValue is DateTime)) err = "Задайте Дату Контракта!";
            else if (bKontragent.EditValue == null) err = "Выберите Контрагента!";
            if (err != null)
            {
                XtraMessageBox.Show(err, " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    set_User user = SOLRILIAGlobal.oXpo.GetUserBySession(session);
                    // The second argument makes XPO read the row from the database instead of its
                    // cache.
                    set_Dogovor dog = _idDog != -1 ? session.GetObjectByKey<set_Dogovor>(_idDog, true) : null;
                    if (dog == null)
                        dog = new set_Dogovor(session) { g_id = Guid.NewGuid().ToString(), Date_create = DateTime.Now, User_create = user, kbk = "", itogpg = "" };
                    dog.User_update = user;
                    dog.Date_update = DateTime.Now;
                    dog.Org = Pick<set_Org>(session, bEditOrg.EditValue);
                    dog.CategoryDogovor = Pick<set_CategoryDogovor>(session, cCategory.SelectedItem);
                    dog.TypeDogovor = Pick<set_TypeDogovor>(session, cType.SelectedItem);
                    dog.ist_obesp = Pick<set_IstObesp>(session, cIstObesp.SelectedItem);
                    dog.Name = tName.Text.Trim();
                    dog.Number = tNumber.Text.Trim();
                    dog.NumReestr = tNumReestr.Text.Trim();
                    dog.Date = (DateTime)dDate.EditValue;
                    // The list's year tree groups contracts by this year.
                    dog.year = dog.Date.Year;
                    // An empty period date is stored as DateTime.MinValue, which Load reads back
                    // as unset.
                    dog.DateDeistviaBegin = dBegin.EditValue is DateTime ? (DateTime)dBegin.EditValue : DateTime.MinValue;
                    dog.DateDeistviaEnd = dEnd.EditValue is DateTime ? (DateTime)dEnd.EditValue : DateTime.MinValue;
                    dog.SumDog = tSumDog.EditValue != null ? Convert.ToDouble(tSumDog.EditValue) : 0;
                    dog.Avans = tAvans.EditValue != null ? Convert.ToDouble(tAvans.EditValue) : 0;
                    dog.Kontragent = Pick<set_Kontragent>(session, bKontragent.EditValue);
                    dog.kbk = tKbk.Text.Trim();
                    dog.ikz = tIKZ.Text.Trim();
                    dog.itogpg = tItogPG.Text.Trim();
                    dog.Comment = memoComment.Text.Trim();

                    // The purchase points back at its contract (fl_dog), as the purchase list and
                    // the contract delete expect; a purchase the contract leaves is released.
                    set_Zakupka zak = Pick<set_Zakupka>(session, bZakupka.EditValue);
                    // The old purchase is released only when it is cleared or replaced. Example:
                    // the contract points at purchase 10 and the user picks 12; purchase 10 gets
                    // Dogovor null and fl_dog false, then 12 gets this contract and fl_dog true.
                    if (dog.Zakupka != null && (zak == null || dog.Zakupka.Oid != zak.Oid))
                    {
                        dog.Zakupka.Dogovor = null;
                        dog.Zakupka.fl_dog = false;
                        dog.Zakupka.Save();
                    }
                    dog.Zakupka = zak;
                    // The contract is saved first so it has its Oid when the purchase is made to
                    // point at it.
                    dog.Save();
                    if (zak != null)
                    {
                        zak.Dogovor = dog;
                        zak.fl_dog = true;
                        zak.Save();
                    }

                    // The new contract's key replaces -1 and is what IdDogovor returns.
                    _idDog = dog.Oid;
                    _FlagOK = true;
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

            // The form closes only after a successful save; after a failed check or an exception
            // the entries stay for correction.
            if (_FlagOK)
                Close();
        }

        private void bEditOrg_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Each button passes its own book number to Choose, which hands it unchanged to
            // RunAnySpr.
            Choose<set_Org>(bEditOrg, 0);
        }

        private void bKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Choose<set_Kontragent>(bKontragent, 4);
        }

        private void bZakupka_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Choose<set_Zakupka>(bZakupka, 24);
        }

        /// <summary>
        /// Picks a record of reference book iSpr for the editor; -1 from the book means no choice.
        /// </summary>
        void Choose<T>(ButtonEdit edit, int iSpr) where T : XPObject
        {
            try
            {
                // In read-only mode no picker can change its editor.
                if (fl_readOnly) return;
                // The editor's current object is offered as the starting record, or -1 when the
                // editor is empty or holds another type.
                int id = SOLRILIAGlobal.oFuncXpo.RunAnySpr(iSpr, edit.EditValue is T cur ? cur.Oid : -1);
                if (id != -1)
                {
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                    {
                        // The loaded object stays in the editor after the session is disposed;
                        // save reads it again through Pick.
                        T o = session.GetObjectByKey<T>(id, true);
                        if (o != null) edit.EditValue = o;
                        session.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
