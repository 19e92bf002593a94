/*
 * Lists Materialtyp records from Global.DB in an owner-drawn list view with a Bezeichnung text
 * column and two image columns for the Dienstleistung and Aktiv flags. fillListview reloads the
 * whole table, optionally filters it in memory by Bezeichnung, and stores each DataRow in its
 * item's Tag. The create and edit handlers open the Materialtypen dialog in Neu or Bearbeiten mode
 * and reload on OK. Deleting first runs CheckLoeschenOkay, which counts references to the ID in
 * every referencing table, and only then asks for confirmation. The edit and delete buttons follow
 * the selection, and the search box text is reused so a reload can keep the current filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Verwaltung für Materialtypen.
    /// </summary>
    public class vMaterialtypen : UserControl
    {
        public vMaterialtypen()
        {
            InitializeComponent();

            // The columns are appended after the designer's Bezeichnung column, giving the order
            // Bezeichnung, Dienstleistung, Aktiv. fillListview adds subitems in that same order,
            // so both places must change together.
            ElnoNoBoolColumnHeader ColDienstleistung = new ElnoNoBoolColumnHeader("Dienstleistung",100);
            // Editable is off, so the list only displays these flags. TrueImage and FalseImage are
            // the two pictures shown for each state.
            ColDienstleistung.Editable = false;
            ColDienstleistung.TrueImage = DalveDor.Properties.Resources.Haken;
            ColDienstleistung.FalseImage = DalveDor.Properties.Resources.Kasten;
            lvMaterialtypen.Columns.Add(ColDienstleistung);

            ElnoNoBoolColumnHeader ColAktiv = new ElnoNoBoolColumnHeader("Aktiv", 100);
            ColAktiv.Editable = false;
            ColAktiv.TrueImage = DalveDor.Properties.Resources.Haken;
            ColAktiv.FalseImage = DalveDor.Properties.Resources.Kasten;
            lvMaterialtypen.Columns.Add(ColAktiv);
        }
        /// <summary>
        /// Füllt das Listview in Abhängigkeit des Suchtextes.
        /// </summary>
        /// <param name="psuchtext">Suchtext</param>
        private void fillListview(string psuchtext)
        {
            Global.frmWait.setMessage("Lade Materialtypen ...");
            Global.frmWait.Show();
            // DoEvents lets the wait form paint before the blocking database call.
            Application.DoEvents();

            lvMaterialtypen.Items.Clear();
            DataTable dataTable = Global.DB.GetMaterialtypen();
            
            // A null or empty text skips filtering. Otherwise only Bezeichnung is matched with a
            // contains pattern, so "ab" keeps every row whose Bezeichnung includes "ab". ToTable
            // copies the matches into a new table.
            if (!String.IsNullOrEmpty(psuchtext))
            {
                DataView dv = new DataView(dataTable);
                dv.RowFilter = "Bezeichnung like '%" + Global.EscapeLikeValue(psuchtext) + "%'";
                dataTable = dv.ToTable();
            }

            foreach (DataRow dataRow in dataTable.Rows)
            {
                ListViewItem item = new ListViewItem();
                item.Text = dataRow["Bezeichnung"].ToString();
                // The flag is converted through its string form, which works for boolean values
                // ("True"/"False"). A DBNull value yields an empty string, which Convert.ToBoolean
                // rejects with a FormatException.
                if (Convert.ToBoolean(dataRow["Dienstleistung"].ToString()))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                if (Convert.ToBoolean(dataRow["Aktiv"].ToString()))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                // The Tag holds the source DataRow, which the edit handlers pass to the dialog and
                // the delete handler reads the ID from.
                item.Tag = dataRow;
                lvMaterialtypen.Items.Add(item);               
            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }

        private void vMaterialtypen_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        /// <summary>
        /// Anlegen eines neuen Materialtyps.
        /// </summary>
        private void tsbtnMaterialtypAnlegen_Click(object sender, EventArgs e)
        {
            // Neu mode gets no row. The list is reloaded unfiltered only when the dialog returns
            // OK.
            Materialtypen frmMaterialtypen = new Materialtypen(Global.Formtyp.Neu, null);
            if (frmMaterialtypen.ShowDialog() == DialogResult.OK)
                fillListview("");
        }

        /// <summary>
        /// Bearbeiten Button anpassen.
        /// </summary>
        private void lvMaterialtypen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons start disabled in InitializeComponent and are enabled only while an
            // item is selected.
            if (lvMaterialtypen.SelectedItems.Count > 0)
            {
                tsbtnMaterialtypBearbeiten.Enabled = true;
                tsbtnMaterialtypLoeschen.Enabled = true;
            }
            else
            {
                tsbtnMaterialtypBearbeiten.Enabled = false;
                tsbtnMaterialtypLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Materialtyp bearbeiten.
        /// </summary>
        private void tsbtnMaterialtypBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvMaterialtypen.SelectedItems.Count > 0)
            {
                Materialtypen frmMaterialtypen = new Materialtypen(Global.Formtyp.Bearbeiten, lvMaterialtypen.SelectedItems[0].Tag as DataRow);

                if (frmMaterialtypen.ShowDialog() == DialogResult.OK)
                {
                    string suchtext = "";
                    // The current search text is reused so the filter survives the reload.
                    // Apostrophes are removed and the text trimmed, so " Ab'c " becomes "Abc".
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        suchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    fillListview(suchtext);
                }
            }
        }

        /// <summary>
        /// Materialtyp bearbeiten.
        /// </summary>
        private void lvMaterialtypen_DoubleClick(object sender, EventArgs e)
        {
            if (lvMaterialtypen.SelectedItems.Count > 0)
            {
                Materialtypen frmMaterialtypen = new Materialtypen(Global.Formtyp.Bearbeiten, lvMaterialtypen.SelectedItems[0].Tag as DataRow);

                // This path reloads with no filter, whatever the search box holds.
                if (frmMaterialtypen.ShowDialog() == DialogResult.OK)
                    fillListview("");
            }
        }

        /// <summary>
        /// Suchtext im Listview.
        /// </summary>
        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search. A yellow background marks an active filter, and white
            // marks that it has been cleared.
            if (e.KeyChar == (char)Keys.Enter)
            {
                string suchtext = "";

                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    suchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    tstxtSuchen.BackColor = Color.Yellow;
                }
                else
                {
                    tstxtSuchen.BackColor = Color.White;
                }
                fillListview(suchtext);
            }
        }

        /// <summary>
        /// Materialtyp löschen.
        /// </summary>
        private void tsbtnMaterialtypLoeschen_Click(object sender, EventArgs e)
        {
            if (lvMaterialtypen.SelectedItems.Count < 1)
                return;

            // The reference check runs before the confirmation, so a Materialtyp still in use is
            // refused without asking.
            Object ID = (lvMaterialtypen.SelectedItems[0].Tag as DataRow)["ID"];
            if (CheckLoeschenOkay(ID))
            {
                if (MessageBox.Show("Soll der Materialtyp wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string suchtext = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        suchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }

                    // The delete runs only after the check passed and the user answered Yes. The
                    // list then reloads with the captured filter.
                    Global.DB.DeleteMaterialtypByID(ID);

                    fillListview(suchtext);
                }
                else
                {
                    return;
                }
            }
            else
            {
                // A Materialtyp that is still referenced is never deleted. The user only gets this
                // message.
                MessageBox.Show("Der Materialtyp konnte nicht gelöscht werden, da er bereits in Bestellpositionen verwendet wird.",
                    "Materialtyp löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Prüft, ob Löschen erlaubt ist. Es wird in den Tabellen nachgeschaut,
        /// wo der Fremdschlüssel Materialtyp-ID verwendet wird. Ist der Fremdschlüssel in
        /// den abhängigen Tabellen zu finden, ist ein Löschvorgang nicht erlaubt.
        /// </summary>
        /// <param name="ID">Materialtyp-ID</param>
        /// <returns>Löschvorgang erlaubt - ja oder nein.</returns>
        private bool CheckLoeschenOkay(Object ID)
        {
            // Each returned row names a table and column holding a foreign key to
            // MOD_BESTELLWESEN_MATERIALTYPEN. With no referencing tables, the loop is skipped and
            // deletion is allowed.
            DataTable dt = Global.DB.GetAllReferencedTables("MOD_BESTELLWESEN_MATERIALTYPEN");
            foreach (DataRow dr in dt.Rows)
            {
                string TABLE_NAME = dr["FKTABLE_NAME"].ToString();
                string COLUMN_NAME = dr["FKCOLUMN_Name"].ToString();
                // The method stops at the first table with a match. For counts 0 then 3, it
                // returns false on the second table without querying any further tables.
                int anzahl = Global.DB.GetCountOfOccurrences(TABLE_NAME, COLUMN_NAME, ID);
                if (anzahl > 0)  return false;
            }
            return true;
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list view is added before the tool strip so it fills only the space below the strip.
        /// OwnerDraw is enabled so the image columns can be drawn.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMaterialtypen = new System.Windows.Forms.ToolStrip();
            this.tsbtnMaterialtypAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMaterialtypBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMaterialtypLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvMaterialtypen = new ZenraVo.CTR.ElnoNoListView();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.tsMaterialtypen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMaterialtypen
            // 
            this.tsMaterialtypen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMaterialtypen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnMaterialtypAnlegen,
            this.toolStripSeparator1,
            this.tsbtnMaterialtypBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnMaterialtypLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsMaterialtypen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsMaterialtypen.Location = new System.Drawing.Point(0, 0);
            this.tsMaterialtypen.Name = "tsMaterialtypen";
            this.tsMaterialtypen.Size = new System.Drawing.Size(819, 25);
            this.tsMaterialtypen.TabIndex = 14;
            this.tsMaterialtypen.Text = "toolStrip1";
            // 
            // tsbtnMaterialtypAnlegen
            // 
            this.tsbtnMaterialtypAnlegen.Image = DalveDor.Properties.Resources.add;
            this.tsbtnMaterialtypAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMaterialtypAnlegen.Name = "tsbtnMaterialtypAnlegen";
            this.tsbtnMaterialtypAnlegen.Size = new System.Drawing.Size(132, 22);
            this.tsbtnMaterialtypAnlegen.Text = "Materialtyp anlegen";
            this.tsbtnMaterialtypAnlegen.Click += new System.EventHandler(this.tsbtnMaterialtypAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMaterialtypBearbeiten
            // 
            this.tsbtnMaterialtypBearbeiten.Enabled = false;
            this.tsbtnMaterialtypBearbeiten.Image = DalveDor.Properties.Resources.edit;
            this.tsbtnMaterialtypBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMaterialtypBearbeiten.Name = "tsbtnMaterialtypBearbeiten";
            this.tsbtnMaterialtypBearbeiten.Size = new System.Drawing.Size(146, 22);
            this.tsbtnMaterialtypBearbeiten.Text = "Materialtyp bearbeiten";
            this.tsbtnMaterialtypBearbeiten.Click += new System.EventHandler(this.tsbtnMaterialtypBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMaterialtypLoeschen
            // 
            this.tsbtnMaterialtypLoeschen.Enabled = false;
            this.tsbtnMaterialtypLoeschen.Image = DalveDor.Properties.Resources.delete;
            this.tsbtnMaterialtypLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMaterialtypLoeschen.Name = "tsbtnMaterialtypLoeschen";
            this.tsbtnMaterialtypLoeschen.Size = new System.Drawing.Size(131, 22);
            this.tsbtnMaterialtypLoeschen.Text = "Materialtyp löschen";
            this.tsbtnMaterialtypLoeschen.Click += new System.EventHandler(this.tsbtnMaterialtypLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblSuchen
            // 
            this.tslblSuchen.Name = "tslblSuchen";
            this.tslblSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxtSuchen_KeyPress);
            // 
            // lvMaterialtypen
            // 
            this.lvMaterialtypen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezeichnung});
            this.lvMaterialtypen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMaterialtypen.FullRowSelect = true;
            this.lvMaterialtypen.Location = new System.Drawing.Point(0, 25);
            this.lvMaterialtypen.Name = "lvMaterialtypen";
            this.lvMaterialtypen.OwnerDraw = true;
            this.lvMaterialtypen.Size = new System.Drawing.Size(819, 466);
            this.lvMaterialtypen.TabIndex = 15;
            this.lvMaterialtypen.UseCompatibleStateImageBehavior = false;
            this.lvMaterialtypen.View = System.Windows.Forms.View.Details;
            this.lvMaterialtypen.SelectedIndexChanged += new System.EventHandler(this.lvMaterialtypen_SelectedIndexChanged);
            this.lvMaterialtypen.DoubleClick += new System.EventHandler(this.lvMaterialtypen_DoubleClick);
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 500;
            // 
            // vMaterialtypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvMaterialtypen);
            this.Controls.Add(this.tsMaterialtypen);
            this.Name = "vMaterialtypen";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vMaterialtypen_Load);
            this.tsMaterialtypen.ResumeLayout(false);
            this.tsMaterialtypen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMaterialtypen;
        private System.Windows.Forms.ToolStripButton tsbtnMaterialtypAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnMaterialtypBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnMaterialtypLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        /// <summary>
        /// Each item's Tag holds the DataRow it was built from, and its subitems follow the column
        /// order Bezeichnung, Dienstleistung, Aktiv.
        /// </summary>
        private ZenraVo.CTR.ElnoNoListView lvMaterialtypen;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.ComponentModel.IContainer components = null;
    }
}
