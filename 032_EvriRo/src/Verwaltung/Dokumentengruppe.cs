/*
 * Runs a modal dialog that adds a document group by name or renames an existing one, writing
 * straight to pTBL_DOKUMENTGRUPPEN with parameterised SQL. The constructor that is called decides
 * the mode. The one without an ID binds an empty field for a new group; the other binds the
 * current name and keeps the ID for the update. Edits to the name enable the save button only when
 * the value changed and is valid, and a successful save closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR;
namespace EvriRo.Verwaltung
{
    public class Dokumentengruppe : System.Windows.Forms.Form
    {
        #region Klassenvariablen
        private Status myStatus;
        DataAccessSQLClient Dal;
        /// <summary>
        /// Set only by the editing constructor and read only by the update path; it stays 0 for a
        /// new group.
        /// </summary>
        private int DokumentsgruppenID;
        private HuDatenfeldDyn huDatenfeldDynBezeichnung;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;
        private IContainer components = null;
        #endregion

        public Dokumentengruppe(DataAccessSQLClient DAL)
        {
            this.InitializeComponent();

            this.Dal = DAL;
            this.huDatenfeldDynBezeichnung.bindControl(null);
            myStatus = Status.neu;

        }

        public Dokumentengruppe(int pDokumentgruppenID, String pDokumentgruppe, DataAccessSQLClient DAL)
        {
            this.InitializeComponent();

            this.Dal = DAL;
            this.DokumentsgruppenID = pDokumentgruppenID;
            this.huDatenfeldDynBezeichnung.bindControl(pDokumentgruppe);
            myStatus = Status.aktualisieren;

        }

        /// <summary>
        /// Returns true when any row already has the typed name. The name is passed as a VarChar
        /// parameter rather than placed in the SQL text.
        /// </summary>
        private bool existDokumentgruppe()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "SELECT * FROM pTBL_DOKUMENTGRUPPEN  where Dokumentgruppe = @Bezeichnung";
            dapc.Add("@Bezeichnung", this.huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);
            DataTable dt = this.Dal.getDataTable(strSQL, dapc);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;

        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Does nothing unless the name field reports itself valid.
            if (huDatenfeldDynBezeichnung.IstKorrekt == true)
            {
                String Sql = "";
                if (myStatus == Status.neu)
                {
                    // Only the insert path checks for a duplicate name first. The update path
                    // writes the new name by ID directly.
                    if (!this.existDokumentgruppe())
                    {
                        Sql = "Insert into pTBL_DOKUMENTGRUPPEN (Dokumentgruppe) VALUES (@Bezeichnung)";

                        dapc.Add("@Bezeichnung", this.huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);

                        this.Dal.sendStatement(Sql, dapc);
                        // OK tells the caller that a row was written. The duplicate branch instead
                        // keeps the dialog open for another name.
                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Die Dokumentgruppe mit dem angegeben Bezeichnung existiert bereits. Bitte geben Sie neue Bezeichnung an.");
                    }
                }
                else
                {

                    Sql = "Update pTBL_DOKUMENTGRUPPEN set Dokumentgruppe = @Bezeichnung where ID = @ID";
                    dapc.Add("@Bezeichnung", this.huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);
                    dapc.Add("@ID", this.DokumentsgruppenID, SqlDbType.Int);
                    this.Dal.sendStatement(Sql, dapc);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Enables the button only when the name has changed and is valid, so an unchanged name
        /// cannot be saved.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            if (huDatenfeldDynBezeichnung.WurdeGeaendert == true)
            {
                if (huDatenfeldDynBezeichnung.IstKorrekt == true)
                    btnAktion.Enabled = true;
                else
                    btnAktion.Enabled = false;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was written.
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void huDatenfeldDynBezeichnung_Load(object sender, EventArgs e)
        {
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.huDatenfeldDynBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 50);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(384, 49);
            this.pnlFooter.TabIndex = 12;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 14);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(109, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(263, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(109, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // huDatenfeldDynBezeichnung
            // 
            this.huDatenfeldDynBezeichnung.Anzahl_Zeilen = 1;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQL = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.Berechtigt = true;
            this.huDatenfeldDynBezeichnung.Bezeichnung = "Bezeichnung";
            this.huDatenfeldDynBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.huDatenfeldDynBezeichnung.DatenTyp = "VARCHAR";
            this.huDatenfeldDynBezeichnung.Default = null;
            this.huDatenfeldDynBezeichnung.Editierbar = true;
            this.huDatenfeldDynBezeichnung.FeldDefinitionID = 0;
            this.huDatenfeldDynBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.huDatenfeldDynBezeichnung.Maskiert = false;
            this.huDatenfeldDynBezeichnung.MaximaleBreite = false;
            this.huDatenfeldDynBezeichnung.MaxLength = 450;
            this.huDatenfeldDynBezeichnung.Name = "huDatenfeldDynBezeichnung";
            this.huDatenfeldDynBezeichnung.Pflichtfeld = true;
            this.huDatenfeldDynBezeichnung.Regel = null;
            this.huDatenfeldDynBezeichnung.RegelToolTip = null;
            this.huDatenfeldDynBezeichnung.Sichtbar = true;
            this.huDatenfeldDynBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynBezeichnung.Spaltenname = "";
            this.huDatenfeldDynBezeichnung.TabIndex = 1;
            this.huDatenfeldDynBezeichnung.Wert = null;
            this.huDatenfeldDynBezeichnung.WertID = null;
            this.huDatenfeldDynBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Dokumentengruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 99);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.huDatenfeldDynBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dokumentengruppe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dokumentengruppe";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Enums

        /// <summary>
        /// Mode set by the constructor that was called: neu inserts, and aktualisieren updates the
        /// row with DokumentsgruppenID.
        /// </summary>
        enum Status
        {
            neu,
            aktualisieren
        };

        #endregion
    }
}
