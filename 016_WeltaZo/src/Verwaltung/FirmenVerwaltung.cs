/*
 * Admin panel with the company list above and the selected company's prices below, plus a toolbar
 * to add, change or delete either. Nothing works until set_HOST supplies the host, which creates
 * the BuchungsDB and fills the lists. Each list row keeps a key in its Tag: the int company ID for
 * companies and the whole DataRow for prices. Dialogs and deletes read those keys, and every
 * successful change reloads the affected list from the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeltaZo.BLL;
using ZenraVo.BLL;
using ZenraVo.ITF;

namespace WeltaZo.Verwaltung
{
    /// <summary>
    /// Admin area "Firmen": the companies items are issued to (FirmaVerwalten) and, for the
    /// selected one, its prices per product group and booking type (Firma_Warengruppe).
    /// </summary>
    public class FirmenVerwaltung : UserControl
    {
        private IPluginHost host;
        private BuchungsDB buchungsDB;
        private ListView lvFirmen = new ListView();
        private ListView lvPreise = new ListView();

        public FirmenVerwaltung()
        {
            ToolStrip ts = new ToolStrip();
            // These handlers use host and buchungsDB, which stay null until set_HOST has run.
            ts.Items.Add("Neue Firma", Properties.Resources.add, delegate { neueFirma(); });
            ts.Items.Add("Firma ändern", Properties.Resources.edit, delegate { firmaAendern(); });
            ts.Items.Add("Firma löschen", Properties.Resources.delete, delegate { firmaLoeschen(); });
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add("Preis hinzufügen", Properties.Resources.add, delegate { preisAendern(false); });
            ts.Items.Add("Preis ändern", Properties.Resources.edit, delegate { preisAendern(true); });
            ts.Items.Add("Preis löschen", Properties.Resources.delete, delegate { preisLoeschen(); });
            SplitContainer sc = new SplitContainer();
            sc.Dock = DockStyle.Fill;
            sc.Orientation = Orientation.Horizontal;
            init(lvFirmen, "lvFirmen", "Firmennummer", "Name");
            init(lvPreise, "lvPreise", "Buchungstyp", "Warengruppe", "Preis");
            // Selecting a company reloads its prices, so the lower list always belongs to the
            // current selection.
            lvFirmen.SelectedIndexChanged += delegate { ladePreise(); };
            lvFirmen.MouseDoubleClick += delegate { firmaAendern(); };
            sc.Panel1.Controls.Add(lvFirmen);
            sc.Panel2.Controls.Add(lvPreise);
            // The Fill container is added before the toolbar, so the toolbar docks first at the
            // top and the container takes the rest.
            Controls.Add(sc);
            Controls.Add(ts);
        }

        /// <summary>
        /// Shared setup for both lists: single-row selection, whole-row highlight and columns 180
        /// pixels wide.
        /// </summary>
        private static void init(ListView lv, string name, params string[] spalten)
        {
            lv.Name = name;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.MultiSelect = false;
            foreach (string s in spalten) lv.Columns.Add(s, 180);
        }

        /// <summary>Called by the admin screen after creating the control.</summary>
        public void set_HOST(IPluginHost pHost)
        {
            host = pHost;
            buchungsDB = new BuchungsDB(host.DAL);
            // Refreshes GlobalData before the company dialogs read GlobalData.Firmennummerlaenge.
            GlobalData.RefreshGlobalDBSettings();
            ladeFirmen();
        }

        private void ladeFirmen()
        {
            lvFirmen.Items.Clear();
            foreach (DataRow dr in buchungsDB.GetFirmen_Datatable().Rows)
            {
                ListViewItem lvi = lvFirmen.Items.Add(dr["Firmennummer"].ToString());
                lvi.SubItems.Add(dr["Name"].ToString());
                // The ID is stored as a boxed int; selectedFirma and ladePreise unbox it with a
                // direct cast.
                lvi.Tag = Convert.ToInt32(dr["ID"]);
            }
            // Clearing the list removed the selection, so this call only empties the price list.
            ladePreise();
        }

        private Firma selectedFirma()
        {
            // Reads the company fresh from the database by its ID instead of rebuilding it from
            // the row text; returns null when nothing is selected.
            return lvFirmen.SelectedItems.Count > 0 ? buchungsDB.GetFirma((int)lvFirmen.SelectedItems[0].Tag) : null;
        }

        private void ladePreise()
        {
            lvPreise.Items.Clear();
            if (lvFirmen.SelectedItems.Count == 0) return;
            foreach (DataRow dr in buchungsDB.getPreise((int)lvFirmen.SelectedItems[0].Tag).Rows)
            {
                ListViewItem lvi = lvPreise.Items.Add(dr["Buchungstyp"].ToString());
                lvi.SubItems.Add(dr["Warengruppenbezeichnung"].ToString());
                lvi.SubItems.Add(dr["Preis"].ToString());
                // The whole row is kept because changing and deleting need BuchungsTypID and
                // WarengruppenID, which are not shown as columns.
                lvi.Tag = dr;
            }
        }

        private void neueFirma()
        {
            // The list is reloaded only when the dialog ends with OK.
            if (new FirmaVerwalten(host.DAL, GlobalData.Firmennummerlaenge).ShowDialog() == DialogResult.OK) ladeFirmen();
        }

        private void firmaAendern()
        {
            Firma f = selectedFirma();
            if (f != null && new FirmaVerwalten(host.DAL, f, GlobalData.Firmennummerlaenge).ShowDialog() == DialogResult.OK) ladeFirmen();
        }

        private void firmaLoeschen()
        {
            Firma f = selectedFirma();
            if (f != null && MessageBox.Show("Soll die Firma '" + f.Name + "' wirklich gelöscht werden?", "Firma löschen",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                buchungsDB.deleteFirma(f.ID);
                ladeFirmen();
            }
        }

        /// <summary>A new price for the selected company, or a new amount for the selected price.</summary>
        private void preisAendern(bool pAendern)
        {
            Firma f = selectedFirma();
            // Adding needs only a selected company; changing also needs a selected price row.
            if (f == null || (pAendern && lvPreise.SelectedItems.Count == 0)) return;
            Form dlg;
            if (pAendern)
            {
                DataRow dr = (DataRow)lvPreise.SelectedItems[0].Tag;
                // The edit dialog gets the booking type read from the database and the product
                // group looked up in host.Warengruppen by its ID.
                dlg = new Firma_Warengruppe(f, buchungsDB.GetBuchungstyp(Convert.ToInt32(dr["BuchungsTypID"])),
                    host.Warengruppen[Convert.ToInt32(dr["WarengruppenID"])], buchungsDB, host.Warengruppen, host.UserRights);
            }
            else dlg = new Firma_Warengruppe(f, buchungsDB, host.Warengruppen, host.UserRights);
            if (dlg.ShowDialog() == DialogResult.OK) ladePreise();
        }

        private void preisLoeschen()
        {
            if (lvPreise.SelectedItems.Count == 0) return;
            DataRow dr = (DataRow)lvPreise.SelectedItems[0].Tag;
            // The price is identified by company ID, product group ID, booking type ID and its
            // price text, and it is deleted without a confirmation prompt.
            buchungsDB.deletePreis((int)lvFirmen.SelectedItems[0].Tag, Convert.ToInt32(dr["WarengruppenID"]),
                Convert.ToInt32(dr["BuchungsTypID"]), dr["Preis"].ToString());
            ladePreise();
        }
    }
}
