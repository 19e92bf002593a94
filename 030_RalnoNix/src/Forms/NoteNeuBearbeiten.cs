/*
 * Edits the grades of one participant in one course. The constructor takes the person from the
 * list item's Tag, finds that person's row among the course's participants and binds its values.
 * Changes to theory or practice recompute the total as their average and set the success flag.
 * Every field change reruns checkOnKorrekt to enable Speichern. Saving writes the values back
 * through clsTeilnehmer.UpdateTeilnehmer, and only when a participant row was found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ZenraVo.CTR;

namespace RalnoNix.Forms
{
    public class NoteNeuBearbeiten : Form
    {
        private String _LehrgangsID;
        /// <summary>
        /// ID of the matched participant row. It stays null when the person is not among the
        /// course's participants, and then tsbtnSave_Click does nothing.
        /// </summary>
        private String _ID;
        private String _PersonalID;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private ZenraVo.CTR.HuDatenfeldDyn feldTheorie;
        private ZenraVo.CTR.HuDatenfeldDyn feldPraxis;
        private ZenraVo.CTR.HuDatenfeldDyn feldGesamt;
        private ZenraVo.CTR.HuDatenfeldDyn feldErfolgreich;
        private ZenraVo.CTR.HuDatenfeldDyn feldBemerkung;
        private ListViewItem _item = null;
        private System.ComponentModel.IContainer components = null;

        //Konstruktor
        public NoteNeuBearbeiten(String LehrgangsID, ListViewItem item)
        {
            _LehrgangsID = LehrgangsID;
            _item = item;

            // item must be non-null here and its Tag a ZenraVo.BLL.Personal, otherwise this line
            // throws.
            ZenraVo.BLL.Personal person = (ZenraVo.BLL.Personal)_item.Tag;
            

            // Wird für die Initialisierung der Steuerelemente auf dem Formular benötigt
            InitializeComponent();
          
            // Accepts digits with at most one comma or dot followed by more digits: "12", "12,5"
            // and "12." match, while "1,2,3" and "-1" do not.
            feldPraxis.Regel = new System.Text.RegularExpressions.Regex(@"^\d+[\.,]?\d*$");
            feldPraxis.RegelToolTip = "Bitte nur Zahlen eingeben";

            feldTheorie.Regel = new System.Text.RegularExpressions.Regex(@"^\d+[\.,]?\d*$");
            feldTheorie.RegelToolTip = "Bitte nur Zahlen eingeben";

            feldPraxis.bindControl(null);
            feldTheorie.bindControl(null);
            feldGesamt.bindControl(null);
            feldErfolgreich.bindControl(null);
            feldBemerkung.bindControl(null);

            DataTable teilnehmer = BLL.Zugriff.clsTeilnehmer.GetTeilnehmerByLehrgangID(LehrgangsID);




            if (teilnehmer != null)
            {
                foreach (DataRow row in teilnehmer.Rows)
                {
                    int perID = Convert.ToInt32(row["PersonalID"].ToString());

                    // The matching row's values overwrite the empty bindings above; if several
                    // rows match, the last one wins.
                    if (perID == person.ID)
                    {
                        _PersonalID = person.ID.ToString();
                        _ID = row["ID"].ToString();
                        string theorie = row["NoteTheorie"].ToString();
                        string praxis = row["NotePraxis"].ToString();
                        string gesamt = row["NoteGesamt"].ToString();
                        string erfolg = row["TeilnahmeErfolgreich"].ToString();
                        string bem = row["Bemerkung"].ToString();

                        feldPraxis.bindControl(praxis);
                        feldTheorie.bindControl(theorie);
                        feldGesamt.bindControl(gesamt);
                        feldErfolgreich.bindControl(erfolg);
                        feldBemerkung.bindControl(bem);

                    }
                }
            }

            // These handlers are added after the initial binding. They run in addition to
            // hfdFeld_HasChanged, which InitializeComponent already attached to both fields.
            feldPraxis.HasChanged += this.feldNote_HasChanged;
            feldTheorie.HasChanged += this.feldNote_HasChanged;

            // Only a later change accepted by checkOnKorrekt enables Speichern.
            tsbtnSave.Enabled = false;

        }

        /// <summary>
        /// Example: theory 4 and practice 7 give (4+7)/2 = 5.50, and all limits are met, so success
        /// is true. Theory 1,5 and practice 9 give 5.25, but theory is below 2, so success is false
        /// and Berechtigt becomes false. If either value is 0 or not a number, the total stays 0
        /// and success is false.
        /// </summary>
        void feldNote_HasChanged(object sender, EventArgs e)
        {

            decimal theorie = 0;
            decimal praxis = 0;
            // This is set before the try block. If reading a null Wert throws, the empty catch
            // leaves Berechtigt true and the other fields unchanged.
            feldErfolgreich.Berechtigt = true;


            try
            {

                // A comma becomes a dot before parsing with the invariant culture, so "12,5" and
                // "12.5" both give 12.5; a failed parse leaves 0.
                decimal.TryParse(feldTheorie.Wert.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out theorie);
                decimal.TryParse(feldPraxis.Wert.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out praxis);

                Decimal gesamt = 0;

                if(theorie > 0 && praxis > 0) 
                    gesamt = (theorie + praxis) / new decimal(2);

                // F2 formats with the current culture, so the decimal separator shown depends on
                // the system setting.
                feldGesamt.bindControl(gesamt.ToString("F2"));
                if (theorie < 2 || praxis < 2|| gesamt < 5)
                {

                    feldErfolgreich.bindControl(false);
                    feldErfolgreich.Berechtigt = false;
                }
                else
                {
                    feldErfolgreich.bindControl(true);
                    feldErfolgreich.Berechtigt = true;
                }
 
            }
            catch (Exception)
            { }

        }

        #region Alle Store und Close-Methoden
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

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

            // Gesamt and Bemerkung are not validated here, and a change to Gesamt alone does not
            // count, since it is missing from the list below.
            if (feldErfolgreich.IstKorrekt && feldTheorie.IstKorrekt && feldPraxis.IstKorrekt)
            {
                if (feldErfolgreich.Wert != null) kannSpeichern = true;
                else kannSpeichern = false;
            }
            else kannSpeichern = false;

            if (kannSpeichern)
            {
                kannSpeichern = (feldTheorie.WurdeGeaendert 
                                || feldPraxis.WurdeGeaendert 
                                || feldErfolgreich.WurdeGeaendert  
                                || feldBemerkung.WurdeGeaendert
                                );
            }

            return kannSpeichern;
        }

       

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Without a matched participant row nothing is saved and the form stays open.
            if (!String.IsNullOrEmpty(_ID))
            {
                try
                {
                    Decimal theorie = 0;
                    Decimal praxis = 0;
                    Decimal gesamt = 0;
                    bool erfolgreich = false;

                    decimal.TryParse(feldTheorie.Wert.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out theorie);
                    decimal.TryParse(feldPraxis.Wert.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out praxis);
                    decimal.TryParse(feldGesamt.Wert.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out gesamt);
                    // bool.TryParse accepts only "True" or "False" text in any case; anything else
                    // leaves erfolgreich false.
                    bool.TryParse(feldErfolgreich.Wert.ToString(), out erfolgreich);

                   
                    object theorieWert = DBNull.Value;
                    object praxisWert = DBNull.Value;
                    object gesamtWert = DBNull.Value;

                    // Zero, negative or unparseable grades are stored as DBNull rather than 0.
                    if (theorie > 0) theorieWert = theorie;
                    if (praxis > 0) praxisWert = praxis;
                    if (gesamt > 0) gesamtWert = gesamt;

                    BLL.Zugriff.clsTeilnehmer.UpdateTeilnehmer(_ID, _LehrgangsID, _PersonalID, theorieWert, praxisWert, gesamtWert, erfolgreich, feldBemerkung.Wert);

                    DialogResult = DialogResult.OK; 
                    

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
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
        /// Gesamt is not editable and only filled by feldNote_HasChanged. The designer Wert of
        /// Bemerkung is replaced by bindControl in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteNeuBearbeiten));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.feldTheorie = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPraxis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldGesamt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldErfolgreich = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBemerkung = new ZenraVo.CTR.HuDatenfeldDyn();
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
            this.toolStrip2.Size = new System.Drawing.Size(402, 25);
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
            // feldTheorie
            // 
            this.feldTheorie.Anzahl_Zeilen = 1;
            this.feldTheorie.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTheorie.AuswahlBoxSQL = null;
            this.feldTheorie.AuswahlBoxSQLSpalteID = null;
            this.feldTheorie.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTheorie.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTheorie.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldTheorie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTheorie.Berechtigt = true;
            this.feldTheorie.Bezeichnung = "Theoriepunkte";
            this.feldTheorie.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTheorie.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldTheorie.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldTheorie.DatenTyp = "INTEGER";
            this.feldTheorie.Default = null;
            this.feldTheorie.Editierbar = true;
            this.feldTheorie.FeldDefinitionID = 0;
            this.feldTheorie.Location = new System.Drawing.Point(12, 38);
            this.feldTheorie.Maskiert = false;
            this.feldTheorie.MaximaleBreite = false;
            this.feldTheorie.MaxLength = 450;
            this.feldTheorie.Name = "feldTheorie";
            this.feldTheorie.Pflichtfeld = false;
            this.feldTheorie.Regel = null;
            this.feldTheorie.RegelToolTip = null;
            this.feldTheorie.Sichtbar = true;
            this.feldTheorie.Size = new System.Drawing.Size(392, 24);
            this.feldTheorie.Spaltenname = "";
            this.feldTheorie.TabIndex = 44;
            this.feldTheorie.Wert = null;
            this.feldTheorie.WertID = null;
            this.feldTheorie.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // feldPraxis
            // 
            this.feldPraxis.Anzahl_Zeilen = 1;
            this.feldPraxis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPraxis.AuswahlBoxSQL = null;
            this.feldPraxis.AuswahlBoxSQLSpalteID = null;
            this.feldPraxis.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPraxis.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPraxis.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldPraxis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPraxis.Berechtigt = true;
            this.feldPraxis.Bezeichnung = "Praxispunkte";
            this.feldPraxis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPraxis.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldPraxis.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldPraxis.DatenTyp = "INTEGER";
            this.feldPraxis.Default = null;
            this.feldPraxis.Editierbar = true;
            this.feldPraxis.FeldDefinitionID = 0;
            this.feldPraxis.Location = new System.Drawing.Point(12, 68);
            this.feldPraxis.Maskiert = false;
            this.feldPraxis.MaximaleBreite = false;
            this.feldPraxis.MaxLength = 450;
            this.feldPraxis.Name = "feldPraxis";
            this.feldPraxis.Pflichtfeld = false;
            this.feldPraxis.Regel = null;
            this.feldPraxis.RegelToolTip = null;
            this.feldPraxis.Sichtbar = true;
            this.feldPraxis.Size = new System.Drawing.Size(392, 24);
            this.feldPraxis.Spaltenname = "";
            this.feldPraxis.TabIndex = 45;
            this.feldPraxis.Wert = null;
            this.feldPraxis.WertID = null;
            this.feldPraxis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // feldGesamt
            // 
            this.feldGesamt.Anzahl_Zeilen = 1;
            this.feldGesamt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGesamt.AuswahlBoxSQL = null;
            this.feldGesamt.AuswahlBoxSQLSpalteID = null;
            this.feldGesamt.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGesamt.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGesamt.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldGesamt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGesamt.Berechtigt = true;
            this.feldGesamt.Bezeichnung = "Gesamtpunkte";
            this.feldGesamt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGesamt.ColorPflichtfeld1 = System.Drawing.Color.WhiteSmoke;
            this.feldGesamt.ColorPflichtfeld2 = System.Drawing.Color.WhiteSmoke;
            this.feldGesamt.DatenTyp = "INTEGER";
            this.feldGesamt.Default = null;
            this.feldGesamt.Editierbar = false;
            this.feldGesamt.FeldDefinitionID = 0;
            this.feldGesamt.Location = new System.Drawing.Point(12, 128);
            this.feldGesamt.Maskiert = false;
            this.feldGesamt.MaximaleBreite = false;
            this.feldGesamt.MaxLength = 450;
            this.feldGesamt.Name = "feldGesamt";
            this.feldGesamt.Pflichtfeld = false;
            this.feldGesamt.Regel = null;
            this.feldGesamt.RegelToolTip = null;
            this.feldGesamt.Sichtbar = true;
            this.feldGesamt.Size = new System.Drawing.Size(392, 24);
            this.feldGesamt.Spaltenname = "";
            this.feldGesamt.TabIndex = 46;
            this.feldGesamt.Wert = null;
            this.feldGesamt.WertID = null;
            this.feldGesamt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // feldErfolgreich
            // 
            this.feldErfolgreich.Anzahl_Zeilen = 1;
            this.feldErfolgreich.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldErfolgreich.AuswahlBoxSQL = null;
            this.feldErfolgreich.AuswahlBoxSQLSpalteID = null;
            this.feldErfolgreich.AuswahlBoxSQLSpaltenVisible = null;
            this.feldErfolgreich.AuswahlBoxSQLSpalteVALUE = null;
            this.feldErfolgreich.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldErfolgreich.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldErfolgreich.Berechtigt = true;
            this.feldErfolgreich.Bezeichnung = "Erfolgreich";
            this.feldErfolgreich.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldErfolgreich.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldErfolgreich.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldErfolgreich.DatenTyp = "BIT";
            this.feldErfolgreich.Default = null;
            this.feldErfolgreich.Editierbar = true;
            this.feldErfolgreich.FeldDefinitionID = 0;
            this.feldErfolgreich.Location = new System.Drawing.Point(12, 98);
            this.feldErfolgreich.Maskiert = false;
            this.feldErfolgreich.MaximaleBreite = false;
            this.feldErfolgreich.MaxLength = 450;
            this.feldErfolgreich.Name = "feldErfolgreich";
            this.feldErfolgreich.Pflichtfeld = true;
            this.feldErfolgreich.Regel = null;
            this.feldErfolgreich.RegelToolTip = null;
            this.feldErfolgreich.Sichtbar = true;
            this.feldErfolgreich.Size = new System.Drawing.Size(392, 24);
            this.feldErfolgreich.Spaltenname = "";
            this.feldErfolgreich.TabIndex = 47;
            this.feldErfolgreich.Wert = null;
            this.feldErfolgreich.WertID = null;
            this.feldErfolgreich.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // feldBemerkung
            // 
            this.feldBemerkung.Anzahl_Zeilen = 5;
            this.feldBemerkung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBemerkung.AuswahlBoxSQL = null;
            this.feldBemerkung.AuswahlBoxSQLSpalteID = null;
            this.feldBemerkung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBemerkung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBemerkung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBemerkung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBemerkung.Berechtigt = true;
            this.feldBemerkung.Bezeichnung = "Bemerkung";
            this.feldBemerkung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBemerkung.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldBemerkung.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldBemerkung.DatenTyp = "INTEGER";
            this.feldBemerkung.Default = null;
            this.feldBemerkung.Editierbar = true;
            this.feldBemerkung.FeldDefinitionID = 0;
            this.feldBemerkung.Location = new System.Drawing.Point(12, 158);
            this.feldBemerkung.Maskiert = false;
            this.feldBemerkung.MaximaleBreite = false;
            this.feldBemerkung.MaxLength = 2000;
            this.feldBemerkung.Name = "feldBemerkung";
            this.feldBemerkung.Pflichtfeld = false;
            this.feldBemerkung.Regel = null;
            this.feldBemerkung.RegelToolTip = null;
            this.feldBemerkung.Sichtbar = true;
            this.feldBemerkung.Size = new System.Drawing.Size(392, 104);
            this.feldBemerkung.Spaltenname = "";
            this.feldBemerkung.TabIndex = 48;
            this.feldBemerkung.Wert = "\r\n\r\n\r\n\r\n";
            this.feldBemerkung.WertID = null;
            this.feldBemerkung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.hfdFeld_HasChanged);
            // 
            // NoteNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(402, 316);
            this.Controls.Add(this.feldBemerkung);
            this.Controls.Add(this.feldErfolgreich);
            this.Controls.Add(this.feldGesamt);
            this.Controls.Add(this.feldPraxis);
            this.Controls.Add(this.feldTheorie);
            this.Controls.Add(this.toolStrip2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoteNeuBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Note";
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
