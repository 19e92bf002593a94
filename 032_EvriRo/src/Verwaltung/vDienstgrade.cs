/*
 * Lists ranks grouped by rank group, lets the user create, edit or delete a rank, and filters the
 * list by a name prefix typed into the toolbar search box. The host must call setDAL before the
 * control loads, because the load handler and every refresh go through the PersonalDB built there.
 * fillListview rebuilds the list from the database each time. The toolbar handlers open the
 * Dienstgrad dialog or delete through PersonalDB, then refill with the current search text, so an
 * active filter survives each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    public class vDienstgrade : UserControl
    {
        #region Felder und Eigenschaften

        /// <summary>
        /// Kept so it can be handed to each Dienstgrad dialog; db wraps the same connection.
        /// </summary>
        private ZenraVo.DAL.DataAccessSQLClient dal;
        private ZenraVo.BLL.PersonalDB db;
        /// <summary>
        /// Both collections are replaced on every refill; the list is built from the groups, each
        /// of which carries its own ranks.
        /// </summary>
        private ZenraVo.BLL.DienstgradDictionary dienstgrade;
        private ZenraVo.BLL.DienstgradgruppeDictionary dienstgradgruppen;

        #endregion

        #region Konstruktoren und Initialisierung

        public vDienstgrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control's Load event, since fillListview dereferences db.
        /// </summary>
        public void setDAL(ZenraVo.DAL.DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new ZenraVo.BLL.PersonalDB(this.dal);
        }

        private void vDienstgrade_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        #endregion

        #region allgemeine Methoden

        /// <summary>
        /// Clears the items, then walks the groups in sorted order and, for each, finds or creates
        /// a ListViewGroup. It adds that group's ranks in rank-height order whose male or female
        /// name starts with psuchtext, ignoring case; an empty string matches every rank.
        /// </summary>
        private void fillListview(string psuchtext)
        {
            dienstgrade = db.GetDienstgrade();
            dienstgradgruppen = db.getDienstgradGruppen();
            // Only items are cleared; groups already in the list stay and are reused below when
            // their Tag equals the current group.
            listView1.Items.Clear();

            System.Windows.Forms.ListViewGroup lstgrp = null;
            foreach (ZenraVo.BLL.Dienstgradgruppe dg in dienstgradgruppen.ValuesSorted)
            {
                foreach (System.Windows.Forms.ListViewGroup lg in listView1.Groups)
                {
                    if (lg.Tag.Equals(dg))
                    {
                        lstgrp = lg;
                        break;
                    }
                }
                // No existing group matched, so one is created with the group name as its header
                // and the group as its Tag for later lookups.
                if (lstgrp == null)
                {
                    System.Windows.Forms.ListViewGroup lg = new ListViewGroup(dg.Bezeichnung);
                    lg.Tag = dg;
                    listView1.Groups.Add(lg);
                    lstgrp = lg;
                }

                foreach (ZenraVo.BLL.Dienstgrad dgrad in dg.Dienstgrade.ValuesSortedByRanghoehe )
                {
                    // Example: psuchtext "haupt" matches a rank named "Hauptmann" in either
                    // column, but not a name that contains "haupt" only further in.
                    if (dgrad.Bezeichnung_F.ToUpper().StartsWith(psuchtext.ToUpper()) ||
                        dgrad.Bezeichnung_M.ToUpper().StartsWith(psuchtext.ToUpper()))
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Text = dgrad.Bezeichnung_M;
                        lvi.SubItems.Add(dgrad.Bezeichnung_F);
                        lvi.SubItems.Add(dgrad.Ranghoehe.ToString());
                        lvi.Tag = dgrad;
                        lvi.Group = lstgrp;
                        listView1.Items.Add(lvi);
                    }
                }
                // Reset so the next group's lookup starts fresh; if it stayed set, the null check
                // would skip creating a group and the next ranks would land in this one.
                lstgrp = null;
            }
        }

        /// <summary>
        /// Edit and delete act on the selected row, so they are enabled only while one is selected;
        /// the designer starts both disabled.
        /// </summary>
        private void checkControlStatus()
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                tsbtnDienstgradBearbeiten.Enabled = true;
                tsbtnDienstgradLoeschen.Enabled = true;
            }
            else
            {
                tsbtnDienstgradBearbeiten.Enabled = false;
                tsbtnDienstgradLoeschen.Enabled = false;
            }
        }
        #endregion Methoden

        #region Steuerelement-Ereignismethoden

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatus();
        }

        private void tsbtnDienstgradBearbeiten_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                // MultiSelect is off, so the first selected item is the only one; its Tag holds
                // the rank object set in fillListview.
                ZenraVo.BLL.Dienstgrad dg = (ZenraVo.BLL.Dienstgrad)listView1.SelectedItems[0].Tag;

                Dienstgrad frmDienstgrad = new Dienstgrad(Dienstgrad.Status.Aktualisieren, dg, this.dal);

                // Refills only on OK, keeping the current search filter.
                if (frmDienstgrad.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    fillListview(tstxtSuchen.Text);
            }
        }

        private void tsbtnDienstgradAnlegen_Click(object sender, EventArgs e)
        {
            // A null rank with Status.Neu opens the dialog for a new entry.
            Dienstgrad frmDienstgrad = new Dienstgrad(Dienstgrad.Status.Neu, null, this.dal);

            if (frmDienstgrad.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fillListview(tstxtSuchen.Text);
            }
        }

        private void tsbtnDienstgradLoeschen_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                ZenraVo.BLL.Dienstgrad dg = (ZenraVo.BLL.Dienstgrad)listView1.SelectedItems[0].Tag;

                if (MessageBox.Show("Soll der Dienstgrad '" + dg.Bezeichnung_M + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deletes by ID, then rebuilds the list so the removed row disappears.
                    db.deleteDienstgrad(dg.ID);
                    fillListview(tstxtSuchen.Text);
                }
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // A box holding only whitespace counts as empty and falls to the else branch, which
            // shows every rank.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                string ersterBuchstabe = tstxtSuchen.Text.Substring(0, 1);
                // Text containing an apostrophe is not searched: the box is tinted with the second
                // colour and the list keeps its previous content.
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string txtSuche = tstxtSuchen.Text;
                    fillListview(txtSuche);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // Trimming turns whitespace into an empty prefix, which fillListview matches
                // against every rank.
                tstxtSuchen.BackColor = System.Drawing.Color.White;
                string txtSuche = tstxtSuchen.Text.Trim();
                fillListview(txtSuche);
            }

        }
        #endregion Steuerelement-Ereignismethoden

        #region Component Designer generated code

        private System.Windows.Forms.ToolStrip toolStripDienstgrade;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradLoeschen;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colDienstgradM;
        private System.Windows.Forms.ColumnHeader colDienstgradF;
        private System.Windows.Forms.ColumnHeader colRanghoehe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose and only if it was
            // created.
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
         this.toolStripDienstgrade = new System.Windows.Forms.ToolStrip();
         this.tsbtnDienstgradAnlegen = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbtnDienstgradBearbeiten = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbtnDienstgradLoeschen = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
         this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
         this.listView1 = new System.Windows.Forms.ListView();
         this.colDienstgradM = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
         this.colDienstgradF = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
         this.colRanghoehe = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
         this.toolStripDienstgrade.SuspendLayout();
         this.SuspendLayout();
         // 
         // toolStripDienstgrade
         // 
         this.toolStripDienstgrade.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStripDienstgrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDienstgradAnlegen,
            this.toolStripSeparator1,
            this.tsbtnDienstgradBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnDienstgradLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
         this.toolStripDienstgrade.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
         this.toolStripDienstgrade.Location = new System.Drawing.Point(0, 0);
         this.toolStripDienstgrade.Name = "toolStripDienstgrade";
         this.toolStripDienstgrade.Size = new System.Drawing.Size(761, 25);
         this.toolStripDienstgrade.TabIndex = 9;
         this.toolStripDienstgrade.Text = "toolStrip1";
         // 
         // tsbtnDienstgradAnlegen
         // 
         this.tsbtnDienstgradAnlegen.Image = global::EvriRo.Properties.Resources.add;
         this.tsbtnDienstgradAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnDienstgradAnlegen.Name = "tsbtnDienstgradAnlegen";
         this.tsbtnDienstgradAnlegen.Size = new System.Drawing.Size(129, 22);
         this.tsbtnDienstgradAnlegen.Text = "Dienstgrad anlegen";
         this.tsbtnDienstgradAnlegen.Click += new System.EventHandler(this.tsbtnDienstgradAnlegen_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
         // 
         // tsbtnDienstgradBearbeiten
         // 
         this.tsbtnDienstgradBearbeiten.Enabled = false;
         this.tsbtnDienstgradBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
         this.tsbtnDienstgradBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnDienstgradBearbeiten.Name = "tsbtnDienstgradBearbeiten";
         this.tsbtnDienstgradBearbeiten.Size = new System.Drawing.Size(143, 22);
         this.tsbtnDienstgradBearbeiten.Text = "Dienstgrad bearbeiten";
         this.tsbtnDienstgradBearbeiten.Click += new System.EventHandler(this.tsbtnDienstgradBearbeiten_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // tsbtnDienstgradLoeschen
         // 
         this.tsbtnDienstgradLoeschen.Enabled = false;
         this.tsbtnDienstgradLoeschen.Image = global::EvriRo.Properties.Resources.delete;
         this.tsbtnDienstgradLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbtnDienstgradLoeschen.Name = "tsbtnDienstgradLoeschen";
         this.tsbtnDienstgradLoeschen.Size = new System.Drawing.Size(128, 22);
         this.tsbtnDienstgradLoeschen.Text = "Dienstgrad löschen";
         this.tsbtnDienstgradLoeschen.Click += new System.EventHandler(this.tsbtnDienstgradLoeschen_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
         // 
         // tslblBenutzerSuchen
         // 
         this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
         this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
         this.tslblBenutzerSuchen.Text = "Suchen:";
         // 
         // tstxtSuchen
         // 
         this.tstxtSuchen.AutoSize = false;
         this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.tstxtSuchen.Name = "tstxtSuchen";
         this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
         this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
         // 
         // listView1
         // 
         this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDienstgradM,
            this.colDienstgradF,
            this.colRanghoehe});
         this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listView1.FullRowSelect = true;
         this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.listView1.HideSelection = false;
         this.listView1.Location = new System.Drawing.Point(0, 25);
         this.listView1.MultiSelect = false;
         this.listView1.Name = "listView1";
         this.listView1.Size = new System.Drawing.Size(761, 353);
         this.listView1.TabIndex = 10;
         this.listView1.UseCompatibleStateImageBehavior = false;
         this.listView1.View = System.Windows.Forms.View.Details;
         this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
         // 
         // colDienstgradM
         // 
         this.colDienstgradM.Text = "Dienstgrad M";
         this.colDienstgradM.Width = 120;
         // 
         // colDienstgradF
         // 
         this.colDienstgradF.Text = "Dienstgrad F";
         this.colDienstgradF.Width = 120;
         // 
         // colRanghoehe
         // 
         this.colRanghoehe.Text = "Ranghoehe";
         this.colRanghoehe.Width = 100;
         // 
         // vDienstgrade
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.listView1);
         this.Controls.Add(this.toolStripDienstgrade);
         this.Name = "vDienstgrade";
         this.Size = new System.Drawing.Size(761, 378);
         this.Load += new System.EventHandler(this.vDienstgrade_Load);
         this.toolStripDienstgrade.ResumeLayout(false);
         this.toolStripDienstgrade.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

        }

        #endregion

    }
}
