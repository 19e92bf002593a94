/*
 * Fills a grid with the rows GetBestellpositionenByFirmenIDAktiv returns for the given supplier ID
 * and uses the supplier name as the window title. Übernehmen, a double-click on a row, and Neu all
 * end in PositionBearbeiten. It builds a clsBestellposition through NeuePosition, with an article
 * row or null, and opens BestellpositionNeuBearbeiten on it modally. Only when that inner dialog
 * returns OK does this form set its own DialogResult to OK and close. A cancelled inner dialog
 * leaves the list open for another choice. The values passed to the constructor are only handed on
 * to those two methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalveDor.BLL;

namespace DalveDor.Forms
{
    /// <summary>
    /// Adds a position to an order. It lists the articles ordered before from this supplier
    /// (GetBestellpositionenByFirmenIDAktiv, newest row per description); the chosen one, or an
    /// empty one with "Neu", is opened in BestellpositionNeuBearbeiten as a new position of the
    /// order. Returns OK when that dialog saved the position.
    /// </summary>
    public class Artikelauswahl : Form
    {
        private object _FirmaID;
        private object _BestellungID;
        private ZenraVo.BLL.Rights _Rechte;
        private string _ErstellerID;
        /// <summary>
        /// Passed unchanged to BestellpositionNeuBearbeiten; this form never reads or changes it.
        /// </summary>
        private int _AnzahlPositionen;

        private DataGridView gvArtikel;
        private Button btnUebernehmen;
        private Button btnNeu;
        private Button btnAbbrechen;

        public Artikelauswahl(object FirmaID, string Firma, object BestellungID, ZenraVo.BLL.Rights Rechte, string ErstellerID, int AnzahlPositionen)
        {
            _FirmaID = FirmaID;
            _BestellungID = BestellungID;
            _Rechte = Rechte;
            _ErstellerID = ErstellerID;
            _AnzahlPositionen = AnzahlPositionen;

            this.Size = new Size(800, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Firma;

            gvArtikel = new DataGridView();
            gvArtikel.Location = new Point(12, 12);
            gvArtikel.Size = new Size(760, 400);
            gvArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gvArtikel.ReadOnly = true;
            gvArtikel.AllowUserToAddRows = false;
            gvArtikel.AllowUserToDeleteRows = false;
            gvArtikel.MultiSelect = false;
            gvArtikel.RowHeadersVisible = false;
            // Full-row selection keeps SelectedRows filled when a cell is clicked, which
            // btnUebernehmen_Click relies on.
            gvArtikel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvArtikel.CellDoubleClick += new DataGridViewCellEventHandler(gvArtikel_CellDoubleClick);

            btnUebernehmen = new Button();
            btnUebernehmen.Text = "Übernehmen";
            btnUebernehmen.Location = new Point(12, 425);
            btnUebernehmen.Size = new Size(150, 23);
            btnUebernehmen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnUebernehmen.Click += new EventHandler(btnUebernehmen_Click);

            btnNeu = new Button();
            btnNeu.Text = "Neu";
            btnNeu.Location = new Point(172, 425);
            btnNeu.Size = new Size(150, 23);
            btnNeu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnNeu.Click += new EventHandler(btnNeu_Click);

            btnAbbrechen = new Button();
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Location = new Point(622, 425);
            btnAbbrechen.Size = new Size(150, 23);
            btnAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The button's DialogResult closes the modal form with Cancel without a click handler.
            btnAbbrechen.DialogResult = DialogResult.Cancel;

            this.Controls.Add(gvArtikel);
            this.Controls.Add(btnUebernehmen);
            this.Controls.Add(btnNeu);
            this.Controls.Add(btnAbbrechen);
            this.CancelButton = btnAbbrechen;

            gvArtikel.DataSource = Global.DB.GetBestellpositionenByFirmenIDAktiv(_FirmaID);
            // The hidden columns stay in the bound rows, and NeuePosition still reads them.
            foreach (string col in new string[] { "MengeneinheitID", "WarengruppenID", "MaterialtypID", "MwStSatz" })
            {
                // The Contains check skips a name the result lacks instead of throwing.
                if (gvArtikel.Columns.Contains(col))
                    gvArtikel.Columns[col].Visible = false;
            }
        }

        /// <summary>
        /// A new, empty position of this order and supplier; with an article row, the article's
        /// values are taken over.
        /// </summary>
        public clsBestellposition NeuePosition(DataRow drArtikel)
        {
            clsBestellposition Position = new clsBestellposition();
            Position._BestellungID = _BestellungID;
            Position._FirmaID = _FirmaID;
            // With null only the order and supplier IDs are set. Otherwise the values are copied
            // as raw objects, so DBNull passes through unchanged. Each of these column names must
            // exist in the row, or the indexer throws.
            if (drArtikel != null)
            {
                Position._Katalognummer = drArtikel["Katalognummer"];
                Position._Bezeichnung = drArtikel["Bezeichnung"];
                Position._Kontierungstyp = drArtikel["Kontierungstyp"];
                Position._MengeneinheitID = drArtikel["MengeneinheitID"];
                Position._Preis = drArtikel["Preis"];
                Position._PreisProEinheit = drArtikel["PreisProEinheit"];
                Position._WarengruppenID = drArtikel["WarengruppenID"];
                Position._MaterialtypID = drArtikel["MaterialtypID"];
                Position._MwStSatz = drArtikel["MwStSatz"];
            }
            return Position;
        }

        private void PositionBearbeiten(DataRow drArtikel)
        {
            // A chosen article still opens as a new position in Neu mode; its row only prefills
            // the fields.
            BestellpositionNeuBearbeiten frm = new BestellpositionNeuBearbeiten(Global.Formtyp.Neu, NeuePosition(drArtikel), false, _Rechte, _ErstellerID, _AnzahlPositionen);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Setting DialogResult before Close makes ShowDialog return OK to whoever opened
                // this form.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            if (gvArtikel.SelectedRows.Count > 0)
                PositionBearbeiten(((DataRowView)gvArtikel.SelectedRows[0].DataBoundItem).Row);
        }

        private void gvArtikel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so a double-click on a column header is ignored.
            if (e.RowIndex >= 0)
                PositionBearbeiten(((DataRowView)gvArtikel.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            PositionBearbeiten(null);
        }
    }
}
