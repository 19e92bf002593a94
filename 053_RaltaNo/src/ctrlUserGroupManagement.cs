/*
 * A Windows Forms user control that shows, for one user, the groups they belong to and the groups
 * they do not, in two side-by-side lists, and writes membership changes straight to the database.
 * setDAL must be called before either fill method, since every query and statement goes through
 * that data-access object without a null check. The two fill methods store the user ID that the
 * later insert and delete statements rely on. Moving an item between the lists, by double click or
 * drag and drop, moves the item on screen and then inserts or deletes one membership row. Every ID
 * passes through toSqlID before it is placed in SQL text.
 */
using System.Windows.Forms;
using System;
using GarbeRa;
using ZenraVo.DAL;

namespace RaltaNo {

	public class ctrlUserGroupManagement : System.Windows.Forms.UserControl {
		#region members
		/// <summary>
		/// Null until setDAL runs; every query and statement in this control uses it.
		/// </summary>
		private ZenraVo.DAL.DataAccessSQLClient oHuDDAL;

		private System.Windows.Forms.Panel pnlMitglieder;
		private System.Windows.Forms.ListView lvMitgliedVon;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label lblMitgliedVon;

		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Panel pnlNonMitglieder;
		private System.Windows.Forms.ListView lvNonMitgliedVon;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label lblNonMitgliedVon;
		/// <summary>
		/// User whose membership is shown. Both fill methods set it even when it is not numeric,
		/// and setUserToActGroup and deleteUserFromActGroup read it, so moves always apply to the
		/// user loaded last.
		/// </summary>
		public string strUserID="";
		private System.Windows.Forms.Splitter splitter1;

		//Imagelist
		private System.Windows.Forms.ImageList imglstSmall = new ImageList();
		#endregion

		#region constructor/destructor

		/// <summary>
		/// The shared image list gives index 0 to the active-group icon and index 1 to the inactive
		/// one. The fill methods rely on these indices through ImageIndex.
		/// </summary>
		public ctrlUserGroupManagement() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//Imagelist
			imglstSmall.ImageSize = new System.Drawing.Size(24,24);
			imglstSmall.ColorDepth = ColorDepth.Depth32Bit;

			// The order of these two Adds fixes the indices: active first, inactive second.
			imglstSmall.Images.Add(RaltaNo.Properties.Resources.GlobalGroupICO);
			imglstSmall.Images.Add(RaltaNo.Properties.Resources.GlobalGroup_inaktiv);
			lvMitgliedVon.SmallImageList = imglstSmall;
			lvNonMitgliedVon.SmallImageList = imglstSmall;
		}
		#endregion

		#region methods
		public void setDAL(ZenraVo.DAL.DataAccessSQLClient oHuDDAL) {
			this.oHuDDAL = oHuDDAL;
		}

		// Returns the ID as a plain integer literal, or null if it is not an integer.
		private static string toSqlID(string strID) {
			long lngID;
			// NumberStyles.Integer allows a leading sign and surrounding spaces, so " 042 " yields
			// "42" and "-7" yields "-7". "abc", "" and values outside the long range yield null.
			if (strID != null && long.TryParse(strID.Trim(), System.Globalization.NumberStyles.Integer,
					System.Globalization.CultureInfo.InvariantCulture, out lngID)) {
				return lngID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			return null;
		}


		/// <summary>
		/// The list is cleared before validation, so an ID that is not an integer leaves it empty.
		/// The query joins groups, memberships and users for this one user. Each row becomes an
		/// item with Name as its text and ID in its Tag.
		/// </summary>
		public void getUserGroupsAndFillListView(string strUserID) {
			ZenraVo.DAL.DataAccessParameterCollection oColl = new ZenraVo.DAL.DataAccessParameterCollection();
			this.strUserID=strUserID;
			
			lvMitgliedVon.Items.Clear(); 

			string strSqlUserID = toSqlID(strUserID);
			if (strSqlUserID == null) {
				return;
			}

			string strSQL="SELECT * " +
				"FROM TBL_GRUPPEN INNER JOIN TBL_BENUTZER_GRUPPEN ON TBL_GRUPPEN.ID = TBL_BENUTZER_GRUPPEN.GruppenID INNER JOIN " +
				"TBL_BENUTZER ON TBL_BENUTZER_GRUPPEN.BenutzerID = TBL_BENUTZER.ID " +
				"WHERE TBL_BENUTZER.ID = "+strSqlUserID;

			System.Data.DataTable oDT = oHuDDAL.getDataTable(strSQL,oColl);

			// Create an item for each row in the DataTable.
			foreach (System.Data.DataRow oDataRow in oDT.Rows)	{
				System.Windows.Forms.ListViewItem oListViewItem = new System.Windows.Forms.ListViewItem(oDataRow["Name"].ToString()); 
				oListViewItem.Tag=oDataRow["ID"].ToString();
				// An active group gets icon 0 and an inactive one gets icon 1.
				if (System.Convert.ToBoolean(oDataRow["Aktiv"]))
				{
					oListViewItem.ImageIndex=0;
				}
				else
				{
					oListViewItem.ImageIndex=1;
				}
				
				lvMitgliedVon.Items.Add(oListViewItem);
			}
			// Sizes the single column to fill the list, less 22; for example, a list 287 wide gets
			// a column 265 wide.
			lvMitgliedVon.Columns[0].Width=lvMitgliedVon.Width-22;
		}
		

		/// <summary>
		/// Lists every group that has no membership row for this user. These items always get icon
		/// 0, whatever their Aktiv value.
		/// </summary>
		public void getNonUserGroupsAndFillListView(string strUserID) {
			ZenraVo.DAL.DataAccessParameterCollection oColl = new ZenraVo.DAL.DataAccessParameterCollection();
			this.strUserID=strUserID;
			
			lvNonMitgliedVon.Items.Clear(); 

			string strSqlUserID = toSqlID(strUserID);
			if (strSqlUserID == null) {
				return;
			}

			string strSQL="SELECT DISTINCT * " +
				"FROM TBL_GRUPPEN " +
				"WHERE (NOT EXISTS (SELECT * FROM TBL_BENUTZER_GRUPPEN WHERE TBL_GRUPPEN.ID = " +
				"TBL_BENUTZER_GRUPPEN.GruppenID AND TBL_BENUTZER_GRUPPEN.BenutzerID  = "+strSqlUserID+"))";
			
			System.Data.DataTable oDT = oHuDDAL.getDataTable(strSQL,oColl);

			// Create an item for each row in the DataTable.
			foreach (System.Data.DataRow oDataRow in oDT.Rows)	{
				System.Windows.Forms.ListViewItem oListViewItem = new System.Windows.Forms.ListViewItem(oDataRow["Name"].ToString()); 
				oListViewItem.Tag = oDataRow["ID"].ToString();
				oListViewItem.ImageIndex=0;
				lvNonMitgliedVon.Items.Add(oListViewItem);
			}
			lvNonMitgliedVon.Columns[0].Width=lvNonMitgliedVon.Width-22;
		}

        #region dragdrop

		/// <summary>
		/// Packs the selected items under the format name "ListViewItemData", which the DragEnter
		/// and DragDrop handlers check for.
		/// </summary>
		private void lvNonMitgliedVon_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {

			// Cast the sender object back to a ListView type.
			ListView lv = (ListView)sender;

			// Create a temporary array of ListViewItems.
			ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
			// Copy the SelectedItems collection to the array.
			for (int i=0;i < lv.SelectedItems.Count;i++) {	items[i] = lv.SelectedItems[i]; }

			// Do the drag-drop.
      lvNonMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",items), 
					DragDropEffects.Move);
		}

		private void lvMitgliedVon_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {

			// Cast the sender object back to a ListView type.
			ListView lv = (ListView)sender;

			// Create a temporary array of ListViewItems.
			ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
			// Copy the SelectedItems collection to the array.
			for (int i=0;i < lv.SelectedItems.Count;i++) {	items[i] = lv.SelectedItems[i]; }

			// Do the drag-drop.
			lvMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",items), 
					DragDropEffects.Move);
		}

		/// <summary>
		/// Handles a drop onto the non-member list. For each dragged item, a clone is added here,
		/// the original is removed from the member list, and the membership row is deleted. Items
		/// handled before an exception stay moved.
		/// </summary>
		private void lvNonMitgliedVon_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent("ListViewItemData")) {
				try {
					ListViewItem[] draggedItems = (ListViewItem[])
						e.Data.GetData("ListViewItemData");
					ListViewItem[] draggedItemsClone = (ListViewItem[])draggedItems.Clone();
					for (int i = 0;i < draggedItemsClone.Length;i++) {
						ListViewItem delItem = draggedItemsClone[i]; 
						ListViewItem addItem = (ListViewItem)delItem.Clone();
						lvNonMitgliedVon.Items.Add(addItem);
						lvMitgliedVon.Items.Remove(delItem);
						string strGroupID=delItem.Tag.ToString();
						deleteUserFromActGroup(strGroupID);
					}
				}
				catch (Exception ex) {
					// The error is wrapped at Exception level and passed to the handler. It is not
					// rethrown, so the drop ends quietly.
					GarbeRa.GarbeRa exOpen = new GarbeRa.GarbeRa(ex.Message,
							GarbeRa.GarbeRaLevel.Exception, ex);
					new GarbeRa.GarbeRaHandler().Handle(exOpen);
				}
			}
		}

		/// <summary>
		/// Mirror of the non-member drop. Each item moves into the member list, and a membership
		/// row is inserted for it.
		/// </summary>
		private void lvMitgliedVon_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
		
			if (e.Data.GetDataPresent("ListViewItemData")) {
        try {
					ListViewItem[] draggedItems = (ListViewItem[])
						e.Data.GetData("ListViewItemData");
					ListViewItem[] draggedItemsClone = (ListViewItem[])draggedItems.Clone();
					for (int i = 0;i < draggedItemsClone.Length;i++) {
						ListViewItem delItem = draggedItemsClone[i]; 
						ListViewItem addItem = (ListViewItem)delItem.Clone();
						lvMitgliedVon.Items.Add(addItem);
						lvNonMitgliedVon.Items.Remove(delItem);
						string strGroupID=delItem.Tag.ToString();
						setUserToActGroup(strGroupID);
					}
				}
				catch (Exception ex) {
					GarbeRa.GarbeRa exOpen = new GarbeRa.GarbeRa(ex.Message,
							GarbeRa.GarbeRaLevel.Exception, ex);
					new GarbeRa.GarbeRaHandler().Handle(exOpen);
				}

			}
		}


		// The DragEnter event handler for the source ListView.
		private void lvNonMitgliedVon_DragEnter(object sender, 
				System.Windows.Forms.DragEventArgs e) {
			// Allows Move only when the first dragged item belongs to the other list. A drag from
			// this same list gets None, so no DragDrop fires. An empty array leaves the effect
			// unchanged.
			if (e.Data.GetDataPresent("ListViewItemData")) {
				ListViewItem[] draggedItems = (ListViewItem[])
					e.Data.GetData("ListViewItemData");
				if (draggedItems.Length != 0) {
					ListViewItem lvi = draggedItems[0];
					ListView lv = lvi.ListView;
					if (lv != lvNonMitgliedVon) {
						e.Effect = DragDropEffects.Move;
					} else {
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}

		// The DragEnter event handler for the target ListView.
		private void lvMitgliedVon_DragEnter(object sender, 
				System.Windows.Forms.DragEventArgs e) {
			// Same check as the non-member DragEnter, made against the member list.
			if (e.Data.GetDataPresent("ListViewItemData")) {
				ListViewItem[] draggedItems = (ListViewItem[])
					e.Data.GetData("ListViewItemData");
				if (draggedItems.Length != 0) {
					ListViewItem lvi = draggedItems[0];
					ListView lv = lvi.ListView;
					if (lv != lvMitgliedVon) {
						e.Effect = DragDropEffects.Move;
					} else {
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Inserts one membership row for the current user and this group. If either ID is not an
		/// integer, it returns without writing, even though the caller has already moved the item.
		/// </summary>
		private void setUserToActGroup(string strGroupID) {
			ZenraVo.DAL.DataAccessParameterCollection oColl = new ZenraVo.DAL.DataAccessParameterCollection();
			string strSqlUserID = toSqlID(strUserID);
			string strSqlGroupID = toSqlID(strGroupID);
			if (strSqlUserID == null || strSqlGroupID == null) {
				return;
			}
			string strSQL="INSERT INTO TBL_BENUTZER_GRUPPEN " + "(BenutzerID, GruppenID) " + "VALUES ("+strSqlUserID+","+strSqlGroupID+")";
			oHuDDAL.sendStatement(strSQL,oColl);
		}

		/// <summary>
		/// Deletes the membership row for the current user and this group. It skips the write
		/// silently when either ID is not an integer.
		/// </summary>
		private void deleteUserFromActGroup(string strGroupID) {
			ZenraVo.DAL.DataAccessParameterCollection oColl = new ZenraVo.DAL.DataAccessParameterCollection();
			string strSqlUserID = toSqlID(strUserID);
			string strSqlGroupID = toSqlID(strGroupID);
			if (strSqlUserID == null || strSqlGroupID == null) {
				return;
			}
			string strSQL="DELETE " + "FROM TBL_BENUTZER_GRUPPEN WHERE BenutzerID = "+strSqlUserID+" AND GruppenID = "+strSqlGroupID;
			oHuDDAL.sendStatement(strSQL,oColl);
		}

		#region click

		/// <summary>
		/// Moves only the first selected item, even when several are selected.
		/// </summary>
		private void lvMitgliedVon_DoubleClick(object sender, System.EventArgs e) {
			if(lvMitgliedVon.SelectedItems.Count>0) {
				ListViewItem delItem = lvMitgliedVon.SelectedItems[0];
				ListViewItem addItem = (ListViewItem)delItem.Clone();
				lvNonMitgliedVon.Items.Add(addItem);
				lvMitgliedVon.Items.Remove(delItem);
				string strGroupID=delItem.Tag.ToString();
				deleteUserFromActGroup(strGroupID);
			}
		}

		/// <summary>
		/// The reverse of the member double click: the first selected group is moved in and a
		/// membership row is inserted.
		/// </summary>
		private void lvNonMitgliedVon_DoubleClick(object sender, System.EventArgs e) {
			if(lvNonMitgliedVon.SelectedItems.Count>0) {
				ListViewItem delItem = lvNonMitgliedVon.SelectedItems[0];
				ListViewItem addItem = (ListViewItem)delItem.Clone();
				lvMitgliedVon.Items.Add(addItem);
				lvNonMitgliedVon.Items.Remove(delItem);
				string strGroupID=delItem.Tag.ToString();
				setUserToActGroup(strGroupID);
			}
		}

		/// <summary>
		/// Both lists resize when the splitter moves, so both columns are recomputed with the same
		/// minus-22 rule.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e) {
			lvMitgliedVon.Columns[0].Width=lvMitgliedVon.Width-22;
			lvNonMitgliedVon.Columns[0].Width=lvNonMitgliedVon.Width-22;
		}

		#endregion

		/// <summary>
		/// Empties both lists only. strUserID and the database are left unchanged.
		/// </summary>
		public void ClearAllGroupsFromListViews() {
			lvMitgliedVon.Items.Clear();
			lvNonMitgliedVon.Items.Clear();
		}

		#endregion
  
    #region components

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components are disposed only when disposing is true; base.Dispose always runs.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
    #endregion

		#region Windows Form Designer generated code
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
			this.lvMitgliedVon.DoubleClick += new System.EventHandler(this.lvMitgliedVon_DoubleClick);
			this.lvMitgliedVon.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMitgliedVon_DragDrop);
			this.lvMitgliedVon.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMitgliedVon_DragEnter);
			this.lvMitgliedVon.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMitgliedVon_ItemDrag);
			// 
			// lblMitgliedVon
			// 
			this.lblMitgliedVon.AutoSize = true;
			this.lblMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblMitgliedVon.Name = "lblMitgliedVon";
			this.lblMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblMitgliedVon.Size = new System.Drawing.Size(266, 18);
			this.lblMitgliedVon.TabIndex = 15;
			this.lblMitgliedVon.Text = "Ausgewählter Benutzer ist Mitglied in folgenden Gruppen";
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
			this.lvNonMitgliedVon.DoubleClick += new System.EventHandler(this.lvNonMitgliedVon_DoubleClick);
			this.lvNonMitgliedVon.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvNonMitgliedVon_DragDrop);
			this.lvNonMitgliedVon.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvNonMitgliedVon_DragEnter);
			this.lvNonMitgliedVon.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvNonMitgliedVon_ItemDrag);
			// 
			// lblNonMitgliedVon
			// 
			this.lblNonMitgliedVon.AutoSize = true;
			this.lblNonMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNonMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblNonMitgliedVon.Name = "lblNonMitgliedVon";
			this.lblNonMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblNonMitgliedVon.Size = new System.Drawing.Size(289, 18);
			this.lblNonMitgliedVon.TabIndex = 15;
			this.lblNonMitgliedVon.Text = "Ausgewählter Benutzer ist kein Mitglied in folgenden Gruppen";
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
