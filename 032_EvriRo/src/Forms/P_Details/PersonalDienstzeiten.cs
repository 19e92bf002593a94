/*
 * Tab content that lists a person's service periods and lets the user add, edit or delete them.
 * FillListview loads the rows for Personal.ID from GlobalData.personalDB and turns each into a
 * list item with its length in years, keeping IDs in hidden subitems and the Tag. The add and edit
 * buttons open DienstzeitHinzufuegen, passing the selected item so the dialog can read the same
 * subitem order. The list is rebuilt from the database when the dialog returns OK and after a
 * confirmed delete, and selection toggles the edit and delete buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ZenraVo.BLL;

namespace EvriRo.Forms.P_Details
{
    public class PersonalDienstzeiten : UserControl
    {
        /// <summary>
        /// Person whose periods are shown; its ID is used for loading, for the calculations and as
        /// owner of new periods.
        /// </summary>
        private Personal Personal;

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtn_Dienstzeit_zuweisen;
        private System.Windows.Forms.ToolStripButton tsbtnAendern;
        private System.Windows.Forms.ToolStripButton tsbtn_entfernen;
        private ZenraVo.CTR.ElnoNoListView lvDienstzeiten;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PersonalDienstzeiten(Personal pPersonal)
        {
            InitializeComponent();

            this.Personal = pPersonal;

            // Only five columns are visible, but each item carries seven texts: the two IDs added
            // last have no column, so they stay hidden yet readable by the edit dialog.
            this.lvDienstzeiten.Columns.Add("Dienstart", 200);
            this.lvDienstzeiten.Columns.Add("Von", 150);
            this.lvDienstzeiten.Columns.Add("Bis", 150);
            this.lvDienstzeiten.Columns.Add("Feuwehr", 200);
            this.lvDienstzeiten.Columns.Add("Dauer", 150);
        }
        private void PersonalDienstzeiten_Load(object sender, EventArgs e)
        {
            this.FillListview();
        }

        private void FillListview()
        {
            // The list is rebuilt from scratch each time, so after add, edit or delete it matches
            // the database.
            this.lvDienstzeiten.Items.Clear();
            System.Data.DataTable dt = GlobalData.personalDB.GetDienstzeitenByPersonal(this.Personal.ID);
            // A null table leaves the list empty and skips BerechneDienstzeit.
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    decimal gesamtjahre=new decimal();
                    gesamtjahre = 0;

                    //
                    // Anfangsdatum ermitteln
                    //
                    DateTime timeFrom = DateTime.Now;
                    // A missing start date falls back to now, and that date then also appears in
                    // the Von column.
                    if (!string.IsNullOrEmpty(dr["DatumVon"].ToString()))
                    {
                        timeFrom = DateTime.Parse(dr["DatumVon"].ToString());
                    }
                    

                    //
                    // Enddatum ermitteln
                    //
                    DateTime timeTill;
                    string datumbis = "";
                    // A missing end date means an open period: the Bis column stays empty, but the
                    // length is counted up to now.
                    if (!string.IsNullOrEmpty(dr["DatumBis"].ToString()))
                    {
                        timeTill = DateTime.Parse(dr["DatumBis"].ToString());
                        datumbis = timeTill.ToShortDateString();
                    }
                    else
                    {
                        timeTill = DateTime.Now;
                        datumbis = null;
                    }
                    
                    //
                    // Zeitspanne berechnen zwischen von bis
                    //
                    TimeSpan span = timeTill - timeFrom;
                    // Only whole days count, divided by 365 with no leap-year correction. Example:
                    // 1 Jan 2000 to 1 Jan 2010 is 3653 days, 3653 / 365 = 10.008, shown as "10.01
                    // Jahre". An end before the start gives a negative value.
                    int tage = span.Days;
                    gesamtjahre = (decimal)tage/new decimal(365);
                    
                    //
                    // aktuelle
                    // Dienstzeit
                    // eintragen
                    //
                    string datumVon = (timeFrom).ToShortDateString();
                    // This subitem order is what DienstzeitHinzufuegen relies on when it reads by
                    // index.
                    ListViewItem lvi = new ListViewItem(dr["Dienstart"].ToString());
                    lvi.SubItems.Add(datumVon);
                    lvi.SubItems.Add(datumbis);
                    lvi.SubItems.Add(dr["Feuerwehr"].ToString());
                    lvi.SubItems.Add(gesamtjahre.ToString("0.##")+" Jahre");
                    lvi.SubItems.Add(dr["DienstartID"].ToString());
                    lvi.SubItems.Add(dr["FeuerwehrID"].ToString());
                    // The record id is stored in Tag as a string; edit and delete convert it back
                    // with Convert.ToInt32.
                    lvi.Tag = dr["id"].ToString();

                    this.lvDienstzeiten.Items.Add(lvi);
                    
                }
                this.BerechneDienstzeit();
            }
        }

        /// <summary>
        /// Fetches the calculation SQL stored under two keys, one for honours and one for
        /// promotions, and runs each for this person. If a key yields no SQL, its value stays "0".
        /// A non-empty result is parsed as decimal and reformatted to at most two decimal places,
        /// both in the current culture.
        /// </summary>
        private void BerechneDienstzeit()
        {
            // 
            // berechneteDienstzeitEhrung 
            //
            // Berechnen welche Dienstzeit berücksichtigt werden soll für Ehrungen
            string SQLDZE = GlobalData.personalDB.GetSQLBerechnungDienstzeit("PERSONAL.BERECHNUNG.EHRUNGEN");
            string dblberechneteDienstzeitEhrung = "0";
            if (!string.IsNullOrEmpty(SQLDZE))
            {
                // A non-numeric result makes decimal.Parse throw a FormatException.
                dblberechneteDienstzeitEhrung = GlobalData.personalDB.GetDienstzeitBerechnet(SQLDZE, this.Personal.ID);
                if (!string.IsNullOrEmpty(dblberechneteDienstzeitEhrung))
                {
                    dblberechneteDienstzeitEhrung = decimal.Parse(dblberechneteDienstzeitEhrung).ToString("0.##");
                }
            }


            //
            // berechneteDienstzeit
            //
            // Berechnen welche Dienstzeit berücksichtigt werden soll für Dienstgradvergabe
            string SQLDZB = GlobalData.personalDB.GetSQLBerechnungDienstzeit("PERSONAL.BERECHNUNG.BEFOERDERUNGEN");
            string dblberechneteDienstzeitDienstgrade = "0";
            if (!string.IsNullOrEmpty(SQLDZB))
            {
                dblberechneteDienstzeitDienstgrade = GlobalData.personalDB.GetDienstzeitBerechnet(SQLDZB, this.Personal.ID);
                if (!string.IsNullOrEmpty(dblberechneteDienstzeitDienstgrade))
                {
                    dblberechneteDienstzeitDienstgrade = decimal.Parse(dblberechneteDienstzeitDienstgrade).ToString("0.##");
                }
            }
        }

        private void tsbtn_Dienstzeit_zuweisen_Click(object sender, EventArgs e)
        {
            // Passing null puts the dialog into create mode; the list reloads only if the dialog
            // returns OK.
            DienstzeitHinzufuegen dzh = new DienstzeitHinzufuegen(null, this.Personal.ID);
            if (dzh.ShowDialog() == DialogResult.OK)
            {
                this.FillListview();
            }
        }

        private void tsbtnAendern_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so SelectedItems[0] is the only selected row.
            if (this.lvDienstzeiten.SelectedItems.Count > 0)
            {
                ListViewItem aktuItem = this.lvDienstzeiten.SelectedItems[0];

                DienstzeitHinzufuegen dzh = new DienstzeitHinzufuegen(aktuItem, this.Personal.ID);
                if (dzh.ShowDialog() == DialogResult.OK)
                {
                    this.FillListview();
                }
            }
        }

        private void tsbtn_entfernen_Click(object sender, EventArgs e)
        {
            if (this.lvDienstzeiten.SelectedItems.Count > 0)
            {
                // Nothing is deleted unless the user answers Yes.
                DialogResult dr = MessageBox.Show("Soll diese Dienstzeit wirklich gelöscht werden?", "Wirklich Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    int id = Convert.ToInt32(this.lvDienstzeiten.SelectedItems[0].Tag);
                    GlobalData.personalDB.DeletePersonalDienstzeit(id);
                    this.FillListview();
                }
            }
        }

        private void lvDienstzeiten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete start disabled in the designer and can be used only while a row is
            // selected.
            if (this.lvDienstzeiten.SelectedItems.Count > 0)
            {
                this.tsbtnAendern.Enabled = true;
                this.tsbtn_entfernen.Enabled = true;
            }
            else
            {
                this.tsbtnAendern.Enabled = false;
                this.tsbtn_entfernen.Enabled = false;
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
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Dienstzeit_zuweisen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAendern = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_entfernen = new System.Windows.Forms.ToolStripButton();
            this.lvDienstzeiten = new ZenraVo.CTR.ElnoNoListView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Dienstzeit_zuweisen,
            this.tsbtnAendern,
            this.tsbtn_entfernen});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(862, 25);
            this.tsMain.TabIndex = 17;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtn_Dienstzeit_zuweisen
            // 
            this.tsbtn_Dienstzeit_zuweisen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtn_Dienstzeit_zuweisen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Dienstzeit_zuweisen.Name = "tsbtn_Dienstzeit_zuweisen";
            this.tsbtn_Dienstzeit_zuweisen.Size = new System.Drawing.Size(141, 22);
            this.tsbtn_Dienstzeit_zuweisen.Text = "Dienstzeit hinzufügen";
            this.tsbtn_Dienstzeit_zuweisen.Click += new System.EventHandler(this.tsbtn_Dienstzeit_zuweisen_Click);
            // 
            // tsbtnAendern
            // 
            this.tsbtnAendern.Enabled = false;
            this.tsbtnAendern.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAendern.Name = "tsbtnAendern";
            this.tsbtnAendern.Size = new System.Drawing.Size(134, 22);
            this.tsbtnAendern.Text = "Dienstzeit verändern";
            this.tsbtnAendern.Click += new System.EventHandler(this.tsbtnAendern_Click);
            // 
            // tsbtn_entfernen
            // 
            this.tsbtn_entfernen.Enabled = false;
            this.tsbtn_entfernen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtn_entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_entfernen.Name = "tsbtn_entfernen";
            this.tsbtn_entfernen.Size = new System.Drawing.Size(132, 22);
            this.tsbtn_entfernen.Text = "Dienstzeit entfernen";
            this.tsbtn_entfernen.Click += new System.EventHandler(this.tsbtn_entfernen_Click);
            // 
            // lvDienstzeiten
            // 
            this.lvDienstzeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDienstzeiten.FullRowSelect = true;
            this.lvDienstzeiten.Location = new System.Drawing.Point(0, 25);
            this.lvDienstzeiten.MultiSelect = false;
            this.lvDienstzeiten.Name = "lvDienstzeiten";
            this.lvDienstzeiten.OwnerDraw = true;
            this.lvDienstzeiten.Size = new System.Drawing.Size(862, 454);
            this.lvDienstzeiten.TabIndex = 19;
            this.lvDienstzeiten.UseCompatibleStateImageBehavior = false;
            this.lvDienstzeiten.View = System.Windows.Forms.View.Details;
            this.lvDienstzeiten.SelectedIndexChanged += new System.EventHandler(this.lvDienstzeiten_SelectedIndexChanged);
            // 
            // PersonalDienstzeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDienstzeiten);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalDienstzeiten";
            this.Size = new System.Drawing.Size(862, 479);
            this.Load += new System.EventHandler(this.PersonalDienstzeiten_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
