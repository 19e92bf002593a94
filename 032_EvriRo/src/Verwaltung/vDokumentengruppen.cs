/*
 * Lists the document groups from PersonalDB in a one-column list, filtered by a case-insensitive
 * name prefix typed into the search box. It opens the Dokumentengruppe dialog to create or rename
 * a group, or deletes the selected one after confirmation and a usage check. Every list item
 * carries its source DataRow in Tag, which the edit and delete handlers read for ID and name.
 * After each successful change the list is reloaded from the database with the current search
 * text, so the filter stays in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
namespace EvriRo.Verwaltung
{
    /// <summary>
    /// The admin area of the personnel document types (pTBL_DOKUMENTGRUPPEN), made like
    /// vDienstgradgruppen: setDAL runs before Load fills the list.
    /// </summary>
    public partial class vDokumentengruppen : UserControl
    {
        /// <summary>
        /// Both stay null until setDAL runs, and fillListView reads through db, so setDAL has to
        /// come before the control loads.
        /// </summary>
        DataAccessSQLClient dal;
        PersonalDB db;

        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            db = new PersonalDB(this.dal);
        }

        public vDokumentengruppen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads all groups from the database on every call and keeps those whose name starts
        /// with the text, comparing both upper-cased: "ur" matches "Urlaub", and an empty string
        /// matches every row.
        /// </summary>
        private void fillListView(string psuchtext)
        {
            this.lvDokumentengruppen.Items.Clear();
            foreach (DataRow r in db.getDokumentgruppen().Rows)
            {
                if (r["Dokumentgruppe"].ToString().ToUpper().StartsWith(psuchtext.ToUpper()))
                {
                    ListViewItem item = new ListViewItem(r["Dokumentgruppe"].ToString());
                    item.Tag = r;
                    this.lvDokumentengruppen.Items.Add(item);
                }
            }
        }

        private void lvDokumentengruppen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete both need a row, so both buttons follow whether anything is
            // selected.
            tsbtnDokumentengruppeBearbeiten.Enabled = tsbtnDokumentengruppeLoeschen.Enabled = lvDokumentengruppen.SelectedIndices.Count > 0;
        }

        private void vDokumentengruppen_Load(object sender, EventArgs e)
        {
            fillListView("");
        }

        private void tsbtnDokumentengruppeLoeschen_Click(object sender, EventArgs e)
        {
            if (lvDokumentengruppen.SelectedIndices.Count > 0)
            {
                // Only the first selected item is acted on; its ID is parsed from the row's text
                // form.
                DataRow myRow = (DataRow)lvDokumentengruppen.SelectedItems[0].Tag;
                int iGruppenID = Convert.ToInt32(myRow["ID"].ToString());

                if (MessageBox.Show("Soll die Dokumentgruppe '" + myRow["Dokumentgruppe"] + "' sicher gelöscht werden?",
                        "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A group that documents still refer to is never deleted.
                    if (!db.Check_Dokumentengruppe_OnUse(iGruppenID))
                    {
                        db.DeleteDokumentGruppe(iGruppenID);
                        // Refilled with the current search text so the visible filter is kept
                        // after the row disappears.
                        fillListView(this.tstxtSuchen.Text);
                    }
                    else
                    {
                        MessageBox.Show("Diese Dokumentgruppe wird bereits verwendet. Löschen nicht möglich");
                    }
                }
            }
        }

        private void tsbtnDokumentengruppeBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvDokumentengruppen.SelectedIndices.Count > 0)
            {
                DataRow myRow = (DataRow)lvDokumentengruppen.SelectedItems[0].Tag;
                Dokumentengruppe oGruppe = new Dokumentengruppe(Convert.ToInt32(myRow["ID"].ToString()), myRow["Dokumentgruppe"].ToString(), this.dal);
                // The list is only reloaded when the dialog closes with OK; cancelling leaves it
                // as it was.
                if (oGruppe.ShowDialog() == DialogResult.OK)
                {
                    fillListView(this.tstxtSuchen.Text);
                }
            }
        }

        private void tsbtnDokumentengruppeAnlegen_Click(object sender, EventArgs e)
        {
            Dokumentengruppe oGruppe = new Dokumentengruppe(this.dal);
            if (oGruppe.ShowDialog() == DialogResult.OK)
            {
                fillListView(this.tstxtSuchen.Text);
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // As in vDienstgradgruppen: text with an apostrophe is not searched, the field is recoloured.
            if (this.tstxtSuchen.Text.Trim().Length == 0)
            {
                // Blank or whitespace-only text clears the filter and shows all groups again.
                tstxtSuchen.BackColor = Color.White;
                fillListView("");
            }
            else if (!this.tstxtSuchen.Text.Contains("'"))
            {
                tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                // The text is passed untrimmed, so leading spaces become part of the prefix that
                // has to match.
                fillListView(this.tstxtSuchen.Text);
            }
            else
            {
                // The list keeps whatever it showed before.
                tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
            }
        }
    }
}
