/*
 * A modal dialog that creates or edits one payment condition record. The constructor fills five
 * input fields, either empty or from the given DataRow, and sets a number-format rule on the
 * percent field. Every field's HasChanged event re-checks all fields and enables the action button
 * only when each one is valid. The action button then calls Global.DB to add or update the record
 * and closes with OK; Cancel closes without writing.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ZenraVo.CTR;

#endregion using

namespace DalveDor.Verwaltung
{
	/// <summary>
	/// zum Anlegen oder Bearbeiten einer Zahlungsbedingung
	/// </summary>
	public class Zahlungsbedingungen : Form
	{
        /// <summary>
        /// Set once in the constructor; it picks the setup there and the database call in
        /// btnAktion_Click, where any value other than Neu leads to an update.
        /// </summary>
        private Global.Formtyp FormTyp;

        /// <summary>
        /// enthält die Daten einer Zahlungsbedingung für "Anlegen" oder "Bearbeiten"
        /// </summary>
        DataRow _drZahlungsbeding = null;

        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.ComponentModel.IContainer components = null;        

        #region eigene Methoden

        /// <summary>
        /// öffnet den Dialog zum Anlegen oder Bearbeiten
        /// </summary>
        public Zahlungsbedingungen(Global.Formtyp pFormTyp, DataRow drZahlungsbedingung)
        {
            // Must run first: it creates the field controls that the following lines set, which
            // would otherwise still be null.
            InitializeComponent();
            this.FormTyp = pFormTyp;

            this._drZahlungsbeding = drZahlungsbedingung;

            #region Daten binden
            this.feldBezeichnung.DAL = Global.DAL;
            this.feldZiffer.DAL = Global.DAL;
            this.feldCode.DAL = Global.DAL;
            this.feldProzent.DAL = Global.DAL;

            // Accepts one to three digits, optional dot-separated groups of three, then a comma
            // and exactly two decimals: "1.234,50" matches, while "11,5" and "11" do not. It
            // replaces the null Regel set by the designer.
            Regex regex = new Regex(@"^\d{1,3}(\.\d{3})*\,\d{2}$"); //Beispiel ; 11,05
            this.feldProzent.Regel = regex;
 
            #endregion Daten binden

            // New records start with empty fields and Aktiv set to true; the button stays disabled
            // until the HasChanged check passes.
            if (this.FormTyp.Equals(Global.Formtyp.Neu))
            {
                this.feldBezeichnung.bindControl(null);
                this.feldZiffer.bindControl(null);
                this.feldCode.bindControl(null);
                this.feldProzent.bindControl(null);
                this.feldAktiv.bindControl(true);

                this.Text = "Zahlungsbedingung anlegen";
                this.btnAktion.Text = "Anlegen";
                this.btnAktion.Enabled = false;

            }
            else if (this.FormTyp.Equals(Global.Formtyp.Bearbeiten))
            {
                // If the row is null, the fields stay unbound and the caption and button keep
                // their designer texts.
                if (this._drZahlungsbeding != null)
                {
                    this.feldBezeichnung.bindControl(this._drZahlungsbeding["Bezeichnung"]);
                    this.feldZiffer.bindControl(this._drZahlungsbeding["Ziffer"]);
                    this.feldCode.bindControl(this._drZahlungsbeding["Code"]);
                    this.feldProzent.bindControl(this._drZahlungsbeding["Prozent"]);
                    this.feldAktiv.bindControl(this._drZahlungsbeding["Aktiv"]);
                    this.btnAktion.Enabled = false;
                    this.Text = "Zahlungsbedingung bearbeiten";
                    this.btnAktion.Text = "Speichern";
                }

            }

        } //public Zahlungsbedingungen()

        #endregion eigene Methoden


        /// <summary>
		/// Aktion Abbrechen
		/// </summary>
		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			// Cancel lets the caller tell a dismissed dialog from a save.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		} //btnAbbrechen_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Shared by all five fields. It scans only the form's direct children, and the type check
        /// is exact, so subclasses of HuDatenfeldDyn are not checked. One incorrect field keeps the
        /// button disabled.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            Boolean bOK = true;

            foreach (Control c in this.Controls)
            {
                if (c.GetType().Equals(typeof(ZenraVo.CTR.HuDatenfeldDyn)))
                {
                    HuDatenfeldDyn d = (HuDatenfeldDyn)c;
                    if (d.IstKorrekt == false)
                    {
                        bOK = false;
                    }
                }
            }// Eingabeprüfung ende


            if (bOK)
            {
                this.btnAktion.Enabled = true;
            }
            else
            {
                this.btnAktion.Enabled = false;
            }
        }


        /// <summary>
		/// Aktion Speichern
		/// </summary>
		private void btnAktion_Click(object sender, System.EventArgs e)
		{
            // The update branch needs a non-null row whose ID holds a boxed Int32, or the cast
            // throws. Both calls pass Ziffer, Code, Prozent, Bezeichnung, Aktiv in that order.
            if (this.FormTyp == Global.Formtyp.Neu)
            {
                Global.DB.AddZahlungsbedingung(
                    this.feldZiffer.Wert
                    , this.feldCode.Wert
                    , this.feldProzent.Wert
                    , this.feldBezeichnung.Wert
                    , this.feldAktiv.Wert
                    );

                // OK tells the caller that data was written.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Global.DB.UpdateZahlungsbedingung((Int32)(_drZahlungsbeding["ID"])
                    , this.feldZiffer.Wert
                    , this.feldCode.Wert
                    , this.feldProzent.Wert
                    , this.feldBezeichnung.Wert
                    , this.feldAktiv.Wert
                    );

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
		} //btnAktion_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zahlungsbedingungen));
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldZiffer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldCode = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldProzent = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 122);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(785, 46);
            this.pnlFooter.TabIndex = 11;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 11);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(623, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Bezeichnung";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = true;
            this.feldBezeichnung.MaxLength = 450;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(765, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 13;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldZiffer
            // 
            this.feldZiffer.Anzahl_Zeilen = 1;
            this.feldZiffer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldZiffer.AuswahlBoxSQL = null;
            this.feldZiffer.AuswahlBoxSQLSpalteID = null;
            this.feldZiffer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldZiffer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldZiffer.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldZiffer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldZiffer.Berechtigt = true;
            this.feldZiffer.Bezeichnung = "Ziffer";
            this.feldZiffer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldZiffer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldZiffer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldZiffer.DatenTyp = "VARCHAR";
            this.feldZiffer.Default = null;
            this.feldZiffer.Editierbar = true;
            this.feldZiffer.FeldDefinitionID = 0;
            this.feldZiffer.Location = new System.Drawing.Point(12, 42);
            this.feldZiffer.Maskiert = false;
            this.feldZiffer.MaximaleBreite = false;
            this.feldZiffer.MaxLength = 450;
            this.feldZiffer.Name = "feldZiffer";
            this.feldZiffer.Pflichtfeld = true;
            this.feldZiffer.Regel = null;
            this.feldZiffer.RegelToolTip = null;
            this.feldZiffer.Sichtbar = true;
            this.feldZiffer.Size = new System.Drawing.Size(392, 24);
            this.feldZiffer.Spaltenname = "";
            this.feldZiffer.TabIndex = 14;
            this.feldZiffer.Wert = null;
            this.feldZiffer.WertID = null;
            this.feldZiffer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldCode
            // 
            this.feldCode.Anzahl_Zeilen = 1;
            this.feldCode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCode.AuswahlBoxSQL = null;
            this.feldCode.AuswahlBoxSQLSpalteID = null;
            this.feldCode.AuswahlBoxSQLSpaltenVisible = null;
            this.feldCode.AuswahlBoxSQLSpalteVALUE = null;
            this.feldCode.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCode.Berechtigt = true;
            this.feldCode.Bezeichnung = "Code";
            this.feldCode.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCode.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCode.DatenTyp = "VARCHAR";
            this.feldCode.Default = null;
            this.feldCode.Editierbar = true;
            this.feldCode.FeldDefinitionID = 0;
            this.feldCode.Location = new System.Drawing.Point(388, 42);
            this.feldCode.Maskiert = false;
            this.feldCode.MaximaleBreite = false;
            this.feldCode.MaxLength = 450;
            this.feldCode.Name = "feldCode";
            this.feldCode.Pflichtfeld = false;
            this.feldCode.Regel = null;
            this.feldCode.RegelToolTip = null;
            this.feldCode.Sichtbar = true;
            this.feldCode.Size = new System.Drawing.Size(392, 24);
            this.feldCode.Spaltenname = "";
            this.feldCode.TabIndex = 15;
            this.feldCode.Wert = null;
            this.feldCode.WertID = null;
            this.feldCode.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldProzent
            // 
            this.feldProzent.Anzahl_Zeilen = 1;
            this.feldProzent.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldProzent.AuswahlBoxSQL = null;
            this.feldProzent.AuswahlBoxSQLSpalteID = null;
            this.feldProzent.AuswahlBoxSQLSpaltenVisible = null;
            this.feldProzent.AuswahlBoxSQLSpalteVALUE = null;
            this.feldProzent.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldProzent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldProzent.Berechtigt = true;
            this.feldProzent.Bezeichnung = "Prozent";
            this.feldProzent.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldProzent.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldProzent.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldProzent.DatenTyp = "VARCHAR";
            this.feldProzent.Default = null;
            this.feldProzent.Editierbar = true;
            this.feldProzent.FeldDefinitionID = 0;
            this.feldProzent.Location = new System.Drawing.Point(12, 72);
            this.feldProzent.Maskiert = false;
            this.feldProzent.MaximaleBreite = false;
            this.feldProzent.MaxLength = 450;
            this.feldProzent.Name = "feldProzent";
            this.feldProzent.Pflichtfeld = true;
            this.feldProzent.Regel = null;
            this.feldProzent.RegelToolTip = "";
            this.feldProzent.Sichtbar = true;
            this.feldProzent.Size = new System.Drawing.Size(392, 24);
            this.feldProzent.Spaltenname = "";
            this.feldProzent.TabIndex = 16;
            this.feldProzent.Wert = null;
            this.feldProzent.WertID = null;
            this.feldProzent.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            this.feldAktiv.Bezeichnung = "Aktiv";
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.DatenTyp = "BIT";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Location = new System.Drawing.Point(388, 72);
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 450;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = "";
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Size = new System.Drawing.Size(392, 24);
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.TabIndex = 17;
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Zahlungsbedingungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(785, 168);
            this.Controls.Add(this.feldAktiv);
            this.Controls.Add(this.feldProzent);
            this.Controls.Add(this.feldCode);
            this.Controls.Add(this.feldZiffer);
            this.Controls.Add(this.feldBezeichnung);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Zahlungsbedingungen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zahlungsbedingungen";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Created and configured in InitializeComponent; the constructor binds them afterwards.
        /// </summary>
        private HuDatenfeldDyn feldBezeichnung;
        private HuDatenfeldDyn feldZiffer;
        private HuDatenfeldDyn feldCode;
        private HuDatenfeldDyn feldProzent;
        private HuDatenfeldDyn feldAktiv;
	}
}
