/*
 * Shows a read-only grid that fills the form, bound to the rows GetBestellungsHistorieByID returns
 * for the given order, with columns sized to their content. The ID columns are hidden after
 * binding. There are no buttons or handlers, so the form is closed only through the window itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalveDor.Forms
{
    /// <summary>
    /// Shows the change history of one order (MOD_BESTELLWESEN_HISTORIE), newest first.
    /// </summary>
    public class BestellungHistorie : Form
    {
        private DataGridView gvHistorie;

        public BestellungHistorie(object BestellungID)
        {
            this.Size = new Size(800, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Historie";

            gvHistorie = new DataGridView();
            gvHistorie.Dock = DockStyle.Fill;
            gvHistorie.ReadOnly = true;
            gvHistorie.AllowUserToAddRows = false;
            gvHistorie.AllowUserToDeleteRows = false;
            gvHistorie.RowHeadersVisible = false;
            gvHistorie.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvHistorie.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(gvHistorie);

            gvHistorie.DataSource = Global.DB.GetBestellungsHistorieByID(BestellungID);
            foreach (string col in new string[] { "ID", "BestellungID", "BenutzerID" })
            {
                // The Contains check lets a result that lacks one of these columns pass without
                // error.
                if (gvHistorie.Columns.Contains(col))
                    gvHistorie.Columns[col].Visible = false;
            }
        }
    }
}
