/*
 * A modal editor for one counterparty record. In add mode (`_iId` is -1) it prepares a new record;
 * otherwise it loads the record with that key. Load fills the status, category and type lists in
 * one short-lived session, then copies the record's fields into the editors or picks defaults.
 * Save opens a fresh session and fetches each referenced object again by `Oid`. It then writes the
 * trimmed editor values, saves, stores the resulting key in `_iId` and raises `FlagOK` before
 * closing. The picker handlers for bank, category, type and legal form each load the chosen object
 * in their own session and put it into the matching editor. `_StatusOids` ties `cStatus` positions
 * to keys between load and save.
 */
using System;
using System.Windows.Forms;


using DevExpress.Data.Filtering;
using DevExpress.Xpo;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;



namespace DalvoTia
{
    public partial class formEdit_Kontragent : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller sets this after construction and before the form loads, because Load reads
        /// it. It only matters in add mode, and only when it is non-null with an `Oid` other than
        /// -1.
        /// </summary>
        public set_CategoryKontragent _CategoryKontragent;
        /// <summary>
        /// Becomes true only after `my_Kont.Save()` succeeds in `btnSave_Click`. Callers read it
        /// through `FlagOK` to know whether anything was written.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// -1 selects add mode. After a successful save it holds the saved record's `Oid`, so `Id`
        /// also returns the key of a newly created record.
        /// </summary>
        private int _iId;
        /// <summary>
        /// Entry k holds the `Oid` of the status shown at `cStatus` index k+1, because index 0 is
        /// the blank entry. Example: statuses A (Oid 7) and B (Oid 9) give items "", A, B and a
        /// list of [7, 9].
        /// </summary>
        private System.Collections.Generic.List<int> _StatusOids = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Called without an argument, the form opens in add mode.
        /// </summary>
        public formEdit_Kontragent(int iId = -1)
        {
            InitializeComponent();
            _iId = iId;
            _FlagOK = false;
            _CategoryKontragent = null;    //категория для добавляемого контрагента
        }

        /// <summary>
        /// False when the dialog was cancelled, when saving failed, or when the record to edit was
        /// not found.
        /// </summary>
        public bool FlagOK
        { 
            get 
            { 
                return _FlagOK; 
            } 
        }

        /// <summary>
        /// Still -1 after closing an add-mode form unless a save succeeded.
        /// </summary>
        public int Id
        { 
            get 
            { 
                return _iId; 
            } 
        }

        /// <summary>
        /// Runs once when the form opens and fills every editor before the user can act. Save
        /// depends on `_StatusOids` and the combo items built here.
        /// </summary>
        private void formEdit_Kontragent_Load(object sender, EventArgs e)
        {
            //расположение окна
            this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, this.Width, this.Height);

            try
            {
                // The image collections are assigned before the lists are filled, so each item's
                // `ImageIndex` resolves against the right set of icons.
                imgComboCategoryKontragent.Properties.SmallImages = cls_App.ImgCol.imageCollectionCategoryKontragent;
                imgComboTypeKontragent.Properties.SmallImages = cls_App.ImgCol.imageCollectionTypeKontragent;

                DevExpress.Xpo.Session sess;
                // This session lives only for the duration of Load. Objects placed into editors
                // from it are fetched again by `Oid` at save time.
                sess = SOLRILIAGlobal.oXpo.Get_Session("", false);

                try
                {
                    XPCollection<set_StatusKont> xpStatus = new XPCollection<set_StatusKont>(sess);   //сессия статусы
                    cStatus.Properties.Items.Clear();
                    _StatusOids.Clear();
                    // The leading blank entry lets a record have no status, and it is what index 0
                    // selects by default.
                    cStatus.Properties.Items.Add("");
                    foreach (set_StatusKont st in xpStatus)
                    {
                        cStatus.Properties.Items.Add(st.name);
                        _StatusOids.Add(st.Oid);
                    }
                    cStatus.SelectedIndex = 0;

                    // Both default indexes are computed in either mode but used only when adding.
                    // In edit mode the record's own category and type choose the selection.
                    int iCategoryKontrIndex=0;
                    int iTypeKontrIndex=0;
                    iCategoryKontrIndex=FillCategoryKontragent(sess);
                    iTypeKontrIndex = FillTypeKontragent(sess);

                    if (_iId != -1)
                    {
                        //менять существующую запись
                        set_Kontragent my_Kont = sess.GetObjectByKey<set_Kontragent>(_iId);
                        // If no record has this key, the editors keep their blank or default
                        // contents. Save then finds nothing to update.
                        if (my_Kont != null)
                        {
                            //наименование
                            txtName.Text = my_Kont.Name;
                            // Example: a record whose status has `Oid` 9 with the list [7, 9]
                            // gives IndexOf = 1 and index 2. A status missing from the list leaves
                            // the blank entry, and saving in that state clears the status.
                            if (my_Kont.status != null && _StatusOids.IndexOf(my_Kont.status.Oid) != -1)
                                cStatus.SelectedIndex = _StatusOids.IndexOf(my_Kont.status.Oid) + 1;
                            if (my_Kont.OKPO != null)
                                tOKPO.Text = my_Kont.OKPO;

                            //организация-правовая форма
                            if (my_Kont.OKOPF != null)
                            {
                                // `tOkopf` only shows the code. `bOkopf` keeps the object itself,
                                // whose `Oid` is read at save and when the picker opens.
                                tOkopf.Text = my_Kont.OKOPF.Kod;
                                bOkopf.EditValue = my_Kont.OKOPF;
                            }

                            //реквизиты контрагента
                            txtINN.Text = my_Kont.INN;
                            txtKPP.Text = my_Kont.KPP;
                            memoFullName.Text = my_Kont.FullName;
                            memoAdresU.Text = my_Kont.AdresU;
                            memoAdresP.Text = my_Kont.AdresP;
                            txtRukDolg.Text = my_Kont.RukDolg;
                            txtRukFIO.Text = my_Kont.RukFIO;

                            txtGbDolg.Text = my_Kont.GbDolg;
                            txtGbFIO.Text = my_Kont.GbFIO;
                            txtPhone.Text = my_Kont.Phone;
                            txtAdresE.Text = my_Kont.AdresE;
                            txtRSch.Text = my_Kont.RSch;
                            // The bank editor stores the object itself rather than text, because
                            // its text box is hidden. Its `Oid` is read back in `btnSave_Click`
                            // and `btnEditBank_ButtonClick`.
                            btnEditBank.EditValue = my_Kont.Bank;
                            //категория контрагента
                            imgComboCategoryKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id_img(imgComboCategoryKontragent.Properties.Items, my_Kont.CategoryKontragent, 5, false);
                            //тип контрагента
                            imgComboTypeKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id_img(imgComboTypeKontragent.Properties.Items, my_Kont.TypeKontragent, 6, false);

                            memoComment.Text = my_Kont.Comment;
                        }
                    }
                    else
                    {
                        // In add mode the type combo takes the index returned by
                        // `FillTypeKontragent`.
                        imgComboTypeKontragent.SelectedIndex = iTypeKontrIndex;

                        // The category passed by the caller is looked up again in the session that
                        // filled the combo and assigned as `EditValue`. If the lookup finds
                        // nothing, the category combo is left unset.
                        if (_CategoryKontragent != null && _CategoryKontragent.Oid != -1)
                        { 
                            //добавление новой записи при получении категории контрагента
                            set_CategoryKontragent my_CategoryKontragent = sess.GetObjectByKey<set_CategoryKontragent>(_CategoryKontragent.Oid);
                            if (my_CategoryKontragent != null)
                                imgComboCategoryKontragent.EditValue = my_CategoryKontragent;    
                        }else
                            imgComboCategoryKontragent.SelectedIndex = iCategoryKontrIndex;    //добавление новой записи
                    }
                    // `Disconnect` runs only on success, but `Dispose` in the finally block runs
                    // either way. A failing read still releases the session and then reaches the
                    // outer catch.
                    sess.Disconnect();
                }
                finally
                {
                    if (sess != null) sess.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any load error is logged with its stack trace and shown to the user. The form
                // stays open with whatever was filled before the failure.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        
        /// <summary>
        /// Clears and refills the category list, then returns an index to select. When `find_oid`
        /// is -1 it returns the last item flagged `fl_def`; otherwise it returns the item with that
        /// `Oid`; with no match it returns 0. Example: items X, Y(def), Z(def) return 2.
        /// </summary>
        private int FillCategoryKontragent(DevExpress.Xpo.Session sess, int find_oid = -1)
        {
            //заполнение категории контрагента
            int i = 0; int iFind = 0;
            imgComboCategoryKontragent.Properties.Items.Clear();
            // Limits the list to categories belonging to the session's organization or to none.
            XPCollection<set_CategoryKontragent> xpCategoryKontragent = new XPCollection<set_CategoryKontragent>(sess, CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", SOLRILIAGlobal.oXpo.GetOrgBySession(sess)));  //в своей или любой организации
            foreach (set_CategoryKontragent s in xpCategoryKontragent)
            {
                imgComboCategoryKontragent.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(s, s.ImageIndex));
                if (find_oid == -1)
                {
                    if (s.fl_def) //категория по умолчанию
                        iFind = i;
                }
                else
                {
                    if (find_oid == s.Oid)
                        iFind = i;
                }
                i++;
            }

            return iFind;
        }

        /// <summary>
        /// Same procedure as `FillCategoryKontragent`, applied to counterparty types and the type
        /// combo.
        /// </summary>
        private int FillTypeKontragent(DevExpress.Xpo.Session sess, int find_oid = -1)
        {
            //заполнение типа контрагента
            int i = 0; int iFind = 0;
            imgComboTypeKontragent.Properties.Items.Clear();
            // Same organization filter as the category list: the session's own organization or
            // none.
            XPCollection<set_TypeKontragent> xpTypeKontragent = new XPCollection<set_TypeKontragent>(sess, CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", SOLRILIAGlobal.oXpo.GetOrgBySession(sess)));  //в своей или любой организации
            foreach (set_TypeKontragent s in xpTypeKontragent)
            {
                imgComboTypeKontragent.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(s, s.ImageIndex));
                if (find_oid == -1)
                {
                    if (s.fl_def) //тип по умолчанию
                        iFind = i;
                }
                else
                {
                    if (find_oid == s.Oid)
                        iFind = i;
                }
                i++;
            }

            return iFind;
        }


        /// <summary>
        /// Validates the name, writes every editor into the record in a new session, and closes
        /// only if the write succeeded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //сохранение
            if (txtName.Text == String.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Задайте Наименование!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }


            bool fl_err = false; 
            try
            {
                // A session separate from Load's, so every object taken from an editor must be
                // fetched again here before assignment.
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Kontragent my_Kont=null;
                    if (_iId != -1)
                    {
                        //менять существующую запись
                        my_Kont = sess.GetObjectByKey<set_Kontragent>(_iId);
                    }else
                    {
                        //новая запись
                        my_Kont = new set_Kontragent(sess);
                        // These three fields are set only for new records. Editing an existing
                        // record keeps their stored values.
                        my_Kont.g_id = System.Guid.NewGuid().ToString();
                        my_Kont.OKSM = "643";
                        my_Kont.OKFS = "";
                    }

                    // A missing record skips all writes and leaves `_FlagOK` false, so the dialog
                    // stays open without a message.
                    if (!fl_err && my_Kont != null)
                    {
                        //собственно запись
                        my_Kont.Name = txtName.Text;   //наименование
                        // The reverse of the load mapping: index 0 is the blank entry and clears
                        // the status; any other index selects the status loaded at that position.
                        if (cStatus.SelectedIndex > 0 && cStatus.SelectedIndex <= _StatusOids.Count)
                            my_Kont.status = sess.GetObjectByKey<set_StatusKont>(_StatusOids[cStatus.SelectedIndex - 1]);
                        else
                            my_Kont.status = null;
                        if (bOkopf.EditValue != null)
                        {
                            // The editor holds an object from an already disposed session.
                            // Fetching it again by `Oid` makes the assigned reference belong to
                            // the session that saves. If it is not found, the stored legal form is
                            // left unchanged.
                            set_Okopf my_Okopf = sess.GetObjectByKey<set_Okopf>(((set_Okopf)bOkopf.EditValue).Oid);
                            if (my_Okopf != null)
                                my_Kont.OKOPF = my_Okopf;
                        }
                        else
                            my_Kont.OKOPF = null;
                        // Every text field below is trimmed before storing, unlike the name.
                        my_Kont.OKPO = tOKPO.Text.Trim();
                        
                        my_Kont.INN = txtINN.Text.Trim();
                        my_Kont.KPP = txtKPP.Text.Trim();
                        my_Kont.FullName = memoFullName.Text.Trim();
                        my_Kont.AdresU = memoAdresU.Text.Trim();
                        my_Kont.AdresP = memoAdresP.Text.Trim();
                        my_Kont.RukDolg = txtRukDolg.Text.Trim();
                        my_Kont.RukFIO = txtRukFIO.Text.Trim();
                        my_Kont.GbDolg = txtGbDolg.Text.Trim();
                        my_Kont.GbFIO = txtGbFIO.Text.Trim();
                        my_Kont.Phone = txtPhone.Text.Trim();
                        my_Kont.AdresE = txtAdresE.Text.Trim();
                        my_Kont.RSch = txtRSch.Text.Trim();
                                                
                        // There is no else branch, so an empty bank editor leaves the stored bank
                        // as it was instead of clearing it.
                        if (btnEditBank.EditValue!=null)
                        {
                            set_SprBank my_Bank = sess.GetObjectByKey<set_SprBank>(((set_SprBank)btnEditBank.EditValue).Oid);
                            if (my_Bank != null)
                                my_Kont.Bank = my_Bank;
                        }
                        //категория контрагента
                        set_CategoryKontragent my_fswlKontragent = null;
                        // The object comes from the selected item's `Value`. With no selection, or
                        // when the lookup fails, the stored category is kept.
                        if (imgComboCategoryKontragent.SelectedIndex != -1)
                            my_fswlKontragent = sess.GetObjectByKey<set_CategoryKontragent>(((set_CategoryKontragent)imgComboCategoryKontragent.Properties.Items[imgComboCategoryKontragent.SelectedIndex].Value).Oid);
                        if (my_fswlKontragent != null)
                            my_Kont.CategoryKontragent = my_fswlKontragent;

                        //тип контрагента
                        set_TypeKontragent my_fswlTypeKontragent = null;
                        // Same rule for the type: no selection or a failed lookup keeps the stored
                        // type.
                        if (imgComboTypeKontragent.SelectedIndex != -1)
                            my_fswlTypeKontragent = sess.GetObjectByKey<set_TypeKontragent>(((set_TypeKontragent)imgComboTypeKontragent.Properties.Items[imgComboTypeKontragent.SelectedIndex].Value).Oid);
                        if (my_fswlTypeKontragent != null)
                            my_Kont.TypeKontragent = my_fswlTypeKontragent;

                        my_Kont.Comment = memoComment.Text.Trim();

                        // After `Save` a new record has its key. Storing it in `_iId` means a
                        // second press of Save would update this record rather than create
                        // another.
                        my_Kont.Save();
                        _iId = my_Kont.Oid;
                        _FlagOK = true;    //да запись произведена в таблице set_Kontragent
                    }

                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // The form closes only after a completed write. After an exception it stays open so
            // the user can correct the input and try again.
            if (!fl_err && _FlagOK)
                Close();
        }       

        /// <summary>
        /// Passes the current bank's `Oid` (or -1) to `RunAnySpr`. A result of -1 leaves the editor
        /// unchanged; any other result is loaded as the new bank.
        /// </summary>
        private void btnEditBank_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //банк
            int iiid = -1;
            if (btnEditBank.EditValue != null)
                iiid = ((set_SprBank)btnEditBank.EditValue).Oid;

            try
            {
                int i_Bank = SOLRILIAGlobal.oFuncXpo.RunAnySpr(10, iiid);    

                if (i_Bank != -1)
                {
                    using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        //объект из справочника
                        set_SprBank my_Bank = sess.GetObjectByKey<set_SprBank>(i_Bank, true);
                        if (my_Bank != null)
                            btnEditBank.EditValue = my_Bank;

                        sess.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Button index 0 is the designer's combo dropdown, which the editor handles itself. Only
        /// index 1, the extra plain button, opens the category reference.
        /// </summary>
        private void imgComboCategoryKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //справочник категорий контрагента
            try
            {
                switch (e.Button.Index)
                {
                    case 1:    //расширенная работа со справочником
                        int iiid = -1;
                        if (imgComboCategoryKontragent.EditValue != null)
                        {
                            // The current key is read from the selected item's `Value`, matching
                            // how the items were added in `FillCategoryKontragent`.
                            iiid = ((set_CategoryKontragent)imgComboCategoryKontragent.Properties.Items[imgComboCategoryKontragent.SelectedIndex].Value).Oid;
                        }

                        int i_CatrgKont = SOLRILIAGlobal.oFuncXpo.RunAnySpr(5, iiid);   

                        if (i_CatrgKont != -1)
                        {
                            DevExpress.Xpo.Session sess;
                            sess = SOLRILIAGlobal.oXpo.Get_Session("", false);
                            try
                            {
                                set_CategoryKontragent my_CatrgKont = sess.GetObjectByKey<set_CategoryKontragent>(i_CatrgKont, true);
                                if (my_CatrgKont != null)
                                    imgComboCategoryKontragent.SelectedIndex = FillCategoryKontragent(sess, my_CatrgKont.Oid);

                                sess.Disconnect();
                            }
                            finally
                            {
                                if (sess != null) sess.Dispose();
                            }
                        }

                        break;
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the category handler, but for the type combo and with 6 as the reference
        /// variant.
        /// </summary>
        private void imgComboTypeKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //справочник типов контрагента
            try
            {
                switch (e.Button.Index)
                {
                    case 1:
                        int iiid = -1;
                        if (imgComboTypeKontragent.EditValue != null)
                        {
                            iiid = ((set_TypeKontragent)imgComboTypeKontragent.Properties.Items[imgComboTypeKontragent.SelectedIndex].Value).Oid;
                        }

                        int i_TypeKont = SOLRILIAGlobal.oFuncXpo.RunAnySpr(6, iiid);

                        if (i_TypeKont != -1)
                        {
                            DevExpress.Xpo.Session sess;
                            sess = SOLRILIAGlobal.oXpo.Get_Session("", false);
                            try
                            {
                                set_TypeKontragent my_TypeKont = sess.GetObjectByKey<set_TypeKontragent>(i_TypeKont, true);
                                if (my_TypeKont != null)
                                    imgComboTypeKontragent.SelectedIndex = FillTypeKontragent(sess, my_TypeKont.Oid);

                                sess.Disconnect();
                            }
                            finally
                            {
                                if (sess != null) sess.Dispose();
                            }
                        }

                        break;
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a tree picker for the legal form with the current `Oid` (or -1). It applies the
        /// result only if the picker reports `FlagOK`.
        /// </summary>
        private void bOkopf_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //организационно-правовая форма
            int iiid = -1;
            if (bOkopf.EditValue != null)
                iiid = ((set_Okopf)bOkopf.EditValue).Oid;

            form_AnySprTree form_AnySprTree = new form_AnySprTree(iiid);   //источник по умолчанию справочник
            form_AnySprTree.Set_SprVariant(35);   //источник Справочник "ОКОПФ"
            // `ShowDialog` sits outside the try block, so an exception from the picker is not
            // caught by this handler's catch.
            form_AnySprTree.ShowDialog();     

            try
            {
                if (form_AnySprTree.FlagOK)
                {
                    using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false))
                    {
                        //объект из справочника
                        set_Okopf my_Okopf = sess.GetObjectByKey<set_Okopf>(form_AnySprTree.Id, true);
                        if (my_Okopf != null)
                        {
                            bOkopf.EditValue = my_Okopf;
                            // Both editors are updated together so the displayed code matches the
                            // object that save will store.
                            tOkopf.Text = my_Okopf.Kod;
                        }

                        sess.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

    }
}
