/*
 * Shows a login dialog that lists set_User names and preselects the user stored in the application
 * state. On OK, the typed password is hashed and looked up together with the chosen name. A match
 * becomes the current user in the global state and is also written to the local setting User. If
 * an organization argument was given, it then selects a set_Org by INN or by name.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Вход в программу: пользователь и пароль сверяются с set_User так же, как в
    /// FillSettingsParameters. OK с FlagOK = false означает неудачную попытку.
    /// </summary>
    public partial class formLogin : XtraForm
    {
        private bool _FlagOK;
        private string _org_arg;
        public bool FlagOK { get { return _FlagOK; } }

        private LabelControl labelUser;
        private LabelControl labelPassword;
        private ComboBoxEdit cbUser;
        private TextEdit tPassword;
        private SimpleButton bOK;
        private SimpleButton bCancel;

        public formLogin(string org_arg)
        {
            InitializeComponent();
            // Null becomes empty, so the later check only needs to compare with "".
            _org_arg = org_arg ?? "";
            _FlagOK = false;
        }

        private void formLogin_Load(object sender, EventArgs e)
        {
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                foreach (set_User user in new XPCollection<set_User>(ses)) cbUser.Properties.Items.Add(user.Name);
                ses.Disconnect();
            }
            cbUser.EditValue = SOLRILIAGlobal.oApp.User;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string sUser = Convert.ToString(cbUser.EditValue);
            // Passwords are stored as hashes (as formEdit_User writes them), so the typed text is
            // hashed the same way before the lookup.
            string sPassword = cls_App.GetHashString(tPassword.Text);
            using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
            {
                set_User oUser = ses.FindObject<set_User>(CriteriaOperator.Parse("Name==? and (IsNullOrEmpty(Password) or Password==?)", sUser, sPassword));
                if (oUser == null)
                {
                    XtraMessageBox.Show("Неверное имя пользователя или пароль.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                SOLRILIAGlobal.oXpo.User = oUser;
                SOLRILIAGlobal.oApp.User = sUser;
                SOLRILIAGlobal.oApp.Password = sPassword;
                // The chosen name is saved as the local setting, so the next login preselects it
                // through oApp.User.
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "User", sUser, true, true);
                if (_org_arg != "")
                {
                    // The same argument is tried as INN and as name; with no match, the current
                    // organization is kept.
                    set_Org oOrg = ses.FindObject<set_Org>(CriteriaOperator.Parse("INN==? or Name==?", _org_arg, _org_arg));
                    if (oOrg != null) SOLRILIAGlobal.oXpo.Org = oOrg;
                }
                ses.Disconnect();
            }
            // This is reached only after a user match, so FlagOK stays false after a rejected
            // login.
            _FlagOK = true;
        }

        private void InitializeComponent()
        {
            this.labelUser = new LabelControl();
            this.labelPassword = new LabelControl();
            this.cbUser = new ComboBoxEdit();
            this.tPassword = new TextEdit();
            this.bOK = new SimpleButton();
            this.bCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelUser.Location = new System.Drawing.Point(12, 15);
            this.labelUser.Text = "Пользователь:";
            this.labelPassword.Location = new System.Drawing.Point(12, 45);
            this.labelPassword.Text = "Пароль:";
            this.cbUser.Location = new System.Drawing.Point(110, 12);
            this.cbUser.Size = new System.Drawing.Size(200, 20);
            this.tPassword.Location = new System.Drawing.Point(110, 42);
            this.tPassword.Size = new System.Drawing.Size(200, 20);
            this.tPassword.Properties.PasswordChar = '*';
            this.bOK.Location = new System.Drawing.Point(110, 80);
            this.bOK.Size = new System.Drawing.Size(95, 23);
            this.bOK.Text = "Войти";
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            this.bCancel.Location = new System.Drawing.Point(215, 80);
            this.bCancel.Size = new System.Drawing.Size(95, 23);
            this.bCancel.Text = "Отмена";
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(325, 115);
            this.Controls.AddRange(new Control[] { this.labelUser, this.labelPassword, this.cbUser, this.tPassword, this.bOK, this.bCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Вход в программу";
            this.Load += new EventHandler(this.formLogin_Load);
            this.ResumeLayout(false);
        }
    }
}
