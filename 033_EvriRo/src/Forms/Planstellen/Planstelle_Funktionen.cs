/*
 * Shows the functions assigned to one Planstelle in a list and lets the user add or remove them.
 * The assigned set is loaded from GlobalData.personalDB into funktionen_zugewiesen. Every list row
 * is rebuilt from that set, and each row's Tag holds its Funktion. Adding goes through the
 * Funktions_Hinzufuegen dialog; on OK it reloads the set and raises
 * OnPersonal_Funktion_ZuweisungChanged. Removing only changes the in-memory set and the list, with
 * no database call and no event.
 */
namespace EvriRo.Forms.Planstellen
{
    using System;
    using System.Windows.Forms;
    using ZenraVo.BLL;

    /// <summary>
    /// Reiter "Funktionen": die Funktionen der Planstelle. Neue Funktionen legt Funktions_Hinzufuegen
    /// an (und ordnet sie der Planstelle zu); entfernte Funktionen fallen aus Funktionen_zugewiesen,
    /// das PlanstellenDetails beim Speichern der Eigenschaften übernimmt.
    /// </summary>
    public class Planstelle_Funktionen : UserControl
    {
        private Planstelle planstelle;
        private FunktionDictionary funktionen_zugewiesen;
        private ListView lvFunktionen;
        private ToolStrip tsFunktionen;

        public event EventHandler OnPersonal_Funktion_ZuweisungChanged;
        public event EventHandler On_WishtoClose;

        /// <summary>Die der Planstelle zugewiesenen Funktionen, nach ID.</summary>
        public FunktionDictionary Funktionen_zugewiesen
        {
            get { return this.funktionen_zugewiesen; }
        }

        public Planstelle_Funktionen(Planstelle pPlanstelle)
        {
            this.planstelle = pPlanstelle;
            this.lvFunktionen = new ListView();
            this.lvFunktionen.Dock = DockStyle.Fill;
            this.lvFunktionen.View = View.Details;
            this.lvFunktionen.FullRowSelect = true;
            this.lvFunktionen.Columns.Add("Funktion", 200);
            this.lvFunktionen.Columns.Add("Beschreibung", 300);
            this.tsFunktionen = new ToolStrip();
            this.tsFunktionen.GripStyle = ToolStripGripStyle.Hidden;
            this.tsFunktionen.Items.Add(new ToolStripButton("Hinzufügen", EvriRo.Properties.Resources.GlobalAdd, this.tsbtnHinzufuegen_Click));
            this.tsFunktionen.Items.Add(new ToolStripButton("Entfernen", EvriRo.Properties.Resources.GlobalDelete, this.tsbtnEntfernen_Click));
            this.Controls.Add(this.lvFunktionen);
            // The toolstrip is added after the list, so docking places it along the top first and
            // the Fill-docked list takes only the space below it.
            this.Controls.Add(this.tsFunktionen);
            // The list is loaded during construction, so pPlanstelle must not be null here, since
            // its ID is read at once.
            this.aktualisiere();
        }

        /// <summary>Liest die Funktionen der Planstelle neu aus der Datenbank.</summary>
        public void aktualisiere()
        {
            // This replaces the whole dictionary, so any reload discards removals made with
            // Entfernen since the last load, including the reload after adding.
            this.funktionen_zugewiesen = GlobalData.personalDB.getFunktionen_for_Planstelle(this.planstelle.ID);
            this.fillListView();
        }

        private void fillListView()
        {
            // Clearing first makes repeated calls rebuild the list rather than append to it; rows
            // follow the dictionary's enumeration order.
            this.lvFunktionen.Items.Clear();
            foreach (Funktion funktion in this.funktionen_zugewiesen.Values)
            {
                ListViewItem item = new ListViewItem(funktion.Funktionsbezeichnung);
                item.SubItems.Add(funktion.Beschreibung);
                item.Tag = funktion;
                this.lvFunktionen.Items.Add(item);
            }
        }

        private void tsbtnHinzufuegen_Click(object sender, EventArgs e)
        {
            using (Funktions_Hinzufuegen dialog = new Funktions_Hinzufuegen(this.planstelle))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.aktualisiere();
                    if (this.OnPersonal_Funktion_ZuweisungChanged != null)
                        this.OnPersonal_Funktion_ZuweisungChanged(this, EventArgs.Empty);
                }
            }
        }

        private void tsbtnEntfernen_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvFunktionen.SelectedItems)
                this.funktionen_zugewiesen.Remove((Funktion)item.Tag);
            this.fillListView();
        }
    }
}
