/*
 * Lists masks handed in by the caller and adds the selected ones to one Personalgruppe, numbering
 * them after the group's current highest order value. The caller's table must have Name and ID
 * columns. Each row becomes a list item carrying its ID in Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvriRo.Verwaltung.Personalgruppen.Masken
{
    /// <summary>
    /// Dialog, der einer Personalgruppe Masken hinzufügt (wie 001 Warengruppen.Masken.MaskeHinzufuegen):
    /// die angebotenen Masken (Spalten ID, Name) kommen vom Aufrufer.
    /// </summary>
    public class MaskeHinzufuegen : Form
    {
        private int pgID = 0;
        private DataTable hinzufuegbareMasken;
        private System.Windows.Forms.ListView lvMasken;
        private System.Windows.Forms.ColumnHeader MaskenName;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnHinzufuegen;

        public MaskeHinzufuegen(int pPGID, DataTable pHinzufuegbareMasken)
        {
            InitializeComponent();
            pgID = pPGID;
            hinzufuegbareMasken = pHinzufuegbareMasken;
            foreach (DataRow row in hinzufuegbareMasken.Rows)
            {
                ListViewItem li = new ListViewItem(row["Name"].ToString());
                li.Tag = row["ID"];
                lvMasken.Items.Add(li);
            }
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            // Die gewählten Masken kommen hinter die höchste Reihenfolge der Gruppe.
            int hoechste = GlobalData.personalDB.gethoechsteReihenfolgeOnNutzungsartenMasken(pgID);
            // Each selected mask takes the next number, e.g. a highest value of 5 and two
            // selections give 6 and 7. With no selection nothing is added.
            foreach (ListViewItem li in lvMasken.SelectedItems)
            {
                hoechste++;
                GlobalData.personalDB.addMaskeToPersonalgruppe(pgID, Convert.ToInt32(li.Tag), hoechste);
            }
            this.Close();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lvMasken = new System.Windows.Forms.ListView();
            this.MaskenName = new System.Windows.Forms.ColumnHeader();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnHinzufuegen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lvMasken.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.MaskenName });
            this.lvMasken.FullRowSelect = true;
            this.lvMasken.Location = new System.Drawing.Point(7, 6);
            this.lvMasken.Name = "lvMasken";
            this.lvMasken.Size = new System.Drawing.Size(500, 522);
            this.lvMasken.View = System.Windows.Forms.View.Details;
            this.MaskenName.Text = "Name";
            this.MaskenName.Width = 483;
            this.btnAbbrechen.Location = new System.Drawing.Point(412, 534);
            this.btnAbbrechen.Size = new System.Drawing.Size(95, 23);
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            this.btnHinzufuegen.Location = new System.Drawing.Point(7, 534);
            this.btnHinzufuegen.Size = new System.Drawing.Size(95, 23);
            this.btnHinzufuegen.Text = "Hinzufügen";
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            this.ClientSize = new System.Drawing.Size(514, 563);
            this.Controls.Add(this.lvMasken);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnHinzufuegen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
