/*
 * A WinForms user control that shows one user's purchasing-group memberships as two lists: groups
 * the user belongs to and groups the user does not belong to. Both lists are loaded from the
 * database by user ID. Moving an item from one list to the other, by drag-and-drop or
 * double-click, immediately writes an INSERT or DELETE for that item to the user/group link table.
 * The loader methods set strUserID, and the write methods read it; since only the loaders fill the
 * lists, a user ID is always set before any move can happen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using GarbeRa;
using ZenraVo.DAL;
using System.Data;

namespace DalveDor.Controls
{
	public class ctrlUserGroupManagement : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlMitglieder;
		private System.Windows.Forms.ListView lvMitgliedVon;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label lblMitgliedVon;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Panel pnlNonMitglieder;
		private System.Windows.Forms.ListView lvNonMitgliedVon;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label lblNonMitgliedVon;
		private System.Windows.Forms.Splitter splitter1;

		/// <summary>
		/// The user ID of the most recent load. The default empty string becomes NULL in SQL
		/// through toSqlInteger.
		/// </summary>
		public string strUserID = "";
		/// <summary>
		/// Holds a single group icon at index 0, which every list item uses.
		/// </summary>
		private ImageList imglstSmall = new ImageList();
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctrlUserGroupManagement()
		{
			InitializeComponent();
			// This has to run after InitializeComponent, because only then do the two list views
			// exist to receive the image list.
			imglstSmall.ImageSize = new Size(24,24);
			imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
			imglstSmall.Images.Add(DalveDor.Properties.Resources.GlobalGroupICO);
			this.lvMitgliedVon.SmallImageList = imglstSmall;
			this.lvNonMitgliedVon.SmallImageList = imglstSmall;
		}

		/// <summary>
		/// Diese Methode liest die Gruppenzugehörigkeiten des "selektierten" Benutzers aus 
		/// und füllt dementsprechend die Gruppen-Drag/Drop-Liste auf
		/// </summary>
		/// <param name="strUserID">ID des Benutzers</param>
		public void getUserGroupsAndFillListView(string strUserID)
		{
			DataAccessParameterCollection Params = new DataAccessParameterCollection();
			this.strUserID = strUserID;
			// The list is cleared first so that calling the loader again, for example after
			// switching users, replaces the items instead of adding duplicates.
			lvMitgliedVon.Items.Clear();

			// If strUserID is not an integer, the WHERE clause becomes "= NULL", which no row
			// matches, so the member list stays empty.
			string strSQLSelectGroups = "SELECT * FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN "+
										"INNER JOIN MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER "+
										"ON MOD_BESTELLWESEN_EINKAUEFERGRUPPEN.ID = MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.EKGruppenID "+
										"INNER JOIN TBL_BENUTZER ON MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.BenutzerID = TBL_BENUTZER.ID "+
										"WHERE TBL_BENUTZER.ID = "+toSqlInteger(strUserID);

			DataTable dt = Global.DAL.getDataTable(strSQLSelectGroups,Params);
			foreach(DataRow row in dt.Rows)
			{
				ListViewItem li = new ListViewItem(row["Bezeichnung"].ToString());
				// The Tag holds the group ID as a string. The move handlers later pass it to
				// setUserToActGroup or deleteUserFromActGroup.
				li.Tag = row["ID"].ToString();
				li.ImageIndex = 0;
				lvMitgliedVon.Items.Add(li);
			}

			// Keeps the single header-less column 22 pixels narrower than the list; a list 287
			// wide gives a column 265 wide.
			lvMitgliedVon.Columns[0].Width = lvMitgliedVon.Width - 22;
		}

		/// <summary>
		/// Diese Methode liest die Gruppen aus, denen der "selektierte" Benutzer nicht angehört,
		/// und füllt dementsprechend die Gruppen-Drag/Drop-Liste auf
		/// </summary>
		/// <param name="strUserID">ID des Benutzers</param>
		public void getNonUserGroupsAndFillListView(string strUserID)
		{
			DataAccessParameterCollection Params = new DataAccessParameterCollection();
			this.strUserID = strUserID;
			lvNonMitgliedVon.Items.Clear();

			// This is the complement of the member query: every group with no link row for this
			// user. With a non-integer ID, "= NULL" never matches, so NOT EXISTS holds for every
			// group and all groups are listed.
			string strSQLSelectGroups = "SELECT DISTINCT * FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN WHERE " +
										"(NOT EXISTS (SELECT * FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER WHERE "+
										"MOD_BESTELLWESEN_EINKAUEFERGRUPPEN.ID = MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.EKGruppenID "+
										"AND MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.BenutzerID  = "+toSqlInteger(strUserID)+"))";

			DataTable dt = Global.DAL.getDataTable(strSQLSelectGroups,Params);
			foreach(DataRow row in dt.Rows)
			{
				ListViewItem li = new ListViewItem(row["Bezeichnung"].ToString());
				li.Tag = row["ID"].ToString();
				li.ImageIndex = 0;
				lvNonMitgliedVon.Items.Add(li);
			}

			lvNonMitgliedVon.Columns[0].Width = lvNonMitgliedVon.Width - 22;
		}

		/// <summary>
		/// Packs all selected items under the "ListViewItemData" format, which the DragEnter and
		/// DragDrop handlers of the other list look for.
		/// </summary>
		private void lvNonMitgliedVon_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListView lv = (ListView)sender;
			ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
			for (int i = 0; i < lv.SelectedItems.Count; i++)
			{
				items[i] = lv.SelectedItems[i];
			}
			this.lvNonMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",items), DragDropEffects.Move);
		}

		private void lvMitgliedVon_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListView lv = (ListView)sender;
			ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
			for (int i = 0; i < lv.SelectedItems.Count; i++)
			{
				items[i] = lv.SelectedItems[i];
			}
			this.lvMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",items), DragDropEffects.Move);
		}

		private void lvNonMitgliedVon_DragDrop(object sender, DragEventArgs e)
		{

			// Drops in any other format are ignored.
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				try 
				{
					ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
					// For each dropped item, a copy is added here, the original is removed from
					// the member list, and then the link row is deleted. If a statement throws,
					// the loop stops and the error is reported; items already processed stay moved
					// and written, and the failing item is already shown in this list.
					ListViewItem[] itemClone = (ListViewItem[])items.Clone();

					for (int i = 0; i < itemClone.Length; i++)
					{
						ListViewItem liToInsert = itemClone[i];
						// A ListViewItem cannot sit in two ListViews at once, so a clone is added
						// while the original is removed from its source.
						ListViewItem liClone = (ListViewItem)liToInsert.Clone();

						lvNonMitgliedVon.Items.Add(liClone);
						lvMitgliedVon.Items.Remove(liToInsert);
	
						string strGroupID = liToInsert.Tag.ToString();
						deleteUserFromActGroup(strGroupID);
					}
				}
				catch(Exception ex) 
				{	
					// Exceptions from the cast or the database are passed to the GarbeRa handler
					// at Exception level instead of propagating out of the drag operation.
					GarbeRa.GarbeRa huEx = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Exception,ex);
					GarbeRa.GarbeRaHandler huExHandler = new GarbeRa.GarbeRaHandler();
					huExHandler.Handle(huEx);		
				}

			}
		}

		private void lvMitgliedVon_DragDrop(object sender, DragEventArgs e)
		{

			if (e.Data.GetDataPresent("ListViewItemData"))
			{

				try 
				{
					// Mirror of the drop onto the non-member list: each dropped item gets a link
					// row inserted for the current user.
					ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
					ListViewItem[] itemClone = (ListViewItem[])items.Clone();

					for (int i = 0; i < itemClone.Length; i++)
					{
						ListViewItem liToInsert = itemClone[i];
						ListViewItem liClone = (ListViewItem)liToInsert.Clone();

						lvMitgliedVon.Items.Add(liClone);
						lvNonMitgliedVon.Items.Remove(liToInsert);
	
						string strGroupID = liToInsert.Tag.ToString();
						setUserToActGroup(strGroupID); 
					}

				}
				catch(Exception ex) 
				{	
					GarbeRa.GarbeRa huEx = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Exception,ex);
					GarbeRa.GarbeRaHandler huExHandler = new GarbeRa.GarbeRaHandler();
					huExHandler.Handle(huEx);			
				}
			}
		}

		private void lvNonMitgliedVon_DragEnter(object sender, DragEventArgs e)
		{
			// Move is allowed only when the first dragged item comes from the other list. Dropping
			// onto the source list gives None, so no DragDrop fires. When the data is missing or
			// the array is empty, the effect is left unchanged.
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
				if (items.Length != 0)
				{
					ListViewItem lvi = items[0];
					ListView lv = lvi.ListView;
					if (lv != lvNonMitgliedVon)
					{
						e.Effect = DragDropEffects.Move;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}

		private void lvMitgliedVon_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
				if (items.Length != 0)
				{
					ListViewItem lvi = items[0];
					ListView lv = lvi.ListView;
					if (lv != lvMitgliedVon)
					{
						e.Effect = DragDropEffects.Move;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}

	
		/// <summary>
		/// Adds one link row for strUserID and the given group; non-integer IDs are written as
		/// NULL.
		/// </summary>
		private void setUserToActGroup(string strGroupID)
		{
			DataAccessParameterCollection Params = new DataAccessParameterCollection();
			string strSQL = "INSERT INTO MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER (BenutzerID, EKGruppenID) VALUES ("+toSqlInteger(strUserID)+","+toSqlInteger(strGroupID)+")";	
			Global.DAL.sendStatement(strSQL,Params);
		}

		/// <summary>
		/// Removes the link row for strUserID and the given group.
		/// </summary>
		private void deleteUserFromActGroup(string strGroupID)
		{
			DataAccessParameterCollection Params = new DataAccessParameterCollection();
			string strSQL = "DELETE FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER WHERE BenutzerID = "+toSqlInteger(strUserID)+" AND EKGruppenID = "+toSqlInteger(strGroupID);	
			Global.DAL.sendStatement(strSQL,Params);
		}

		/// <summary>
		/// Liefert eine ID als ganzzahligen SQL-Wert, oder NULL, wenn sie keine ganze Zahl ist
		/// </summary>
		private static string toSqlInteger(string strValue)
		{
			// Parses with the invariant culture, and NumberStyles.Integer allows surrounding
			// whitespace and a sign: " 42 " gives "42", "-7" gives "-7". Empty strings, text and
			// values outside the long range give "NULL".
			long lValue;
			if (long.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
			{
				return lValue.ToString(CultureInfo.InvariantCulture);
			}
			return "NULL";
		}

		/// <summary>
		/// Moves only the first selected item and does nothing when nothing is selected; the effect
		/// is the same as dropping that item on the other list.
		/// </summary>
		private void lvMitgliedVon_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.lvMitgliedVon.SelectedItems.Count > 0)
			{
				ListViewItem liToInsert = this.lvMitgliedVon.SelectedItems[0];
				ListViewItem liClone = (ListViewItem)liToInsert.Clone();

				this.lvNonMitgliedVon.Items.Add(liClone);
				this.lvMitgliedVon.Items.Remove(liToInsert);

				string strGroupID = liToInsert.Tag.ToString();
				deleteUserFromActGroup(strGroupID);
			}
		}

		private void lvNonMitgliedVon_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.lvNonMitgliedVon.SelectedItems.Count > 0)
			{
				ListViewItem liToInsert = this.lvNonMitgliedVon.SelectedItems[0];
				ListViewItem liClone = (ListViewItem)liToInsert.Clone();

				this.lvMitgliedVon.Items.Add(liClone);
				this.lvNonMitgliedVon.Items.Remove(liToInsert);

				string strGroupID = liToInsert.Tag.ToString();
				setUserToActGroup(strGroupID);
			}
		}

		/// <summary>
		/// Moving the splitter changes both list widths, so both column widths are recomputed with
		/// the same 22-pixel offset used after loading.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			this.lvMitgliedVon.Columns[0].Width = this.lvMitgliedVon.Width - 22;
			this.lvNonMitgliedVon.Columns[0].Width = this.lvNonMitgliedVon.Width - 22;
		}
		
		/// <summary>
		/// Empties only the two lists; the database and strUserID are left unchanged.
		/// </summary>
		public void ClearAllGroupsFromListViews()
		{
			this.lvMitgliedVon.Items.Clear();
			this.lvNonMitgliedVon.Items.Clear();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on explicit disposal and only if it was
			// created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMitglieder = new System.Windows.Forms.Panel();
			this.lvMitgliedVon = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lblMitgliedVon = new System.Windows.Forms.Label();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.pnlNonMitglieder = new System.Windows.Forms.Panel();
			this.lvNonMitgliedVon = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lblNonMitgliedVon = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMitglieder.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.pnlNonMitglieder.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMitglieder
			// 
			this.pnlMitglieder.Controls.Add(this.lvMitgliedVon);
			this.pnlMitglieder.Controls.Add(this.lblMitgliedVon);
			this.pnlMitglieder.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlMitglieder.Location = new System.Drawing.Point(0, 0);
			this.pnlMitglieder.MinimumSize = new System.Drawing.Size(200, 200);
			this.pnlMitglieder.Name = "pnlMitglieder";
			this.pnlMitglieder.Size = new System.Drawing.Size(287, 582);
			this.pnlMitglieder.TabIndex = 20;
			// 
			// lvMitgliedVon
			// 
			this.lvMitgliedVon.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.lvMitgliedVon.AllowDrop = true;
			this.lvMitgliedVon.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader1});
			this.lvMitgliedVon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvMitgliedVon.FullRowSelect = true;
			this.lvMitgliedVon.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvMitgliedVon.HideSelection = false;
			this.lvMitgliedVon.Location = new System.Drawing.Point(0, 18);
			this.lvMitgliedVon.Name = "lvMitgliedVon";
			this.lvMitgliedVon.Size = new System.Drawing.Size(287, 564);
			this.lvMitgliedVon.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvMitgliedVon.TabIndex = 13;
			this.lvMitgliedVon.UseCompatibleStateImageBehavior = false;
			this.lvMitgliedVon.View = System.Windows.Forms.View.Details;
			this.lvMitgliedVon.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMitgliedVon_ItemDrag);
			this.lvMitgliedVon.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMitgliedVon_DragDrop);
			this.lvMitgliedVon.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMitgliedVon_DragEnter);
			this.lvMitgliedVon.DoubleClick += new System.EventHandler(this.lvMitgliedVon_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 256;
			// 
			// lblMitgliedVon
			// 
			this.lblMitgliedVon.AutoSize = true;
			this.lblMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblMitgliedVon.Name = "lblMitgliedVon";
			this.lblMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblMitgliedVon.Size = new System.Drawing.Size(235, 18);
			this.lblMitgliedVon.TabIndex = 15;
			this.lblMitgliedVon.Text = "Benutzer ist Mitglied folgender Einkäufergruppen";
			// 
			// pnlContent
			// 
			this.pnlContent.Controls.Add(this.pnlNonMitglieder);
			this.pnlContent.Controls.Add(this.splitter1);
			this.pnlContent.Controls.Add(this.pnlMitglieder);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(0, 0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(727, 582);
			this.pnlContent.TabIndex = 24;
			// 
			// pnlNonMitglieder
			// 
			this.pnlNonMitglieder.Controls.Add(this.lvNonMitgliedVon);
			this.pnlNonMitglieder.Controls.Add(this.lblNonMitgliedVon);
			this.pnlNonMitglieder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlNonMitglieder.Location = new System.Drawing.Point(290, 0);
			this.pnlNonMitglieder.MinimumSize = new System.Drawing.Size(200, 200);
			this.pnlNonMitglieder.Name = "pnlNonMitglieder";
			this.pnlNonMitglieder.Size = new System.Drawing.Size(437, 582);
			this.pnlNonMitglieder.TabIndex = 24;
			// 
			// lvNonMitgliedVon
			// 
			this.lvNonMitgliedVon.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.lvNonMitgliedVon.AllowDrop = true;
			this.lvNonMitgliedVon.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader2});
			this.lvNonMitgliedVon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvNonMitgliedVon.FullRowSelect = true;
			this.lvNonMitgliedVon.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvNonMitgliedVon.HideSelection = false;
			this.lvNonMitgliedVon.Location = new System.Drawing.Point(0, 18);
			this.lvNonMitgliedVon.Name = "lvNonMitgliedVon";
			this.lvNonMitgliedVon.Size = new System.Drawing.Size(437, 564);
			this.lvNonMitgliedVon.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvNonMitgliedVon.TabIndex = 13;
			this.lvNonMitgliedVon.UseCompatibleStateImageBehavior = false;
			this.lvNonMitgliedVon.View = System.Windows.Forms.View.Details;
			this.lvNonMitgliedVon.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvNonMitgliedVon_ItemDrag);
			this.lvNonMitgliedVon.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvNonMitgliedVon_DragDrop);
			this.lvNonMitgliedVon.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvNonMitgliedVon_DragEnter);
			this.lvNonMitgliedVon.DoubleClick += new System.EventHandler(this.lvNonMitgliedVon_DoubleClick);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 149;
			// 
			// lblNonMitgliedVon
			// 
			this.lblNonMitgliedVon.AutoSize = true;
			this.lblNonMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNonMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblNonMitgliedVon.Name = "lblNonMitgliedVon";
			this.lblNonMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblNonMitgliedVon.Size = new System.Drawing.Size(258, 18);
			this.lblNonMitgliedVon.TabIndex = 15;
			this.lblNonMitgliedVon.Text = "Benutzer ist kein Mitglied folgender Einkäufergruppen";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(287, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 582);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// ctrlUserGroupManagement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContent);
			this.Name = "ctrlUserGroupManagement";
			this.Size = new System.Drawing.Size(727, 582);
			this.pnlMitglieder.ResumeLayout(false);
			this.pnlMitglieder.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlNonMitglieder.ResumeLayout(false);
			this.pnlNonMitglieder.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
