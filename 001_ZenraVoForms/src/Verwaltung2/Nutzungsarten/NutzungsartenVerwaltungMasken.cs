/*
 * A Windows Forms control that lists the forms (Masken) linked to one usage type and, for the
 * selected form, its fields with four checkbox columns and a live preview. placeMasken must run
 * first: it stores naID and nutzungsart, which deleting, adding, the back and forward buttons and
 * drag and drop all use. Selecting a form updates MaskeSelected and then calls placeDefinitions,
 * which fills lvFelder from the database and binds inventarDetails1 to the same rows.
 * Double-clicking the Editierbar or Pflichtfeld cell writes that value. The form order is kept as
 * a Reihenfolge number per form that is rewritten by swaps, shifts and renumbering from 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;
using ZenraVo.CTR;
using ZenraVo.Forms.Details.Controls;
using ZenraVo.Forms.Verwaltung2.Nutzungsarten.Masken;
using GarbeRa;
using HuDREPORTS;
using ElnoNoIvContent.Contract;
using HuDIvWizard;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ElnoNoIvContent.Contract;

namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten
{
   public class NutzungsartenVerwaltungMasken : System.Windows.Forms.UserControl
   {

      /// <summary>
      /// Raised by the MaskeSelected setter only when the value changes. getCountOnSelectedMasken
      /// also raises it directly whenever no form is selected, so a change from true to false there
      /// raises it twice.
      /// </summary>
      public event OnChangedDelegate OnMaskeSelectedChanged;
      public delegate void OnChangedDelegate(object sender, EventArgs e);

      /// <summary>
      /// True while lvMasken has a selection. It is set by lvMasken_SelectedIndexChanged and reset
      /// by getCountOnSelectedMasken. Assigning the current value does nothing.
      /// </summary>
      public bool MaskeSelected
      {
         get 
         { 
            return maskeSelected; 
         }
         set
         { 
            if(maskeSelected != value)
            {
               maskeSelected = value;
               if(OnMaskeSelectedChanged != null)
                  OnMaskeSelectedChanged(this,new EventArgs());
            }
         }
      }

      #region Variablendeklaration

      /// <summary>
      /// Starts false, so the first selected form raises OnMaskeSelectedChanged.
      /// </summary>
      private bool maskeSelected = false;
      /// <summary>
      /// The four checkbox columns are added after the three text columns from InitializeComponent,
      /// so they get column indices 3 to 6. placeDefinitions adds the boolean subitems in that same
      /// order. The double-click handler tells them apart by comparing header text with boolcol and
      /// boolcol4.
      /// </summary>
      private ElnoNoBoolColumnHeader boolcol;
      private ElnoNoBoolColumnHeader boolcol2;
      private ElnoNoBoolColumnHeader boolcol3;
      private ElnoNoBoolColumnHeader boolcol4;
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// Usage-type ID from the last placeMasken call. Loading and renumbering read the forms by
      /// this value, while the swaps and shifts write with nutzungsart.ID.
      /// </summary>
      private int naID;
      ZenraVo.BLL.Nutzungsart nutzungsart;
      /// <summary>
      /// Form item currently highlighted during a drag, so its colour can be reset when the pointer
      /// moves elsewhere.
      /// </summary>
      ListViewItem oldMaske = null;
      /// <summary>
      /// Item captured in lvMasken_ItemDrag. lvMasken_DragDrop reads this field instead of the drag
      /// data.
      /// </summary>
      ListViewItem draggedMaske = null;            
      #endregion
      
      #region Konstruktor

      /// <summary>
      /// Hides the toolbar and master-data area of the preview and adds the four editable checkbox
      /// columns with tick and box images. It then runs the field formatting and language change
      /// over the whole control.
      /// </summary>
      public NutzungsartenVerwaltungMasken()
      {
         InitializeComponent();
         inventarDetails1.setToolbarVisible(false);
         inventarDetails1.setStammdatenVisible(false);
         boolcol = new ElnoNoBoolColumnHeader("Editierbar", 100);
         boolcol.Editable = true;
         boolcol.TrueImage = Properties.Resources.Haken;
         boolcol.FalseImage = Properties.Resources.Kasten;
         boolcol2 = new ElnoNoBoolColumnHeader("Selektion", 100);
         boolcol2.Editable = true;
         boolcol2.TrueImage = Properties.Resources.Haken;
         boolcol2.FalseImage = Properties.Resources.Kasten;
         boolcol3 = new ElnoNoBoolColumnHeader("Maskenübergreifend", 120);
         boolcol3.Editable = true;
         boolcol3.TrueImage = Properties.Resources.Haken;
         boolcol3.FalseImage = Properties.Resources.Kasten;
         boolcol4 = new ElnoNoBoolColumnHeader("Pflichtfeld", 120);
         boolcol4.Editable = true;
         boolcol4.TrueImage = Properties.Resources.Haken;
         boolcol4.FalseImage = Properties.Resources.Kasten;
         lvFelder.Columns.Add(boolcol);
         lvFelder.Columns.Add(boolcol2);
         lvFelder.Columns.Add(boolcol3);
         lvFelder.Columns.Add(boolcol4);
         GlobalData.Feldformat.Format(this);
         clsSprache.changeLanguage(this);
      }

      #endregion


      /// <summary>
      /// Stellt alle Masken der Nutzungsart dar
      /// </summary>
      /// <param name="pNAID">ID der Nutzungsart</param>
      public void placeMasken(int pNAID, ZenraVo.BLL.Nutzungsart pNutzungsart)
      {
         // Both values are stored first because every later action on this control reads them.
         naID = pNAID;
         nutzungsart = pNutzungsart;
         // A new one-image list is built on each call, and every form item uses image index 0 at
         // 60x60 pixels.
         ImageList iconList = new ImageList();
         iconList.ColorDepth = ColorDepth.Depth32Bit;
         iconList.ImageSize = new Size(60, 60);
         iconList.Images.Add(Properties.Resources.GlobalAnsicht);
         lvMasken.LargeImageList = iconList;
         // Each item label puts Reihenfolge before the name, so a row with Reihenfolge 2 and Name
         // "Kopf" shows as "2) Kopf". The DataRow stays in Tag for later ID lookups.
         DataTable TBL_Nutzungsarten_Masken = GlobalData.DB.getMaskenByNutzungsart(naID);
         lvMasken.Items.Clear();
         foreach (DataRow item in TBL_Nutzungsarten_Masken.Rows)
         {
            ListViewItem maske = new ListViewItem(item["Reihenfolge"] + ") " + item["Name"].ToString(), 0);
            maske.Tag = item;
            lvMasken.Items.Add(maske);
         }
         // With no forms nothing can be selected to refresh the field list, so it and the preview
         // are cleared here. When forms do exist, the fields shown before stay until a form is
         // selected.
         if (TBL_Nutzungsarten_Masken.Rows.Count == 0)
         {
            lvFelder.Items.Clear();
            inventarDetails1.Visible = false;
         }
         // nutzungsart is dereferenced here, so placeMasken needs a non-null usage type.
         tslblWarengruppenName.Text = nutzungsart.Bezeichnung;
      }

      /// <summary>
      /// Stellt die Felder der Maske dar
      /// </summary>
      /// <param name="pMaskenID">ID der Maske</param>
      public void placeDefinitions(int pMaskenID)
      {
         // Rebuilds the field list for one form and rebinds the preview to the same rows.
         inventarDetails1.Visible = true;
         lvFelder.Items.Clear();
         DataTable felder = GlobalData.DB.getFelderByMaskenID(pMaskenID);         
         CheckBox chkBox = new CheckBox();        
         foreach(DataRow item in felder.Rows)
         {
            // Subitems must follow the column order: name as item text, then data type, regex, and
            // Editierbar, Selektion, Maskenübergreifend and Pflichtfeld as boolean subitems at
            // indices 3 to 6.
            ElnoNoListViewItem feldItem = new ElnoNoListViewItem(item["Name"].ToString());
            // getDatentyp turns the stored code into a display label. Codes it does not know give
            // an empty cell.
            feldItem.SubItems.Add(getDatentyp(item["DatentypCode"].ToString()));
            feldItem.SubItems.Add(item["Regex"].ToString());
            // Convert.ToBoolean throws on DBNull, so all four flag columns must hold a value for
            // every field row.
            if ((Convert.ToBoolean(item["Editierbar"])) == true)
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
            }
            else
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
            }
            if ((Convert.ToBoolean(item["SelectionBox"])) == true)
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
            }
            else
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
            }
            if ((Convert.ToBoolean(item["MaskenUebergreifend"])) == true)
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
            }
            else
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
            }
            if ((Convert.ToBoolean(item["Pflichtfeld"])) == true)
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
            }
            else
            {
               feldItem.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
            }
            // The DataRow in Tag is what getSelectedFeldID and the double-click handler read ID
            // and MaskenUebergreifend from.
            feldItem.Tag = item;
            lvFelder.Items.Add(feldItem);
         }
         // The preview is built from the same DataTable as the list. IgnoreRights is set before
         // setControl is called.
         InventarDetailsBinder binder = new InventarDetailsBinder(inventarDetails1, felder);
         binder.IgnoreRights = true;
         binder.setControl(true);
         inventarDetails1.Show();
      }

      /// <summary>
      /// ändert beim Selektieren der Maske den Status des MaskenSelected und ruft PlaceDefinition auf
      /// </summary>
      private void lvMasken_SelectedIndexChanged(object sender, EventArgs e)
      {
         // When several forms are selected, only the first one drives the field list.
         if (lvMasken.SelectedIndices.Count > 0)
         {
            MaskeSelected=true;
            // Tag holds the form's DataRow from placeMasken, and its ID column is the form ID
            // passed on.
            DataRow item = (DataRow)lvMasken.SelectedItems[0].Tag;
            placeDefinitions(Convert.ToInt32(item["ID"].ToString()));
         }
         else
            MaskeSelected=false;
      }


      /// <summary>
      /// Diese Methode gibt die ID des gerade ausgewählten Feldes an Felder View zurück
      /// </summary>
      /// <returns>FeldID</returns>
      public int getSelectedFeldID()
      {
         // Returns -1 when no field is selected. lvFelder has MultiSelect off, so at most one row
         // can be selected.
         int feldid = -1;
         if (lvFelder.SelectedIndices.Count > 0)
         {
            ListViewItem item = lvFelder.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            feldid = Convert.ToInt32(row["ID"]);
         }
         return feldid;
      }


      /// <summary>
      /// Diese Methode gibt die Anzehl der gerade ausgewählten Felder an Felder View zurück
      /// </summary>
      /// <returns>Anzahl der ausgewählten Felder</returns>
      public int getCountOnSelectedFelder()
      {
         // This is 0 or 1 because lvFelder does not allow multiple selection.
         return lvFelder.SelectedItems.Count;
      }

      /// <summary>
      /// Diese Methode gibt die Anzehl der gerade ausgewählten Masken an Felder View zurück
      /// </summary>
      /// <returns>Anzahl der ausgewählten Masken</returns>
      public int getCountOnSelectedMasken()
      {
         // Besides counting, this resets MaskeSelected and notifies listeners whenever no form is
         // selected.
         if (lvMasken.SelectedItems.Count == 0)
         {
            MaskeSelected = false;
            if (OnMaskeSelectedChanged != null)
               OnMaskeSelectedChanged(this, new EventArgs());
         }

         return lvMasken.SelectedItems.Count;
      }

      /// <summary>
      /// Gibt den Namen der ausgewählten Maske für die Updatefunktion zurück
      /// </summary>
      /// <returns>Liefert Namen der ausgewählten Maske</returns>
      public string getSelectedMaskenName()
      {
         // Returns the name of the first selected form, or null if none is selected.
         if (lvMasken.SelectedIndices.Count > 0)
         {
            ListViewItem item = lvMasken.SelectedItems[0];
            DataRow d = ((DataRow)item.Tag);
            string name = d["Name"].ToString();
            return name;
         }
         else
            return null;
      }

      /// <summary>
      /// Gibt die ID der ausgewählten Nutzungsart für die Updatefunktion zurück
      /// </summary>
      /// <returns>Liefert ID der ausgewählten Nutzungsart</returns>
      public string getSelectedWarenGruppenID()
      {
         // Returns naID as text. Before placeMasken is called this is "0", the default of the int
         // field.
         if (!naID.ToString().Equals(""))
         {
            return naID.ToString();
         }
         else
            return null;
      }

      /// <summary>
      /// Ermittelt den Datentyp der Bezeichnung nach
      /// </summary>
      /// <param name="Code">Code</param>
      /// <returns>Bezeichnung</returns>
      private string getDatentyp(string Code)
      {
         // For example "BIT" gives "Ja/Nein". The switch is case-sensitive, so "bit" or any other
         // code gives "".
         string bez = "";
         switch (Code)
         {
            case "VARCHAR":
                bez = "Text";
                break;
            case "BIT":
                bez = "Ja/Nein";
                break;
            case "DATETIME":
                bez = "Datum";
                break;
         }

         return bez;
      }

      /// <summary>
      /// Löscht alle angezeigten Items der Felder
      /// </summary>
      public void clearAllItems()
      {
         // Hides the preview together with the list, so no preview stays visible without its
         // fields.
         lvFelder.Items.Clear();
         inventarDetails1.Hide();
      }

      /// <summary>
      /// Entfernt die ausgewählten Masken aus der Nutzungsart
      /// </summary>
      public void MaskeLoeschen()
      {
         // getCountOnSelectedMasken also resets MaskeSelected when nothing is selected. Deleting
         // needs the user's Yes in the localized confirmation box.
         if (getCountOnSelectedMasken() > 0)
         {
            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen441", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen442", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
               // Removes the link between this usage type and each selected form.
               foreach (ListViewItem item in lvMasken.SelectedItems)
               {
                  DataRow row = (DataRow)item.Tag;
                  int MaskenID = Convert.ToInt32(row["ID"]);
                  GlobalData.DB.deleteMaskeFromNutzungsarten_Masken(naID, MaskenID);
               }
               // The remaining forms are renumbered 1..n in the order getMaskenByNutzungsart
               // returns them. If that order is 1, 3, 4 after the form at 2 was removed, they
               // become 1, 2, 3.
               DataTable TBL_Masken = GlobalData.DB.getMaskenByNutzungsart(naID);
               int reihenfolge = 1;
               if (TBL_Masken.Rows.Count > 0)
               {
                  foreach (DataRow row in TBL_Masken.Rows)
                  {
                     GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(naID, Convert.ToInt32(row["ID"]), reihenfolge);
                     reihenfolge++;
                  }
               }
               // Reloads the list so the labels show the new numbers.
               placeMasken(naID, nutzungsart);
            }
         }
      }

      /// <summary>
      /// Fügt der Nutzungsart weitere Masken hinzu
      /// </summary>
      public void MaskeHinzufuegen()
      {
         // Does nothing until placeMasken has set a usage type.
         if (nutzungsart != null)
         {
            // The dialog opens only if getExtraMaskenByNutzungsartID returns at least one form.
            // Otherwise a localized message is shown.
            DataTable masken = GlobalData.DB.getExtraMaskenByNutzungsartID(nutzungsart.ID);
            if (masken.Rows.Count > 0)
            {
               MaskeHinzufuegen ma = new MaskeHinzufuegen(nutzungsart.ID, masken);
               // The dialog is modal. The list is reloaded after it closes, whatever the dialog
               // result.
               ma.ShowDialog();
               placeMasken(naID, nutzungsart);
            }
            else
               MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen443", GlobalData.CultureInfo));
         }
      }

      /// <summary>
      /// beim Doppelklick auf eine Ja/Nein-Spalte des Feldes wird der Wert gespeichert
      /// </summary>
      private void lvFelder_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         // The clicked row gives the subitem under the mouse, while the field ID and flags come
         // from the selected row.
         if (lvFelder.SelectedItems.Count > 0)
         {
            int SubItemAtMouseXColumnIndex=0;
            ListViewItem.ListViewSubItem subItemAtMouseX = null;

            ElnoNoListViewItem itemAtMouseY = lvFelder.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
            if (itemAtMouseY == null)
               return;
            // Hit test: column widths are added from the row's left edge until the running right
            // edge passes e.X. With Left 0, widths 150, 80, 120 and e.X 260, the sums 150, 230,
            // 350 stop at index 2, the regex column.
            int subItemAtMouseXLowerBound = itemAtMouseY.Bounds.Left;
            for (SubItemAtMouseXColumnIndex = 0; SubItemAtMouseXColumnIndex < lvFelder.Columns.Count; SubItemAtMouseXColumnIndex++)
            {
               subItemAtMouseXLowerBound += lvFelder.Columns[SubItemAtMouseXColumnIndex].Width;
               if (subItemAtMouseXLowerBound > e.X)
               {
                  subItemAtMouseXLowerBound -= lvFelder.Columns[SubItemAtMouseXColumnIndex].Width;
                  subItemAtMouseX = itemAtMouseY.SubItems[SubItemAtMouseXColumnIndex];
                  break;
               }
            }
            // A click to the right of the last column leaves the index equal to Columns.Count and
            // ends the handler.
            if (SubItemAtMouseXColumnIndex >= lvFelder.Columns.Count)
               return;
            object columnheader = lvFelder.Columns[SubItemAtMouseXColumnIndex];

            DataRow drFeld = (DataRow)lvFelder.SelectedItems[0].Tag;
            if (drFeld != null)
            {
               string FeldID = drFeld["ID"].ToString();
               bool FelderUebergreifend = Convert.ToBoolean(drFeld["MaskenUebergreifend"]);
               // Only the four checkbox columns react, found by an exact type comparison.
               if (columnheader.GetType() == typeof(ElnoNoBoolColumnHeader))
               {
                  // placeDefinitions puts an ElnoNoBoolListViewSubItem in every checkbox column,
                  // so this cast matches those cells.
                  ElnoNoBoolListViewSubItem boolsubitem = (ElnoNoBoolListViewSubItem)subItemAtMouseX;
                  if (boolsubitem != null)
                  {
                     // Editierbar and Pflichtfeld save the value the cell holds at this moment.
                     // The other two columns only invert it in the list.
                     bool neuerSubitemWert = boolsubitem.BoolValue;
                     ElnoNoBoolColumnHeader boolheader = (ElnoNoBoolColumnHeader)lvFelder.Columns[SubItemAtMouseXColumnIndex];
                     if (boolheader.Text.Equals(boolcol.Text))
                     {
                        // The table stays empty unless the field is shared across forms, so
                        // unshared fields skip the prompt and are written directly.
                        DataTable maskenFelder = new DataTable();
                        maskenFelder.Rows.Clear();
                        if (FelderUebergreifend)
                        {
                           maskenFelder = GlobalData.DB.getMaskenByFeldID(Convert.ToInt32(FeldID));
                        }
                        // The field belongs to more than one form, and the prompt puts the count
                        // between two localized texts, for example 3. Yes writes Editierbar on the
                        // field itself. No inverts the cell back without writing.
                        if (maskenFelder.Rows.Count > 1)
                        {
                           DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen444", GlobalData.CultureInfo) + maskenFelder.Rows.Count + GlobalData.ResourceManager.GetString("Autogen445", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen446", GlobalData.CultureInfo), MessageBoxButtons.YesNo);
                           if (result == DialogResult.Yes)
                           {
                              GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(FeldID), neuerSubitemWert);
                           }
                           else
                           {
                              if (neuerSubitemWert)
                              {
                                 neuerSubitemWert = false;
                              }
                              else
                              {
                                 neuerSubitemWert = true;
                              }
                              boolsubitem.BoolValue = neuerSubitemWert;
                           }
                        }
                        else
                        {
                           // An unshared field, or a shared one found on only one form, is written
                           // without asking.
                           GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(FeldID), neuerSubitemWert);
                        }

                     }

                     // Pflichtfeld is saved per form and field, unlike Editierbar, which is saved
                     // on the field itself.
                     if (boolheader.Text.Equals(boolcol4.Text) && lvMasken.SelectedItems.Count > 0)
                     {
                        // Pflichtfeld is written per form and field, keyed by the selected form.
                        // The fields stay shown when the form is deselected; nothing is written then.
                        DataRow maskenItem = (DataRow)lvMasken.SelectedItems[0].Tag;
                        GlobalData.DB.alterPflichtfeldOnMasken_FelderByID(Convert.ToInt32(maskenItem["ID"]), int.Parse(FeldID), neuerSubitemWert);
                     }

                     // Selektion and Maskenübergreifend are only inverted in the list. Nothing is
                     // written to the database for them here.
                     if (boolheader.Text.Equals(boolcol.Text) == false && boolheader.Text.Equals(boolcol4.Text)==false)
                     {
                        if (neuerSubitemWert)
                        {
                           neuerSubitemWert = false;
                        }
                        else
                        {
                           neuerSubitemWert = true;
                        }                        
                        boolsubitem.BoolValue = neuerSubitemWert;
                     }
                  }

                  // The fields of the selected form are reloaded, so every row is rebuilt from the
                  // stored values. Without a selected form this step is skipped.
                  if (lvMasken.SelectedItems.Count == 0) return;
                  DataRow item = (DataRow)lvMasken.SelectedItems[0].Tag;
                  placeDefinitions(Convert.ToInt32(item["ID"]));
               }
            }
         }
      }
      #region Drag&Drop Vorgaenge
      /// <summary>
      /// Moves the selected form one place earlier by swapping Reihenfolge with the neighbour from
      /// getNiedrigereReihenfolgeOnMasken_Nutzungsarten. Selected 3 and neighbour 2 become 2 and 3.
      /// A form already at 1 is left alone.
      /// </summary>
      private void tsBtnZurueck_Click(object sender, EventArgs e)
      {
         if (this.lvMasken.SelectedItems.Count > 0)
         {
            try
            {
               DataRow dataMaskeItem = (DataRow)this.lvMasken.SelectedItems[0].Tag;
               int dataMaskeItemReihenfolge = Convert.ToInt32(dataMaskeItem["Reihenfolge"]);
               if (dataMaskeItemReihenfolge > 1)
               {
                  // The neighbour row gives the form ID in MaskenID and its position in
                  // Reihenfolge.
                  DataRow niedrigereReihenfolgeOnMasken_MaskenGruppen = GlobalData.DB.getNiedrigereReihenfolgeOnMasken_Nutzungsarten(nutzungsart.ID, dataMaskeItemReihenfolge);
                  if (niedrigereReihenfolgeOnMasken_MaskenGruppen != null)
                  {
                     int reihenfolgeZuAuflösendesElement = Convert.ToInt32(niedrigereReihenfolgeOnMasken_MaskenGruppen["Reihenfolge"]);
                     GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(dataMaskeItem["ID"]), reihenfolgeZuAuflösendesElement);
                     GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(niedrigereReihenfolgeOnMasken_MaskenGruppen["MaskenID"]), dataMaskeItemReihenfolge);
                     // Reloading creates new items, so the moved form is selected again by
                     // matching its ID. Selecting it raises SelectedIndexChanged, which reloads
                     // its fields.
                     placeMasken(naID, nutzungsart);
                     foreach (ListViewItem it in lvMasken.Items)
                     {
                        DataRow dataRow = it.Tag as DataRow;
                        if (dataRow != null)
                        {
                           if (Convert.ToInt32(dataRow["ID"]).Equals(Convert.ToInt32(dataMaskeItem["ID"])))
                           {
                              it.Selected = true;
                              it.Focused = true;
                              break;
                           }
                        }
                     }
                  }
                  else
                  {
                     // Without a neighbour the order has gaps or duplicates, so all forms are
                     // renumbered from 1.
                     NeuordnungReihenfolge();
                     placeMasken(naID, nutzungsart);
                  }
               }
            }
            catch (Exception ex)
            {
               // Any error is reported through GarbeRaHandler with a localized prefix and the
               // exception message. The order is then renumbered to close any half-finished swap.
               GarbeRaHandler handler = new GarbeRaHandler();
               GarbeRa.GarbeRa galbeFenException = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen447", GlobalData.CultureInfo) + ex.Message, GarbeRaLevel.Error, ex);
               handler.Handle(galbeFenException);
               NeuordnungReihenfolge();
            }
         }
      }
      private void tsbtnVor_Click(object sender, EventArgs e)
      {
         if (this.lvMasken.SelectedItems.Count > 0)
         {
            try
            {
               DataRow dataMaskeItem = ((DataRow)this.lvMasken.SelectedItems[0].Tag);
               int dataMaskeItemReihenfolge = Convert.ToInt32(dataMaskeItem["Reihenfolge"]);
               // The highest Reihenfolge is the upper limit. A form already at that position is
               // not moved.
               int hoechsteReihenfolge = GlobalData.DB.gethoechsteReihenfolgeOnNutzungsartenMasken(nutzungsart.ID);
               if (dataMaskeItemReihenfolge < hoechsteReihenfolge)
               {
                  // Same swap as tsBtnZurueck, using the next higher position as the neighbour.
                  // Selected 2 and neighbour 3 become 3 and 2.
                  DataRow hoehereReihenfolgeOnMaskenGruppen_Masken = GlobalData.DB.getHoehereReihenfolgeOnMasken_Nutzungsarten(nutzungsart.ID, dataMaskeItemReihenfolge);
                  if (hoehereReihenfolgeOnMaskenGruppen_Masken != null)
                  {
                     int reihenfolgeZuAufLoesendesElement = Convert.ToInt32(hoehereReihenfolgeOnMaskenGruppen_Masken["Reihenfolge"]);
                     GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(dataMaskeItem["ID"]), reihenfolgeZuAufLoesendesElement);
                     GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(hoehereReihenfolgeOnMaskenGruppen_Masken["MaskenID"]), dataMaskeItemReihenfolge);
                     placeMasken(naID, nutzungsart);
                     foreach (ListViewItem it in lvMasken.Items)
                     {
                        DataRow dataRow = it.Tag as DataRow;
                        if (dataRow != null)
                        {
                           if (Convert.ToInt32(dataRow["ID"]).Equals(Convert.ToInt32(dataMaskeItem["ID"])))
                           {
                              it.Selected = true;
                              it.Focused = true;
                              break;
                           }
                        }
                     }

                  }
                  else
                  {
                     // Without a higher neighbour the forms are renumbered, which also reloads the
                     // list.
                     NeuordnungReihenfolge();
                  }
               }
            }
            catch (Exception ex)
            {
               GarbeRaHandler handler = new GarbeRaHandler();
               GarbeRa.GarbeRa galbeFenException = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen447", GlobalData.CultureInfo) + ex.Message, GarbeRaLevel.Error, ex);
               handler.Handle(galbeFenException);
               NeuordnungReihenfolge();
            }
         }
      }

      /// <summary>
      /// Rewrites Reihenfolge as 1, 2, 3 and so on in the order the query returns the forms, then
      /// reloads. Rows are read by naID and written by nutzungsart.ID, so both must name the same
      /// usage type.
      /// </summary>
      private void NeuordnungReihenfolge()
      {
         DataTable maskenDataTable = GlobalData.DB.getMaskenByNutzungsart(naID);
         int i = 1;
         foreach (DataRow row in maskenDataTable.Rows)
         {
            int id = Convert.ToInt32(row["ID"].ToString());
            GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, id, i);
            i++;
         }
         placeMasken(naID, nutzungsart);
      }

      /// <summary>
      /// Turns off dropping on the field list, remembers the dragged form and starts a move.
      /// DoDragDrop returns only after the drag has ended.
      /// </summary>
      private void lvMasken_ItemDrag(object sender, ItemDragEventArgs e)
      {
         lvFelder.AllowDrop = false;
         lvMasken.AllowDrop = true;
         draggedMaske = (ListViewItem)e.Item;
         DoDragDrop(e.Item, DragDropEffects.Move);
      }

      /// <summary>
      /// Resets the last highlighted item to the background colour of lvFelder when the pointer
      /// leaves the list.
      /// </summary>
      private void lvMasken_DragLeave(object sender, EventArgs e)
      {
         if (oldMaske != null)
            oldMaske.BackColor = lvFelder.BackColor;
      }

      private void lvMasken_DragOver(object sender, DragEventArgs e)
      {
         // DragEventArgs coordinates are in screen pixels, so they are converted before the hit
         // test.
         Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
         ListViewItem listviewitem = ((ListView)sender).GetItemAt(point.X, point.Y);
         if (listviewitem != null)
         {
            listviewitem.BackColor = GlobalData.ColorSelection_1;
            e.Effect = DragDropEffects.Move;
            // Only one item stays highlighted: the previous one is reset when the pointer reaches
            // a different item.
            if (oldMaske != null && !oldMaske.Equals(listviewitem))
            {
               oldMaske.BackColor = lvMasken.BackColor;
            }
            oldMaske = listviewitem;
         }
         else
         {
            // Over empty space the drop is refused and the highlight is removed.
            e.Effect = DragDropEffects.None;
            if (oldMaske != null)
            {
               oldMaske.BackColor = lvMasken.BackColor;
            }
         }
      }

      /// <summary>
      /// Moves the dragged form to the target's position and shifts the forms in between by one,
      /// then reloads.
      /// </summary>
      private void lvMasken_DragDrop(object sender, DragEventArgs e)
      {
         DataAccessParameterCollection Dapc = new DataAccessParameterCollection();
         ListViewItem draggedItem, dropTarget;
         bool anderesZiel = true;
         Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
         dropTarget = ((ListView)sender).GetItemAt(point.X, point.Y);
         draggedItem = draggedMaske;
         // Dropping a form on itself changes nothing except the target colour.
         if (dropTarget.Equals(draggedItem))
         {
            anderesZiel = false;
         }
         if (anderesZiel)
         {
            int draggedItemReihenfolge = Convert.ToInt32(((DataRow)draggedItem.Tag)["Reihenfolge"].ToString());
            int dropTargetReihenfolge = Convert.ToInt32(((DataRow)dropTarget.Tag)["Reihenfolge"].ToString());
            // Moving down, for example from 2 onto 5: rows at 3, 4 and 5 are read first. The
            // dragged form is set to 5, and those rows become 2, 3 and 4. The dragged row is not
            // read because it is at 2.
            if (draggedItemReihenfolge < dropTargetReihenfolge)
            {
               string sql = "Select * from TBL_NUTZUNGSARTEN_Masken where NutzungsartID = " + nutzungsart.ID + " AND Reihenfolge > " + draggedItemReihenfolge + " AND Reihenfolge <= " + dropTargetReihenfolge + " order by Reihenfolge";
               DataTable dataTable = GlobalData.DB.DAL.getDataTable(sql, Dapc);
               GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(((DataRow)draggedItem.Tag)["ID"].ToString()), dropTargetReihenfolge);
               foreach (DataRow row in dataTable.Rows)
               {
                  int val = Convert.ToInt32(row["Reihenfolge"].ToString());
                  int newval = val - 1;
                  GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(row["MaskenID"].ToString()), newval);
               }
            }
            else if (draggedItemReihenfolge > dropTargetReihenfolge)
            {
               string sql = "Select * from TBL_Nutzungsarten_Masken where NutzungsartID = " + nutzungsart.ID + " AND Reihenfolge < " + draggedItemReihenfolge + " AND Reihenfolge >= " + dropTargetReihenfolge + " order by Reihenfolge";
               DataTable dataTable = GlobalData.DB.DAL.getDataTable(sql, Dapc);
               GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(((DataRow)draggedItem.Tag)["ID"].ToString()), dropTargetReihenfolge);
               foreach (DataRow row in dataTable.Rows)
               {
                  int val = Convert.ToInt32(row["Reihenfolge"].ToString());
                  int newval = val + 1;
                  GlobalData.DB.alterReihenfolgeOnNutzungsart_Masken(nutzungsart.ID, Convert.ToInt32(row["MaskenID"].ToString()), newval);
               }
            }
            else if (draggedItemReihenfolge == dropTargetReihenfolge)
            {
               // Two different items with the same Reihenfolge mean duplicate positions, so the
               // whole order is renumbered.
               NeuordnungReihenfolge();
            }
            // Reloading rebuilds every item, so the labels show the new numbers.
            placeMasken(nutzungsart.ID, nutzungsart);
         }
         // The target keeps the highlight from DragOver until it is set back to white here.
         dropTarget.BackColor = Color.White;
      }

      /// <summary>
      /// Allows a move as soon as anything enters the list. DragOver then refuses drops over empty
      /// space.
      /// </summary>
      private void lvMasken_DragEnter(object sender, DragEventArgs e)
      {
         e.Effect = DragDropEffects.Move;
      }
      #endregion

      /// <summary>
      /// löscht alle Ressourcen, die verwendet werden.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutzungsartenVerwaltungMasken));
         this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
         this.inventarDetails1 = new ZenraVo.Forms.Details.Controls.InventarDetails();
         this.neuesFeldErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.lvMasken = new System.Windows.Forms.ListView();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.splitter2 = new System.Windows.Forms.Splitter();
         this.panel1 = new System.Windows.Forms.Panel();
         this.toolStripMasken = new System.Windows.Forms.ToolStrip();
         this.tslblWarengruppenName = new System.Windows.Forms.ToolStripLabel();
         this.toolStripFelder = new System.Windows.Forms.ToolStrip();
         this.tsBtnZurueck = new System.Windows.Forms.ToolStripButton();
         this.tsbtnVor = new System.Windows.Forms.ToolStripButton();
         this.lvFelder = new ZenraVo.CTR.ElnoNoListView();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
         this.toolStripMasken.SuspendLayout();
         this.toolStripFelder.SuspendLayout();
         this.SuspendLayout();
         // 
         // columnHeader5
         // 
         resources.ApplyResources(this.columnHeader5, "columnHeader5");
         // 
         // columnHeader6
         // 
         resources.ApplyResources(this.columnHeader6, "columnHeader6");
         // 
         // neuesFeldErstellenToolStripMenuItem
         // 
         this.neuesFeldErstellenToolStripMenuItem.Name = "neuesFeldErstellenToolStripMenuItem";
         resources.ApplyResources(this.neuesFeldErstellenToolStripMenuItem, "neuesFeldErstellenToolStripMenuItem");
         // 
         // lvMasken
         // 
         this.lvMasken.AllowDrop = true;
         resources.ApplyResources(this.lvMasken, "lvMasken");
         this.lvMasken.HideSelection = false;
         this.lvMasken.Name = "lvMasken";
         this.lvMasken.UseCompatibleStateImageBehavior = false;
         this.lvMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
         this.lvMasken.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragDrop);
         this.lvMasken.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragEnter);
         this.lvMasken.DragLeave += new System.EventHandler(this.lvMasken_DragLeave);
         this.lvMasken.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMasken_ItemDrag);
         this.lvMasken.DragOver += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragOver);
         // 
         // splitter1
         // 
         resources.ApplyResources(this.splitter1, "splitter1");
         this.splitter1.Name = "splitter1";
         this.splitter1.TabStop = false;
         // 
         // splitter2
         // 
         resources.ApplyResources(this.splitter2, "splitter2");
         this.splitter2.Name = "splitter2";
         this.splitter2.TabStop = false;
         // 
         // panel1
         // 
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         this.panel1.Controls.Add(this.inventarDetails1);
         // 
         // inventarDetails1
         // 
         this.inventarDetails1.AutoScroll = true;
         this.inventarDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.inventarDetails1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.inventarDetails1.Location = new System.Drawing.Point(0, 0);
         this.inventarDetails1.MinimumSize = new System.Drawing.Size(400, 100);
         this.inventarDetails1.Name = "inventarDetails1";
         this.inventarDetails1.Size = new System.Drawing.Size(487, 205);
         this.inventarDetails1.TabIndex = 1;
         // 
         // toolStripMasken
         // 
         this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblWarengruppenName});
         resources.ApplyResources(this.toolStripMasken, "toolStripMasken");
         this.toolStripMasken.Name = "toolStripMasken";
         // 
         // tslblWarengruppenName
         // 
         this.tslblWarengruppenName.Name = "tslblWarengruppenName";
         resources.ApplyResources(this.tslblWarengruppenName, "tslblWarengruppenName");
         // 
         // toolStripFelder
         // 
         this.toolStripFelder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStripFelder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnZurueck,
            this.tsbtnVor});
         resources.ApplyResources(this.toolStripFelder, "toolStripFelder");
         this.toolStripFelder.Name = "toolStripFelder";
         // 
         // tsBtnZurueck
         // 
         this.tsBtnZurueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.tsBtnZurueck, "tsBtnZurueck");
         this.tsBtnZurueck.Name = "tsBtnZurueck";
         this.tsBtnZurueck.Click += new System.EventHandler(this.tsBtnZurueck_Click);
         // 
         // tsbtnVor
         // 
         this.tsbtnVor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.tsbtnVor, "tsbtnVor");
         this.tsbtnVor.Name = "tsbtnVor";
         this.tsbtnVor.Click += new System.EventHandler(this.tsbtnVor_Click);
         // 
         // lvFelder
         // 
         this.lvFelder.BackColor = System.Drawing.SystemColors.Window;
         this.lvFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
         resources.ApplyResources(this.lvFelder, "lvFelder");
         this.lvFelder.FullRowSelect = true;
         this.lvFelder.MultiSelect = false;
         this.lvFelder.Name = "lvFelder";
         this.lvFelder.OwnerDraw = true;
         this.lvFelder.UseCompatibleStateImageBehavior = false;
         this.lvFelder.View = System.Windows.Forms.View.Details;
         this.lvFelder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFelder_MouseDoubleClick);
         // 
         // columnHeader1
         // 
         resources.ApplyResources(this.columnHeader1, "columnHeader1");
         // 
         // columnHeader2
         // 
         resources.ApplyResources(this.columnHeader2, "columnHeader2");
         // 
         // columnHeader4
         // 
         resources.ApplyResources(this.columnHeader4, "columnHeader4");
         // 
         // NutzungsartenVerwaltungMasken
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.splitter2);
         this.Controls.Add(this.lvFelder);
         this.Controls.Add(this.toolStripFelder);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.lvMasken);
         this.Controls.Add(this.toolStripMasken);
         this.Name = "NutzungsartenVerwaltungMasken";
         this.toolStripMasken.ResumeLayout(false);
         this.toolStripMasken.PerformLayout();
         this.toolStripFelder.ResumeLayout(false);
         this.toolStripFelder.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion



      /// <summary>
      /// Both tool strips are public, so a hosting form can reach them.
      /// </summary>
      public ToolStrip toolStripMasken;
      public ToolStrip toolStripFelder;
      /// <summary>
      /// Owner-drawn list with full-row single selection, which holds the text columns and the four
      /// checkbox columns.
      /// </summary>
      private ElnoNoListView lvFelder;
      /// <summary>
      /// HideSelection is off, so the selected form stays marked while the field list has focus.
      /// AllowDrop lets forms be reordered by dragging.
      /// </summary>
      private ListView lvMasken;
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.Splitter splitter2;
      private ColumnHeader columnHeader1;
      private ColumnHeader columnHeader2;
      private ColumnHeader columnHeader4;
      private ColumnHeader columnHeader5;
      private ColumnHeader columnHeader6;
      private Panel panel1;
      private ToolStripMenuItem neuesFeldErstellenToolStripMenuItem;
      private ToolStripLabel tslblWarengruppenName;
      private ToolStripButton tsBtnZurueck;
      private ToolStripButton tsbtnVor;
      /// <summary>
      /// Preview of the selected form's fields. It is bound in placeDefinitions and hidden when no
      /// form is shown.
      /// </summary>
      private ZenraVo.Forms.Details.Controls.InventarDetails inventarDetails1;

   }
}
