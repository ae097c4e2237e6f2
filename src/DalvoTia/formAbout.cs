/*
 * Shows the program's title, and the version from the shared application state, in a fixed dialog;
 * OK closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// О программе: название и версия.
    /// </summary>
    public partial class formAbout : XtraForm
    {
        private LabelControl labelName;
        private LabelControl labelVersion;
        private SimpleButton bOK;

        public formAbout()
        {
            InitializeComponent();
            labelVersion.Text = "Версия " + SOLRILIAGlobal.oApp.ProgramVersion;
        }

        private void InitializeComponent()
        {
            this.labelName = new LabelControl();
            this.labelVersion = new LabelControl();
            this.bOK = new SimpleButton();
            this.SuspendLayout();
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Text = "Управление государственными (муниципальными) закупками";
            this.labelVersion.Location = new System.Drawing.Point(12, 40);
            this.bOK.Location = new System.Drawing.Point(150, 75);
            this.bOK.Size = new System.Drawing.Size(95, 23);
            this.bOK.Text = "OK";
            this.bOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(395, 110);
            this.Controls.AddRange(new Control[] { this.labelName, this.labelVersion, this.bOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
        }
    }
}
