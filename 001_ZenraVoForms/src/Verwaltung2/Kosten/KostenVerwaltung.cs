/*
 * Lets the user pick a Buchungsart in the left list and a Firma in the second list, then shows the
 * Warengruppen with their kosten for that pair in the third list. Both outer lists are loaded once
 * in the constructor. Each selection handler stores the chosen DataRow and its ID in fields, and
 * placeWarengruppen_Kosten reads those IDs to reload the cost list. Selecting a cost row resolves
 * the ID of the matching Buchungsart_WG_Firma_Kosten record in two lookups, which the delete
 * button later uses. The new and edit buttons open the KostenVerwalten dialog with the three
 * stored rows and reload the cost list when it returns OK.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.CTR.Sprache;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.Properties;

namespace ZenraVo.Forms.Verwaltung2.Kosten
{
    /// <summary>
    /// Verwaltungsform zum Verwalten und Bearbeiten der Kosten zwischen Buchungsarten, Warenggruppen und Firmen
    /// </summary>
	public class KostenVerwaltung : UserControl
	{
		/// <summary>
		/// Most recently loaded tables; every list item keeps one of their rows in Tag, and the
		/// selection handlers cast Tag back to DataRow.
		/// </summary>
		DataTable dtBuchungsarten, dtFirmen, dtWG_Kosten;
		/// <summary>
		/// Rows of the current selection in each list; handlers only assign them while an item is
		/// selected, so they keep their last value after the selection is cleared.
		/// </summary>
		DataRow selectedBuchungsart, selectedFirma, selectedWG_Kosten;
		ImageList imglstBuchungsarten, imglstFirmen;
		/// <summary>
		/// IDs read from the ID column of the selected rows; selectedBuchungsart_Wg_Firma_KostenID
		/// is only set when a cost row is selected, and it is the record the delete button removes.
		/// </summary>
		int selectedBuchungsart_Wg_Firma_KostenID,selectedBuchungsartID,selectedFirmenID,selectedWgID;

		#region Deklaration Labels, Buttons, ComboBoxes ...
		private System.Windows.Forms.SplitContainer splitContainer1;
		private CTR.ElnoNoListView lvBuchungsarten;
        private System.Windows.Forms.ColumnHeader Buchungsarten;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZenraVo.CTR.ElnoNoListView lvWarengruppen_Preise;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;        
        private System.Windows.Forms.ListView lvFirmen;
		private System.Windows.Forms.ToolStrip toolStripWarengruppen;
		private System.Windows.Forms.ToolStripButton tsbtnNeuesAbgebot;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbtnAngebotAendern;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbtnAngebotLoeschen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

#endregion
		private System.ComponentModel.IContainer components = null;

        public KostenVerwaltung()
		{
			// Must run first so the list views exist before image lists are assigned and items are
			// placed.
			InitializeComponent();

			// Buchungsarten_ImageList
			ImageList imgLstBuchungsarten = new ImageList();
			imgLstBuchungsarten.ImageSize = new Size(24, 24);
			imgLstBuchungsarten.ColorDepth = ColorDepth.Depth32Bit;
			// A single image at index 0, which is why every item sets ImageIndex = 0.
			imgLstBuchungsarten.Images.Add(Resources.f_folder);
			lvBuchungsarten.SmallImageList = imgLstBuchungsarten;

			// Firmen_ImageList
			ImageList imglstFirmen = new ImageList();
			imglstFirmen.ImageSize = new Size(24, 24);
			imglstFirmen.ColorDepth = ColorDepth.Depth32Bit;
			imglstFirmen.Images.Add(Resources.f_folder);
			lvFirmen.SmallImageList = imglstFirmen;
			lvFirmen.LargeImageList = imglstFirmen;

			placeBuchungsarten();
			placeFirmen();

			GlobalData.Feldformat.Format(this);
			clsSprache.changeLanguage(this);
		}

		#region ListView Buchungsarten
		/// <summary>
		/// Clears and refills the Buchungsarten list from the database; each item shows the Name
		/// column and carries its DataRow in Tag for the selection handler.
		/// </summary>
		public void placeBuchungsarten()
		{
			lvBuchungsarten.Items.Clear();
			dtBuchungsarten = GlobalData.DB.getBuchungsarten();

			foreach (DataRow dr in dtBuchungsarten.Rows)
			{
				ElnoNoListViewItem hdlvi = new ElnoNoListViewItem(dr["Name"].ToString());
				hdlvi.ImageIndex = 0;
				hdlvi.Tag = dr;
				lvBuchungsarten.Items.Add(hdlvi);
			}
		}
		#endregion

		#region ListView Firmen
		/// <summary>
		/// Same pattern as placeBuchungsarten for the Firmen list.
		/// </summary>
		public void placeFirmen()
		{
			lvFirmen.Items.Clear();
			dtFirmen = GlobalData.DB.getFirmen();

			foreach (DataRow dr in dtFirmen.Rows)
			{
				ElnoNoListViewItem hdlvi = new ElnoNoListViewItem(dr["Name"].ToString());
				hdlvi.ImageIndex = 0;
				hdlvi.Tag = dr;
				lvFirmen.Items.Add(hdlvi);
			}
		}
		#endregion

		/// <summary>
		/// Stores the chosen Buchungsart and its ID, reloads the cost list when a Firma is
		/// selected, then sets the edit and delete buttons from the cost list's selection.
		/// </summary>
		private void lvBuchungsarten_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvBuchungsarten.SelectedItems.Count > 0)
			{
				selectedBuchungsart = (DataRow)lvBuchungsarten.SelectedItems[0].Tag;
				selectedBuchungsartID = Convert.ToInt32(selectedBuchungsart["ID"].ToString());
			}

			// The reload needs a selected Firma; the second condition only checks that the
			// Buchungsarten list has any items.
			if (lvFirmen.SelectedItems.Count > 0 && lvBuchungsarten.Items.Count > 0)
			{
				placeWarengruppen_Kosten();
			}

            // The single | evaluates both counts and gives the same result as ||. Right after a
            // reload the cost list has no selection, so this branch disables edit and delete.
            if (lvWarengruppen_Preise.Items.Count == 0 | lvWarengruppen_Preise.SelectedItems.Count == 0)
            {
                this.tsbtnAngebotLoeschen.Enabled = false;
                this.tsbtnAngebotAendern.Enabled = false;
            }
            else if (lvWarengruppen_Preise.SelectedItems.Count > 0)
            {
                this.tsbtnAngebotLoeschen.Enabled = true;
                this.tsbtnAngebotAendern.Enabled = true;
            }
		}

		/// <summary>
		/// Same steps as the Buchungsarten handler from the Firma side, except that the reload here
		/// requires a selection in both lists.
		/// </summary>
		private void lvFirmen_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvFirmen.SelectedItems.Count > 0)
			{
				selectedFirma = (DataRow)lvFirmen.SelectedItems[0].Tag;
				selectedFirmenID = Convert.ToInt32(selectedFirma["ID"].ToString());
			}

			if (lvFirmen.SelectedItems.Count > 0 && lvBuchungsarten.SelectedItems.Count > 0)
			{
				placeWarengruppen_Kosten();
			}
            if (lvWarengruppen_Preise.Items.Count == 0 | lvWarengruppen_Preise.SelectedItems.Count == 0)
            {
                this.tsbtnAngebotLoeschen.Enabled = false;
                this.tsbtnAngebotAendern.Enabled = false;
            }
            else if (lvWarengruppen_Preise.SelectedItems.Count > 0)
            {
                this.tsbtnAngebotLoeschen.Enabled = true;
                this.tsbtnAngebotAendern.Enabled = true;
            }
		}

        /// <summary>
        /// Resolves the record for the delete button: first the Buchungsart_WG row for the selected
        /// Buchungsart and Warengruppe, then the cost row for that ID and the selected Firma. Both
        /// lookups read Rows[0], so each must return at least one row or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private void lvWarengruppen_Preise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvWarengruppen_Preise.SelectedItems.Count > 0)
            {
                selectedWG_Kosten = (DataRow)lvWarengruppen_Preise.SelectedItems[0].Tag;
                // The ID column of the cost row is passed to the next lookup as the Warengruppe
                // ID.
                selectedWgID = Convert.ToInt32(selectedWG_Kosten["ID"].ToString());

                int bowg_id = Convert.ToInt32(GlobalData.DB.getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(selectedBuchungsartID, selectedWgID).Rows[0]["ID"]);
                selectedBuchungsart_Wg_Firma_KostenID = Convert.ToInt32(GlobalData.DB.getBuchungsarten_WG_Firmen_KostenByFirma_AND_Buchungsart_WG_ID(selectedFirmenID, bowg_id).Rows[0]["ID"]);

                tsbtnAngebotAendern.Enabled = true;
                tsbtnAngebotLoeschen.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the cost list for the stored selectedBuchungsartID and selectedFirmenID; each
        /// item shows Name with kosten as second column and keeps its DataRow in Tag. Clearing
        /// first drops any selection, so callers set the button state afterwards.
        /// </summary>
        private void placeWarengruppen_Kosten()
        {
            lvWarengruppen_Preise.Items.Clear();
            dtWG_Kosten = GlobalData.DB.getWarengruppenBezeichnungen_Kosten_ByBuchungsarten_Firmen(selectedBuchungsartID, selectedFirmenID);

            foreach (DataRow dr in dtWG_Kosten.Rows)
            {
                ElnoNoListViewItem hdlvi = new ElnoNoListViewItem(dr["Name"].ToString());
                hdlvi.SubItems.Add(dr["kosten"].ToString());
                hdlvi.Tag = dr;
                lvWarengruppen_Preise.Items.Add(hdlvi);
            }
        }

		#region Angebote verwalten
		/// <summary>
		/// Opens the dialog in Neu mode with the rows currently stored, which are null if that list
		/// has never had a selection; the cost list is reloaded only on OK.
		/// </summary>
		private void tsbtnNeuesAbgebot_Click(object sender, EventArgs e)
		{
			KostenVerwalten VKPV = new KostenVerwalten(KostenVerwalten.Status.Neu, selectedBuchungsart, selectedFirma, selectedWG_Kosten);
			if (VKPV.ShowDialog().Equals(DialogResult.OK))
			{
				placeWarengruppen_Kosten();
			}
		}

		/// <summary>
		/// Edit requires a selection in all three lists before opening the dialog in Aktualisieren
		/// mode.
		/// </summary>
		private void tsbtnAngebotAendern_Click(object sender, EventArgs e)
		{
			if (lvBuchungsarten.SelectedItems.Count > 0 && lvFirmen.SelectedItems.Count > 0 && lvWarengruppen_Preise.SelectedItems.Count > 0)
			{
				KostenVerwalten VKPV = new KostenVerwalten(KostenVerwalten.Status.Aktualisieren, selectedBuchungsart, selectedFirma, selectedWG_Kosten);
				if (VKPV.ShowDialog().Equals(DialogResult.OK))
				{
					placeWarengruppen_Kosten();
				}
			}
		}

		private void tsbtnAngebotLoeschen_Click(object sender, EventArgs e)
		{
			if (lvWarengruppen_Preise.SelectedItems.Count > 0)
			{
				// Deletes by the ID resolved when the cost row was selected, then reloads so the
				// removed row disappears.
				GlobalData.DB.deleteBuchungsart_WG_Firma_Kosten(selectedBuchungsart_Wg_Firma_KostenID);
				placeWarengruppen_Kosten();
			}
		}
		#endregion

		#region Windows generierter Code
		/// <summary>
		/// Releases the designer's components container before the base control cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) { components.Dispose(); }
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: splitContainer1 holds the Buchungsarten list and splitContainer2, which
		/// is split between the Firmen list and the cost list. Texts and geometry come from the
		/// resource file, and the three lists and three buttons are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KostenVerwaltung));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvBuchungsarten = new ZenraVo.CTR.ElnoNoListView();
            this.Buchungsarten = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvFirmen = new System.Windows.Forms.ListView();
            this.lvWarengruppen_Preise = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.toolStripWarengruppen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuesAbgebot = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAngebotAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAngebotLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStripWarengruppen.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvBuchungsarten);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // lvBuchungsarten
            // 
            this.lvBuchungsarten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Buchungsarten});
            resources.ApplyResources(this.lvBuchungsarten, "lvBuchungsarten");
            this.lvBuchungsarten.FullRowSelect = true;
            this.lvBuchungsarten.HideSelection = false;
            this.lvBuchungsarten.MultiSelect = false;
            this.lvBuchungsarten.Name = "lvBuchungsarten";
            this.lvBuchungsarten.OwnerDraw = true;
            this.lvBuchungsarten.UseCompatibleStateImageBehavior = false;
            this.lvBuchungsarten.View = System.Windows.Forms.View.Details;
            this.lvBuchungsarten.SelectedIndexChanged += new System.EventHandler(this.lvBuchungsarten_SelectedIndexChanged);
            // 
            // Buchungsarten
            // 
            resources.ApplyResources(this.Buchungsarten, "Buchungsarten");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvFirmen);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvWarengruppen_Preise);
            // 
            // lvFirmen
            // 
            resources.ApplyResources(this.lvFirmen, "lvFirmen");
            this.lvFirmen.HideSelection = false;
            this.lvFirmen.Name = "lvFirmen";
            this.lvFirmen.UseCompatibleStateImageBehavior = false;
            this.lvFirmen.SelectedIndexChanged += new System.EventHandler(this.lvFirmen_SelectedIndexChanged);
            // 
            // lvWarengruppen_Preise
            // 
            this.lvWarengruppen_Preise.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.lvWarengruppen_Preise, "lvWarengruppen_Preise");
            this.lvWarengruppen_Preise.FullRowSelect = true;
            this.lvWarengruppen_Preise.Name = "lvWarengruppen_Preise";
            this.lvWarengruppen_Preise.OwnerDraw = true;
            this.lvWarengruppen_Preise.UseCompatibleStateImageBehavior = false;
            this.lvWarengruppen_Preise.View = System.Windows.Forms.View.Details;
            this.lvWarengruppen_Preise.SelectedIndexChanged += new System.EventHandler(this.lvWarengruppen_Preise_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // toolStripWarengruppen
            // 
            this.toolStripWarengruppen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripWarengruppen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuesAbgebot,
            this.toolStripSeparator1,
            this.tsbtnAngebotAendern,
            this.toolStripSeparator2,
            this.tsbtnAngebotLoeschen,
            this.toolStripSeparator3});
            resources.ApplyResources(this.toolStripWarengruppen, "toolStripWarengruppen");
            this.toolStripWarengruppen.Name = "toolStripWarengruppen";
            // 
            // tsbtnNeuesAbgebot
            // 
            this.tsbtnNeuesAbgebot.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeuesAbgebot, "tsbtnNeuesAbgebot");
            this.tsbtnNeuesAbgebot.Name = "tsbtnNeuesAbgebot";
            this.tsbtnNeuesAbgebot.Click += new System.EventHandler(this.tsbtnNeuesAbgebot_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnAngebotAendern
            // 
            resources.ApplyResources(this.tsbtnAngebotAendern, "tsbtnAngebotAendern");
            this.tsbtnAngebotAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnAngebotAendern.Name = "tsbtnAngebotAendern";
            this.tsbtnAngebotAendern.Click += new System.EventHandler(this.tsbtnAngebotAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnAngebotLoeschen
            // 
            resources.ApplyResources(this.tsbtnAngebotLoeschen, "tsbtnAngebotLoeschen");
            this.tsbtnAngebotLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnAngebotLoeschen.Name = "tsbtnAngebotLoeschen";
            this.tsbtnAngebotLoeschen.Click += new System.EventHandler(this.tsbtnAngebotLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // KostenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripWarengruppen);
            this.Name = "KostenVerwaltung";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStripWarengruppen.ResumeLayout(false);
            this.toolStripWarengruppen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
