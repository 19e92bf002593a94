/*
 * Builds a grouped block of inspection-step controls for one procedure of a PruefDefinition. The
 * constructor creates one child control per step, chosen by the step's FeldDefinitionenID, and
 * names it by step ID. bindControl later looks those controls up by a stored value's SchrittID to
 * load values, editor data and read-only state from a Pruefung. Step changes bubble up as
 * GruppeChanged, and the header label toggles visibility of all step controls. The constructor
 * must run before bindControl, since binding only finds controls created there.
 */
namespace LanvaFen.Controls.Pruefung
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanvaFen.BLL;
    using LanvaFen.Controls.Pruefung;

    public partial class PruefungsSchrittGruppe : UserControl
    {
        private PruefDefinition definition;
        private LanvaFen.BLL.Pruefung pruefung;

        public PruefDefinition PruefDefinition
        {
            get { return this.definition; }
        }

        public System.Collections.ArrayList Pruefungen
        {
            get { return this.pruefschritte; }
        }

        /// <summary>
        /// Starts true because step controls are visible when created; label1_Click flips it.
        /// </summary>
        private bool sichtbar = true;

        /// <summary>
        /// Holds the same step controls as flowLayoutPanel1, in the same order, and is exposed
        /// through Pruefungen.
        /// </summary>
        private System.Collections.ArrayList pruefschritte = new System.Collections.ArrayList();

        public PruefungsSchrittGruppe(PruefDefinition pDefinition, string pVerfahren)
        {
            this.definition = pDefinition;
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.lblGruppenname.Text = pVerfahren;
            this.lblNorm.Text = pDefinition.Norm;
            this.flowLayoutPanel1.SuspendLayout();
            // Steps come from the given procedure only, in sorted order; FeldDefinitionenID
            // selects the control type (0 yes/no, 1 value, 2 min/max) and any other ID adds no
            // control.
            foreach (PruefDefinitionSchritt schritt in this.definition.PruefSchritte.ValuesByVerfahren(pVerfahren).ValuesSorted)
            {
                if (schritt.FeldDefinitionenID == 0)
                {
                    PruefungsSchrittJaNein2 ctrlPruefungsSchritt = new PruefungsSchrittJaNein2(schritt.Reihenfolge, schritt.ID, schritt.Bezeichnung, null, schritt.Anweisung, schritt.Optional);
                    // The step ID as name is the key bindControl uses to find this control from a
                    // stored value's SchrittID.
                    ctrlPruefungsSchritt.Name = schritt.ID.ToString();
                    ctrlPruefungsSchritt.Changed += new EventHandler(this.ctrlSchritt_Changed);
                    this.flowLayoutPanel1.Controls.Add(ctrlPruefungsSchritt);
                    this.pruefschritte.Add(ctrlPruefungsSchritt);
                }
                else if (schritt.FeldDefinitionenID == 1)
                {
                    PruefungsSchrittWert2 ctrlPruefungsSchritt = new PruefungsSchrittWert2(schritt.Reihenfolge, schritt.ID, schritt.Bezeichnung, null, schritt.Anweisung, schritt.Optional);
                    ctrlPruefungsSchritt.Name = schritt.ID.ToString();
                    ctrlPruefungsSchritt.Changed += new EventHandler(this.ctrlSchritt_Changed);
                    this.flowLayoutPanel1.Controls.Add(ctrlPruefungsSchritt);
                    this.pruefschritte.Add(ctrlPruefungsSchritt);
                }
                else if (schritt.FeldDefinitionenID == 2)
                {
                    PruefungsSchrittMinMax2 ctrlPruefungsSchritt = new PruefungsSchrittMinMax2(schritt.Reihenfolge, schritt.ID, schritt.Bezeichnung, null, schritt.Anweisung, schritt.Optional);
                    ctrlPruefungsSchritt.Name = schritt.ID.ToString();
                    // Only the min/max control receives the step's bounds.
                    ctrlPruefungsSchritt.Min = schritt.minWert;
                    ctrlPruefungsSchritt.Max = schritt.maxWert;
                    ctrlPruefungsSchritt.Changed += new EventHandler(this.ctrlSchritt_Changed);
                    this.flowLayoutPanel1.Controls.Add(ctrlPruefungsSchritt);
                    this.pruefschritte.Add(ctrlPruefungsSchritt);
                }
            }
            this.flowLayoutPanel1.ResumeLayout();
            // Runs after all step controls are added, so they are already children of this control
            // when it is passed in.
            GlobalDataPruefungen.Host.Feldformat.Format(this);

        }

        public void bindControl(LanvaFen.BLL.Pruefung pPruefung, bool pReadOnly)
        {
            this.pruefung = pPruefung;
            ZenraVo.BLL.BenutzerDB benutzerDB = new ZenraVo.BLL.BenutzerDB(GlobalDataPruefungen.Host.DAL);

            foreach (PruefungWert wert in this.pruefung.PruefWerte.Values)
            {
                Control _ctrl = null;
                try
                {
                    // ContainsKey checks only the panel's direct children, while Find searches the
                    // whole control tree recursively; a value whose SchrittID has no step control
                    // leaves _ctrl null and is skipped.
                    if (this.flowLayoutPanel1.Controls.ContainsKey(wert.SchrittID.ToString())) _ctrl = this.Controls.Find(wert.SchrittID.ToString(), true)[0];
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa _exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR,ex);
                    new GarbeRa.GarbeRaHandler().Handle(_exc);
                }
                if (_ctrl != null)
                {
                    IPruefungsSchritt _schritt = (IPruefungsSchritt)_ctrl;
                    _schritt.Pruefung = pPruefung;
                    _schritt.bindValue(wert.Wert);
                    _schritt.ZuletztBearbeitetAm = wert.Datum;
                    // The user ID from the stored value is resolved through the BenutzerDB created
                    // once at the start of this call.
                    _schritt.ZuletztBearbeitetVon = benutzerDB.GetBenutzer(wert.BenutzerID);
                    _schritt.Bemerkungen = wert.Bemerkungen;
                    _schritt.ReadOnly = pReadOnly;
                }
            }
            // The loop above only reaches steps that have a stored value; this pass also sets
            // read-only on steps with no value yet.
            if (pReadOnly == true)
            {
                // Controls[0] is flowLayoutPanel1 because the designer adds it before pnlHeader.
                foreach (Control _schritt in this.Controls[0].Controls)
                {
                    IPruefungsSchritt _ctrl = null;
                    try
                    {
                        // A child that does not implement IPruefungsSchritt throws here; the
                        // exception is passed to the handler and that child is left unchanged.
                        _ctrl = (IPruefungsSchritt)_schritt;
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa _exc = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                        new GarbeRa.GarbeRaHandler().Handle(_exc);
                    }
                    if (_ctrl != null)
                    {
                        _ctrl.ReadOnly = pReadOnly;
                    }
                }
            }
        }

        public delegate void GruppeChangedEventHandler(object sender, System.EventArgs e);
        public event GruppeChangedEventHandler GruppeChanged;

        private void ctrlSchritt_Changed(object sender, System.EventArgs e)
        {
            // Repaints the group, then forwards the change with this group as sender, so listeners
            // see the group rather than the single step.
            this.Invalidate();
            if (this.GruppeChanged != null) GruppeChanged(this, new EventArgs());
        }

        private void label1_Click(object sender, EventArgs e)
        {

            // Each click flips the state, hides or shows every step control at once, and sets
            // label1 text to "5" when shown and "6" when hidden.
            sichtbar = !sichtbar;
            this.flowLayoutPanel1.SuspendLayout();
            foreach (Control control in this.flowLayoutPanel1.Controls)
            {
                control.Visible = sichtbar;
            }
            if (sichtbar) 
                this.label1.Text = "5";
            else
                this.label1.Text = "6";
            this.flowLayoutPanel1.ResumeLayout();

        }

    }
}
