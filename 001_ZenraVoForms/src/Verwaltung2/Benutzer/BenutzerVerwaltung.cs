/*
 * Provides a user-administration panel: a ListView of user rows from GlobalData.DB, a toolbar and
 * context menu to create, edit, delete, toggle the active state of users and print their barcodes,
 * and a group-management control beside the list. The user table is cached in tblBenutzer, and
 * filterBenutzer turns a prefix search over it into ListView items whose Tag holds the source
 * DataRow. Every action reads that row back through the current selection. After a dialog closes
 * or the database changes, aktualisiere reloads the table and rebuilds the unfiltered list.
 * Selecting a row passes its ID to ctrlUserGroupManagement1 and enables the edit and delete
 * buttons, and column clicks sort through comparers that try decimal, then date, then text order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RaltaNo;
using System.Text.RegularExpressions;

namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
  public class BenutzerVerwaltung : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Cached user table from GlobalData.DB.getBenutzer; the list items keep references to its rows
    /// in their Tag, so it is replaced as a whole on reload rather than edited.
    /// </summary>
    DataTable tblBenutzer;
    private System.Windows.Forms.ToolStripMenuItem benutzerStatusToolStripMenuItem;
    int _col = 0;
    /// <summary>
    /// Index of the column most recently clicked for sorting; a second click on the same index
    /// toggles the direction instead of resetting it to ascending.
    /// </summary>
    int _sortcol = 0;
    private System.Windows.Forms.ContextMenuStrip cmBenutzer;
    private System.Windows.Forms.ToolStripMenuItem neuerBenutzerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem benutzerÄndernToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem benutzerLöschenToolStripMenuItem;
    public RaltaNo.ctrlUserGroupManagement ctrlUserGroupManagement1;
    private System.Windows.Forms.ToolStrip toolStripBenutzer;
    private System.Windows.Forms.ToolStripButton tsbtnNeuerBenutzer;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton tsbtnBenutzerAendern;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton tsbtnBenutzerLoeschen;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
    private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    private System.Windows.Forms.ToolStripMenuItem barcodeDruckenToolStripMenuItem;
    private System.Windows.Forms.ListView ListView1;
    private System.Windows.Forms.ColumnHeader colVorname;
    private System.Windows.Forms.ColumnHeader colNachname;
    private System.Windows.Forms.ColumnHeader colLoginAccount;
    private System.Windows.Forms.ColumnHeader colNTAccount;
    private System.Windows.Forms.ColumnHeader colEmail;
    private System.Windows.Forms.ColumnHeader colTelefon;
    private System.Windows.Forms.Splitter splitter2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private ZenraVo.CTR.HudToolStrip_Checkbox tscbAktivesPersonal;
    private System.Windows.Forms.ToolStripMenuItem tsmiBenutzerrechteAnzeigen;
    private System.Windows.Forms.ColumnHeader colLDAP;
    /// <summary>
    /// Row icons for the list: index 0 marks an active user and index 1 a deactivated one, matching
    /// the order the constructor adds them in.
    /// </summary>
    private System.Windows.Forms.ImageList imglstSmall = new System.Windows.Forms.ImageList();
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Builds the designer controls, then adds the runtime-only status menu item and loads the user
    /// table; the list itself is filled only when filterBenutzer runs, for example through
    /// aktualisiere or a search.
    /// </summary>
    public BenutzerVerwaltung()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // The group control gets the shared data access layer here, before any selection can ask it
      // to load groups for a user ID.
      ctrlUserGroupManagement1.setDAL(GlobalData.DB.DAL);

      // Imagelist für die Benutzerliste
      imglstSmall.ImageSize = new Size(16, 16);
      imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
      // The add order fixes the image indices used in filterBenutzer: the active icon becomes 0,
      // the deactivated icon 1.
      imglstSmall.Images.Add((Image)ZenraVo.Properties.Resources.Mann.ToBitmap());
      imglstSmall.Images.Add((Image)ZenraVo.Properties.Resources.MannDeaktiviert);

      ListView1.SmallImageList = imglstSmall;

      // This menu item is created in code rather than in InitializeComponent; its text and image
      // are set each time in cmBenutzer_Opening according to the selected user's Aktiv value.
      benutzerStatusToolStripMenuItem = new ToolStripMenuItem();
      cmBenutzer.Items.Add(this.benutzerStatusToolStripMenuItem);
      this.benutzerStatusToolStripMenuItem.Click += new EventHandler(benutzerStatusaendern_Click);

      // The checkbox state at construction is the designer value (Checked = true), so the first
      // load uses that filter setting.
      tblBenutzer = GlobalData.DB.getBenutzer(tscbAktivesPersonal.Checked);

      GlobalData.Feldformat.Format(this);

      #region language
      ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
      #endregion
    }

    /// <summary>
    /// Returns the DataRow stored in the Tag of the first selected item, or null when nothing is
    /// selected; callers use the null to skip edit, delete and barcode actions.
    /// </summary>
    public DataRow getFocusedLoginAccount()
    {
      DataRow dr = null;
      //falls was ausgewählt wurde, kann zb gelöscht oder geändert werden
      if (ListView1.SelectedIndices.Count > 0)
      {
        ListViewItem lvwItem = new ListViewItem();
        lvwItem = ListView1.SelectedItems[0];
        dr = (DataRow)lvwItem.Tag;
      }
      return dr;
    }

    /// <summary>
    /// Reloads both group lists of the group control for the selected user; with no selection it
    /// first selects the first list item and uses that one.
    /// </summary>
    public void updateGroups()
    {
      if (ListView1.SelectedItems.Count > 0)
      {
        DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
        string strUserID = dr["ID"].ToString();

        //Einfügen der Gruppen, die der Benutzer hat, in die Spalte Anzeigen von ctrlUserGroupManagement
        ctrlUserGroupManagement1.getUserGroupsAndFillListView(strUserID);

        //Die restlichen Gruppen in der Spalte Verfügbare Gruppen einfügen
        ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(strUserID);
      }
      else
      {
        
        ListView1.Items[0].Selected = true;
        DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
        string strUserID = dr["ID"].ToString();

        //Einfügen der Gruppen, die der Benutzer hat, in die Spalte Anzeigen von ctrlUserGroupManagement
        ctrlUserGroupManagement1.getUserGroupsAndFillListView(strUserID);

        //Die restlichen Gruppen in der Spalte Verfügbare Gruppen einfügen
        ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(strUserID);
      }
    }

    /// <summary>
    /// Prepares text for a LIKE pattern in a DataTable.Select expression: the wildcards * and % and
    /// the bracket characters are wrapped in brackets so they match literally, and a single quote
    /// is doubled so it cannot end the string literal. Example: "50%" becomes "50[%]", and "O'Neil"
    /// becomes "O''Neil". Null or empty input yields "".
    /// </summary>
    private static string EscapeLikeValue(string value)
    {
      if (string.IsNullOrEmpty(value))
        return value ?? "";

      StringBuilder sb = new StringBuilder(value.Length);
      foreach (char c in value)
      {
        switch (c)
        {
          case '*':
          case '%':
          case '[':
          case ']':
            sb.Append('[').Append(c).Append(']');
            break;
          case '\'':
            sb.Append("''");
            break;
          default:
            sb.Append(c);
            break;
        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Rebuilds the list from tblBenutzer with rows whose Vorname, Nachname or LoginAccount starts
    /// with the given text. An empty string yields the pattern '%', so aktualisiere uses it to show
    /// every loaded row. Subitems are added in the same order as the designer columns, with the
    /// LDAP marker last.
    /// </summary>
    public void filterBenutzer(string suchBenutzer)
    {
      ListView1.Items.Clear();
      string suchWert = EscapeLikeValue(suchBenutzer);
      // Example: the input "Ma" builds "Vorname like 'Ma%' OR NACHNAME like 'Ma%' OR LOGINACCOUNT
      // LIKE 'Ma%'", which keeps a row whose first name is "Martin" or whose login is "mayer" only
      // if the table's comparison settings ignore case.
      DataRow[] dr = tblBenutzer.Select("Vorname like '" + suchWert + "%' OR NACHNAME like '" + suchWert + "%' OR LOGINACCOUNT LIKE '" + suchWert + "%'");
      foreach (DataRow r in dr)
      {
        ListViewItem item = new ListViewItem(r["Vorname"].ToString());
        item.SubItems.Add(r["Nachname"].ToString());
        item.SubItems.Add(r["LoginAccount"].ToString());
        item.SubItems.Add(r["NTAccount"].ToString());
        item.SubItems.Add(r["Email"].ToString());
        item.SubItems.Add(r["Telefon"].ToString());
        item.ImageIndex = 0;
        // The DataRow goes into the Tag so later handlers can reach ID, Aktiv, Barcode and the
        // other fields without another query.
        item.Tag = r;
        //Wenn der Benutzer NICHT aktiv ist, kommt ihm ein anderes Bild
        if (Convert.ToBoolean(r["Aktiv"]))
        {
          item.ImageIndex = 0;
        }
        else
        {
          item.ImageIndex = 1;
        }
        bool isLdap = false;
        // The Ldap value is read through its string form; anything that is not "True" or "False",
        // such as DBNull, which gives "", leaves isLdap false and shows "--".
        bool.TryParse(r["Ldap"].ToString(), out isLdap);
        if (isLdap)
        {
          item.SubItems.Add("ja");
        }
        else
        {
          item.SubItems.Add("--");
        }
        ListView1.Items.Add(item);
      }
    }

    /// <summary>
    /// Clears the group lists and the selection before opening the dialog in new mode, so no
    /// previous user's groups stay visible; the list is reloaded after the modal dialog closes.
    /// </summary>
    private void neuerBenutzerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ctrlUserGroupManagement1.ClearAllGroupsFromListViews();
      tsbtnBenutzerLoeschen.Enabled = false;
      tsbtnBenutzerAendern.Enabled = false;
      if (ListView1.SelectedItems.Count > 0) ListView1.SelectedItems[0].Selected = false;
      //Benutzer Verwalten Form öffnen
      BenutzerVerwalten benutzerverwalten = new BenutzerVerwalten(BenutzerVerwalten.Status.Neu, null);
      benutzerverwalten.ShowDialog();
      aktualisiere();
    }

    /// <summary>
    /// Shared by the menu item, the toolbar button and the list's DoubleClick event; edit and
    /// delete buttons are disabled afterwards because the reload in aktualisiere leaves nothing
    /// selected.
    /// </summary>
    private void benutzerÄndernToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DataRow dr = getFocusedLoginAccount();
      if (dr != null)
      {
        BenutzerVerwalten benutzerverwalten = new BenutzerVerwalten(BenutzerVerwalten.Status.Aktualisieren, dr);
        benutzerverwalten.ShowDialog();
        aktualisiere();
      }
      tsbtnBenutzerAendern.Enabled = false;
      tsbtnBenutzerLoeschen.Enabled = false;
    }

    /// <summary>
    /// Deletes one or several selected users. A user with assigned Prüfungen is never deleted; the
    /// code shows an information box and then deactivates the account via updateBenutzer_Aktiv,
    /// whichever button is pressed.
    /// </summary>
    private void benutzerLöschenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (ListView1.SelectedItems.Count == 1)
      {
        DataRow dr = getFocusedLoginAccount();
        if (dr != null)
        {
          int iid = Convert.ToInt32(dr["ID"].ToString());
          // The deletion branch runs only when the database reports no Prüfungen for this ID, and
          // only after the user confirms with Yes.
          if (!GlobalData.DB.getBenutzerHasPruefungenByID(iid))
          {
            if (MessageBox.Show("Benutzer '" + dr["LoginAccount"].ToString() + "' wirklich löschen ?", "Benutzer löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
              GlobalData.DB.deleteBenutzer(iid);
              ctrlUserGroupManagement1.ClearAllGroupsFromListViews();
              tsbtnBenutzerAendern.Enabled = false;
              tsbtnBenutzerLoeschen.Enabled = false;
              aktualisiere();
            }
          }
          else
          {
            if (MessageBox.Show("Dem ausgewählten Benutzer sind Prüfungen zugewiesen, er kann nicht gelöscht werden. \nDas Benutzerkonto wird stattdessen deaktiviert.", "Benutzer löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
            }

            GlobalData.DB.updateBenutzer_Aktiv(iid, false);
            aktualisiere();
          }

        }
      }
      else if (ListView1.SelectedItems.Count > 1)
      {
        // Several selected rows share a single confirmation prompt whose texts come from the
        // resource manager; each row is then checked individually for Prüfungen.
        if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen360", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen359", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
          foreach (ListViewItem item in ListView1.SelectedItems)
          {
            DataRow dr = (DataRow)item.Tag;
            int iid = Convert.ToInt32(dr["ID"].ToString());

            if (!GlobalData.DB.getBenutzerHasPruefungenByID(iid))
            {
              GlobalData.DB.deleteBenutzer(iid);
              aktualisiere();
            }
            else
            {

              string strtext = string.Format("Dem Benutzer '{0}' sind Prüfungen zugewiesen, er kann nicht gelöscht werden. \nDas Benutzerkonto wird stattdessen deaktiviert.", dr["LoginAccount"].ToString());
              if (MessageBox.Show(strtext, "Benutzer löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
              {
              }

              GlobalData.DB.updateBenutzer_Aktiv(iid, false);
              aktualisiere();
            }
          }
        }
      }
    }

    /// <summary>
    /// Opens the edit dialog only when the double-click lands on an item; GetItemAt returns null
    /// for a click on empty list area, which ends the handler.
    /// </summary>
    private void huDListView1_MouseDoubleClick(object sender, MouseEventArgs e)
    {

      if (ListView1.SelectedItems.Count > 0)
      {
        ListViewItem lv = ListView1.GetItemAt(e.X, e.Y);
        if(lv == null)
          return;
        DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
        if (dr != null)
        {
          DataRow drAendern = getFocusedLoginAccount();
          if (drAendern != null)
          {
            BenutzerVerwalten benutzerverwalten = new BenutzerVerwalten(BenutzerVerwalten.Status.Aktualisieren, drAendern);
            benutzerverwalten.ShowDialog();
            aktualisiere();
          }
        }

      }

    }

    /// <summary>
    /// Cancelling the Opening event when nothing is selected keeps the whole context menu from
    /// appearing, so every menu handler can count on a selected row being present.
    /// </summary>
    private void cmBenutzer_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      DataRow dr = getFocusedLoginAccount();

      if (dr == null)
      {
        e.Cancel=true;
        return;
      }

      
      // The status item offers the opposite of the current state: an active user gets the red flag
      // text to deactivate, an inactive user the green flag text to activate.
      if (Convert.ToBoolean(dr["Aktiv"]))
      {
        benutzerStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen361", GlobalData.CultureInfo);
        benutzerStatusToolStripMenuItem.Image = (Image)ZenraVo.Properties.Resources.flag_red;
      }
      else
      {
        benutzerStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen362", GlobalData.CultureInfo);
        benutzerStatusToolStripMenuItem.Image = (Image)ZenraVo.Properties.Resources.flag_green;
      }
    }

    /// <summary>
    /// Writes the whole user record back through updateBenutzer with the Aktiv argument inverted
    /// and every other field copied from the cached row, then reloads the list. It relies on
    /// cmBenutzer_Opening having ensured a selection.
    /// </summary>
    private void benutzerStatusaendern_Click(object sender, EventArgs e)
    {
      DataRow dr = getFocusedLoginAccount();

      if (Convert.ToBoolean(dr["Aktiv"]))
      {
        GlobalData.DB.updateBenutzer(dr["ID"].ToString(),
                                     dr["NTACCOUNT"].ToString(),
                                     dr["LoginAccount"].ToString(),
                                     dr["Vorname"].ToString(),
                                     dr["Nachname"].ToString(),
                                     Convert.ToBoolean(dr["Autologin"]),
                                     false,
                                     dr["Password"].ToString(),
                                     dr["Email"].ToString(),
                                     dr["Telefon"].ToString());
        aktualisiere();
      }
      else
      {
        GlobalData.DB.updateBenutzer(dr["ID"].ToString(),
                                     dr["NTACCOUNT"].ToString(),
                                     dr["LoginAccount"].ToString(),
                                     dr["Vorname"].ToString(),
                                     dr["Nachname"].ToString(),
                                     Convert.ToBoolean(dr["Autologin"]),
                                     true,
                                     dr["Password"].ToString(),
                                     dr["Email"].ToString(),
                                     dr["Telefon"].ToString());
        aktualisiere();
      }
    }

    /// <summary>
    /// Reloads the user table with the current checkbox state and shows all rows; the search box
    /// text is left unchanged, so the list may not match the text shown there.
    /// </summary>
    public void aktualisiere()
    {
      tblBenutzer = GlobalData.DB.getBenutzer(tscbAktivesPersonal.Checked);
      filterBenutzer("");
    }

    /// <summary>
    /// ID of the currently selected user, or "" when nothing is selected;
    /// tsmiBenutzerrechteAnzeigen_Click only opens the rights window when this is non-empty.
    /// </summary>
    private string _sLastSelectedUserID = "";

    /// <summary>
    /// Each selection change first resets the remembered ID, then refills the group control's
    /// assigned and available lists for the new first selected user and enables or disables the
    /// edit and delete buttons.
    /// </summary>
    private void huDListView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      _sLastSelectedUserID = "";
      if (ListView1.SelectedItems.Count > 0)
      {
        DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
        string strUserID = dr["ID"].ToString();

        _sLastSelectedUserID = strUserID;

        //Einfügen der Gruppen, die der Benutzer hat, in die Spalte Anzeigen von ctrlUserGroupManagement
        ctrlUserGroupManagement1.getUserGroupsAndFillListView(strUserID);

        //Die restlichen Gruppen in der Spalte Verfügbare Gruppen einfügen
        ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(strUserID);

        tsbtnBenutzerAendern.Enabled = true;
        tsbtnBenutzerLoeschen.Enabled = true;
      }
      else
      {
        tsbtnBenutzerAendern.Enabled = false;
        tsbtnBenutzerLoeschen.Enabled = false;
      }
    }

    private void huDListView1_Resize(object sender, EventArgs e)
    {
      // Splits the list width minus 80 pixels evenly, applying the same width to all seven
      // columns. Example: a list width of 680 gives (680 - 80) / 6 = 100 pixels per column.
      int width = (ListView1.Width - 80) / 6;
      ListView1.Columns[0].Width = width;
      ListView1.Columns[1].Width = width;
      ListView1.Columns[2].Width = width;
      ListView1.Columns[3].Width = width;
      ListView1.Columns[4].Width = width;
      ListView1.Columns[5].Width = width;
      ListView1.Columns[6].Width = width;

    }

    /// <summary>
    /// Input containing an apostrophe only colours the box with ColorSelection_2 and leaves the
    /// list unchanged; other non-blank text filters the list, and blank or whitespace-only text
    /// resets the colour to white and filters with that text.
    /// </summary>
    private void tstxtSuchen_TextChanged(object sender, EventArgs e)
    {
      // The pattern matches any single character other than an apostrophe, so a match means the
      // text holds at least one such character.
      Regex reg = new Regex("[^']");
      
      if (tstxtSuchen.Text.Trim().Length > 0)
      {
        if (tstxtSuchen.Text.Contains("'"))
        {
          tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
        }
        else if (reg.Match(tstxtSuchen.Text).Success)
        {
          tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
          string suchBenutzerDB = tstxtSuchen.Text;
          filterBenutzer(suchBenutzerDB);
        }
        else
        {
          tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
        }
      }
      else
      {
        tstxtSuchen.BackColor = Color.White;
        string suchBenutzerAll = tstxtSuchen.Text;
        filterBenutzer(suchBenutzerAll);
      }
    }

    /// <summary>
    /// Prints only for a user with a stored barcode; the full Benutzer object is loaded by ID
    /// through the BLL and passed with the configured printer name to the preview form, and a
    /// resource message is shown when Barcode is DBNull.
    /// </summary>
    private void barcodeDruckenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (ListView1.SelectedItems.Count > 0)
      {
        DataRow drVorname = getFocusedLoginAccount();
        if (drVorname != null)
        {
          if (drVorname["Barcode"] != DBNull.Value)
          {
            string barcodetxt = drVorname["Barcode"].ToString();
            int iid = Convert.ToInt32(drVorname["ID"].ToString());

            ZenraVo.BLL.BenutzerDB bpos = new ZenraVo.BLL.BenutzerDB(GlobalData.DB.DAL);
            ZenraVo.BLL.Benutzer benutzer= bpos.GetBenutzer(iid);

            ZenraVo.CTR.frmBarcodePreview frmbarcodepreviewform = new ZenraVo.CTR.frmBarcodePreview(GlobalData.PrinterName,benutzer, barcodetxt);
            frmbarcodepreviewform.ShowDialog();
          }
          else
          {
            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen363", GlobalData.CultureInfo));
          }
        }
      }
    }

    #region ListView1 Sorting

    /// <summary>
    /// Compares items by their main text. Both values are tried as decimals, then both as dates,
    /// and otherwise compared as strings, so "9" sorts before "10" instead of after it as plain
    /// text would; Descending inverts the sign.
    /// </summary>
    private class ListViewItemComparerText : IComparer
    {
      private int _col;
      private System.Windows.Forms.SortOrder _order;

      public ListViewItemComparerText()
      {
        _col = 0;
        _order = SortOrder.Ascending;
      }

      public ListViewItemComparerText(int col, System.Windows.Forms.SortOrder order)
      {
        _col = col;
        _order = order;
      }

      public int Compare(object x, object y)
      {
        int returnVal = -1;

        string xValue = ((ListViewItem)x).Text;
        string yValue = ((ListViewItem)y).Text;

        decimal xdecimalValue, ydecimalValue;
        if (decimal.TryParse(xValue, out xdecimalValue) && decimal.TryParse(yValue, out ydecimalValue))
        {
          returnVal = System.Decimal.Compare(xdecimalValue, ydecimalValue);
        }
        else
        {
          DateTime xdateValue, ydateValue;
          if (DateTime.TryParse(xValue, out xdateValue) && DateTime.TryParse(yValue, out ydateValue))
          {
            returnVal = DateTime.Compare(xdateValue, ydateValue);
          }
          else
          {
            returnVal = String.Compare(xValue, yValue);
          }
        }

        // Die Spalten sortieren absteigend falls diese umgedreht wird.
        if (_order == SortOrder.Descending)
          returnVal *= -1;

        return returnVal;
      }
    }


    /// <summary>
    /// Same comparison chain as ListViewItemComparerText, but it reads subitem _col, so it serves
    /// columns after the first.
    /// </summary>
    private class ListViewSubItemComparerText : IComparer
    {
      private int _col;
      private System.Windows.Forms.SortOrder _order;

      public ListViewSubItemComparerText()
      {
        _col = 0;
        _order = SortOrder.Ascending;
      }

      public ListViewSubItemComparerText(int col, System.Windows.Forms.SortOrder order)
      {
        _col = col;
        _order = order;
      }

      public int Compare(object x, object y)
      {
        int returnVal = -1;

        string xValue = ((ListViewItem)x).SubItems[_col].Text;
        string yValue = ((ListViewItem)y).SubItems[_col].Text;

        decimal xdecimalValue, ydecimalValue;
        if (decimal.TryParse(xValue, out xdecimalValue) && decimal.TryParse(yValue, out ydecimalValue))
        {
          returnVal = Decimal.Compare(xdecimalValue, ydecimalValue);
        }
        else
        {
          DateTime xdateValue, ydateValue;
          if (DateTime.TryParse(xValue, out xdateValue) && DateTime.TryParse(yValue, out ydateValue))
          {
            returnVal = DateTime.Compare(xdateValue, ydateValue);
          }
          else
          {
            returnVal = String.Compare(xValue, yValue);
          }
        }

        // Die Spalten sortieren absteigend falls diese umgedreht wird.
        if (_order == SortOrder.Descending)
          returnVal *= -1;

        return returnVal;
      }
    }

    /// <summary>
    /// Clicking a new column sorts ascending, and clicking the same column again toggles between
    /// ascending and descending. Column 0 uses the main item text and other columns the matching
    /// subitem; assigning ListViewItemSorter makes the ListView re-sort with that comparer. An
    /// empty list returns early.
    /// </summary>
    private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      if (ListView1.Items.Count == 0)
        return;
      
      for (int i = 0; i < ListView1.Columns.Count; i++)
      {
        // Any header sort image is cleared before the new order is applied.
        ListView1.Columns[i].ImageKey = null;
      }

      if (e.Column != _sortcol)
      {
        _sortcol = e.Column;
        ListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
      }
      else
      {
        if (ListView1.Sorting == System.Windows.Forms.SortOrder.Ascending)
        {
          ListView1.Sorting = System.Windows.Forms.SortOrder.Descending;
        }
        else
        {
          ListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
        }
      }

      if (_sortcol == 0)
      {
        ListView1.ListViewItemSorter = new ListViewItemComparerText(e.Column, ListView1.Sorting);
      }
      else
      {
        ListView1.ListViewItemSorter = new ListViewSubItemComparerText(e.Column, ListView1.Sorting);
      }
    }
    #endregion

    /// <summary>
    /// Reloads the table with the new checkbox state and shows all rows, the same steps as
    /// aktualisiere.
    /// </summary>
    private void tscbAktivesPersonal_Click(object sender, EventArgs e)
    {

      tblBenutzer = GlobalData.DB.getBenutzer(tscbAktivesPersonal.Checked);
      filterBenutzer("");
    }

    /// <summary>
    /// Opens a non-modal rights window for the remembered user ID, so several can stay open at
    /// once.
    /// </summary>
    private void tsmiBenutzerrechteAnzeigen_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(_sLastSelectedUserID))
      {
        Benutzerrechte forma = new Benutzerrechte();
        forma.enumRights(_sLastSelectedUserID);
        forma.Show();
      }
    }

    /// <summary>
    /// Disposes the designer components container, which owns the context menu, then lets the base
    /// class release the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Designer-built layout. Besides the menu items, the toolbar buttons reuse the menu handlers,
    /// ListView1.DoubleClick calls the edit handler, and the column order (Vorname to LDAP) must
    /// stay in step with the subitem order in filterBenutzer and the seven column indices in
    /// huDListView1_Resize.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerVerwaltung));
      this.cmBenutzer = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.neuerBenutzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.benutzerÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.benutzerLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.barcodeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiBenutzerrechteAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripBenutzer = new System.Windows.Forms.ToolStrip();
      this.tsbtnNeuerBenutzer = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnBenutzerAendern = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnBenutzerLoeschen = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
      this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tscbAktivesPersonal = new ZenraVo.CTR.HudToolStrip_Checkbox();
      this.ListView1 = new System.Windows.Forms.ListView();
      this.colVorname = new System.Windows.Forms.ColumnHeader();
      this.colNachname = new System.Windows.Forms.ColumnHeader();
      this.colLoginAccount = new System.Windows.Forms.ColumnHeader();
      this.colNTAccount = new System.Windows.Forms.ColumnHeader();
      this.colEmail = new System.Windows.Forms.ColumnHeader();
      this.colTelefon = new System.Windows.Forms.ColumnHeader();
      this.splitter2 = new System.Windows.Forms.Splitter();
      this.ctrlUserGroupManagement1 = new RaltaNo.ctrlUserGroupManagement();
      this.colLDAP = new System.Windows.Forms.ColumnHeader();
      this.cmBenutzer.SuspendLayout();
      this.toolStripBenutzer.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmBenutzer
      // 
      this.cmBenutzer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.neuerBenutzerToolStripMenuItem,
        this.benutzerÄndernToolStripMenuItem,
        this.benutzerLöschenToolStripMenuItem,
        this.barcodeDruckenToolStripMenuItem,
        this.tsmiBenutzerrechteAnzeigen});
      this.cmBenutzer.Name = "cmBenutzer";
      resources.ApplyResources(this.cmBenutzer, "cmBenutzer");
      this.cmBenutzer.Opening += new System.ComponentModel.CancelEventHandler(this.cmBenutzer_Opening);
      // 
      // neuerBenutzerToolStripMenuItem
      // 
      this.neuerBenutzerToolStripMenuItem.Image = ZenraVo.Properties.Resources.add;
      this.neuerBenutzerToolStripMenuItem.Name = "neuerBenutzerToolStripMenuItem";
      resources.ApplyResources(this.neuerBenutzerToolStripMenuItem, "neuerBenutzerToolStripMenuItem");
      this.neuerBenutzerToolStripMenuItem.Click += new System.EventHandler(this.neuerBenutzerToolStripMenuItem_Click);
      // 
      // benutzerÄndernToolStripMenuItem
      // 
      this.benutzerÄndernToolStripMenuItem.Image = ZenraVo.Properties.Resources.edit;
      this.benutzerÄndernToolStripMenuItem.Name = "benutzerÄndernToolStripMenuItem";
      resources.ApplyResources(this.benutzerÄndernToolStripMenuItem, "benutzerÄndernToolStripMenuItem");
      this.benutzerÄndernToolStripMenuItem.Click += new System.EventHandler(this.benutzerÄndernToolStripMenuItem_Click);
      // 
      // benutzerLöschenToolStripMenuItem
      // 
      this.benutzerLöschenToolStripMenuItem.Image = ZenraVo.Properties.Resources.delete;
      this.benutzerLöschenToolStripMenuItem.Name = "benutzerLöschenToolStripMenuItem";
      resources.ApplyResources(this.benutzerLöschenToolStripMenuItem, "benutzerLöschenToolStripMenuItem");
      this.benutzerLöschenToolStripMenuItem.Click += new System.EventHandler(this.benutzerLöschenToolStripMenuItem_Click);
      // 
      // barcodeDruckenToolStripMenuItem
      // 
      this.barcodeDruckenToolStripMenuItem.Image = ZenraVo.Properties.Resources.barcode;
      this.barcodeDruckenToolStripMenuItem.Name = "barcodeDruckenToolStripMenuItem";
      resources.ApplyResources(this.barcodeDruckenToolStripMenuItem, "barcodeDruckenToolStripMenuItem");
      this.barcodeDruckenToolStripMenuItem.Click += new System.EventHandler(this.barcodeDruckenToolStripMenuItem_Click);
      // 
      // tsmiBenutzerrechteAnzeigen
      // 
      this.tsmiBenutzerrechteAnzeigen.Image = ZenraVo.Properties.Resources.berechtigungen;
      this.tsmiBenutzerrechteAnzeigen.Name = "tsmiBenutzerrechteAnzeigen";
      resources.ApplyResources(this.tsmiBenutzerrechteAnzeigen, "tsmiBenutzerrechteAnzeigen");
      this.tsmiBenutzerrechteAnzeigen.Click += new System.EventHandler(this.tsmiBenutzerrechteAnzeigen_Click);
      // 
      // toolStripBenutzer
      // 
      this.toolStripBenutzer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripBenutzer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsbtnNeuerBenutzer,
        this.toolStripSeparator1,
        this.tsbtnBenutzerAendern,
        this.toolStripSeparator2,
        this.tsbtnBenutzerLoeschen,
        this.toolStripSeparator3,
        this.tslblBenutzerSuchen,
        this.tstxtSuchen,
        this.toolStripSeparator4,
        this.tscbAktivesPersonal});
      resources.ApplyResources(this.toolStripBenutzer, "toolStripBenutzer");
      this.toolStripBenutzer.Name = "toolStripBenutzer";
      // 
      // tsbtnNeuerBenutzer
      // 
      this.tsbtnNeuerBenutzer.Image = ZenraVo.Properties.Resources.add;
      resources.ApplyResources(this.tsbtnNeuerBenutzer, "tsbtnNeuerBenutzer");
      this.tsbtnNeuerBenutzer.Name = "tsbtnNeuerBenutzer";
      this.tsbtnNeuerBenutzer.Click += new System.EventHandler(this.neuerBenutzerToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // tsbtnBenutzerAendern
      // 
      resources.ApplyResources(this.tsbtnBenutzerAendern, "tsbtnBenutzerAendern");
      this.tsbtnBenutzerAendern.Image = ZenraVo.Properties.Resources.edit;
      this.tsbtnBenutzerAendern.Name = "tsbtnBenutzerAendern";
      this.tsbtnBenutzerAendern.Click += new System.EventHandler(this.benutzerÄndernToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // tsbtnBenutzerLoeschen
      // 
      resources.ApplyResources(this.tsbtnBenutzerLoeschen, "tsbtnBenutzerLoeschen");
      this.tsbtnBenutzerLoeschen.Image = ZenraVo.Properties.Resources.delete;
      this.tsbtnBenutzerLoeschen.Name = "tsbtnBenutzerLoeschen";
      this.tsbtnBenutzerLoeschen.Click += new System.EventHandler(this.benutzerLöschenToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // tslblBenutzerSuchen
      // 
      this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
      resources.ApplyResources(this.tslblBenutzerSuchen, "tslblBenutzerSuchen");
      // 
      // tstxtSuchen
      // 
      this.tstxtSuchen.Name = "tstxtSuchen";
      resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
      this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // tscbAktivesPersonal
      // 
      this.tscbAktivesPersonal.BackColor = System.Drawing.Color.Transparent;
      this.tscbAktivesPersonal.Checked = true;
      this.tscbAktivesPersonal.Name = "tscbAktivesPersonal";
      resources.ApplyResources(this.tscbAktivesPersonal, "tscbAktivesPersonal");
      this.tscbAktivesPersonal.Click += new System.EventHandler(this.tscbAktivesPersonal_Click);
      // 
      // ListView1
      // 
      this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colVorname,
        this.colNachname,
        this.colLoginAccount,
        this.colNTAccount,
        this.colEmail,
        this.colTelefon,
        this.colLDAP});
      this.ListView1.ContextMenuStrip = this.cmBenutzer;
      resources.ApplyResources(this.ListView1, "ListView1");
      this.ListView1.FullRowSelect = true;
      this.ListView1.HideSelection = false;
      this.ListView1.Name = "ListView1";
      this.ListView1.UseCompatibleStateImageBehavior = false;
      this.ListView1.View = System.Windows.Forms.View.Details;
      this.ListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
      this.ListView1.SelectedIndexChanged += new System.EventHandler(this.huDListView1_SelectedIndexChanged);
      this.ListView1.DoubleClick += new System.EventHandler(this.benutzerÄndernToolStripMenuItem_Click);
      this.ListView1.Resize += new System.EventHandler(this.huDListView1_Resize);
      // 
      // colVorname
      // 
      resources.ApplyResources(this.colVorname, "colVorname");
      // 
      // colNachname
      // 
      resources.ApplyResources(this.colNachname, "colNachname");
      // 
      // colLoginAccount
      // 
      resources.ApplyResources(this.colLoginAccount, "colLoginAccount");
      // 
      // colNTAccount
      // 
      resources.ApplyResources(this.colNTAccount, "colNTAccount");
      // 
      // colEmail
      // 
      resources.ApplyResources(this.colEmail, "colEmail");
      // 
      // colTelefon
      // 
      resources.ApplyResources(this.colTelefon, "colTelefon");
      // 
      // splitter2
      // 
      resources.ApplyResources(this.splitter2, "splitter2");
      this.splitter2.Name = "splitter2";
      this.splitter2.TabStop = false;
      // 
      // ctrlUserGroupManagement1
      // 
      this.ctrlUserGroupManagement1.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.ctrlUserGroupManagement1, "ctrlUserGroupManagement1");
      this.ctrlUserGroupManagement1.Name = "ctrlUserGroupManagement1";
      // 
      // colLDAP
      // 
      resources.ApplyResources(this.colLDAP, "colLDAP");
      // 
      // BenutzerVerwaltung
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ActiveBorder;
      this.Controls.Add(this.ctrlUserGroupManagement1);
      this.Controls.Add(this.splitter2);
      this.Controls.Add(this.ListView1);
      this.Controls.Add(this.toolStripBenutzer);
      this.Name = "BenutzerVerwaltung";
      this.cmBenutzer.ResumeLayout(false);
      this.toolStripBenutzer.ResumeLayout(false);
      this.toolStripBenutzer.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
