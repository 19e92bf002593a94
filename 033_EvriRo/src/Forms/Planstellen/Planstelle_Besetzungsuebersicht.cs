/*
 * Shows who holds each function of one Planstelle and from when to when, as a detail list with one
 * group per function. The constructor builds the list and fills it at once. aktualisiere can be
 * called again later to reload, since it clears both items and groups before reading.
 */
namespace EvriRo.Forms.Planstellen
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ZenraVo.BLL;

    /// <summary>
    /// Reiter "Personalbesetzung": wer welche Funktion der Planstelle von wann bis wann innehat
    /// (PersonalDB.getPersonalZuweisungen_forPlanstelle), nach Funktion gruppiert.
    /// </summary>
    public class Planstelle_Besetzungsuebersicht : UserControl
    {
        private Planstelle planstelle;
        private ListView lvBesetzung;

        public event EventHandler OnPersonal_Funktion_ZuweisungChanged;
        public event EventHandler On_WishtoClose;

        public Planstelle_Besetzungsuebersicht(Planstelle pPlanstelle)
        {
            this.planstelle = pPlanstelle;
            this.lvBesetzung = new ListView();
            this.lvBesetzung.Dock = DockStyle.Fill;
            this.lvBesetzung.View = View.Details;
            this.lvBesetzung.FullRowSelect = true;
            this.lvBesetzung.Columns.Add("Name", 200);
            this.lvBesetzung.Columns.Add("Zugewiesen von", 110);
            this.lvBesetzung.Columns.Add("Zugewiesen bis", 110);
            this.Controls.Add(this.lvBesetzung);
            this.aktualisiere();
        }

        /// <summary>Liest die Zuweisungen der Planstelle neu ein.</summary>
        public void aktualisiere()
        {
            // BeginUpdate and EndUpdate hold back repainting while the list is rebuilt row by row.
            this.lvBesetzung.BeginUpdate();
            this.lvBesetzung.Items.Clear();
            this.lvBesetzung.Groups.Clear();
            // Only the first table of the returned DataSet is read.
            DataTable zuweisungen = GlobalData.personalDB.getPersonalZuweisungen_forPlanstelle(this.planstelle.ID).Tables[0];
            foreach (DataRow row in zuweisungen.Rows)
            {
                string gruppe = row["FunktionsID"].ToString();
                // Groups are keyed by FunktionsID and created on the first row of each function,
                // taking that row's Bezeichnung_m as header; later rows of the same function join
                // the existing group.
                if (this.lvBesetzung.Groups[gruppe] == null)
                    this.lvBesetzung.Groups.Add(gruppe, row["Bezeichnung_m"].ToString());
                ListViewItem item = new ListViewItem(row["Name"].ToString().Trim(), this.lvBesetzung.Groups[gruppe]);
                // An empty date column gives an empty cell; otherwise the date is shown in the
                // current culture's short date format.
                item.SubItems.Add(row["ZugewiesenVon"] == DBNull.Value ? "" : Convert.ToDateTime(row["ZugewiesenVon"]).ToShortDateString());
                item.SubItems.Add(row["ZugewiesenBis"] == DBNull.Value ? "" : Convert.ToDateTime(row["ZugewiesenBis"]).ToShortDateString());
                // Tag holds the raw PersonalID value, not the row.
                item.Tag = row["PersonalID"];
                this.lvBesetzung.Items.Add(item);
            }
            this.lvBesetzung.EndUpdate();
        }
    }
}
