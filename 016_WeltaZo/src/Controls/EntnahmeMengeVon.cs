/*
 * Builds a modal dialog that lists every location and person holding an item outside a given
 * company, and lets the user pick one source and an amount up to what that source holds. The
 * caller runs setControl before showing it. On OK the public fields carry the choice: Standort for
 * a location or PersonalID for a person, that source's full holding in MengeGesamt, and the chosen
 * amount in MengeEntnahme.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace WeltaZo.Controls
{
    /// <summary>
    /// Asks where an item issued to a company is taken from, when several locations or persons
    /// hold it (stock already at that company does not count), and how much of it.
    /// </summary>
    public class EntnahmeMengeVon : Form
    {
        private InventarDB idb;
        private PersonalDB pdb;
        private StandortDictionary standorte;
        private ListView lvQuellen = new ListView();
        private NumericUpDown numMenge = new NumericUpDown();

        public decimal MengeEntnahme;
        public decimal MengeGesamt;
        public Standort Standort;
        public int? PersonalID;

        public EntnahmeMengeVon(DataAccessSQLClient pDal, Rights pRights, StandortDictionary pStandorte)
        {
            idb = new InventarDB(pDal, pRights);
            pdb = new PersonalDB(pDal);
            standorte = pStandorte;
            Text = "Entnahme";
            Width = 420; Height = 300;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            lvQuellen.Dock = DockStyle.Fill;
            lvQuellen.View = View.Details;
            lvQuellen.FullRowSelect = true;
            lvQuellen.MultiSelect = false;
            lvQuellen.Columns.Add("Standort/Personal", 280);
            lvQuellen.Columns.Add("Menge", 80);
            // Each row keeps its quantity as a decimal in the Tag of its second cell. Selecting a
            // row caps the spinner at that quantity, and NumericUpDown lowers its Value if it is
            // above the new cap.
            lvQuellen.SelectedIndexChanged += delegate { if (lvQuellen.SelectedItems.Count > 0) numMenge.Maximum = (decimal)lvQuellen.SelectedItems[0].SubItems[1].Tag; };
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom; pnl.Height = 32; pnl.FlowDirection = FlowDirection.RightToLeft;
            Button btnAbbrechen = new Button(); btnAbbrechen.Text = "Abbrechen"; btnAbbrechen.DialogResult = DialogResult.Cancel;
            // This button has no DialogResult, so the form stays open until btnOk_Click finds a
            // selected row and sets the result itself.
            Button btnOk = new Button(); btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // Until a row is selected, 1 is the only allowed amount.
            numMenge.Minimum = 1; numMenge.Maximum = 1;
            // With RightToLeft flow, Abbrechen sits at the right edge, OK to its left, and the
            // spinner after that.
            pnl.Controls.AddRange(new Control[] { btnAbbrechen, btnOk, numMenge });
            // The Fill list is added before the bottom panel, so the panel docks first and the
            // list takes the remaining space.
            Controls.Add(lvQuellen);
            Controls.Add(pnl);
            AcceptButton = btnOk; CancelButton = btnAbbrechen;
        }

        /// <summary>Lists the locations and persons holding the item, outside the company.</summary>
        public void setControl(int pInventarID, Firma pFirma)
        {
            lvQuellen.Items.Clear();
            // Locations are passed as Standort objects from the dictionary and persons as their
            // int ID; add tells the two apart by type.
            foreach (InventarStandort ist in idb.getStandorteByInventar_nicht_inFirma(pInventarID, pFirma.ID))
                add(standorte[ist.StandortID], ist.Menge);
            foreach (InventarPersonal ip in idb.getPersonalByInventar_nicht_inFirma(pInventarID, pFirma.ID))
                add(ip.PersonalID, ip.Menge);
        }

        private void add(object pQuelle, decimal pMenge)
        {
            // An int source is a person ID, and its display text comes from PersonalDB; any other
            // source is shown through its own string form.
            ListViewItem lvi = new ListViewItem(pQuelle is int ? Convert.ToString(pdb.GetPersonal((int)pQuelle)) : Convert.ToString(pQuelle));
            lvi.SubItems.Add(pMenge.ToString()).Tag = pMenge;
            lvi.Tag = pQuelle;
            lvQuellen.Items.Add(lvi);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvQuellen.SelectedItems.Count == 0) return;
            ListViewItem lvi = lvQuellen.SelectedItems[0];
            Standort = lvi.Tag as Standort;
            // Exactly one of Standort and PersonalID ends up non-null, depending on the kind of
            // object in the row's Tag.
            PersonalID = lvi.Tag is int ? (int?)lvi.Tag : null;
            MengeGesamt = (decimal)lvi.SubItems[1].Tag;
            MengeEntnahme = numMenge.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
