/*
 * A user control that lists Buchungsart rows from GlobalData.DB in a list view, filtered by the
 * search box, and opens the BuchungsartenVerwalten dialog to create, edit or delete them. In
 * perBuchungsart mode a Buchungsarten_Warengruppen tree sits in the second split panel. Its
 * checkboxes mirror the selected row's Warengruppe links, and ticking or unticking a node writes
 * that link to the database at once. Whenever checkNodes reloads the boxes, the tree's check
 * handlers are detached first and reattached afterwards. After every confirmed dialog or delete,
 * the list is rebuilt from the database with the current search text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	/// <summary>
	/// Description of BuchungsartVerwaltung.
	/// </summary>
	public partial class BuchungsartVerwaltung : UserControl
	{
		/// <summary>
		/// Holds the table last loaded by filterBuchungsarten. Each list item's Tag points at one
		/// of its rows, which is how getSelectedBuchungsart can return a DataRow.
		/// </summary>
		private DataTable dtBuchungsarten;
		
		public enum Status{perBuchungsart,perWarengruppe,nurBuchungsart};
		/// <summary>
		/// Until setControl is called this holds the enum's first member, perBuchungsart, so
		/// selection changes already drive the Warengruppe tree.
		/// </summary>
		private Status myStatus;
		
		/// <summary>
		/// Created on demand by initializeCtrlWarengruppen and null until then.
		/// </summary>
		private Buchungsarten_Warengruppen ctrlWarengruppen;

		
		/// <summary>
		/// Kept in fields so the same handlers can be detached and reattached around every
		/// checkNodes call.
		/// </summary>
		private System.Windows.Forms.TreeViewEventHandler afterSelect_EventHandler;
		private System.Windows.Forms.TreeViewCancelEventHandler beforeSelect_EventHandler;
		
		/// <summary>
		/// Gives the list one "Name" column and a 24x24 folder icon at image index 0, which every
		/// item uses. It then fills the list with all rows and creates the tree handlers.
		/// </summary>
		public BuchungsartVerwaltung() {
			InitializeComponent();
			
			ImageList il = new ImageList();
          	il.ImageSize = new Size(24,24);
          	il.ColorDepth = ColorDepth.Depth32Bit;
          	il.Images.Add(Properties.Resources.f_folder);
          	elnoNoListView1.SmallImageList = il;
          	
          	elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Name",elnoNoListView1.Width));
          	
          	// An empty text does not start with "%", and every name starts with "", so every row
          	// is listed.
          	filterBuchungsarten("");
          	
          	afterSelect_EventHandler = new System.Windows.Forms.TreeViewEventHandler(wgTree1_AfterCheck);
			beforeSelect_EventHandler = new System.Windows.Forms.TreeViewCancelEventHandler(wgTree1_BeforeCheck);
			
			GlobalData.Feldformat.Format(this);
			
			ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}
		
		/// <summary>
		/// Reloads the whole table from the database on each call and then filters by Name,
		/// ignoring case through ToUpper. Plain text is a prefix match, and a leading "%" turns the
		/// rest into a substring match. For example, "ab" matches "Abc" but not "Xab", while "%ab"
		/// matches both; "%" alone keeps all rows. psuchtext must not be null.
		/// </summary>
		private void filterBuchungsarten(string psuchtext) {
			// Clearing the list also drops the selection, so getSelectedBuchungsart returns null
			// until the user selects a row again.
			elnoNoListView1.Items.Clear();
			dtBuchungsarten = GlobalData.DB.getBuchungsarten();
			
			foreach (DataRow row in dtBuchungsarten.Rows) {
				
				if (!psuchtext.StartsWith("%")) {
					if (row["Name"].ToString().ToUpper().StartsWith(psuchtext.ToUpper())) {
						ElnoNoListViewItem lvi = new ElnoNoListViewItem(row["Name"].ToString());
	          			lvi.ImageIndex = 0;
	          			lvi.Tag = row;
	          			
	          			elnoNoListView1.Items.Add(lvi);
					}
				} else {
					if (row["Name"].ToString().ToUpper().Contains(psuchtext.Substring(1).ToUpper())) {
						ElnoNoListViewItem lvi = new ElnoNoListViewItem(row["Name"].ToString());
	          			lvi.ImageIndex = 0;
	          			lvi.Tag = row;
	          			
	          			elnoNoListView1.Items.Add(lvi);
					}
				}
			}
		}
		
		/// <summary>
		/// nurBuchungsart hides the tree and unhooks its handlers. perBuchungsart makes sure a row
		/// is selected, creates the tree if needed, reloads its checks and shows the panel.
		/// </summary>
		public void setControl(Status pStatus) {
			myStatus = pStatus;
			
			switch (myStatus) {
				case Status.nurBuchungsart:
					if (ctrlWarengruppen != null) {
						ctrlWarengruppen.wgTree1.AfterCheck -= afterSelect_EventHandler;
						ctrlWarengruppen.wgTree1.BeforeCheck -= beforeSelect_EventHandler;
					}
					splitContainer1.Panel2Collapsed = true;
					elnoNoListView1.Dock = DockStyle.Fill;
					elnoNoListView1.BringToFront();
				break;
				case Status.perBuchungsart:
					DataRow Buchungsart = getSelectedBuchungsart();
					if (Buchungsart == null && elnoNoListView1.Items.Count > 0) {
						// Selects the first listed item when nothing is selected.
						elnoNoListView1.Items[0].Selected = true;
						Buchungsart = getSelectedBuchungsart();
					}
					
					if (ctrlWarengruppen == null) {
						initializeCtrlWarengruppen();
					}
					
					if (ctrlWarengruppen != null) {
						ctrlWarengruppen.BringToFront();
				
						// Detaching first stops the Checked assignments in checkNodes from firing
						// BeforeCheck or AfterCheck, which would write links or show the in-use
						// message. It also prevents double wiring when initializeCtrlWarengruppen
						// has just added the handlers.
						ctrlWarengruppen.wgTree1.AfterCheck -= afterSelect_EventHandler;
						ctrlWarengruppen.wgTree1.BeforeCheck -= beforeSelect_EventHandler;
						// With an empty list no row is selected, and the tree keeps whatever
						// checks it already had.
						if (Buchungsart != null) ctrlWarengruppen.checkNodes(Buchungsart);
						ctrlWarengruppen.wgTree1.AfterCheck += afterSelect_EventHandler;
						ctrlWarengruppen.wgTree1.BeforeCheck += beforeSelect_EventHandler;
					}
					splitContainer1.Panel2Collapsed = false;
				break;
				case Status.perWarengruppe:
				break;
			}
		}
		
		private void initializeCtrlWarengruppen() {
			ctrlWarengruppen = new Buchungsarten_Warengruppen();
			ctrlWarengruppen.Dock = DockStyle.Fill;
			splitContainer1.Panel2.Controls.Add(ctrlWarengruppen);
			ctrlWarengruppen.wgTree1.AfterCheck += afterSelect_EventHandler;
			ctrlWarengruppen.wgTree1.BeforeCheck += beforeSelect_EventHandler;
		}
		
		/// <summary>
		/// Returns the Tag row of the first selected item, or null when nothing is selected.
		/// </summary>
		public DataRow getSelectedBuchungsart() {
			DataRow dr_Buchungsart = null;
			if (elnoNoListView1.SelectedItems.Count > 0) {
				dr_Buchungsart = (DataRow)elnoNoListView1.SelectedItems[0].Tag;
			}
			return dr_Buchungsart;
		}
		
		/// <summary>
		/// The list is reloaded only when the dialog returns OK, and the current search text is
		/// kept.
		/// </summary>
		public void NeueBuchungsart() {
			BuchungsartenVerwalten frmBuchungsarten = new BuchungsartenVerwalten(BuchungsartenVerwalten.Status.Neu,null);
			if (frmBuchungsarten.ShowDialog().Equals(DialogResult.OK)) {
				filterBuchungsarten(tstxtSuchen.Text);
			}
		}
		
		public void BuchungsartAendern(DataRow bch) {
			if (bch != null) {
				BuchungsartenVerwalten frmBuchungsarten = new BuchungsartenVerwalten(BuchungsartenVerwalten.Status.Aktualisieren,bch);
				if (frmBuchungsarten.ShowDialog().Equals(DialogResult.OK)) {
					filterBuchungsarten(tstxtSuchen.Text);
				}
			}
		}
		
		/// <summary>
		/// Asks a Yes/No question built from resource strings around the row's Name. Only on Yes is
		/// the row deleted by its ID and the list reloaded. A null row does nothing.
		/// </summary>
		public void BuchungsartLoeschen(DataRow Buchungsart) {
			if (Buchungsart != null) {
				if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen372",GlobalData.CultureInfo) + Buchungsart["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen373",GlobalData.CultureInfo),GlobalData.ResourceManager.GetString("Autogen374",GlobalData.CultureInfo),System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)==System.Windows.Forms.DialogResult.Yes) {
					GlobalData.DB.deleteBuchungsart(Convert.ToInt32(Buchungsart["ID"].ToString()));

					filterBuchungsarten(tstxtSuchen.Text);
				}
			}
		}
		
		void TsmNeueBuchungsartClick(object sender, EventArgs e)
		{
			NeueBuchungsart();
		}
		
		
		
		void TsmBuchungsartAendernClick(object sender, EventArgs e)
		{
			DataRow Buchungsart = getSelectedBuchungsart();
			BuchungsartAendern(Buchungsart);
		}
		
		void TsmBuchungsartLoeschenClick(object sender, EventArgs e)
		{
			DataRow Buchungsart = getSelectedBuchungsart();
			BuchungsartLoeschen(Buchungsart);
		}
		
		void ElnoNoListView1MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataRow Buchungsart = getSelectedBuchungsart();
			BuchungsartAendern(Buchungsart);
		}

		/// <summary>
		/// Text containing an apostrophe only gets the ColorSelection_2 background and leaves the
		/// list as it was. Text that is only spaces is passed untrimmed, so it still acts as a
		/// prefix.
		/// </summary>
		void TstxtSuchenTextChanged(object sender, EventArgs e)
		{
			if (tstxtSuchen.Text.Trim().Length > 0) {
				
				if (!tstxtSuchen.Text.Contains("'")) {

					tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

					string psuchtext = tstxtSuchen.Text;
					filterBuchungsarten(psuchtext);
					
				} else {
					tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
				}
			} else {
				tstxtSuchen.BackColor = System.Drawing.Color.White;
				
				string psuchtext = tstxtSuchen.Text;
				filterBuchungsarten(psuchtext);
			}
		}
		
		/// <summary>
		/// Reacts only when a row is selected, so a deselection leaves the tree and the toolbar
		/// buttons unchanged.
		/// </summary>
		void ElnoNoListView1SelectedIndexChanged(object sender, EventArgs e)
		{
			if (elnoNoListView1.SelectedItems.Count > 0) {
				
				if (myStatus.Equals(Status.perBuchungsart)) {
					if (ctrlWarengruppen == null) {
						initializeCtrlWarengruppen();
					}
					
					if (ctrlWarengruppen != null) {
						ctrlWarengruppen.wgTree1.BeforeCheck -= beforeSelect_EventHandler;
						ctrlWarengruppen.wgTree1.AfterCheck -= afterSelect_EventHandler;
						ctrlWarengruppen.checkNodes(getSelectedBuchungsart());
						ctrlWarengruppen.wgTree1.AfterCheck += afterSelect_EventHandler;
						ctrlWarengruppen.wgTree1.BeforeCheck += beforeSelect_EventHandler;
					}
				}
				
				tsbtnBuchungsartAendern.Enabled = true;
				tsbtnBuchungsartLoeschen.Enabled = true;
				
			}
		}
		
		
		/// <summary>
		/// Runs before a node's box flips. Unticking a link that checkBuchungsart_WG_IDOnUSE
		/// reports as in use shows a message and cancels, so the box stays ticked and AfterCheck
		/// does not run.
		/// </summary>
		private void wgTree1_BeforeCheck(object Sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			TreeNode currentNode = e.Node;
			
		  	if (currentNode != null) {
				// Each node's Tag must hold a Warengruppe, or this cast throws.
				Warengruppe wg = (Warengruppe)e.Node.Tag;

				DataRow Buchungsart = getSelectedBuchungsart();

				if (Buchungsart != null) {	
					if (currentNode.Checked == true) {
						if (GlobalData.DB.checkBuchungsart_WG_IDOnUSE(Convert.ToInt32(Buchungsart["ID"].ToString()),wg.ID)) {
							MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen375",GlobalData.CultureInfo));
							e.Cancel = true;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the new state straight to the database as an add or a remove of the link. With no
		/// row selected the box still changes but nothing is stored.
		/// </summary>
		private void wgTree1_AfterCheck(object Sender, System.Windows.Forms.TreeViewEventArgs e) {
			TreeNode currentNode = e.Node;
			
			if (currentNode != null) {
				Warengruppe wg = (Warengruppe)e.Node.Tag;
				
				DataRow Buchungsart = getSelectedBuchungsart();
			
				if (Buchungsart != null) {
				
					if (currentNode.Checked == true) {
						GlobalData.DB.addBuchungsart_Warengruppe(Convert.ToInt32(Buchungsart["ID"]),Convert.ToInt32(wg.ID));
					} else {
						GlobalData.DB.removeBuchungsart_Warengruppe(Convert.ToInt32(Buchungsart["ID"]),Convert.ToInt32(wg.ID));
					}
				}
			}
		}
	}
}
