/*
 * Creates, edits, copies or builds a next-year version of a set_Zakupka record together with its
 * set_idZak code record, its list of set_ObjZakupka objects and its list of set_KodRas codes held
 * as set_KbkPayments. Load reads the record, or the defaults, through a short-lived XPO session
 * and decides which editors are enabled or read-only. Object membership is staged before saving,
 * either through the fl_zak flag saved at once on each object or, in copy mode, through the objs
 * list, while the chosen codes are staged in kbks. btnSave_Click checks the input and then writes
 * everything in one transaction, numbering the item and building its ikz string from the org, the
 * OKPD2 code and the expense-type code. Lookup editors open a reference list through RunAnySpr or
 * RunAnySprTree and reload the picked row in a new session before showing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formEdit_Zakupka : XtraForm
    {
        /// <summary>
        /// Oid of the set_Zakupka shown, or -1 when the dialog creates one. btnSave_Click also sets
        /// it to -1 for copies, and after a commit it sets it to the saved Oid that idZ returns.
        /// </summary>
        private int _id;
        /// <summary>
        /// Copy mode: Load fills objs from the source item, adding and removing objects edits that
        /// list instead of fl_zak flags, and saving always writes a new record.
        /// </summary>
        private bool _fl_copy;
        /// <summary>
        /// Becomes true only after CommitTransaction succeeds; btnSave_Click closes the form when
        /// it is set, and callers read it through FlagOK.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Set by Load when a set_CloseYear row exists for the org and the item's year. Every
        /// editing handler checks it first and either warns or returns without doing anything.
        /// </summary>
        public bool fl_readOnly;
        /// <summary>
        /// Year preset for a new item. Load reads it, so a caller must assign it after construction
        /// and before the form loads; Load also overwrites it when building a version from
        /// _old_zak.
        /// </summary>
        public string _god;
        /// <summary>
        /// Oid of the earlier item that a new version is built from, 0 when there is none. A
        /// non-zero value fixes the year, blocks adding and removing objects, and makes Save copy
        /// that item's objects with shifted quantities.
        /// </summary>
        public int _old_zak;
        /// <summary>
        /// Oids of the chosen set_KodRas rows, kept as strings so refresh_grid2 can join them
        /// straight into an In criterion. Save compares this list with the item's payments and adds
        /// or deletes payments to match.
        /// </summary>
        private List<string> kbks;
        /// <summary>
        /// Oids, as strings, of the objects shown in copy mode. It stays null unless Load took the
        /// copy branch for an existing item, and copy-mode add, delete, refresh_grid and Save all
        /// read it.
        /// </summary>
        private List<string> objs;

        /// <summary>
        /// iId -1 means a new item. An existing Oid with fl_copy true opens that item as the source
        /// of a copy, which Save stores as a new record.
        /// </summary>
        public formEdit_Zakupka(int iId = -1, bool fl_copy = false)
        {
            // Only builds the controls; no database work happens until Load, so fields set by the
            // caller after construction, such as _god and _old_zak, are still read in time.
            InitializeComponent();
            _id = iId;
            _fl_copy = fl_copy;
            _god = string.Empty;
            _old_zak = 0;
            _FlagOK = false;
            // objs is not created here; only Load's copy branch creates it.
            kbks = new List<string>();
        }

        /// <summary>
        /// After a successful save this returns the committed Oid, also for copies and new
        /// versions, because btnSave_Click overwrites _id with zak.Oid.
        /// </summary>
        public int idZ
        {
            get { return _id; }
        }

        /// <summary>
        /// True only when the last save committed; a caller can use it to decide whether to refresh
        /// its own list.
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        /// <summary>
        /// Builds the popup menu, sets the input masks, then uses one session to clear stale
        /// pending objects and fill the editors from the existing item, from the item named by
        /// _old_zak, or from defaults. Any exception is logged and shown, and the form stays open
        /// with whatever was filled so far.
        /// </summary>
        private void formEdit_Zakupka_Load(object sender, EventArgs e)
        {
            // Places the form using the shared position helper with offsets 200 and 150 and the
            // form's own size.
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);

            int i = -1;
            //Объекты
            popupMenu1.ClearLinks();
            // The popup is rebuilt from the items of the ZakupkaObjects category on each load, so
            // all three bar buttons the designer put in that category appear in it in category
            // order.
            i = barManager1.Categories["ZakupkaObjects"].GetItemCount();
            if (i > 0)
            {
                bool fl;
                DevExpress.XtraBars.BarItem barItem;
                for (int j = 0; j < i; j++)
                {
                    fl = false;
                    barItem = barManager1.Categories["ZakupkaObjects"].GetItem(j);
                    // An item whose Tag is not null starts a new group in the popup; ItemLinks.Add
                    // takes this as its beginGroup argument.
                    if (barItem.Tag != null) fl = true;
                    popupMenu1.ItemLinks.Add(barItem, fl);
                }
            }

            try
            {
                string str = string.Empty;
                // A numeric mask of four digit places keeps the year to digits. Save still checks
                // the length, since the field can hold fewer than four digits.
                tGodZak.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tGodZak.Properties.Mask.EditMask = "####";
                tGodZak.Properties.Mask.UseMaskAsDisplayFormat = true;

                // The KVR editor takes a three-digit numeric code shown with leading zeros,
                // matching the three-digit check in btnEditKVR_ButtonClick.
                btnEditKVR.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                btnEditKVR.Properties.Mask.EditMask = "000";
                btnEditKVR.Properties.Mask.UseMaskAsDisplayFormat = true;

                // The session is disposed at the end of the using block; Disconnect is called
                // before that, after all reads and saves.
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    // Objects that are flagged but attached to no item come from earlier adds that
                    // were never saved. Unflagging each of them means refresh_grid_zak starts with
                    // no pending objects for this form.
                    XPCollection<set_ObjZakupka> o = new XPCollection<set_ObjZakupka>(s, CriteriaOperator.Parse("fl_zak==true and IsNullOrEmpty(Zakupka)"));
                    foreach (set_ObjZakupka obj in o)
                    {
                        obj.fl_zak = false;
                        obj.Save();
                    }

                    set_Zakupka 
                        zak
                        ;
                    // An Oid was given: either an item to edit or, when _fl_copy is set, the
                    // source of a copy.
                    if (_id != -1)
                    {
                        zak = s.GetObjectByKey<set_Zakupka>(_id);
                        if (zak != null)
                        {
                            // Objects unflagged by a removal that was never saved are flagged
                            // again, so the grid and the next Save agree.
                            foreach (set_ObjZakupka oz0 in zak.Objects)
                            {
                                if (!oz0.fl_zak) { oz0.fl_zak = true; oz0.Save(); }
                            }
                            // Any set_CloseYear row for the org and the item's year makes the
                            // whole form read-only; the editors below are locked and the handlers
                            // check fl_readOnly.
                            XPCollection<set_CloseYear> colCloseYear = new XPCollection<set_CloseYear>(s,
                                  CriteriaOperator.Parse("org==? and year==?", SOLRILIAGlobal.oXpo.GetOrgBySession(s), zak.fin_god));
                            if (colCloseYear.Count > 0)
                            {
                                //нельзя редактировать
                                fl_readOnly = true;

                                tGodZak.Properties.ReadOnly = true;
                                btnEditTypeZak.Properties.ReadOnly = true;
                                txtName.Properties.ReadOnly = true;
                                bOkved.Properties.ReadOnly = true;
                                txtNumZak.Properties.ReadOnly = true;
                                gridView2.OptionsBehavior.Editable = false;
                            }
                            str = "Редактирование Закупки";
                            // An item that is itself a version of another keeps its year fixed,
                            // because that year was derived from the earlier item.
                            _old_zak = zak.old_zak;
                            if (_old_zak != 0) tGodZak.Properties.ReadOnly = true;

                            // The designer leaves the OKPD and KVR editors disabled. They are
                            // enabled only when the item has no plan-graph item and either no plan
                            // or a plan whose num_izm is 0, or when copying, and even then only if
                            // no set_StatusDoc with fl_last, the given type and the given status
                            // exists for the org and year. New items never reach this, so their
                            // two editors stay disabled.
                            if (((zak.planZak == null || (zak.planZak != null && zak.planZak.num_izm==0)) && zak.planGrafikZak == null) || _fl_copy)
                            {
                                if (s.FindObject<set_StatusDoc>(CriteriaOperator.Parse("org==? and god==? and fl_last and type_doc==? and status==?",
                                    SOLRILIAGlobal.oXpo.GetOrgBySession(s), Convert.ToInt32(zak.fin_god), "План закупок", "Утверждён")) == null)
                                {
                                    btnEditKVR.Enabled = true;
                                    btnEditOkpd.Enabled = true;
                                }
                            }

                            if (_fl_copy)
                            {
                                // The copy starts with every object of the source item; Save later
                                // attaches unattached ones and duplicates those already attached.
                                objs = new List<string>();
                                foreach (set_ObjZakupka oz in zak.Objects)
                                {
                                    objs.Add(oz.Oid.ToString());
                                }
                            }

                            txtName.Text = zak.name;
                            tGodZak.Text = zak.fin_god;
                            btnEditTypeZak.EditValue = zak.type;

                            // Years after 2015 use the okved2 and okpd2 fields and earlier years
                            // use okved and okpd; the same split decides the OKPD label text and
                            // the lookups used when saving.
                            if (Convert.ToInt32(zak.fin_god) > 2015)
                            {
                                if (zak.code.okved2 != null) bOkved.EditValue = zak.code.okved2;                                
                            }
                            else
                            {
                                if (zak.code.okved != null) bOkved.EditValue = zak.code.okved;
                            }
                            // The stored four-digit number is shown as is; Save does not change it
                            // once the code record has a number.
                            txtNumZak.EditValue = zak.code.number_zak;
                            
                            if (Convert.ToInt32(zak.fin_god) > 2015)
                            {
                                labelControl7.Text = "ОКПД2:";
                                if (zak.code.okpd2 != null) btnEditOkpd.EditValue = zak.code.okpd2;
                            }
                            else
                            {
                                labelControl7.Text = "ОКПД:";
                                if (zak.code.okpd != null) btnEditOkpd.EditValue = zak.code.okpd;
                            }
                            btnEditKVR.EditValue = zak.code.vr;
                            // The list starts with the codes of the existing payments, so adds and
                            // deletes in the code grid are applied at save as a difference against
                            // the item's payments.
                            foreach (set_KbkPayments kbk in zak.KBKs)
                            {
                                kbks.Add(kbk.kbk.Oid.ToString());
                            }
                            // Lists objects whose Zakupka.Oid equals _id; in copy mode
                            // refresh_grid ignores both arguments and lists the Oids in objs
                            // instead.
                            refresh_grid(_id, "Zakupka.Oid");
                            refresh_grid2();
                        }
                    }
                    else
                    {
                        str = "Создание новой закупки";
                        // A plain new item: the year defaults to the work date's year plus one
                        // unless the caller set _god.
                        if (_old_zak == 0)
                        {
                            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                            tGodZak.Text = (SOLRILIAGlobal.oApp.WorkDate.Year + 1).ToString();
                            if (_god != string.Empty)
                            {
                                tGodZak.Text = _god;
                            }

                            // "0000", like an empty field, tells Save to assign the next free
                            // number automatically.
                            txtNumZak.Text = "0000";
                        }
                        else
                        {
                            // A new version of the item _old_zak points to; the number is left for
                            // Save to assign.
                            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                            txtNumZak.EditValue = 0;
                            set_Zakupka zak2 = s.GetObjectByKey<set_Zakupka>(_old_zak);
                            if (zak2 != null)
                            {
                                // The version's year is the earlier item's year plus one, for
                                // example 2016 from 2015, and it cannot be edited.
                                tGodZak.Text = (Convert.ToInt32(zak2.fin_god) + 1).ToString();
                                tGodZak.Properties.ReadOnly = true;
                                _god = (Convert.ToInt32(zak2.fin_god) + 1).ToString();
                                btnEditTypeZak.EditValue = zak2.type;
                                txtName.Text = zak2.name;
                                // Only one of the two assignments applies: years after 2015 take
                                // okved2 and earlier years take okved.
                                if (Convert.ToInt32(_god) > 2015) bOkved.EditValue = zak2.code.okved2;
                                if (Convert.ToInt32(_god) < 2016) bOkved.EditValue = zak2.code.okved;
                                
                                // The earlier item's codes are carried over as Oids; since _id is
                                // -1, Save creates new payments for them instead of moving the old
                                // ones.
                                foreach (set_KbkPayments kbk in zak2.KBKs)
                                {
                                    kbks.Add(kbk.kbk.Oid.ToString());
                                }
                                refresh_grid2();
                                // Shows the earlier item's objects; Save copies them into new
                                // objects and leaves the originals with the earlier item.
                                refresh_grid(_old_zak, "Zakupka.Oid");
                            }
                        }
                    }
                    s.Disconnect();
                    // The title gets a leading space before the mode text chosen above.
                    this.Text = " " + str;
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace go to the debug log before the message is shown to the
                // user.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds an object to the list. It is blocked in read-only mode and for new versions, whose
        /// object list comes from the earlier item.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int nId = -1;

            try
            {
                if (fl_readOnly) XtraMessageBox.Show("Редактирование закупки запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    if (_old_zak != 0) XtraMessageBox.Show("Добавление новых объектов запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        // Opens the reference list chosen by the first argument with no
                        // preselected row; -1 means nothing was picked.
                        int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(25, nId, null, null, null, "");
                        if (editRes != -1)
                        {
                            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                // The fl_zak flag is saved at once, outside any transaction, which
                                // makes the object pending until Save attaches it to the item. If
                                // the dialog is cancelled instead, the next Load clears the flag
                                // of every unattached object.
                                if (!_fl_copy)
                                {
                                    set_ObjZakupka zo = s.GetObjectByKey<set_ObjZakupka>(editRes, true);
                                    zo.fl_zak = true;
                                    zo.Save();

                                    refresh_grid_zak();
                                }
                                else
                                {
                                    // An Oid already in the copy list is not added twice.
                                    if (objs.IndexOf(editRes.ToString()) < 0)
                                        objs.Add(editRes.ToString());

                                    // In copy mode refresh_grid ignores its arguments and shows
                                    // the Oids in objs, so the new object appears.
                                    refresh_grid(editRes, "");
                                }

                                //ищем добавленный
                                gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", editRes);
                                // After the using block disposes the session, the grid keeps its
                                // DataTable; the row focused above was found by its Oid.
                                s.Disconnect();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the focused object from the list after confirmation; the list must keep at least
        /// one object.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (fl_readOnly) XtraMessageBox.Show("Редактирование закупки запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    if (_old_zak != 0) XtraMessageBox.Show("Исключение объектов запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        int nRowHandle = gridView2.FocusedRowHandle;

                        // Data rows have non-negative handles, so nothing happens when no row or a
                        // non-data row is focused.
                        if (nRowHandle >= 0)
                        {
                            int nId = (int)gridView2.GetRowCellValue(nRowHandle, "Oid");

                            // Refusing to remove the last row matches Save's rule that the object
                            // list cannot be empty.
                            if (gridView2.RowCount != 1)
                            {
                                // Button2 makes "No" the default answer.
                                if (XtraMessageBox.Show("Действительно исключить Объект из Закупки?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    bool flOk = false;

                                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                                    {
                                        // The object's flag is cleared and saved at once. The
                                        // object stays attached to the item in the database until
                                        // Save removes unflagged objects from the item's
                                        // collection.
                                        if (!_fl_copy)
                                        {
                                            set_ObjZakupka zo = s.GetObjectByKey<set_ObjZakupka>(nId, true);
                                            if (zo != null)
                                            {
                                                zo.fl_zak = false;
                                                zo.Save();
                                                flOk = true;
                                            }
                                        }
                                        else
                                        {
                                            objs.Remove(nId.ToString());
                                            flOk = true;
                                        }
                                        s.Disconnect();
                                    }

                                    // The grid row is removed only after the flag or list change
                                    // has been applied, so the grid and the staged state stay in
                                    // step.
                                    if (flOk)
                                    {
                                        gridView2.DeleteRow(gridView2.FocusedRowHandle);
                                    }
                                }
                            }
                            else XtraMessageBox.Show("Невозможно исключить единственный Объект!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks run in this order: read-only, year format, year change against plans, closed
        /// year, at least one object, at least one code. Only then is the transaction opened. Each
        /// failed check warns and returns with nothing written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (fl_readOnly)
            {
                XtraMessageBox.Show("Редактирование закупки запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int nFinYear;
            // The trimmed year must be exactly four characters and parse as a number; "201" fails
            // on length and "20a5" on parsing.
            if (tGodZak.Text.Trim().Length != 4 || !int.TryParse(tGodZak.Text.Trim(), out nFinYear))
            {
                XtraMessageBox.Show("Неверно введен год!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tGodZak.Focus();
                tGodZak.SelectAll();
                return;
            }

            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                // For an existing item that is not being copied, the year cannot change once the
                // item is flagged as having a plan or a plan-graph item.
                if (_id != -1 && !_fl_copy)
                {
                    set_Zakupka zak = null;
                    zak = s.GetObjectByKey<set_Zakupka>(_id);
                    if ((zak.fl_planGrafikZak || zak.fl_planZak) && nFinYear != Convert.ToInt32(zak.fin_god))
                    {
                        XtraMessageBox.Show("Финансовый год закупки невозможно изменить, т.к. на неё уже создан план закупки или план-график!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tGodZak.Focus();
                        tGodZak.SelectAll();
                        return;
                    }
                }

                set_CloseYear colCloseYear = null;
                // Any set_CloseYear row for the org and the entered year blocks saving, also for
                // new items and copies.
                colCloseYear = s.FindObject<set_CloseYear>(CriteriaOperator.Parse("org==? and year==?",
                    SOLRILIAGlobal.oXpo.GetOrgBySession(s), tGodZak.Text.Trim()));
                if (colCloseYear != null)
                {
                    XtraMessageBox.Show("Данный год уже закрыт!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tGodZak.Focus();
                    tGodZak.SelectAll();
                    return;
                }

                s.Disconnect();
            }

            // DataRowCount counts data rows only, so an object list with no rows stops the save.
            if (gridView2.DataRowCount == 0)
            {
                XtraMessageBox.Show("Не выбран Объект Закупки!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gridView2.Focus();
                return;
            }

            // At least one budget code must be in the code grid before anything is written.
            if (gridView3.RowCount == 0)
            {
                XtraMessageBox.Show("Выберите код БК.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                    // Every write from here to CommitTransaction belongs to this transaction; the
                    // failed lookups below roll it back before returning.
                    s.BeginTransaction();

                    set_Zakupka zak = null;
                    set_idZak idZak = null;

                    if (_fl_copy) _id = -1; //копирование в случае существующего объекта тоже создание новой записи

                    if (_id == -1)
                    {
                        // A new record gets a new GUID, the current time and the session's org,
                        // and a new code record is linked to it through code.
                        zak = new set_Zakupka(s)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            date = DateTime.Now,
                            org = org
                        };

                        idZak = new set_idZak(s)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            org = org,
                        };
                        zak.code = idZak;
                        zak.old_zak = _old_zak;
                    }
                    else
                    {
                        // Both records are read again through this session, so the edits below
                        // apply to objects that belong to it.
                        zak = s.GetObjectByKey<set_Zakupka>(_id, true);
                        idZak = s.GetObjectByKey<set_idZak>(zak.code.Oid, true);
                    }

                    if (zak != null)
                    {
                        //новая версия закупки
                        if (_id == -1 && _old_zak != 0)
                        {
                            // A new version: the earlier item's contract can move over, and its
                            // objects are copied with their yearly quantities shifted one year
                            // forward.
                            set_Zakupka old_zak0 = s.GetObjectByKey<set_Zakupka>(_old_zak);

                            if (old_zak0.Dogovor != null)
                            {
                                DateTime dt = old_zak0.Dogovor.DateDeistviaEnd;
                                // The move is offered only when the contract's end year is later
                                // than the earlier item's year; the default answer is No.
                                if (old_zak0.Dogovor.DateDeistviaEnd.Year > Convert.ToInt32(old_zak0.fin_god))
                                    if (XtraMessageBox.Show("Перенести текущий контракт на новую закупку? ", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        // The contract is loaded through this session and linked
                                        // in both directions, so the contract and the new item
                                        // point at each other.
                                        set_Dogovor dog = s.GetObjectByKey<set_Dogovor>(old_zak0.Dogovor.Oid);
                                        zak.Dogovor = dog;
                                        zak.fl_dog = true;
                                        dog.Zakupka = zak;
                                        dog.Save();
                                    }
                            }

                            set_ObjZakupka oz = null;
                            // Each copied object moves its quantities one year forward: old values
                            // col_tek 10, col_1god 20, col_2god 30 and col_posled 40 become 20,
                            // 30, 40 and 0. The used quantity isp_col_tek starts at 0.
                            foreach (set_ObjZakupka ozOld in old_zak0.Objects)
                            {
                                oz = new set_ObjZakupka(s)
                                {
                                    g_id = Guid.NewGuid().ToString(),
                                    date = System.DateTime.Now
                                };

                                oz.org = ozOld.org;
                                oz.col_1god = ozOld.col_2god;
                                oz.col_2god = ozOld.col_posled;
                                oz.col_posled = 0;
                                oz.col_tek = ozOld.col_1god;
                                oz.fl_zak = true;
                                oz.isp_col_tek = 0;
                                oz.obj = ozOld.obj;
                                oz.minTreb = ozOld.minTreb;
                                oz.okpd = ozOld.okpd;
                                oz.okpd2 = ozOld.okpd2;
                                oz.sumMax = ozOld.sumMax;
                                oz.quantityUndefined = ozOld.quantityUndefined;
                                oz.price = ozOld.price;
                                oz.quantity = ozOld.quantity;
                                oz.quantityCurrentYear = ozOld.quantityCurrentYear;
                                oz.Save();
                                zak.Objects.Add(oz);
                            }
                        }
                        else if (_old_zak == 0)
                        {
                            if (!_fl_copy)
                            {
                                int nOid;
                                set_ObjZakupka oz = null;
                                // Each grid row's object is attached to the item. While the code
                                // record has no product code yet, the first object that has one
                                // supplies its first five characters: an object code 12.34.56
                                // looks up 12.34.
                                for (int i = 0; i < gridView2.DataRowCount; i++)
                                {
                                    nOid = (int)gridView2.GetRowCellValue(i, "Oid");
                                    oz = s.GetObjectByKey<set_ObjZakupka>(nOid);
                                    zak.Objects.Add(oz);
                                    if (Convert.ToInt32(tGodZak.Text.Trim()) >= 2016)
                                    {
                                        if (idZak.okpd2 == null && oz.okpd2 != null)
                                            idZak.okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", oz.okpd2.Kod.Substring(0, 5)));
                                    }
                                    else
                                    {
                                        if (idZak.okpd == null && oz.okpd != null)
                                            idZak.okpd = s.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", oz.okpd.Kod.Substring(0, 5)));
                                    }
                                }
                                // Objects that are unflagged but still attached to an item are the
                                // ones removed in btnDelete_Click. Each of them is taken out of
                                // this item's collection.
                                XPCollection<set_ObjZakupka> colOBjZ = new XPCollection<set_ObjZakupka>(s,
                                    CriteriaOperator.Parse("!fl_zak and !IsNullOrEmpty(Zakupka)"));
                                foreach (set_ObjZakupka ozz in colOBjZ)
                                {
                                    if (!ozz.fl_zak) zak.Objects.Remove(ozz);
                                }
                            }
                            else
                            {
                                // Copy mode works from the Oids in objs rather than from the grid
                                // rows.
                                foreach (string sStr in objs)
                                {
                                    set_ObjZakupka oz = s.GetObjectByKey<set_ObjZakupka>(Convert.ToInt32(sStr));
                                    if (oz != null)
                                    {
                                        // An object attached to no item is moved to the copy. An
                                        // object already attached is left with its item, and a new
                                        // object with the same fields is added to the copy
                                        // instead.
                                        if (oz.Zakupka == null)
                                        {
                                            oz.fl_zak = true;
                                            oz.Zakupka = zak;
                                            zak.Objects.Add(oz);
                                            oz.Save();
                                        }
                                        else
                                        {
                                            // The duplicate keeps okpd2 but leaves okpd empty, and
                                            // copies the quantities without shifting them.
                                            set_ObjZakupka oz0 = new set_ObjZakupka(s)
                                            {
                                                g_id = Guid.NewGuid().ToString(),
                                                date = System.DateTime.Now,
                                                fl_zak = true,
                                                Zakupka = zak
                                            };
                                            oz0.obj = oz.obj;
                                            oz0.minTreb = oz.minTreb;
                                            oz0.okpd2 = oz.okpd2;
                                            oz0.okpd = null;
                                            oz0.org = oz.org;
                                            oz0.price = oz.price;
                                            oz0.quantity = oz.quantity;
                                            oz0.quantityCurrentYear = oz.quantityCurrentYear;
                                            oz0.quantityUndefined = oz.quantityUndefined;
                                            oz0.sumMax = oz.sumMax;
                                            oz0.col_tek = oz.col_tek;
                                            oz0.col_1god = oz.col_1god;
                                            oz0.col_2god = oz.col_2god;
                                            oz0.col_posled = oz.col_posled;
                                            zak.Objects.Add(oz0);
                                            oz0.Save();
                                        }
                                    }
                                }
                            }
                        }

                        // The year is stored as trimmed text; the checks above have already
                        // limited it to four digits.
                        zak.fin_god = tGodZak.Text.Trim();
                        zak.name = txtName.Text;
                        if (btnEditTypeZak.EditValue != null)
                        {
                            // The editor holds a set_TypeZakupka loaded by another, already
                            // disposed session, so it is loaded again by Oid through this session
                            // before it is assigned.
                            set_TypeZakupka tzak = s.GetObjectByKey<set_TypeZakupka>(((set_TypeZakupka)btnEditTypeZak.EditValue).Oid);
                            if (tzak != null) zak.type = tzak;
                        }

                        // Spaces are removed before the code is tested or looked up, so a field
                        // holding only spaces leaves the product code unchanged.
                        if (btnEditOkpd.Text.Replace(" ", "") != "")
                        {
                            if (Convert.ToInt32(tGodZak.Text) < 2016)
                            {
                                // Before 2016 the whole code must match a set_Okpd row exactly; a
                                // match is assigned to the code record.
                                set_Okpd okpd = s.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", btnEditOkpd.Text.Replace(" ", "")), false);
                                if (okpd != null)
                                {
                                    idZak.okpd = okpd;
                                    // A set_SearchSpr row for this org, code and list name is
                                    // created only when none exists yet, so each code is recorded
                                    // once per org.
                                    if (s.FindObject<set_SearchSpr>(CriteriaOperator.Parse("Org==? and name==? and nameSpr==?", org, okpd.Kod, "set_Okpd", false)) == null)
                                    {
                                        set_SearchSpr ss = new set_SearchSpr(s)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Org = org
                                        };
                                        ss.name = okpd.Kod;
                                        ss.nameSpr = "set_Okpd";
                                        ss.Save();
                                    }
                                }
                                else
                                {
                                    // When the lookup fails, the user is told and saving stops. By
                                    // then, objects and fields already changed in this session are
                                    // not saved, because the transaction is rolled back before this
                                    // return.
                                    if (s.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", btnEditOkpd.Text), false) == null)
                                    {
                                        XtraMessageBox.Show("Данного кода ОКПД нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        btnEditOkpd.Focus();
                                        s.RollbackTransaction();
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                // From 2016 the code is cut to five characters before the lookup,
                                // so 12.34.56 and 12.34 both look up 12.34. The result is assigned
                                // even when no row matches.
                                set_Okpd2 okpd2 = null;
                                string sStr0 = btnEditOkpd.Text.Replace(" ", "");
                                if (sStr0.Length > 5) sStr0 = sStr0.Substring(0, 5);
                                okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", sStr0), false);
                                idZak.okpd2 = okpd2;
                                if (s.FindObject<set_SearchSpr>(CriteriaOperator.Parse("Org==? and name==? and nameSpr==?", org, okpd2.Kod, "set_Okpd2", false)) == null)
                                {
                                    set_SearchSpr ss = new set_SearchSpr(s)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        Org = org
                                    };
                                    ss.name = okpd2.Kod;
                                    ss.nameSpr = "set_Okpd2";
                                    ss.Save();
                                }
                            }
                        }

                        // Unlike the product code, the OKVED lookups use the field text as typed,
                        // without removing spaces.
                        if (bOkved.Text.Replace(" ", "") != "")
                        {
                            if (Convert.ToInt32(tGodZak.Text) < 2016)
                            {
                                // Before 2016 the code is looked up in set_Okved; a match is
                                // stored and recorded in set_SearchSpr once per org.
                                set_Okved okpo = s.FindObject<set_Okved>(CriteriaOperator.Parse("Kod==?", bOkved.Text), false);
                                if (okpo != null)
                                {
                                    idZak.okved = okpo;
                                    if (s.FindObject<set_SearchSpr>(CriteriaOperator.Parse("Org==? and name==? and nameSpr==?", org, okpo.Kod, "set_Okved", false)) == null)
                                    {
                                        set_SearchSpr ss = new set_SearchSpr(s)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Org = org
                                        };
                                        ss.name = okpo.Kod;
                                        ss.nameSpr = "set_Okved";
                                        ss.Save();
                                    }
                                }
                                else
                                {
                                    if (s.FindObject<set_Okved>(CriteriaOperator.Parse("Kod==?", bOkved.Text), false) == null)
                                    {
                                        XtraMessageBox.Show("Данного кода ОКВЭД нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        bOkved.Focus();
                                        s.RollbackTransaction();
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // From 2016 the code is looked up in set_Okved2; when no row
                                // matches, the user is warned and the transaction is rolled back.
                                set_Okved2 okpo2 = s.FindObject<set_Okved2>(CriteriaOperator.Parse("Kod==?", bOkved.Text), false);
                                if (okpo2 != null)
                                {
                                    idZak.okved2 = okpo2;
                                    if (s.FindObject<set_SearchSpr>(CriteriaOperator.Parse("Org==? and name==? and nameSpr==?", org, okpo2.Kod, "set_Okved2", false)) == null)
                                    {
                                        set_SearchSpr ss = new set_SearchSpr(s)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Org = org
                                        };
                                        ss.name = okpo2.Kod;
                                        ss.nameSpr = "set_Okved2";
                                        ss.Save();
                                    }
                                }
                                else
                                {
                                    if (s.FindObject<set_Okved2>(CriteriaOperator.Parse("Kod==?", bOkved.Text), false) == null)
                                    {
                                        XtraMessageBox.Show("Данного кода ОКВЭД2 нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        bOkved.Focus();
                                        s.RollbackTransaction();
                                        return;
                                    }
                                }
                            }
                        }

                        // With an empty OKVED field the product code is derived from the item's
                        // objects. Each object's code is compared with the five-character prefix
                        // of the object before it; codes 12.34.11 then 12.34.22 agree, and
                        // 12.34.11 then 56.78.01 set fl.
                        if (bOkved.Text.Replace(" ", "") == "")
                        {
                            bool fl = false;
                            string str = "";
                            if (Convert.ToInt32(tGodZak.Text) < 2016)
                            {
                                
                                foreach (set_ObjZakupka oz in zak.Objects)
                                {
                                    if (oz.okpd != null)
                                    {
                                        if (str != "" && oz.okpd.Kod.IndexOf(str) != 0) fl = true;
                                        str = oz.okpd.Kod;
                                        if (str.Length > 5) str = str.Substring(0, 5);
                                    }
                                }
                                set_Okpd okpd = null;
                                // The derived code is looked up only while the code record has no
                                // okpd; the prefix used is that of the last object with a code.
                                if (str != "" && idZak.okpd == null)
                                {
                                    okpd = s.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", str), false);
                                    if (okpd != null) idZak.okpd = okpd; else idZak.okpd = null;
                                }
                            }
                            else
                            {
                                str = "";
                                foreach (set_ObjZakupka oz in zak.Objects)
                                {
                                    if (oz.okpd2 != null)
                                    {
                                        if (str != "" && oz.okpd2.Kod.IndexOf(str) != 0) fl = true;
                                        str = oz.okpd2.Kod;
                                        if (str.Length > 5) str = str.Substring(0, 5);                                        
                                    }
                                }
                                set_Okpd2 okpd2 = null;
                                // From 2016 a prefix that matches no row falls back to the "0000"
                                // entry, as does the check after this block.
                                if (str != "" && idZak.okpd2 == null)
                                {
                                    okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", str), false);
                                    if (okpd2 != null) idZak.okpd2 = okpd2;
                                    else idZak.okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                                }
                            }
                            // fl is set when the objects' product codes disagree. The item's okpd2
                            // then falls back to the "0000" entry, as it does when none was found
                            // (always so in pre-2016 years, which derive only okpd).
                            if (fl || idZak.okpd2 == null) idZak.okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", "0000"), false);
                        }

                        // A number typed by the user, other than empty or "0000", is used only
                        // when the code record has no number yet; a number that is already stored
                        // is never replaced.
                        if (txtNumZak.Text != string.Empty && txtNumZak.Text != "0000")
                        {
                            if (idZak.number_zak == null || idZak.number_zak == string.Empty)
                            {
                                // The typed number, padded to four digits, must not already be
                                // used for this org and year by another item or by a
                                // set_FinancesPZ row.
                                if (s.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.number_zak==?",
                                    org, zak.fin_god, Convert.ToInt32(txtNumZak.EditValue).ToString().PadLeft(4, '0'))) == null &&
                                    s.FindObject<set_FinancesPZ>(CriteriaOperator.Parse("org==? and year==? and number==?",
                                    org, Convert.ToInt32(zak.fin_god), Convert.ToInt32(txtNumZak.EditValue).ToString().PadLeft(4, '0'))) == null)
                                {
                                    // A free number is taken as typed and padded: 12 becomes
                                    // "0012".
                                    idZak.number_zak = Convert.ToInt32(txtNumZak.EditValue).ToString().PadLeft(4, '0');
                                    idZak.numberPZ = "0000";
                                    idZak.numberPG = "000";

                                    // ikz is built from "00", the org's IKO, the zero plan number
                                    // "0000", the zero graph number "000", the product code
                                    // without dots and "000"; code 12.34 adds "1234".
                                    idZak.ikz = "00" + org.IKO + idZak.numberPZ + idZak.numberPG + idZak.okpd2.Kod.Replace(".", "") + "000";
                                }
                                else
                                {
                                    // A number already in use is replaced by the highest number of
                                    // this org and year, over items and set_FinancesPZ rows, plus
                                    // one: with 12 and 15 in use, the item gets "0016".
                                    XPCollection<set_Zakupka> colZak = new XPCollection<set_Zakupka>(s,
                                       CriteriaOperator.Parse("org==? and fin_god==?",
                                        org, zak.fin_god));
                                    XPCollection<set_FinancesPZ> colFinPZ = new XPCollection<set_FinancesPZ>(s,
                                        CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(zak.fin_god)));
                                    int nNum = 0;
                                    foreach (set_Zakupka z in colZak)
                                    {
                                        if (Convert.ToInt32(z.code.number_zak) > nNum) nNum = Convert.ToInt32(z.code.number_zak);
                                    }

                                    foreach (set_FinancesPZ fin in colFinPZ)
                                    {
                                        // set_FinancesPZ rows with no number are skipped, so they
                                        // do not affect the maximum.
                                        if (fin.number != null && fin.number != string.Empty && Convert.ToInt32(fin.number) > nNum) nNum = Convert.ToInt32(fin.number);
                                    }

                                    idZak.number_zak = (nNum + 1).ToString().PadLeft(4, '0');
                                    idZak.numberPZ = "0000";
                                    idZak.numberPG = "000";

                                    idZak.ikz = "00" + org.IKO + idZak.numberPZ + idZak.numberPG + idZak.okpd2.Kod.Replace(".", "") + "000";
                                }
                            }
                        }
                        else
                        {
                            // An empty or "0000" field numbers the item automatically, but only
                            // while the code record has no number; an existing number stays as it
                            // is.
                            if (idZak.number_zak == null || idZak.number_zak == string.Empty)
                            {
                                XPCollection<set_Zakupka> colZak = new XPCollection<set_Zakupka>(s,
                                   CriteriaOperator.Parse("org==? and fin_god==?",
                                    org, zak.fin_god));
                                XPCollection<set_FinancesPZ> colFinPZ = new XPCollection<set_FinancesPZ>(s,
                                    CriteriaOperator.Parse("org==? and year==?", org, Convert.ToInt32(zak.fin_god)));
                                int nNum = 0;
                                foreach (set_Zakupka z in colZak)
                                {
                                    if (Convert.ToInt32(z.code.number_zak) > nNum) nNum = Convert.ToInt32(z.code.number_zak);
                                }

                                foreach (set_FinancesPZ fin in colFinPZ)
                                {
                                    if (fin.number != null && fin.number != string.Empty && Convert.ToInt32(fin.number) > nNum) nNum = Convert.ToInt32(fin.number);
                                }

                                idZak.number_zak = (nNum + 1).ToString().PadLeft(4, '0');
                                idZak.numberPZ = "0000";
                                idZak.numberPG = "000";

                                idZak.ikz = "00" + org.IKO + idZak.numberPZ + idZak.numberPG + idZak.okpd2.Kod.Replace(".", "") + "000";
                            }
                        }

                        // A non-empty KVR field must match a set_KVR row exactly; if it does not,
                        // the user is warned and everything is rolled back.
                        if (btnEditKVR.Text.Replace(" ", "") != "")
                        {
                            set_KVR kvr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", btnEditKVR.Text.Replace(" ", "")), false);
                            if (kvr != null)
                            {
                                idZak.vr = kvr;
                                idZak.kbk += kvr.Kod;

                            }
                            else
                            {
                                XtraMessageBox.Show("Данного кода Вида расходов нет в справочнике! Выберите другой код.", "Сообщение ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                btnEditKVR.Focus();
                                s.RollbackTransaction();
                                return;
                            }
                        }

                        if (_id != -1)
                        {
                            // Payments whose code is no longer in kbks are deleted. nn1 steps back
                            // after a removal so it stays on the same index. With payments A, B, C
                            // and kbks holding A and C, A is kept, B is removed, and C, now at
                            // index 1, is checked and kept.
                            int nn = zak.KBKs.Count;
                            int nn1 = 0;
                            for (int i = 0; i < nn; i++)
                            {
                                if (kbks.IndexOf(zak.KBKs[nn1].kbk.Oid.ToString()) < 0)
                                {
                                    set_KbkPayments p = zak.KBKs[nn1];
                                    zak.KBKs.Remove(zak.KBKs[nn1]);
                                    nn1--;
                                    p.Delete();
                                    p.Save();
                                }
                                nn1++;
                            }


                            // A payment is created for each code in kbks that this item does not
                            // have yet, with every sum and fin field set to 0.
                            foreach (string kbk in kbks)
                            {
                                string istKbk = kbk;
                                set_KbkPayments pp = s.FindObject<set_KbkPayments>(CriteriaOperator.Parse("kbk.Oid==? and Zakupka==? and org==?", Convert.ToInt32(istKbk), zak, org));
                                if (pp == null)
                                {
                                    pp = new set_KbkPayments(s)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        org = org,
                                        sum = 0,
                                        sum1 = 0,
                                        sum2 = 0,
                                        sum_posl = 0,
                                        fin = 0,
                                        fin1 = 0,
                                        fin2 = 0,
                                        fin_posl = 0
                                    };
                                    pp.Zakupka = zak;
                                    pp.kbk = s.GetObjectByKey<set_KodRas>(Convert.ToInt32(istKbk));
                                    pp.Save();

                                    zak.KBKs.Add(pp);
                                }
                            }
                        }
                        else
                        {
                            // New items, copies and versions create one payment per code in kbks,
                            // with the four sum fields set to 0.
                            foreach (string kbk in kbks)
                            {
                                string istKbk = kbk;
                                set_KbkPayments pp = new set_KbkPayments(s)
                                {
                                    g_id = Guid.NewGuid().ToString(),
                                    org = org,
                                    sum = 0,
                                    sum1 = 0,
                                    sum2 = 0,
                                    sum_posl = 0
                                };
                                pp.Zakupka = zak;
                                pp.kbk = s.GetObjectByKey<set_KodRas>(Convert.ToInt32(istKbk));
                                pp.Save();
                                zak.KBKs.Add(pp);
                            }
                        }

                        // For new records, and for any record without an expense type, the type
                        // comes from the codes: if every payment's vid code is the same, that code
                        // is used, and otherwise the "000" entry. For new items this replaces any
                        // type taken from the KVR editor.
                        if (_id == -1 || idZak.vr == null)
                        {
                            string sWid = "";
                            bool fl1 = true;
                            foreach (set_KbkPayments kbkP in zak.KBKs)
                            {
                                if (sWid == "") sWid = kbkP.kbk.vid.Kod;
                                else
                                    if (sWid != kbkP.kbk.vid.Kod) {fl1 = false; break; }
                            }

                            if (fl1)
                            {
                                // The ikz keeps its first 33 characters and the shared vid code is
                                // appended.
                                idZak.ikz = idZak.ikz.Substring(0, 33) + sWid;
                                idZak.vr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", sWid), false);
                            }
                            else
                                idZak.vr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", "000"), false);
                        }
                        // The code summary is rebuilt from scratch: each payment gives its ved,
                        // rasd, csr and vid codes separated by spaces, and payments are joined
                        // with "; ".
                        idZak.kbk = "";
                        foreach (set_KbkPayments kbkP in zak.KBKs)
                        {
                            if (idZak.kbk != "") idZak.kbk += "; ";
                            idZak.kbk += kbkP.kbk.ved.Kod + ' ' + kbkP.kbk.rasd.Kod + ' ' + kbkP.kbk.csr.Kod + ' ' + kbkP.kbk.vid.Kod;
                        }

                        // The ikz keeps its first 29 characters and gets the current product code
                        // without dots and the expense-type code, so both reflect the values set
                        // above.
                        idZak.ikz = idZak.ikz.Substring(0, 29) + idZak.okpd2.Kod.Replace(".", "") + idZak.vr.Kod;

                        zak.code = idZak;

                        // Both records are saved before the commit; an exception anywhere in the
                        // try block leaves the transaction uncommitted and _FlagOK false.
                        zak.Save();
                        idZak.Save();
                        s.CommitTransaction();

                        // _id now points at the saved record, so idZ returns it even for copies
                        // and versions.
                        _id = zak.Oid;
                        _FlagOK = true;
                    }
                    s.Disconnect();
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

            // The form closes only after a successful commit; every other path leaves it open for
            // corrections.
            if (_FlagOK) this.Close();
        }

        #region Методы БД

        /// <summary>
        /// Opens the type list with the current type preselected; a picked type is reloaded through
        /// a new session and shown.
        /// </summary>
        public void btnEditTypeZak_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;
            int id = -1;

            if (btnEditTypeZak.EditValue != null) id = ((set_TypeZakupka)btnEditTypeZak.EditValue).Oid;
            try
            {
                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(26, id, null, null, null, "");
                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_TypeZakupka tz = s.GetObjectByKey<set_TypeZakupka>(editRes, true);
                        if (tz != null) btnEditTypeZak.EditValue = tz;
                        s.Disconnect();
                    }

                    // A condition is chosen within a type, so changing the type clears the chosen
                    // condition.
                    btnEditUsl.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the condition list filtered by the chosen type, whose Oid is passed as text in the
        /// last argument; a type must be chosen first.
        /// </summary>
        public void btnEditUsl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (fl_readOnly) return;

                int id = -1;

                if (btnEditTypeZak.EditValue != null) id = ((set_TypeZakupka)btnEditTypeZak.EditValue).Oid;
                else
                {
                    XtraMessageBox.Show("Выберите тип закупки!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnEditTypeZak.Focus();
                    return;
                }

                int id1 = -1;
                if (btnEditUsl.EditValue != null)
                {
                    // The current condition is preselected only when the editor holds a
                    // set_UslZakupka object.
                    if (btnEditUsl.EditValue.GetType() == typeof(set_UslZakupka)) id1 = ((set_UslZakupka)btnEditUsl.EditValue).Oid;
                    else id1 = -1;
                }


                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(27, id1, null, null, null, Convert.ToString(id));
                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_UslZakupka uz = s.GetObjectByKey<set_UslZakupka>(editRes, true);
                        if (uz != null) btnEditUsl.EditValue = uz;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The typed GRBS code is looked up and preselected. A missing code can be added after
        /// confirmation and a three-digit check, then the list opens, and a picked row replaces the
        /// editor value.
        /// </summary>
        public void btnEditGRBS_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditGRBS.EditValue != null)
                {
                    string str = btnEditGRBS.EditValue.ToString().Replace(" ", "");
                    if (str != "")
                    {
                        using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_GRBS grbs = s.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", str));

                            if (grbs == null)
                            {
                                if (XtraMessageBox.Show("Данного кода нет в справочнике!\nДобавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    // The new record is created in the session before the check,
                                    // but Save is reached only after the code is three digits.
                                    set_GRBS grbs2 = new set_GRBS(s) { g_id = Guid.NewGuid().ToString() };

                                    int i1;
                                    if (str.Length != 3 || !int.TryParse(str, out i1))
                                    {
                                        XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEditGRBS.Focus();
                                        return;
                                    }

                                    grbs2.Kod = str;
                                    // A new code gets the widest validity range, image index 3 and
                                    // fl_imp false.
                                    grbs2.begin_date = DateTime.MinValue;
                                    grbs2.end_date = DateTime.MaxValue;
                                    grbs2.ImageIndex = 3;
                                    grbs2.fl_imp = false;
                                    grbs2.Save();

                                    nId = grbs2.Oid;
                                    btnEditGRBS.EditValue = grbs2;
                                }
                            }
                            else
                            {
                                btnEditGRBS.EditValue = grbs;
                                nId = grbs.Oid;
                            }

                            s.Disconnect();
                        }
                    }
                }

                // The list opens with nId: the found or newly added code, or -1 when there is
                // neither.
                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(21, nId, null, null, null, "");

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_GRBS grbs = s.GetObjectByKey<set_GRBS>(editRes, true);
                        if (grbs != null) btnEditGRBS.EditValue = grbs;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like the GRBS lookup, for the set_FKR list, and a new code must have exactly four
        /// digits.
        /// </summary>
        public void btnEditFKR_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditFKR.EditValue != null)
                {
                    string str = btnEditFKR.EditValue.ToString().Replace(" ", "");
                    if (str != "")
                    {
                        using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_FKR fkr = s.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", str));

                            if (fkr == null)
                            {
                                if (XtraMessageBox.Show("Данного кода нет в справочнике!\nДобавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    set_FKR fkr2 = new set_FKR(s) { g_id = Guid.NewGuid().ToString() };
                                    int i1;
                                    if (str.Length != 4 || !int.TryParse(str, out i1))
                                    {
                                        XtraMessageBox.Show("Код должен состоять из 4 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEditFKR.Focus();
                                        return;
                                    }
                                    fkr2.Kod = str;
                                    fkr2.begin_date = DateTime.MinValue;
                                    fkr2.end_date = DateTime.MaxValue;
                                    fkr2.ImageIndex = 3;
                                    fkr2.fl_imp = false;
                                    fkr2.Save();

                                    nId = fkr2.Oid;
                                    btnEditFKR.EditValue = fkr2;
                                }
                            }
                            else
                            {
                                btnEditFKR.EditValue = fkr;
                                nId = fkr.Oid;
                            }

                            s.Disconnect();
                        }
                    }
                }

                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(20, nId, null, null, null, "");

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_FKR fkr = s.GetObjectByKey<set_FKR>(editRes, true);
                        if (fkr != null) btnEditFKR.EditValue = fkr;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like the GRBS lookup, for the set_KCSR list. A new code's required length depends
        /// on the work date's year, not on the item's year: seven characters before 2016 and ten
        /// from 2016.
        /// </summary>
        public void btnEditKCSR_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditKCSR.EditValue != null)
                {
                    string str = btnEditKCSR.EditValue.ToString().Replace(" ", "");
                    if (str != "")
                    {
                        using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_KCSR kcsr = s.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", str));

                            if (kcsr == null)
                            {
                                if (XtraMessageBox.Show("Данного кода нет в справочнике!\nДобавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    if (SOLRILIAGlobal.oApp.WorkDate.Year < 2016 && str.Length != 7)
                                    {
                                        XtraMessageBox.Show("Код должен состоять из 7 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEditKCSR.Focus();
                                        btnEditKCSR.SelectAll();
                                        return;
                                    }

                                    if (SOLRILIAGlobal.oApp.WorkDate.Year >= 2016 && str.Length != 10)
                                    {
                                        XtraMessageBox.Show("Код должен состоять из 10 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEditKCSR.Focus();
                                        btnEditKCSR.SelectAll();
                                        return;
                                    }

                                    // Unlike the other lookups, the new record is created only
                                    // after the length checks pass.
                                    set_KCSR kcsr2 = new set_KCSR(s) { g_id = Guid.NewGuid().ToString() };
                                    kcsr2.Kod = str;
                                    kcsr2.begin_date = DateTime.MinValue;
                                    kcsr2.end_date = DateTime.MaxValue;
                                    kcsr2.ImageIndex = 3;
                                    kcsr2.fl_imp = false;
                                    kcsr2.Save();

                                    nId = kcsr2.Oid;
                                    btnEditKCSR.EditValue = kcsr2;
                                }
                            }
                            else
                            {
                                btnEditKCSR.EditValue = kcsr;
                                nId = kcsr.Oid;
                            }

                            s.Disconnect();
                        }
                    }
                }

                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(22, nId, null, null, null, "");

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_KCSR kcsr = s.GetObjectByKey<set_KCSR>(editRes, true);
                        if (kcsr != null) btnEditKCSR.EditValue = kcsr;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A typed code must have three digits. An invalid code is reported but the list still
        /// opens, with nothing preselected.
        /// </summary>
        public void btnEditKVR_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditKVR.EditValue != null)
                {
                    string str = btnEditKVR.EditValue.ToString().Replace(" ", "");
                    if (str != "")
                    {
                        int i;
                        if (str.Length != 3 || !int.TryParse(str, out i))
                        {
                            XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            btnEditKVR.Focus();
                            btnEditKVR.SelectAll();
                        }
                        else
                        {
                            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_KVR kvr = s.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", str), false);

                                if (kvr == null)
                                {
                                    if (XtraMessageBox.Show("Данного кода нет в справочнике!" + Environment.NewLine + "Добавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        // A missing code is added through the enumeration editor
                                        // instead of being created here; its Id preselects the new
                                        // row when that editor reports success.
                                        formEdit_SprEnumeration form = new formEdit_SprEnumeration();
                                        form.Set_SprVariant(11);
                                        form.ShowDialog();
                                        if (form.FlagOK) nId = form.Id;
                                    }
                                }
                                else
                                {
                                    btnEditKVR.EditValue = kvr;
                                    nId = kvr.Oid;
                                }

                                s.Disconnect();
                            }
                        }
                    }
                }

                // A picked row is reloaded through a new session and shown in the KVR editor.
                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(11, nId, null, null, null, "");

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_KVR kvr = s.GetObjectByKey<set_KVR>(editRes, true);
                        if (kvr != null) btnEditKVR.EditValue = kvr;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like the GRBS lookup, for the set_KOSGU list, and a new code must have exactly
        /// three digits.
        /// </summary>
        public void btnEditKOSGU_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditKOSGU.EditValue != null)
                {
                    string str = btnEditKOSGU.EditValue.ToString().Replace(" ", "");
                    if (str != "")
                    {
                        using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_KOSGU kosgu = s.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", str));

                            if (kosgu == null)
                            {
                                if (XtraMessageBox.Show("Данного кода нет в справочнике!\nДобавить код в справочник?", "Сообщение ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    set_KOSGU kosgu2 = new set_KOSGU(s) { g_id = Guid.NewGuid().ToString() };

                                    int i1;
                                    if (str.Length != 3 || !int.TryParse(str, out i1))
                                    {
                                        XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        btnEditKOSGU.Focus();
                                        return;
                                    }
                                    kosgu2.Kod = str;
                                    kosgu2.begin_date = DateTime.MinValue;
                                    kosgu2.end_date = DateTime.MaxValue;
                                    kosgu2.ImageIndex = 3;
                                    kosgu2.fl_imp = false;
                                    kosgu2.Save();

                                    nId = kosgu2.Oid;
                                    btnEditKOSGU.EditValue = kosgu2;
                                }
                            }
                            else
                            {
                                btnEditKOSGU.EditValue = kosgu;
                                nId = kosgu.Oid;
                            }

                            s.Disconnect();
                        }
                    }
                }

                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr(23, nId, null, null, null, "");

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_KOSGU kosgu = s.GetObjectByKey<set_KOSGU>(editRes, true);
                        if (kosgu != null) btnEditKOSGU.EditValue = kosgu;
                        s.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Preselects the set_Okpd2 row whose code matches the field text without spaces, then
        /// opens the tree list.
        /// </summary>
        public void btnEditOkpd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (btnEditOkpd.EditValue != null)
                {
                    string str = btnEditOkpd.EditValue.ToString().Replace(" ", "");

                    if (str != "")
                    {
                        using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            set_Okpd2 okpd2 = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", str), false);
                            if (okpd2 != null)
                            {
                                btnEditOkpd.EditValue = okpd2;
                                nId = okpd2.Oid;
                            }

                            s.Disconnect();
                        }
                    }
                }

                // RunAnySprTree opens a tree-shaped list and returns the picked Oid, or -1 when
                // nothing was picked.
                int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySprTree(17, nId);

                if (editRes != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_Okpd2 obj2 = s.GetObjectByKey<set_Okpd2>(editRes, true);
                        string str2 = obj2.Kod;
                        // The editor gets the row that FindObject returns for the trimmed code of
                        // the picked row, not the picked object itself.
                        set_Okpd2 obj = s.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", str2.Trim()), false);
                        if (obj != null)
                        {
                            btnEditOkpd.EditValue = obj;
                        }
                        s.Disconnect();                        
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Picks the OKVED code for the item's year: before 2016 from the set_Okved tree and from
        /// 2016 from the set_Okved2 tree. With no year entered, it warns and returns without
        /// opening anything.
        /// </summary>
        public void bOkved_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;

            int nId = -1;

            try
            {
                if (tGodZak.Text != string.Empty)
                {
                    // Convert.ToInt32 parses the year text; a non-numeric value throws and is
                    // reported by the catch block.
                    if (Convert.ToInt32(tGodZak.Text) < 2016)
                    {
                        if (bOkved.EditValue != null)
                        {
                            string str = bOkved.EditValue.ToString().Replace(" ", "");
                            if (str != "")
                            {
                                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                                {
                                    set_Okved obj = s.FindObject<set_Okved>(CriteriaOperator.Parse("Kod==?", str), false);
                                    if(obj!=null)
                                    {
                                        bOkved.EditValue = obj;
                                        nId = obj.Oid;
                                    }

                                    s.Disconnect();
                                }

                            }
                        }

                        int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySprTree(13, nId);
                        if (editRes != -1)
                        {
                            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_Okved okved = s.GetObjectByKey<set_Okved>(editRes, true);
                                if (okved != null) bOkved.EditValue = okved;
                                s.Disconnect();
                            }
                        }
                    }
                    else
                    {
                        if (bOkved.EditValue != null)
                        {
                            string str = bOkved.EditValue.ToString().Replace(" ", "");
                            if (str != "")
                            {
                                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                                {
                                    set_Okved2 obj2 = s.FindObject<set_Okved2>(CriteriaOperator.Parse("Kod==?", str), false);
                                    if(obj2!=null)
                                    {
                                        bOkved.EditValue = obj2;
                                        nId = obj2.Oid;
                                    }

                                    s.Disconnect();
                                }

                            }
                        }

                        int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySprTree(14, nId);
                        if (editRes != -1)
                        {
                            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                            {
                                set_Okved2 okved2 = s.GetObjectByKey<set_Okved2>(editRes, true);
                                if (okved2 != null) bOkved.EditValue = okved2;
                                s.Disconnect();
                            }
                        }

                    }

                }
                else
                {
                    XtraMessageBox.Show("Введите год закупки.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tGodZak.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Opens the object editor for the focused row. This handler does not check read-only or
        /// copy mode itself, but its menu is shown only by gridView1_PopupMenuShowing, which does.
        /// </summary>
        private void btnMenu1ObjView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int nRowHandle = gridView2.FocusedRowHandle;

                if (nRowHandle >= 0)
                {
                    int nId = (int)gridView2.GetRowCellValue(nRowHandle, "Oid");

                    // The object editor is shown as a modal dialog near the cursor.
                    formEdit_ObjZakupka f = new formEdit_ObjZakupka(nId, -1);
                    f.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, f.Width, f.Height);
                    f.ShowDialog();
                    if (f.FlagOK)
                    {
                        nId = f.idO;
                        // After editing, the list is reloaded with this item's objects and pending
                        // ones. Focus returns to the edited object by its Oid.
                        refresh_grid_zak();
                    }

                    // The row is looked up by Oid again, because refresh_grid_zak replaces the
                    // data source and row handles can change.
                    gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", nId);

                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The menu item runs the add button's handler; that handler does not use its arguments, so
        /// null is passed.
        /// </summary>
        private void btnMenu1ObjAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// Same as the add item, for the delete button's handler, including its read-only and
        /// last-object checks.
        /// </summary>
        private void btnMenu1ObjDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnDelete_Click(null, null);
        }

        /// <summary>
        /// Attached to gridView2 despite its name. No menu appears in read-only or copy mode.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (fl_readOnly) return;
            if (_fl_copy) return;
            
            // && binds before ||, so this is false only for a new version (_id -1 with _old_zak
            // set), whose objects cannot be edited.
            if (_old_zak == 0 && _id == -1 || _id != -1)
            {
                if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
                {
                    // Only the row menu is replaced; other grid menus, such as for column headers,
                    // are left unchanged.
                    popupMenu1.ShowPopup(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
                }
            }
        }

        /// <summary>
        /// A double-click edits the focused object under the same guards as the popup menu, then
        /// reloads the list and focuses the object again.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (fl_readOnly) return;
                if (_fl_copy) return;

                if (_old_zak == 0 && _id == -1 || _id != -1)
                {
                    int nRowHandle = gridView2.FocusedRowHandle;

                    if (nRowHandle >= 0)
                    {
                        int nId = (int)gridView2.GetRowCellValue(nRowHandle, "Oid");

                        formEdit_ObjZakupka f = new formEdit_ObjZakupka(nId, -1);
                        f.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, f.Width, f.Height);
                        f.ShowDialog();
                        if (f.FlagOK)
                        {
                            nId = f.idO;
                            refresh_grid_zak();
                        }

                        gridView2.FocusedRowHandle = gridView2.LocateByValue("Oid", nId);

                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region Контроллеры Таблиц

        /// <summary>
        /// Fills the object grid. Outside copy mode it lists objects where the crit property equals
        /// id; in copy mode both arguments are ignored and the Oids in objs are listed.
        /// </summary>
        private void refresh_grid(int id, string crit)
        {
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                gridControl1.DataSource = null;
                GroupOperator groupOperator = null;
                XPView xpView1 = null;
                if (!_fl_copy)
                {
                    groupOperator = new GroupOperator(
                        GroupOperatorType.And,
                        new CriteriaOperator[] { 
                        new BinaryOperator(crit, id) });

                    // The fifth property shows okpd's code, otherwise okpd2's, otherwise an empty
                    // string; the sixth is the total quantity over the four yearly columns.
                    xpView1 = new XPView(s, typeof(set_ObjZakupka), "Oid;Zakupka.Oid;obj.name;obj.okei.Name;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek+col_1god+col_2god+col_posled", groupOperator);
                    // Auto width is turned off so that the fixed widths set below take effect.
                    gridView2.OptionsView.ColumnAutoWidth = false;

                    if (xpView1 != null)
                    {
                        gridView2.Columns.Clear();
                        // With rows, the view is turned into a DataTable that survives the
                        // session; with none, the view itself is bound so the columns still exist.
                        if (xpView1.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                        else gridControl1.DataSource = xpView1;
                        gridView2.Columns["Oid"].Visible = false;
                        gridView2.Columns["Zakupka.Oid"].Visible = false;
                        gridView2.Columns["obj.name"].Caption = "Наименование";
                        gridView2.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                        // The unnamed expressions are reached by positional names: Column5 for the
                        // code and Column6 for the quantity total.
                        gridView2.Columns["Column6"].Caption = "Количество (всего)";
                        gridView2.Columns["Column5"].Caption = "ОКПД2";
                        gridView2.Columns["obj.name"].Width = 120;
                        gridView2.Columns["obj.okei.Name"].Width = 40;
                        gridView2.Columns["Column6"].Width = 110;
                        gridView2.Columns["Column5"].Width = 80;
                    }
                }
                else
                {
                    string str = string.Join(",", objs.ToArray());
                    // The second property is an empty constant, hidden as Column2, since copy-mode
                    // rows have no owning item of their own.
                    xpView1 = new XPView(s, typeof(set_ObjZakupka), "Oid;'';obj.name;obj.okei.Name;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek+col_1god+col_2god+col_posled", CriteriaOperator.Parse("Oid In (" + str + ")"));
                    gridView2.OptionsView.ColumnAutoWidth = false;

                    if (xpView1 != null)
                    {
                        gridView2.Columns.Clear();
                        if (xpView1.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                        else gridControl1.DataSource = xpView1;
                        gridView2.Columns["Oid"].Visible = false;
                        gridView2.Columns["Column2"].Visible = false;
                        gridView2.Columns["obj.name"].Caption = "Наименование";
                        gridView2.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                        gridView2.Columns["Column6"].Caption = "Количество (всего)";
                        gridView2.Columns["Column5"].Caption = "ОКПД2";
                        gridView2.Columns["obj.name"].Width = 120;
                        gridView2.Columns["obj.okei.Name"].Width = 40;
                        gridView2.Columns["Column6"].Width = 110;
                        gridView2.Columns["Column5"].Width = 80;
                    }
                }
                s.Disconnect();
            }
        }

        /// <summary>
        /// Lists the item's own flagged objects together with the org's pending objects: flagged
        /// and attached to no item. For a new item only the pending objects appear.
        /// </summary>
        private void refresh_grid_zak()
        {
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                gridControl1.DataSource = null;
                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                CriteriaOperator cr = CriteriaOperator.Parse("fl_zak and IsNullOrEmpty(Zakupka) and org==?", org);
                // For an existing item the two conditions are joined with Or, so objects removed
                // in btnDelete_Click, which are unflagged, drop out of the list.
                if (_id != -1)
                    cr = new GroupOperator(GroupOperatorType.Or, new CriteriaOperator[] { CriteriaOperator.Parse("Zakupka.Oid==? and fl_zak and org==?", _id, org), cr });
                XPView xpView1 = new XPView(s, typeof(set_ObjZakupka), "Oid;Zakupka.Oid;obj.name;obj.okei.Name;iif(!IsNullOrEmpty(okpd),okpd.Kod,iif(!IsNullOrEmpty(okpd2),okpd2.Kod,''));col_tek+col_1god+col_2god+col_posled", cr);
                gridView2.OptionsView.ColumnAutoWidth = false;
                gridView2.Columns.Clear();
                if (xpView1.Count > 0) gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                else gridControl1.DataSource = xpView1;
                gridView2.Columns["Oid"].Visible = false;
                gridView2.Columns["Zakupka.Oid"].Visible = false;
                gridView2.Columns["obj.name"].Caption = "Наименование объекта";
                gridView2.Columns["obj.okei.Name"].Caption = "ОКЕИ";
                gridView2.Columns["Column6"].Caption = "Количество (всего)";
                gridView2.Columns["Column5"].Caption = "ОКПД/ОКПД2";
                gridView2.Columns["obj.name"].Width = 120;
                gridView2.Columns["obj.okei.Name"].Width = 40;
                gridView2.Columns["Column6"].Width = 110;
                gridView2.Columns["Column5"].Width = 80;
                s.Disconnect();
            }
        }

        /// <summary>
        /// Fills the code grid with the set_KodRas rows whose Oids are in kbks, showing the ved,
        /// rasd, csr and vid codes.
        /// </summary>
        private void refresh_grid2()
        {
            try
            {
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    gridControl2.DataSource = null;

                    // The Oids are joined with commas into the In list of the criterion below.
                    string str = string.Join(",", kbks.ToArray());

                    CriteriaOperator cr = CriteriaOperator.Parse("Oid In (" + str + ")");

                    XPView xpView1 = null;
                    xpView1 = new XPView(s, typeof(set_KodRas), "Oid;ved.Kod;rasd.Kod;csr.Kod;vid.Kod", cr);
                    gridView3.OptionsView.ColumnAutoWidth = false;

                    if (xpView1 != null)
                    {
                        gridView3.Columns.Clear();
                        if (xpView1.Count > 0) gridControl2.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(xpView1);
                        else gridControl2.DataSource = xpView1;

                        gridView1.OptionsView.ColumnAutoWidth = false;

                        // The Oid column stays in the data for bDelKbk_Click to read, but it is
                        // hidden.
                        gridView3.Columns["Oid"].Visible = false;
                        gridView3.Columns["ved.Kod"].Caption = "ГРБС";
                        gridView3.Columns["rasd.Kod"].Caption = "Р;Пр";
                        gridView3.Columns["csr.Kod"].Caption = "ЦСР";
                        gridView3.Columns["vid.Kod"].Caption = "ВР";

                        gridView3.Columns["ved.Kod"].Width = 80;
                        gridView3.Columns["rasd.Kod"].Width = 80;
                        gridView3.Columns["csr.Kod"].Width = 120;
                        gridView3.Columns["vid.Kod"].Width = 80;
                    }

                    s.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Picks one set_KodRas row and copies its ved, rasd, csr, vid and kosgu references into
        /// the five code editors; nothing else is changed.
        /// </summary>
        private void bKodRas_Click(object sender, EventArgs e)
        {
            try
            {
                int p = SOLRILIAGlobal.oFuncXpo.RunAnySpr(32, -1, null, null, null, "");

                if (p != -1)
                {
                    using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        set_KodRas kbk = s.GetObjectByKey<set_KodRas>(p);
                        if (kbk != null)
                        {
                            btnEditGRBS.EditValue = kbk.ved;
                            btnEditFKR.EditValue = kbk.rasd;
                            btnEditKCSR.EditValue = kbk.csr;
                            btnEditKVR.EditValue = kbk.vid;
                            btnEditKOSGU.EditValue = kbk.kosgu;
                        }

                        s.Disconnect();
                    }

                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds a picked set_KodRas row to kbks and refreshes the grid; a code already in the list
        /// is reported and not added again. Nothing is written until Save.
        /// </summary>
        private void bAddKbk_Click(object sender, EventArgs e)
        {
            try
            {
                int p = SOLRILIAGlobal.oFuncXpo.RunAnySpr(32, -1, null, null, null, "");

                if (p != -1)
                {
                    // kbks holds strings, so the picked Oid is compared and stored as text.
                    if (kbks.IndexOf(p.ToString()) < 0)
                    {
                        kbks.Add(p.ToString());
                        refresh_grid2();
                    }
                    else
                        XtraMessageBox.Show("Данный Код уже включен в список.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the focused code from kbks and from the grid after confirmation; the matching
        /// payment is deleted only when the item is saved.
        /// </summary>
        private void bDelKbk_Click(object sender, EventArgs e)
        {
            try
            {
                if (fl_readOnly) XtraMessageBox.Show("Редактирование закупки запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {

                    int nRowHandle = gridView3.FocusedRowHandle;

                    if (nRowHandle >= 0)
                    {
                        int nId = (int)gridView3.GetRowCellValue(nRowHandle, "Oid");

                        if (XtraMessageBox.Show("Действительно исключить Код из Закупки?", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The Oid is removed from kbks first, so the list and the grid row
                            // stay in step when the row is deleted.
                            kbks.Remove(nId.ToString());
                            gridView3.DeleteRow(gridView3.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            
        }
    }
}
