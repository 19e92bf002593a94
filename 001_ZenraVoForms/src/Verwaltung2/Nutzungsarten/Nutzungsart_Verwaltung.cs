/*
 * Lists the usage types held in GlobalData.Nutzungsarten in a details ListView, marking each with
 * a green or red bullet for active or inactive, and lets the user create, edit, delete, toggle and
 * search them. SetControl switches between two layouts: in one the list fills the control under
 * the usage-type toolbar, in the other it docks left beside a mask panel that is created on first
 * use and shows the masks of the selected type. The selection handler stores the chosen item's
 * Nutzungsart in selectedNutzungsart, and the edit, delete, status and mask actions all read it
 * from there. After each change, filterListView rebuilds the list from the global collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ZenraVo.LIC;
using ZenraVo.CTR;
using ZenraVo.CTR.Verwaltung2;
using ZenraVo.CTR.Sprache;
using ZenraVo.CTR.Component;

using ZenraVo;



namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten
{
    public partial class Nutzungsart_Verwaltung : UserControl
    {

        #region PRIVATE

        /// <summary>
        /// Chooses the layout SetControl builds; the status field holds the one currently shown.
        /// </summary>
        public enum Status
        {
            Nutzungsarten,
            Masken
        }

        /// <summary>
        /// Stays Nutzungsarten, the first member, until SetControl is called; the selection handler
        /// loads masks only when this is Masken.
        /// </summary>
        Status status;

        /// <summary>
        /// Data access built on the global DAL in the constructor; used for the deletable and mask
        /// checks, deletes, status updates and reloads.
        /// </summary>
        private NutzungsartDB NutzungsartDB;
        /// <summary>
        /// Last item selected in the list. It is set in lvNutzungsarten_SelectedIndexChanged and
        /// never cleared, so it is null only before the first selection.
        /// </summary>
        private Nutzungsart selectedNutzungsart;
        /// <summary>
        /// Mask panel, null until the first switch to Masken, then created once and reused.
        /// </summary>
        private NutzungsartenVerwaltungMasken ctrlNutzungsartMasken;

        /// <summary>
        /// Index 0 holds the green bullet and index 1 the red one, matching the indices
        /// filterListView assigns to active and inactive items.
        /// </summary>
        public ImageList imgList;

        #endregion

        #region CONSTRUCTOR

        public Nutzungsart_Verwaltung()
        {
            // Must run first so the designer controls exist before the list and image list are
            // touched.
            InitializeComponent();

            NutzungsartDB = new NutzungsartDB(GlobalData.DB.DAL);

            imgList = new ImageList();
            imgList.ImageSize = new Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(Properties.Resources.GlobalGreenBullet);
            imgList.Images.Add(Properties.Resources.GlobalRedBullet);
            // Attached before filterListView runs, so the image indices of the new items resolve.
            lvNutzungsarten.SmallImageList = imgList;

            // An empty filter lists every usage type, because each name starts with "".
            this.filterListView("");


            // Formatting and language switching run after the list is filled, so they apply to the
            // finished control.
            GlobalData.Feldformat.Format(this);

            clsSprache.changeLanguage(this);

        }

        #endregion

        #region INTERFACE

        public void SetControl(Status pStatus)
        {
            status = pStatus;

            if (status == Status.Nutzungsarten)
            {
                toolStripNutzungsarten.Visible = true;
                toolStripNAMasken.Visible = false;
                splitter1.Visible = false;
                pnlPlatzhalter.Visible = false;
                // With the splitter and panel hidden, Fill lets the list take the whole area.
                lvNutzungsarten.Dock = DockStyle.Fill;
            }
            else if (status == Status.Masken)
            {
                toolStripNutzungsarten.Visible = false;
                toolStripNAMasken.Visible = true;
                // Left dock plus the visible splitter lets the user resize the list, while the
                // mask panel fills the rest.
                lvNutzungsarten.Dock = DockStyle.Left;
                splitter1.Visible = true;

                // Creating and subscribing only once keeps the event wired a single time however
                // often the mode switches; DisposeEventHandler removes this subscription.
                if (ctrlNutzungsartMasken == null)
                {
                    ctrlNutzungsartMasken = new NutzungsartenVerwaltungMasken();
                    ctrlNutzungsartMasken.Dock = DockStyle.Fill;
                    pnlPlatzhalter.Controls.Add(ctrlNutzungsartMasken);
                    ctrlNutzungsartMasken.OnMaskeSelectedChanged += new NutzungsartenVerwaltungMasken.OnChangedDelegate(ctrlNutzungsartMasken_OnMaskeSelectedChanged);
                }

                // Loads the masks of a type that was already selected, so switching modes shows
                // them at once.
                if (selectedNutzungsart != null) ctrlNutzungsartMasken.placeMasken(selectedNutzungsart.ID, selectedNutzungsart);

                ctrlNutzungsartMasken.clearAllItems();

                ctrlNutzungsartMasken.BringToFront();
                pnlPlatzhalter.Visible = true;
            }
        }

        private void ctrlNutzungsartMasken_OnMaskeSelectedChanged(object sender, EventArgs e)
        {
            // The delete-mask button follows whether the mask panel reports a selected mask.
            if (ctrlNutzungsartMasken.MaskeSelected)
            {
                tsbtnMaskeLoeschen.Enabled = true;
            }
            else
            {
                tsbtnMaskeLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Clears and refills the list from the global collection. Matching is a case-insensitive
        /// prefix test: the filter "bü" keeps "Büro", because "BÜRO" starts with "BÜ". The filter
        /// must not be null, since ToUpper is called on it.
        /// </summary>
        public void filterListView(string filter)
        {
            lvNutzungsarten.Items.Clear();

            foreach (Nutzungsart na in GlobalData.Nutzungsarten.Values)
            {
                ListViewItem lvi = new ListViewItem(na.Bezeichnung);
                // The Tag carries the Nutzungsart; the selection, delete and status code cast it
                // back from here.
                lvi.Tag = na;

                if (na.Bezeichnung.ToUpper().StartsWith(filter.ToUpper())) 
                {
                    if (na.Aktiv)
                    {
                        lvi.ImageIndex = 0; 
                        lvi.StateImageIndex = 0; 
                    }
                    else
                    {
                        lvi.ImageIndex = 1; 
                        lvi.StateImageIndex = 1;
                    }

                    lvNutzungsarten.Items.Add(lvi);
                }
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Called from Dispose before the components are disposed. Removing a new delegate for the
        /// same target and method detaches the one added in SetControl.
        /// </summary>
        private void DisposeEventHandler()
        {
            if (ctrlNutzungsartMasken != null) ctrlNutzungsartMasken.OnMaskeSelectedChanged -= new NutzungsartenVerwaltungMasken.OnChangedDelegate(ctrlNutzungsartMasken_OnMaskeSelectedChanged);
        }

        private void lvNutzungsarten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection becomes empty. In that case nothing is
            // reset, so the buttons stay enabled and selectedNutzungsart keeps the last item. When
            // several items are selected, the first one is taken.
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                selectedNutzungsart = (Nutzungsart)lvNutzungsarten.SelectedItems[0].Tag;

                if (ctrlNutzungsartMasken != null)
                {
                    if (status == Status.Masken)
                    {
                        // Masks are reloaded only in Masken mode, and only once the panel exists.
                        ctrlNutzungsartMasken.placeMasken(selectedNutzungsart.ID, selectedNutzungsart);

                        // This handler can only enable mask deletion;
                        // ctrlNutzungsartMasken_OnMaskeSelectedChanged is what disables it.
                        if (ctrlNutzungsartMasken.getCountOnSelectedMasken() > 0)
                        {
                            tsbtnMaskeLoeschen.Enabled = true;
                        }
                    }
                }

                tsbtnNutzungsartAendern.Enabled = true;
                tsbtnNutzungsartLoeschen.Enabled = true;
                tsbtnBestehendeMaskeHinzufuegen.Enabled = true;
            }
        }

        private void tsbtnNeueNutzungsart_Click(object sender, EventArgs e)
        {
            // A new usage type is offered only when getMasken returns at least one row; otherwise
            // a resource message is shown.
            if (GlobalData.DB.getMasken().Rows.Count > 0)
                NeueNutzungsart();
            else
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen448", GlobalData.CultureInfo));
        }

        private void tsbtnNutzungsartAendern_Click(object sender, EventArgs e)
        {
            NutzungsartAendern();
        }

        private void tsbtnNutzungsartLoeschen_Click(object sender, EventArgs e)
        {
            NutzungsartLoeschen();
        }

        private void tsbtnBestehendeMaskeHinzufuegen_Click(object sender, EventArgs e)
        {            
            // Nothing happens until an item has been selected; the panel then works from its own
            // state.
            if (selectedNutzungsart != null)
            {
                ctrlNutzungsartMasken.MaskeHinzufuegen();
            }
        }

        private void tsbtnMaskeLoeschen_Click(object sender, EventArgs e)
        {
            if (selectedNutzungsart != null)
            {
                ctrlNutzungsartMasken.MaskeLoeschen();
            }
        }

        private void nutzungsartLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NutzungsartLoeschen();
        }

        private void neueNutzungsartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NeueNutzungsart();
        }

        private void nutzungsartÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NutzungsartAendern();
        }

        private void nutzungsartAktivirenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NutzungsartStatusAendern();
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Trim only decides the branch; the untrimmed text is what gets passed as the filter.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                // Text containing an apostrophe is not applied: the box turns ColorSelection_2 and
                // the list keeps its previous content.
                if (!tstxtSuchen.Text.Contains("\'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    this.filterListView(tstxtSuchen.Text);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // An empty box restores the white background and lists every item again.
                tstxtSuchen.BackColor = Color.White;
                this.filterListView(tstxtSuchen.Text);
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Opens the dialog modally for a new type. Only on OK is the list refilled, with an empty
        /// filter, so text left in the search box no longer narrows it.
        /// </summary>
        private void NeueNutzungsart()
        {
            NutzungsartVerwalten newNA = new NutzungsartVerwalten();
            newNA.ShowDialog();

            if (newNA.DialogResult == DialogResult.OK)
            {
                this.filterListView("");
            }
        }

        /// <summary>
        /// With several items selected, one confirmation covers all of them, and each item that is
        /// deletable and has no masks is removed. With a single item, deletable is checked before
        /// the confirmation and masks are checked after it.
        /// </summary>
        private void NutzungsartLoeschen()
        {
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                if (lvNutzungsarten.SelectedItems.Count > 1)
                {
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen449", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen450", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Counts the items skipped because they are not deletable or still have
                        // masks.
                        int count = 0;
                        foreach (ListViewItem lvi in lvNutzungsarten.SelectedItems)
                        {
                            bool val = true;

                            Nutzungsart na = (Nutzungsart)lvi.Tag;

                            if (!NutzungsartDB.deletable(na.ID) || NutzungsartDB.ContainsMasken(na.ID))
                            {
                                val = false;
                                count++;
                            }

                            if (val)
                            {
                                NutzungsartDB.deleteNutzungsart(na.ID);
                                // Deletion removes the database row, then all permissions stored
                                // under this ID with the type name "ZenraVo.BLL.Nutzungsart",
                                // then the cached entry. Keep these three in step.
                                GlobalData.RechteDB.DeleteBerechtigung_Complete(na.ID, "ZenraVo.BLL.Nutzungsart");
                                GlobalData.Nutzungsarten.Remove(na);
                            }
                        }

                        // Example: five selected, two skipped gives count 2, so the second message
                        // shows the 2 between two resource strings. A count of 1 shows the
                        // singular message, and 0 shows none.
                        if (count > 0)
                        {
                            if (count == 1)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen451", GlobalData.CultureInfo));
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen452", GlobalData.CultureInfo) + count + GlobalData.ResourceManager.GetString("Autogen453", GlobalData.CultureInfo));
                            }
                        }

                        // Reloads the usage types through the data layer once the loop has
                        // finished, before the list is rebuilt.
                        NutzungsartDB.getAllNutzungsarten();

                        this.filterListView("");
                    }
                }
                else
                {
                    // The single-item path works on selectedNutzungsart, the first item of the
                    // current selection.
                    if (NutzungsartDB.deletable(selectedNutzungsart.ID))
                    {
                        if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen454", GlobalData.CultureInfo) + selectedNutzungsart.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen378", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen450", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (!NutzungsartDB.ContainsMasken(selectedNutzungsart.ID))
                            {
                                NutzungsartDB.deleteNutzungsart(selectedNutzungsart.ID);
                                GlobalData.RechteDB.DeleteBerechtigung_Complete(selectedNutzungsart.ID, "ZenraVo.BLL.Nutzungsart");
                                GlobalData.Nutzungsarten.Remove(selectedNutzungsart);

                                NutzungsartDB.getAllNutzungsarten();

                                this.filterListView("");
                            }
                            else
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen455", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen456", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen457", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen456", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the same dialog used for new types, built with the selected object, and refills
        /// the list only on OK.
        /// </summary>
        private void NutzungsartAendern()
        {
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                NutzungsartVerwalten modNA = new NutzungsartVerwalten(selectedNutzungsart);
                modNA.ShowDialog();

                if (modNA.DialogResult == DialogResult.OK)
                {
                    this.filterListView("");
                }
            }
        }

        /// <summary>
        /// Writes the opposite of Aktiv with the name and Intervall unchanged, then rebuilds the
        /// list so the bullet color follows the stored status.
        /// </summary>
        private void NutzungsartStatusAendern()
        {
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                if (selectedNutzungsart.Aktiv)
                {
                    NutzungsartDB.updateNutzungsart(selectedNutzungsart.ID, selectedNutzungsart.Bezeichnung, false, selectedNutzungsart.Intervall, selectedNutzungsart);
                }
                else
                {
                    NutzungsartDB.updateNutzungsart(selectedNutzungsart.ID, selectedNutzungsart.Bezeichnung, true, selectedNutzungsart.Intervall, selectedNutzungsart);
                }
                this.filterListView("");
            }
        }

        /// <summary>
        /// Cancels the menu when nothing is selected, so none of its actions run without a
        /// selection. The toggle item is found by its name string, which must match the Name set in
        /// the designer.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                if (selectedNutzungsart.Aktiv)
                {
                    contextMenuStrip1.Items["nutzungsartAktivirenToolStripMenuItem"].Text = GlobalData.ResourceManager.GetString("Autogen458", GlobalData.CultureInfo);
                }
                else
                {
                    contextMenuStrip1.Items["nutzungsartAktivirenToolStripMenuItem"].Text = GlobalData.ResourceManager.GetString("Autogen459", GlobalData.CultureInfo);
                }
            }
            else
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Double-clicking a selected item opens the same edit dialog as the edit button.
        /// </summary>
        private void lvNutzungsarten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvNutzungsarten.SelectedItems.Count > 0)
            {
                NutzungsartAendern();
            }
        }

        #endregion
    }
}
