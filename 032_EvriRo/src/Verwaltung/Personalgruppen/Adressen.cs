/*
 * Shows a fixed dialog for editing the street, postal code, city, phone, fax, email and customer
 * number of one Personalgruppe row in pTBL_PERSONALGRUPPEN. The constructor reads the row by the
 * group's ID through GetPersonalGruppenAdressdaten and binds each value into its field. Every edit
 * fires huDatenfeldDyn_HasChanged, which turns the save button on while any of the seven editable
 * fields reports a change. Saving writes all seven columns back in one UPDATE keyed by the same
 * ID. The dialog closes with OK, with Abort after a failed write, or with Cancel, and the opener
 * reads that result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;

namespace EvriRo.Verwaltung.Personalgruppen
{
    /// <summary>
    /// Modal edit dialog for one group; the caller supplies both the group and the data access
    /// object, and the form keeps them until it closes.
    /// </summary>
    public class Adressen : Form
    {
        /// <summary>
        /// Connection handed in by the caller; both the SELECT on opening and the UPDATE on saving
        /// run through it.
        /// </summary>
        private DataAccessSQLClient Dal;

        private ZenraVo.CTR.HuDatenfeldDyn hdfStrasse;
        private ZenraVo.CTR.HuDatenfeldDyn hdfPLZ;
        private ZenraVo.CTR.HuDatenfeldDyn hdfOrt;
        private ZenraVo.CTR.HuDatenfeldDyn hdfTelefon;
        private ZenraVo.CTR.HuDatenfeldDyn hdfFax;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKundennummer;
        private ZenraVo.CTR.HuDatenfeldDyn hdfPErsonalgruppe;
        private ZenraVo.CTR.HuDatenfeldDyn hdfEmail;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Group being edited; its ID keys both the load and the save, and its Bezeichnung is shown
        /// read-only at the top.
        /// </summary>
        private Personalgruppe myPersonalGruppe = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pPersonalGruppe"></param>
        /// <param name="pDal"></param>
        public Adressen(Personalgruppe pPersonalGruppe, DataAccessSQLClient pDal)
        {
            // Must run first, because the fields bound below and the group boxes locked by a
            // failed load only exist after this call.
            InitializeComponent();

            myPersonalGruppe = pPersonalGruppe;
            this.Dal = pDal;

            // Binden der Personalgruppenbezeichnung
            this.hdfPErsonalgruppe.bindControl(myPersonalGruppe.Bezeichnung);

            // PersonalgruppenAdressdaten einholen
            DataTable dt = GetPersonalGruppenAdressdaten(myPersonalGruppe.ID);

            // If the lookup threw, an error is shown and the fields are locked. If it found no
            // row, the fields keep their designer value (Wert = null) and no error is shown. Only
            // the first row is used.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Binden der Variablen

                if (string.IsNullOrEmpty(dt.Rows[0]["Strasse"].ToString()))
                {
                    // A NULL column arrives as DBNull, whose ToString() is an empty string, so it
                    // lands here and the field is bound with null rather than with empty text;
                    // each column below follows the same rule.
                    this.hdfStrasse.bindControl(null);
                }
                else
                {
                    this.hdfStrasse.bindControl(dt.Rows[0]["Strasse"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["PLZ"].ToString()))
                {
                    this.hdfPLZ.bindControl(null);
                }
                else
                {
                    this.hdfPLZ.bindControl(dt.Rows[0]["PLZ"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["Ort"].ToString()))
                {
                    this.hdfOrt.bindControl(null);
                }
                else
                {
                    this.hdfOrt.bindControl(dt.Rows[0]["Ort"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["Telefon"].ToString()))
                {
                    this.hdfTelefon.bindControl(null);
                }
                else
                {
                    this.hdfTelefon.bindControl(dt.Rows[0]["Telefon"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["Telefax"].ToString()))
                {
                    this.hdfFax.bindControl(null);
                }
                else
                {
                    this.hdfFax.bindControl(dt.Rows[0]["Telefax"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["Email"].ToString()))
                {
                    this.hdfEmail.bindControl(null);
                }
                else
                {
                    this.hdfEmail.bindControl(dt.Rows[0]["Email"].ToString());
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["Kundennummer"].ToString()))
                {
                    this.hdfKundennummer.bindControl(null);
                }
                else
                {
                    this.hdfKundennummer.bindControl(dt.Rows[0]["Kundennummer"].ToString());
                }
            }
        }

        /// <summary>
        /// Methode zur Prüfung, ob ein Wert geändert wurde
        /// und Button zum Speichern freigeben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // nur speicherfähig, wenn ein Feld geändert wurde
            if (hdfStrasse.WurdeGeaendert || hdfPLZ.WurdeGeaendert || hdfOrt.WurdeGeaendert ||
                  hdfTelefon.WurdeGeaendert || hdfFax.WurdeGeaendert || hdfEmail.WurdeGeaendert ||
                  hdfKundennummer.WurdeGeaendert)
            {
                // The button starts disabled in the designer, so the dialog can only save once
                // some field reports a change; the group name field is not wired to this handler
                // and never counts.
                btnAktion.Enabled = true;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection myParameterCollection
                = new DataAccessParameterCollection();

            // All seven columns are written on every save, changed or not, so the row takes
            // whatever each field holds at that moment.
            string sql = @"UPDATE pTBL_PERSONALGRUPPEN SET Strasse = @STRASSE, PLZ = @PLZ, Ort = @ORT, Telefon = @TELEFON, 
                            Telefax = @TELEFAX, Email = @EMAIL, Kundennummer = @KUNDENNUMMER  WHERE ID = @PGID";
            
            // The ID comes from the group passed to the constructor, the same one used to load the
            // row.
            myParameterCollection.Add("@PGID", myPersonalGruppe.ID, System.Data.SqlDbType.Int);
            
            
            // Blank or whitespace-only input is stored as NULL, while other text is sent
            // untrimmed: "   " becomes NULL, but " Hauptstr. 1 " keeps its spaces. Each field
            // below follows the same rule.
            if (hdfStrasse.Wert != null && !string.IsNullOrEmpty(hdfStrasse.Wert.ToString().Trim()))
            {
                
                myParameterCollection.Add("@STRASSE", hdfStrasse.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@STRASSE", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfPLZ.Wert != null && !string.IsNullOrEmpty(hdfPLZ.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@PLZ", hdfPLZ.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@PLZ", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfOrt.Wert != null && !string.IsNullOrEmpty(hdfOrt.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@ORT", hdfOrt.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@ORT", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfTelefon.Wert != null && !string.IsNullOrEmpty(hdfTelefon.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@TELEFON", hdfTelefon.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@TELEFON", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfFax.Wert != null && !string.IsNullOrEmpty(hdfFax.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@TELEFAX", hdfFax.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@TELEFAX", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfEmail.Wert != null && !string.IsNullOrEmpty(hdfEmail.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@EMAIL", hdfEmail.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@EMAIL", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            if (hdfKundennummer.Wert != null && !string.IsNullOrEmpty(hdfKundennummer.Wert.ToString().Trim()))
            {
                myParameterCollection.Add("@KUNDENNUMMER", hdfKundennummer.Wert.ToString(), System.Data.SqlDbType.VarChar);
            }
            else
            {
                myParameterCollection.Add("@KUNDENNUMMER", System.DBNull.Value, System.Data.SqlDbType.VarChar);
            }

            // Adressdaten speichern
            try
            {
                // On success the opener receives OK and can refresh its view of the group.
                this.Dal.ExecuteNonQuery(sql, myParameterCollection);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                // An exception from the write is not shown to the user here; the dialog only
                // closes with Abort, and the opener has to handle that result.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Cancel closes without writing anything, whatever was edited.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the query result, or null after a failure, so callers must check for null before
        /// reading rows.
        /// </summary>
        private DataTable GetPersonalGruppenAdressdaten(int personalGruppenID)
        {
            DataAccessParameterCollection myParameterCollection
                = new DataAccessParameterCollection();

            string sql = "SELECT Strasse, PLZ, Ort, Telefon, Telefax, Email, Kundennummer FROM pTBL_PERSONALGRUPPEN WHERE ID = @PGID";

            // The ID is bound as an Int parameter rather than written into the SQL text.
            myParameterCollection.Add("@PGID", personalGruppenID, System.Data.SqlDbType.Int);

            try
            {
                return this.Dal.getDataTable(sql, myParameterCollection);
            }
            catch (Exception ex)
            {
                // Failures are reported here and the address and contact fields are locked, so
                // the empty fields cannot be saved over the stored data.
                MessageBox.Show(this, "Die Adressdaten konnten nicht geladen werden.\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                return null;
            }
        }

        /// <summary>
        /// Releases designer-created components only when called from Dispose(), then lets the Form
        /// base release its controls.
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
        /// Builds the controls: street, postal code and city go into groupBox1, while phone, fax,
        /// email and customer number go into groupBox2. The group name field sits above both,
        /// disabled and not editable. Every field is typed VARCHAR with a 450-character limit,
        /// matching the VarChar parameters used when saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.hdfStrasse = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPLZ = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfOrt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfTelefon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfFax = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKundennummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfPErsonalgruppe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfEmail = new ZenraVo.CTR.HuDatenfeldDyn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // hdfStrasse
            // 
            this.hdfStrasse.Anzahl_Zeilen = 1;
            this.hdfStrasse.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfStrasse.AuswahlBoxSQL = null;
            this.hdfStrasse.AuswahlBoxSQLSpalteID = null;
            this.hdfStrasse.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfStrasse.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfStrasse.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfStrasse.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfStrasse.Berechtigt = true;
            this.hdfStrasse.Bezeichnung = "Straße";
            this.hdfStrasse.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfStrasse.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfStrasse.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfStrasse.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfStrasse.DatenTyp = "VARCHAR";
            this.hdfStrasse.Default = null;
            this.hdfStrasse.Editierbar = true;
            this.hdfStrasse.FeldDefinitionID = 0;
            this.hdfStrasse.Location = new System.Drawing.Point(6, 19);
            this.hdfStrasse.Maskiert = false;
            this.hdfStrasse.MaximaleBreite = false;
            this.hdfStrasse.MaxLength = 450;
            this.hdfStrasse.Name = "hdfStrasse";
            this.hdfStrasse.Pflichtfeld = false;
            this.hdfStrasse.Regel = null;
            this.hdfStrasse.RegelToolTip = null;
            this.hdfStrasse.Sichtbar = true;
            this.hdfStrasse.Size = new System.Drawing.Size(392, 24);
            this.hdfStrasse.Spaltenname = "";
            this.hdfStrasse.TabIndex = 0;
            this.hdfStrasse.Wert = null;
            this.hdfStrasse.WertID = null;
            this.hdfStrasse.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfPLZ
            // 
            this.hdfPLZ.Anzahl_Zeilen = 1;
            this.hdfPLZ.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPLZ.AuswahlBoxSQL = null;
            this.hdfPLZ.AuswahlBoxSQLSpalteID = null;
            this.hdfPLZ.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPLZ.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPLZ.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfPLZ.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPLZ.Berechtigt = true;
            this.hdfPLZ.Bezeichnung = "Postleitzahl";
            this.hdfPLZ.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPLZ.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPLZ.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPLZ.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPLZ.DatenTyp = "VARCHAR";
            this.hdfPLZ.Default = null;
            this.hdfPLZ.Editierbar = true;
            this.hdfPLZ.FeldDefinitionID = 0;
            this.hdfPLZ.Location = new System.Drawing.Point(6, 49);
            this.hdfPLZ.Maskiert = false;
            this.hdfPLZ.MaximaleBreite = false;
            this.hdfPLZ.MaxLength = 450;
            this.hdfPLZ.Name = "hdfPLZ";
            this.hdfPLZ.Pflichtfeld = false;
            this.hdfPLZ.Regel = null;
            this.hdfPLZ.RegelToolTip = null;
            this.hdfPLZ.Sichtbar = true;
            this.hdfPLZ.Size = new System.Drawing.Size(392, 24);
            this.hdfPLZ.Spaltenname = "";
            this.hdfPLZ.TabIndex = 0;
            this.hdfPLZ.Wert = null;
            this.hdfPLZ.WertID = null;
            this.hdfPLZ.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfOrt
            // 
            this.hdfOrt.Anzahl_Zeilen = 1;
            this.hdfOrt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfOrt.AuswahlBoxSQL = null;
            this.hdfOrt.AuswahlBoxSQLSpalteID = null;
            this.hdfOrt.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfOrt.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfOrt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfOrt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfOrt.Berechtigt = true;
            this.hdfOrt.Bezeichnung = "Ort";
            this.hdfOrt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfOrt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfOrt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfOrt.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfOrt.DatenTyp = "VARCHAR";
            this.hdfOrt.Default = null;
            this.hdfOrt.Editierbar = true;
            this.hdfOrt.FeldDefinitionID = 0;
            this.hdfOrt.Location = new System.Drawing.Point(6, 79);
            this.hdfOrt.Maskiert = false;
            this.hdfOrt.MaximaleBreite = false;
            this.hdfOrt.MaxLength = 450;
            this.hdfOrt.Name = "hdfOrt";
            this.hdfOrt.Pflichtfeld = false;
            this.hdfOrt.Regel = null;
            this.hdfOrt.RegelToolTip = null;
            this.hdfOrt.Sichtbar = true;
            this.hdfOrt.Size = new System.Drawing.Size(392, 24);
            this.hdfOrt.Spaltenname = "";
            this.hdfOrt.TabIndex = 0;
            this.hdfOrt.Wert = null;
            this.hdfOrt.WertID = null;
            this.hdfOrt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfTelefon
            // 
            this.hdfTelefon.Anzahl_Zeilen = 1;
            this.hdfTelefon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfTelefon.AuswahlBoxSQL = null;
            this.hdfTelefon.AuswahlBoxSQLSpalteID = null;
            this.hdfTelefon.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfTelefon.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfTelefon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfTelefon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfTelefon.Berechtigt = true;
            this.hdfTelefon.Bezeichnung = "Telefon";
            this.hdfTelefon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfTelefon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfTelefon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfTelefon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfTelefon.DatenTyp = "VARCHAR";
            this.hdfTelefon.Default = null;
            this.hdfTelefon.Editierbar = true;
            this.hdfTelefon.FeldDefinitionID = 0;
            this.hdfTelefon.Location = new System.Drawing.Point(6, 19);
            this.hdfTelefon.Maskiert = false;
            this.hdfTelefon.MaximaleBreite = false;
            this.hdfTelefon.MaxLength = 450;
            this.hdfTelefon.Name = "hdfTelefon";
            this.hdfTelefon.Pflichtfeld = false;
            this.hdfTelefon.Regel = null;
            this.hdfTelefon.RegelToolTip = null;
            this.hdfTelefon.Sichtbar = true;
            this.hdfTelefon.Size = new System.Drawing.Size(392, 24);
            this.hdfTelefon.Spaltenname = "";
            this.hdfTelefon.TabIndex = 0;
            this.hdfTelefon.Wert = null;
            this.hdfTelefon.WertID = null;
            this.hdfTelefon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfFax
            // 
            this.hdfFax.Anzahl_Zeilen = 1;
            this.hdfFax.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfFax.AuswahlBoxSQL = null;
            this.hdfFax.AuswahlBoxSQLSpalteID = null;
            this.hdfFax.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfFax.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfFax.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfFax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfFax.Berechtigt = true;
            this.hdfFax.Bezeichnung = "Fax";
            this.hdfFax.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfFax.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfFax.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfFax.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfFax.DatenTyp = "VARCHAR";
            this.hdfFax.Default = null;
            this.hdfFax.Editierbar = true;
            this.hdfFax.FeldDefinitionID = 0;
            this.hdfFax.Location = new System.Drawing.Point(6, 49);
            this.hdfFax.Maskiert = false;
            this.hdfFax.MaximaleBreite = false;
            this.hdfFax.MaxLength = 450;
            this.hdfFax.Name = "hdfFax";
            this.hdfFax.Pflichtfeld = false;
            this.hdfFax.Regel = null;
            this.hdfFax.RegelToolTip = null;
            this.hdfFax.Sichtbar = true;
            this.hdfFax.Size = new System.Drawing.Size(392, 24);
            this.hdfFax.Spaltenname = "";
            this.hdfFax.TabIndex = 0;
            this.hdfFax.Wert = null;
            this.hdfFax.WertID = null;
            this.hdfFax.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfKundennummer
            // 
            this.hdfKundennummer.Anzahl_Zeilen = 1;
            this.hdfKundennummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKundennummer.AuswahlBoxSQL = null;
            this.hdfKundennummer.AuswahlBoxSQLSpalteID = null;
            this.hdfKundennummer.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKundennummer.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKundennummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfKundennummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKundennummer.Berechtigt = true;
            this.hdfKundennummer.Bezeichnung = "Kundennummer";
            this.hdfKundennummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKundennummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKundennummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKundennummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKundennummer.DatenTyp = "VARCHAR";
            this.hdfKundennummer.Default = null;
            this.hdfKundennummer.Editierbar = true;
            this.hdfKundennummer.FeldDefinitionID = 0;
            this.hdfKundennummer.Location = new System.Drawing.Point(6, 109);
            this.hdfKundennummer.Maskiert = false;
            this.hdfKundennummer.MaximaleBreite = false;
            this.hdfKundennummer.MaxLength = 450;
            this.hdfKundennummer.Name = "hdfKundennummer";
            this.hdfKundennummer.Pflichtfeld = false;
            this.hdfKundennummer.Regel = null;
            this.hdfKundennummer.RegelToolTip = null;
            this.hdfKundennummer.Sichtbar = true;
            this.hdfKundennummer.Size = new System.Drawing.Size(392, 24);
            this.hdfKundennummer.Spaltenname = "";
            this.hdfKundennummer.TabIndex = 0;
            this.hdfKundennummer.Wert = null;
            this.hdfKundennummer.WertID = null;
            this.hdfKundennummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // hdfPErsonalgruppe
            // 
            this.hdfPErsonalgruppe.Anzahl_Zeilen = 1;
            this.hdfPErsonalgruppe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPErsonalgruppe.AuswahlBoxSQL = null;
            this.hdfPErsonalgruppe.AuswahlBoxSQLSpalteID = null;
            this.hdfPErsonalgruppe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPErsonalgruppe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPErsonalgruppe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfPErsonalgruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPErsonalgruppe.Berechtigt = true;
            this.hdfPErsonalgruppe.Bezeichnung = "Personalgruppe";
            this.hdfPErsonalgruppe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPErsonalgruppe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfPErsonalgruppe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfPErsonalgruppe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPErsonalgruppe.DatenTyp = "VARCHAR";
            this.hdfPErsonalgruppe.Default = null;
            this.hdfPErsonalgruppe.Editierbar = false;
            this.hdfPErsonalgruppe.Enabled = false;
            this.hdfPErsonalgruppe.FeldDefinitionID = 0;
            this.hdfPErsonalgruppe.Location = new System.Drawing.Point(19, 12);
            this.hdfPErsonalgruppe.Maskiert = false;
            this.hdfPErsonalgruppe.MaximaleBreite = false;
            this.hdfPErsonalgruppe.MaxLength = 450;
            this.hdfPErsonalgruppe.Name = "hdfPErsonalgruppe";
            this.hdfPErsonalgruppe.Pflichtfeld = false;
            this.hdfPErsonalgruppe.Regel = null;
            this.hdfPErsonalgruppe.RegelToolTip = null;
            this.hdfPErsonalgruppe.Sichtbar = true;
            this.hdfPErsonalgruppe.Size = new System.Drawing.Size(392, 24);
            this.hdfPErsonalgruppe.Spaltenname = "";
            this.hdfPErsonalgruppe.TabIndex = 0;
            this.hdfPErsonalgruppe.Wert = null;
            this.hdfPErsonalgruppe.WertID = null;
            // 
            // hdfEmail
            // 
            this.hdfEmail.Anzahl_Zeilen = 1;
            this.hdfEmail.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfEmail.AuswahlBoxSQL = null;
            this.hdfEmail.AuswahlBoxSQLSpalteID = null;
            this.hdfEmail.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfEmail.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfEmail.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.manueleListe;
            this.hdfEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfEmail.Berechtigt = true;
            this.hdfEmail.Bezeichnung = "Email";
            this.hdfEmail.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfEmail.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfEmail.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfEmail.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfEmail.DatenTyp = "VARCHAR";
            this.hdfEmail.Default = null;
            this.hdfEmail.Editierbar = true;
            this.hdfEmail.FeldDefinitionID = 0;
            this.hdfEmail.Location = new System.Drawing.Point(6, 79);
            this.hdfEmail.Maskiert = false;
            this.hdfEmail.MaximaleBreite = false;
            this.hdfEmail.MaxLength = 450;
            this.hdfEmail.Name = "hdfEmail";
            this.hdfEmail.Pflichtfeld = false;
            this.hdfEmail.Regel = null;
            this.hdfEmail.RegelToolTip = null;
            this.hdfEmail.Sichtbar = true;
            this.hdfEmail.Size = new System.Drawing.Size(392, 24);
            this.hdfEmail.Spaltenname = "";
            this.hdfEmail.TabIndex = 0;
            this.hdfEmail.Wert = null;
            this.hdfEmail.WertID = null;
            this.hdfEmail.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hdfStrasse);
            this.groupBox1.Controls.Add(this.hdfPLZ);
            this.groupBox1.Controls.Add(this.hdfOrt);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 117);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adressdaten";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 323);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(417, 47);
            this.pnlFooter.TabIndex = 12;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 12);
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
            this.btnAbbrechen.Location = new System.Drawing.Point(255, 12);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.hdfTelefon);
            this.groupBox2.Controls.Add(this.hdfEmail);
            this.groupBox2.Controls.Add(this.hdfFax);
            this.groupBox2.Controls.Add(this.hdfKundennummer);
            this.groupBox2.Location = new System.Drawing.Point(12, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(391, 147);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kontaktdaten";
            // 
            // Adressen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(417, 370);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.hdfPErsonalgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Adressen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adressen";
            this.groupBox1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
