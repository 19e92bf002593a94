/*
 * Shows CO orders from Global.DB.GetCOAuftraege in a ListView and lets the user create, edit,
 * delete and search them through the COAuftraege dialog. fillListview reloads the whole table from
 * the database each time, optionally filters it by a search text and stores each DataRow in its
 * item's Tag for the edit and delete handlers. The list fills when the control loads. The Enter
 * key in the search box applies the filter, and after a dialog returns OK or a delete runs the
 * list is reloaded. Deletion is refused while CheckLoeschenOkay finds the order's ID in any table
 * that references the CO order table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public class vCOAuftraege : UserControl
    {
        private ListView lvCOAuftraege;
        private ColumnHeader colCOAuftrag;
        private ColumnHeader colAuftragstext;
        private ToolStrip tsCOAuftraege;
        private ToolStripButton tsbtnCOAuftragAnlegen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnCOAuftragBearbeiten;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnCOAuftragLoeschen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslblSuchen;
        private ToolStripTextBox tstxtSuchen;

        private System.ComponentModel.IContainer components = null;

        public vCOAuftraege()
        {
            InitializeComponent();
        }


        #region private fill/filter methods
        /// <summary>
        /// Shows the wait form around the reload. DoEvents lets the wait form paint before the
        /// database call blocks the UI thread.
        /// </summary>
        private void fillListview(string psuchtext)
        {
            Global.frmWait.setMessage("Lade COAufträge...");
            Global.frmWait.Show();
            Application.DoEvents();
            this.lvCOAuftraege.Items.Clear();

            //Datentabelle der COAufträge aus der Datenbank holen
           DataTable dtCOAuftraege = Global.DB.GetCOAuftraege();

            //Datatable filtern
            if (!string.IsNullOrEmpty(psuchtext))
            {
                // Escaping keeps wildcards and quotes literal. The %...% pattern then makes this a
                // substring match, so "123" also matches "A1234".
                string suchWert = escapeLikeValue(psuchtext);
                DataView view = new DataView(dtCOAuftraege);
                view.RowFilter = "COAuftrag like '%" + suchWert + "%' OR Auftragstext like '%" + suchWert + "%'";
                // ToTable copies the filtered rows into a new table, so the Tags hold rows of that
                // copy, not of dtCOAuftraege.
                dtCOAuftraege = view.ToTable();
            }


            foreach (DataRow dtrow in dtCOAuftraege.Rows)
            {
                ListViewItem lvitem = new ListViewItem();
                lvitem.Text = dtrow["COAuftrag"].ToString();
                lvitem.SubItems.Add(dtrow["Auftragstext"].ToString());
                lvitem.Tag = dtrow;
                this.lvCOAuftraege.Items.Add(lvitem);

            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }

        // Maskiert Sonderzeichen für LIKE-Ausdrücke im Filter
        private static string escapeLikeValue(string value)
        {
            if (value == null) return value;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        #endregion

        #region Device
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
            this.lvCOAuftraege = new System.Windows.Forms.ListView();
            this.colCOAuftrag = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAuftragstext = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tsCOAuftraege = new System.Windows.Forms.ToolStrip();
            this.tsbtnCOAuftragAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCOAuftragBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCOAuftragLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsCOAuftraege.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvCOAuftraege
            // 
            this.lvCOAuftraege.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCOAuftrag,
            this.colAuftragstext});
            this.lvCOAuftraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCOAuftraege.FullRowSelect = true;
            this.lvCOAuftraege.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCOAuftraege.HideSelection = false;
            this.lvCOAuftraege.Location = new System.Drawing.Point(0, 25);
            this.lvCOAuftraege.MultiSelect = false;
            this.lvCOAuftraege.Name = "lvCOAuftraege";
            this.lvCOAuftraege.Size = new System.Drawing.Size(819, 466);
            this.lvCOAuftraege.TabIndex = 15;
            this.lvCOAuftraege.UseCompatibleStateImageBehavior = false;
            this.lvCOAuftraege.View = System.Windows.Forms.View.Details;
            this.lvCOAuftraege.SelectedIndexChanged += new System.EventHandler(this.lvCOAuftraege_SelectedIndexChanged);
            this.lvCOAuftraege.DoubleClick += new System.EventHandler(this.lvCOAuftraege_DoubleClick);
            // 
            // colCOAuftrag
            // 
            this.colCOAuftrag.Text = "COAuftrag";
            this.colCOAuftrag.Width = 100;
            // 
            // colAuftragstext
            // 
            this.colAuftragstext.Text = "Auftragstext";
            this.colAuftragstext.Width = 500;
            // 
            // tsCOAuftraege
            // 
            this.tsCOAuftraege.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCOAuftraege.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCOAuftragAnlegen,
            this.toolStripSeparator1,
            this.tsbtnCOAuftragBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnCOAuftragLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsCOAuftraege.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsCOAuftraege.Location = new System.Drawing.Point(0, 0);
            this.tsCOAuftraege.Name = "tsCOAuftraege";
            this.tsCOAuftraege.Size = new System.Drawing.Size(819, 25);
            this.tsCOAuftraege.TabIndex = 14;
            this.tsCOAuftraege.Text = "toolStrip1";
            // 
            // tsbtnCOAuftragAnlegen
            // 
            this.tsbtnCOAuftragAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnCOAuftragAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCOAuftragAnlegen.Name = "tsbtnCOAuftragAnlegen";
            this.tsbtnCOAuftragAnlegen.Size = new System.Drawing.Size(129, 22);
            this.tsbtnCOAuftragAnlegen.Text = "COAuftrag anlegen";
            this.tsbtnCOAuftragAnlegen.Click += new System.EventHandler(this.tsbtnCOAuftragAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnCOAuftragBearbeiten
            // 
            this.tsbtnCOAuftragBearbeiten.Enabled = false;
            this.tsbtnCOAuftragBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnCOAuftragBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCOAuftragBearbeiten.Name = "tsbtnCOAuftragBearbeiten";
            this.tsbtnCOAuftragBearbeiten.Size = new System.Drawing.Size(143, 22);
            this.tsbtnCOAuftragBearbeiten.Text = "COAuftrag bearbeiten";
            this.tsbtnCOAuftragBearbeiten.Click += new System.EventHandler(this.tsbtnCOAuftragBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnCOAuftragLoeschen
            // 
            this.tsbtnCOAuftragLoeschen.Enabled = false;
            this.tsbtnCOAuftragLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnCOAuftragLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCOAuftragLoeschen.Name = "tsbtnCOAuftragLoeschen";
            this.tsbtnCOAuftragLoeschen.Size = new System.Drawing.Size(128, 22);
            this.tsbtnCOAuftragLoeschen.Text = "COAuftrag löschen";
            this.tsbtnCOAuftragLoeschen.Click += new System.EventHandler(this.tsbtnCOAuftragLoeschen_Click);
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
            // vCOAuftraege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvCOAuftraege);
            this.Controls.Add(this.tsCOAuftraege);
            this.Name = "vCOAuftraege";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vCOAuftraege_Load);
            this.tsCOAuftraege.ResumeLayout(false);
            this.tsCOAuftraege.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region event handlers

        /// <summary>
        /// The first fill waits for Load rather than the constructor, so the wait form shows once
        /// the control is being displayed.
        /// </summary>
        private void vCOAuftraege_Load(object sender, EventArgs e)
        {
            this.fillListview("");
        }

        private void tsbtnCOAuftragAnlegen_Click(object sender, EventArgs e)
        {
            // Neu mode gets no row. The list is reloaded unfiltered only when the dialog returns
            // OK.
            COAuftraege frmCOAnlegen = new COAuftraege(Global.Formtyp.Neu, null);
            if (frmCOAnlegen.ShowDialog() == DialogResult.OK)
                this.fillListview("");
        }

        /// <summary>
        /// Edit and delete both read the selected row's Tag, so they are enabled only while an item
        /// is selected.
        /// </summary>
        private void lvCOAuftraege_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCOAuftraege.SelectedItems.Count > 0)
            {
                this.tsbtnCOAuftragBearbeiten.Enabled = true;
                this.tsbtnCOAuftragLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnCOAuftragBearbeiten.Enabled = false;
                this.tsbtnCOAuftragLoeschen.Enabled = false;
            }
        }

        private void tsbtnCOAuftragBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvCOAuftraege.SelectedItems.Count > 0)
            {
                //Datensatz aus dem SelectedItem holen und an die COAufträge übergeben
                COAuftraege frmCOAuftrag =new COAuftraege(Global.Formtyp.Bearbeiten, (DataRow)lvCOAuftraege.SelectedItems[0].Tag);
                if (frmCOAuftrag.ShowDialog() == DialogResult.OK)
                {
                    string suchtext = "";
                    if (this.tstxtSuchen.Text.Trim().Length > 0)
                    {
                        suchtext = this.tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    this.fillListview(suchtext);
                }
            }
        }

        private void lvCOAuftraege_DoubleClick(object sender, EventArgs e)
        {
            if (lvCOAuftraege.SelectedItems.Count > 0)
            {
                //Datensatz aus dem SelectedItem holen und an die COAufträge übergeben
                COAuftraege frmCOAuftrag =new COAuftraege(Global.Formtyp.Bearbeiten, (DataRow)lvCOAuftraege.SelectedItems[0].Tag);
                // After an edit through double-click the list is reloaded without a search filter.
                if (frmCOAuftrag.ShowDialog() == DialogResult.OK)
                    this.fillListview("");
            }
        }
        #endregion

        #region TextBoxes
        /// <summary>
        /// Searches only on Enter ('\r'). Apostrophes are stripped and the text trimmed. A yellow
        /// background marks an active filter, and empty text resets it to white and shows all
        /// orders.
        /// </summary>
        private void tstxtSuchen_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string suchtext = "";
                if (this.tstxtSuchen.Text.Trim().Length > 0)
                {
                    suchtext = this.tstxtSuchen.Text.Replace("'", "").Trim();
                    this.tstxtSuchen.BackColor = Color.Yellow;
                }
                else
                {
                    this.tstxtSuchen.BackColor = Color.White;
                }
                this.fillListview(suchtext);
            }
        }
        #endregion

        #region Buttons
        private void tsbtnCOAuftragLoeschen_Click(object sender, EventArgs e)
        {
            if (this.lvCOAuftraege.SelectedItems.Count < 1) return;
            // The ID is read from the stored DataRow before any dialog runs, so the same ID is
            // checked and deleted.
            object ID = ((DataRow)this.lvCOAuftraege.SelectedItems[0].Tag)["ID"];

            if (this.CheckLoeschenOkay(ID))
            {
                if (MessageBox.Show("Soll der CO Auftrag wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string suchtext = "";
                    if (this.tstxtSuchen.Text.Trim().Length > 0)
                    {
                        suchtext = this.tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    // The search text is captured first so the reloaded list keeps the user's
                    // current filter.
                    Global.DB.DeleteCOAuftragByID(ID);
                    this.fillListview(suchtext);
                }
                else
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("Der Co Auftrag konnte nicht gelöscht werden, da er bereits in Bestellungen verwendet wird.", "COAuftrag löschen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Asks the database for every table and column that references MOD_BESTELLWESEN_COAUFTRAG
        /// and counts the rows holding this ID. It returns false at the first column with a count
        /// above 0. With no referencing tables it returns true.
        /// </summary>
        private bool CheckLoeschenOkay(object ID)
        {
            DataTable tblFKTabellen = Global.DB.GetAllReferencedTables("MOD_BESTELLWESEN_COAUFTRAG");


            foreach (DataRow dtrow in tblFKTabellen.Rows)
            {
                string fkTabelle = dtrow["FKTABLE_NAME"].ToString();
                string fkSpalte = dtrow["FKCOLUMN_Name"].ToString();
                int anzahl = Global.DB.GetCountOfOccurrences(fkTabelle, fkSpalte, ID);
                if (anzahl > 0)
                    return false;
            }
            return true;

        }
        #endregion
    }
}
