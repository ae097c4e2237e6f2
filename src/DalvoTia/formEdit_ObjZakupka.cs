/*
 * Edits one purchase object together with its nomenclature record, OKPD2 code, unit and per-year
 * quantities and sums. Load shows the object's values, but when a plan-schedule key is given, the
 * quantities and a non-zero average price come from that plan-schedule's row for the object.
 * Recalc keeps each year's sum at quantity times price as the user types, and the _load flag holds
 * it off while Load fills the editors. Save finds or creates the nomenclature by organisation and
 * name, writes the object, then copies quantities and price into the plan-schedule row, creating
 * the row when missing. The pickers keep their choices in _okei and _okpd2, which save reads again
 * by Oid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// Purchase object (set_ObjZakupka). With a plan-schedule key the quantities and the price are
    /// also written to that plan-schedule's row of the object (set_ObjectsInfoPG).
    /// </summary>
    public partial class formEdit_ObjZakupka : XtraForm
    {
        /// <summary>
        /// Replaced by the saved Oid after a save; Load resets it to -1 when the key has no record,
        /// so the next save creates one.
        /// </summary>
        private int _id;            // идентификатор записи, -1 новая
        /// <summary>
        /// Decides whether Load reads and Save writes a set_ObjectsInfoPG row; -1 turns both off.
        /// </summary>
        private int _idPG;          // план-график или -1
        private bool _FlagOK;
        /// <summary>
        /// True while Load fills the editors, so the EditValueChanged events that reach Recalc do
        /// not overwrite the stored sums.
        /// </summary>
        private bool _load;
        /// <summary>
        /// Chosen unit and code, kept across sessions; the editors only display them.
        /// </summary>
        private set_Okei _okei;
        private set_Okpd2 _okpd2;
        public bool fl_readOnly;

        public int idO { get { return _id; } }
        public bool FlagOK { get { return _FlagOK; } }

        public formEdit_ObjZakupka(int idObj, int idPlanGrafik = -1)
        {
            InitializeComponent();
            _id = idObj;
            _idPG = idPlanGrafik;
            _FlagOK = false;
        }

        /// <summary>
        /// New arrays on each access; index 0 to 3 means current year, first plan year, second plan
        /// year and later years, the same order in Load, Recalc and Save.
        /// </summary>
        private TextEdit[] Cols { get { return new TextEdit[] { tColTek, tCol1, tCol2, tColPosl }; } }
        private TextEdit[] Sums { get { return new TextEdit[] { tSumTek, tSum1, tSum2, tSumPosl }; } }

        /// <summary>
        /// A null or blank editor counts as 0.
        /// </summary>
        private static double Num(TextEdit t) { return t.EditValue == null || t.Text.Trim() == "" ? 0 : Convert.ToDouble(t.EditValue); }

        private void formEdit_ObjZakupka_Load(object sender, EventArgs e)
        {
            // Set before the editors are first assigned below, since that assignment already fires
            // Recalc.
            _load = true;
            try
            {
                string str = "Создание объекта закупки";
                // Every numeric editor gets a two-decimal numeric mask and starts at 0, so a new
                // object shows zeros.
                foreach (TextEdit t in new TextEdit[] { tPrice, tColTek, tCol1, tCol2, tColPosl, tSumTek, tSum1, tSum2, tSumPosl })
                {
                    t.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    t.Properties.Mask.EditMask = "n2";
                    t.Properties.Mask.UseMaskAsDisplayFormat = true;
                    t.EditValue = 0.0;
                }
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_ObjZakupka oz = _id != -1 ? s.GetObjectByKey<set_ObjZakupka>(_id) : null;
                    if (oz != null)
                    {
                        str = "Редактирование объекта закупки";
                        // Without a nomenclature record the name, description and unit stay empty.
                        if (oz.obj != null)
                        {
                            tName.Text = oz.obj.name;
                            mDescription.Text = oz.obj.description;
                            _okei = oz.obj.okei;
                        }
                        _okpd2 = oz.okpd2;
                        double[] c = { oz.col_tek, oz.col_1god, oz.col_2god, oz.col_posled };
                        double[] m = { oz.sum_tek, oz.sum_1god, oz.sum_2god, oz.sum_posled };
                        double price = oz.price;
                        // Строка объекта в плане-графике: количества и цена из неё.
                        set_ObjectsInfoPG opg = InfoPG(s, _id);
                        if (opg != null)
                        {
                            c = new double[] { opg.kol_fin, opg.kol_1, opg.kol_2, opg.kol_posled };
                            // The plan-schedule's average price wins only when non-zero. Example:
                            // object price 100 and average 120 show 120; average 0 shows 100. Sums
                            // always come from the object.
                            if (opg.price_srednee != 0) price = opg.price_srednee;
                        }
                        // Recalc is held off here, so stored sums appear as saved even when they
                        // differ from quantity times price.
                        for (int i = 0; i < 4; i++) { Cols[i].EditValue = c[i]; Sums[i].EditValue = m[i]; }
                        tPrice.EditValue = price;
                        cQuantityUndefined.Checked = oz.quantityUndefined;
                        mMinTreb.Text = oz.minTreb;
                        if (oz.Zakupka != null) str += " (Закупка № " + oz.Zakupka.code.number_zak + " на " + oz.Zakupka.fin_god + " г.)";
                    }
                    else _id = -1;
                    bOkei.EditValue = _okei;
                    bOkpd2.EditValue = _okpd2;
                    s.Disconnect();
                }
                this.Text = " " + str;
                if (fl_readOnly)
                {
                    // ButtonEdit and MemoEdit derive from TextEdit, so all editors placed directly
                    // on the form become read-only; the checkbox is locked and Save disabled
                    // separately.
                    foreach (Control c in this.Controls)
                        if (c is TextEdit) ((TextEdit)c).Properties.ReadOnly = true;
                    cQuantityUndefined.Properties.ReadOnly = true;
                    bSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Cleared after the try block, so it also resets when loading fails.
            _load = false;
        }

        private set_ObjectsInfoPG InfoPG(Session s, int idObj)
        {
            // Without a plan-schedule there is no row; otherwise the row is matched by
            // plan-schedule Oid and object key, and FindObject gives null when none exists.
            if (_idPG == -1) return null;
            return s.FindObject<set_ObjectsInfoPG>(CriteriaOperator.Parse("pg.Oid==? and id_obj==?", _idPG, idObj));
        }

        /// <summary>
        /// Сумма = количество * цена, когда цена задана.
        /// </summary>
        private void Recalc(object sender, EventArgs e)
        {
            // Example: price 150.5 and quantity 3 give a sum of 451.5. With price 0 the sums are
            // left as typed, so they can be entered by hand.
            if (_load) return;
            double price = Num(tPrice);
            if (price == 0) return;
            // Rounded to two decimals to match the n2 mask.
            for (int i = 0; i < 4; i++) Sums[i].EditValue = Math.Round(Num(Cols[i]) * price, 2);
        }

        private void tName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;
            // Choosing a nomenclature copies its name, description and unit; save then finds that
            // record again by name.
            int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySpr((int)cls_App.SprVariants.Spr_Nomenklatura, -1, null, null, null, "");
            if (editRes == -1) return;
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                set_Nomenklatura n = s.GetObjectByKey<set_Nomenklatura>(editRes);
                if (n != null)
                {
                    tName.Text = n.name;
                    mDescription.Text = n.description;
                    _okei = n.okei;
                    bOkei.EditValue = _okei;
                }
                s.Disconnect();
            }
        }

        private void bOkei_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;
            // The current unit is offered as the start, or -1 when none; a returned -1 means
            // nothing was chosen.
            int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySprTree((int)cls_App.SprVariants.Spr_Okei, _okei == null ? -1 : _okei.Oid);
            if (editRes == -1) return;
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                _okei = s.GetObjectByKey<set_Okei>(editRes);
                bOkei.EditValue = _okei;
                s.Disconnect();
            }
        }

        private void bOkpd2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fl_readOnly) return;
            int editRes = SOLRILIAGlobal.oFuncXpo.RunAnySprTree((int)cls_App.SprVariants.Spr_Okpd2, _okpd2 == null ? -1 : _okpd2.Oid);
            if (editRes == -1) return;
            using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                _okpd2 = s.GetObjectByKey<set_Okpd2>(editRes);
                bOkpd2.EditValue = _okpd2;
                s.Disconnect();
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            if (fl_readOnly) return;
            // Name and OKPD2 code are required; focus moves to the editor at fault.
            if (tName.Text.Trim() == string.Empty)
            {
                XtraMessageBox.Show("Введите наименование объекта.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tName.Focus();
                return;
            }
            if (_okpd2 == null)
            {
                XtraMessageBox.Show("Выберите код ОКПД2.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bOkpd2.Focus();
                return;
            }
            try
            {
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                    set_ObjZakupka oz = _id != -1 ? s.GetObjectByKey<set_ObjZakupka>(_id) : null;
                    if (oz == null)
                        oz = new set_ObjZakupka(s) { g_id = Guid.NewGuid().ToString(), date = DateTime.Now, org = org };

                    // Номенклатура ищется по организации и наименованию, как при импорте.
                    set_Nomenklatura n = s.FindObject<set_Nomenklatura>(CriteriaOperator.Parse("org==? and name==?", oz.org, tName.Text.Trim()));
                    // A changed name links the object to another or a new record; the previous
                    // nomenclature record is left unchanged.
                    if (n == null) n = new set_Nomenklatura(s) { g_id = Guid.NewGuid().ToString(), org = oz.org, name = tName.Text.Trim() };
                    n.description = mDescription.Text.Trim();
                    // Read by Oid in this session because _okei came from a disposed one.
                    n.okei = _okei == null ? null : s.GetObjectByKey<set_Okei>(_okei.Oid);
                    n.Save();

                    oz.obj = n;
                    oz.okpd2 = s.GetObjectByKey<set_Okpd2>(_okpd2.Oid);
                    oz.col_tek = Num(tColTek); oz.col_1god = Num(tCol1); oz.col_2god = Num(tCol2); oz.col_posled = Num(tColPosl);
                    oz.sum_tek = Num(tSumTek); oz.sum_1god = Num(tSum1); oz.sum_2god = Num(tSum2); oz.sum_posled = Num(tSumPosl);
                    oz.price = Num(tPrice);
                    oz.quantityUndefined = cQuantityUndefined.Checked;
                    oz.minTreb = mMinTreb.Text.Trim();
                    oz.Save();

                    // The plan-schedule row is written only when the key resolves to a
                    // plan-schedule.
                    set_PlanGrafikZak pg = _idPG != -1 ? s.GetObjectByKey<set_PlanGrafikZak>(_idPG) : null;
                    if (pg != null)
                    {
                        // Looked up after oz.Save, so a new object already has the Oid stored in
                        // id_obj.
                        set_ObjectsInfoPG opg = InfoPG(s, oz.Oid);
                        if (opg == null)
                        {
                            opg = new set_ObjectsInfoPG(s) { g_id = Guid.NewGuid().ToString(), id_obj = oz.Oid };
                            // Adding to the plan-schedule's Objects collection links the row,
                            // which InfoPG later finds through pg.Oid.
                            pg.Objects.Add(opg);
                        }
                        opg.kol_fin = oz.col_tek; opg.kol_1 = oz.col_1god; opg.kol_2 = oz.col_2god; opg.kol_posled = oz.col_posled;
                        opg.price_srednee = oz.price;
                        // The row's own price is overwritten only when the quantity is undefined;
                        // otherwise it keeps its value.
                        if (oz.quantityUndefined) opg.price = oz.price;
                        opg.Save();
                    }

                    // The saved key is what idO returns to the caller.
                    _id = oz.Oid;
                    _FlagOK = true;
                    s.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Closes only on success; on an exception the form stays open with the entries.
            if (_FlagOK) Close();
        }
    }
}
