/*
 * A dialog that creates or edits one set_NPA record through XPO. The constructor stores the record
 * key, where -1 means a new record. On Load the form opens a session and either fills the editors
 * from the stored record or, for a new record, sets the actual flag to true; then it sets the
 * caption. The Save button checks the name, date and number, refuses a duplicate and writes the
 * record in a fresh session. It then puts the record's key in idZ and sets FlagOK before closing,
 * and callers read both after the dialog returns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.RepositoryItems;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using DalvoTia;
using DevExpress.Xpo;

namespace DalvoTia
{
    public partial class formEdit_NPA : DevExpress.XtraEditors.XtraForm
    {
        #region свойства формы
        private int _id;            // идентификатор записи
        private bool _FlagOK;       // признак удачного окончания выбода из формы

        public int idZ { get { return _id; } }
        public bool FlagOK { get { return _FlagOK; } } //признак удачного окончания выбода из формы   
        #endregion

        /// <summary>
        /// An iId of -1, the default, means a new record; any other value is the Oid of the record
        /// to edit.
        /// </summary>
        public formEdit_NPA(int iId = -1)
        {
            InitializeComponent();
            _id = iId;
            _FlagOK = false;
        }

        private void formEdit_NPA_Load(object sender, EventArgs e)
        {
            try
            {
                string vTEXT = string.Empty;

                using (DevExpress.Xpo.Session SessLoad = BVVGlobal.oXpo.Get_Session(string.Empty))
                {
                    if (_id != -1) // редактирование данных, которые уже есть в базе
                    {
                        vTEXT = "Редактирование НПА";

                        set_NPA sz_load = SessLoad.GetObjectByKey<set_NPA>(_id);
                        // If no record has that key, the editors stay empty but the caption still
                        // reads as editing.
                        if (sz_load != null)
                        {
                            tNumReestr.Text = sz_load.num_reestr;
                            tNum.Text = sz_load.number;
                            dDate.EditValue = sz_load.date;
                            mFullName.Text = sz_load.full_name;
                            mParagraphs.Text = sz_load.paragraphs;
                            cActual.EditValue = sz_load.actual;
                        }
                        
                    }
                    else
                    {
                        vTEXT = "Создание НПА";
                        // Save casts cActual.EditValue to bool, so a new record gets a value here.
                        cActual.EditValue = true;
                    }
                    
                    SessLoad.Disconnect();
                    this.Text = " " + vTEXT;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with message and stack trace and shown to the user, and the
                // form stays open.
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: name, date, number. The first empty field shows a
                // warning, gets focus and stops the save before any session is opened.
                if (mFullName.Text.Trim() == string.Empty)
                {
                    XtraMessageBox.Show("Введите наименование.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    mFullName.Focus();
                    return;
                }
                // Both a null date and DateTime.MinValue count as missing.
                if (dDate.EditValue == null || ((DateTime)dDate.EditValue) == DateTime.MinValue)
                {
                    XtraMessageBox.Show("Введите дату принятия.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dDate.Focus();
                    dDate.SelectAll();
                    return;
                }
                if (tNum.Text.Trim() == string.Empty)
                {
                    XtraMessageBox.Show("Введите номер документа.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tNum.Focus();
                    return;
                }
                
                // The duplicate check looks for another record, since Oid!=_id keeps the edited
                // record from matching itself. It matches on the same non-empty registry number,
                // or on the same date, number and full name together. For example, editing record
                // 5 with registry number R1 is refused if record 7 also has R1; an empty registry
                // number can only match through the date, number and name.
                using (DevExpress.Xpo.Session InsertSession = BVVGlobal.oXpo.Get_Session(string.Empty))
                {
                    // Проверка нет ли документа уже в базе.
                    set_NPA NewNPA = InsertSession.FindObject<set_NPA>(
                             CriteriaOperator.Parse(@"((num_reestr==? and !IsNullOrEmpty(num_reestr)) or (date==? and number==? and full_name==?)) and Oid!=?",
                             tNumReestr.Text.Trim(), (DateTime)dDate.EditValue, tNum.Text.Trim(), mFullName.Text.Trim(), _id)
                             );
                    // A match stops the save without writing anything, and FlagOK stays false, so
                    // the dialog stays open.
                    if (NewNPA != null)
                    {
                        XtraMessageBox.Show("Такой документ (или документ с данным реестровым номером) уже есть в базе.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A new record gets a fresh GUID string in g_id; an existing one is loaded by
                    // key in this session so its changes are saved through it.
                    if (_id == -1)  NewNPA = new set_NPA(InsertSession) {g_id = Guid.NewGuid().ToString() };
                    else            NewNPA = InsertSession.GetObjectByKey<set_NPA>(_id);

                    // If the record being edited is not found, nothing is saved and FlagOK stays
                    // false.
                    if (NewNPA != null)
                    {
                        NewNPA.num_reestr = tNumReestr.Text.Trim();
                        NewNPA.number = tNum.Text.Trim();
                        NewNPA.date = (DateTime)dDate.EditValue;
                        NewNPA.full_name = mFullName.Text.Trim();
                        NewNPA.paragraphs = mParagraphs.Text.Trim();
                        NewNPA.actual = (bool)cActual.EditValue;
                        NewNPA.dateUpdate = DateTime.Now;

                        NewNPA.Save();       

                        // For a new record the -1 is replaced by the Oid read after Save, so idZ
                        // gives the caller the new key.
                        _id = NewNPA.Oid;

                        _FlagOK = true;
                    } 
                     
                    InsertSession.Disconnect();
                }

            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            
            // The dialog closes only after a successful save; after a failed check, a duplicate or
            // an error it stays open for correction.
            if(_FlagOK) Close();
        }        
    }
}
