/*
 * Creates or edits one set_User in a dialog. Load fills the group and rule lists from the
 * database. When the key finds an existing user, Load copies that user's values into the editors;
 * otherwise it preselects the first group. Saving checks that the trimmed login is not empty and
 * not taken by another user, then writes every editor to a new or fetched set_User in a new
 * session. After a successful save, FlagOK is true and Id returns the stored key, which for a
 * created user is the new one.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Создание (iId = -1) и изменение пользователя set_User: имя, пароль (хранится хэш), группа, правило, признаки.
    /// </summary>
    public class formEdit_User : DevExpress.XtraEditors.XtraForm
    {
        private TextEdit tName;
        private TextEdit tFullName;
        private TextEdit tPassword;
        private TextEdit tDolgnost;
        private TextEdit tPhone;
        private TextEdit tComment;
        private ComboBoxEdit cUserGroup;
        private ComboBoxEdit cRule;
        private CheckEdit chFlRoot;
        private CheckEdit chFlControl;
        private CheckEdit chPasswordChange;
        private SimpleButton bSave;
        private SimpleButton bCancel;

        /// <summary>
        /// A value of -1 means a new user; a successful save replaces it with the saved key.
        /// </summary>
        private int _iId;
        private bool _FlagOK;

        public formEdit_User(int iId = -1)
        {
            InitializeComponent();
            _iId = iId;
        }

        public bool FlagOK { get { return _FlagOK; } }
        public int Id { get { return _iId; } }

        private void formEdit_User_Load(object sender, EventArgs e)
        {
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", true))
                {
                    // The list items are the persistent objects of this session, which is disposed
                    // when Load ends; bSave_Click therefore fetches them again by Oid.
                    foreach (set_UserGroup g in new XPCollection<set_UserGroup>(session)) cUserGroup.Properties.Items.Add(g);
                    foreach (set_Rule r in new XPCollection<set_Rule>(session)) cRule.Properties.Items.Add(r);
                    // A key that finds no user leaves the editors empty and shows the creation
                    // title.
                    set_User user = _iId == -1 ? null : session.GetObjectByKey<set_User>(_iId);
                    this.Text = user == null ? " Создание пользователя" : " Редактирование пользователя";
                    if (user != null)
                    {
                        tName.Text = user.Name;
                        tFullName.Text = user.FullName;
                        tDolgnost.Text = user.Dolgnost;
                        tPhone.Text = user.Phone;
                        tComment.Text = user.Comment;
                        cUserGroup.EditValue = user.UserGroup;
                        cRule.EditValue = user.Rule;
                        chFlRoot.Checked = user.FlRoot;
                        chFlControl.Checked = user.FlControl;
                        chPasswordChange.Checked = user.PasswordChange;
                    }
                    else if (cUserGroup.Properties.Items.Count > 0) cUserGroup.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            string name = tName.Text.Trim();
            // A name made only of spaces counts as empty after Trim.
            if (name == string.Empty)
            {
                XtraMessageBox.Show("Введите имя пользователя!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tName.Focus();
                return;
            }
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", true))
                {
                    // The record itself is excluded by key: editing user 5 and keeping its name
                    // passes, while taking the name of user 7 fails; a new user with key -1 is
                    // compared against every user.
                    if (session.FindObject<set_User>(CriteriaOperator.Parse("Name==? and Oid!=?", name, _iId)) != null)
                    {
                        XtraMessageBox.Show("Пользователь с таким именем уже существует!", " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tName.Focus();
                        return;
                    }
                    // A new user gets a new GUID string and an empty password, which stays empty
                    // if the password field is left blank.
                    set_User user = _iId == -1 ? new set_User(session) { g_id = Guid.NewGuid().ToString(), Password = "" } : session.GetObjectByKey<set_User>(_iId);
                    user.Name = name;
                    // A blank full name falls back to the login, e.g. login "ivanov" with no full
                    // name stores "ivanov" in both properties.
                    user.FullName = tFullName.Text.Trim() == string.Empty ? name : tFullName.Text.Trim();
                    // пустое поле пароля оставляет прежний пароль
                    if (tPassword.Text != string.Empty) user.Password = cls_App.GetHashString(tPassword.Text);
                    user.Dolgnost = tDolgnost.Text.Trim();
                    user.Phone = tPhone.Text.Trim();
                    user.Comment = tComment.Text.Trim();
                    // The chosen items belong to the session used in Load, so each one is fetched
                    // again by Oid to get an object of this session before it is assigned.
                    user.UserGroup = cUserGroup.EditValue == null ? null : session.GetObjectByKey<set_UserGroup>(((set_UserGroup)cUserGroup.EditValue).Oid);
                    user.Rule = cRule.EditValue == null ? null : session.GetObjectByKey<set_Rule>(((set_Rule)cRule.EditValue).Oid);
                    user.FlRoot = chFlRoot.Checked;
                    user.FlControl = chFlControl.Checked;
                    user.PasswordChange = chPasswordChange.Checked;
                    // рисунок в списке пользователей: администратор 1, пользователь 3 (как у начальных записей)
                    user.ImageIndex = user.FlRoot ? 1 : 3;
                    user.Save();
                    // Id then returns this key to the caller, including the key of a newly created
                    // user.
                    _iId = user.Oid;
                    _FlagOK = true;
                }
                // Close runs only when nothing threw; on an error the message is shown and the
                // dialog stays open for another try.
                Close();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Places the label 12 pixels from the left edge and 3 pixels below the editor's top, so
        /// the texts line up; the editor goes at x 130 with a fixed 260 by 20 size.
        /// </summary>
        private void Row(string caption, Control editor, int y)
        {
            this.Controls.Add(new LabelControl { Text = caption, Location = new System.Drawing.Point(12, y + 3), AutoSize = true });
            editor.SetBounds(130, y, 260, 20);
            this.Controls.Add(editor);
        }

        /// <summary>
        /// Text and combo rows are 26 pixels apart and check boxes 24. The combo boxes disable
        /// typing, so only listed groups and rules can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.tName = new DevExpress.XtraEditors.TextEdit();
            this.tFullName = new DevExpress.XtraEditors.TextEdit();
            this.tPassword = new DevExpress.XtraEditors.TextEdit();
            this.tDolgnost = new DevExpress.XtraEditors.TextEdit();
            this.tPhone = new DevExpress.XtraEditors.TextEdit();
            this.tComment = new DevExpress.XtraEditors.TextEdit();
            this.cUserGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cRule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chFlRoot = new DevExpress.XtraEditors.CheckEdit();
            this.chFlControl = new DevExpress.XtraEditors.CheckEdit();
            this.chPasswordChange = new DevExpress.XtraEditors.CheckEdit();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.tPassword.Properties.PasswordChar = '*';
            this.cUserGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cRule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Row("Имя (логин):", this.tName, 12);
            Row("Полное имя:", this.tFullName, 38);
            Row("Пароль:", this.tPassword, 64);
            Row("Должность:", this.tDolgnost, 90);
            Row("Телефон:", this.tPhone, 116);
            Row("Комментарий:", this.tComment, 142);
            Row("Группа:", this.cUserGroup, 168);
            Row("Правило:", this.cRule, 194);
            this.chFlRoot.Text = "Администратор";
            Row("", this.chFlRoot, 220);
            this.chFlControl.Text = "Контролер";
            Row("", this.chFlControl, 244);
            this.chPasswordChange.Text = "Может менять пароль";
            Row("", this.chPasswordChange, 268);
            this.bSave.Text = "Сохранить";
            this.bSave.SetBounds(214, 300, 85, 24);
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            this.bCancel.Text = "Отмена";
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.SetBounds(305, 300, 85, 24);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(404, 336);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEdit_User";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.formEdit_User_Load);
            this.ResumeLayout(false);
        }
    }
}
