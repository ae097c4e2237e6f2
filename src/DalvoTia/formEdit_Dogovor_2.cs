/*
 * Creates or edits one contract record through an XPO session. On load, the form places itself and
 * fills the organization, IKZ, sum and year editors, either from an existing record or with
 * defaults for a new one. Save checks the input, rejects a second record with the same year, IKZ
 * and organization, writes the record and closes. After a successful save, FlagOK and the id and
 * year properties let the caller read back what was saved. Set_Location must be called before the
 * form loads to take effect; otherwise the form opens near the mouse cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;

using DalvoTia;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formEdit_Dogovor_2 : XtraForm
    {
        /// <summary>
        /// Признак - редактирование запрещено
        /// </summary>
        public bool fl_readOnly;

        /// <summary>
        /// _idDog of -1 means create mode. _idOrg and _year preselect the organization and year for
        /// a new record. After a save, all three hold the saved record's values.
        /// </summary>
        int _idDog, _idOrg, _year;
        bool _FlagOK;
        Point _Location;


        /// <summary>
        /// Конструктор формы редактирования Контракта
        /// </summary>
        /// <param name="idDog">Код Договора</param>
        /// <param name="idOrg">Код Организации</param>
        /// <param name="year">Год</param>
        public formEdit_Dogovor_2(int idDog=-1, int idOrg=-1, int year = -1)
        {
            InitializeComponent();

            _idDog = idDog;
            _idOrg = idOrg;
            _year = year;
            _FlagOK = false;
            // -999 marks that no position was given; the Load handler tests X against it.
            _Location = new Point(-999, -999);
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
        /// Код Организации
        /// </summary>
        public int IdOrg
        {
            get { return _idOrg; }
        }

        /// <summary>
        /// Год
        /// </summary>
        public int Year
        {
            get { return _year; }
        }

        /// <summary>
        /// Отредактировать координаты формы - этот метод действует совместно с полем _Location
        /// </summary>
        /// <param name="location">Точка, с которой открывается форма</param>
        public void Set_Location(Point location)
        {
            // Read only in the Load handler, so calling this after the form is shown has no
            // effect.
            _Location = location;
        }

        #endregion


        private void form_EditDogovor_2_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a preset position, the start point is computed from the cursor moved 100
                // pixels up and left, together with the form's size.
                if (_Location.X == -999)
                    Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 100, Cursor.Position.Y - 100, Width, Height);
                else
                    Location = _Location;

                string name = string.Empty;
                
                using (var session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    set_Dogovor oDog;
                    //---------------
                    if (_idDog != -1)
                    {
                        // If no record has this key, the editors stay empty and the title becomes
                        // a single space.
                        oDog = (set_Dogovor)session.GetObjectByKey(typeof(set_Dogovor), _idDog);
                        if (oDog != null)
                        {
                            name = "Редактирование Контракта";
                            bEditOrg.EditValue = (set_Org)oDog.Org;
                            tIKZ.EditValue = (string)oDog.ikz;
                            tSumDog.EditValue = (double)oDog.SumDog;
                            tYear.EditValue = (int)oDog.year;
                        }
                    }
                    else
                    {
                        name = "Создание Контракта";

                        tSumDog.EditValue = 0d;
                        tIKZ.EditValue = "";

                        if (_idOrg != -1)
                            bEditOrg.EditValue = (set_Org)session.GetObjectByKey(typeof(set_Org), _idOrg);

                        // With no year given, the year editor stays empty and _year becomes the
                        // current year. Save uses _year as the initial year of a new object.
                        if (_year != -1)
                            tYear.EditValue = (int)_year;
                        else
                            _year = DateTime.Now.Year;
                    }

                    // Objects loaded here stay in the editors after the session is disposed, which
                    // is why Save fetches the organization again.
                    session.Disconnect();
                }

                this.Text = " " + name;
                //-------------------
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // The read-only flag also makes the organization picker do nothing.
            if (fl_readOnly)
            {
                XtraMessageBox.Show("Редактирование Договора запрещено.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The IKZ is counted after trimming; for example, 35 characters plus a trailing
                // space is rejected.
                if (tIKZ.EditValue == null || tIKZ.EditValue.ToString().Trim().Length != 36)
                {
                    XtraMessageBox.Show("ИКЗ должен состоять из 36 символов!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                int nYear = 0;
                // The year must be exactly four characters and parse as an integer, so "2024"
                // passes and "24" does not.
                if (tYear.EditValue == null || tYear.EditValue.ToString().Trim().Length != 4
                    || !int.TryParse(tYear.EditValue.ToString(), out nYear))
                {
                    XtraMessageBox.Show("Неверно введён год!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (bEditOrg.EditValue == null)
                {
                    XtraMessageBox.Show("Выберите организацию!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //------------------
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    set_Dogovor _oDog = null;
                    // The selected organization came from another session, so it is loaded again
                    // by Oid into this one before being assigned or used in criteria.
                    set_Org _oOrg = session.GetObjectByKey<set_Org>(((set_Org)bEditOrg.EditValue).Oid);
                    set_User _oUser = (set_User)SOLRILIAGlobal.oXpo.GetUserBySession(session);

                    if (_idDog == -1)
                    {
                        // For a new record, any existing contract with the same year, trimmed IKZ
                        // and organization blocks the save. The false argument leaves deleted
                        // objects out of the search.
                        if (session.FindObject<set_Dogovor>(CriteriaOperator.Parse("year==? and ikz==? and Org==? ",
                                                                Convert.ToInt32(tYear.EditValue.ToString()),
                                                                tIKZ.EditValue.ToString().Trim(),
                                                                _oOrg), false)==null)
                        {
                            // The new object gets its creation stamp and user here. Its ikz,
                            // SumDog and year are overwritten from the editors below.
                            _oDog = new set_Dogovor(session)
                            {
                                g_id = Guid.NewGuid().ToString(),
                                Date_create = DateTime.Now,
                                User_create = _oUser,
                                SumDog = 0,
                                ikz = "",
                                year = _year
                            };
                        }
                        else
                        {
                            XtraMessageBox.Show("Такой договор уже существует!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // The true argument reloads the record from the database rather than using
                        // a cached copy.
                        _oDog = session.GetObjectByKey<set_Dogovor>(_idDog, true);
                        // Excluding the record's own Oid lets an unchanged record be saved again
                        // without matching itself.
                        if (session.FindObject<set_Dogovor>(CriteriaOperator.Parse("year==? and ikz==? and Org==? and Oid!=?",
                                                                Convert.ToInt32(tYear.EditValue.ToString()),
                                                                tIKZ.EditValue.ToString().Trim(),
                                                                _oOrg, _idDog), false) != null)
                        {
                            XtraMessageBox.Show("Такой договор уже существует!", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // _oDog is null only when the edited key no longer exists. Nothing is written,
                    // FlagOK stays false and the form stays open.
                    if (_oDog != null)
                    {
                        _oDog.Date_update = DateTime.Now;
                        _oDog.User_update = _oUser;

                        _oDog.Date_update = DateTime.Now;
                        if (tIKZ.EditValue != null)
                            _oDog.ikz = tIKZ.EditValue.ToString().Trim();
                        else
                            _oDog.ikz = "";

                        if (tSumDog.EditValue != null)
                            _oDog.SumDog = Convert.ToDouble(tSumDog.EditValue);
                        else
                            _oDog.SumDog = 0;

                        if (tYear.EditValue != null)
                            _oDog.year = Convert.ToInt32(tYear.EditValue);
                        else
                            _oDog.year = _year;

                        if (_oOrg != null)
                            _oDog.Org = _oOrg;

                        // Writes the object through the session. The fields below are copied only
                        // after this call, so a new record's Oid is read from the saved object.
                        _oDog.Save();

                        // Publishing the saved ids and setting FlagOK is what tells the caller the
                        // save succeeded. A failed validation, a duplicate or an exception leaves
                        // FlagOK false and the form open.
                        _idDog = _oDog.Oid;
                        _idOrg = _oOrg.Oid;
                        _year = _oDog.year;
                        _FlagOK = true;

                    }

                    session.Disconnect();

                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            //----------------

            if (_FlagOK == true)
                Close();
        }

        private void bEditOrg_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!fl_readOnly)
                {
                    // -1 is passed when no organization is chosen yet; otherwise the current Oid
                    // is passed to the lookup. The lookup returns -1 when nothing is picked.
                    int nC = -1;
                    if (bEditOrg.EditValue != null)
                        nC = ((set_Org)bEditOrg.EditValue).Oid;
                    //----------------
                    int nK = SOLRILIAGlobal.oFuncXpo.RunAnySpr(0, nC);
                    //----------------
                    if (nK != -1)
                    {
                        using (var session = SOLRILIAGlobal.oXpo.Get_Session())
                        {
                            // The chosen organization is reloaded from the database and stored in
                            // the editor. It is fetched again by Oid in Save.
                            set_Org _oOrg = (set_Org)session.GetObjectByKey(typeof(set_Org), nK, true);

                            if (_oOrg != null)
                                bEditOrg.EditValue = _oOrg;

                            session.Disconnect();
                        }
                    }

                }
                //------------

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
