/*
 * Lists Kontierungstyp records from Global.DB in a list view and lets the user create, edit,
 * delete and search them. Each refresh goes through fillListview, which reloads the whole table,
 * filters it in memory when a search text is given, and stores each source DataRow in its item's
 * Tag. The create and edit handlers open the Kontierungstypen dialog in Neu or Bearbeiten mode and
 * reload only when it returns OK. The delete handler takes the ID from the selected item's Tag.
 * The edit and delete buttons follow the selection, and the search box text is read again so a
 * reload can keep the current filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Verwaltung für Kontierungstypen.
    /// </summary>
    public class vKontierungstypen : UserControl
    {
        public vKontierungstypen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Füllt das Listview in Abhängigkeit des Suchtextes.
        /// </summary>
        /// <param name="psuchtext">Suchtext</param>
        private void fillListview(string psuchtext)
        {
            Global.frmWait.setMessage("Lade Kontierungstypen...");
            Global.frmWait.Show();
            // DoEvents lets the wait form paint before the blocking database call; otherwise it
            // may only appear after loading has finished.
            Application.DoEvents();

            // The list is emptied first, so every call rebuilds it completely from a fresh query.
            lvKontierungstypen.Items.Clear();
            DataTable dataTable = Global.DB.GetKontierungstypen();
            
            // A null or empty text skips filtering and shows every row.
            if (!String.IsNullOrEmpty(psuchtext))
            {
                DataView dv = new DataView(dataTable);
                string muster = Global.EscapeLikeValue(psuchtext);
                // Both columns are matched with a contains pattern: text "ab" gives '%ab%', so a
                // row passes if either Kontierung or Beschreibung contains "ab". ToTable copies
                // the matching rows into a new table.
                dv.RowFilter = "Kontierung like '%" + muster + "%' OR Beschreibung like '%" + muster + "%'";
                dataTable = dv.ToTable();
            }

            foreach (DataRow dataRow in dataTable.Rows)
            {
                ListViewItem item = new ListViewItem();
                item.Text = dataRow["Kontierung"].ToString();
                item.SubItems.Add(dataRow["Beschreibung"].ToString());
                // The Tag holds the source DataRow, which the edit handlers pass to the dialog and
                // the delete handler reads the ID from.
                item.Tag = dataRow;
                lvKontierungstypen.Items.Add(item);               
            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }

        private void vKontierungstypen_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        /// <summary>
        /// Anlegen eines neuen Kontierungstyps.
        /// </summary>
        private void tsbtnKontierungstypAnlegen_Click(object sender, EventArgs e)
        {
            // Neu mode gets no row. The list is reloaded unfiltered only when the dialog returns
            // OK.
            Kontierungstypen frmKontierungstypen = new Kontierungstypen(Global.Formtyp.Neu, null);
            if (frmKontierungstypen.ShowDialog() == DialogResult.OK)
                fillListview("");
        }

        /// <summary>
        /// Bearbeiten Button anpassen.
        /// </summary>
        private void lvKontierungstypen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons start disabled in InitializeComponent and follow the selection. Because
            // MultiSelect is off, at most one item can be selected.
            if (lvKontierungstypen.SelectedItems.Count > 0)
            {
                tsbtnKontierungstypBearbeiten.Enabled = true;
                tsbtnKontierungstypLoeschen.Enabled = true;
            }
            else
            {
                tsbtnKontierungstypBearbeiten.Enabled = false;
                tsbtnKontierungstypLoeschen.Enabled = false;
            }
        }
        /// <summary>
        /// Kontierungstyp bearbeiten.
        /// </summary>
        private void tsbtnKontierungstypBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvKontierungstypen.SelectedItems.Count > 0)
            {
                Kontierungstypen frmKontierungstypen = new Kontierungstypen(Global.Formtyp.Bearbeiten, lvKontierungstypen.SelectedItems[0].Tag as DataRow);

                if (frmKontierungstypen.ShowDialog() == DialogResult.OK)
                {
                    string suchtext = "";
                    // The current search text is reused so the filtered view survives the reload.
                    // Apostrophes are removed and the text is trimmed, so " Ab'c " becomes "Abc".
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        suchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    fillListview(suchtext);
                }
            }
        }
        /// <summary>
        /// Kontierungstyp bearbeiten.
        /// </summary>
        private void lvKontierungstypen_DoubleClick(object sender, EventArgs e)
        {
            if (lvKontierungstypen.SelectedItems.Count > 0)
            {
                Kontierungstypen frmKontierungstypen = new Kontierungstypen(Global.Formtyp.Bearbeiten, lvKontierungstypen.SelectedItems[0].Tag as DataRow);

                // Unlike the edit button, this path reloads with no filter, whatever the search
                // box holds.
                if (frmKontierungstypen.ShowDialog() == DialogResult.OK)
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
        /// Kontierungstyp löschen.
        /// </summary>
        private void tsbtnKontierungstypLoeschen_Click(object sender, EventArgs e)
        {
            if (lvKontierungstypen.SelectedItems.Count < 1)
                return;

            // The search text is captured first, then the row is deleted by the ID from its Tag,
            // then the list reloads with the same filter.
            if (MessageBox.Show("Soll der Kontierungstyp wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string suchtext = "";
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    suchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                }

                Object ID = (lvKontierungstypen.SelectedItems[0].Tag as DataRow)["ID"];
                Global.DB.DeleteKontierungstypByID(ID);

                fillListview(suchtext);
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list view is added before the tool strip so it fills only the space left below the
        /// strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvKontierungstypen = new System.Windows.Forms.ListView();
            this.colKontierungstyp = new System.Windows.Forms.ColumnHeader();
            this.colBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.tsKontierungstypen = new System.Windows.Forms.ToolStrip();
            this.tsbtnKontierungstypAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontierungstypBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontierungstypLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsKontierungstypen.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvKontierungstypen
            // 
            this.lvKontierungstypen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKontierungstyp,
            this.colBeschreibung});
            this.lvKontierungstypen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKontierungstypen.FullRowSelect = true;
            this.lvKontierungstypen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvKontierungstypen.HideSelection = false;
            this.lvKontierungstypen.Location = new System.Drawing.Point(0, 25);
            this.lvKontierungstypen.MultiSelect = false;
            this.lvKontierungstypen.Name = "lvKontierungstypen";
            this.lvKontierungstypen.Size = new System.Drawing.Size(819, 466);
            this.lvKontierungstypen.TabIndex = 15;
            this.lvKontierungstypen.UseCompatibleStateImageBehavior = false;
            this.lvKontierungstypen.View = System.Windows.Forms.View.Details;
            this.lvKontierungstypen.SelectedIndexChanged += new System.EventHandler(this.lvKontierungstypen_SelectedIndexChanged);
            this.lvKontierungstypen.DoubleClick += new System.EventHandler(this.lvKontierungstypen_DoubleClick);
            // 
            // colKontierungstyp
            // 
            this.colKontierungstyp.Text = "Kontierungstyp";
            this.colKontierungstyp.Width = 100;
            // 
            // colBeschreibung
            // 
            this.colBeschreibung.Text = "Beschreibung";
            this.colBeschreibung.Width = 500;
            // 
            // tsKontierungstypen
            // 
            this.tsKontierungstypen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsKontierungstypen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnKontierungstypAnlegen,
            this.toolStripSeparator1,
            this.tsbtnKontierungstypBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnKontierungstypLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsKontierungstypen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsKontierungstypen.Location = new System.Drawing.Point(0, 0);
            this.tsKontierungstypen.Name = "tsKontierungstypen";
            this.tsKontierungstypen.Size = new System.Drawing.Size(819, 25);
            this.tsKontierungstypen.TabIndex = 14;
            this.tsKontierungstypen.Text = "toolStrip1";
            // 
            // tsbtnKontierungstypAnlegen
            // 
            this.tsbtnKontierungstypAnlegen.Image = DalveDor.Properties.Resources.add;
            this.tsbtnKontierungstypAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontierungstypAnlegen.Name = "tsbtnKontierungstypAnlegen";
            this.tsbtnKontierungstypAnlegen.Size = new System.Drawing.Size(153, 22);
            this.tsbtnKontierungstypAnlegen.Text = "Kontierungstyp anlegen";
            this.tsbtnKontierungstypAnlegen.Click += new System.EventHandler(this.tsbtnKontierungstypAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontierungstypBearbeiten
            // 
            this.tsbtnKontierungstypBearbeiten.Enabled = false;
            this.tsbtnKontierungstypBearbeiten.Image = DalveDor.Properties.Resources.edit;
            this.tsbtnKontierungstypBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontierungstypBearbeiten.Name = "tsbtnKontierungstypBearbeiten";
            this.tsbtnKontierungstypBearbeiten.Size = new System.Drawing.Size(167, 22);
            this.tsbtnKontierungstypBearbeiten.Text = "Kontierungstyp bearbeiten";
            this.tsbtnKontierungstypBearbeiten.Click += new System.EventHandler(this.tsbtnKontierungstypBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontierungstypLoeschen
            // 
            this.tsbtnKontierungstypLoeschen.Enabled = false;
            this.tsbtnKontierungstypLoeschen.Image = DalveDor.Properties.Resources.delete;
            this.tsbtnKontierungstypLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontierungstypLoeschen.Name = "tsbtnKontierungstypLoeschen";
            this.tsbtnKontierungstypLoeschen.Size = new System.Drawing.Size(152, 22);
            this.tsbtnKontierungstypLoeschen.Text = "Kontierungstyp löschen";
            this.tsbtnKontierungstypLoeschen.Click += new System.EventHandler(this.tsbtnKontierungstypLoeschen_Click);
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
            // vKontierungstypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvKontierungstypen);
            this.Controls.Add(this.tsKontierungstypen);
            this.Name = "vKontierungstypen";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vKontierungstypen_Load);
            this.tsKontierungstypen.ResumeLayout(false);
            this.tsKontierungstypen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each item's Tag holds the DataRow it was built from.
        /// </summary>
        private System.Windows.Forms.ListView lvKontierungstypen;
        private System.Windows.Forms.ColumnHeader colKontierungstyp;
        private System.Windows.Forms.ColumnHeader colBeschreibung;
        private System.Windows.Forms.ToolStrip tsKontierungstypen;
        private System.Windows.Forms.ToolStripButton tsbtnKontierungstypAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnKontierungstypBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnKontierungstypLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.ComponentModel.IContainer components = null;
    }
}
