/*
 * Edits or creates one day of a course. A list item puts the form into edit mode, with the day's
 * ID taken from its Tag and the date from its text; without an item the form starts empty. Every
 * change of the date field reruns checkOnKorrekt, which enables Speichern only for a valid,
 * non-null, changed date. Saving rejects a date that another day of the course already uses, or
 * one outside the course's Start–Ende range. Otherwise it adds or updates the day and returns
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;

namespace RalnoNix.Forms
{
    public class LehrgangstagNeuBearbeiten : Form
    {
        private String _LehrgangsID;
        /// <summary>
        /// Null for a new day. When set, saving updates this row instead of adding one, and the
        /// duplicate check ignores the row with this ID.
        /// </summary>
        private string _LehrgangstageID;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private ZenraVo.CTR.HuDatenfeldDyn feldDatum;
        private ListViewItem _item = null;
        private System.ComponentModel.IContainer components = null;

        //Konstruktor
        public LehrgangstagNeuBearbeiten(String LehrgangsID, ListViewItem item)
        {
            _LehrgangsID = LehrgangsID;
            _item = item;

            // Wird für die Initialisierung der Steuerelemente auf dem Formular benötigt
            InitializeComponent();

            if (_item != null)
            {
                // Edit mode needs item.Tag to hold the day's ID and item.Text to begin with the
                // ten-character date; a Text shorter than ten characters makes Substring throw.
                _LehrgangstageID = _item.Tag.ToString();
                string datum = _item.Text;
                datum = datum.Substring(0, 10);
                feldDatum.bindControl(datum);

            }
            else
            {
                feldDatum.bindControl(null);
            }


        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            object datum = feldDatum.Wert;

            // Speichern is enabled only after checkOnKorrekt saw a correct, non-null value, so
            // Wert is expected to parse as a date here.
            DateTime tagDatum = DateTime.Parse(datum.ToString());
            //Prüfung  ob der Lehrgangstag vorhanden ist

            DataTable vorhandeneLehrgangstage = BLL.Zugriff.clsLehrgangstage.GetLehrgangsTageByLehrgangsID(_LehrgangsID);

            foreach (DataRow row in vorhandeneLehrgangstage.Rows)
            {
                DateTime vorhandenesDatum = DateTime.Parse(row["Datum"].ToString());
                string id = row["ID"].ToString();

               // Wenn es schon existiert 
                if(vorhandenesDatum.Equals(tagDatum))
                {
                    // The edited day matches its own stored date and is allowed. For a new day
                    // _LehrgangstageID is null, so any match is reported.
                    if(!id.Equals(_LehrgangstageID))
                    {
                        MessageBox.Show("Dieser Lehrgangstag wurde bereits definiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
              
            // Prüfung ob der Lehrgangstag im Lehrgangszeitraum liegt
            DataTable lehrgang = BLL.Zugriff.clsLehrgaenge.GetLehrgangByID(_LehrgangsID);
            // If the course is not found or has no row, the range check is skipped.
            if (lehrgang != null)
            {
                if (lehrgang.Rows.Count > 0)
                {
                    DataRow row = lehrgang.Rows[0];
                    string start = row["Start"].ToString();
                    string ende = row["Ende"].ToString();

                    DateTime startdatum = DateTime.Parse(start);
                    DateTime endedatum = DateTime.Parse(ende);


                    // Both bounds are inclusive: a day equal to Start or Ende passes, and only
                    // earlier or later dates are rejected.
                    if (tagDatum < startdatum || tagDatum > endedatum)
                    {
                        MessageBox.Show("Dieser Lehrgangstag liegt nicht im definierten Lehrgangszeitraum vom "+startdatum.ToShortDateString()+" bis zum "+ endedatum.ToShortDateString()+"!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
            }

            if (String.IsNullOrEmpty(_LehrgangstageID))
            {
                BLL.Zugriff.clsLehrgangstage.AddLehrgangsTage(_LehrgangsID, datum);
            }
            else
            {
                BLL.Zugriff.clsLehrgangstage.UpdateLehrgangsTage(_LehrgangstageID,_LehrgangsID, datum);
            }

            // Every rejected check above returns before this line, so the form stays open in those
            // cases.
            DialogResult = DialogResult.OK;
        }
        #region Alle Store und Close-Methoden

        private void hfdFeld_HasChanged(object sender, EventArgs e)
        {
            something_HasChanged();
        }

        private void something_HasChanged()
        {
            // ToolBoxSpeichern Button kann Enabled sein, wenn alle Felder korrekt sind und ein Feld wurde geändert!
            if (checkOnKorrekt())
            {
                tsbtnSave.Enabled = true;
            }
            else
            {
                tsbtnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Wird verwendet um zu schauen ob alle felder korrekt sind und ein wert geändert wurde
        /// </summary>
        /// <returns>true- alle Felder sind korrekt und ein Wert wurde geändert // false- ein Feld ist nicht korrekt oder kein Wert wurde geändert</returns>
        private bool checkOnKorrekt()
        {
            bool kannSpeichern = true;

            // The date must pass the field's own validation and hold a value, and only then does
            // WurdeGeaendert decide; an unchanged date in edit mode keeps Speichern disabled.
            if (feldDatum.IstKorrekt)
            {
                if (feldDatum.Wert != null) kannSpeichern = true;
                else kannSpeichern = false;
            }
            else kannSpeichern = false;

            if (kannSpeichern)
            {
                kannSpeichern = feldDatum.WurdeGeaendert;
            }

            return kannSpeichern;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Speichern starts disabled, and the required DATETIME field's HasChanged drives its state
        /// from then on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LehrgangstagNeuBearbeiten));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.feldDatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.tsbtnSave});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(428, 25);
            this.toolStrip2.TabIndex = 42;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::RalnoNix.Properties.Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = global::RalnoNix.Properties.Resources.Save;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // feldDatum
            // 
            this.feldDatum.Anzahl_Zeilen = 1;
            this.feldDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldDatum.AuswahlBoxSQL = null;
            this.feldDatum.AuswahlBoxSQLSpalteID = null;
            this.feldDatum.AuswahlBoxSQLSpaltenVisible = null;
            this.feldDatum.AuswahlBoxSQLSpalteVALUE = null;
            this.feldDatum.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldDatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldDatum.Berechtigt = true;
            this.feldDatum.Bezeichnung = "Datum";
            this.feldDatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldDatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldDatum.DatenTyp = "DATETIME";
            this.feldDatum.Default = null;
            this.feldDatum.Editierbar = true;
            this.feldDatum.FeldDefinitionID = 0;
            this.feldDatum.Location = new System.Drawing.Point(12, 40);
            this.feldDatum.Maskiert = false;
            this.feldDatum.MaximaleBreite = false;
            this.feldDatum.MaxLength = 450;
            this.feldDatum.Name = "feldDatum";
            this.feldDatum.Pflichtfeld = true;
            this.feldDatum.Regel = null;
            this.feldDatum.RegelToolTip = null;
            this.feldDatum.Sichtbar = true;
            this.feldDatum.Size = new System.Drawing.Size(392, 24);
            this.feldDatum.Spaltenname = "";
            this.feldDatum.TabIndex = 112;
            this.feldDatum.Wert = null;
            this.feldDatum.WertID = null;
            this.feldDatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // LehrgangstagNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(428, 85);
            this.Controls.Add(this.feldDatum);
            this.Controls.Add(this.toolStrip2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LehrgangstagNeuBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lehrgangstag";
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
