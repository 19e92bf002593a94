/*
 * Shows companies in a one-column list, filtered by the toolbar search box, and offers new, edit
 * and delete through toolbar buttons, the context menu and double-click. Every change reloads the
 * full company table from GlobalData.DB and rebuilds the list with the current search text, so the
 * filter stays in place after edits. Each list item carries its DataRow in Tag, and
 * getSelectedFirma reads the row back from there for the edit and delete paths.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;
namespace ZenraVo.Forms.Verwaltung2.Firmen
{
    public partial class FirmenVerwaltung : UserControl
    {
        /// <summary>
        /// Holds the latest result of getFirmen. Each filterFirmen call replaces it, and the list
        /// items' Tag values point into it.
        /// </summary>
        private DataTable dtFirmen;
        public FirmenVerwaltung()
        {
            InitializeComponent();
            // Replaces the list's small image list with one 24x24, 32-bit folder icon, which every
            // item shows through ImageIndex 0.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(24, 24);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.Add(ZenraVo.Properties.Resources.f_folder);

            elnoNoListView1.SmallImageList = imageList;
            elnoNoListView1.Columns.Add(new CTR.ElnoNoColumnHeader("Name", 300));

            // An empty search text matches every name, so the list starts with all companies.
            filterFirmen("");

            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Without a leading percent sign, the text is a case-insensitive prefix: "bau" keeps
        /// "Bauhof" but not "Hochbau". With the percent sign, the rest of the text may appear
        /// anywhere in the name, so "%bau" keeps both. A lone "%" leaves an empty search text and
        /// keeps every row.
        /// </summary>
        public void filterFirmen(string pSuchText)
        {
            elnoNoListView1.Items.Clear();
            // Rows are fetched again on every call instead of being filtered from the previous
            // table, so changes saved by the dialogs show up.
            dtFirmen = GlobalData.DB.getFirmen();

            foreach (DataRow dr in dtFirmen.Rows)
            {
                if (!pSuchText.StartsWith("%"))
                {
                    if (dr["Name"].ToString().ToUpper().StartsWith(pSuchText.ToUpper()))
                    {
                        CTR.ElnoNoListViewItem hulvi = new CTR.ElnoNoListViewItem(dr["Name"].ToString());
                        hulvi.ImageIndex = 0;
                        hulvi.Tag = dr;
                        elnoNoListView1.Items.Add(hulvi);
                    }
                }
                else
                {
                    if (dr["Name"].ToString().ToUpper().Contains(pSuchText.Substring(1).ToUpper()))
                    {
                        CTR.ElnoNoListViewItem hulvi = new CTR.ElnoNoListViewItem(dr["Name"].ToString());
                        hulvi.ImageIndex = 0;
                        hulvi.Tag = dr;
                        elnoNoListView1.Items.Add(hulvi);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is selected, and the edit and delete methods treat null as
        /// nothing to do.
        /// </summary>
        public DataRow getSelectedFirma()
        {
            DataRow selectedFirma = null;
            if (elnoNoListView1.SelectedIndices.Count > 0)
            {
                selectedFirma = (DataRow)elnoNoListView1.SelectedItems[0].Tag;
            }
            return selectedFirma;
        }

        public void NeueFirma()
        {
            FirmenVerwalten fv = new FirmenVerwalten(FirmenVerwalten.Status.Neu, null);

            // The list is reloaded only when the dialog ends with OK.
            if (fv.ShowDialog().Equals(DialogResult.OK))
            {
                filterFirmen(tstxtSuchen.Text);
            }
        }

        public void FirmaAendern(DataRow frm)
        {
            if (frm != null)
            {
                FirmenVerwalten fv = new FirmenVerwalten(FirmenVerwalten.Status.Aktualisieren, frm);

                if (fv.ShowDialog().Equals(DialogResult.OK))
                {
                    filterFirmen(tstxtSuchen.Text);
                }
            }
        }

        public void FirmaLoeschen(DataRow Firma)
        {
            if (Firma != null)
            {
                // The question is built from two resource strings with the company's name between
                // them. Only Yes deletes, using the row's ID column.
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen390",GlobalData.CultureInfo)  + Firma["Name"].ToString() + GlobalData.ResourceManager.GetString("Autogen391",GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen392",GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    GlobalData.DB.deleteFirma(Convert.ToInt32(Firma["ID"].ToString()));
                    filterFirmen(tstxtSuchen.Text);
                }
            }
        }

        private void tsmNeueFirma_Click(object sender, EventArgs e)
        {
            NeueFirma();
        }

        private void tsmFirmaAendern_Click(object sender, EventArgs e)
        {
            DataRow frm = getSelectedFirma();
            FirmaAendern(frm);
        }

        private void tsmFirmaLoeschen_Click(object sender, EventArgs e)
        {
            DataRow Firma = getSelectedFirma();
            FirmaLoeschen(Firma);
        }

        private void elnoNoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataRow frm = getSelectedFirma();
            FirmaAendern(frm);
        }

        /// <summary>
        /// Empty or whitespace-only text gets a white background and filters with the untrimmed
        /// text. Text that contains an apostrophe only turns the box to the second selection colour
        /// and keeps the previous list.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

                    string neuesSuchString = tstxtSuchen.Text;
                    filterFirmen(neuesSuchString);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                tstxtSuchen.BackColor = Color.White;

                string neuesSuchString = tstxtSuchen.Text;
                filterFirmen(neuesSuchString);
            }
        }

        /// <summary>
        /// Enables edit and delete once a row is selected. Losing the selection leaves both buttons
        /// as they were.
        /// </summary>
        private void elnoNoListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (elnoNoListView1.SelectedItems.Count > 0)
            {
                tsbtnFirmaAendern.Enabled = true;
                tsbtnFirmaLoeschen.Enabled = true;
            }
        }
    }
}
