/*
 * Shows a dialog listing the inspection definitions valid for an inventory item's product group,
 * each with its next inspection date, and lets the user store a new date for one of them. The
 * constructor loads the definitions table, fills the list view and copies the selected row's
 * displayed date into the date field. Selecting another row copies that row's date into the field.
 * Saving writes the field's date for the selected row, or for the first row when none is selected,
 * then raises On_TerminGeendert with the inventory item as sender, reports the item as changed and
 * closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LanvaFen.BLL;
using ZenraVo.BLL;


using ZenraVo.BLL;
using LanvaFen;
using ZenraVo.BLL;
using ZenraVo.CTR;
using GarbeRa;

namespace LanvaFen.Controls.Pruefung
{
    public partial class PruefterminVerwalten : Form
    {
        /// <summary>
        /// Raised on every click of the save button, with the Inventar instance as sender, even
        /// when no date was written.
        /// </summary>
        public event System.EventHandler On_TerminGeendert ;

        PruefungDB _pruefungDB = null;
        PruefDefinitionDB defiDB;
        Inventar Inventar;
        DataTable dtPruefdefinitionen;

        public PruefterminVerwalten(Inventar pInventar, int PruefDefinitionsID, bool zeigeAllePruefdefinitionen)
        {
            InitializeComponent();

            DataTable _dtPruefdefinitionen = null;
            // With all definitions shown, HideSelection false keeps the preselected row
            // highlighted while the list lacks focus; otherwise only the definition matching
            // PruefDefinitionsID within the product group is loaded.
            if (zeigeAllePruefdefinitionen)
            {
                lv_InventarPruefdefinitionen.HideSelection = false;
                _dtPruefdefinitionen = GlobalDataPruefungen._pruefdefinitionDB.GetPruefdefinition_DataByWarenGruppenID(pInventar.Warengruppe.ID);
            }
            else
                _dtPruefdefinitionen = GlobalDataPruefungen._pruefdefinitionDB.GetPruefdefinition_DataByWarenGruppenID_PruefdefinitionsID(pInventar.Warengruppe.ID, PruefDefinitionsID);

            // Both data-access objects, Inventar and dtPruefdefinitionen must be set before
            // fillListView, which uses all four for every row.
            _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            defiDB = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);

            this.Inventar = pInventar;
            this.dtPruefdefinitionen = _dtPruefdefinitionen;

            fillListView(PruefDefinitionsID);
            
            // In single-definition mode the first row is selected even if its ID did not match
            // PruefDefinitionsID.
            if(!zeigeAllePruefdefinitionen && lv_InventarPruefdefinitionen.Items.Count > 0)
                lv_InventarPruefdefinitionen.Items[0].Selected = true;

            // Called directly so the date field shows the selected row's date at once; with no
            // selection the field is left unbound.
            lv_InventarPruefdefinitionen_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// Rebuilds every row from dtPruefdefinitionen; a selectedPruefDefId that matches no row
        /// leaves the list without a selection.
        /// </summary>
        private void fillListView(int selectedPruefDefId)
        {
            lv_InventarPruefdefinitionen.Items.Clear();

            foreach (DataRow dr in dtPruefdefinitionen.Rows)
            {
                int PruefDefinitionenID = Convert.ToInt32(dr["PruefDefinitionenID"].ToString());
                PruefDefinition definition = defiDB.GetDefinition(PruefDefinitionenID);
                // Definitions that cannot be loaded, or that IsPruefDefGueltig rejects, are left
                // out of the list.
                if (definition == null)
                    continue;
                if (definition != null)
                {
                    if (!ServicesPruefungen.IsPruefDefGueltig(definition))
                        continue;
                }

                LanvaFen.BLL.Pruefung pruefung = _pruefungDB.GetLastPruefung(Inventar.ID, PruefDefinitionenID);
                DateTime termin= new DateTime();
                bool terminVorhanden= false;
                // The shown date comes from the stored next date if there is one, else from
                // GetPruefterminFaellig, else from GueltigVon; only in that last case is the row
                // tagged false.
                DateTime? naechsterTermin = _pruefungDB.GetNaechsterPrueftermin(Inventar.ID, PruefDefinitionenID);
                if (!naechsterTermin.HasValue)
                {
                    termin = definition.GueltigVon.Value;
                    DateTime? faelligkeitsTermin = _pruefungDB.GetPruefterminFaellig(Inventar.ID, definition.ID);
                    if (faelligkeitsTermin.HasValue)
                    {
                        termin = faelligkeitsTermin.Value;
                        terminVorhanden = true;
                    }
                }
                else
                {
                    termin = naechsterTermin.Value;
                    terminVorhanden = true;
                }
                ListViewItem item = new ListViewItem(definition.Beschreibung);

                // The item Tag holds whether a stored next or due date exists; SubItems[0].Tag
                // holds the definition object that the save button reads back.
                item.Tag = terminVorhanden;
                // Stored as a short date string, which the selection handler parses back with
                // Convert.ToDateTime under the current culture.
                item.SubItems.Add(termin.ToShortDateString());
                item.SubItems[0].Tag = definition;
                lv_InventarPruefdefinitionen.Items.Add(item);
                if (PruefDefinitionenID == selectedPruefDefId)
                    item.Selected = true;
            }


        }

        private void lv_InventarPruefdefinitionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_InventarPruefdefinitionen.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = lv_InventarPruefdefinitionen.SelectedItems[0];

                bool isFaellig = Convert.ToBoolean(lvItem.Tag.ToString());
                DateTime termin = Convert.ToDateTime(lvItem.SubItems[1].Text);
                feldNaechsterPrueftermin.bindControl(termin);
            }
        }


        private void PruefterminAendernButton_Click(object sender, EventArgs e)
        {
            // Writes only when the field has a value and the list is not empty; in every case the
            // dialog still closes with OK below.
            if (feldNaechsterPrueftermin.Wert != null && lv_InventarPruefdefinitionen.Items.Count > 0)
            {
                ListViewItem lvItem;

                if (lv_InventarPruefdefinitionen.SelectedItems.Count > 0)
                {
                    lvItem = lv_InventarPruefdefinitionen.SelectedItems[0];
                }
                else
                    lvItem = lv_InventarPruefdefinitionen.Items[0];

                
                bool isFaellig = Convert.ToBoolean(lvItem.Tag.ToString());

                PruefDefinition definition = (PruefDefinition)lvItem.SubItems[0].Tag;
                // The field value is converted through its string form to a DateTime and saved
                // together with the current user's ID.
                _pruefungDB.UpdatePruefTermin(Inventar.ID, definition.ID, Convert.ToDateTime(feldNaechsterPrueftermin.Wert.ToString()), GlobalDataPruefungen.Host.BenutzerID);

                fillListView(-1);
            }

            this.DialogResult = DialogResult.OK;
            if (On_TerminGeendert != null) On_TerminGeendert.Invoke(this.Inventar, e);
            // Called after the event, passing the Inventar with the code "U".
            ServicesPruefungen.BuinessObjectChanged(this, Inventar, "U");
            this.Close();
        }

    }
}
