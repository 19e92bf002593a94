/*
 * A wizard page lists the stored masks and lets the user pick, add, change, preview, copy or
 * delete them, with every action going through GlobalData.DB. Each list item carries its source
 * DataRow in Tag and the mask ID as a string in Name, and the handlers read the selection back
 * from these two places. The MaskenObjekt passed to the constructor is shared with the other
 * wizard pages: handlers write the chosen row, its ID and a status into it before jumping to
 * wizard page 2 or 3. Deleting a mask first removes its product-group and usage-type assignments
 * (after asking), then each field's rights and link, and only then the mask itself. The list is
 * rebuilt from the database each time the page becomes active and after every delete or copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class MaskenAuswahl : InternalWizardPage
    {
        /// <summary>
        /// Shared wizard state: MaskenID, Maske and aktuellerMaskenStatus are set here and read by
        /// later pages, and MaskenID also decides which row reloadMasken selects.
        /// </summary>
        private MaskenObjekt oMaskenObject = null;
        public MaskenAuswahl(MaskenObjekt oMaskenObject)
        {
            // The designer setup must run first, because Banner and the controls it creates are
            // used by the lines below.
            InitializeComponent();
            this.oMaskenObject = oMaskenObject;
            Banner.Title = "Masken";
            Banner.Subtitle = "Übersicht aller Masken";
            // Formatting is applied last, once the banner text and all controls exist.
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Designer container, freed in Dispose when the page is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListView lvMasken;
        private Button btnAdd;
        private Button btnChange;
        private Button btnDelete;
        private GroupBox gbMasken;
        private ColumnHeader columnHeader1;
        private Button btnPreview;
        private Button bntCopy;
        private ColumnHeader columnHeader2;

        #region Methoden

        /// <summary>
        /// Runs each time the wizard shows this page, so the list always reflects the current
        /// database, including masks added or changed on later pages.
        /// </summary>
        private void MaskenAuswahl_SetActive(object sender, CancelEventArgs e)
        {
            // Sichtbarkeit der Schalter einstellen
            base.SetWizardButtons(WizardButtons.Back | 
                WizardButtons.Next);


            // Masken laden 
            reloadMasken();
        }
        /// <summary>
        /// Rebuilds the list from scratch: one item per mask row, with Name as the text,
        /// Bezeichnung as the second column, the row in Tag and the ID in Name. The row matching
        /// the shared MaskenID is selected again.
        /// </summary>
        private void reloadMasken()
        {
            // clear 
            lvMasken.Items.Clear();


            // Every row read below is expected to have the columns Name, Bezeichnung and ID.
            DataTable dtMasken = GlobalData.DB.getMasken();
            
            foreach (DataRow dr in dtMasken.Rows)
            {
                ZenraVo.CTR.ElnoNoListViewItem item = new ZenraVo.CTR.ElnoNoListViewItem(dr["Name"].ToString());
                item.SubItems.Add(dr["Bezeichnung"].ToString());
                item.Tag = dr;
                item.Name = dr["ID"].ToString();
   

                lvMasken.Items.Add(item);
                
                // A MaskenID of 0 or less means no mask has been chosen yet, so nothing is
                // preselected.
                if (oMaskenObject.MaskenID > 0)
                {
                    // Item.Name holds the ID as text, so it is converted back to compare with the
                    // stored int.
                    if (oMaskenObject.MaskenID == System.Convert.ToInt32(item.Name))
                    {
                        item.Selected = true;
                    }

                }
            }
            // Gives the first column everything but 200 pixels, which leaves that space for the
            // Bezeichnung column. For example, a list 600 wide gets a 400-wide name column.
            lvMasken.Columns[0].Width = lvMasken.Width - 200;
        }

        /// <summary>
        /// A new mask needs no selection. The status tells page 2 to start empty instead of editing
        /// a row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.Neu;
            GetWizard().SetActivePage(2); 
        }

        /// <summary>
        /// Editing needs a selection. Only the first selected item is used, even when several are
        /// selected.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0)
            {
                oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.Aendern;
                // Row and ID are stored before the jump so page 2 can fill its fields from them.
                oMaskenObject.Maske = (DataRow)lvMasken.SelectedItems[0].Tag;
                oMaskenObject.MaskenID = System.Convert.ToInt32(((DataRow)lvMasken.SelectedItems[0].Tag)["ID"].ToString());
                GetWizard().SetActivePage(2); 
             }
             else
             {
                // The same resource text is shown by every handler here when nothing is selected.
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen529", GlobalData.CultureInfo));
             }             
        }

        /// <summary>
        /// Handles the wizard's Next button. A selected mask sends the user straight to page 3,
        /// while no selection keeps the user on this page.
        /// </summary>
        private void MaskenAuswahl_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0)
            {
                // The first part is true when the status is Aendern, NeuVonStartseite or the
                // numeric value 0, and KeinStatus is added by the OR. For any other status (such
                // as Neu, unless it equals 0) the block is skipped and the event is left
                // uncancelled.
                if (!((oMaskenObject.aktuellerMaskenStatus != MaskenObjekt.Status.Aendern &
                    oMaskenObject.aktuellerMaskenStatus != 0) &
                    oMaskenObject.aktuellerMaskenStatus != MaskenObjekt.Status.NeuVonStartseite) |
                    oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.KeinStatus)
                {
                    // Only the first selected item is used when several are selected.
                    DataRow dr = (DataRow)lvMasken.SelectedItems[0].Tag;

                    oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                    oMaskenObject.Maske = dr;
                    // Resetting to KeinStatus means a later Next from this page takes this branch
                    // again.
                    oMaskenObject.aktuellerMaskenStatus = MaskenObjekt.Status.KeinStatus;
                    // Jumps directly to page 3. Cancel is then set on the event after this
                    // explicit jump.
                    GetWizard().SetActivePage(3); 
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen529", GlobalData.CultureInfo));
                // Cancelling with no selection keeps the wizard on this page after the message.
                e.Cancel = true;
            }


        }

        /// <summary>
        /// Stores the first selected mask in the shared object, because MaskenPreview receives that
        /// object and not the row.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0)
            {
                DataRow dr = (DataRow)lvMasken.SelectedItems[0].Tag;
            
                oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                oMaskenObject.Maske = dr;
                MaskenPreview form = new MaskenPreview(oMaskenObject);
                // The preview is modal, so this page stays blocked until it is closed.
                form.ShowDialog();
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen529", GlobalData.CultureInfo));
            }
        }

        /// <summary>
        /// Deletes the selected masks. The two flags record whether any processed mask is still
        /// assigned to a product group (WG) or a usage type (NA), and they pick the parts of the
        /// warning text.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool boolWGZugeorndet = false;
            bool boolNAZugeordnet = false;
            if (lvMasken.SelectedItems.Count > 0)
            {
                // A single selection gets its own confirmation, and any assignments are handled in
                // one extra question before anything is deleted.
                if (lvMasken.SelectedItems.Count == 1)
                {

                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen530", GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen109", GlobalData.CultureInfo),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        DataRow dr = (DataRow)lvMasken.SelectedItems[0].Tag;
                        
                        // The shared object is pointed at the mask being deleted, so every later
                        // query in this branch uses its ID.
                        oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                        oMaskenObject.Maske = dr;
                        // Überprüfen, ob eine Warengruppe bzw.Nutzungsart der Maske zugeordnet ist
                        DataTable dtGetWGZugeordnet = GlobalData.DB.getWarenGruppenByMaskenID(oMaskenObject.MaskenID);
                        // Any row returned means at least one product group still references this
                        // mask.
                        if (dtGetWGZugeordnet.Rows.Count > 0)
                        {
                            boolWGZugeorndet = true;
                        }
                        DataTable dtGetNAZugeordnet = GlobalData.DB.getNutzungsartenByMaskenID(oMaskenObject.MaskenID);
                        if (dtGetNAZugeordnet.Rows.Count > 0)
                        {
                            boolNAZugeordnet = true;
                        }
                        // der Maske ist eine Warengruppe bzw. Nutzungsart zugeordnet
                        if (boolWGZugeorndet | boolNAZugeordnet)
                        {
                            // The warning is built from resource parts. With both kinds of
                            // assignment it is 546+547+548+549+550, with only product groups it is
                            // 546+549+550, and with only usage types it is 546+547+550.
                            string strMessage = GlobalData.ResourceManager.GetString("Autogen546", GlobalData.CultureInfo);
                            if (boolNAZugeordnet)
                            {
                                strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen547", GlobalData.CultureInfo);
                                if (boolWGZugeorndet)
                                {
                                    strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen548", GlobalData.CultureInfo);
                                }
                            }
                            if (boolWGZugeorndet)
                            {
                                strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen549", GlobalData.CultureInfo);
                            }
                            strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen550", GlobalData.CultureInfo);
                            
                            if (MessageBox.Show(strMessage,
                                                GlobalData.ResourceManager.GetString("Autogen531", GlobalData.CultureInfo),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                                == DialogResult.Yes)
                            {
                                // lösche Warengruppenzuordnung
                                if (boolWGZugeorndet)
                                {
                                    foreach (DataRow dritem in dtGetWGZugeordnet.Rows)
                                    {
                                        // Product-group rows are keyed by their "ID" column, while
                                        // usage-type rows below use "NutzungsartID".
                                        GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(System.Convert.ToInt32(dritem["ID"].ToString()), oMaskenObject.MaskenID);
                                    }
                                }
                                if (boolNAZugeordnet)
                                {
                                    foreach (DataRow dritem in dtGetNAZugeordnet.Rows)
                                    {
                                        GlobalData.DB.deleteMaskeFromNutzungsarten_Masken(System.Convert.ToInt32(dritem["NutzungsartID"].ToString()), oMaskenObject.MaskenID);
                                    }
                                }
                            }
                            else
                            {
                                // Declining keeps the mask and all its assignments. Nothing has
                                // been deleted at this point.
                                return; 
                            }
                        }
                        // lade die Felder der Masken
                        DataTable dtFelder = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);
                        foreach (DataRow dr1 in dtFelder.Rows)
                        {
                            // Field rights hang off the mask-field relation ID, so it is looked up
                            // before the link is removed. After deleteFelderfromMaske it could no
                            // longer be found.
                            int MaskenFeldRelationID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, System.Convert.ToInt32(dr1["ID"].ToString()));
                            // lösche die Feldrechte
                            GlobalData.RechteDB.DeleteBerechtigung_Complete(MaskenFeldRelationID, "Feld");
                            GlobalData.DB.deleteFelderfromMaske(System.Convert.ToInt32(dr1["ID"].ToString()), 
                                                                oMaskenObject.MaskenID);
                        }

                        // The mask row goes last, after its assignments, field rights and field
                        // links are gone.
                        GlobalData.DB.deleteMasken(oMaskenObject.MaskenID);
                        // After the reload the deleted mask is no longer listed, so it cannot be
                        // selected again.
                        reloadMasken();
                    }
                }

            // Checked on the list as it is now. After a single delete and reload, the deleted mask
            // is no longer listed, so it cannot be among the selected items.
            if (lvMasken.SelectedItems.Count > 1)
            {
                // Mehrfachauswahl
                 List<ListViewItem> nichtLoeschen = new List<ListViewItem>(); 
                nichtLoeschen.Clear(); 
                DataTable dtGetWGZugeordnet = new DataTable();
                DataTable dtGetNAZugeordnet = new DataTable();
                    // One confirmation covers every selected mask. Masks without assignments are
                    // deleted right away inside the loop.
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen532", GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen109", GlobalData.CultureInfo),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        // The list is not reloaded inside this loop, so the selected items stay
                        // valid while their masks are deleted.
                        foreach (ListViewItem lvItem in lvMasken.SelectedItems)
                        {
                        DataRow dr = (DataRow)lvItem.Tag;

                        // The shared object is moved to each mask in turn and ends up holding the
                        // last one processed.
                        oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                        oMaskenObject.Maske = dr;
                        // Überprüfen, ob eine Warengruppe bzw.Nutzungsart der Maske zugeordnet ist
                        dtGetWGZugeordnet = GlobalData.DB.getWarenGruppenByMaskenID(oMaskenObject.MaskenID);
                        if (dtGetWGZugeordnet.Rows.Count > 0)
                        {
                            // The flags only go from false to true and are never reset, so after
                            // the loop they describe all deferred masks together, not any single
                            // one.
                            boolWGZugeorndet = true;
                        }
                        dtGetNAZugeordnet = GlobalData.DB.getNutzungsartenByMaskenID(oMaskenObject.MaskenID);
                        if (dtGetNAZugeordnet.Rows.Count > 0)
                        {
                            boolNAZugeordnet = true;
                        }

                        if (dtGetWGZugeordnet.Rows.Count > 0 | dtGetNAZugeordnet.Rows.Count > 0)
                        {
                            // Assigned masks are kept aside for the second question below and are
                            // not touched yet.
                            nichtLoeschen.Add(lvItem); 
                        }
                        else
                        {
                                // Deletes a mask with no assignments in the same order as the
                                // single case: field rights, field links, then the mask.
                                DataTable dtFelder = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);
                               
                                foreach (DataRow dr1 in dtFelder.Rows)
                                {
                                    int MaskenFeldRelationID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, System.Convert.ToInt32(dr1["ID"].ToString()));
                                    // lösche die Feldrechte
                                    GlobalData.RechteDB.DeleteBerechtigung_Complete(MaskenFeldRelationID, "Feld");
                                    GlobalData.DB.deleteFelderfromMaske(System.Convert.ToInt32(dr1["ID"].ToString()),
                                                                        oMaskenObject.MaskenID);
                                }

                                GlobalData.DB.deleteMasken(oMaskenObject.MaskenID);

                            }
                        }
                        // jetzt nachfragen
                        if (nichtLoeschen.Count > 0)
                        {
                            // The message starts with the number of kept masks. For example, three
                            // kept masks give "3" followed by resource 551, then the assignment
                            // parts picked by the combined flags, then 552.
                            string strMessage = nichtLoeschen.Count + GlobalData.ResourceManager.GetString("Autogen551", GlobalData.CultureInfo);
                            if (boolNAZugeordnet)
                            {
                                strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen547", GlobalData.CultureInfo);
                                if (boolWGZugeorndet)
                                {
                                    strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen548", GlobalData.CultureInfo);
                                }
                            }
                            if (boolWGZugeorndet)
                            {
                                strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen549", GlobalData.CultureInfo);
                            }
                            strMessage = strMessage + GlobalData.ResourceManager.GetString("Autogen552", GlobalData.CultureInfo);

                            if (MessageBox.Show(strMessage,
                                                GlobalData.ResourceManager.GetString("Autogen531", GlobalData.CultureInfo),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                                == DialogResult.Yes)
                            {
                                // Yes removes all kept masks. Their assignments are queried again
                                // here because dtGetWGZugeordnet and dtGetNAZugeordnet only hold
                                // the last loop item's results.
                                foreach (ListViewItem lvItem in nichtLoeschen)
                                {
                                    DataRow dr = (DataRow)lvItem.Tag;

                                    oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                                    oMaskenObject.Maske = dr;
                                    dtGetWGZugeordnet = GlobalData.DB.getWarenGruppenByMaskenID(oMaskenObject.MaskenID);
                                    dtGetNAZugeordnet = GlobalData.DB.getNutzungsartenByMaskenID(oMaskenObject.MaskenID);

                                    foreach (DataRow dritem in dtGetWGZugeordnet.Rows)
                                    {
                                        GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(System.Convert.ToInt32(dritem["ID"].ToString()), oMaskenObject.MaskenID);
                                    }
                                    foreach (DataRow dritem in dtGetNAZugeordnet.Rows)
                                    {
                                        GlobalData.DB.deleteMaskeFromNutzungsarten_Masken(System.Convert.ToInt32(dritem["NutzungsartID"].ToString()), oMaskenObject.MaskenID);
                                    }

                                    DataTable dtFelder = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);
                                    foreach (DataRow dr1 in dtFelder.Rows)
                                    {
                                        int MaskenFeldRelationID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, System.Convert.ToInt32(dr1["ID"].ToString()));
                                        // lösche die Feldrechte
                                        GlobalData.RechteDB.DeleteBerechtigung_Complete(MaskenFeldRelationID, "Feld");
                                        GlobalData.DB.deleteFelderfromMaske(System.Convert.ToInt32(dr1["ID"].ToString()),
                                                                            oMaskenObject.MaskenID);
                                    }

                                    // Each kept mask is deleted only after its product-group
                                    // links, usage-type links and fields have been removed.
                                    GlobalData.DB.deleteMasken(oMaskenObject.MaskenID);

                                }
                            }
                        }

                        // Reloads after the batch whether the second question was answered or not,
                        // but only if the first confirmation was accepted.
                        reloadMasken();
                    }
                }
            }
            else
            {
                    // No selection at all: nothing is deleted.
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen529", GlobalData.CultureInfo));
            }


        }

        /// <summary>
        /// Copies the first selected mask under a new unique name. Cross-mask fields keep the same
        /// field, and all other fields are created anew. Despite its name, keineFeldkopien is set
        /// true only when a new mask row was added, and it gates the field copy.
        /// </summary>
        private void bntCopy_Click(object sender, EventArgs e)
        {
            bool keineFeldkopien = false; 
            if (lvMasken.SelectedItems.Count > 0)
            {
                // Maske wird kopiert

                DataRow dr = (DataRow)lvMasken.SelectedItems[0].Tag;

                oMaskenObject.MaskenID = System.Convert.ToInt32(dr["ID"].ToString());
                oMaskenObject.Maske = dr;
                int neueMaskenID = 0;
                // The copy keeps the original Bezeichnung and gets a changed name.
                string strNeuerMaskenName = dr["Name"].ToString();
                string strNeuerMaskenBez = dr["Bezeichnung"].ToString();

                // füge eine Maske hinzu .. falls Name vorhanden, einen neunen Namen erstellen 

                for (int i = 0; i < 100; i++)
                {
                    // Each try adds " (Kopie)" to the previous try, so "Kunde" becomes "Kunde
                    // (Kopie)", then "Kunde (Kopie) (Kopie)", and so on, for up to 100 tries.
                    strNeuerMaskenName = strNeuerMaskenName + " (Kopie)";
                    // A name is taken only if no mask has it yet and it has at most 50 characters.
                    // Names only grow, so once one is too long every later try fails too. A
                    // 45-character name, for example, fails on every try, because even the first
                    // candidate has 53 characters.
                    if (!GlobalData.DB.existsMaske(strNeuerMaskenName) & !(strNeuerMaskenName.Length > 50))
                    {
                        // The new mask is added with an empty second argument. The returned ID is
                        // checked below before any fields are copied.
                        neueMaskenID = GlobalData.DB.addMaske(strNeuerMaskenName, "", strNeuerMaskenBez);
                        keineFeldkopien = true; 
                        break; 
                    }
                    
                }
                // No free name within the limits gives the Autogen533 message. A non-positive ID
                // from addMaske skips the copy silently.
                if(keineFeldkopien){
                    if (neueMaskenID > 0)
                    {
                        // Felder der "alten" Maske laden 
                        DataTable dtFelder = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);
                        // Jetzt noch alle Daten raussuchen und eine Feld erstellen 
                        foreach (DataRow dr1 in dtFelder.Rows)
                        {

                            // get dr Felder
                            DataRow drFeld = GlobalData.DB.getFeldByFeldID(System.Convert.ToInt32(dr1["ID"].ToString()));
                            // The required-field flag belongs to the link between the old mask and
                            // the field, so it is read per mask.
                            bool boolPflichtfeld = GlobalData.DB.getPflichtfeldByMaskenID(oMaskenObject.MaskenID, System.Convert.ToInt32(dr1["ID"].ToString()));
                            string sRegexID = "";
                            string sSelectionID = "";
                            string feldName = drFeld["Name"].ToString();
                            string modul = drFeld["CodeFlag"].ToString();
                            // The order comes from the mask's field row, not from the field
                            // itself, and is copied onto the new link.
                            int Reihenfolge = System.Convert.ToInt32(dr1["Reihenfolge"].ToString());
                            // A DBNull RegexID or SelectionID leaves the string empty, which then
                            // becomes a null int? below.
                            if (!(drFeld["RegexID"] == System.DBNull.Value))
                                sRegexID = drFeld["RegexID"].ToString();
                            if (!(drFeld["SelectionID"] == System.DBNull.Value))
                                sSelectionID = drFeld["SelectionID"].ToString();
                            int? iRegexID = null;
                            int? iSelectionID = null;
                            bool boolSelected = false;
                            if (sRegexID != null && sRegexID != "")
                            {
                                iRegexID = System.Convert.ToInt32(sRegexID);
                            }
                            bool boolEditierbar = System.Convert.ToBoolean(drFeld["Editierbar"]);
                            string datentyp = drFeld["DatenTypCode"].ToString();
                            bool boolMaskenubergreifend = System.Convert.ToBoolean(drFeld["Maskenuebergreifend"]);
                            int anzZeilen = System.Convert.ToInt32(drFeld["AnzahlZeilen"].ToString());
                            bool boolMaxbreite = System.Convert.ToBoolean(drFeld["maximalebreite"]);
                            if (sSelectionID != null && sSelectionID != "")
                            {
                                iSelectionID = System.Convert.ToInt32(sSelectionID);
                                // boolSelected is true only when a SelectionID is present.
                                boolSelected = true;
                            }

                            int feldID = 0;
                            // wenn Maskenübergreifend soll auf die gleiche FeldID verwiesen werden 
                            if (boolMaskenubergreifend)
                            {
                                // A cross-mask field is shared, so the copy links to the same
                                // field ID and no new field is created.
                                feldID = System.Convert.ToInt32(dr1["ID"].ToString());
                            }
                            else
                            {
                                // Any other field is created again with the original's attributes,
                                // so later edits to the copy do not reach the original.
                                feldID = GlobalData.DB.addFeld(datentyp, feldName, boolEditierbar, iRegexID, boolSelected, iSelectionID,
                                                       boolMaskenubergreifend, modul, anzZeilen, boolMaxbreite);
                            }


                            //add to masken 
                            GlobalData.DB.addFeldertoMaske(feldID, neueMaskenID, boolPflichtfeld, Reihenfolge);

                        }

                        // The reload selects the original mask again, because the shared MaskenID
                        // still holds its ID. That is why the next loop clears all selections
                        // before the new mask is selected.
                        reloadMasken();


                        foreach (ListViewItem item in lvMasken.Items)
                        {
                            item.Selected = false;
                        }

                        foreach (ListViewItem item in lvMasken.Items)
                        {
                            // Item names are the mask IDs as strings, so the new ID is compared as
                            // text.
                            if (item.Name.Equals(neueMaskenID.ToString()))
                            {
                                item.Selected = true;
                                // The shared object is moved to the copy, so later steps work on
                                // the new mask.
                                oMaskenObject.Maske = (DataRow)item.Tag;
                                oMaskenObject.MaskenID = System.Convert.ToInt32(item.Name);
                                break;
                            }
                        }

                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen533", GlobalData.CultureInfo));
                }
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen529", GlobalData.CultureInfo));
            }

        }

        #endregion

        #region Disposer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Komponentenvom Designer erzeugter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenAuswahl));
            this.lvMasken = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gbMasken = new System.Windows.Forms.GroupBox();
            this.bntCopy = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.gbMasken.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // lvMasken
            // 
            this.lvMasken.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvMasken.FullRowSelect = true;
            this.lvMasken.HideSelection = false;
            resources.ApplyResources(this.lvMasken, "lvMasken");
            this.lvMasken.Name = "lvMasken";
            this.lvMasken.UseCompatibleStateImageBehavior = false;
            this.lvMasken.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbMasken
            // 
            this.gbMasken.Controls.Add(this.bntCopy);
            this.gbMasken.Controls.Add(this.btnPreview);
            this.gbMasken.Controls.Add(this.btnAdd);
            this.gbMasken.Controls.Add(this.btnDelete);
            this.gbMasken.Controls.Add(this.lvMasken);
            this.gbMasken.Controls.Add(this.btnChange);
            resources.ApplyResources(this.gbMasken, "gbMasken");
            this.gbMasken.Name = "gbMasken";
            this.gbMasken.TabStop = false;
            // 
            // bntCopy
            // 
            resources.ApplyResources(this.bntCopy, "bntCopy");
            this.bntCopy.Name = "bntCopy";
            this.bntCopy.UseVisualStyleBackColor = true;
            this.bntCopy.Click += new System.EventHandler(this.bntCopy_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // MaskenAuswahl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMasken);
            this.Name = "MaskenAuswahl";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.MaskenAuswahl_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.MaskenAuswahl_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.gbMasken, 0);
            this.gbMasken.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
