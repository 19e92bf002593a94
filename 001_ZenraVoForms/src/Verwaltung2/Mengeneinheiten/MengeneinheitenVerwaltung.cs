/*
 * A user control that lists every Mengeneinheit returned by GlobalData.DB.getMengeneinheiten. The
 * list view shows Bezeichnung, an image column for IsDecimal, and the short form. Each list item
 * stores its DataRow in Tag. getSelectedMengeneinheit reads that row back, so the context menu,
 * the toolbar buttons and a double-click all pass it on to MengeneinheitAendern or
 * MengeneinheitLoeschen. New, edit and delete each end by rebuilding the whole list through
 * loadMengeneinheiten. For new and edit this happens only when the dialog returned OK, and for
 * delete only after the user confirms.
 */
using System;
using System.Windows.Forms;
using ZenraVo.CTR;
using System.Data;
using ZenraVo.CTR.Sprache;

using ZenraVo.Properties;
using log4net;

namespace ZenraVo.Forms.Verwaltung2.Mengeneinheiten
{
    public partial class MengeneinheitenVerwaltung : UserControl
    {
        /// <summary>
        /// Holds the latest query result; the list items' Tag values point into its rows.
        /// </summary>
        private DataTable dtMengeneinheiten;
       
        ElnoNoBoolColumnHeader boolcol;

        public MengeneinheitenVerwaltung()
        {
           
            InitializeComponent();
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Bezeichnung", 300));
            // The Dezimal column is display-only and shows one of two images for the bool
            // sub-item.
            boolcol = new ElnoNoBoolColumnHeader("Dezimal", 160);
            boolcol.Editable = false;
            boolcol.TrueImage = Properties.Resources.Haken;
            boolcol.FalseImage = Properties.Resources.Kasten;
            loadMengeneinheiten();
            this.elnoNoListView1.Columns.Add(boolcol);
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Kurzform", 100));
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }
        public void loadMengeneinheiten()
        {
            // The list is cleared first so that a reload replaces the items instead of appending
            // duplicates.
            this.elnoNoListView1.Items.Clear();
            dtMengeneinheiten = GlobalData.DB.getMengeneinheiten();
            foreach (DataRow drRow in dtMengeneinheiten.Rows)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem(drRow["Bezeichnung"].ToString());
                // The row is kept on the item so the selection handlers can recover the ID and
                // field values without another query.
                item.Tag = drRow;
                // The column is converted directly, so IsDecimal must hold a value that
                // Convert.ToBoolean accepts; DBNull would throw.
                if (Convert.ToBoolean(drRow["IsDecimal"]))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else{
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }


                // A DBNull short form yields an empty string here, leaving the cell blank.
                item.SubItems.Add(drRow["SAPKurzform"].ToString());
                this.elnoNoListView1.Items.Add(item);
                
            }
        }




     



        /// <summary>
        /// Returns the row of the first selected item, or null when nothing is selected; every
        /// caller below treats null as "do nothing".
        /// </summary>
        public DataRow getSelectedMengeneinheit()
        {
            DataRow drFirma = null;
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                drFirma = (DataRow)(this.elnoNoListView1.SelectedItems[0].Tag);
            }
            return drFirma;
        }

        /// <summary>
        /// Anlegen einer neuen Mengeneinheit
        /// </summary>
        public void NeueMengeneinheit()
        {
            // No row is passed because Neu mode never reads it.
            MengeneinheitenVerwalten frm = new MengeneinheitenVerwalten(MengeneinheitenVerwalten.Status.Neu, null);
            DialogResult erg = frm.ShowDialog();
            // The list is reloaded only on OK, so any other result leaves it unchanged.
            if (erg.Equals(DialogResult.OK))
            {
                loadMengeneinheiten();
            }
        }

        /// <summary>
        /// Änderung der übergebenen Mengeneinheit
        /// </summary>
        /// <param name="frm">Mengeneinheit</param>
        public void MengeneinheitAendern(DataRow frm)
        {
            // This null guard makes edit commands with no selection a no-op.
            if (frm != null)
            {
                MengeneinheitenVerwalten frmMengeneinheit = new MengeneinheitenVerwalten(MengeneinheitenVerwalten.Status.Aktualisieren, frm);
                DialogResult erg = frmMengeneinheit.ShowDialog();
                if (erg.Equals(DialogResult.OK))
                {
                    loadMengeneinheiten();
                }
            }

        }

        /// <summary>
        /// Löschen der übergebenen Mengeneinheit
        /// </summary>
        /// <param name="Mengeneinheit">Mengeneinheit</param>
        public void MengeneinheitLoeschen(DataRow Mengeneinheit)
        {
            if (Mengeneinheit != null)
            {
                // The question names the unit by its Bezeichnung so the user can check the
                // selection before deleting.
                DialogResult erg = MessageBox.Show("Die gewählte Mengeneinheit '" + Mengeneinheit["Bezeichnung"].ToString() + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (erg == DialogResult.Yes)
                {
                    // The record is deleted by its ID, and then the list is rebuilt from the
                    // database.
                    GlobalData.DB.deleteMengeneinheit(Convert.ToInt32(Mengeneinheit["ID"].ToString()));
                    loadMengeneinheiten();
                }
            }
        }

        private void tsmNeueMengeneinheit_Click(object sender, EventArgs e)
        {
            this.NeueMengeneinheit();
        }

        private void tsmMengeneinheitAendern_Click(object sender, EventArgs e)
        {
            DataRow drRow = this.getSelectedMengeneinheit();
            this.MengeneinheitAendern(drRow);
        }

        private void tsmMengeneinheitLoeschen_Click(object sender, EventArgs e)
        {
            DataRow drRow = this.getSelectedMengeneinheit();
            this.MengeneinheitLoeschen(drRow);
        }

        private void elnoNoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataRow drRow = this.getSelectedMengeneinheit();
            this.MengeneinheitAendern(drRow);
        }

        /// <summary>
        /// This only enables the edit and delete buttons when a selection exists; it does not
        /// disable them again when the selection is cleared.
        /// </summary>
        private void elnoNoListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Menü aktivieren
            if (this.elnoNoListView1.SelectedItems.Count > 0)
            {
                this.tsbtnMengeneinheitAendern.Enabled = true;
                this.tsbtnMengeneinheitLoeschen.Enabled = true;
               
            }
        }
    }
}
