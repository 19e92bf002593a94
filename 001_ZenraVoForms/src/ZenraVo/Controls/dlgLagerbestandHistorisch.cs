/*
 * Asks for a historical point in time by combining a date from the custom date field with a time
 * of day from an up-down time picker into the public Datum field. Save stays disabled until the
 * date field reports a correct value. Save with a valid date returns DialogResult.OK, while Cancel
 * or an invalid date returns Abort, so callers should read Datum only after OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ZenraVo.Controls
{
    public class dlgLagerbestandHistorisch: Form
    {
        /// <summary>
        /// Holds the result only after an OK close; otherwise it keeps its previous value, which is
        /// DateTime.MinValue for a new dialog.
        /// </summary>
        public DateTime Datum;


        #region Vom Designer automatisch erstellt

        #region Konstruktor/Destruktor

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		 public dlgLagerbestandHistorisch()
		 {
			InitializeComponent();
		 }

		/// <summary> 
		/// Alle verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() 
		{
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldZeit = new System.Windows.Forms.DateTimePicker();
            this.feldDatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblZeit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Enabled = false;
            this.btnSpeichern.Location = new System.Drawing.Point(13, 84);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 26;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(318, 83);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 27;
            this.btnAbbrechen.Text = "Abbruch";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldZeit
            // 
            this.feldZeit.CustomFormat = "";
            this.feldZeit.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.feldZeit.Location = new System.Drawing.Point(185, 42);
            this.feldZeit.Name = "feldZeit";
            this.feldZeit.ShowUpDown = true;
            this.feldZeit.Size = new System.Drawing.Size(186, 20);
            this.feldZeit.TabIndex = 28;
            this.feldZeit.Value = new System.DateTime(2009, 10, 27, 23, 59, 59, 0);
            // 
            // feldDatum
            // 
            this.feldDatum.Anzahl_Zeilen = 1;
            this.feldDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldDatum.AuswahlBoxSQL = "";
            this.feldDatum.AuswahlBoxSQLSpalteID = "";
            this.feldDatum.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.feldDatum.AuswahlBoxSQLSpalteVALUE = "";
            this.feldDatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.kein;
            this.feldDatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldDatum.Berechtigt = true;
            this.feldDatum.Bezeichnung = "Datum";
            this.feldDatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldDatum.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldDatum.DatenTyp = "datetime";
            this.feldDatum.Default = null;
            this.feldDatum.Editierbar = true;
            this.feldDatum.FeldDefinitionID = 0;
            this.feldDatum.Location = new System.Drawing.Point(12, 12);
            this.feldDatum.Maskiert = false;
            this.feldDatum.MaximaleBreite = false;
            this.feldDatum.MaxLength = 50;
            this.feldDatum.Name = "feldDatum";
            this.feldDatum.Pflichtfeld = true;
            this.feldDatum.Regel = null;
            this.feldDatum.RegelToolTip = null;
            this.feldDatum.Sichtbar = true;
            this.feldDatum.Size = new System.Drawing.Size(392, 24);
            this.feldDatum.Spaltenname = "Personal";
            this.feldDatum.TabIndex = 25;
            this.feldDatum.Wert = null;
            this.feldDatum.WertID = null;
            this.feldDatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldDatum_HasChanged);
            // 
            // lblZeit
            // 
            this.lblZeit.AutoEllipsis = true;
            this.lblZeit.AutoSize = true;
            this.lblZeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblZeit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZeit.ForeColor = System.Drawing.Color.Black;
            this.lblZeit.Location = new System.Drawing.Point(12, 42);
            this.lblZeit.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblZeit.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblZeit.Name = "lblZeit";
            this.lblZeit.Size = new System.Drawing.Size(168, 20);
            this.lblZeit.TabIndex = 114;
            this.lblZeit.Text = "Uhrzeit ";
            this.lblZeit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dlgLagerbestandHistorisch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(405, 112);
            this.Controls.Add(this.lblZeit);
            this.Controls.Add(this.feldZeit);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.feldDatum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLagerbestandHistorisch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Historischer Lagerbestand";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        private CTR.HuDatenfeldDyn feldDatum;
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private DateTimePicker feldZeit;
        public Label lblZeit;
        private void feldDatum_HasChanged(object sender, EventArgs e)
        {
            // This runs on every change, so Save is disabled again as soon as the date becomes
            // invalid.
            btnSpeichern.Enabled = feldDatum.IstKorrekt;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (feldDatum.IstKorrekt)
            {
                Datum = Convert.ToDateTime(feldDatum.Wert.ToString());
                // Only the date part of the field is kept and the time comes from the picker; for
                // example, a field value of 5 March 2010 with the picker at its designer default
                // 23:59:59 gives 5 March 2010 23:59:59.
                Datum = new DateTime(Datum.Year, Datum.Month, Datum.Day, feldZeit.Value.Hour, feldZeit.Value.Minute, feldZeit.Value.Second);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
    }
}
