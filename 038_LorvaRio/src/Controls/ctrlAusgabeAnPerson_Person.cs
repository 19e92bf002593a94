/*
 * Keeps two in-memory queues for the current person and shows both in one details list view.
 * Issues are keyed by Inventar ID plus source location ID, and returns by Inventar ID alone.
 * AddInventar and RemoveInventar either merge into an existing entry or create one, then showItem
 * updates or adds the row tagged with that entry. ResetPersonal clears the label, both queues and
 * the rows together, and the getters hand out the live lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace LorvaRio.Controls
{
    /// <summary>
    /// Side panel of the issue screen: the person being served and the keys queued for them, as
    /// issues (key, source location, quantity) or returns (key, quantity). Queuing the same key
    /// again from the same source adds to its quantity.
    /// </summary>
    public class ctrlAusgabeAnPerson_Person : UserControl
    {
        /// <summary>
        /// A queued issue, matched by Inventar.ID and Standort.ID rather than by object reference.
        /// </summary>
        public class InventarToAdd
        {
            public Inventar Inventar;
            public Standort Standort;
            public int Menge;
        }

        public class InventarToRemove
        {
            public Inventar Inventar;
            public int Menge;
        }

        /// <summary>
        /// getInventarToADD returns this list itself, so changes a caller makes to it are not shown
        /// in the list view.
        /// </summary>
        private List<InventarToAdd> inventarToAdd = new List<InventarToAdd>();
        private List<InventarToRemove> inventarToRemove = new List<InventarToRemove>();
        private DataAccessSQLClient dal;
        private Label lblPersonal = new Label();
        private ListView lvInventar = new ListView();

        public ctrlAusgabeAnPerson_Person()
        {
            lblPersonal.Dock = DockStyle.Top;
            lblPersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lvInventar.Dock = DockStyle.Fill;
            lvInventar.View = View.Details;
            lvInventar.FullRowSelect = true;
            lvInventar.Columns.Add("Inventarnummer", 120);
            lvInventar.Columns.Add("Bezeichnung", 200);
            lvInventar.Columns.Add("Menge", 60);
            // Docking is laid out in reverse order of the Controls collection, so the label added
            // last takes the top strip and the list fills the rest.
            this.Controls.Add(lvInventar);
            this.Controls.Add(lblPersonal);
        }

        public List<string> UsedAttributes { get; set; }

        public void setDAL(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public void SetPersonal(Personal pPersonal)
        {
            // Number and display text are joined by one space, e.g. Nummer 17 gives "17 " followed
            // by the ToString text.
            lblPersonal.Text = pPersonal.Nummer + " " + pPersonal.ToString();
        }

        /// <summary>Forgets the person and everything queued for them.</summary>
        public void ResetPersonal()
        {
            lblPersonal.Text = "";
            inventarToAdd.Clear();
            inventarToRemove.Clear();
            lvInventar.Items.Clear();
        }

        public void AddInventar(Inventar pInventar, Standort pQuelle, int pMenge)
        {
            // Both IDs must match, so the same Inventar taken from another source location becomes
            // its own entry and row.
            InventarToAdd item = inventarToAdd.Find(delegate(InventarToAdd i) { return i.Inventar.ID == pInventar.ID && i.Standort.ID == pQuelle.ID; });
            if (item == null)
            {
                item = new InventarToAdd();
                item.Inventar = pInventar;
                item.Standort = pQuelle;
                inventarToAdd.Add(item);
            }
            // A new entry starts at 0, so the first call sets it to pMenge; adding 2 and then 3
            // from the same location leaves one entry with Menge 5.
            item.Menge += pMenge;
            showItem(item, pInventar, item.Menge);
        }

        public void RemoveInventar(Inventar pInventar, int pMenge)
        {
            // Returns match on Inventar.ID only, so repeated returns of one Inventar always merge
            // into one entry.
            InventarToRemove item = inventarToRemove.Find(delegate(InventarToRemove i) { return i.Inventar.ID == pInventar.ID; });
            if (item == null)
            {
                item = new InventarToRemove();
                item.Inventar = pInventar;
                inventarToRemove.Add(item);
            }
            item.Menge += pMenge;
            // Return and issue entries are separate objects, so an Inventar queued both ways shows
            // as two rows.
            showItem(item, pInventar, item.Menge);
        }

        public List<InventarToAdd> getInventarToADD()
        {
            return inventarToAdd;
        }

        public List<InventarToRemove> getInventarToREM()
        {
            return inventarToRemove;
        }

        /// <summary>One list row per queued entry, tagged with it; a repeat updates the row's quantity.</summary>
        private void showItem(object pEntry, Inventar pInventar, int pMenge)
        {
            // Rows are found by the reference held in Tag, so an update hits the right row even
            // when two rows show the same number.
            foreach (ListViewItem lvi in lvInventar.Items)
            {
                if (lvi.Tag == pEntry)
                {
                    // Index 2 is the Menge column added in the constructor.
                    lvi.SubItems[2].Text = pMenge.ToString();
                    return;
                }
            }
            ListViewItem row = new ListViewItem(new string[] { pInventar.Nummer, pInventar.Bezeichnung, pMenge.ToString() });
            row.Tag = pEntry;
            lvInventar.Items.Add(row);
        }
    }
}
