/*
 * Creates or edits one set_Org record through XPO sessions from BVVGlobal.oXpo, each opened and
 * disconnected inside a single handler. Load fills the controls from the stored organization, or
 * from defaults when the form was built with id -1. Save checks the required codes and INN
 * uniqueness, copies the controls onto the record, links it to the current user and to the user
 * named 'Администратор', then publishes the key through Id and FlagOK. The additional-info fields
 * buffer values from formEdit_Org_DopInfo until save. bUpdate fills the controls from XML stored
 * in the SQL table Org for the entered INN.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;


namespace DalvoTia
{
    public partial class formEdit_Org : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Becomes true only after a save completes in btnSave_Click; callers read it through
        /// FlagOK after the dialog closes to learn whether anything was stored.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Key of the edited set_Org, or -1 while creating; a successful save replaces it with the
        /// new record's Oid, so Id then returns the stored key either way.
        /// </summary>
        private int _iId;

        /// <summary>
        /// From here through _PathSmeta the fields buffer the additional-info values returned by
        /// formEdit_Org_DopInfo; they reach the record only when _fl_dop is set at save time.
        /// </summary>
        [SizeAttribute(254)]
        private string _NameUpoln;
        [SizeAttribute(254)]
        private string _AdresUpoln;
        private string _PhoneUpoln;
        private string _MailUpoln;
        private string _OKPOUpoln;
        private string _OKTMOUpoln;
        private string _IspolF;
        private string _IspolI;
        private string _IspolO;
        private string _IspolTel;
        private string _IspolFax;
        private string _IspolMail;
        private string _UtvI;
        private string _UtvO;
        private string _UtvF;
        [SizeAttribute(256)]
        private string _UtvDolg;
        [SizeAttribute(2000)] 
        private string _PathSmeta;
        /// <summary>
        /// Set only after the additional-info dialog returns OK for a new organization; it decides
        /// whether save copies the buffer or merely replaces nulls with empty strings.
        /// </summary>
        private bool _fl_dop;

        /// <summary>
        /// The default -1 selects create mode in both Load and Save; any other value is treated as
        /// an existing set_Org key.
        /// </summary>
        public formEdit_Org(int iId = -1)
        {
            InitializeComponent();
            _iId = iId ;
            _FlagOK = false;
            _fl_dop = false;
            // Buffers start as empty strings rather than null, so formEdit_Org_DopInfo receives
            // non-null values and save writes "" instead of null.
            this._NameUpoln = "";
            this._AdresUpoln = "";
            this._PhoneUpoln = "";
            this._MailUpoln = "";
            this._OKPOUpoln = "";
            this._OKTMOUpoln = "";
            this._IspolF = "";
            this._IspolI = "";
            this._IspolO = "";
            this._IspolTel = "";
            this._IspolFax = "";
            this._IspolMail = "";
            this._UtvI = "";
            this._UtvO = "";
            this._UtvF = "";
            this._UtvDolg = "";
            this._PathSmeta = "";
        }

        /// <summary>
        /// Read-only; only btnSave_Click sets the backing field, and only after org.Save and the
        /// user links have run without an exception.
        /// </summary>
        public bool FlagOK
        {
            get
            {
                return _FlagOK;
            }
        }

        /// <summary>
        /// Returns -1 for a new organization until it is saved, after which it returns org.Oid.
        /// </summary>
        public int Id
        {
            get
            {
                return _iId;
            }
        }

        /// <summary>
        /// Runs once when the form loads; the designer sets StartPosition to Manual, so the
        /// Location computed here is the one used.
        /// </summary>
        private void formEdit_Org_Load(object sender, EventArgs e)
        {
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);
            string cap = string.Empty;
            try
            {
                using (Session session = BVVGlobal.oXpo.Get_Session(""))
                {
                    // Edit mode: the stored record is read by key; when no record has that key,
                    // nothing is filled and cap stays empty, so the title becomes a single space.
                    if (_iId != -1)
                    {
                        set_Org org = session.GetObjectByKey<set_Org>(_iId);
                        if (org != null)
                        {
                            cap = "Редактирование Организации";
                            this.txtName.Text = org.Name;
                            // OKOPFs may be null; then tOKOPF and bOKOPF keep their designer
                            // defaults. Note that bOKOPF receives the SingName string here, not a
                            // set_Okopf object.
                            if (org.OKOPFs != null)
                            {
                                this.tOKOPF.Text = org.OKOPFs.Kod;
                                this.bOKOPF.EditValue = org.OKOPFs.SingName;
                            }
                            this.tOKPO.Text = org.OKPO;
                            this.tPPO.Text = org.PPO;
                            this.txtINN.Text = org.INN;
                            this.txtKPP.Text = org.KPP;
                            this.txtOKTMO.Text = org.OKTMO;
                            this.tIKO.Text = org.IKO;
                            this.tSPZ.Text = org.SPZ; 
                            this.memoFullName.Text = org.FullName;
                            this.memoAdresU.Text = org.AdresU;
                            this.memoAdresP.Text = org.AdresP;
                            this.txtRukDolg.Text = org.RukDolg;
                            this.txtRukFIO.Text = org.RukFIO;
                            this.txtGbDolg.Text = org.GbDolg;
                            this.txtGbFIO.Text = org.GbFIO;
                            this.txtPhone.Text = org.Phone;
                            this.txtAdresE.Text = org.AdresE;
                            this.txtRSch.Text = org.RSch;
                            this.txtLSch.Text = org.LSch;
                            this.tLogin.Text = org.Login;
                            this.tPassword.Text = org.Password;
                            // The editor now holds a set_SprBank loaded by this session; save and
                            // the bank picker only use its Oid, and save reloads it in its own
                            // session.
                            this.btnEditBank.EditValue = org.Bank;
                        }
                    }
                    else
                    {
                        // Create mode: the zero defaults already have the lengths save checks for
                        // (8 for OKTMO, 20 for IKO, 11 for SPZ), so an untouched new record passes
                        // those checks.
                        cap = "Создание Организации";
                        this.txtName.Text = "";
                        this.tOKOPF.Text = ""; 
                        this.tOKPO.Text = ""; 
                        this.tPPO.Text = "";                      
                        this.txtINN.Text = "";
                        this.txtKPP.Text = "";
                        this.txtOKTMO.Text = "00000000"; 
                        this.tIKO.Text = "00000000000000000000";
                        this.tSPZ.Text = "00000000000";                         
                        this.memoFullName.Text = "";
                        this.memoAdresU.Text = "";
                        this.memoAdresP.Text = "";
                        this.txtRukDolg.Text = "";
                        this.txtRukFIO.Text = "";
                        this.txtGbDolg.Text = "";
                        this.txtGbFIO.Text = "";
                        this.txtPhone.Text = "";
                        this.txtAdresE.Text = "";
                        this.txtRSch.Text = "";
                        this.txtLSch.Text = "";
                        this.tLogin.Text = "";
                        this.tPassword.Text = "";
                    }
                    // Disconnect runs only on the normal path; if an exception is thrown, the
                    // using block still disposes the session.
                    session.Disconnect();
                }
                // The leading space matches the spacing of the designer title and of the message
                // box captions.
                this.Text = " " + cap;
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged with its stack trace and shown to the user,
                // and the form stays open with whatever was filled so far.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the checks in order (INN, IKO, SPZ, OKTMO empty, OKTMO length). The first failing
        /// check shows a warning and moves focus, and nothing is saved. Only when every check
        /// passes does it open a session and write.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {            
            // Compares the raw text, not the trimmed text, with the empty string.
            if (this.txtINN.Text == string.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Введите ИНН!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtINN.Focus();                
            }
            else if (this.tIKO.Text.Trim().Length != 20)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Длина идентификационного кода заказчика должна составлять 20 символов!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tIKO.Focus();
                this.tIKO.SelectAll();                 
            }
            else if (this.tSPZ.Text.Trim().Length != 11)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Длина кода СПЗ должна составлять 11 символов!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tSPZ.Focus();
                this.tSPZ.SelectAll();                  
            }
            else if (this.txtOKTMO.Text == string.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Введите ОКТМО!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtOKTMO.Focus();
            }
            else if (this.txtOKTMO.Text.Trim().Length < 8)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Длина кода ОКТМО должна составлять 8 символов!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtOKTMO.Focus();
                this.txtOKTMO.SelectAll();   
            }
            else 
            {
                try
                {
                    
                     // Everything below uses this one session, so the set_Org, set_Okopf,
                     // set_SprBank and set_User objects that get linked all belong to the same
                     // session.
                     using (Session session = BVVGlobal.oXpo.Get_Session(""))
                     {
                         // Another organization with the same trimmed INN blocks the save.
                         // Excluding Oid == _iId lets an edited record keep its own INN, and when
                         // _iId is -1 every other record counts.
                         if (session.FindObject<set_Org>(CriteriaOperator.Parse("INN==? and Oid!=?", this.txtINN.Text.Trim(), _iId)) != null)
                         {
                             DevExpress.XtraEditors.XtraMessageBox.Show("Организация с данным ИНН уже существует!", " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                             this.txtINN.Focus();
                             // Returning here leaves FlagOK false, so the form stays open for
                             // correction; the using block still disposes the session.
                             return;
                         }
                         // The current user is needed here only to link a newly created
                         // organization through its Users collection.
                         set_User u = BVVGlobal.oXpo.GetUserBySession(session);
                         set_Org org;
                         if (_iId != -1)
                         {
                             org = session.GetObjectByKey<set_Org>(_iId);
                         }
                         else
                         {
                             // A new record gets a fresh GUID string in g_id before any field is
                             // copied.
                             org = new set_Org(session) { g_id = Guid.NewGuid().ToString() };
                             org.Users.Add(u);
                         }                         
                         // Null only when an edited record can no longer be loaded by key; then
                         // nothing is written, FlagOK stays false and the form stays open.
                         if (org != null)
                         {
                             org.Name = this.txtName.Text.Trim();
                             org.INN = this.txtINN.Text.Trim();
                             org.OKTMO = this.txtOKTMO.Text.Trim();
                             org.IKO = this.tIKO.Text.Trim();
                             org.SPZ = this.tSPZ.Text.Trim();
                             // Each optional text field is trimmed, with a null Text stored as ""
                             // instead.
                             if (this.tOKPO.Text != null) org.OKPO = this.tOKPO.Text.Trim(); else org.OKPO = "";
                             // A non-null editor value means an OKOPF was chosen. The record is
                             // looked up by the code in tOKOPF and must be marked actual; if no
                             // match is found, the record keeps its previous OKOPFs.
                             if (this.bOKOPF.EditValue != null)
                             {
                                 set_Okopf sel_okopf = session.FindObject<set_Okopf>(CriteriaOperator.Parse("Kod==? and actual", this.tOKOPF.Text.Trim()), false);
                                 if (sel_okopf != null) org.OKOPFs = sel_okopf;
                             }
                             else
                                 org.OKOPFs = null;                             
                             if (this.tPPO.Text != null) org.PPO = this.tPPO.Text.Trim(); else org.PPO = "";
                             if (this.txtKPP.Text != null) org.KPP = this.txtKPP.Text.Trim(); else org.KPP = "";
                             if (this.memoFullName.Text != null) org.FullName = this.memoFullName.Text.Trim(); else org.FullName = "";
                             if (this.memoAdresU.Text != null) org.AdresU = this.memoAdresU.Text.Trim(); else org.AdresU = "";
                             if (this.memoAdresP.Text != null) org.AdresP = this.memoAdresP.Text.Trim(); else org.AdresP = "";
                             if (this.txtRukDolg.Text != null) org.RukDolg = this.txtRukDolg.Text.Trim(); else org.RukDolg = "";
                             if (this.txtRukFIO.Text != null) org.RukFIO = this.txtRukFIO.Text.Trim(); else org.RukFIO = "";
                             if (this.txtGbDolg.Text != null) org.GbDolg = this.txtGbDolg.Text.Trim(); else org.GbDolg = "";
                             if (this.txtGbFIO.Text != null) org.GbFIO = this.txtGbFIO.Text.Trim(); else org.GbFIO = "";
                             if (this.txtPhone.Text != null) org.Phone = this.txtPhone.Text.Trim(); else org.Phone = "";
                             if (this.txtAdresE.Text != null) org.AdresE = this.txtAdresE.Text.Trim(); else org.AdresE = "";
                             if (this.txtRSch.Text != null) org.RSch = this.txtRSch.Text.Trim(); else org.RSch = "";
                             if (this.txtLSch.Text != null) org.LSch = this.txtLSch.Text.Trim(); else org.LSch = "";
                             if (this.tLogin.Text != null) org.Login = this.tLogin.Text.Trim(); else org.Login = "";
                             if (this.tPassword.Text != null) org.Password = this.tPassword.Text.Trim(); else org.Password = "";
                             // The buffered additional info is copied only when the dialog filled
                             // it during this form's life, which happens only while creating.
                             if (_fl_dop)
                             {
                                 org.NameUpoln = _NameUpoln;
                                 org.AdresUpoln = _AdresUpoln;
                                 org.PhoneUpoln = _PhoneUpoln;
                                 org.MailUpoln = _MailUpoln;
                                 org.OKPOUpoln = _OKPOUpoln;
                                 org.OKTMOUpoln = _OKTMOUpoln;
                                 org.IspolF = _IspolF;
                                 org.IspolI = _IspolI;
                                 org.IspolO = _IspolO;
                                 org.IspolTel = _IspolTel;
                                 org.IspolFax = _IspolFax;
                                 org.IspolMail = _IspolMail;
                                 org.UtvF = _UtvF;
                                 org.UtvI = _UtvI;
                                 org.UtvO = _UtvO;
                                 org.UtvDolg = _UtvDolg;
                                 // When fl_OneBaseSmeta is set, PathSmeta is always stored empty,
                                 // matching the way bDopInfo_Click buffers it.
                                 if (BVVGlobal.oApp.AppParam.fl_OneBaseSmeta)
                                     org.PathSmeta = "";
                                 else
                                     org.PathSmeta = _PathSmeta;
                             }
                             else
                             {
                                 // Without buffered info, existing values are kept and only nulls
                                 // are replaced by "", so a new record never stores nulls in these
                                 // columns.
                                 if (org.NameUpoln == null) org.NameUpoln = "";
                                 if (org.AdresUpoln == null) org.AdresUpoln = "";
                                 if (org.PhoneUpoln == null) org.PhoneUpoln = "";
                                 if (org.MailUpoln == null) org.MailUpoln = "";
                                 if (org.OKPOUpoln == null) org.OKPOUpoln = "";
                                 if (org.OKTMOUpoln == null) org.OKTMOUpoln = "";
                                 if (org.IspolF == null) org.IspolF = "";
                                 if (org.IspolI == null) org.IspolI = "";
                                 if (org.IspolO == null) org.IspolO = "";
                                 if (org.IspolTel == null) org.IspolTel = "";
                                 if (org.IspolFax == null) org.IspolFax = "";
                                 if (org.IspolMail == null) org.IspolMail = "";
                                 if (org.UtvF == null) org.UtvF = "";
                                 if (org.UtvI == null) org.UtvI = "";
                                 if (org.UtvO == null) org.UtvO = "";
                                 if (org.UtvDolg == null) org.UtvDolg = "";
                             }
                             // The editor's bank object may come from another session, so it is
                             // reloaded here by Oid; if it is missing, the previous Bank is kept.
                             // A cleared editor (see bClear_Click) removes the bank.
                             if (this.btnEditBank.EditValue != null)
                             {
                                 set_SprBank sel_val = session.GetObjectByKey<set_SprBank>(((set_SprBank)this.btnEditBank.EditValue).Oid);
                                 if (sel_val != null) org.Bank = sel_val;
                             }
                             else
                                org.Bank = null;                             
                             // The record must be saved here, before it is added to the users'
                             // Orgs collections below.
                             org.Save();

                             // The current user is fetched again and the organization is added to
                             // its Orgs on every save, for edits as well as for new records.
                             set_User u2 = BVVGlobal.oXpo.GetUserBySession(session);
                             u2.Orgs.Add(org);
                             u2.Save();                             
                             // The user named 'Администратор' also gets the organization when such
                             // a user exists; if it does not, this step is skipped.
                             set_User cur = session.FindObject<set_User>(CriteriaOperator.Parse("Name=='Администратор'")); 
                             if (cur != null)
                             {                                 
                                 cur.Orgs.Add(org);
                                 cur.Save();
                             }
                             // Setting Id and FlagOK last means a failure in any earlier step
                             // leaves both unchanged.
                             _iId = org.Oid;
                             _FlagOK = true;
                         }

                         session.Disconnect();
                     }
                }
                catch (Exception ex)
                {
                    BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
                // The form closes only after a successful save; validation failures, a duplicate
                // INN and exceptions all leave it open.
                if (_FlagOK) this.Close();
            }
        }

        /// <summary>
        /// Opens the form_AnySpr lookup positioned on the current bank's Oid, or on -1 when none is
        /// chosen, and stores the picked bank in the editor.
        /// </summary>
        private void btnEditBank_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {           
            int id = -1;
            if (this.btnEditBank.EditValue != null) id = ((set_SprBank)this.btnEditBank.EditValue).Oid;
            form_AnySpr oAnyForm = new form_AnySpr(id);
            // The meaning of the variant number is defined inside form_AnySpr, not here.
            oAnyForm.Set_SprVariant(10);           
            // The dialog is modal; FlagOK and Id are read from it only after it closes.
            oAnyForm.ShowDialog();
            try
            {
                if (oAnyForm.FlagOK)
                {
                    using (Session session = BVVGlobal.oXpo.Get_Session(""))
                    {
                        // The second argument forces XPO to read the bank from the data store
                        // rather than from the session cache. A missing key leaves the previous
                        // selection in place.
                        set_SprBank sel_val = session.GetObjectByKey<set_SprBank>(oAnyForm.Id, true);
                        if (sel_val != null)  this.btnEditBank.EditValue = sel_val;                       
                        session.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }            
        }

        /// <summary>
        /// Passes the current buffer and key to formEdit_Org_DopInfo and, for a new organization,
        /// takes back the trimmed results.
        /// </summary>
        private void bDopInfo_Click(object sender, EventArgs e)
        {
            try
            {
                formEdit_Org_DopInfo oForm = new formEdit_Org_DopInfo(_iId, _NameUpoln, _AdresUpoln, _PhoneUpoln, _MailUpoln, _OKPOUpoln, _OKTMOUpoln, _IspolF, _IspolI, _IspolO,
                                                                      _IspolTel, _IspolFax, _IspolMail, _UtvF, _UtvI, _UtvO, _UtvDolg, _PathSmeta);
                oForm.ShowDialog();
                if (oForm.FlagOK)
                {
                    // Only while creating are the returned values buffered and _fl_dop set; for an
                    // existing record nothing is copied back here, so save leaves those columns as
                    // stored apart from replacing nulls.
                    if (_iId == -1)
                    {
                        _NameUpoln = oForm._NameUpoln.Trim();
                        _AdresUpoln = oForm._AdresUpoln.Trim();
                        _PhoneUpoln = oForm._PhoneUpoln.Trim();
                        _MailUpoln = oForm._MailUpoln.Trim();
                        _OKPOUpoln = oForm._OKPOUpoln.Trim();
                        _OKTMOUpoln = oForm._OKTMOUpoln.Trim();
                        _IspolF = oForm._IspolF.Trim();
                        _IspolI = oForm._IspolI.Trim();
                        _IspolO = oForm._IspolO.Trim();
                        _IspolTel = oForm._IspolTel.Trim();
                        _IspolFax = oForm._IspolFax.Trim();
                        _IspolMail = oForm._IspolMail.Trim();
                        _UtvF = oForm._UtvF.Trim();
                        _UtvI = oForm._UtvI.Trim();
                        _UtvO = oForm._UtvO.Trim();
                        _UtvDolg = oForm._UtvDolg.Trim();
                        // With fl_OneBaseSmeta set, the path is always cleared, so the dialog's
                        // value is never kept.
                        if (!BVVGlobal.oApp.AppParam.fl_OneBaseSmeta)
                            _PathSmeta = oForm._PathSmeta.Trim();
                        else
                            _PathSmeta = "";
                        _fl_dop = true;
                    }                    
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }   
        }

        /// <summary>
        /// Looks up the entered INN in the SQL table Org, deserializes each stored XML row as
        /// zfcs_nsiOrganizationType, and overwrites the matching controls. Nothing is saved; the
        /// user still has to press the save button.
        /// </summary>
        private void bUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                string path = null;

                // The connection string comes from a new cls_AppParam instance, not from
                // BVVGlobal.oApp.AppParam.
                cls_AppParam AppParam = new cls_AppParam();
                SqlConnection conn = new SqlConnection(AppParam.conStringSql);

                if (this.txtINN.Text != string.Empty)
                {
                    path = "SELECT xml FROM Org where inn=@inn";
                }

                conn.Open();
                SqlCommand cmd = new SqlCommand(path, conn);
                cmd.Parameters.AddWithValue("@inn", this.txtINN.Text.Trim());
                SqlDataReader reader = cmd.ExecuteReader();

                // When the INN matches no row, an error is shown and no control is changed.
                if (!reader.HasRows) { DevExpress.XtraEditors.XtraMessageBox.Show("По данному ИНН информация не найдена.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                // Every matching row is applied in turn, so with duplicates the last row's values
                // win.
                while (reader.Read())
                {
                    ///Получаем бинарные данные
                    Byte[] fileData;
                    fileData = reader[0] as Byte[];

                    // A row whose xml column is null ends the method at once, skipping the final
                    // "Готово!" message.
                    if (fileData == null)
                    {
                        return;
                    }

                    zfcs_nsiOrganizationType rez = null;
                    XmlSerializer ser = new XmlSerializer(typeof(zfcs_nsiOrganizationType));
                    MemoryStream ms = new MemoryStream(fileData);
                    StreamReader sr = new StreamReader(ms, Encoding.UTF8);
                    // The XML is read as UTF-8 with DTD processing ignored and no resolver, so
                    // external references in the stored XML are not followed.
                    rez = (zfcs_nsiOrganizationType)ser.Deserialize(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));

                    // Most fields below overwrite a control only when the XML value is non-empty,
                    // so blank XML values keep what the user typed. tSPZ is always overwritten,
                    // and KPP and OKPO are copied untrimmed.
                    if (rez != null)
                    {
                        //Код в Сводном Перечне Заказчиков Код СПЗ
                        this.tSPZ.Text = rez.regNumber;
                        //Краткое Наименование
                        if (rez.shortName != null && rez.shortName != string.Empty) this.txtName.Text = rez.shortName.Trim();
                        //Полное наименование
                        if (rez.fullName != null && rez.fullName != string.Empty) this.memoFullName.Text = rez.fullName.Trim();
                        //Почтовый адрес
                        if (rez.postalAddress != null && rez.postalAddress != string.Empty) { this.memoAdresP.Text = rez.postalAddress.Trim(); this.memoAdresU.Text = rez.postalAddress.Trim(); }
                        //Адрес электронной почты
                        if (rez.email != null && rez.email != string.Empty) this.txtAdresE.Text = rez.email.Trim();
                        //Телефон (факс)
                        if (rez.phone != null && rez.phone != string.Empty) this.txtPhone.Text = rez.phone.Trim();
                        //КПП
                        if (rez.KPP != null && rez.KPP != string.Empty) this.txtKPP.Text = rez.KPP;
                        //ИКО
                        if (rez.IKUInfo != null) this.tIKO.Text = rez.IKUInfo[0].IKU;
                        //ОКОПФ 
                        if (rez.OKOPF != null)
                        {
                            // The OKOPF code is shown only when a local set_Okopf has that code;
                            // unlike save, this lookup does not require the record to be actual.
                            set_Okopf oo = null;
                            using (Session session = BVVGlobal.oXpo.Get_Session(""))
                            {
                                oo = session.FindObject<set_Okopf>(CriteriaOperator.Parse("Kod==?", rez.OKOPF.code));
                                session.Disconnect();
                            }
                            if (oo != null)
                            {
                                // Both controls are set together: tOKOPF supplies the code that
                                // save looks up, and bOKOPF holds the object that the picker
                                // reads.
                                this.tOKOPF.Text = rez.OKOPF.code;
                                this.bOKOPF.EditValue = oo;
                            }
                        }
                        //ОКПО 
                        if (rez.OKPO != null && rez.OKPO != string.Empty) this.tOKPO.Text = rez.OKPO;
                        //ОКТМО код 
                        if (rez.OKTMO != null) this.txtOKTMO.Text = rez.OKTMO.code;
                        //Полное наименование публично-правового образования PPO 
                        if (rez.OKTMOPPO != null) if (rez.OKTMOPPO.name != null && rez.OKTMOPPO.name != string.Empty) this.tPPO.Text = rez.OKTMOPPO.name;
                        // БАНК 
                        if (rez.accounts != null && rez.accounts.Length > 0)
                        {
                            // Only the first account is used, even when the XML lists several.
                            zfcs_accountType acc = rez.accounts[0];
                            set_SprBank ob = null;
                            using (Session session = BVVGlobal.oXpo.Get_Session(""))
                            {
                                // A bank is matched by BIK in the local set_SprBank records. When
                                // none matches, the payment account is not copied either, so it
                                // never sits next to an unrelated bank.
                                ob = session.FindObject<set_SprBank>(CriteriaOperator.Parse("BIK==?", acc.bik));
                                session.Disconnect();
                            }
                            if (ob != null)
                            {
                                this.txtRSch.Text = acc.paymentAccount;
                                this.btnEditBank.EditValue = ob;
                            }
                            // The personal account from the XML fills txtLSch only when it is
                            // empty; a value the user entered is kept.
                            if (this.txtLSch.Text == string.Empty) this.txtLSch.Text = acc.personalAccount;
                        }
                    }
                }
                // Shown after every row has been applied, whether or not any field actually
                // changed.
                DevExpress.XtraEditors.XtraMessageBox.Show("Готово!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the bank selection; on the next save a null editor value sets org.Bank to null.
        /// </summary>
        private void bClear_Click(object sender, EventArgs e)
        {
            try 
            {
                this.btnEditBank.EditValue = null;
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the form_AnySprTree lookup for OKOPF and stores the picked record in both OKOPF
        /// controls.
        /// </summary>
        private void bOKOPF_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int id = -1;
            // The type check matters because Load puts the SingName string into this editor, and
            // casting that to set_Okopf would throw. In that case the lookup opens with -1.
            if (this.bOKOPF.EditValue is set_Okopf) id = ((set_Okopf)this.bOKOPF.EditValue).Oid;
            form_AnySprTree oAnyForm = new form_AnySprTree(id);
            // The meaning of the variant number is defined inside form_AnySprTree, not here.
            oAnyForm.Set_SprVariant(35);
            
            oAnyForm.ShowDialog();
            try
            {
                if (oAnyForm.FlagOK)
                {
                    using (Session session = BVVGlobal.oXpo.Get_Session(""))
                    {
                        // The picked record is reloaded from the data store by its key; if it is
                        // missing, both controls keep their previous values.
                        set_Okopf sel_val = session.GetObjectByKey<set_Okopf>(oAnyForm.Id, true);
                        if (sel_val != null) 
                        {
                            this.bOKOPF.EditValue = sel_val;
                            // tOKOPF must hold the code because save finds the OKOPF by that code,
                            // not by the object held in the editor.
                            this.tOKOPF.Text = sel_val.Kod;
                        }
                        session.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
