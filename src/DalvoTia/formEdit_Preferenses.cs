/*
 * Dialog that shows and edits which preferences and requirements apply to one procurement record,
 * stored as a semicolon-separated list of set_Preferenses keys plus three percentages and a
 * free-text requirement. The designer starts every checkbox and editor read-only. The Load handler
 * unlocks checkboxes according to the purchase type index, taken from the loaded record or, for a
 * new entry, from the type passed to the constructor, and then ticks the boxes listed in the
 * record. Each percent or text editor becomes editable only while its checkbox is ticked, through
 * the CheckedChanged handlers. bSave_Click rebuilds the key list and values from the boxes, writes
 * them back when a record id was given, and leaves them in the public fields for the caller either
 * way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DalvoTia
{
	/// <summary>
	/// Редактор записей таблицы Преимущества и Требования
	/// </summary>
	public partial class formEdit_Preferenses : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Set to true only after bSave_Click finishes without an exception. It stays false when
        /// the user cancels or saving fails, so callers can tell whether the public result fields
        /// hold fresh values.
        /// </summary>
        private bool _FlagOK;
        /// <summary>
        /// Key of the set_PlanGrafikZak record being edited. The value -1 means no stored record:
        /// Load takes the type from _type, and Save only fills the public fields without writing to
        /// the database.
        /// </summary>
        private int _iId;

        /// <summary>
        /// Purchase type that decides which checkboxes are unlocked. It is consulted only when _iId
        /// is -1, because a stored record supplies its own type.
        /// </summary>
        public set_TypeZakupka _type;
        /// <summary>
        /// Percent values and the extra-requirement text make up the dialog's output. Save resets
        /// them to zero and empty first, so a box that is not ticked always yields 0 or "".
        /// </summary>
        public Double _proc_uis;
        public Double _proc_inv;
        public Double _proc_155;

        [Size(2000)]
        public String _inoe_str;
        /// <summary>
        /// Semicolon-separated set_Preferenses Oids, each followed by ';'. For example, keys 3 and
        /// 11 give "3;11;".
        /// </summary>
        public String _pref;
        
        /// <summary>
        /// Инициализация формы редактирования
        /// </summary>
		public formEdit_Preferenses(int id = -1, set_TypeZakupka type_z = null)
		{
			// Controls must exist before the fields are set, and Load later reads these fields.
			// The defaults stay in place if the form is closed without saving.
			InitializeComponent();
            _iId = id;
            _type = type_z;
            _proc_uis = 0;
            _proc_inv = 0;
            _proc_155 = 0;
            _inoe_str = "";
            _FlagOK = false;
        }


        public bool FlagOK
        {
            get { return _FlagOK; }
        }
        public int Id
        {
            get { return _iId; }
        }
        
        /// <summary>
        /// Загрузка формы
        /// </summary>
		private void formEdit_Preferenses_Load(object sender, EventArgs e)
		{
			// Positions the window from fixed offsets and its own current size before any data
			// access, so the placement is applied even if loading fails.
			Location = cls_App.GetStartPositionPoint(200, 150, Width, Height);

            try
            {
                //------------------------------------------------------------
                sProcUis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                // "P" is the .NET percent format, which multiplies by 100 for display. A stored
                // 0.15 therefore appears as 15%. The same mask is applied to all three spin
                // editors.
                sProcUis.Properties.Mask.EditMask = "P";
                sProcUis.Properties.Mask.UseMaskAsDisplayFormat = true;

                //------------------------------------------------------------
                sProcInvalid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                sProcInvalid.Properties.Mask.EditMask = "P";
                sProcInvalid.Properties.Mask.UseMaskAsDisplayFormat = true;

                //------------------------------------------------------------
                s155.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                s155.Properties.Mask.EditMask = "P";
                s155.Properties.Mask.UseMaskAsDisplayFormat = true;

                //------------------------------------------------------------
                using (Session _session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // Edit path: reads the stored record and its key list. The else branch handles
                    // a new entry, where only the type is known.
                    if (_iId != -1)
                    {
                        set_PlanGrafikZak plan_ZakCurrent = _session.GetObjectByKey<set_PlanGrafikZak>(_iId);
                        if (plan_ZakCurrent != null)
                        {
                            // Kept in the field as well as parsed below. If the record's purchase
                            // type is null, nothing is unlocked or ticked, so the dialog shows
                            // every box read-only and empty even when this list is not empty.
                            _pref = plan_ZakCurrent.preferenses;
                            if (plan_ZakCurrent.zakupka.type != null)
                            {
                                // Type rules, applied the same way in the else branch. Index 10
                                // keeps the three percent-based preferences locked. Indexes 0, 1,
                                // 2, 6, 8 and 9 unlock the two small-business boxes. Indexes 1, 2,
                                // 4, 5, 6 and 7 unlock the five requirement boxes. For example,
                                // index 2 unlocks all ten boxes, while index 10 unlocks none.
                                if (plan_ZakCurrent.zakupka.type.index != 10)
                                {
                                    cInvalid.Properties.ReadOnly = false;
                                    cUis.Properties.ReadOnly = false;
                                    c155.Properties.ReadOnly = false;
                                }
                                if (plan_ZakCurrent.zakupka.type.index == 0 || plan_ZakCurrent.zakupka.type.index == 1 || plan_ZakCurrent.zakupka.type.index == 2
                                    || plan_ZakCurrent.zakupka.type.index == 6 || plan_ZakCurrent.zakupka.type.index == 8 || plan_ZakCurrent.zakupka.type.index == 9)
                                {
                                    cSmp.Properties.ReadOnly = false;
                                    cSmp_sub.Properties.ReadOnly = false;
                                }
                                if (plan_ZakCurrent.zakupka.type.index == 1 || plan_ZakCurrent.zakupka.type.index == 2 || plan_ZakCurrent.zakupka.type.index == 4
                                    || plan_ZakCurrent.zakupka.type.index == 5 || plan_ZakCurrent.zakupka.type.index == 6 || plan_ZakCurrent.zakupka.type.index == 7)
                                {
                                    cFin.Properties.ReadOnly = false;
                                    cMat.Properties.ReadOnly = false;
                                    cOpRab.Properties.ReadOnly = false;
                                    cSpec.Properties.ReadOnly = false;
                                    cInoe.Properties.ReadOnly = false;
                                }

                                // Editors are reset before parsing, so any percent or text not
                                // matched by a code in the list shows as zero or empty rather than
                                // a value left over from the designer.
                                sProcUis.EditValue = 0;
                                sProcInvalid.EditValue = 0;
                                s155.EditValue = 0;
                                mInoe.Text = "";

                                if (_pref != null && _pref != string.Empty)
                                {
                                    // RemoveEmptyEntries drops the empty piece after the trailing
                                    // ';'. For example, "3;11;" yields "3" and "11". A piece that
                                    // is not an integer makes Convert.ToInt32 throw, and the catch
                                    // block below logs and shows the message, leaving the
                                    // remaining boxes unticked.
                                    string[] _pr_array = _pref.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string node in _pr_array)
                                    {
                                        // Keys that no longer match a set_Preferenses row are
                                        // skipped silently. A matched row is dispatched on its
                                        // code, not on its key.
                                        set_Preferenses preferens = _session.GetObjectByKey<set_Preferenses>(Convert.ToInt32(node));
                                        if (preferens != null)
                                        {
                                            switch (preferens.code)
                                            {
                                                case "UG44": //Учреждениям и предприятиям уголовно-исполнительной системы (ст.28 44 ФЗ)
                                                    // Ticking a box here raises its CheckedChanged
                                                    // handler, which unlocks the matching editor. The
                                                    // user can then change the loaded percent even
                                                    // though the checkbox itself may still be read-only.
                                                    cUis.Checked = true;
                                                    sProcUis.EditValue = plan_ZakCurrent.proc_uis;
                                                    break;
                                                case "IN44": //Организациям инвалидов (ст.29 44 ФЗ)
                                                    cInvalid.Checked = true;
                                                    sProcInvalid.EditValue = plan_ZakCurrent.proc_invalid;
                                                    break;
                                                case "RBK44": //Участникам, заявки или окончательные предложения которых содержат предложения о поставке товаров в соответствии с приказом Минэкономразвития России № 155 от 25.03.2014
                                                    c155.Checked = true;
                                                    s155.EditValue = plan_ZakCurrent.proc_155;
                                                    break;
                                                case "MP44": //Участникам привлекающим СМП и СОНО в качестве соисполнителей, субподрядчиков (ст.30 44 ФЗ)
                                                    cSmp.Checked = true;
                                                    break;
                                                case "MPSP44": //СМП и СОНО (ст.30 44 ФЗ)
                                                    cSmp_sub.Checked = true;
                                                    break;
                                                case "TF44": //О наличии финансовых ресурсов для исполнения контракта (п.1 ч.2 ст.31 44 ФЗ)
                                                    cFin.Checked = true;
                                                    break;
                                                case "TS44": //О наличии на праве собственности или ином законном основании оборудования и других материальных ресурсов для исполнения контракта (п.2 ч.2 ст.31 44 ФЗ)
                                                    cMat.Checked = true;
                                                    break;
                                                case "TO44": //О наличии опыта работы, связанного с предметом контракта, и деловой репутации (п.3 ч.2 ст.31 44 ФЗ)
                                                    cOpRab.Checked = true;
                                                    break;
                                                case "TK44": //О наличии необходимого количества специалистов и иных работников определенного уровня квалификации для исполнения контракта (п.4 ч.2 ст.31 44 ФЗ)
                                                    cSpec.Checked = true;
                                                    break;
                                                case "IDT44": //Иные дополнительные требования (ч.2 ст.31 44 ФЗ)
                                                    cInoe.Checked = true;
                                                    // The stored text is shown only when the IDT44 code
                                                    // is present. Otherwise the memo stays empty from
                                                    // the reset above.
                                                    mInoe.Text = plan_ZakCurrent.dop_treb;
                                                    break;
                                            }
                                        }
                                    }
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        if (_type != null )
                        {
                            if (_type.index != 10)
                            {
                                cInvalid.Properties.ReadOnly = false;
                                cUis.Properties.ReadOnly = false;
                                c155.Properties.ReadOnly = false;
                            }
                            if (_type.index == 0 || _type.index == 1 || _type.index == 2 || _type.index == 6 || _type.index == 8 || _type.index == 9)
                            {
                                cSmp.Properties.ReadOnly = false;
                                cSmp_sub.Properties.ReadOnly = false;
                            }
                            if (_type.index == 1 || _type.index == 2 || _type.index == 4 || _type.index == 5 || _type.index == 6 || _type.index == 7)
                            {
                                cFin.Properties.ReadOnly = false;
                                cMat.Properties.ReadOnly = false;
                                cOpRab.Properties.ReadOnly = false;
                                cSpec.Properties.ReadOnly = false;
                                cInoe.Properties.ReadOnly = false;
                            }
                            sProcInvalid.EditValue = 0;
                            sProcUis.EditValue = 0;
                            s155.EditValue = 0;
                            mInoe.Text = "";
                        }
                    }
                    // The session is disconnected explicitly before the using block disposes it.
                    // The same pattern is used in bSave_Click.
                    _session.Disconnect();
                }
            }
            catch (Exception err)
            {
                // Any failure during loading is logged with its stack trace and shown to the user.
                // The form stays open with whatever state had been set before the exception.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }
		}

        /// <summary>
        /// Сохранение изменений и добавление записей
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session _session = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    // Outputs are cleared first, so unticked boxes produce 0 or an empty string.
                    // Saving therefore also clears values that were stored before.
                    _pref = "";
                    _proc_inv = 0;
                    _proc_uis = 0;
                    _proc_155 = 0;
                    _inoe_str = "";

                    // Reused by every block below. Each block looks up its row by code, and its
                    // Oid is appended only if that code exists.
                    set_Preferenses sPreferens = null;

                    #region Отметка УГ
                    // Blocks run in a fixed order: UG44, IN44, MP44, MPSP44, RBK44, TF44, TS44,
                    // TO44, TK44, IDT44. The key list always follows this order, whatever the
                    // order of the previously stored list. For example, ticking cFin and cUis with
                    // keys 11 and 3 gives "3;11;".
                    if (cUis.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "UG44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                        // The percent is taken even if the UG44 row is missing, so a value can be
                        // saved without its key in the list. EditValue is the spin editor's
                        // numeric value, not the displayed percent text.
                        _proc_uis = Convert.ToDouble(sProcUis.EditValue);
                    }
                    #endregion

                    #region Отметка ОИ
                    if (cInvalid.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "IN44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                        _proc_inv = Convert.ToDouble(sProcInvalid.EditValue);
                    }
                    #endregion

                    #region Отметка СМП
                    if (cSmp.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "MP44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка СМП, СОНО
                    if (cSmp_sub.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "MPSP44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка приказ 155
                    if (c155.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "RBK44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                        _proc_155 = Convert.ToDouble(s155.EditValue);
                    }
                    #endregion

                    #region Отметка Финнансы
                    if (cFin.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "TF44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка Материалы
                    if (cMat.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "TS44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка ОперРаб
                    if (cOpRab.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "TO44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка Спец
                    if (cSpec.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "TK44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                    }
                    #endregion

                    #region Отметка Иное
                    if (cInoe.Checked == true)
                    {
                        sPreferens = _session.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "IDT44"));
                        if (sPreferens != null)
                            _pref = _pref + sPreferens.Oid.ToString() + ';';
                        // Trimmed text is kept only while cInoe is ticked. Unticking it stores an
                        // empty string, even if the memo still shows text.
                        _inoe_str = mInoe.Text.Trim();
                    }
                    #endregion

                    // Only an existing record is written. For a new entry (-1) the caller must
                    // read _pref, the percentages and _inoe_str from the public fields after
                    // checking FlagOK.
                    if (_iId != -1)
                    {
                        set_PlanGrafikZak plan_ZakCurrent = _session.GetObjectByKey<set_PlanGrafikZak>(_iId);

                            // All five columns are overwritten together from the values built
                            // above, so the stored list and its percentages stay in step.
                            plan_ZakCurrent.preferenses = _pref;
                            plan_ZakCurrent.proc_uis = _proc_uis;
                            plan_ZakCurrent.proc_invalid = _proc_inv;
                            plan_ZakCurrent.proc_155 = _proc_155;
                            plan_ZakCurrent.dop_treb = _inoe_str;

                            plan_ZakCurrent.Save();
                        
                    }
                    // Reached only when no exception occurred above. This is the sole place that
                    // sets the success flag.
                    _FlagOK = true;
                    _session.Disconnect();
                }
            }
            catch (Exception err)
            {
                // On failure the flag stays false, so the form stays open and the user can retry
                // or cancel.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", err.Message, err.StackTrace));
                XtraMessageBox.Show(err.Message);
            }

            // The dialog closes by itself only after a successful save. bCancel closes it through
            // its DialogResult, leaving FlagOK false.
            if (_FlagOK)
                Close();
        }

        /// <summary>
        /// The four handlers below tie each editor's editability to its checkbox, so a percent or
        /// text can be typed only while its preference or requirement is ticked. Unticking locks
        /// the editor but keeps its value on screen, and Save then ignores that value.
        /// </summary>
        private void cUis_CheckedChanged(object sender, EventArgs e)
        {
            if (cUis.Checked) sProcUis.Properties.ReadOnly = false; else sProcUis.Properties.ReadOnly = true;
        }

        private void cInvalid_CheckedChanged(object sender, EventArgs e)
        {
            if (cInvalid.Checked) sProcInvalid.Properties.ReadOnly = false; else sProcInvalid.Properties.ReadOnly = true;
        }

        private void cInoe_CheckedChanged(object sender, EventArgs e)
        {
            if (cInoe.Checked == true)
                mInoe.Properties.ReadOnly = false;
            else
                mInoe.Properties.ReadOnly = true;
        }

        private void c155_CheckedChanged(object sender, EventArgs e)
        {
            if (c155.Checked == true)
                s155.Properties.ReadOnly = false;
            else
                s155.Properties.ReadOnly = true;
        }

	}
}
