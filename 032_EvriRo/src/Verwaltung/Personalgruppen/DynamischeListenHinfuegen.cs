/*
 * Shows a modal dialog that lists the dynamic lists returned for one personnel group ID and adds
 * the selected ones to that group. The constructor stores the group ID and fills the list. Each
 * item shows a row's Bezeichnung and keeps the row's ID in its Tag. On Hinzufügen, the selected
 * IDs are collected and written one by one with consecutive Reihenfolge values after the group's
 * current highest, and then the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvriRo.Verwaltung.Personalgruppen
{
    public class DynamischeListenHinfuegen : Form
    {
        private int pgID = 0;
        private int selectedmaskenID = 0;

        private DataTable hinzufuegbareMasken;

        private System.Windows.Forms.ListView lvDynamischeListen;
        private System.Windows.Forms.ColumnHeader MaskenName;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnHinzufuegen;

        private System.ComponentModel.IContainer components = null;
        
        public DynamischeListenHinfuegen(int pPGID)
        {
            InitializeComponent();
            pgID = pPGID;
            // pgID is assigned before this call because the query in buildListView filters by it,
            // and InitializeComponent has already created lvDynamischeListen.
            buildListView();
        }

        private void buildListView()
        {
            DataTable dt = GlobalData.personalDB.getExtraDynListenByPersonalgruppenID(pgID);

            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem li = new ListViewItem(dr["Bezeichnung"].ToString());
                // The Tag keeps the raw ID value, and btnHinzufuegen_Click converts it with
                // Convert.ToInt32.
                li.Tag = dr["ID"];
                lvDynamischeListen.Items.Add(li);
            }
        }

        private void lvDynamischeListen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedItems.Count > 0 && lvDynamischeListen.SelectedItems.Count < 2)
            {
                selectedmaskenID = Convert.ToInt32(lvDynamischeListen.SelectedItems[0].Tag);
            }
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            // All selected IDs are copied into an array before any database write, so the loop
            // below works from a fixed snapshot of the selection.
            Int32[] selectedITEMNSmaskenIDs = new int[lvDynamischeListen.SelectedItems.Count];
            for (int i = 0; i < lvDynamischeListen.SelectedItems.Count; i++)
            {
                selectedITEMNSmaskenIDs[i] = Convert.ToInt32(lvDynamischeListen.SelectedItems[i].Tag);
            }
            // Each added list gets the next number after the current highest. For example, with a
            // highest Reihenfolge of 4 and two selected items, they are added with 5 and 6. With
            // nothing selected, no row is written and the dialog still closes.
            int hoechste = GlobalData.personalDB.gethoechsteReihenfolgeOnPersonalgruppenDynamisscheListen(pgID);
            foreach (int id in selectedITEMNSmaskenIDs)
            {
                hoechste++;
                GlobalData.personalDB.addDynListenToPersonalgruppe(pgID, id, hoechste);
            }
            this.Close();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.lvDynamischeListen = new System.Windows.Forms.ListView();
            this.MaskenName = new System.Windows.Forms.ColumnHeader();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnHinzufuegen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvDynamischeListen
            // 
            this.lvDynamischeListen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MaskenName});
            this.lvDynamischeListen.FullRowSelect = true;
            this.lvDynamischeListen.Location = new System.Drawing.Point(7, 6);
            this.lvDynamischeListen.Name = "lvDynamischeListen";
            this.lvDynamischeListen.Size = new System.Drawing.Size(500, 522);
            this.lvDynamischeListen.TabIndex = 8;
            this.lvDynamischeListen.UseCompatibleStateImageBehavior = false;
            this.lvDynamischeListen.View = System.Windows.Forms.View.Details;
            // 
            // MaskenName
            // 
            this.MaskenName.Text = "Name";
            this.MaskenName.Width = 483;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(412, 534);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(95, 23);
            this.btnAbbrechen.TabIndex = 7;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnHinzufuegen
            // 
            this.btnHinzufuegen.Location = new System.Drawing.Point(7, 534);
            this.btnHinzufuegen.Name = "btnHinzufuegen";
            this.btnHinzufuegen.Size = new System.Drawing.Size(95, 23);
            this.btnHinzufuegen.TabIndex = 6;
            this.btnHinzufuegen.Text = "Hinzufügen";
            this.btnHinzufuegen.UseVisualStyleBackColor = true;
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            // 
            // DynamischeListenHinfuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(514, 562);
            this.Controls.Add(this.lvDynamischeListen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnHinzufuegen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DynamischeListenHinfuegen";
            this.ShowIcon = false;
            this.Text = "Dynamische Listen hinfügen";
            this.ResumeLayout(false);
        }
    }
}
