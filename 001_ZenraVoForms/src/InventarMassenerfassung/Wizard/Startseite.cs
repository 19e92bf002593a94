/*
 * First wizard page: the user gives a starting inventory number and a count from 1 to 1000. When
 * automatic numbering is on, the number is locked and derived from the last stored number. Next is
 * offered only while the number field is valid. On Next, the number and count go to the
 * Inventarnummern page at index 1, and the wizard switches there.
 */
using System;
using System.Windows.Forms;

using ZenraVo.CTR;
using HuDIvWizard;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    /// <summary>
    /// Startseite
    /// </summary>
    public class Startseite : HuDIvWizard.ExternalWizardPage
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numAnzahl;
        private System.Windows.Forms.Label lblAnzahl;
        private HuDatenfeldDyn feldInventarnummer;



        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Startseite()
        {
            // Aufruf für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Feldformate setzen
            GlobalData.Feldformat.Format(this);

            // Inventarnummer
            feldInventarnummer.SetControl(GlobalData.DB.DAL, "HUD2_INVENTARNUMMER");
            // Accepts one or more characters as long as none is a single quote; an empty value
            // does not match.
            feldInventarnummer.Regel = new System.Text.RegularExpressions.Regex(@"^[^']+$");
            feldInventarnummer.RegelToolTip = "Bitte verwenden Sie keine Sonderzeichen";
            feldInventarnummer.ColorControl = System.Drawing.Color.White;

            // With automatic numbering, the field is not editable and its value is derived from
            // global settings.
            if (GlobalData.AutomatischeInventarnummernvergabe == true)
            {
                feldInventarnummer.Berechtigt = false;
                string letzteInventarnummer = GlobalData.initField("LetzteInventarnummer");
                if (String.IsNullOrEmpty(letzteInventarnummer) == true)
                {
                    string startInventarnummer = GlobalData.initField("StartInventarnummer");
                    feldInventarnummer.bindControl(startInventarnummer);
                }
                else
                {
                    // Adds one and pads with zeros to the old length. For example, "000123" gives
                    // 124 and then "000124"; "999" gives "1000", because PadLeft never shortens. A
                    // non-numeric value parses as 0, so "AB" becomes "01".
                    long letzteInventarnummerLong = 0;
                    Int64.TryParse(letzteInventarnummer, out letzteInventarnummerLong);
                    long neueInventarnummer = letzteInventarnummerLong + 1;
                    string neueInventarnummerMitNullen = neueInventarnummer.ToString().PadLeft(letzteInventarnummer.Length, '0');
                    feldInventarnummer.bindControl(neueInventarnummerMitNullen);
                }
            }
            else
            {
                feldInventarnummer.Berechtigt = true;
                feldInventarnummer.bindControl(null);
            }
            feldInventarnummer.Select();
        }


        /// <summary>
        /// Without a valid number, only Cancel is offered.
        /// </summary>
        private void Startseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hole den Wizard und schalte den Weiter-Button nur bei gültiger Inventarnummer ein.
            if (feldInventarnummer.IstKorrekt)
            {
                SetWizardButtons(WizardButtons.eNext);
            }
            else
            {
                SetWizardButtons(WizardButtons.eCancel);
            }
        }

        /// <summary>
        /// Pages[1] must be an Inventarnummern page. The count comes from numAnzahl, which the
        /// designer limits to whole values from 1 to 1000, so int.Parse of its text succeeds.
        /// </summary>
        private void Startseite_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            HuDIvWizard.WizardSheet ws = GetWizard();
            MassenerfassungWiz parentEReader = (MassenerfassungWiz)GetWizard();
            Inventarnummern inrn = (Inventarnummern)parentEReader.Pages[1];
            //Hole den Inhalt der Inventarnummer aus dem DynControl. 
            inrn.setInventarnummer(feldInventarnummer.Wert.ToString(), int.Parse(this.numAnzahl.Value.ToString()));
            //Wechsel den Wizard-Page
            ws.SetActivePage(1);
            // Cancelled after the manual switch to index 1, so the wizard does not also run its
            // own next step.
            e.Cancel = true;
        }


        #region Events Fired From Controls On This Page

        /// <summary>
        /// Applies the SetActive rule again on every edit, so the buttons track the field's
        /// validity as the user types.
        /// </summary>
        private void feldInventarnummer_HasChanged(object sender, EventArgs e)
        {
            if (feldInventarnummer.IstKorrekt)
            {
                SetWizardButtons(WizardButtons.eNext);
            }
            else
            {
                SetWizardButtons(WizardButtons.eCancel);
            }
        }

        #endregion Events Fired From Controls On This Page




        #region Windows Form-Designer generated code

        /// <summary>
        /// Die benutzten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startseite));
            this.label1 = new System.Windows.Forms.Label();
            this.numAnzahl = new System.Windows.Forms.NumericUpDown();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.feldInventarnummer = new HuDatenfeldDyn();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahl)).BeginInit();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numAnzahl
            // 
            resources.ApplyResources(this.numAnzahl, "numAnzahl");
            this.numAnzahl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numAnzahl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnzahl.Name = "numAnzahl";
            this.numAnzahl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAnzahl
            // 
            resources.ApplyResources(this.lblAnzahl, "lblAnzahl");
            this.lblAnzahl.Name = "lblAnzahl";
            // 
            // feldInventarnummer
            // 
            this.feldInventarnummer.Anzahl_Zeilen = 1;
            this.feldInventarnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldInventarnummer.AuswahlBoxSQL = null;
            this.feldInventarnummer.AuswahlBoxSQLSpalteID = null;
            this.feldInventarnummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldInventarnummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldInventarnummer.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            this.feldInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldInventarnummer.Berechtigt = true;
            resources.ApplyResources(this.feldInventarnummer, "feldInventarnummer");
            this.feldInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldInventarnummer.DatenTyp = "varchar";
            this.feldInventarnummer.Default = null;
            this.feldInventarnummer.Editierbar = true;
            this.feldInventarnummer.FeldDefinitionID = 0;
            this.feldInventarnummer.Maskiert = false;
            this.feldInventarnummer.MaximaleBreite = false;
            this.feldInventarnummer.MaxLength = 50;
            this.feldInventarnummer.Name = "feldInventarnummer";
            this.feldInventarnummer.Pflichtfeld = true;
            this.feldInventarnummer.Regel = null;
            this.feldInventarnummer.RegelToolTip = null;
            this.feldInventarnummer.Sichtbar = true;
            this.feldInventarnummer.Spaltenname = "";
            this.feldInventarnummer.Wert = null;
            this.feldInventarnummer.WertID = null;
            this.feldInventarnummer.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.feldInventarnummer_HasChanged);
            // 
            // Startseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.numAnzahl);
            this.Controls.Add(this.lblAnzahl);
            this.Controls.Add(this.feldInventarnummer);
            this.Controls.Add(this.label1);
            this.Name = "Startseite";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.feldInventarnummer, 0);
            this.Controls.SetChildIndex(this.lblAnzahl, 0);
            this.Controls.SetChildIndex(this.numAnzahl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
