/*
 * Holds the company chosen for an issue booking and two in-memory queues: items to issue to it and
 * items to take back from it. Both queues are mirrored in a list view. Each Add or Remove overload
 * appends one entry and redraws the view. SetFirma, and setBuchungstyp through ResetFirma, empty
 * both queues, so changing the company or the booking type discards everything queued. The getters
 * return the live lists, not copies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using WeltaZo.BLL;

namespace WeltaZo.Controls
{
    /// <summary>
    /// The scan list of "Ausgabe an Firma": the recognised company and the items queued for issue
    /// to it or for return from it. Ausgabe_AnFirma reads the queues back and books them.
    /// </summary>
    public class ctrlAusgabeAn_Firma : UserControl
    {
        /// <summary>An item queued for issue: where it is taken from, how many, at which price.</summary>
        public struct InventarToAdd
        {
            /// <summary>
            /// Exactly one of Standort and Personal is set, depending on which AddInventar overload
            /// created the entry; the other stays null.
            /// </summary>
            public Inventar Inventar;
            public Standort Standort;
            public Personal Personal;
            public int Menge;
            /// <summary>
            /// Kept as text and shown unchanged in the Preis column.
            /// </summary>
            public string Preis;
        }

        /// <summary>An item queued for return, with the issue date of its booking.</summary>
        public struct InventarToRemove
        {
            public Inventar Inventar;
            public Standort Standort;
            public Personal Personal;
            public int Menge;
            public DateTime AusgabeDatum;
        }

        private DataAccessSQLClient dal;
        private Buchungstyp buchungstyp;
        private Firma firma;
        // the caller's confirmation dialog edits these lists in place
        private List<InventarToAdd> inventarToAdd = new List<InventarToAdd>();
        private List<InventarToRemove> inventarToRemove = new List<InventarToRemove>();
        private Label lblFirma = new Label();
        private ListView lvInventar = new ListView();

        public ctrlAusgabeAn_Firma()
        {
            lblFirma.Dock = DockStyle.Top;
            lblFirma.Height = 20;
            lvInventar.Dock = DockStyle.Fill;
            lvInventar.View = View.Details;
            lvInventar.FullRowSelect = true;
            foreach (string s in new string[] { "Inventarnummer", "Bezeichnung", "Menge", "Standort/Personal", "Preis" })
                lvInventar.Columns.Add(s, 100);
            // The Fill list is added before the Top label, so the label docks first and the list
            // fills the rest.
            Controls.Add(lvInventar);
            Controls.Add(lblFirma);
        }

        public void setDAL(DataAccessSQLClient pDal) { dal = pDal; }

        public void setBuchungstyp(Buchungstyp pBuchungstyp)
        {
            buchungstyp = pBuchungstyp;
            // Switching the booking type also clears the company and both queues.
            ResetFirma();
        }

        /// <summary>A new company starts with empty queues.</summary>
        public void SetFirma(Firma pFirma)
        {
            firma = pFirma;
            inventarToAdd.Clear();
            inventarToRemove.Clear();
            refresh();
        }

        public void ResetFirma() { SetFirma(null); }

        public void AddInventar(Inventar pInventar, Standort pQuelle, int pMenge, string pPreis)
        {
            InventarToAdd ita = new InventarToAdd();
            ita.Inventar = pInventar; ita.Standort = pQuelle; ita.Menge = pMenge; ita.Preis = pPreis;
            inventarToAdd.Add(ita);
            refresh();
        }

        public void AddInventar(Inventar pInventar, Personal pQuelle, int pMenge, string pPreis)
        {
            InventarToAdd ita = new InventarToAdd();
            ita.Inventar = pInventar; ita.Personal = pQuelle; ita.Menge = pMenge; ita.Preis = pPreis;
            inventarToAdd.Add(ita);
            refresh();
        }

        public void RemoveInventar(Inventar pInventar, Standort pQuelle, int pMenge, DateTime pAusgabeDatum)
        {
            InventarToRemove itr = new InventarToRemove();
            itr.Inventar = pInventar; itr.Standort = pQuelle; itr.Menge = pMenge; itr.AusgabeDatum = pAusgabeDatum;
            inventarToRemove.Add(itr);
            refresh();
        }

        public void RemoveInventar(Inventar pInventar, Personal pQuelle, int pMenge, DateTime pAusgabeDatum)
        {
            InventarToRemove itr = new InventarToRemove();
            itr.Inventar = pInventar; itr.Personal = pQuelle; itr.Menge = pMenge; itr.AusgabeDatum = pAusgabeDatum;
            inventarToRemove.Add(itr);
            refresh();
        }

        /// <summary>
        /// Returns the list itself. Because the entries are structs, a change must replace an
        /// element, and the view shows the change only after the next call that runs refresh.
        /// </summary>
        public List<InventarToAdd> getInventarToADD() { return inventarToAdd; }

        public List<InventarToRemove> getInventarToREM() { return inventarToRemove; }

        private void refresh()
        {
            // With no company the label is blank.
            lblFirma.Text = firma == null ? "" : firma.Nummer + " " + firma.Name;
            lvInventar.Items.Clear();
            // Rebuilds every row from scratch: issue entries first, then return entries, which get
            // an empty price cell.
            foreach (InventarToAdd ita in inventarToAdd)
                addRow(ita.Inventar, ita.Menge, Convert.ToString((object)ita.Standort ?? ita.Personal), ita.Preis);
            foreach (InventarToRemove itr in inventarToRemove)
                addRow(itr.Inventar, itr.Menge, Convert.ToString((object)itr.Standort ?? itr.Personal), "");
        }

        private void addRow(Inventar pInventar, int pMenge, string pQuelle, string pPreis)
        {
            // The cell order matches the columns created in the constructor.
            ListViewItem lvi = new ListViewItem(pInventar.Nummer);
            lvi.SubItems.Add(pInventar.Bezeichnung);
            lvi.SubItems.Add(pMenge.ToString());
            lvi.SubItems.Add(pQuelle);
            lvi.SubItems.Add(pPreis);
            lvInventar.Items.Add(lvi);
        }
    }
}
