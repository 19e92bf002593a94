/*
 * A WinForms user control that shows the users of one group in a left list and all other users in
 * a right list, and edits membership in TBL_BENUTZER_GRUPPEN when users are moved between the
 * lists. setDAL must run before anything else, because every query and statement goes through the
 * data access object it stores. Each fill method stores the group ID that later INSERT and DELETE
 * statements target. A move works the same way for drag-and-drop and double-click: a clone goes
 * into the target list, the original leaves the source list, and one row is inserted or deleted
 * per user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarbeRa;
using System.Data;
using System.Drawing;
using ZenraVo.DAL;
using System.Globalization;
using RaltaNo.Properties;

namespace RaltaNo
{
    public partial class ctrlGroupUserManagement : UserControl
    {
        #region Variablen

        /// <summary>
        /// Null until setDAL is called, and every fill, insert and delete dereferences it.
        /// </summary>
        private DataAccessSQLClient oHuDDAL;
        /// <summary>
        /// Shared between the fill methods, which set it, and the insert and delete helpers, which
        /// read it, so moves always apply to the group loaded last. While it is still empty,
        /// toSqlNumber turns it into NULL.
        /// </summary>
        private string strGroupID = "";
        /// <summary>
        /// Image 0 marks active users and image 1 inactive ones, following the order of the two Add
        /// calls below.
        /// </summary>
        private ImageList imglstSmall = new ImageList();

        #endregion 

        #region Konstruktor

        public ctrlGroupUserManagement()
        {
            InitializeComponent();

            // erstelle die Imageliste und lade alle Bilder
            imglstSmall.ImageSize = new Size(24, 24);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.Images.Add(Resources.GlobalUserICO);
            imglstSmall.Images.Add(Resources.MannDeaktiviert);
            
            // Zuordnung der Imageliste zur ListView
            lvMitglieder.SmallImageList = imglstSmall;
            lvNonMitglieder.SmallImageList = imglstSmall;
        }

        #endregion

        #region Interne Prozeduren

        /// <summary>
        /// Must be called before getGroupUsersAndFillListView, getGroupNonUsersAndFillListView or
        /// any move.
        /// </summary>
        public void setDAL(DataAccessSQLClient oHuDDAL)
        {
            this.oHuDDAL = oHuDDAL;
        }

        /// <summary>
        /// Liefert eine ID als numerisches SQL-Literal, sonst NULL
        /// </summary>
        private static string toSqlNumber(string strValue)
        {
            long lngValue;
            // NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " 42 "
            // becomes "42" and "-5" stays "-5". Text, an empty string and values beyond the long
            // range all fail the parse.
            if (long.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lngValue))
            {
                return lngValue.ToString(CultureInfo.InvariantCulture);
            }
            // Because this is the bare keyword, "GruppenID = NULL" in the queries below never
            // matches a row.
            return "NULL";
        }

        /// <summary>
        /// Abfrage der Benutzer die zur ausgewählten Gruppe gehören
        /// </summary>
        public void getGroupUsersAndFillListView(string strGroupID)
        {
            // Stays empty because all values are put into the SQL text through toSqlNumber.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();

            this.strGroupID = strGroupID;
            
            lvMitglieder.Items.Clear();
            // Rows come back only if the membership's group also exists in TBL_GRUPPEN, due to the
            // second inner join. A group ID that does not parse yields an empty member list.
            string strSQL = "SELECT TBL_BENUTZER.* FROM TBL_BENUTZER INNER JOIN TBL_BENUTZER_GRUPPEN ON " +
                            "TBL_BENUTZER.ID = TBL_BENUTZER_GRUPPEN.BenutzerID INNER JOIN TBL_GRUPPEN " +
                            "ON TBL_BENUTZER_GRUPPEN.GruppenID = TBL_GRUPPEN.ID " +
                            "WHERE TBL_BENUTZER_GRUPPEN.GruppenID = " + toSqlNumber(strGroupID);
            
            DataTable dt = oHuDDAL.getDataTable(strSQL, Params);
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(dr["Nachname"].ToString() + ", " + dr["Vorname"].ToString());
                
                // The user ID is kept as a string in Tag. Tag is the only link from an item back
                // to the database row when it is moved.
                item.Tag = dr["ID"].ToString();
                
                // The Aktiv column has to convert to a boolean. This picks the icon index loaded
                // in the constructor.
                if (Convert.ToBoolean(dr["Aktiv"]))
                {
                    item.ImageIndex = 0;
                }
                else
                {
                    item.ImageIndex = 1;
                }

                lvMitglieder.Items.Add(item);
            }

            // Stretches the single, headerless column to the list width minus 22 pixels, for
            // example 287 - 22 = 265 at the designer size.
            lvMitglieder.Columns[0].Width = lvMitglieder.Width - 22;
            this.Refresh();
        }

        /// <summary>
        /// Abfrage der Benutzer die nicht zur ausgewählten Gruppe gehören
        /// </summary>
        public void getGroupNonUsersAndFillListView(string strGroupID)
        {
            DataAccessParameterCollection Params = new DataAccessParameterCollection();

            this.strGroupID = strGroupID;
            
            lvNonMitglieder.Items.Clear();
            // Also lists users who have no membership rows at all. If the group ID does not parse,
            // the inner condition is never true, so every user is listed here.
            string strSQL = "SELECT DISTINCT * FROM TBL_BENUTZER " +
                            "WHERE (NOT EXISTS (SELECT * FROM TBL_BENUTZER_GRUPPEN " +
                            "WHERE TBL_BENUTZER.ID = TBL_BENUTZER_GRUPPEN.BenutzerID " +
                            "AND TBL_BENUTZER_GRUPPEN.GruppenID = " + toSqlNumber(strGroupID) + "))";
            
            DataTable dt = oHuDDAL.getDataTable(strSQL, Params);
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(dr["Nachname"].ToString() + ", " + dr["Vorname"].ToString());

                item.Tag = dr["ID"].ToString();

                if (Convert.ToBoolean(dr["Aktiv"]))
                {
                    item.ImageIndex = 0;
                }
                else
                {
                    item.ImageIndex = 1;
                }

                lvNonMitglieder.Items.Add(item);
            }

            lvNonMitglieder.Columns[0].Width = lvNonMitglieder.Width - 22;
            this.Refresh();
        }

        /// <summary>
        /// Starten des Drag-Vorganges, siehe auch Drag by
        /// http://support.microsoft.com/kb/308063/de
        /// </summary>
        private void lvNonMitglieder_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Besorge eine Liste der ausgewählten Items
            ListView lvSource = (ListView)sender;
            // The selected items are copied into a plain array because the drop handlers read the
            // payload back as ListViewItem[] under the same "ListViewItemData" format name.
            ListViewItem[] items = new ListViewItem[lvSource.SelectedItems.Count];
            for (int i = 0; i < lvSource.SelectedItems.Count; i++)
            {
                items[i] = lvSource.SelectedItems[i];
            }
            
            // Starte den Drag by Move
            lvNonMitglieder.DoDragDrop(new DataObject("ListViewItemData", items), DragDropEffects.Move);
        }

        /// <summary>
        /// Starten des Drag-Vorganges, siehe auch Drag by
        /// http://support.microsoft.com/kb/308063/de
        /// </summary>
        private void lvMitglieder_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Besorge eine Liste der ausgewählten Items
            ListView lvSource = (ListView)sender;
            ListViewItem[] items = new ListViewItem[lvSource.SelectedItems.Count];
            for (int i = 0; i < lvSource.SelectedItems.Count; i++)
            {
                items[i] = lvSource.SelectedItems[i];
            }
            
            // Starte den Drag by Move
            lvMitglieder.DoDragDrop(new DataObject("ListViewItemData", items), DragDropEffects.Move);
        }

        /// <summary>
        /// Benutzer von Gruppe entfernen, siehe auch Drag by
        /// http://support.microsoft.com/kb/308063/de
        /// </summary>
        private void lvNonMitglieder_DragDrop(object sender, DragEventArgs e)
        {
            // The drop only fires after lvNonMitglieder_DragEnter set Move, which it does only
            // when the items come from the other list, so the source is always lvMitglieder.
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                try
                {
                    ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");

                    // Loops over a copy of the array while the originals are removed from
                    // lvMitglieder.
                    ListViewItem[] dragItems = (ListViewItem[])items.Clone();

                    // Gehe alle übertragenen Items durch und füge Sie wieder der ListView hinzu
                    foreach (ListViewItem dragItem in dragItems)
                    {
                        // A clone is added because a ListViewItem can belong to only one ListView
                        // at a time. The clone keeps the Tag with the user ID.
                        ListViewItem kopie = (ListViewItem)dragItem.Clone();
                        lvNonMitglieder.Items.Add(kopie);                        

                        lvMitglieder.Items.Remove(dragItem);

                        string strUserID = dragItem.Tag.ToString();
                        // Each user is written separately. If an exception stops the loop, the
                        // items already moved stay moved and written, and the rest stay in place.
                        deleteUserFromActGroup(strUserID);
                        
                    }
                }
                catch (Exception ex)
                {
                    // Errors are passed to the GarbeRaHandler instead of leaving the drag-and-drop
                    // handler.
                    GarbeRa.GarbeRa oElnoNoException = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler oElnoNoExceptionHandler = new GarbeRa.GarbeRaHandler();
                    oElnoNoExceptionHandler.Handle(oElnoNoException);
                }
            }
        }

        /// <summary>
        /// Benutzer zu Gruppe hinzufügen, siehe auch Drag by
        /// http://support.microsoft.com/kb/308063/de
        /// </summary>
        private void lvMitglieder_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                try
                {
                    // This mirrors lvNonMitglieder_DragDrop, but adds clones to the member list
                    // and inserts membership rows.
                    ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
                    
                    ListViewItem[] dragItems = (ListViewItem[])items.Clone();
                    
                    // Gehe alle übertragenen Items durch und füge Sie wieder der ListView hinzu
                    foreach (ListViewItem dragItem in dragItems)
                    {
                        ListViewItem kopie = (ListViewItem)dragItem.Clone();
                        lvMitglieder.Items.Add(kopie);
                        
                        lvNonMitglieder.Items.Remove(dragItem);

                        string strUserID = dragItem.Tag.ToString();
                        setUserToActGroup(strUserID);
                        
                    }
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa oElnoNoException = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    GarbeRa.GarbeRaHandler oElnoNoExceptionHandler = new GarbeRa.GarbeRaHandler();
                    oElnoNoExceptionHandler.Handle(oElnoNoException);
                }
            }
        }

        private void lvNonMitglieder_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                // Das via Drag transportierte Object wird entpackt
                ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
                
                // Wenn etwas übertragen wurde wird dessen ListView bestimmt 
                // und je nachdem wie der Effekt des Drags aussieht wird 
                // der Effekt zugewiesen
                if (items.Length > 0)
                {
                    // Only the first item is checked, because all dragged items come from one
                    // list's selection. Same-list drops get None, so no DragDrop event follows for
                    // them.
                    ListViewItem item = items[0];
                    ListView lvDragFrom = item.ListView;
                    if (lvDragFrom != lvNonMitglieder)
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

        private void lvMitglieder_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                // If the payload is empty, Effect is left as it is and the drop is not offered as
                // a move.
                ListViewItem[] items = (ListViewItem[])e.Data.GetData("ListViewItemData");
                
                if (items.Length > 0)
                {
                    ListViewItem item = items[0];
                    ListView lvDragFrom = item.ListView;
                    if (lvDragFrom != lvMitglieder)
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

        private void setUserToActGroup(string strUserID)
        { 
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            
            // Uses the group ID stored by the last fill call. If that ID or the user ID does not
            // parse, NULL is inserted in its place.
            string strSQL = "INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) " +
                            "VALUES (" + toSqlNumber(strUserID) + "," + toSqlNumber(strGroupID) + ")";
            
            oHuDDAL.sendStatement(strSQL, Params);
        }

        private void deleteUserFromActGroup(string strUserID)
        { 
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            
            // Removes the membership only for the group loaded last. A user ID that does not parse
            // becomes NULL and matches no row.
            string strSQL = "DELETE FROM TBL_BENUTZER_GRUPPEN WHERE BenutzerID = " + toSqlNumber(strUserID) + " AND GruppenID = " + toSqlNumber(strGroupID);
            oHuDDAL.sendStatement(strSQL, Params);
        }

        private void lvMitglieder_DoubleClick(object sender, EventArgs e)
        {
            if (lvMitglieder.SelectedItems.Count > 0)
            {
                // Only the first selected item is moved. This is unlike drag-and-drop, which moves
                // the whole selection.
                ListViewItem dragItem = lvMitglieder.SelectedItems[0];
                ListViewItem kopie = (ListViewItem)dragItem.Clone();
                lvNonMitglieder.Items.Add(kopie);

                // The clone must be added before the original is removed, as in the drop handlers.
                lvMitglieder.Items.Remove(dragItem);

                string strUserID = dragItem.Tag.ToString();
                deleteUserFromActGroup(strUserID);
            }
        }

        private void lvNonMitglieder_DoubleClick(object sender, EventArgs e)
        {
            if (lvNonMitglieder.SelectedItems.Count > 0)
            {
                // The reverse of lvMitglieder_DoubleClick: this adds the user to the group instead
                // of removing them.
                ListViewItem dragItem = lvNonMitglieder.SelectedItems[0];
                ListViewItem kopie = (ListViewItem)dragItem.Clone();
                lvMitglieder.Items.Add(kopie);

                lvNonMitglieder.Items.Remove(dragItem);

                string strUserID = dragItem.Tag.ToString();
                setUserToActGroup(strUserID);
            }
        }

        #endregion

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter resizes both panels, so each column is refitted with the same
            // width-minus-22 rule used after filling.
            lvMitglieder.Columns[0].Width = lvMitglieder.Width - 22;
            lvNonMitglieder.Columns[0].Width = lvNonMitglieder.Width - 22;
        }
        public void clearListViews()
        {
            // Only the lists are emptied. strGroupID keeps the last group, so later moves would
            // still target it.
            lvMitglieder.Items.Clear();
            lvNonMitglieder.Items.Clear();
        }
    }
}
