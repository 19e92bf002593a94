/*
 * Lets the user pick one or more masks from a prepared table and attach them to the usage type
 * whose ID is passed in. Each row's Name is shown in the list, and its ID is kept in the item's
 * Tag. The add button reads those Tags back and writes each mask with a new order number. Closing
 * is blocked while the usage type has no mask in the database, so cancelling only works once at
 * least one mask is attached.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten.Masken
{
    public partial class MaskeHinzufuegen : Form
    {
        DataTable hinzufuegbareMasken;
        int selectedmaskenID, naID;

        public MaskeHinzufuegen(int pNaID, DataTable pHinzufuegbareMasken)
        {
            naID = pNaID;
            hinzufuegbareMasken = pHinzufuegbareMasken;
            InitializeComponent();
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            //Fülle ListView mit hinzufuegbaren Masken
            foreach (DataRow dr in hinzufuegbareMasken.Rows)
            {
                ListViewItem lvitem = new ListViewItem(dr["Name"].ToString());
                // The ID travels in Tag so the add button can read it back without looking it up
                // in the table again.
                lvitem.Tag = dr["ID"];
                lvMasken.Items.Add(lvitem);
            }

            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        private void lvMasken_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0 && lvMasken.SelectedItems.Count < 2)
            {
                // Set only when exactly one item is selected; a multi-selection leaves the
                // previous value in place.
                selectedmaskenID = Convert.ToInt32(lvMasken.SelectedItems[0].Tag);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Maske zur Nutzungsart hinzufügen
            // 1. Bestimme die höchste Reihenfolge innerhalb der Nutzungsart
            int reihenfolge;
            int[] maskenIDsArray = new int[lvMasken.SelectedItems.Count];

            for (int i = 0; i < lvMasken.SelectedItems.Count; i++)
            {
                maskenIDsArray[i] = Convert.ToInt32(lvMasken.SelectedItems[i].Tag);
            }

            // New masks are numbered after the current highest order. If that is 3 and two masks
            // are selected, they get 4 and 5, in selection order. With nothing selected, nothing
            // is inserted and the dialog just closes.
            reihenfolge = GlobalData.DB.gethoechsteReihenfolgeOnNutzungsartenMasken(naID);

            foreach (int mID in maskenIDsArray)
            {
                reihenfolge++;

                GlobalData.DB.addMaskeToNutzungsart(mID, naID, reihenfolge);
            }

            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MaskeHinzufuegen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including right after adding. It queries the database, so masks
            // written by button1_Click just before are counted.
            if (GlobalData.DB.getMaskenByNutzungsart(naID).Rows.Count == 0)
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen440", GlobalData.CultureInfo));
                e.Cancel = true;
            }
        }
    }
}
