/*
 * Lets the user pick one booking from several in a modal dialog and reports the chosen ID through
 * ChoosenBuchungsID. The constructor fills a details ListView from the given DataTable and stores
 * each row's ID in the item's Tag. The Weiter button stays disabled until a row is selected. Its
 * click handler reads the ID back from the Tag, while Abbruch sets -1; both set DialogResult and
 * close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WeltaZo.Controls
{
    public class BuchungsAuswahl : Form
    {
        /// <summary>
        /// Only the two button handlers write this field. Until one of them runs, it keeps the int
        /// default of 0.
        /// </summary>
        private int choosenBuchungsID;
        public int ChoosenBuchungsID
        {
            get { return choosenBuchungsID; }
        }
        #region Private Eigenschaften
        private System.Windows.Forms.ListView lvBuchungen;
        private System.Windows.Forms.Label lbl_helpText;
        private System.Windows.Forms.Button btn_weiter;
        private System.Windows.Forms.Button btnabbruch;
        private System.Windows.Forms.ColumnHeader colAusgabeDatum;
        private System.Windows.Forms.ColumnHeader colFirma;
        private System.Windows.Forms.ColumnHeader colInventarnummer;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colAusgabeVon;
        private System.Data.DataTable dtBuchungen;
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Konstruktor der Buchungsauswahl
        /// </summary>
        /// <param name="pdt_Buchungen">Datatable mit der Liste der Buchungen</param>
        public BuchungsAuswahl(System.Data.DataTable pdt_Buchungen)
        {
            InitializeComponent();
            dtBuchungen = pdt_Buchungen;

            // Every row must have the columns AusgabeDatum, Name, Inventarnummer, Bezeichnung,
            // AusgabeVon and ID, or the DataRow indexer throws. An empty table yields an empty
            // list, so Weiter can never be enabled.
            foreach (DataRow ldr in dtBuchungen.Rows)
            {
                ListViewItem lli = new ListViewItem(ldr["AusgabeDatum"].ToString());
                lli.SubItems.Add(ldr["Name"].ToString());
                lli.SubItems.Add(ldr["Inventarnummer"].ToString());
                lli.SubItems.Add(ldr["Bezeichnung"].ToString());
                lli.SubItems.Add(ldr["AusgabeVon"].ToString());
                // The booking ID travels with the list item as an int in Tag, so no lookup back
                // into dtBuchungen is needed when Weiter is clicked. A non-numeric ID throws a
                // FormatException here, during construction.
                lli.Tag = Convert.ToInt32(ldr["ID"].ToString());
                lvBuchungen.Items.Add(lli);
            }
        }

        /// <summary>
        /// Weiter nur bei ausgewählter Buchung freigeben
        /// </summary>
        private void lvBuchungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This keeps the SelectedItems[0] access in btn_weiter_Click from ever seeing an empty
            // selection.
            btn_weiter.Enabled = lvBuchungen.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Abbruch, returniert -1
        /// </summary>
        private void btnabbruch_Click(object sender, EventArgs e)
        {
            choosenBuchungsID = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Buchung ausgewählt, returniert die gewählte Buchungsid
        /// </summary>
        private void btn_weiter_Click(object sender, EventArgs e)
        {
            // This takes the first selected item's Tag, which the constructor set to the row's ID.
            // For example, a row with ID 42 gives a ChoosenBuchungsID of 42.
            choosenBuchungsID = Convert.ToInt32(lvBuchungen.SelectedItems[0].Tag.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvBuchungen = new System.Windows.Forms.ListView();
            this.colAusgabeDatum = new System.Windows.Forms.ColumnHeader();
            this.colFirma = new System.Windows.Forms.ColumnHeader();
            this.colInventarnummer = new System.Windows.Forms.ColumnHeader();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colAusgabeVon = new System.Windows.Forms.ColumnHeader();
            this.lbl_helpText = new System.Windows.Forms.Label();
            this.btn_weiter = new System.Windows.Forms.Button();
            this.btnabbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvBuchungen
            // 
            this.lvBuchungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAusgabeDatum,
            this.colFirma,
            this.colInventarnummer,
            this.colBezeichnung,
            this.colAusgabeVon});
            this.lvBuchungen.Location = new System.Drawing.Point(12, 78);
            this.lvBuchungen.Name = "lvBuchungen";
            this.lvBuchungen.Size = new System.Drawing.Size(623, 196);
            this.lvBuchungen.TabIndex = 0;
            this.lvBuchungen.UseCompatibleStateImageBehavior = false;
            this.lvBuchungen.View = System.Windows.Forms.View.Details;
            this.lvBuchungen.SelectedIndexChanged += new System.EventHandler(this.lvBuchungen_SelectedIndexChanged);
            // 
            // colAusgabeDatum
            // 
            this.colAusgabeDatum.Text = "Ausgabe Datum";
            this.colAusgabeDatum.Width = 100;
            // 
            // colFirma
            // 
            this.colFirma.Text = "Firma";
            this.colFirma.Width = 118;
            // 
            // colInventarnummer
            // 
            this.colInventarnummer.Text = "Inventarnummer";
            this.colInventarnummer.Width = 120;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 155;
            // 
            // colAusgabeVon
            // 
            this.colAusgabeVon.Text = "Ausgegeben Von";
            this.colAusgabeVon.Width = 125;
            // 
            // lbl_helpText
            // 
            this.lbl_helpText.AutoEllipsis = true;
            this.lbl_helpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_helpText.Location = new System.Drawing.Point(9, 30);
            this.lbl_helpText.Name = "lbl_helpText";
            this.lbl_helpText.Size = new System.Drawing.Size(446, 35);
            this.lbl_helpText.TabIndex = 1;
            this.lbl_helpText.Text = "Für diese Firma sind mehrere Buchungen vorhanden. Bitte wählen Sie die zu bearbei" +
                "tende Buchung";
            // 
            // btn_weiter
            // 
            this.btn_weiter.Enabled = false;
            this.btn_weiter.Location = new System.Drawing.Point(13, 281);
            this.btn_weiter.Name = "btn_weiter";
            this.btn_weiter.Size = new System.Drawing.Size(75, 23);
            this.btn_weiter.TabIndex = 2;
            this.btn_weiter.Text = "Weiter";
            this.btn_weiter.UseVisualStyleBackColor = true;
            this.btn_weiter.Click += new System.EventHandler(this.btn_weiter_Click);
            // 
            // btnabbruch
            // 
            this.btnabbruch.Location = new System.Drawing.Point(560, 281);
            this.btnabbruch.Name = "btnabbruch";
            this.btnabbruch.Size = new System.Drawing.Size(75, 23);
            this.btnabbruch.TabIndex = 3;
            this.btnabbruch.Text = "Abbruch";
            this.btnabbruch.UseVisualStyleBackColor = true;
            this.btnabbruch.Click += new System.EventHandler(this.btnabbruch_Click);
            // 
            // BuchungsAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 325);
            this.Controls.Add(this.btnabbruch);
            this.Controls.Add(this.btn_weiter);
            this.Controls.Add(this.lbl_helpText);
            this.Controls.Add(this.lvBuchungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuchungsAuswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auswahl der Buchung";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
