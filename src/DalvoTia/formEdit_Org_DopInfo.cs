/*
 * Edits seventeen extra text values of an organization record in a fixed-layout dialog. The
 * constructor fills the public fields from its arguments. On load, an existing record (id other
 * than -1) found by key replaces those values, and the fields are then copied into the editors.
 * Saving trims every editor back into the fields and, for an existing record, writes them to
 * set_Org in a new session. After the dialog closes, the caller checks FlagOK and, for a new
 * organization, reads the public fields.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Дополнительные сведения организации: уполномоченный орган, исполнитель, утверждающий, путь к базе Смета.
    /// Для новой организации (id = -1) значения возвращаются в открытых полях; для существующей - сохраняются в set_Org.
    /// </summary>
    public class formEdit_Org_DopInfo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These fields are filled by the constructor, replaced on load from the database and
        /// overwritten on save; the caller reads them after a successful close.
        /// </summary>
        public string _NameUpoln, _AdresUpoln, _PhoneUpoln, _MailUpoln, _OKPOUpoln, _OKTMOUpoln, _IspolF, _IspolI, _IspolO,
            _IspolTel, _IspolFax, _IspolMail, _UtvF, _UtvI, _UtvO, _UtvDolg, _PathSmeta;

        /// <summary>
        /// Captions[i] labels edits[i], and both follow the order of the Values array, so adding a
        /// field means changing Captions, the size of edits, Values and the save assignments
        /// together.
        /// </summary>
        private static readonly string[] Captions = { "Уполномоченный орган:", "Адрес:", "Телефон:", "E-mail:", "ОКПО:", "ОКТМО:",
            "Исполнитель: фамилия", "имя", "отчество", "телефон", "факс", "e-mail", "Утверждающий: фамилия", "имя", "отчество",
            "должность", "Путь к базе Смета:" };
        /// <summary>
        /// The editors are created in InitializeComponent; index 16 is the path editor, which Load
        /// may make read-only.
        /// </summary>
        private TextEdit[] edits = new TextEdit[17];
        private SimpleButton bSave;
        private SimpleButton bCancel;
        private int _iId;
        private bool _FlagOK;

        public formEdit_Org_DopInfo(int id, string NameUpoln, string AdresUpoln, string PhoneUpoln, string MailUpoln, string OKPOUpoln,
            string OKTMOUpoln, string IspolF, string IspolI, string IspolO, string IspolTel, string IspolFax, string IspolMail,
            string UtvF, string UtvI, string UtvO, string UtvDolg, string PathSmeta)
        {
            InitializeComponent();
            _iId = id;
            // The arguments are stored through the Values setter, which depends on exactly this
            // order of 17 items.
            Values = new[] { NameUpoln, AdresUpoln, PhoneUpoln, MailUpoln, OKPOUpoln, OKTMOUpoln, IspolF, IspolI, IspolO,
                IspolTel, IspolFax, IspolMail, UtvF, UtvI, UtvO, UtvDolg, PathSmeta };
        }

        public bool FlagOK { get { return _FlagOK; } }

        // Все 17 значений в порядке конструктора
        private string[] Values
        {
            get
            {
                // Each read builds a new array, so changing its items leaves the fields unchanged.
                return new[] { _NameUpoln, _AdresUpoln, _PhoneUpoln, _MailUpoln, _OKPOUpoln, _OKTMOUpoln, _IspolF, _IspolI, _IspolO,
                    _IspolTel, _IspolFax, _IspolMail, _UtvF, _UtvI, _UtvO, _UtvDolg, _PathSmeta };
            }
            set
            {
                // Only indexes 0 to 16 are read: a shorter array throws IndexOutOfRangeException,
                // and extra items are ignored.
                _NameUpoln = value[0]; _AdresUpoln = value[1]; _PhoneUpoln = value[2]; _MailUpoln = value[3]; _OKPOUpoln = value[4];
                _OKTMOUpoln = value[5]; _IspolF = value[6]; _IspolI = value[7]; _IspolO = value[8]; _IspolTel = value[9];
                _IspolFax = value[10]; _IspolMail = value[11]; _UtvF = value[12]; _UtvI = value[13]; _UtvO = value[14];
                _UtvDolg = value[15]; _PathSmeta = value[16];
            }
        }

        private void formEdit_Org_DopInfo_Load(object sender, EventArgs e)
        {
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);
            try
            {
                // A new organization has no row yet, so the values passed to the constructor stay
                // as shown.
                if (_iId != -1)
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", true))
                    {
                        set_Org org = session.GetObjectByKey<set_Org>(_iId);
                        // If no set_Org has this key, the constructor values are kept.
                        if (org != null)
                            Values = new[] { org.NameUpoln, org.AdresUpoln, org.PhoneUpoln, org.MailUpoln, org.OKPOUpoln, org.OKTMOUpoln,
                                org.IspolF, org.IspolI, org.IspolO, org.IspolTel, org.IspolFax, org.IspolMail, org.UtvF, org.UtvI,
                                org.UtvO, org.UtvDolg, org.PathSmeta };
                    }
                string[] v = Values;
                // Null fields show as empty text, so every editor gets a non-null string.
                for (int i = 0; i < edits.Length; i++) edits[i].Text = v[i] ?? "";
                // при одной базе Смета для всех организаций путь не задается
                edits[16].Properties.ReadOnly = SOLRILIAGlobal.oApp.AppParam.fl_OneBaseSmeta;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each editor's trimmed text goes back to the field with the same index, e.g. "
                // 123 " in the OKPO editor is stored as "123".
                Values = Array.ConvertAll(edits, t => t.Text.Trim());
                if (_iId != -1)
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", true))
                    {
                        set_Org org = session.GetObjectByKey<set_Org>(_iId);
                        if (org != null)
                        {
                            org.NameUpoln = _NameUpoln; org.AdresUpoln = _AdresUpoln; org.PhoneUpoln = _PhoneUpoln; org.MailUpoln = _MailUpoln;
                            org.OKPOUpoln = _OKPOUpoln; org.OKTMOUpoln = _OKTMOUpoln; org.IspolF = _IspolF; org.IspolI = _IspolI;
                            org.IspolO = _IspolO; org.IspolTel = _IspolTel; org.IspolFax = _IspolFax; org.IspolMail = _IspolMail;
                            org.UtvF = _UtvF; org.UtvI = _UtvI; org.UtvO = _UtvO; org.UtvDolg = _UtvDolg;
                            // With one shared Смета base, the path for each organization is
                            // cleared instead of saved.
                            org.PathSmeta = SOLRILIAGlobal.oApp.AppParam.fl_OneBaseSmeta ? "" : _PathSmeta;
                            org.Save();
                        }
                    }
                // This is reached only after the write succeeds; an exception shows its message,
                // leaves FlagOK false and keeps the dialog open.
                _FlagOK = true;
                Close();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lays out 17 label and editor rows 26 pixels apart starting at y 12, so the last row sits
        /// at 428, above the buttons at 464. Cancel closes with DialogResult.Cancel and leaves
        /// FlagOK false.
        /// </summary>
        private void InitializeComponent()
        {
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            for (int i = 0; i < edits.Length; i++)
            {
                this.edits[i] = new DevExpress.XtraEditors.TextEdit();
                this.edits[i].SetBounds(175, 12 + i * 26, 285, 20);
                this.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = Captions[i], Location = new System.Drawing.Point(12, 15 + i * 26), AutoSize = true });
                this.Controls.Add(this.edits[i]);
            }
            this.bSave.Text = "Сохранить";
            this.bSave.SetBounds(284, 464, 85, 24);
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            this.bCancel.Text = "Отмена";
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.SetBounds(375, 464, 85, 24);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(474, 500);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEdit_Org_DopInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Дополнительная информация";
            this.Load += new System.EventHandler(this.formEdit_Org_DopInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
