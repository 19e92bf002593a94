/*
 * Shows every contact in a sorted list and lets the user create, edit, activate or deactivate one.
 * fillListview loads the contacts from KontaktDB into the shared kontakte dictionary and builds
 * one row per contact; reloadList turns the search box text into a filter for it. Each action
 * opens a dialog or writes to the database, then calls reloadList and selects a row again. The
 * toolbar buttons for the selected row are enabled only while the selection handler sees a row,
 * and are disabled again when the control loses focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Kontakte
{
    /// <summary>
    /// User control for the "Kontakte" administration.
    /// </summary>
    public partial class KontakteBearbeiten : UserControl
    {
        /// <summary>
        /// Contacts from the last fill. They are passed whole to the create and edit dialogs.
        /// </summary>
        KontaktDictionary kontakte;
        KontaktDB kdb;

        /// <summary>
        /// Row position saved before a reload and selected again afterwards. It is restored by
        /// position, not by contact, because the rows are rebuilt and sorted anew.
        /// </summary>
        int lastSelectedIndex;

        /// <summary>
        /// Index 0 holds the active icon and index 1 the inactive icon; fillListview picks between
        /// them through ImageIndex.
        /// </summary>
        ImageList imglstSmall = new ImageList();

        /// <summary>
        /// Initializes a new instance of the <see cref="KontakteBearbeiten"/> class.
        /// </summary>
        public KontakteBearbeiten()
        {
            InitializeComponent();
            imglstSmall.ImageSize = new Size(16, 16);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.Images.Add(Properties.Resources.user);
            imglstSmall.Images.Add(Properties.Resources.user_delete);
            lvKontakteBearbeiten.SmallImageList = imglstSmall;

            // Init db
            kdb = new KontaktDB(GlobalData.DB.DAL);
            
            // Init colum
            var columnAktiv = new ElnoNoBoolColumnHeader("Aktiv", 100);
            // This read-only bool column is appended after the designer columns. It becomes the
            // sixth column and matches the ElnoNoBoolListViewSubItem added last in each row.
            columnAktiv.Editable = false;
            columnAktiv.TrueImage = Properties.Resources.Haken;
            columnAktiv.FalseImage = Properties.Resources.Kasten;
            lvKontakteBearbeiten.Columns.Add(columnAktiv);


            // fill
            fillListview("");

            clsSprache.changeLanguage(this);
        }

        private void fillListview(string psuchtext)
        {
            lvKontakteBearbeiten.Items.Clear();

            // Replaces the dictionary, so the dialogs later receive the contacts of the current
            // filter.
            kontakte = kdb.GetAllKontakte(psuchtext);

            List<ListViewItem> tempList = new List<ListViewItem>();
            foreach (Kontakt k in kontakte.Values)
            {
                ListViewItem lvItem = new ListViewItem();

                lvItem.Tag = k;
                lvItem.Text = k.Anrede;
                lvItem.SubItems.Add(k.Nachname);
                lvItem.SubItems.Add(k.Vorname);
                lvItem.SubItems.Add(k.Firma);
                // A null ModulName displays as empty. "ElnoNoIv" and "CTR" are removed only from
                // the displayed text, and the Tag keeps the full Kontakt.
                lvItem.SubItems.Add((k.ModulName ?? "").Replace("ElnoNoIv", "").Replace("CTR", ""));

                if (k.Aktiv)
                {
                    lvItem.ImageIndex = 0;
                }
                else
                {
                    lvItem.ImageIndex = 1;
                }

                var lvsi = new ElnoNoBoolListViewSubItem(k.Aktiv);
                lvItem.SubItems.Add(lvsi);

                tempList.Add(lvItem);
            }

            // Sorts by surname (sub-item 1) with culture-sensitive string comparison, so "Bauer"
            // comes before "Meyer" whatever order the dictionary returned.
            tempList.Sort(delegate(ListViewItem i1, ListViewItem i2) { return i1.SubItems[1].Text.CompareTo(i2.SubItems[1].Text); });

            lvKontakteBearbeiten.Items.AddRange(tempList.ToArray());
        }

        /// <summary>
        /// Buttons stay enabled only with a selection. The second button's caption and icon follow
        /// the contact's state, so the same button activates an inactive contact and deactivates an
        /// active one.
        /// </summary>
        private void lvKontakteBearbeiten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvKontakteBearbeiten.SelectedItems.Count < 1)
            {
                tsbtnKontaktBearbeiten.Enabled = false;
                tsbtnKontaktDeaktivieren.Enabled = false;
            }
            else
            {
                tsbtnKontaktBearbeiten.Enabled = true;
                tsbtnKontaktDeaktivieren.Enabled = true;

                Kontakt k = lvKontakteBearbeiten.SelectedItems[0].Tag as Kontakt;
                if (k.Aktiv)
                {
                    tsbtnKontaktDeaktivieren.Text = "Kontakt deaktivieren";
                    tsbtnKontaktDeaktivieren.Image = Properties.Resources.user_delete;
                }
                else
                {
                    tsbtnKontaktDeaktivieren.Text = "Kontakt aktivieren";
                    tsbtnKontaktDeaktivieren.Image = Properties.Resources.user_go;
                }
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Searching runs only on Enter, not on every keystroke.
            if (e.KeyChar == '\r')
            {
                reloadList();
            }
        }

        private void reloadList()
        {
            // Get Filter
            string filter = "";
            // A whitespace-only entry counts as no filter. Otherwise single quotes are removed and
            // the text is trimmed, so "  O'Neil " becomes "ONeil"; the yellow background marks an
            // active filter.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                filter = tstxtSuchen.Text.Replace("'", "").Trim();
                tstxtSuchen.BackColor = Color.Yellow;
            }
            else
            {
                tstxtSuchen.BackColor = Color.White;
            }

            // Reload
            fillListview(filter);
        }

        /// <summary>
        /// Double-clicking a row in the list also runs this handler.
        /// </summary>
        private void tsbtnKontaktBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvKontakteBearbeiten.SelectedItems.Count < 1)
                return;
            lastSelectedIndex = lvKontakteBearbeiten.SelectedItems[0].Index;

            Kontakt thisKontakt = lvKontakteBearbeiten.SelectedItems[0].Tag as Kontakt;
            CTRDB ctrdb = new CTRDB(GlobalData.DB.DAL);
            frmDatenSelektionKontaktNeu frmDatenauswahl;

            frmDatenauswahl = new frmDatenSelektionKontaktNeu(kontakte, thisKontakt, ctrdb);
            frmDatenauswahl.StartPosition = FormStartPosition.Manual;
            // An empty module name is passed to the dialog as null.
            if (thisKontakt.ModulName == "" || thisKontakt.ModulName == null)
                frmDatenauswahl.ModulName = null;
            else
                frmDatenauswahl.ModulName = thisKontakt.ModulName;

            // The dialog opens at the cursor unless it would reach past the parent form's width;
            // then it is shifted left by its own width. Example: cursor X 700, dialog width 300,
            // parent width 819 gives 1000, which is not below 819, so X becomes 400.
            if (this.ParentForm == null || (Cursor.Position.X + frmDatenauswahl.Width) < this.ParentForm.Width)
            {
                frmDatenauswahl.Location = Cursor.Position;
            }
            else
            {
                frmDatenauswahl.Location = new Point(Cursor.Position.X - frmDatenauswahl.Width, Cursor.Position.Y);
            }

            // The list is rebuilt only when the dialog confirms, but the selection is reset either
            // way.
            if (frmDatenauswahl.ShowDialog() == DialogResult.OK)
            {
                reloadList();
            }

            lvKontakteBearbeiten.SelectedItems.Clear();
            if (lastSelectedIndex < lvKontakteBearbeiten.Items.Count)
                lvKontakteBearbeiten.Items[lastSelectedIndex].Selected = true;
        }

        private void tsbtnKontaktAnlegen_Click(object sender, EventArgs e)
        {
            CTRDB ctrdb = new CTRDB(GlobalData.DB.DAL);
            frmDatenSelektionKontaktNeu frmDatenauswahl;
            

            frmDatenauswahl = new frmDatenSelektionKontaktNeu(kontakte, ctrdb);
            frmDatenauswahl.StartPosition = FormStartPosition.Manual;

            if (this.ParentForm == null || (Cursor.Position.X + frmDatenauswahl.Width) < this.ParentForm.Width)
            {
                frmDatenauswahl.Location = Cursor.Position;
            }
            else
            {
                frmDatenauswahl.Location = new Point(Cursor.Position.X - frmDatenauswahl.Width, Cursor.Position.Y);
            }

            if (frmDatenauswahl.ShowDialog() == DialogResult.OK)
            {
                // The new contact's ID is read before the reload, then used to find and select its
                // row in the rebuilt, sorted list.
                int id = frmDatenauswahl.Kontakt.ID;
                reloadList();

                lvKontakteBearbeiten.SelectedItems.Clear();
                foreach (ListViewItem lvItem in lvKontakteBearbeiten.Items)
                {
                    Kontakt k = lvItem.Tag as Kontakt;
                    if (k.ID.Equals(id))
                    {
                        lvItem.Selected = true;
                        break;
                    }
                }
                Focus();
            }
        }

        private void tsbtnKontaktDeaktivieren_Click(object sender, EventArgs e)
        {
            if (lvKontakteBearbeiten.SelectedItems.Count < 1)
                return;
            lastSelectedIndex = lvKontakteBearbeiten.SelectedItems[0].Index;

            Kontakt oKontakt = lvKontakteBearbeiten.SelectedItems[0].Tag as Kontakt;
            // Writes the opposite of the current state, so this one handler serves both activating
            // and deactivating.
            kdb.updateAktiv(oKontakt, !oKontakt.Aktiv);

            reloadList();
            lvKontakteBearbeiten.SelectedItems.Clear();
            if (lastSelectedIndex < lvKontakteBearbeiten.Items.Count)
                lvKontakteBearbeiten.Items[lastSelectedIndex].Selected = true;
        }

        /// <summary>
        /// Leaving the control drops the selection and disables both row buttons, matching their
        /// disabled state from the designer.
        /// </summary>
        private void KontakteBearbeiten_Leave(object sender, EventArgs e)
        {
            this.lvKontakteBearbeiten.SelectedItems.Clear();
            tsbtnKontaktBearbeiten.Enabled = false;
            tsbtnKontaktDeaktivieren.Enabled = false;
        }
    }
}
