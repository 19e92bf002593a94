/*
 * Lets the user pick, from the dynamic lists that `getExtraDynListenByWarengruppenID` returns for
 * one Warengruppe, the ones to attach to that group. The constructor fills the list view once. The
 * add button appends the selected lists after the current highest Reihenfolge and then closes the
 * dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HuDIvRessourceManager.Contract;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    public partial class DynamischeListenHinfuegen : Form
    {
        private int wgID = 0;
        private int selectedmaskenID = 0;
        private DataTable hinzufuegbareMasken;

        public DynamischeListenHinfuegen(int pWGID)
        {
            InitializeComponent();
            this.wgID = pWGID;
            buildListView();
        }

        private void buildListView()
        {
            // Each item shows Bezeichnung and keeps only the list ID in Tag, which the add button
            // later converts back with Convert.ToInt32.
            DataTable dtListen = GlobalData.DB.getExtraDynListenByWarengruppenID(wgID);
            foreach (DataRow dr in dtListen.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["Bezeichnung"].ToString());
                lvi.Tag = dr["ID"];
                lvDynamischeListen.Items.Add(lvi);
            }
        }

        private void lvDynamischeListen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection updates selectedmaskenID; with none or several selected, the
            // previous value stays.
            if (lvDynamischeListen.SelectedItems.Count > 0 && lvDynamischeListen.SelectedItems.Count < 2)
            {
                selectedmaskenID = Convert.ToInt32(lvDynamischeListen.SelectedItems[0].Tag);
            }
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            int[] idList = new int[lvDynamischeListen.SelectedItems.Count];
            for (int i = 0; i < lvDynamischeListen.SelectedItems.Count; i++)
            {
                idList[i] = Convert.ToInt32(lvDynamischeListen.SelectedItems[i].Tag);
            }

            // Numbering continues from the current maximum, e.g. a maximum of 4 and two selected
            // lists gives them 5 and 6, in selection order.
            int reihenfolge = GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenDynamisscheListen(wgID);

            foreach (int tmpID in idList)
            {
                reihenfolge += 1;
                GlobalData.DB.addDynListenToWarengruppe(wgID, tmpID, reihenfolge);
            }

            this.Close();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
