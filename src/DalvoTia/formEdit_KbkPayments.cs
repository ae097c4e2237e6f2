/*
 * Edits the four yearly amounts of one set_KbkPayments record and shows their total. On load, the
 * record found by the id given to the constructor fills a read-only code box and four
 * currency-masked boxes. It reads the fin group of fields when pz is -2 and the sum group
 * otherwise. Each change to one of the four boxes recomputes the read-only total. Save reads the
 * record again in a new session, writes the boxes back to the same group, saves it, sets FlagOK
 * and closes; the caller reads FlagOK afterwards to learn whether anything was written.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;


namespace DalvoTia
{
	/// <summary>
	/// Summary description for formEdit_KbkPayments.
	/// </summary>
	public class formEdit_KbkPayments : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Key of the record to edit. The default -1 makes Load leave every box empty, and Save
		/// writes nothing when no record is found for the key.
		/// </summary>
		private int _id;
		/// <summary>
		/// Set true only once pos.Save() has returned without an exception. bSave has no
		/// DialogResult, so this flag, not the dialog result, tells the caller that a save
		/// happened.
		/// </summary>
		private bool _FlagOK;

		/// <summary>
		/// Chooses the field group: -2 edits fin, fin1, fin2 and fin_posl, and any other value,
		/// including the default -1, edits sum, sum1, sum2 and sum_posl. Load and Save test it the
		/// same way, so they always read and write the same group.
		/// </summary>
		private int _pz;

		private DevExpress.XtraEditors.SimpleButton bCancel;
		private DevExpress.XtraEditors.SimpleButton bSave;
		private DevExpress.XtraEditors.TextEdit tKbk;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit tVsego;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit tSum1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit tTek;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit tSum2;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit tPosl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first, but the Load handler it wires reads _id and _pz only
		/// when the form is shown, so assigning them afterwards is still in time.
		/// </summary>
		public formEdit_KbkPayments(int iId=-1, int pz=-1)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _pz = pz;
			_id =iId;
			_FlagOK = false;
		}
		/// <summary>
		/// Returns the key passed to the constructor unchanged.
		/// </summary>
		public int idZ
		{
			get { return _id; }
		}

		public bool FlagOK
		{
			get
			{
				return _FlagOK;
			}
		}
		private void formEdit_KbkPayments_Load(object sender, System.EventArgs e)
		{
			try
			{
                // The masks are applied before any value is loaded, so each amount shows as
                // currency with two decimals in the current culture's format.
                tVsego.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tVsego.Properties.Mask.EditMask = "c2";
                tVsego.Properties.Mask.UseMaskAsDisplayFormat = true;

                tSum1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tSum1.Properties.Mask.EditMask = "c2";
                tSum1.Properties.Mask.UseMaskAsDisplayFormat = true;

                tSum2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tSum2.Properties.Mask.EditMask = "c2";
                tSum2.Properties.Mask.UseMaskAsDisplayFormat = true;

                tTek.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tTek.Properties.Mask.EditMask = "c2";
                tTek.Properties.Mask.UseMaskAsDisplayFormat = true;

                tPosl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tPosl.Properties.Mask.EditMask = "c2";
                tPosl.Properties.Mask.UseMaskAsDisplayFormat = true;

                // A fresh session is opened for this call and disconnected before the using block
                // disposes it; no object loaded here is kept after Load ends.
                using (Session sec = SOLRILIAGlobal.oXpo.Get_Session(""))
                {
                    if (_id != -1)
                    {
                        set_KbkPayments pos = sec.GetObjectByKey<set_KbkPayments>(_id);
                        if (pos != null)
                        {
                            // Joins the Kod of the four parts of the linked code with single
                            // spaces, so parts A, B, C and D give "A B C D". A null link anywhere
                            // in this chain throws, and the catch below reports it.
                            tKbk.Text = pos.kbk.ved.Kod + " " + pos.kbk.rasd.Kod + " " + pos.kbk.csr.Kod + " " + pos.kbk.vid.Kod;
                            if (_pz == -2)
                            {
                                // Setting each box fires its EditValueChanged handler, which
                                // recomputes the total once all four boxes hold values; the total
                                // is still set below directly from the record.
                                tTek.EditValue = pos.fin;
                                tSum1.EditValue = pos.fin1;
                                tSum2.EditValue = pos.fin2;
                                tPosl.EditValue = pos.fin_posl;
                                // The total is the sum of the four amounts, for example 100 + 20 +
                                // 30 + 0 = 150.
                                tVsego.EditValue = pos.fin + pos.fin1 + pos.fin2 + pos.fin_posl;
                            }
                            else
                            {
                                tTek.EditValue = pos.sum;
                                tSum1.EditValue = pos.sum1;
                                tSum2.EditValue = pos.sum2;
                                tPosl.EditValue = pos.sum_posl;
                                tVsego.EditValue = pos.sum + pos.sum1 + pos.sum2 + pos.sum_posl;
                            }

                            
                        }
                    }


                    sec.Disconnect();
                }
			}
			catch (System.Exception ex)
			{
                // Logs the message and stack trace, then shows the message; the form stays open
                // with whatever boxes were filled before the failure.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
				XtraMessageBox.Show(ex.Message);
			}
		}
		private void bSave_Click(object sender, System.EventArgs e)
		{
			// SAVE record to database
			try
			{
				// Reads the record again in a new session instead of reusing the one from Load, so
				// the write goes to a freshly loaded object.
				using (Session sec = SOLRILIAGlobal.oXpo.Get_Session(""))
				{
                    set_KbkPayments pos = sec.GetObjectByKey<set_KbkPayments>(_id);
					if (pos != null)
					{
                        if (_pz == -2)
                        {
                            // Each EditValue is converted to double. A value that cannot be
                            // converted throws, the catch shows the message, and Save is never reached.
                            pos.fin = Convert.ToDouble(tTek.EditValue);
                            pos.fin1 = Convert.ToDouble(tSum1.EditValue);
                            pos.fin2 = Convert.ToDouble(tSum2.EditValue);
                            pos.fin_posl = Convert.ToDouble(tPosl.EditValue);
                        }
                        else
                        {
                            pos.sum = Convert.ToDouble(tTek.EditValue);
                            pos.sum1 = Convert.ToDouble(tSum1.EditValue);
                            pos.sum2 = Convert.ToDouble(tSum2.EditValue);
                            pos.sum_posl = Convert.ToDouble(tPosl.EditValue);
                        }

                       
						// Persists the four changed fields through this session; if it throws,
						// _FlagOK stays false.
						pos.Save();
						_FlagOK = true;
					}

					sec.Disconnect();
				}
			}
			catch (System.Exception ex)
			{
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
				XtraMessageBox.Show(ex.Message);
			}
			// Closes only after a successful save. After an error, or when no record was found,
			// the form stays open for another attempt or for Cancel, which carries
			// DialogResult.Cancel.
			if (_FlagOK) Close();
		}

        private void tTek_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (tTek.EditValue != null && tSum1.EditValue != null && tSum2.EditValue != null && tPosl.EditValue != null)
                    tVsego.EditValue = Convert.ToDouble(tTek.EditValue) + Convert.ToDouble(tSum1.EditValue) + Convert.ToDouble(tSum2.EditValue) + 
                        Convert.ToDouble(tPosl.EditValue);
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same recomputation as tTek_EditValueChanged, fired when tSum1 changes.
        /// </summary>
        private void tSum1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (tTek.EditValue != null && tSum1.EditValue != null && tSum2.EditValue != null && tPosl.EditValue != null)
                    tVsego.EditValue = Convert.ToDouble(tTek.EditValue) + Convert.ToDouble(tSum1.EditValue) + Convert.ToDouble(tSum2.EditValue) +
                        Convert.ToDouble(tPosl.EditValue);
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same recomputation as tTek_EditValueChanged, fired when tSum2 changes.
        /// </summary>
        private void tSum2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (tTek.EditValue != null && tSum1.EditValue != null && tSum2.EditValue != null && tPosl.EditValue != null)
                    tVsego.EditValue = Convert.ToDouble(tTek.EditValue) + Convert.ToDouble(tSum1.EditValue) + Convert.ToDouble(tSum2.EditValue) +
                        Convert.ToDouble(tPosl.EditValue);
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same recomputation as tTek_EditValueChanged, fired when tPosl changes.
        /// </summary>
        private void tPosl_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (tTek.EditValue != null && tSum1.EditValue != null && tSum2.EditValue != null && tPosl.EditValue != null)
                    tVsego.EditValue = Convert.ToDouble(tTek.EditValue) + Convert.ToDouble(tSum1.EditValue) + Convert.ToDouble(tSum2.EditValue) +
                        Convert.ToDouble(tPosl.EditValue);
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_KbkPayments));
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.tKbk = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tVsego = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tSum1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tTek = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tSum2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tPosl = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVsego.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPosl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(381, 108);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "Отмена";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(461, 108);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 8;
            this.bSave.Text = "Сохранить";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // tKbk
            // 
            this.tKbk.Location = new System.Drawing.Point(84, 12);
            this.tKbk.Name = "tKbk";
            this.tKbk.Properties.ReadOnly = true;
            this.tKbk.Size = new System.Drawing.Size(193, 20);
            this.tKbk.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Код БК:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Сумма всего:";
            // 
            // tVsego
            // 
            this.tVsego.Location = new System.Drawing.Point(84, 38);
            this.tVsego.Name = "tVsego";
            this.tVsego.Properties.ReadOnly = true;
            this.tVsego.Size = new System.Drawing.Size(100, 20);
            this.tVsego.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(217, 64);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "На 1й пл. год:";
            // 
            // tSum1
            // 
            this.tSum1.Location = new System.Drawing.Point(202, 83);
            this.tSum1.Name = "tSum1";
            this.tSum1.Size = new System.Drawing.Size(100, 20);
            this.tSum1.TabIndex = 15;
            this.tSum1.EditValueChanged += new System.EventHandler(this.tSum1_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(101, 64);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "На тек. год:";
            // 
            // tTek
            // 
            this.tTek.Location = new System.Drawing.Point(84, 83);
            this.tTek.Name = "tTek";
            this.tTek.Size = new System.Drawing.Size(100, 20);
            this.tTek.TabIndex = 17;
            this.tTek.EditValueChanged += new System.EventHandler(this.tTek_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(333, 64);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(68, 13);
            this.labelControl5.TabIndex = 18;
            this.labelControl5.Text = "На 2й пл год:";
            // 
            // tSum2
            // 
            this.tSum2.Location = new System.Drawing.Point(318, 83);
            this.tSum2.Name = "tSum2";
            this.tSum2.Size = new System.Drawing.Size(100, 20);
            this.tSum2.TabIndex = 19;
            this.tSum2.EditValueChanged += new System.EventHandler(this.tSum2_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(448, 64);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(76, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "На посл. годы:";
            // 
            // tPosl
            // 
            this.tPosl.Location = new System.Drawing.Point(433, 83);
            this.tPosl.Name = "tPosl";
            this.tPosl.Size = new System.Drawing.Size(100, 20);
            this.tPosl.TabIndex = 21;
            this.tPosl.EditValueChanged += new System.EventHandler(this.tPosl_EditValueChanged);
            // 
            // formEdit_KbkPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 133);
            this.Controls.Add(this.tPosl);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.tSum2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.tTek);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tSum1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tVsego);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tKbk);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_KbkPayments";
            this.Text = "Редактирование сумм по КБК";
            this.Load += new System.EventHandler(this.formEdit_KbkPayments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tKbk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVsego.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSum2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPosl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
