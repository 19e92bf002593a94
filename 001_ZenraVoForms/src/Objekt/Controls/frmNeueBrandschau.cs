/*
 * Dialog for entering a new Brandschau for one Objekt: an Anlass, a date, a time of day and an
 * interval. The constructor loads the object's latest Stellungnahme. If there is none, the
 * Stellungnahme radio is disabled; otherwise its Anlass is cached and that radio is checked.
 * Checking it unchecks rb_freieBrandschau, whose CheckedChanged handler fills the interval and
 * Anlass fields for whichever radio is now active. On Add, the fields are validated and merged
 * into the public fields Anlass, Datum (date plus time), Intervall (a count of minutes) and
 * freieBrandschau before the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Text.RegularExpressions;


namespace ZenraVo.Forms.Objekt.Controls
{
    public class frmNeueBrandschau : Form
    {
        #region Membervariablen

        public string Anlass = null;
        /// <summary>
        /// Stays null until Add succeeds; from then on it holds minutes, or 0 when no positive
        /// interval was entered.
        /// </summary>
        public Nullable<int> Intervall;
        /// <summary>
        /// After Add this holds the chosen date with the entered hour and minute, and zero seconds.
        /// </summary>
        public DateTime Datum;
        public bool freieBrandschau;
        public ZenraVo.BLL.Objekt Objekt;
        private ZenraVo.CTR.HuDatenfeldDyn feldAnlass;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDatum;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private ZenraVo.CTR.HuDatenfeldDyn feld_zeit;
        private System.Windows.Forms.RadioButton rb_freieBrandschau;
        private System.Windows.Forms.RadioButton rb_Stellungnamen_Brandschau;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ZenraVo.CTR.HuDatenfeldIntervall huDatenfeldZeitIntervall;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren

        public frmNeueBrandschau(ZenraVo.BLL.Objekt Objekt)
        {
            this.Objekt = Objekt;
            this.Intervall = null;
            InitializeComponent();
            GlobalData.Feldformat.Format(this);

            // The default time is set before the rule is assigned; "13:00" satisfies the rule
            // below.
            this.feld_zeit.Wert = "13:00";

            // Hours must be two digits from 00 to 23, and minutes one or two digits from 0 to 59.
            // btnAdd_Click depends on this shape when it cuts the string by position.
            Regex zeit = new Regex(@"^((0|1)[0-9]|2[0-3]):([0-5]?[0-9])$");
            this.feld_zeit.Regel = zeit;
            this.feld_zeit.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen67", GlobalData.CultureInfo);

            DataRow lLastStellungnahme = GlobalData.DB.getStellungname_latest(Objekt.ID, true);
            if (lLastStellungnahme == null)
            {
                this.rb_Stellungnamen_Brandschau.Enabled = false;
            }
            else
            {
                // Anlass must be cached before the radio is checked, because the CheckedChanged
                // handler fired by that check binds this.Anlass into feldAnlass.
                Anlass = lLastStellungnahme["Anlass"].ToString();
                this.rb_Stellungnamen_Brandschau.Checked= true;
            }
            // Formatting is applied again after the radio change has bound new values into the
            // fields.
            GlobalData.Feldformat.Format(this);
        }

        #endregion

        #region Tabellenmethoden

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // If the interval or the Anlass is invalid, the click does nothing and shows no
            // message; only a missing or invalid time produces the message below.
            if (huDatenfeldZeitIntervall.IstKorrekt && feldAnlass.IstKorrekt)
            {     
                if (feld_zeit.Wert != null && feld_zeit.IstKorrekt)
                {
                    this.Anlass = this.feldAnlass.Wert.ToString();
                    this.Datum = Convert.ToDateTime(this.huDatenfeldDatum.Wert);
                    // The hours are always the first two characters and the minutes are everything
                    // after the colon. For example, "09:7" gives 9 and 7, and "13:05" gives 13 and
                    // 5.
                    int Zeit_std = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(0, 2));
                    int Zeit_min = Convert.ToInt32(this.feld_zeit.Wert.ToString().Substring(3));
                    DateTime Datum1 = new DateTime(this.Datum.Year, this.Datum.Month, this.Datum.Day, Zeit_std, Zeit_min, 0);
                    this.Datum = Datum1;
                    int TimeoutSetting = 0;
                    // Convert.ToInt32 turns a null Wert into 0, so an empty interval leaves
                    // TimeoutSetting at 0.
                    if (Convert.ToInt32(this.huDatenfeldZeitIntervall.Wert) > 0)
                    {
                        int intervall = Convert.ToInt32(this.huDatenfeldZeitIntervall.Wert);

                        if (this.huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Jahre)
                        {
                            // A day counts as 1440 minutes, a month as 43200 (30 days) and a year
                            // as 12 × 43200 = 518400. For example, 2 Monate gives 86400.
                            TimeoutSetting = intervall * (43200 * 12);
                        }
                        else
                        {
                            if (this.huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Monate)
                            {
                                TimeoutSetting = intervall * 43200;
                            }
                            else
                            {
                                TimeoutSetting = intervall * 1440;
                            }
                        }
                    }
                    this.Intervall = TimeoutSetting;
                    this.freieBrandschau = this.rb_freieBrandschau.Checked;
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen195", GlobalData.CultureInfo));
                }
            }
        }

        private void huDatenfeld_HasChanged(object sender, EventArgs e)
        {
            // The interval is not checked here; it is checked only when Add is clicked.
            this.btnAdd.Enabled = this.huDatenfeldDatum.Wert != null
                                  && this.feldAnlass.IstKorrekt
                                  && this.feld_zeit.IstKorrekt;
        }

        /// <summary>
        /// The handler fires on both check and uncheck of rb_freieBrandschau, so it looks at the
        /// other radio to decide which mode is active.
        /// </summary>
        private void rb_freieBrandschau_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_Stellungnamen_Brandschau.Checked)
            {
                BrandschauDefinitionDB def = new BrandschauDefinitionDB(GlobalData.DB.DAL);
                BrandschauDefinition test = def.GetDefinition(this.Objekt);
                
                // A stored interval in minutes is split into the largest unit it reaches, and the
                // remainder is dropped. For example, 600000 becomes 1 Jahr, 50000 becomes 1 Monat
                // and 3000 becomes 2 Tage.
                if (test.Intervall.HasValue)
                {
                    int Jahre = 0;
                    int Monate = 0;
                    int Tage = 0;
                    int IntervallWert = test.Intervall.Value;

                    if (IntervallWert >= 43200 * 12)
                    {
                            Jahre = IntervallWert / (43200 * 12);
                            this.huDatenfeldZeitIntervall.bindControl(IntervalKey.Jahre, Jahre);
                    }
                    else
                    {
                        if (IntervallWert >= 43200)
                        {
                            
                            Monate = IntervallWert / (43200);
                            this.huDatenfeldZeitIntervall.bindControl(IntervalKey.Monate, Monate);
                        }
                        else
                        {
                            Tage = IntervallWert / 1440;
                            this.huDatenfeldZeitIntervall.bindControl(IntervalKey.Tage, Tage);
                    
                        }
                    }
                    
                }
                else
                {
                    // When the definition has no interval, one month is used as the default.
                    this.huDatenfeldZeitIntervall.bindControl(IntervalKey.Monate, 1);
                }
                this.feldAnlass.bindControl(this.Anlass);
            }
            else
            {
                // In free mode the interval resets to one month and the Anlass field is cleared.
                this.huDatenfeldZeitIntervall.bindControl(IntervalKey.Monate, 1);
                this.feldAnlass.bindControl(null);
            }

        }

        private void label1_Click(object sender, EventArgs e)
        {
            this.rb_Stellungnamen_Brandschau.Checked = true;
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNeueBrandschau));
          this.btnAdd = new System.Windows.Forms.Button();
          this.btnCancel = new System.Windows.Forms.Button();
          this.rb_freieBrandschau = new System.Windows.Forms.RadioButton();
          this.rb_Stellungnamen_Brandschau = new System.Windows.Forms.RadioButton();
          this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
          this.feldAnlass = new ZenraVo.CTR.HuDatenfeldDyn();
          this.huDatenfeldDatum = new ZenraVo.CTR.HuDatenfeldDyn();
          this.feld_zeit = new ZenraVo.CTR.HuDatenfeldDyn();
          this.huDatenfeldZeitIntervall = new ZenraVo.CTR.HuDatenfeldIntervall();
          this.flowLayoutPanel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // btnAdd
          // 
          resources.ApplyResources(this.btnAdd, "btnAdd");
          this.btnAdd.Name = "btnAdd";
          this.btnAdd.UseVisualStyleBackColor = true;
          this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
          // 
          // btnCancel
          // 
          resources.ApplyResources(this.btnCancel, "btnCancel");
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // rb_freieBrandschau
          // 
          resources.ApplyResources(this.rb_freieBrandschau, "rb_freieBrandschau");
          this.rb_freieBrandschau.Checked = true;
          this.rb_freieBrandschau.Name = "rb_freieBrandschau";
          this.rb_freieBrandschau.TabStop = true;
          this.rb_freieBrandschau.UseVisualStyleBackColor = true;
          this.rb_freieBrandschau.CheckedChanged += new System.EventHandler(this.rb_freieBrandschau_CheckedChanged);
          // 
          // rb_Stellungnamen_Brandschau
          // 
          resources.ApplyResources(this.rb_Stellungnamen_Brandschau, "rb_Stellungnamen_Brandschau");
          this.rb_Stellungnamen_Brandschau.Name = "rb_Stellungnamen_Brandschau";
          this.rb_Stellungnamen_Brandschau.UseVisualStyleBackColor = true;
          // 
          // flowLayoutPanel1
          // 
          this.flowLayoutPanel1.Controls.Add(this.feldAnlass);
          this.flowLayoutPanel1.Controls.Add(this.huDatenfeldDatum);
          this.flowLayoutPanel1.Controls.Add(this.feld_zeit);
          this.flowLayoutPanel1.Controls.Add(this.huDatenfeldZeitIntervall);
          resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
          this.flowLayoutPanel1.Name = "flowLayoutPanel1";
          // 
          // feldAnlass
          // 
          this.feldAnlass.Anzahl_Zeilen = 1;
          this.feldAnlass.AuswahlBoxSize = new System.Drawing.Size(0, 0);
          this.feldAnlass.AuswahlBoxSQL = "Select Anlass from TBL_BRANDSCHAUANLAESSE";
          this.feldAnlass.AuswahlBoxSQLSpalteID = "Anlass";
          this.feldAnlass.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Anlass"};
          this.feldAnlass.AuswahlBoxSQLSpalteVALUE = "Anlass";
          this.feldAnlass.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
          this.feldAnlass.BackColor = System.Drawing.Color.WhiteSmoke;
          this.feldAnlass.Berechtigt = true;
          resources.ApplyResources(this.feldAnlass, "feldAnlass");
          this.feldAnlass.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.feldAnlass.ColorPflichtfeld1 = System.Drawing.Color.White;
          this.feldAnlass.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
          this.feldAnlass.DatenTyp = "VARCHAR";
          this.feldAnlass.Default = null;
          this.feldAnlass.Editierbar = false;
          this.feldAnlass.FeldDefinitionID = 0;
          this.feldAnlass.Maskiert = false;
          this.feldAnlass.MaximaleBreite = false;
          this.feldAnlass.MaxLength = 100;
          this.feldAnlass.Name = "feldAnlass";
          this.feldAnlass.Pflichtfeld = true;
          this.feldAnlass.Regel = null;
          this.feldAnlass.RegelToolTip = null;
          this.feldAnlass.Sichtbar = true;
          this.feldAnlass.Spaltenname = "";
          this.feldAnlass.Wert = null;
          this.feldAnlass.WertID = null;
          this.feldAnlass.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
          // 
          // huDatenfeldDatum
          // 
          this.huDatenfeldDatum.Anzahl_Zeilen = 1;
          this.huDatenfeldDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
          this.huDatenfeldDatum.AuswahlBoxSQL = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpalteID = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpaltenVisible = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpalteVALUE = null;
          this.huDatenfeldDatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Fest;
          this.huDatenfeldDatum.BackColor = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldDatum.Berechtigt = true;
          resources.ApplyResources(this.huDatenfeldDatum, "huDatenfeldDatum");
          this.huDatenfeldDatum.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
          this.huDatenfeldDatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
          this.huDatenfeldDatum.DatenTyp = "DATETIME";
          this.huDatenfeldDatum.Default = null;
          this.huDatenfeldDatum.Editierbar = true;
          this.huDatenfeldDatum.FeldDefinitionID = 0;
          this.huDatenfeldDatum.Maskiert = false;
          this.huDatenfeldDatum.MaximaleBreite = false;
          this.huDatenfeldDatum.MaxLength = 100;
          this.huDatenfeldDatum.Name = "huDatenfeldDatum";
          this.huDatenfeldDatum.Pflichtfeld = true;
          this.huDatenfeldDatum.Regel = null;
          this.huDatenfeldDatum.RegelToolTip = null;
          this.huDatenfeldDatum.Sichtbar = true;
          this.huDatenfeldDatum.Spaltenname = "";
          this.huDatenfeldDatum.Wert = null;
          this.huDatenfeldDatum.WertID = null;
          this.huDatenfeldDatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
          // 
          // feld_zeit
          // 
          this.feld_zeit.Anzahl_Zeilen = 1;
          this.feld_zeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
          this.feld_zeit.AuswahlBoxSQL = null;
          this.feld_zeit.AuswahlBoxSQLSpalteID = null;
          this.feld_zeit.AuswahlBoxSQLSpaltenVisible = null;
          this.feld_zeit.AuswahlBoxSQLSpalteVALUE = null;
          this.feld_zeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Fest;
          this.feld_zeit.BackColor = System.Drawing.Color.WhiteSmoke;
          this.feld_zeit.Berechtigt = true;
          resources.ApplyResources(this.feld_zeit, "feld_zeit");
          this.feld_zeit.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.feld_zeit.ColorPflichtfeld1 = System.Drawing.Color.White;
          this.feld_zeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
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
          // 
          // huDatenfeldZeitIntervall
          // 
          this.huDatenfeldZeitIntervall.BackColor = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldZeitIntervall.Bezeichnung = "Intervall";
          this.huDatenfeldZeitIntervall.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldZeitIntervall.ColorPflichtfeld1 = System.Drawing.Color.White;
          this.huDatenfeldZeitIntervall.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
          resources.ApplyResources(this.huDatenfeldZeitIntervall, "huDatenfeldZeitIntervall");
          this.huDatenfeldZeitIntervall.Name = "huDatenfeldZeitIntervall";
          this.huDatenfeldZeitIntervall.Pflichtfeld = true;
          this.huDatenfeldZeitIntervall.Regel = null;
          this.huDatenfeldZeitIntervall.RegelToolTip = null;
          this.huDatenfeldZeitIntervall.Wert = null;
          // 
          // frmNeueBrandschau
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.WhiteSmoke;
          this.Controls.Add(this.flowLayoutPanel1);
          this.Controls.Add(this.rb_Stellungnamen_Brandschau);
          this.Controls.Add(this.rb_freieBrandschau);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.btnAdd);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "frmNeueBrandschau";
          this.ShowInTaskbar = false;
          this.flowLayoutPanel1.ResumeLayout(false);
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

    }

}
