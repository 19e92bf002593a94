/*
 * Shows the masks assigned to one Personalgruppe as an icon list and, for the selected mask, its
 * fields in a detail list plus a rendered preview. placeMasken loads the assignments and tags each
 * item with its DataRow. Selecting an item calls placeDefinitions, which fills lvFelder and binds
 * the preview to the same field table. The fields pgID, personalgruppe and MaskenID carry state
 * between calls, so placeMasken must run before masks are added, deleted or reordered. Reordering
 * writes Reihenfolge values to the database and then rebuilds the list through placeMasken.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZenraVo.CTR;
using System.Data;
using EvriRo.Verwaltung.Personalgruppen.Masken;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace EvriRo.Verwaltung.Personalgruppen
{
  /// <summary>
  /// Zusammenfassung für ctrMasken.
  /// </summary>
  public class ctrMasken :
           System.Windows.Forms.UserControl
  {
    #region Member
    /// <summary>
    /// ID of the group whose masks are shown. It is 0 after ClearMasken and is set by placeMasken.
    /// </summary>
    private int pgID;
    /// <summary>
    /// ID of the mask whose fields are listed in lvFelder. The double-click handler uses it to
    /// store Pflichtfeld and to reload the fields.
    /// </summary>
    private int MaskenID;
    /// <summary>
    /// Backing field of MaskeSelected. ClearMasken writes it directly, so clearing raises no event.
    /// </summary>
    private bool maskeSelected = false;
    /// <summary>
    /// Held only for callers through SelectedPersonalgruppe. Nothing in this control reads it.
    /// </summary>
    private List<Personalgruppe> mSelectedPersonalgruppe = null;

    //--- referencen
    private PersonalDB db;
    /// <summary>
    /// Checkbox columns appended to lvFelder in the constructor. The double-click handler tells
    /// Editierbar (boolcol) and Pflichtfeld (boolcol4) apart from the others by their header text.
    /// </summary>
    private ElnoNoBoolColumnHeader boolcol;
    private ElnoNoBoolColumnHeader boolcol2;
    private ElnoNoBoolColumnHeader boolcol3;
    private ElnoNoBoolColumnHeader boolcol4;
    /// <summary>
    /// Group passed to placeMasken. MaskeHinzufuegen, drag and drop and the order buttons read its
    /// ID, so those need a prior placeMasken call.
    /// </summary>
    private Personalgruppe personalgruppe;
    /// <summary>
    /// Item highlighted as the current drop target during a drag, so its colour can be reset when
    /// the cursor moves on or leaves.
    /// </summary>
    private ListViewItem oldMaske;
    /// <summary>
    /// Item whose drag started in lvMasken_ItemDrag. lvMasken_DragDrop reads it from here rather
    /// than from the drag data.
    /// </summary>
    private ListViewItem draggedMaske;

    private ElnoNoListView lvFelder;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ToolStripButton tsBtnZurueck;
    private System.Windows.Forms.ListView lvMasken;
    public System.Windows.Forms.ToolStrip toolStripMasken;
    private System.Windows.Forms.ToolStripLabel tslblWarengruppenName;
    private ZenraVo.Forms.Details.Controls.InventarDetails ctrInventarDetails1;
    private System.Windows.Forms.ToolStripButton tsbtnVor;
    private System.Windows.Forms.ToolStripButton toolStripButton1;
    public System.Windows.Forms.ToolStrip tsp;
    private System.Windows.Forms.ToolStripButton tsbtnZck;
    private System.Windows.Forms.Splitter splitter2;
    private System.Windows.Forms.Splitter splitter1;

    #endregion
    #region Eigenschaften

    /// <summary>
    /// Gibt an, ob in diesem Control (Maskenbereich) irgendwelche maske selektiert ist.
    /// </summary>
    public bool MaskeSelected
    {
      // The flag may be stale, because it is only updated by the selection handler and by the
      // getters that find nothing selected.
      get { return maskeSelected; }
      set 
      {
        // The setter raises OnMaskeSelectedChanged_Event on every assignment, even when the value
        // does not change.
        maskeSelected = value;
        if (OnMaskeSelectedChanged_Event != null)
          OnMaskeSelectedChanged_Event(this, new EventArgs());

      }
    }

    public List<Personalgruppe> SelectedPersonalgruppe
    {
      get { return mSelectedPersonalgruppe; }
      set { mSelectedPersonalgruppe = value; }
    }
    #endregion
    #region Ereignisse
    #region Delegates

    /// <summary>
    /// Delegate für OnMaskeSelectedChanged_Event.
    /// </summary>    
    /// <param name="sender"></param>
    public delegate void OnMaskeSelectedChangedDelegate(object sender, System.EventArgs e);
    #endregion    
    #region Events

    /// <summary>
    /// Wird geworfen, wenn eine Maske im Control selektiert wurde.
    /// </summary>
    public event OnMaskeSelectedChangedDelegate OnMaskeSelectedChanged_Event;
    #endregion
    #endregion

    private System.ComponentModel.IContainer components = null;

    #region Konstruktor
    public ctrMasken()
    {      
      // Erforderlich f?r die Unterst?tzung des Windows Form-Designer
      InitializeComponent();
      // The preview only displays the field layout, so the detail control's own toolbar and master
      // data area are hidden.
      this.ctrInventarDetails1.setToolbarVisible(false);
      this.ctrInventarDetails1.setStammdatenVisible(false);

      // The four checkbox columns are added after the three designer columns Name, Feldtyp and
      // Regel, so they take column indexes 3 to 6. placeDefinitions adds its subitems in this same
      // order.
      boolcol = new ElnoNoBoolColumnHeader("Editierbar",100);
      boolcol.Editable = true;
      boolcol.TrueImage = Properties.Resources.Haken;
      boolcol.FalseImage = Properties.Resources.Kasten;

      boolcol2 = new ElnoNoBoolColumnHeader("Selektion", 100);
      boolcol2.Editable = true;
      boolcol2.TrueImage = Properties.Resources.Haken; ;
      boolcol2.FalseImage = Properties.Resources.Kasten;

      boolcol3 = new ElnoNoBoolColumnHeader("Maskenübergreifend", 120);
      boolcol3.Editable = true;
      boolcol3.TrueImage = Properties.Resources.Haken;
      boolcol3.FalseImage = Properties.Resources.Kasten;

      boolcol4 = new ElnoNoBoolColumnHeader("Pflichtfeld", 120);
      boolcol4.Editable = true;
      boolcol4.TrueImage = Properties.Resources.Haken;
      boolcol4.FalseImage = Properties.Resources.Kasten;

      // This order must match the order in which placeDefinitions adds the boolean subitems.
      // Otherwise the double-click handler would read the wrong subitem for a column.
      lvFelder.Columns.Add(boolcol);
      lvFelder.Columns.Add(boolcol2);
      lvFelder.Columns.Add(boolcol3);
      lvFelder.Columns.Add(boolcol4);
    }
    #endregion
    #region Methoden
    /// <summary>
    /// Räumt alle HuDIvListViews auf.
    /// </summary>
    public void ClearMasken()
    {
      // Detaching the image list and resetting the IDs leaves the control as if no group had been
      // loaded.
      lvMasken.LargeImageList = null;
      lvMasken.Items.Clear();

      lvFelder.Items.Clear();
      ctrInventarDetails1.Visible = false;

      this.pgID = 0;
      this.personalgruppe = null;
      this.maskeSelected = false;
      this.MaskenID = 0;

      this.tslblWarengruppenName.Text = "";
    }

    /// <summary>
    /// Legt alle Masken für eine Personalgruppe auf dem lvMasken Control ab.
    /// </summary>
    /// <param name="pPGID">ID der zu untersuchenden Personalgruppe</param>
    /// <param name="pPersonalgruppe">Die Personalgruppe</param>
    public void placeMasken(int pPGID, Personalgruppe pPersonalgruppe)
    {
      // All mask items use image index 0 of this single 60x60 list.
      ImageList imgListL = new ImageList();
      imgListL.ColorDepth = ColorDepth.Depth32Bit;
      imgListL.ImageSize = new Size(60, 60);
      imgListL.Images.Add(global::EvriRo.Properties.Resources.GlobalAnsicht);

      lvMasken.LargeImageList = imgListL;
      this.pgID = pPGID;
      personalgruppe = pPersonalgruppe;

      // Each row carries at least ID, Name and Reihenfolge. The other methods later read these
      // from the item Tag.
      DataTable table_MaskenForPersonalgruppen = GlobalData.personalDB.getMasken_forPersonalgruppen(pgID);

      lvMasken.Items.Clear();

      foreach (DataRow row in table_MaskenForPersonalgruppen.Rows)
      {        
        // The label shows the position before the name, e.g. a row with Reihenfolge 3 and Name
        // "Adresse" becomes "3) Adresse".
        ListViewItem maske = new ListViewItem(row["Reihenfolge"] + ") " + row["Name"].ToString(),0);
        maske.Tag = row;
        lvMasken.Items.Add(maske);
      }

      // With no masks there is nothing to select, so the field list and preview are cleared.
      // Setting the property raises the selection event. When masks exist, the previous field list
      // stays until a mask is selected.
      if (table_MaskenForPersonalgruppen.Rows.Count == 0)
      {
        lvFelder.Items.Clear();
        ctrInventarDetails1.Visible = false;
   
        this.MaskeSelected = false;
      }

      // pPersonalgruppe is dereferenced here, so it must not be null.
      this.tslblWarengruppenName.Text = personalgruppe.Bezeichnung;
    }

    /// <summary>
    /// Legt die Felder auf den ListViews ab.
    /// </summary>
    /// <param name="pMaskenID">ID der Maske.</param>
    public void placeDefinitions(int pMaskenID)
    {
      // Loads the field table once. It feeds both the list rows and the preview binder below.
      ctrInventarDetails1.Visible = true;
      lvFelder.Items.Clear();
      MaskenID = pMaskenID;

      DataTable felderFromMaske = GlobalData.personalDB.getFelderByMaskenID(pMaskenID);
      System.Windows.Forms.CheckBox cb = new System.Windows.Forms.CheckBox();

      foreach (DataRow row in felderFromMaske.Rows)
      {
        // Subitem order is Name, type text, Regex, then Editierbar, SelectionBox,
        // MaskenUebergreifend and Pflichtfeld. This matches the column indexes 0 to 6 set up in
        // the constructor.
        ElnoNoListViewItem itemad = new ElnoNoListViewItem(row["Name"].ToString());
        itemad.SubItems.Add(getDatentyp(row["DatentypCode"].ToString()));
        itemad.SubItems.Add(row["Regex"].ToString());

        // Each database flag becomes a checkbox subitem. Convert.ToBoolean expects the column to
        // hold a bool or a value convertible to one.
        if (Convert.ToBoolean(row["Editierbar"]))
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
        }
        else
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
        }

        if (Convert.ToBoolean(row["SelectionBox"]))
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
        }
        else
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
        }
        if (Convert.ToBoolean(row["MaskenUebergreifend"]))
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
        }
        else
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
        }

        if (Convert.ToBoolean(row["Pflichtfeld"]))
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
        }
        else
        {
          itemad.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
        }

        // The row is kept on the item so getSelectedFeldID and the double-click handler can read
        // the field ID and flags.
        itemad.Tag = row;
        lvFelder.Items.Add(itemad);
      }

      // Renders the fields as input controls in ctrInventarDetails1. IgnoreRights is set so the
      // preview does not depend on the user's permissions.
      ZenraVo.Forms.Details.Controls.InventarDetailsBinder LBinder = new ZenraVo.Forms.Details.Controls.InventarDetailsBinder(this.ctrInventarDetails1, felderFromMaske);
      LBinder.IgnoreRights = true;
      LBinder.setControl(true);
      this.ctrInventarDetails1.Show();
    }

    ///<summary>
    ///Holt die Selektierte Maske aus dem lvMaske Control
    /// </summary>    
    private void lvMasken_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // lvMasken has MultiSelect off, so only the first selected item matters. Deselecting only
      // resets the flag and leaves the field list as it was.
      if (lvMasken.SelectedIndices.Count > 0)
      {
        this.MaskeSelected = true;

        DataRow row = (DataRow)lvMasken.SelectedItems[0].Tag;        
        MaskenID = Convert.ToInt32(row["ID"].ToString());
        placeDefinitions(Convert.ToInt32(row["ID"].ToString()));
      }
      else
        this.MaskeSelected = false;
    }

    ///<summary>
    ///Gibt den ausgew?hlten ID des Feldes zur?ck
    /// </summary>
    /// <returns>Die ID des Feldes. Ist kein Feld selektiert, wird -1 zurückgegeben</returns>
    public int getSelectedFeldID()
    {
      // -1 means no field is selected. lvFelder has MultiSelect off, so at most one item is
      // considered.
      int id = -1;
      if (lvFelder.SelectedIndices.Count > 0)
      {
        ListViewItem i = lvFelder.SelectedItems[0];
        DataRow row = (DataRow)i.Tag;
        id = Convert.ToInt32(row["ID"]);
      }
      return id;
    }

    /// <summary>
    /// Anzahl der selektierten Felder, die auf dem lvFelder positioniert werden.
    /// </summary>
    /// <returns>Int Anzahl der selektierten Felder</returns>
    public int getCountOnSelectedFelder()
    {
      return lvFelder.SelectedItems.Count;
    }
    /// <summary>
    /// Anzahl der selektierten Masken, die auf dem lvMasken Control positioniert sind.
    /// </summary>
    /// <returns>Int Anzahl der selektierten Masken.</returns>
    public int getCountOnSelectedMasken()
    {
      // A count of zero also resets MaskeSelected, which raises the selection event.
      if (lvMasken.SelectedItems.Count == 0)
        this.MaskeSelected = false;

      return lvMasken.SelectedItems.Count;
    }
    /// <summary>
    /// ID der Maske im lvMasken selektierten Maske.
    /// </summary>
    /// <returns>Int ID def selektierten Maske.</returns>
    public int getSelectedMaskenID()
    {
      if (lvMasken.SelectedIndices.Count > 0)
      {
        ListViewItem selectedItem = lvMasken.SelectedItems[0];
        DataRow row = (DataRow)selectedItem.Tag;
        return Convert.ToInt32(row["ID"]);
      }
      else
        return -1;
    }
    /// <summary>
    /// Gibt den Namen der selektierten Maske zurück.
    /// </summary>
    /// <returns>Maskenname</returns>
    public string getSelectedMaskenName()
    {
      if (lvMasken.SelectedIndices.Count > 0)
      {
        ListViewItem selectedItem = lvMasken.SelectedItems[0];
        DataRow row = (DataRow)selectedItem.Tag;
        string maskenName = row["Name"].ToString();

        return maskenName;
      }
      else
      {
        // Returns null and resets MaskeSelected when no mask is selected.
        this.MaskeSelected = false;
        return null;
      }
    }
    /// <summary>
    /// Gibt die ID der aktuellen Personalgruppe zurück.
    /// </summary>
    /// <returns>String mit Personalgruppenid</returns>
    public string getSelectedWarenGruppenID()
    {
      if (!pgID.ToString().Equals(""))
      {
        return pgID.ToString();
      }
      else
      {
        return null;
      }
    }
    /// <summary>
    /// Ermittelt die textuelle Darstellung eines Datentypcodes
    /// </summary>
    /// <param name="Code"></param>
    /// <returns>Textuelle Darstellung des Datentyps des Feldes</returns>
    private string getDatentyp(string Code)
    {
      // Unknown codes give an empty string, e.g. "BIT" becomes "Ja/Nein" and any other code not
      // listed becomes "".
      string returnWert = "";
      switch (Code)
      {
        case "VARCHAR":
          returnWert = "Text";
          break;
        case "BIT":
          returnWert = "Ja/Nein";
          break;
        case "DATETIME":
          returnWert = "Datum";
          break;
      }

      return returnWert;
    }
    /// <summary>
    /// löscht alle Felder vom Control
    /// </summary>
    public void clearAllItems()
    {
      // Hides the preview along with the list. placeDefinitions shows it again.
      this.lvFelder.Items.Clear();
      this.ctrInventarDetails1.Hide();
    }
    /// <summary>
    /// Löschen von Masken
    /// </summary>
    public void MaskeLoeschen()
    {
      // Runs only with a selection, and only after the user confirms. With MultiSelect off, the
      // loop removes a single assignment.
      if (getCountOnSelectedMasken() > 0)
      {
        if (MessageBox.Show("Maskenzuweisung entfernen?", "Maskenzuweisung entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
          foreach (ListViewItem e in lvMasken.SelectedItems)
          {
            DataRow row = (DataRow)e.Tag;
            int maskenID = Convert.ToInt32(row["ID"]);
            GlobalData.personalDB.deleteMaskeFromPersonalgruppen_Masken(pgID, maskenID);

          }

          // After the removal the remaining masks are renumbered from 1 in the order returned, so
          // no gaps remain. For example, positions 1, 3 and 4 become 1, 2 and 3.
          DataTable tbl_Masken = GlobalData.personalDB.getMasken_forPersonalgruppen(pgID);
          int i = 1;
          if (tbl_Masken.Rows.Count > 0)
          {
            foreach (DataRow reihenfolge in tbl_Masken.Rows)
            {
              GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(pgID, Convert.ToInt32(reihenfolge["ID"]), i);
              i++;
            }
          }
          // Rebuilds the icon list so the labels show the new positions.
          placeMasken(pgID, personalgruppe);
        }
      }
    }
    /// <summary>
    /// Hinzufügen von Masken
    /// </summary>
    public void MaskeHinzufuegen()
    {
      // Does nothing until placeMasken has set the group.
      if (personalgruppe != null)
      {
        // An empty result is reported as the group already having all masks, so the dialog only
        // opens when something can be added.
        DataTable extraMasken = GlobalData.personalDB.getExtraMaskenByPersonalgruppenID(personalgruppe.ID);

        if (extraMasken.Rows.Count > 0)
        {
          MaskeHinzufuegen hinzufuegen = new MaskeHinzufuegen(personalgruppe.ID, extraMasken);
          // The dialog is modal. The list is reloaded afterwards whether or not masks were added.
          hinzufuegen.ShowDialog();
          placeMasken(pgID, personalgruppe);
        }
        else
        {
          MessageBox.Show("Diese Personalgruppe enthält bereits sämtliche Masken");
        }
      }
    }

    /// <summary>
    /// Handles double-clicks on checkbox cells. It finds the column under the cursor, stores
    /// Editierbar or Pflichtfeld, and reloads the field list.
    /// </summary>
    private void lvFelder_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (lvFelder.SelectedItems.Count > 0)
      {
        int i = 0;
        ListViewItem.ListViewSubItem SelectedSubItem = null;

        // The item is taken at the click point, but the data row is read from the selected item.
        // With FullRowSelect on, a double-click selects the row under the cursor.
        ZenraVo.CTR.ElnoNoListViewItem selectedItem = lvFelder.GetItemAt(e.X, e.Y) as ZenraVo.CTR.ElnoNoListViewItem;
        if (selectedItem == null) return;

        // Finds the clicked column by adding column widths from the item's left edge until the sum
        // passes the click. With widths 211, 51, 58, 100, a click at X=330 passes 211, 262 and
        // 320, then reaches 420 at index 3, the Editierbar column.
        int X = selectedItem.Bounds.Left;
        int I;
        for (I = 0; I < lvFelder.Columns.Count; I++)
        {
          X += lvFelder.Columns[I].Width;
          if (X > e.X)
          {
            X -= lvFelder.Columns[I].Width;
            SelectedSubItem = selectedItem.SubItems[I];
            i = I;
            break;
          }
        }

        if (I >= lvFelder.Columns.Count) return;
        ColumnHeader column = lvFelder.Columns[I];
        DataRow row = (DataRow)lvFelder.SelectedItems[0].Tag;

        if (row != null)
        {
          string feldid = row["ID"].ToString();
          bool uebergreifend = Convert.ToBoolean(row["MaskenUebergreifend"]);

          // Only the checkbox columns are handled. Clicks on Name, Feldtyp or Regel do nothing.
          if (column.GetType() == typeof(ElnoNoBoolColumnHeader))
          {
            ElnoNoBoolListViewSubItem c = (ElnoNoBoolListViewSubItem)SelectedSubItem;
            if (c != null)
            {
              // Whatever value the subitem holds now is what gets stored.
              bool newVal = c.BoolValue;
              ElnoNoBoolColumnHeader c2 = (ElnoNoBoolColumnHeader)lvFelder.Columns[I];
              if (c2.Text.Equals(boolcol.Text))
              {
                DataTable AlleBetrofeneMasken = new DataTable();
                AlleBetrofeneMasken.Rows.Clear();
                // The affected masks are only looked up for fields marked MaskenUebergreifend. For
                // any other field the empty table keeps the count at 0, and the value is written
                // without asking.
                if (uebergreifend)
                {
                  AlleBetrofeneMasken = GlobalData.personalDB.getMaskenByFeldID(Convert.ToInt32(feldid));
                }

                // Asks only when the shared field is used by more than one mask, e.g. "wirkt sich
                // auf 3 Masken aus". Declining inverts the subitem and writes nothing.
                if (AlleBetrofeneMasken.Rows.Count > 1)
                {
                  DialogResult res = MessageBox.Show("Die Änderung wirkt sich auf " + AlleBetrofeneMasken.Rows.Count + " Masken aus. Möchten sie dennoch speichern ?", "Mehrfache Verwendung", MessageBoxButtons.YesNo);
                  if (res == System.Windows.Forms.DialogResult.Yes)
                  {
                    GlobalData.personalDB.alterEditierbarOnFeld(Convert.ToInt32(feldid), newVal);
                  }
                  else
                  {
                    if (newVal)
                      newVal = false;
                    else
                      newVal = true;

                    c.BoolValue = newVal;
                  }

                }
                else
                {
                  GlobalData.personalDB.alterEditierbarOnFeld(Convert.ToInt32(feldid), newVal);
                }
              }

              // Pflichtfeld is stored per pair of mask and field. It takes its mask from
              // MaskenID, the mask whose fields are shown.
              if (c2.Text.Equals(boolcol4.Text))
              {
                GlobalData.personalDB.alterPflichtfeldOnMasken_FelderByID(MaskenID, int.Parse(feldid), newVal);
                
              }

              // For the Selektion and Maskenübergreifend columns nothing is written to the
              // database. The subitem is only inverted before the list is reloaded.
              if (!c2.Text.Equals(boolcol.Text) && !c2.Text.Equals(boolcol4.Text))
              {                
                if (newVal)
                  newVal = false;
                else
                  newVal = true;
                c.BoolValue = newVal;
              }
            }

            // Reloads from the database so the checkboxes show the stored values after any of the
            // branches above.
            placeDefinitions(MaskenID);
          }
        }
      }
    }

    /// <summary>
    /// Renumbers all masks of the group from 1 upward in the order the query returns them, then
    /// rebuilds the list. It reads with pgID and writes with personalgruppe.ID, which placeMasken
    /// sets to the same group.
    /// </summary>
    private void NeuordnungReihenfolge()
    {
      DataTable table = GlobalData.personalDB.getMasken_forPersonalgruppen(this.pgID);
      int counter = 1;

      foreach (DataRow row in table.Rows)
      {
        int mID = Convert.ToInt32(row["ID"].ToString());
        GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(this.personalgruppe.ID, mID, counter);
        counter++;
      }
      placeMasken(this.pgID, personalgruppe);
    }

    private void lvMasken_ItemDrag(object sender, ItemDragEventArgs e)
    {
      // Turning off drops on lvFelder means a dragged mask can only land in lvMasken.
      this.lvFelder.AllowDrop = false;
      this.lvMasken.AllowDrop = true;
      this.draggedMaske = (ListViewItem)e.Item;
      // The dragged item is also stored in draggedMaske, because lvMasken_DragDrop reads it from
      // that field.
      this.DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void lvMasken_DragLeave(object sender, EventArgs e)
    {
      if (this.oldMaske != null)
        this.oldMaske.BackColor = this.lvFelder.BackColor;
    }

    private void lvMasken_DragOver(object sender, DragEventArgs e)
    {
      // Drag coordinates are screen-based and must be converted before hit-testing the list.
      Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
      ListViewItem destinationItem = ((ListView)sender).GetItemAt(point.X, point.Y);
      if (destinationItem != null)
      {
        // Highlights the item under the cursor and resets the previously highlighted one, so only
        // one target is coloured at a time.
        destinationItem.BackColor = GlobalData.ColorSelection_1;
        e.Effect = DragDropEffects.Move;
        if (this.oldMaske != null && this.oldMaske != destinationItem)
        {
          this.oldMaske.BackColor = this.lvMasken.BackColor;
        }
        this.oldMaske = destinationItem;
      }
      else
      {
        // Over empty space no drop is allowed.
        e.Effect = DragDropEffects.None;
        if (this.oldMaske != null)
        {
          this.oldMaske.BackColor = this.lvMasken.BackColor;
        }
      }
    }

    private void lvMasken_DragDrop(object sender, DragEventArgs e)
    {
      DataAccessParameterCollection CurrentParameters = new DataAccessParameterCollection();
      ListViewItem draggedMaske;
      ListViewItem destinationItem;
      bool mayContinue = true;
      Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
      destinationItem = ((ListView)sender).GetItemAt(point.X, point.Y);

      draggedMaske = this.draggedMaske;

      // Dropping on empty space or on the dragged item itself changes nothing, but the target
      // colour is still reset below.
      if (destinationItem == null || destinationItem.Equals(draggedMaske))
      {
        mayContinue = false;
      }

      if (mayContinue)
      {
        int reiDragged = Convert.ToInt32(((DataRow)draggedMaske.Tag)["Reihenfolge"].ToString());
        int reiDestination = Convert.ToInt32(((DataRow)destinationItem.Tag)["Reihenfolge"].ToString());

        // Moving down: the masks in positions after the dragged one up to the target shift up by
        // one. For example, dragging 2 onto 5 sets it to 5 and moves 3, 4, 5 to 2, 3, 4.
        if (reiDragged < reiDestination)
        {
          // The affected rows are read before the dragged mask is updated. The range excludes
          // reiDragged, so the dragged mask never appears in it. These rows name the mask in
          // column MaskenID, not ID.
          string sqlNeuordnen = "Select * from pTBL_PERSONALGRUPPEN_MASKEN where PersonalgruppenID = " + this.personalgruppe.ID + " AND Reihenfolge > " + reiDragged + " AND Reihenfolge <= " + reiDestination + " order by Reihenfolge";

          DataTable maskenFromPG = GlobalData.DAL.getDataTable(sqlNeuordnen, CurrentParameters);

          GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(this.personalgruppe.ID, Convert.ToInt32(((DataRow)draggedMaske.Tag)["ID"].ToString()), reiDestination);

          foreach (DataRow rowDest in maskenFromPG.Rows)
          {
            int reihenfolge = Convert.ToInt32(rowDest["Reihenfolge"].ToString());
            int newReihenfolge = reihenfolge - 1;
            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(this.personalgruppe.ID, Convert.ToInt32(rowDest["MaskenID"].ToString()), newReihenfolge);
          }
        }
        else if (reiDragged > reiDestination)
        {
          string sqlNeuordnen = "Select * from pTBL_PERSONALGRUPPEN_MASKEN where PersonalgruppenID = " + this.personalgruppe.ID + " AND Reihenfolge < " + reiDragged + " AND Reihenfolge >= " + reiDestination + " order by Reihenfolge";

          DataTable maskenFromPG = GlobalData.DAL.getDataTable(sqlNeuordnen, CurrentParameters);

          GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(this.personalgruppe.ID, Convert.ToInt32(((DataRow)draggedMaske.Tag)["ID"].ToString()), reiDestination);

          foreach (DataRow rowDest in maskenFromPG.Rows)
          {
            int reihenfolge = Convert.ToInt32(rowDest["Reihenfolge"].ToString());
            int newReihenfolge = reihenfolge + 1;
            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(this.personalgruppe.ID, Convert.ToInt32(rowDest["MaskenID"].ToString()), newReihenfolge);
          }
        }
        else if (reiDragged == reiDestination)
        {
          NeuordnungReihenfolge();
        }
        // Rebuilding the list drops the current selection.
        placeMasken(personalgruppe.ID, personalgruppe);
      }

      if (destinationItem != null)
        destinationItem.BackColor = System.Drawing.Color.White;


    }

    private void lvMasken_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }


    private void tsbtnVor_Click(object sender, EventArgs e)
    {
      if (lvMasken.SelectedItems.Count > 0)
      {
        try
        {
          DataRow aktuelleMaske = (DataRow)lvMasken.SelectedItems[0].Tag;
          Int32 reihenfolgeAktuell = Convert.ToInt32(aktuelleMaske["Reihenfolge"]);
          // The > button swaps the selected mask with the next higher position, provided it is not
          // already the highest. For example, positions 2 and 3 exchange values.
          Int32 highestReihenfolge = GlobalData.personalDB.gethoechsteReihenfolgeOnNutzungsartenMasken(personalgruppe.ID);

          if (reihenfolgeAktuell < highestReihenfolge)
          {
            DataRow hoechstereiheMaske = GlobalData.personalDB.getHoehereReihenfolgeOnMasken_Personalgruppen(personalgruppe.ID, reihenfolgeAktuell);

            if (hoechstereiheMaske != null)
            {
              int reihe2 = Convert.ToInt32(hoechstereiheMaske["Reihenfolge"]);
              int reihe2_Neu = reihe2;

              // Both writes use the old values read before the swap, so the two masks simply trade
              // positions.
              GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(personalgruppe.ID, Convert.ToInt32(aktuelleMaske["ID"]), reihe2_Neu);

              GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(personalgruppe.ID, Convert.ToInt32(hoechstereiheMaske["MaskenID"]), reihenfolgeAktuell);
              // placeMasken recreates all items, so the moved mask is found again by ID and
              // reselected.
              this.placeMasken(pgID, personalgruppe);

              // Wieder Selektieren
              foreach (ListViewItem i in lvMasken.Items)
              {
                DataRow itemRow = i.Tag as DataRow;
                if (itemRow != null)
                {
                  if (Convert.ToInt32(itemRow["ID"]).Equals(Convert.ToInt32(aktuelleMaske["ID"])))
                  {
                    i.Selected = true;
                    i.Focused = true;
                    break;
                  }
                }
              }
            }
            else
              NeuordnungReihenfolge();
          }
        }
        catch (Exception ex)
        {
          // Any failure is passed to the GarbeRa handler at level Low. The order is then rebuilt
          // by renumbering.
          GarbeRa.GarbeRa huDE = new GarbeRa.GarbeRa("Irgendwo gab es ein Problem mit der Reihenfolge. " + ex.Message, GarbeRa.GarbeRaLevel.Low, ex);
          GarbeRa.GarbeRaHandler huHand = new GarbeRa.GarbeRaHandler();
          huHand.Handle(huDE);
          NeuordnungReihenfolge();
        }
      }
    }

    private void tsbtnZck_Click(object sender, EventArgs e)
    {
      if (lvMasken.SelectedItems.Count > 0)
      {
        try
        {


          DataRow aktuelleMaske = (DataRow)lvMasken.SelectedItems[0].Tag;
          Int32 reihenfolgeAktuell = Convert.ToInt32(aktuelleMaske["Reihenfolge"]);

          // The < button works like the > button in the other direction. Position 1 is treated as
          // the first and cannot move further back.
          if (reihenfolgeAktuell > 1)
          {
            // Despite its name, this variable holds the mask at the next lower position, which
            // becomes the swap partner.
            DataRow hoechstereiheMaske = GlobalData.personalDB.getNiedrigereReihenfolgeOnMasken_Personalgruppen(personalgruppe.ID, reihenfolgeAktuell);

            if (hoechstereiheMaske != null)
            {
              int reihe2 = Convert.ToInt32(hoechstereiheMaske["Reihenfolge"]);
              int reihe2_Neu = reihe2;

              GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(personalgruppe.ID, Convert.ToInt32(aktuelleMaske["ID"]), reihe2_Neu);

              GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_Masken(personalgruppe.ID, Convert.ToInt32(hoechstereiheMaske["MaskenID"]), reihenfolgeAktuell);
              this.placeMasken(pgID, personalgruppe);

              // Wieder Selektieren
              foreach (ListViewItem i in lvMasken.Items)
              {
                DataRow itemRow = i.Tag as DataRow;
                if (itemRow != null)
                {
                  if (Convert.ToInt32(itemRow["ID"]).Equals(Convert.ToInt32(aktuelleMaske["ID"])))
                  {
                    i.Selected = true;
                    i.Focused = true;
                    break;
                  }
                }
              }
            }
            else
            {
              // Renumbers when no lower neighbour is found. The extra placeMasken call repeats the
              // reload that NeuordnungReihenfolge already does.
              NeuordnungReihenfolge();
              this.placeMasken(pgID, personalgruppe);
            }
          }
        }
        catch (Exception ex)
        {
          GarbeRa.GarbeRa huDE = new GarbeRa.GarbeRa("Irgendwo gab es ein Problem mit der Reihenfolge. " + ex.Message, GarbeRa.GarbeRaLevel.Low, ex);
          GarbeRa.GarbeRaHandler huHand = new GarbeRa.GarbeRaHandler();
          huHand.Handle(huDE);
          NeuordnungReihenfolge();
        }
      }
    }

    #endregion
    #region Vom Komponenten-Designer generierter Code

    #region Vom Windows-Formulardesigner generierter Code
    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only designer components are disposed here. The image lists created in placeMasken are not
      // tracked in components.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>    
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrMasken));
      this.lvMasken = new System.Windows.Forms.ListView();
      this.toolStripMasken = new System.Windows.Forms.ToolStrip();
      this.tslblWarengruppenName = new System.Windows.Forms.ToolStripLabel();
      this.tsbtnVor = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.tsp = new System.Windows.Forms.ToolStrip();
      this.tsbtnZck = new System.Windows.Forms.ToolStripButton();
      this.ctrInventarDetails1 = new ZenraVo.Forms.Details.Controls.InventarDetails();
      this.lvFelder = new ZenraVo.CTR.ElnoNoListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.splitter2 = new System.Windows.Forms.Splitter();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.toolStripMasken.SuspendLayout();
      this.tsp.SuspendLayout();
      this.SuspendLayout();
      // 
      // lvMasken
      // 
      this.lvMasken.AllowDrop = true;
      this.lvMasken.Dock = System.Windows.Forms.DockStyle.Top;
      this.lvMasken.HideSelection = false;
      this.lvMasken.Location = new System.Drawing.Point(0, 25);
      this.lvMasken.MultiSelect = false;
      this.lvMasken.Name = "lvMasken";
      this.lvMasken.Size = new System.Drawing.Size(624, 98);
      this.lvMasken.TabIndex = 9;
      this.lvMasken.UseCompatibleStateImageBehavior = false;
      this.lvMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
      this.lvMasken.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragDrop);
      this.lvMasken.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragEnter);
      this.lvMasken.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMasken_ItemDrag);
      this.lvMasken.DragOver += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragOver);
      // 
      // toolStripMasken
      // 
      this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblWarengruppenName});
      this.toolStripMasken.Location = new System.Drawing.Point(0, 0);
      this.toolStripMasken.Name = "toolStripMasken";
      this.toolStripMasken.Size = new System.Drawing.Size(624, 25);
      this.toolStripMasken.TabIndex = 10;
      this.toolStripMasken.Text = "toolStrip1";
      // 
      // tslblWarengruppenName
      // 
      this.tslblWarengruppenName.Name = "tslblWarengruppenName";
      this.tslblWarengruppenName.Size = new System.Drawing.Size(0, 22);
      // 
      // tsbtnVor
      // 
      this.tsbtnVor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnVor.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnVor.Image")));
      this.tsbtnVor.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnVor.Name = "tsbtnVor";
      this.tsbtnVor.Size = new System.Drawing.Size(23, 22);
      this.tsbtnVor.Text = ">";
      this.tsbtnVor.Click += new System.EventHandler(this.tsbtnVor_Click);
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(214, 22);
      this.toolStripButton1.Text = "Reihenfolge zu masken Hinzufügen";
      this.toolStripButton1.Visible = false;
      // 
      // tsp
      // 
      this.tsp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZck,
            this.tsbtnVor,
            this.toolStripButton1});
      this.tsp.Location = new System.Drawing.Point(0, 128);
      this.tsp.Name = "tsp";
      this.tsp.Size = new System.Drawing.Size(624, 25);
      this.tsp.TabIndex = 11;
      this.tsp.Text = "<";
      // 
      // tsbtnZck
      // 
      this.tsbtnZck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnZck.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZck.Image")));
      this.tsbtnZck.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnZck.Name = "tsbtnZck";
      this.tsbtnZck.Size = new System.Drawing.Size(23, 22);
      this.tsbtnZck.Text = "<";
      this.tsbtnZck.Click += new System.EventHandler(this.tsbtnZck_Click);
      // 
      // ctrInventarDetails1
      // 
      this.ctrInventarDetails1.AutoScroll = true;
      this.ctrInventarDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctrInventarDetails1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrInventarDetails1.Location = new System.Drawing.Point(0, 391);
      this.ctrInventarDetails1.MinimumSize = new System.Drawing.Size(400, 100);
      this.ctrInventarDetails1.Name = "ctrInventarDetails1";
      this.ctrInventarDetails1.Size = new System.Drawing.Size(624, 203);
      this.ctrInventarDetails1.TabIndex = 12;
      this.ctrInventarDetails1.Visible = false;
      // 
      // lvFelder
      // 
      this.lvFelder.AllowDrop = true;
      this.lvFelder.BackColor = System.Drawing.SystemColors.Window;
      this.lvFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
      this.lvFelder.Dock = System.Windows.Forms.DockStyle.Top;
      this.lvFelder.FullRowSelect = true;
      this.lvFelder.Location = new System.Drawing.Point(0, 153);
      this.lvFelder.MultiSelect = false;
      this.lvFelder.Name = "lvFelder";
      this.lvFelder.OwnerDraw = true;
      this.lvFelder.Size = new System.Drawing.Size(624, 233);
      this.lvFelder.TabIndex = 8;
      this.lvFelder.UseCompatibleStateImageBehavior = false;
      this.lvFelder.View = System.Windows.Forms.View.Details;
      this.lvFelder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFelder_MouseDoubleClick);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Name";
      this.columnHeader1.Width = 211;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Feldtyp";
      this.columnHeader2.Width = 51;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Regel";
      this.columnHeader4.Width = 58;
      // 
      // splitter2
      // 
      this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitter2.Location = new System.Drawing.Point(0, 386);
      this.splitter2.Name = "splitter2";
      this.splitter2.Size = new System.Drawing.Size(624, 5);
      this.splitter2.TabIndex = 13;
      this.splitter2.TabStop = false;
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitter1.Location = new System.Drawing.Point(0, 123);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(624, 5);
      this.splitter1.TabIndex = 14;
      this.splitter1.TabStop = false;
      // 
      // ctrMasken
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ctrInventarDetails1);
      this.Controls.Add(this.splitter2);
      this.Controls.Add(this.lvFelder);
      this.Controls.Add(this.tsp);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.lvMasken);
      this.Controls.Add(this.toolStripMasken);
      this.MinimumSize = new System.Drawing.Size(400, 100);
      this.Name = "ctrMasken";
      this.Size = new System.Drawing.Size(624, 594);
      this.toolStripMasken.ResumeLayout(false);
      this.toolStripMasken.PerformLayout();
      this.tsp.ResumeLayout(false);
      this.tsp.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    #endregion

  }

}
