/*
 * A modal dialog that either adds a new error text for a test step to a list it shares with its
 * caller, or edits the text of an existing entry in that list. The constructor that is used fixes
 * the mode, and the save handler reads that mode to choose between adding and updating. Both paths
 * reject blank input and stay open with an error box, and both close with OK only after the list
 * has changed. Cancel closes without touching the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Fehlertext = LanvaFen.Controls.Verwaltung.Wizard.PruefObjekt.Fehlertext;


namespace LanvaFen.Controls.Verwaltung
{
    public class PruefschrittFehlertextVerwalten : Form
    {
        #region PubicEnums
        public enum Status { neu, aktualisieren} 


        #endregion


        #region PublicMethods
        /// <summary>
        /// Callers can read this after an OK result to learn which entry was added or edited; in
        /// add mode it is the negative ID made up in the constructor.
        /// </summary>
        public int FehlertextID { get { return fehlertextID; } }

        #endregion

        #region privateProperties

        /// <summary>
        /// Set once by the constructor and read only by the save handler, which uses it to decide
        /// between adding and updating.
        /// </summary>
        Status myStatus;

        int SchrittID;
        int fehlertextID;

        /// <summary>
        /// Holds the caller's own list object, not a copy, so adds and edits made here are visible
        /// to the caller after the dialog closes.
        /// </summary>
        List<Fehlertext> fehlertexte;

        #endregion

        #region Constructors

        public PruefschrittFehlertextVerwalten(int pSchrittID, List<Fehlertext> pFehlertexte)
        {
            InitializeComponent();

            myStatus = Status.neu;
            SchrittID = pSchrittID;

            // Derives a negative ID from the list size, e.g. 3 entries give -4; an empty list
            // gives -1, so the new ID is always below zero.
            fehlertextID = (pFehlertexte.Count + 1) * -1;
            if (fehlertextID == 0) fehlertextID = -1;

            tbFehlertext.Text = "";
            fehlertexte = pFehlertexte;
        }


        /// <summary>
        /// Edit mode: the given ID must already be in pFehlertexte, because saving looks the entry
        /// up by that ID.
        /// </summary>
        public PruefschrittFehlertextVerwalten(int pSchrittID, int pFehlerTextID, string pFehlertext, List<Fehlertext> pFehlertexte)
        {
            InitializeComponent();

            myStatus = Status.aktualisieren;
            SchrittID = pSchrittID;

            fehlertextID = pFehlerTextID;
            tbFehlertext.Text = pFehlertext;

            fehlertexte = pFehlertexte;
        }

        #endregion

        #region Buttons
        private void btnAbrechen_Click(object sender, System.EventArgs e)
        {
            // The list is left as it was, so callers can treat Cancel as no change.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            if (myStatus == Status.neu)
            {
                //geprueft wird .. ob ein eintrag vorhanden ist
                if (tbFehlertext.Text.Trim().Length > 0)
                {
                    // The check above trims only for the test; the stored text keeps any leading
                    // or trailing spaces the user typed.
                    fehlertexte.Add(new Fehlertext(fehlertextID, SchrittID, tbFehlertext.Text));

                    DialogResult = DialogResult.OK;
                    Close();
                }

                else
                {
                    // Blank or whitespace-only input shows a localized error and leaves the dialog
                    // open, so nothing is added.
                    System.Windows.Forms.MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen123", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            else //existierenden Eintrag update bzw aktualisieren
            {
                //geprueft wird .. ob ein eintrag vorhanden ist
                if (tbFehlertext.Text.Trim().Length > 0)
                {
                    // Find returns null when no entry has this ID, and the next line would then
                    // throw, so the ID passed to the edit constructor has to be present in the
                    // list.
                    Fehlertext gefunden =  fehlertexte.Find(delegate(Fehlertext TextToSearchfor) { return TextToSearchfor.ID == fehlertextID; });
                    // The entry is changed in place, so the caller sees the new text through its
                    // own list.
                    gefunden.Text = tbFehlertext.Text;

                    DialogResult = DialogResult.OK;
                    Close();
                }

                else
                {
                    System.Windows.Forms.MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen75", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Disposing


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
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefschrittFehlertextVerwalten));
            this.tbFehlertext = new System.Windows.Forms.TextBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbFehlertext
            // 
            resources.ApplyResources(this.tbFehlertext, "tbFehlertext");
            this.tbFehlertext.Name = "tbFehlertext";
            // 
            // btnSpeichern
            // 
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbrechen
            // 
            resources.ApplyResources(this.btnAbrechen, "btnAbrechen");
            this.btnAbrechen.Name = "btnAbrechen";
            this.btnAbrechen.UseVisualStyleBackColor = true;
            this.btnAbrechen.Click += new System.EventHandler(this.btnAbrechen_Click);
            // 
            // PruefschrittFehlertextVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnAbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.tbFehlertext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PruefschrittFehlertextVerwalten";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbFehlertext;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbrechen;
    }
}
