/*
 * A dialog for changing a stored appointment's date and time. The constructor fills a date field
 * and an HH:MM time field from the old value, and keeps Save disabled. Whenever either field
 * changes, its handler rebuilds newTermin from the date part of the date field and the hour and
 * minute of the time field. Save is enabled only when both fields are valid and the result is
 * today or later and differs from the old value. Save writes newTermin through GlobalData.DB under
 * the stored ID and closes with OK, and NewTermin exposes the value to the caller.
 */
namespace ZenraVo.Forms.Objekt.Controls
{
    using ZenraVo;
    using ZenraVo.CTR;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmTerminAendern : Form
    {
        /// <summary>
        /// Original value, compared against the rebuilt one so that saving an unchanged time stays
        /// disabled.
        /// </summary>
        private DateTime oldTermin;
        private DateTime newTermin;
        private int ID;
        private Button btnAbbruch;
        private Button btnSpeichern;
        private HuDatenfeldDyn feld_Termin;
        private HuDatenfeldDyn feld_zeit;
        private System.ComponentModel.IContainer components = null;

        public frmTerminAendern(int ID, DateTime poldTermin)
        {
            this.InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.ID = ID;
            this.feld_Termin.Wert = poldTermin.ToString();
            this.oldTermin = poldTermin;
            // Save stays off until one of the HasChanged handlers confirms a valid, changed value.
            this.btnSpeichern.Enabled = false;
            this.feld_zeit.Wert = poldTermin.ToShortTimeString();
            // Hours must be two digits from 00 to 23. Minutes may be one or two digits, so both
            // "09:05" and "09:5" match.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^((0|1)[0-9]|2[0-3]):([0-5]?[0-9])$");
            this.feld_zeit.Regel = regex;
            this.feld_zeit.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen67", GlobalData.CultureInfo);
        }

        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Stores whatever newTermin the last HasChanged handler computed while Save was
            // enabled.
            GlobalData.DB.updateBrandschauTermin(this.ID, this.newTermin);
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void feld_Termin_HasChanged(object sender, EventArgs e)
        {
            this.btnSpeichern.Enabled = false;
            if (this.feld_Termin.IstKorrekt && (this.feld_Termin.Wert != null))
            {
                this.newTermin = Convert.ToDateTime(this.feld_Termin.Wert.ToString());
                if (this.feld_zeit.IstKorrekt)
                {
                    // The regex fixes the colon at index 2, so "14:07" gives hour 14 and
                    // Substring(3) gives minute 7.
                    int hour = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(0, 2));
                    int minute = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(3));
                    this.newTermin = new DateTime(this.newTermin.Year, this.newTermin.Month, this.newTermin.Day, hour, minute, 0);
                    // DateTime.Today is midnight, so any time on the current day passes, even one
                    // already past.
                    if ((this.newTermin >= DateTime.Today) && (this.newTermin != this.oldTermin))
                    {
                        this.btnSpeichern.Enabled = true;
                    }
                }
            }
        }

        private void feld_zeit_HasChanged(object sender, EventArgs e)
        {
            this.btnSpeichern.Enabled = false;
            if (this.feld_Termin.IstKorrekt)
            {
                this.newTermin = Convert.ToDateTime(this.feld_Termin.Wert.ToString());
                if (this.feld_zeit.IstKorrekt)
                {
                    int hour = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(0, 2));
                    int minute = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(3));
                    this.newTermin = new DateTime(this.newTermin.Year, this.newTermin.Month, this.newTermin.Day, hour, minute, 0);
                    if ((this.newTermin >= DateTime.Today) && (this.newTermin != this.oldTermin))
                    {
                        this.btnSpeichern.Enabled = true;
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTerminAendern));
            this.feld_Termin = new HuDatenfeldDyn();
            this.btnSpeichern = new Button();
            this.btnAbbruch = new Button();
            this.feld_zeit = new HuDatenfeldDyn();
            base.SuspendLayout();
            this.feld_Termin.Anzahl_Zeilen = 1;
            this.feld_Termin.AuswahlBoxSize = new Size(0, 0);
            this.feld_Termin.AuswahlBoxSQL = null;
            this.feld_Termin.AuswahlBoxSQLSpalteID = null;
            this.feld_Termin.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Termin.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Termin.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.WIE_SQL;
            this.feld_Termin.BackColor = Color.WhiteSmoke;
            this.feld_Termin.Berechtigt = true;
            resources.ApplyResources(this.feld_Termin, "feld_Termin");
            this.feld_Termin.ColorControl = Color.WhiteSmoke;
            this.feld_Termin.ColorPflichtfeld1 = Color.IndianRed;
            this.feld_Termin.ColorPflichtfeld2 = Color.Yellow;
            this.feld_Termin.DatenTyp = "Datetime";
            this.feld_Termin.Default = null;
            this.feld_Termin.Editierbar = true;
            this.feld_Termin.FeldDefinitionID = 0;
            this.feld_Termin.Maskiert = false;
            this.feld_Termin.MaximaleBreite = false;
            this.feld_Termin.MaxLength = 100;
            this.feld_Termin.Name = "feld_Termin";
            this.feld_Termin.Pflichtfeld = true;
            this.feld_Termin.Regel = null;
            this.feld_Termin.RegelToolTip = null;
            this.feld_Termin.Sichtbar = true;
            this.feld_Termin.Spaltenname = "";
            this.feld_Termin.Wert = null;
            this.feld_Termin.WertID = null;
            this.feld_Termin.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.feld_Termin_HasChanged);
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            resources.ApplyResources(this.btnAbbruch, "btnAbbruch");
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new EventHandler(this.btnAbbruch_Click);
            this.feld_zeit.Anzahl_Zeilen = 1;
            this.feld_zeit.AuswahlBoxSize = new Size(0, 0);
            this.feld_zeit.AuswahlBoxSQL = null;
            this.feld_zeit.AuswahlBoxSQLSpalteID = null;
            this.feld_zeit.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_zeit.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_zeit.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.WIE_SQL;
            this.feld_zeit.BackColor = Color.WhiteSmoke;
            this.feld_zeit.Berechtigt = true;
            resources.ApplyResources(this.feld_zeit, "feld_zeit");
            this.feld_zeit.ColorControl = Color.WhiteSmoke;
            this.feld_zeit.ColorPflichtfeld1 = Color.IndianRed;
            this.feld_zeit.ColorPflichtfeld2 = Color.Yellow;
            this.feld_zeit.DatenTyp = "VARCHAR";
            this.feld_zeit.Default = null;
            this.feld_zeit.Editierbar = true;
            this.feld_zeit.FeldDefinitionID = 0;
            this.feld_zeit.Maskiert = false;
            this.feld_zeit.MaximaleBreite = false;
            this.feld_zeit.MaxLength = 100;
            this.feld_zeit.Name = "feld_zeit";
            this.feld_zeit.Pflichtfeld = true;
            this.feld_zeit.Regel = null;
            this.feld_zeit.RegelToolTip = null;
            this.feld_zeit.Sichtbar = true;
            this.feld_zeit.Spaltenname = "";
            this.feld_zeit.Wert = null;
            this.feld_zeit.WertID = null;
            this.feld_zeit.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.feld_zeit_HasChanged);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.Controls.Add(this.feld_zeit);
            base.Controls.Add(this.btnAbbruch);
            base.Controls.Add(this.btnSpeichern);
            base.Controls.Add(this.feld_Termin);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmTerminAendern";
            base.ShowIcon = false;
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Read by the caller after the dialog returns OK.
        /// </summary>
        public DateTime NewTermin
        {
            get
            {
                return this.newTermin;
            }
        }
    }
}
