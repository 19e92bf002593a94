/*
 * A modal WinForms dialog that creates a new booking type or edits an existing one, depending on
 * the Status passed in. The constructor fills the name field, the maximum-positions field and the
 * list of field definitions, preselecting the stored definition when editing. The action button
 * first validates the input through checkAngaben, including a duplicate-name query. It then reads
 * the optional maximum and the optional selected definition, calls addBuchungstyp or
 * updateBuchungstyp on the injected BuchungstypDB, and closes with DialogResult.OK. The list
 * itself is read through GlobalData.buchungsDB, not through the injected instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infralution.Controls.VirtualTree;

using ZenraVo.ITF;
using ZenraVo.CTR;
using WeltaZo.BLL;

namespace WeltaZo.Verwaltung
{
    /// <summary>
    /// Dialog zum Anlegen und Ändern von Buchungstypen.
    /// </summary>
    public class BuchungstypenVerwalten : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects create or edit mode, which sets the window title, the button text, the duplicate
        /// check and the database call.
        /// </summary>
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;
        /// <summary>
        /// Only read in Aktualisieren mode, for the columns Buchungstyp, MaximalePositionen,
        /// FelddefinitionsID and ID.
        /// </summary>
        private DataRow buchungstyp;

        private BuchungstypDB buchungsDB;
        private IPluginHost host;

        HuDatenfeldDyn feldbchname;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        HuDatenfeldDyn feldMaximalePositionen;
        private System.Windows.Forms.ListView lvFelddefinitionen;
        private System.Windows.Forms.GroupBox gbFelddefinitionen;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Button deleteSelektion;
        private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Buchungstypen anlegen und ändern.
        /// </summary>
        /// <param name="pStatus">Aktion beim Öffnen des Fensters: Anlegen oder Ändern</param>
        /// <param name="pBuchungstyp">Daten des zu ändernden Buchungstyps</param>
        /// <param name="pBuchungstypDB">Zugriff auf Buchungstyp-Datenbank</param>
        /// <param name="pHost">Plugin-Host</param>
        public BuchungstypenVerwalten(Status pStatus, DataRow pBuchungstyp, BuchungstypDB pBuchungstypDB, IPluginHost pHost)
        {
            // Daten merken.
            myStatus = pStatus;
            buchungstyp = pBuchungstyp;
            buchungsDB = pBuchungstypDB;
            host = pHost;

            // Component.
			InitializeComponent();

            // Accepts "0" or digits without a leading zero: "12" passes, while "012", "-3" and
            // "1.5" fail. It is assigned after InitializeComponent because the designer code sets
            // Regel to null.
            Regex regEx = new Regex("^(0|([1-9][0-9]*))$");
            this.feldMaximalePositionen.Regel = regEx;
            this.feldMaximalePositionen.RegelToolTip = "Bitte geben Sie einen ganzzahligen Wert ohne führende Null ein";

            // Format Controls.
            host.Feldformat.Format(this);

            // Je nach Aktion...
            if (myStatus.Equals(Status.Neu))
            {
                // ... Fenster für Anlegen formatieren.
                this.Text = "Buchungstyp anlegen";
                feldbchname.bindControl(null);
                loadFeldefinitionen(null);

                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                // ... oder Fenster für Aktualisieren formatieren.
                this.Text = "Buchungstyp ändern";

                // In edit mode both fields start from the stored row, whereas create mode binds
                // the name to null.
                feldbchname.bindControl(buchungstyp["Buchungstyp"].ToString());

                // Maximale Positionen
                feldMaximalePositionen.bindControl(buchungstyp["MaximalePositionen"].ToString());
                // A DBNull definition stays null, so loadFeldefinitionen preselects nothing.
                int? felddefinitionsID = null;
                if (buchungstyp["FelddefinitionsID"] != DBNull.Value)
                {
                    felddefinitionsID = Convert.ToInt32(buchungstyp["FelddefinitionsID"].ToString());
                }
                loadFeldefinitionen(felddefinitionsID);
                btnAktion.Text = "Speichern";
            }
            host.Feldformat.Format(this);
        }

        /// <summary>
        /// Appends one item per database row without clearing the list first, so it must run only
        /// once. Each item's Tag holds the row ID as an int, which btnAktion_Click reads back. The
        /// item whose ID equals the argument is selected, scrolled into view, and enables the
        /// clear-selection button. A null argument selects nothing.
        /// </summary>
        private void loadFeldefinitionen(int? selectedFelddefinition)
        {
            // Alle bestehenden Felddefinitionen für Buchungstypen aus der Datenbank holen
            DataTable feldDefinitionen = GlobalData.buchungsDB.getFelddefinitionenForBuchungstypen();
            foreach (DataRow row in feldDefinitionen.Rows)
            {
                // IV-84
                ListViewItem item = new ListViewItem(row["Name"].ToString());
                int id = Convert.ToInt32(row["ID"]);
                item.Tag = id;
                lvFelddefinitionen.Items.Add(item);
                if (selectedFelddefinition.HasValue && selectedFelddefinition.Value == id)
                {
                    deleteSelektion.Enabled = true;
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            // Ergebnis auf Abbruch setzen und Fenster schließen.
            DialogResult = DialogResult.Cancel;
            // DialogResult is set before Close, so the caller sees Cancel rather than a default
            // result.
            Close();
        }

        /// <summary>
        /// Buchungstyp anlegen oder den veränderten Buchungstyp speichern, je nach geöffneter Aktion.
        /// </summary>
        private void btnAktion_Click(object sender, System.EventArgs e)
        {
            // Any exception from validation, number conversion or the database call is shown
            // through the GarbeRa handler. DialogResult is then not set and the dialog stays open,
            // so the user can correct the input.
            try
            {
                if (myStatus.Equals(Status.Neu))
                {
                    if (checkAngaben())
                    {
                        // IV-82
                        int? maximalePositionen = null;
                        // An empty or whitespace-only entry stores null instead of a number.
                        // Otherwise "12" becomes 12, and a value beyond the int range throws
                        // OverflowException, which the catch below reports.
                        if (feldMaximalePositionen.Wert != null && feldMaximalePositionen.Wert.ToString().Trim().Length > 0)
                        {
                            maximalePositionen = Convert.ToInt32(feldMaximalePositionen.Wert);
                        }

                        // IV-84
                        int? felddefinitionsID = null;
                        // Only the first selected entry counts. With no selection, null is passed
                        // as the definition ID.
                        if (lvFelddefinitionen.SelectedItems.Count > 0)
                        {
                            ListViewItem item = lvFelddefinitionen.SelectedItems[0];
                            felddefinitionsID = Convert.ToInt32(item.Tag.ToString());
                        }

                        // The dialog closes only if the database call returns without throwing.
                        buchungsDB.addBuchungstyp(feldbchname.Wert.ToString(), maximalePositionen, felddefinitionsID);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    if (checkAngaben())
                    {
                        // IV-82
                        int? maximalePositionen = null;
                        // This branch follows the same conversion rules as create mode.
                        if (feldMaximalePositionen.Wert != null && feldMaximalePositionen.Wert.ToString().Trim().Length > 0)
                        {
                            maximalePositionen = Convert.ToInt32(feldMaximalePositionen.Wert);
                        }

                        // IV-84
                        int? felddefinitionsID = null;
                        if (lvFelddefinitionen.SelectedItems.Count > 0)
                        {
                            ListViewItem item = lvFelddefinitionen.SelectedItems[0];
                            felddefinitionsID = Convert.ToInt32(item.Tag.ToString());
                        }

                        // The ID comes from the row passed to the constructor, not from any input.
                        buchungsDB.updateBuchungstyp(Convert.ToInt32(buchungstyp["ID"].ToString()), feldbchname.Wert.ToString(), maximalePositionen, felddefinitionsID);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                string meldung = String.Format("Beim Hinzufügen oder Ändern einer Buchung ist ein Fehler aufgetreten.{0}{1}", Environment.NewLine, ex.Message);
                GarbeRa.GarbeRa hdivEx = new GarbeRa.GarbeRa(meldung, GarbeRa.GarbeRaLevel.SYSTEM_ERROR, ex);
                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                exHandler.Handle(hdivEx);
            }
        }
        
        /// <summary>
        /// Sind die Eingaben in Ordnung?
        /// </summary>
        private bool checkAngaben()
        {
            // This method checks only the name's validity and uniqueness. The maximum-positions
            // field is guarded instead by feld_HasChanged, which keeps the action button disabled
            // while that field is invalid.
            if (feldbchname.IstKorrekt)
            {
                if (myStatus.Equals(Status.Aktualisieren))
                {
                    // In edit mode the query receives the row's own ID; in create mode it receives
                    // -1. Either way, a true result shows a message box and blocks saving.
                    if (!buchungsDB.existsBuchungstyp(feldbchname.Wert.ToString(), Convert.ToInt32(buchungstyp["ID"].ToString())))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Dieser Buchungstyp existiert bereits");
                        return false;
                    }
                }
                else
                {
                    if (!buchungsDB.existsBuchungstyp(feldbchname.Wert.ToString(), -1))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Dieser Buchungstyp existiert bereits");
                        return false;
                    }
                }
            }
            else
            {
                // An invalid name returns false without any message.
                return false;
            }
        }

        /// <summary>
        /// Aktions-Button nur freigeben, wenn alle Eingaben korrekt sind.
        /// </summary>
        private void feld_HasChanged(object sender, EventArgs e)
        {
            // This handler is wired to HasChanged on both input fields, so the button state
            // follows every change to either field.
            btnAktion.Enabled = feldbchname.IstKorrekt && feldMaximalePositionen.IstKorrekt;
        }

        private void deleteSelektion_Click(object sender, System.EventArgs e)
        {
            // Clearing the selection makes a later save pass null as the definition ID.
            this.lvFelddefinitionen.SelectedItems.Clear();
            this.deleteSelektion.Enabled = false;
        }

        private void lvFelddefinitionen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The clear button is enabled only while an entry is selected, matching the state set
            // by loadFeldefinitionen.
            this.deleteSelektion.Enabled = ( this.lvFelddefinitionen.SelectedItems.Count > 0 );
        }

		/// <summary>
		/// Benutzte Ressourcen bereinigen
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Vom Windows Form Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuchungstypenVerwalten));
            this.feldbchname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldMaximalePositionen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lvFelddefinitionen = new System.Windows.Forms.ListView();
            this.colName = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
            this.gbFelddefinitionen = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.deleteSelektion = new System.Windows.Forms.Button();
            this.gbFelddefinitionen.SuspendLayout();
            this.SuspendLayout();
            this.feldbchname.Anzahl_Zeilen = 1;
            this.feldbchname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldbchname.AuswahlBoxSQL = null;
            this.feldbchname.AuswahlBoxSQLSpalteID = null;
            this.feldbchname.AuswahlBoxSQLSpaltenVisible = null;
            this.feldbchname.AuswahlBoxSQLSpalteVALUE = null;
            this.feldbchname.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Combo;
            this.feldbchname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldbchname.Berechtigt = true;
            resources.ApplyResources(this.feldbchname, "feldbchname");
            this.feldbchname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldbchname.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldbchname.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldbchname.DatenTyp = "VARCHAR";
            this.feldbchname.Default = null;
            this.feldbchname.Editierbar = true;
            this.feldbchname.FeldDefinitionID = 0;
            this.feldbchname.Maskiert = false;
            this.feldbchname.MaximaleBreite = false;
            this.feldbchname.MaxLength = 49;
            this.feldbchname.Name = "feldbchname";
            this.feldbchname.Pflichtfeld = true;
            this.feldbchname.Regel = null;
            this.feldbchname.RegelToolTip = null;
            this.feldbchname.Sichtbar = true;
            this.feldbchname.Spaltenname = "";
            this.feldbchname.Wert = null;
            this.feldbchname.WertID = null;
            this.feldbchname.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            this.feldMaximalePositionen.Anzahl_Zeilen = 1;
            this.feldMaximalePositionen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMaximalePositionen.AuswahlBoxSQL = null;
            this.feldMaximalePositionen.AuswahlBoxSQLSpalteID = null;
            this.feldMaximalePositionen.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMaximalePositionen.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMaximalePositionen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Combo;
            this.feldMaximalePositionen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMaximalePositionen.Berechtigt = true;
            resources.ApplyResources(this.feldMaximalePositionen, "feldMaximalePositionen");
            this.feldMaximalePositionen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMaximalePositionen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMaximalePositionen.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldMaximalePositionen.DatenTyp = "VARCHAR";
            this.feldMaximalePositionen.Default = null;
            this.feldMaximalePositionen.Editierbar = true;
            this.feldMaximalePositionen.FeldDefinitionID = 0;
            this.feldMaximalePositionen.Maskiert = false;
            this.feldMaximalePositionen.MaximaleBreite = false;
            this.feldMaximalePositionen.MaxLength = 49;
            this.feldMaximalePositionen.Name = "feldMaximalePositionen";
            this.feldMaximalePositionen.Pflichtfeld = false;
            this.feldMaximalePositionen.Regel = null;
            this.feldMaximalePositionen.RegelToolTip = null;
            this.feldMaximalePositionen.Sichtbar = true;
            this.feldMaximalePositionen.Spaltenname = "";
            this.feldMaximalePositionen.Wert = null;
            this.feldMaximalePositionen.WertID = null;
            this.feldMaximalePositionen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lvFelddefinitionen
            // 
            resources.ApplyResources(this.lvFelddefinitionen, "lvFelddefinitionen");
            this.lvFelddefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lvFelddefinitionen.HideSelection = false;
            this.lvFelddefinitionen.Name = "lvFelddefinitionen";
            this.lvFelddefinitionen.UseCompatibleStateImageBehavior = false;
            this.lvFelddefinitionen.View = System.Windows.Forms.View.Details;
            this.lvFelddefinitionen.SelectedIndexChanged += new System.EventHandler(this.lvFelddefinitionen_SelectedIndexChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // gbFelddefinitionen
            // 
            resources.ApplyResources(this.gbFelddefinitionen, "gbFelddefinitionen");
            this.gbFelddefinitionen.Controls.Add(this.label1);
            this.gbFelddefinitionen.Controls.Add(this.deleteSelektion);
            this.gbFelddefinitionen.Controls.Add(this.lvFelddefinitionen);
            this.gbFelddefinitionen.Name = "gbFelddefinitionen";
            this.gbFelddefinitionen.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // deleteSelektion
            // 
            resources.ApplyResources(this.deleteSelektion, "deleteSelektion");
            this.deleteSelektion.Name = "deleteSelektion";
            this.deleteSelektion.UseVisualStyleBackColor = true;
            this.deleteSelektion.Click += new System.EventHandler(this.deleteSelektion_Click);
            // 
            // BuchungstypenVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.gbFelddefinitionen);
            this.Controls.Add(this.feldMaximalePositionen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.Controls.Add(this.feldbchname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuchungstypenVerwalten";
            this.ShowInTaskbar = false;
            this.gbFelddefinitionen.ResumeLayout(false);
            this.gbFelddefinitionen.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
