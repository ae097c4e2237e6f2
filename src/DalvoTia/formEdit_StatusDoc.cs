/*
 * Shows one record's status and lets the user change it, in one of two modes chosen by constructor
 * flags: a document-status record (set_StatusDoc), or, when fl_zak is set, a procurement record
 * (set_PlanGrafikZak if fl_pg is set, otherwise set_PlanZak). The Load handler fills the status
 * list for the chosen mode and reads the record by _id in its own XPO session. The Save handler
 * opens a new session, checks the user's rights and writes the chosen status. Both handlers log
 * and show any exception instead of rethrowing it. Callers read FlagOK afterwards, because the
 * form closes itself only after a successful save; Cancel closes it through its DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    public class formEdit_StatusDoc : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tGod;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cStatus;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit mComment;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.TextEdit tType;
        private DevExpress.XtraEditors.TextEdit tOrg;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tSum;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_StatusDoc));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tGod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.mComment = new DevExpress.XtraEditors.MemoEdit();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tType = new DevExpress.XtraEditors.TextEdit();
            this.tOrg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tSum = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tGod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(31, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Организация:";
            // 
            // tGod
            // 
            this.tGod.Location = new System.Drawing.Point(107, 12);
            this.tGod.Name = "tGod";
            this.tGod.Properties.ReadOnly = true;
            this.tGod.Size = new System.Drawing.Size(76, 20);
            this.tGod.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(78, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Год:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(204, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Тип документа:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 67);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(98, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Статус документа:";
            // 
            // cStatus
            // 
            this.cStatus.Location = new System.Drawing.Point(107, 64);
            this.cStatus.Name = "cStatus";
            this.cStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cStatus.Size = new System.Drawing.Size(145, 20);
            this.cStatus.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(30, 93);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(71, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Комментарий:";
            // 
            // mComment
            // 
            this.mComment.Location = new System.Drawing.Point(107, 90);
            this.mComment.Name = "mComment";
            this.mComment.Size = new System.Drawing.Size(339, 64);
            this.mComment.TabIndex = 9;
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(371, 160);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 63;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(292, 160);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 62;
            this.bCancel.Text = "Отмена";
            // 
            // tType
            // 
            this.tType.Location = new System.Drawing.Point(292, 12);
            this.tType.Name = "tType";
            this.tType.Properties.ReadOnly = true;
            this.tType.Size = new System.Drawing.Size(154, 20);
            this.tType.TabIndex = 64;
            // 
            // tOrg
            // 
            this.tOrg.Location = new System.Drawing.Point(107, 38);
            this.tOrg.Name = "tOrg";
            this.tOrg.Properties.ReadOnly = true;
            this.tOrg.Size = new System.Drawing.Size(339, 20);
            this.tOrg.TabIndex = 65;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(66, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 13);
            this.labelControl6.TabIndex = 66;
            this.labelControl6.Text = "Сумма:";
            this.labelControl6.Visible = false;
            // 
            // tSum
            // 
            this.tSum.Location = new System.Drawing.Point(107, 160);
            this.tSum.Name = "tSum";
            this.tSum.Size = new System.Drawing.Size(120, 20);
            this.tSum.TabIndex = 67;
            this.tSum.Visible = false;
            // 
            // formEdit_StatusDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 188);
            this.Controls.Add(this.tSum);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.tOrg);
            this.Controls.Add(this.tType);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.mComment);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cStatus);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tGod);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_StatusDoc";
            this.Text = "Статус документа";
            this.Load += new System.EventHandler(this.formEdit_StatusDoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tGod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Holds designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Primary key of the record to load and save, taken as is by GetObjectByKey; -1 means no
        /// key was given, and Load then leaves every field empty.
        /// </summary>
        private int _id;
        /// <summary>
        /// Set only by bSave_Click after a save goes through, and also when nothing changed; it
        /// decides whether the form closes.
        /// </summary>
        private bool _FlagOK;
        
        /// <summary>
        /// Selects procurement mode, which changes the status list, shows the sum field and
        /// switches the save rules.
        /// </summary>
        private bool fl_zak;
        /// <summary>
        /// Used only in procurement mode to choose set_PlanGrafikZak over set_PlanZak.
        /// </summary>
        private bool fl_pg;

        public formEdit_StatusDoc(int iId = -1, bool zak = false, bool pg = false)
        {
            InitializeComponent();

            _id = iId;
            _FlagOK = false;
            fl_zak = zak;
            fl_pg = pg;
        }

        public int idZ { get { return _id; } }

        public bool FlagOK { get { return _FlagOK; } }

        private void formEdit_StatusDoc_Load(object sender, EventArgs e)
        {
            // Places the form with cls_App.GetStartPositionPoint, passing the form's current size.
            this.Location = cls_App.GetStartPositionPoint(200, 150, this.Width, this.Height);

            try
            {
                // A four-digit numeric mask, also used for display, so the year field shows the
                // value that is loaded as text.
                tGod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tGod.Properties.Mask.EditMask = "####";
                tGod.Properties.Mask.UseMaskAsDisplayFormat = true;

                tSum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tSum.Properties.Mask.EditMask = "c2";
                tSum.Properties.Mask.UseMaskAsDisplayFormat = true;

                // The item texts must match the stored status strings exactly, because Load
                // selects items with IndexOf and Save compares the selected text against these
                // same literals.
                if (!fl_zak)
                {
                    cStatus.Properties.Items.Clear();
                    cStatus.Properties.Items.Add("В разработке");
                    cStatus.Properties.Items.Add("Подготовлен");
                    cStatus.Properties.Items.Add("На проверке");
                    cStatus.Properties.Items.Add("Утверждён");
                    cStatus.Properties.Items.Add("Отклонён");
                }
                else
                {
                    tSum.Visible = true;
                    labelControl6.Visible = true;

                    cStatus.Properties.Items.Clear();
                    // An empty first item lets a procurement whose stored status is an empty
                    // string select index 0. A stored value not in the list gives -1, which leaves
                    // nothing selected.
                    cStatus.Properties.Items.Add("");
                    cStatus.Properties.Items.Add("Завершена");
                    cStatus.Properties.Items.Add("Отменена");
                    cStatus.Properties.Items.Add("Не состоялась");
                }

                using (Session s = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    if (_id != -1)
                    {
                        if (!fl_zak)
                        {
                            set_StatusDoc sd = (set_StatusDoc)s.GetObjectByKey(typeof(set_StatusDoc), _id);

                            if (sd != null)
                            {
                                tGod.Text = sd.god.ToString();
                                tOrg.Text = sd.org.Name;
                                tType.Text = sd.type_doc;
                                mComment.Text = sd.comment;

                                // IndexOf returns -1 for a status not in the list, and setting
                                // SelectedIndex to -1 clears the selection.
                                cStatus.SelectedIndex = cStatus.Properties.Items.IndexOf(sd.status);
                            }
                        }
                        else
                        {
                            tType.Text = "Закупка";
                            mComment.Text = "";
                            mComment.Properties.ReadOnly = true;

                            labelControl1.Text = "ИКЗ:";
                            // Moves the renamed label so its left edge lines up with the "Год:"
                            // label above it.
                            labelControl1.Location = new System.Drawing.Point(labelControl2.Location.X, labelControl1.Location.Y);

                            if (fl_pg)
                            {
                                set_PlanGrafikZak pg = (set_PlanGrafikZak)s.GetObjectByKey(typeof(set_PlanGrafikZak), _id);

                                tGod.Text = pg.fin_god;
                                // Builds the code shown from ikz: characters 0–25, then num_in_ikz
                                // in place of positions 26–28, then the seven characters at 29–35.
                                // For example, a 36-character code keeps its first 26 and last 7
                                // characters around the inserted number. A shorter ikz makes
                                // Substring throw, and the catch below reports the error.
                                tOrg.Text = pg.zakupka.code.ikz.Substring(0, 26) + pg.num_in_ikz + pg.zakupka.code.ikz.Substring(29, 7);

                                cStatus.SelectedIndex = cStatus.Properties.Items.IndexOf(pg.status_zak);

                                tSum.EditValue = pg.sum_zak;
                            }
                            else
                            {
                                set_PlanZak pz = (set_PlanZak)s.GetObjectByKey(typeof(set_PlanZak), _id);

                                tGod.Text = pz.fin_god;
                                // Same layout as the plan-schedule branch, but the three middle
                                // positions are always filled with "000".
                                tOrg.Text = pz.zakupka.code.ikz.Substring(0, 26) + "000" + pz.zakupka.code.ikz.Substring(29, 7);

                                cStatus.SelectedIndex = cStatus.Properties.Items.IndexOf(pz.status_zak);

                                tSum.EditValue = pz.sum_zak;
                            }
                        }
                    }

                    // Closes the session's connection before the using block disposes it.
                    s.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Logs the message and the stack trace, then shows the message to the user; the
                // form stays open either way.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n" +
                         "                         {1}", ex.Message, ex.StackTrace));

                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session s = SOLRILIAGlobal.oXpo.Get_Session())
                {
                    set_User user;
                    set_Org org;
                    string nST;

                    if (!fl_zak)
                    {
                        user = SOLRILIAGlobal.oXpo.GetUserBySession(s);
                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                        // Reads the text of the selected item. If nothing is selected, the index
                        // is -1, the indexer throws, and the catch reports it.
                        nST = cStatus.Properties.Items[cStatus.SelectedIndex].ToString();

                        // Only users with FlControl may set the three review statuses.
                        if ((nST == "Утверждён" || nST == "Отклонён" || nST == "На проверке") && !user.FlControl)
                        {
                            XtraMessageBox.Show("Недостаточно прав для установления данного статуса.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        // A controlling user whose OrgsRead contains the session's org may set
                        // only those three statuses. Together with the previous check, each kind
                        // of user is limited to its own group of statuses.
                        if (user.FlControl && user.OrgsRead.IndexOf(org) >= 0 && (nST != "Утверждён" && nST != "Отклонён" && nST != "На проверке"))
                        {
                            XtraMessageBox.Show("Недостаточно прав для установления данного статуса.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        set_StatusDoc sd = (set_StatusDoc)s.GetObjectByKey(typeof(set_StatusDoc), _id);

                        // A non-controlling user cannot change a document whose stored status is
                        // "На проверке", whatever status they pick.
                        if (!user.FlControl && sd.status == "На проверке")
                        {
                            XtraMessageBox.Show("Документ находится на проверке, невозможно изменить статус.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        set_StatusDoc sdn = null;

                        if (sd != null)
                        {
                            string comment = mComment.Text.Trim();

                            // If neither the status nor the trimmed comment differs, nothing is
                            // written, yet _FlagOK is still set below, so the dialog closes as if
                            // saved.
                            if (sd.status != nST || sd.comment != comment)
                            {
                                // Compares calendar days as short-date strings. An edit on a later
                                // day keeps history: a new record takes over fl_last and the old
                                // one is cleared. Edits on the same day overwrite the current
                                // record. For example, a record last updated yesterday gets a new
                                // row, while one updated earlier today is changed in place.
                                if (sd.date_update.ToShortDateString() != DateTime.Now.ToShortDateString())
                                {
                                    // The new record copies year, org and document type from the
                                    // current one and takes a fresh Guid, with the current time
                                    // and user.
                                    sdn = new set_StatusDoc(s);
                                    sdn.g_id = Guid.NewGuid().ToString();
                                    sdn.fl_last = true;
                                    sdn.god = sd.god;
                                    sdn.org = sd.org;
                                    sdn.type_doc = sd.type_doc;
                                    sdn.comment = comment;
                                    sdn.status = nST;
                                    sdn.date_update = DateTime.Now;
                                    sdn.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);

                                    sdn.Save();

                                    sd.fl_last = false;

                                    sd.Save();

                                    // sd.status still holds the old status here, so the approval
                                    // record is touched only when the status actually changes to
                                    // "Утверждён".
                                    if (sd.status != nST && nST == "Утверждён")
                                    {
                                        // Looks up the approval record by year as a string,
                                        // document type and the session's org, not sd.org.
                                        set_confirmDate scd = s.FindObject<set_confirmDate>(CriteriaOperator.Parse("year==? and type_doc==? and org==?",
                                            sdn.god.ToString(), sdn.type_doc, org));

                                        // Creates the approval record the first time this year,
                                        // type and org are approved.
                                        if (scd == null)
                                        {
                                            scd = new set_confirmDate(s);
                                            scd.g_id = System.Guid.NewGuid().ToString();
                                            scd.org = org;
                                            scd.date = DateTime.Now.Date;
                                            scd.year = sdn.god.ToString();
                                            scd.type_doc = sdn.type_doc;
                                            scd.dateCreate = DateTime.Now;
                                            scd.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);

                                            scd.Save();
                                        }
                                        else
                                        {
                                            // Rewrites the approval date only when it differs from
                                            // today, so a second approval on the same day keeps
                                            // the first timestamp.
                                            if (scd.date.Date != DateTime.Now.Date)
                                            {
                                                scd.date = DateTime.Now.Date;
                                                scd.dateCreate = DateTime.Now;
                                                scd.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);
                                                scd.Save();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This check must come before the assignments below, which
                                    // overwrite sd.status; after them the status comparison could
                                    // never be true.
                                    if (sd.status != nST && nST == "Утверждён")
                                    {
                                        set_confirmDate scd = s.FindObject<set_confirmDate>(CriteriaOperator.Parse("year==? and type_doc==? and org==?",
                                            sd.god.ToString(), sd.type_doc, org));

                                        if (scd == null)
                                        {
                                            scd = new set_confirmDate(s);
                                            scd.g_id = System.Guid.NewGuid().ToString();
                                            scd.org = org;
                                            scd.date = DateTime.Now.Date;
                                            scd.year = sd.god.ToString();
                                            scd.type_doc = sd.type_doc;
                                            scd.dateCreate = DateTime.Now;
                                            scd.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);

                                            scd.Save();
                                        }
                                        else
                                        {
                                            if (scd.date.Date != DateTime.Now.Date)
                                            {
                                                scd.date = DateTime.Now.Date;
                                                scd.dateCreate = DateTime.Now;
                                                scd.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);
                                                scd.Save();
                                            }
                                        }
                                    }

                                    sd.comment = comment;
                                    sd.status = nST;
                                    sd.date_update = DateTime.Now;
                                    sd.user = SOLRILIAGlobal.oXpo.GetUserBySession(s);

                                    sd.Save();
                                }
                            }

                            // Marks success whenever the record exists, including when nothing
                            // changed.
                            _FlagOK = true;
                        }
                    }
                    else
                    {
                        // Procurement mode uses the same user, org and selected-text lookup as
                        // document mode.
                        user = SOLRILIAGlobal.oXpo.GetUserBySession(s);
                        org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                        nST = cStatus.Properties.Items[cStatus.SelectedIndex].ToString();

                        // Users whose OrgsRead contains the session's org cannot edit procurements
                        // at all.
                        if (user.OrgsRead.IndexOf(org) >= 0)
                        {
                            XtraMessageBox.Show("Недостаточно прав для редактирования.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        if (fl_pg)
                        {
                            set_PlanGrafikZak pg = (set_PlanGrafikZak)s.GetObjectByKey(typeof(set_PlanGrafikZak), _id);

                            // The cancelChance rules apply only when num_izm is non-zero and
                            // obosnovanie_spr is set: the value "0" blocks "Отменена", and "2"
                            // blocks "Завершена" and "Не состоялась".
                            if (pg.num_izm != 0 && pg.obosnovanie_spr != null)
                            {
                                if (pg.obosnovanie_spr.cancelChance == "0" && nST == "Отменена")
                                {
                                    XtraMessageBox.Show("Закупка не может быть отменена.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                if (pg.obosnovanie_spr.cancelChance == "2" && (nST == "Завершена" || nST == "Не состоялась"))
                                {
                                    XtraMessageBox.Show("Закупка должна быть отменена.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }

                            // A sum is kept only for "Завершена". Every other status, including
                            // the empty one, resets it to 0. A null EditValue converts to 0.
                            if (nST == "Завершена")
                                pg.sum_zak = Convert.ToDouble(tSum.EditValue);
                            else
                                pg.sum_zak = 0; 

                            pg.status_zak = nST;

                            pg.Save();

                            _FlagOK = true;
                        }
                        else
                        {
                            set_PlanZak pz = (set_PlanZak)s.GetObjectByKey(typeof(set_PlanZak), _id);

                            if (nST == "Завершена")
                                pz.sum_zak = Convert.ToDouble(tSum.EditValue);
                            else
                                pz.sum_zak = 0; 
                            
                            // Cancelling a plan, or marking it "Не состоялась", gives every
                            // plan-schedule entry of its zakupka the same status and a zero sum,
                            // each saved separately before the plan itself.
                            if (nST == "Отменена" || nST == "Не состоялась")
                            {
                                foreach (set_PlanGrafikZak pp in pz.zakupka.PGs)
                                {
                                    pp.status_zak = nST;
                                    pp.sum_zak = 0;

                                    pp.Save();
                                }
                            }

                            pz.status_zak = nST;
                            pz.Save();

                            _FlagOK = true;
                        }
                    }

                    // Runs only when no check returned early; on those early returns the using
                    // block still disposes the session.
                    s.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Same logging as in Load. _FlagOK keeps whatever value it had before the
                // exception.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n" +
                        "                         {1}", ex.Message, ex.StackTrace));

                XtraMessageBox.Show(ex.Message);
            }

            // The form closes only on success. After a rejected status or an error it stays open,
            // so the user can pick another status or cancel.
            if(_FlagOK)
                this.Close();
        }
    }
}
