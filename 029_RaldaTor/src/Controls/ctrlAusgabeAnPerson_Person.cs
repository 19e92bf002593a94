/*
 * Holds the person currently served and two queues of articles: issues, keyed by article and
 * source location, and returns, keyed by article. Adding to a queue either creates an entry or
 * increases the quantity of an existing one, and showItem keeps one list row per entry, matched
 * through the row's Tag. The caller reads both queues through the getters. Removing rows by hand
 * until none are left raises OnResetStatus, while ResetPersonal clears everything without raising
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace RaldaTor.Controls
{
    /// <summary>
    /// The person being served and the articles queued for them: issues (article, source location,
    /// quantity) or returns (article, quantity). Queuing the same article again from the same
    /// source adds to its quantity. Removing the last queued entry by hand raises OnResetStatus, so
    /// the next article chooses issue or return anew.
    /// </summary>
    public class ctrlAusgabeAnPerson_Person : UserControl
    {
        /// <summary>
        /// One queued issue; at most one entry exists per pair of article ID and source location
        /// ID.
        /// </summary>
        public class InventarToAdd
        {
            public Inventar Inventar;
            public Standort Standort;
            public decimal Menge;
        }

        /// <summary>
        /// One queued return; at most one entry exists per article ID.
        /// </summary>
        public class InventarToRemove
        {
            public Inventar Inventar;
            public decimal Menge;
        }

        /// <summary>
        /// Raised only when the remove button empties the list.
        /// </summary>
        public event EventHandler OnResetStatus;

        private List<InventarToAdd> inventarToAdd = new List<InventarToAdd>();
        private List<InventarToRemove> inventarToRemove = new List<InventarToRemove>();
        private DataAccessSQLClient dal;
        private Label lblPersonal = new Label();
        private ListView lvInventar = new ListView();
        private Button btnEntfernen = new Button();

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
            btnEntfernen.Dock = DockStyle.Bottom;
            btnEntfernen.Image = Properties.Resources.GlobalDelete;
            btnEntfernen.Click += new EventHandler(btnEntfernen_Click);
            // The list is added before the docked button and label, so it fills the space left
            // between them.
            this.Controls.Add(lvInventar);
            this.Controls.Add(btnEntfernen);
            this.Controls.Add(lblPersonal);
        }

        public List<string> UsedAttributes { get; set; }

        public void setDAL(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public void SetPersonal(Personal pPersonal)
        {
            // A null person throws here.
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
            // Adding 2 and then 3 of one article from the same location gives one entry with
            // quantity 5; the same article from another location gets its own entry and row.
            InventarToAdd item = inventarToAdd.Find(delegate(InventarToAdd i) { return i.Inventar.ID == pInventar.ID && i.Standort.ID == pQuelle.ID; });
            if (item == null)
            {
                item = new InventarToAdd();
                item.Inventar = pInventar;
                item.Standort = pQuelle;
                inventarToAdd.Add(item);
            }
            // A new entry starts at 0, so its quantity is exactly the first amount.
            item.Menge += pMenge;
            showItem(item, pInventar, item.Menge);
        }

        public void RemoveInventar(Inventar pInventar, int pMenge)
        {
            // Returns have no location, so all returns of one article add up in a single entry.
            InventarToRemove item = inventarToRemove.Find(delegate(InventarToRemove i) { return i.Inventar.ID == pInventar.ID; });
            if (item == null)
            {
                item = new InventarToRemove();
                item.Inventar = pInventar;
                inventarToRemove.Add(item);
            }
            item.Menge += pMenge;
            showItem(item, pInventar, item.Menge);
        }

        public List<InventarToAdd> getInventarToADD()
        {
            // Returns the queue itself, so changes made by the caller change what this control
            // holds.
            return inventarToAdd;
        }

        public List<InventarToRemove> getInventarToREM()
        {
            return inventarToRemove;
        }

        /// <summary>One list row per queued entry, tagged with it; a repeat updates the row's quantity.</summary>
        private void showItem(object pEntry, Inventar pInventar, decimal pMenge)
        {
            // Rows are matched by entry reference, so the same article queued as issue and as
            // return shows as two rows.
            foreach (ListViewItem lvi in lvInventar.Items)
            {
                if (lvi.Tag == pEntry)
                {
                    lvi.SubItems[2].Text = pMenge.ToString();
                    return;
                }
            }
            ListViewItem row = new ListViewItem(new string[] { pInventar.Nummer, pInventar.Bezeichnung, pMenge.ToString() });
            row.Tag = pEntry;
            lvInventar.Items.Add(row);
        }

        private void btnEntfernen_Click(object sender, EventArgs e)
        {
            if (lvInventar.SelectedItems.Count == 0) return;
            foreach (ListViewItem lvi in lvInventar.SelectedItems)
            {
                // A row's Tag is one kind of entry; the as-cast gives null for the other list, and
                // removing null from it finds nothing.
                inventarToAdd.Remove(lvi.Tag as InventarToAdd);
                inventarToRemove.Remove(lvi.Tag as InventarToRemove);
                lvInventar.Items.Remove(lvi);
            }
            // Reached only through this button; ResetPersonal empties the list without raising the
            // event.
            if (lvInventar.Items.Count == 0 && OnResetStatus != null)
                OnResetStatus(this, EventArgs.Empty);
        }
    }
}
