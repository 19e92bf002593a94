namespace DalveDor.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows.Forms;
	using System.Data;
	using ZenraVo.DAL;
	using GarbeRa;

	/// <summary>
	/// ctrlEinkaufsGruppenManagement -> management of group with users which should get
	/// into this group or not
	/// </summary>
	public class ctrlEinkaufsGruppenManagement : System.Windows.Forms.UserControl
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
		// member variables
		public string strGruppenID = ""; //actual group which should be managed
		/// <summary>
		/// Shared by both lists. Index 0 is the active-user icon and index 1 the inactive one, as
		/// the fill methods expect.
		/// </summary>
		private System.Windows.Forms.ImageList imglstSmall = new ImageList();
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		/// <summary>
		/// constructur
		/// </summary>
		public ctrlEinkaufsGruppenManagement()
		{
			InitializeComponent();

			// imageList for listView groups
			this.imglstSmall.ImageSize  = new Size(24, 24);
			this.imglstSmall.ColorDepth = ColorDepth.Depth32Bit;			
			// The order of Add fixes the indices: Mann becomes 0 and MannDeaktiviert becomes 1.
			this.imglstSmall.Images.Add(Properties.Resources.Mann);
			this.imglstSmall.Images.Add(Properties.Resources.MannDeaktiviert);

			// Both lists use the same image list, so a moved item keeps a valid ImageIndex.
			this.lvMitgliedVon.SmallImageList = this.imglstSmall;
			this.lvNonMitgliedVon.SmallImageList = this.imglstSmall;
		}

		#endregion

		#region Business-Logic

		/// <summary>
		/// get all users from database which are in this group and fill the listview
		/// </summary>
		/// <param name="strGruppenID">ID of the group which members should be returned</param>
		public void getUserGroupsAndFillListView(string strGruppenID)
		{			
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			
			// The insert and delete helpers read this field, so a fill must run before any item is
			// moved. Both fill methods overwrite it.
			this.strGruppenID = strGruppenID;

			// clear listview
			this.lvMitgliedVon.Items.Clear();
			
			// sqlID turns the ID into a plain Int64 literal before it goes into the SQL text. A
			// non-numeric or out-of-range ID throws before the query runs.
			string strSQL = "SELECT TBL_BENUTZER.ID, Nachname + ', ' + Vorname AS Name, Aktiv " +
				"FROM TBL_BENUTZER INNER JOIN MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER " +
				"ON TBL_BENUTZER.ID = MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.BenutzerID " +
				"WHERE MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.EKGruppenID = " + sqlID(strGruppenID);

			// The parameter collection stays empty because every value is already in the SQL text.
			DataTable dtBenutzer = Global.DAL.getDataTable(strSQL, parameters);
			
			// create records
			foreach (DataRow objRow in dtBenutzer.Rows)
			{
				// The Tag keeps the user ID as text. Moves read it back to write the membership
				// row.
				ListViewItem lvItem = new ListViewItem(objRow["Name"].ToString());
				lvItem.Tag = objRow["ID"].ToString();

				// Convert.ToBoolean throws on a NULL Aktiv value.
				if (Convert.ToBoolean(objRow["Aktiv"]))
				{
					//active users
					lvItem.ImageIndex = 0;
				}
				else
				{
					lvItem.ImageIndex = 1;
				}

				this.lvMitgliedVon.Items.Add(lvItem);
			}
			// The single column spans the list width less 22 pixels, so a width of 287 gives 265.
			// splitter1_SplitterMoved repeats this.
			this.lvMitgliedVon.Columns[0].Width = this.lvMitgliedVon.Width - 22;			
		}

		/// <summary>
		/// get all non users from database which are in this group and fill the listview
		/// </summary>
		/// <param name="strGruppenID">ID of the group which members should be returned</param>
		public void getNonUserGroupsAndFillListView(string strGruppenID)
		{			
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			
			this.strGruppenID = strGruppenID;
			
			// clear listview
			this.lvNonMitgliedVon.Items.Clear();
			
			// NOT EXISTS returns every user without a row for this group. Together with the member
			// query, each user lands in exactly one list.
			string strSQL = "SELECT TBL_BENUTZER.ID, Nachname + ', ' + Vorname AS Name, Aktiv " +
				"FROM TBL_BENUTZER WHERE (NOT EXISTS (" +
				"SELECT * FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER " +
				"WHERE TBL_BENUTZER.ID = MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.BenutzerID " +
				"AND MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.EKGruppenID = " + sqlID(strGruppenID) + "))";

			DataTable dtBenutzer = Global.DAL.getDataTable(strSQL, parameters);
			
			// create records
			foreach (DataRow objRow in dtBenutzer.Rows)
			{
				ListViewItem lvItem = new ListViewItem(objRow["Name"].ToString());
				lvItem.Tag = objRow["ID"].ToString();
				if (Convert.ToBoolean(objRow["Aktiv"]))
				{
					//active users
					lvItem.ImageIndex = 0;
				}
				else
				{
					lvItem.ImageIndex = 1;
				}

				this.lvNonMitgliedVon.Items.Add(lvItem);
			}
			this.lvNonMitgliedVon.Columns[0].Width = this.lvNonMitgliedVon.Width - 22;
		}
		
		#endregion

		#region Events
		
		/// <summary>
		/// The selection is copied into an array because SelectedItems is live and changes as the
		/// drop removes items. The "ListViewItemData" format must match the checks in DragEnter and
		/// DragDrop.
		/// </summary>
		private void lvNonMitgliedVon_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// get clicked listview
			ListView lvMulti = ((ListView)sender);
			
			// build item array from selected groups 

			// create array from selected items (new instance of class necessary)
			ListViewItem[] selectedItems = new ListViewItem[lvMulti.SelectedItems.Count];

			// copy items
			for(int i = 0; i < lvMulti.SelectedItems.Count; i++)
			{
				selectedItems[i] = lvMulti.SelectedItems[i];
			}
			// start drag and drop
			this.lvNonMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",
				selectedItems), DragDropEffects.Move);
		}

		private void lvMitgliedVon_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// get clicked listview
			ListView lvMulti = ((ListView)sender);
			
			// build item array from selected groups 

			// create array from selected items (new instance of class necessary)
			ListViewItem[] selectedItems = new ListViewItem[lvMulti.SelectedItems.Count];

			// copy items
			for(int i = 0; i < lvMulti.SelectedItems.Count; i++)
			{
				selectedItems[i] = lvMulti.SelectedItems[i];
			}
			// start drag and drop
			this.lvMitgliedVon.DoDragDrop(new DataObject("ListViewItemData",
				selectedItems), DragDropEffects.Move);			
		}

		/// <summary>
		/// This handles a drop onto the non-member list. Each item moves in the list before its row
		/// is deleted. An exception ends the loop and goes to GarbeRaHandler. Earlier
		/// items stay moved and saved, and the current item is already moved in the list.
		/// </summary>
		private void lvNonMitgliedVon_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{			
			// check dragging objects
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				try
				{
					ListViewItem[] lvItems = (ListViewItem[])e.Data.GetData("ListViewItemData");

					// create copy
					ListViewItem[] items = (ListViewItem[])lvItems.Clone();

					// go through array
					for(int i = 0; i < items.Length; i++)
					{
						// add item to listview
						ListViewItem lvMoveItem = items[i];

						// A ListViewItem belongs to one ListView at a time. So the clone goes into
						// this list and the original is removed from the other.
						ListViewItem lvItem = (ListViewItem)lvMoveItem.Clone();
						this.lvNonMitgliedVon.Items.Add(lvItem);

						
						// delete item from listview
						this.lvMitgliedVon.Items.Remove(lvMoveItem);

						// delete user from actual group in database
						string strBenutzerID = lvMoveItem.Tag.ToString();
						// The Tag is read from the removed original, and removal does not clear
						// it.
						this.deleteUserFromActGroup(strBenutzerID);
					}
				}
				// error handling
				catch(Exception eX)
				{
					global::GarbeRa.GarbeRa exception = new global::GarbeRa.GarbeRa(eX.Message
						, global::GarbeRa.GarbeRaLevel.ERROR, eX);

					global::GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
					handler.Handle(exception);
				}
			}
		}

		/// <summary>
		/// This mirrors the drop above: items join the member list and a membership row is inserted
		/// for each.
		/// </summary>
		private void lvMitgliedVon_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{			
			// check dragging objects
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				try
				{
					ListViewItem[] lvItems = (ListViewItem[])e.Data.GetData("ListViewItemData");

					// create copy
					ListViewItem[] items = (ListViewItem[])lvItems.Clone();

					// go through array
					for(int i = 0; i < items.Length; i++)
					{
						// add item to listview
						ListViewItem lvMoveItem = items[i];

						ListViewItem lvItem = (ListViewItem)lvMoveItem.Clone();
						this.lvMitgliedVon.Items.Add(lvItem);
						
						// delete item from listview
						this.lvNonMitgliedVon.Items.Remove(lvMoveItem);

						// add user to actual group in database
						string strBenutzerID = lvMoveItem.Tag.ToString();
						this.setUserToActGroup(strBenutzerID);
					}
				}
				// error handling
				catch(Exception eX)
				{
					global::GarbeRa.GarbeRa exception = new global::GarbeRa.GarbeRa(eX.Message
						, global::GarbeRa.GarbeRaLevel.ERROR, eX);

					global::GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
					handler.Handle(exception);
				}
			}
		}

		/// <summary>
		/// The effect is judged by the list that owns the first dragged item, and a drop back onto
		/// that source list is refused. Without "ListViewItemData", or with an empty array, Effect
		/// is left unset.
		/// </summary>
		private void lvNonMitgliedVon_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// check dragging item ListViewItemData
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				ListViewItem[] lvItems = (ListViewItem[])e.Data.GetData("ListViewItemData");
				if (lvItems.Length > 0)
				{
					// get first item dragged item
					ListViewItem lvItem = lvItems[0];
					
					// get listview parent
					ListView actParent = lvItem.ListView;

					// be aware of draggin own items
					if (actParent != this.lvNonMitgliedVon)
					{
						e.Effect = DragDropEffects.Move;					
					}
					// cancel dragging (items of own listview)
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}

		/// <summary>
		/// This runs the same check as for the non-member list, with lvMitgliedVon as the refused
		/// source.
		/// </summary>
		private void lvMitgliedVon_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// check dragging item ListViewItemData
			if (e.Data.GetDataPresent("ListViewItemData"))
			{
				ListViewItem[] lvItems = (ListViewItem[])e.Data.GetData("ListViewItemData");
				if (lvItems.Length > 0)
				{
					// get first item dragged item
					ListViewItem lvItem = lvItems[0];
					
					// get listview parent
					ListView actParent = lvItem.ListView;

					// be aware of draggin own items
					if (actParent != this.lvMitgliedVon)
					{
						e.Effect = DragDropEffects.Move;					
					}
					// cancel dragging (items of own listview)
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// set a user to an active group in the database
		/// </summary>
		/// <param name="strBenutzerID">ID fo user which should be moved</param>
		private void setUserToActGroup(string strBenutzerID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();

			// Adds the membership row for the group stored by the last fill call.
			string strSQL = "INSERT INTO MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER " +
				"(BenutzerID, EKGruppenID) " +
				"VALUES (" + sqlID(strBenutzerID) + "," + sqlID(this.strGruppenID) + ")";
			
			Global.DAL.sendStatement(strSQL, parameters);
		}

		/// <summary>
		/// delete a user from an active group in the database
		/// </summary>
		/// <param name="strBenutzerID">ID fo user which should be moved</param>
		private void deleteUserFromActGroup(string strBenutzerID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();


			// Removes only the row for this user and the group stored by the last fill call.
			string strSQL = "DELETE FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER " +
				"WHERE BenutzerID = " + sqlID(strBenutzerID) + " " +
				"AND EKGruppenID = " + sqlID(this.strGruppenID);
			
			Global.DAL.sendStatement(strSQL, parameters);
		}

		/// <summary>
		/// converts an ID into a numeric literal for use in a SQL statement
		/// </summary>
		/// <param name="strID">numeric ID</param>
		private static string sqlID(string strID)
		{
			// Parses and reformats with InvariantCulture, so only an optional minus and digits
			// reach the SQL; for example, "0042" gives "42". Non-numeric text throws
			// FormatException, values beyond Int64 throw OverflowException, and null gives "0".
			return Convert.ToInt64(strID, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		/// <summary>
		/// Double-click moves only the first selected item. Unlike the drop handlers it has no
		/// try/catch, so a database error leaves this handler.
		/// </summary>
		private void lvMitgliedVon_DoubleClick(object sender, EventArgs e)
		{														
			// check if something is selected
			if (this.lvMitgliedVon.SelectedItems.Count > 0)
			{
				ListViewItem lvMoveItem = this.lvMitgliedVon.SelectedItems[0];

				// add item to new listview
				ListViewItem lvItem = (ListViewItem)lvMoveItem.Clone();
				this.lvNonMitgliedVon.Items.Add(lvItem);

				// delete item from listview
				this.lvMitgliedVon.Items.Remove(lvMoveItem);

				// delete user from actual group in database
				string strBenutzerID = lvMoveItem.Tag.ToString();
				this.deleteUserFromActGroup(strBenutzerID);						
			}
		}

		/// <summary>
		/// This mirrors the handler above, moving the item into the member list and inserting its
		/// row.
		/// </summary>
		private void lvNonMitgliedVon_DoubleClick(object sender, EventArgs e)
		{			
			// check if something is selected
			if (this.lvNonMitgliedVon.SelectedItems.Count > 0)
			{
				ListViewItem lvMoveItem = this.lvNonMitgliedVon.SelectedItems[0];

				// add item to new listview
				ListViewItem lvItem = (ListViewItem)lvMoveItem.Clone();
				this.lvMitgliedVon.Items.Add(lvItem);
					
				// delete item from listview
				this.lvNonMitgliedVon.Items.Remove(lvMoveItem);

				// add user to actual group in database
				string strBenutzerID = lvMoveItem.Tag.ToString();
				this.setUserToActGroup(strBenutzerID);
			}
		}

		/// <summary>
		/// Keeps each single column as wide as its list less 22 pixels after the splitter resizes
		/// the panels.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			this.lvMitgliedVon.Columns[0].Width = this.lvMitgliedVon.Width - 22;
			this.lvNonMitgliedVon.Columns[0].Width = this.lvNonMitgliedVon.Width - 22;
		}

		#region Methods

		/// <summary>
		/// clears all groups from all listos to free ressources
		/// </summary>
		public void ClearAllGroupsFromListViews()
		{
			// Clears only the lists; strGruppenID keeps the last group.
			this.lvMitgliedVon.Items.Clear();
			this.lvNonMitgliedVon.Items.Clear();
		}
		#endregion

		#region Auto generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			this.lvMitgliedVon.DoubleClick += new EventHandler(this.lvMitgliedVon_DoubleClick);
			// 
			// lblMitgliedVon
			// 
			this.lblMitgliedVon.AutoSize = true;
			this.lblMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblMitgliedVon.Name = "lblMitgliedVon";
			this.lblMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblMitgliedVon.Size = new System.Drawing.Size(222, 18);
			this.lblMitgliedVon.TabIndex = 15;
			this.lblMitgliedVon.Text = "Benutzer sind Mitglied dieser Einkäufergruppe";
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
			this.lvNonMitgliedVon.DoubleClick += new EventHandler(this.lvNonMitgliedVon_DoubleClick);
			// 
			// lblNonMitgliedVon
			// 
			this.lblNonMitgliedVon.AutoSize = true;
			this.lblNonMitgliedVon.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNonMitgliedVon.Location = new System.Drawing.Point(0, 0);
			this.lblNonMitgliedVon.Name = "lblNonMitgliedVon";
			this.lblNonMitgliedVon.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lblNonMitgliedVon.Size = new System.Drawing.Size(245, 18);
			this.lblNonMitgliedVon.TabIndex = 15;
			this.lblNonMitgliedVon.Text = "Benutzer sind kein Mitglied dieser Einkäufergruppe";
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
			// ctrlEinkaufsGruppenManagement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContent);
			this.Name = "ctrlEinkaufsGruppenManagement";
			this.Size = new System.Drawing.Size(727, 582);
			this.pnlMitglieder.ResumeLayout(false);
			this.pnlMitglieder.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlNonMitglieder.ResumeLayout(false);
			this.pnlNonMitglieder.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
