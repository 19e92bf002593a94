/*
 * Three split buttons let the user pick a Standort (a Standort or a Personal object), a
 * Kostenstelle and an Abteilung, each through its own modal selection form. Each pick is stored
 * through a property setter that also restyles its button, and then OnParameterSelected is raised
 * with the new value and a Type naming which of the three changed. The menu of each button, built
 * on Load, clears its parameter and raises the same event with a null value. Hosts can also set
 * the three properties directly, which updates the buttons without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;

namespace VellaRen.UserControls
{
    /// <summary>
    /// Immutable payload for OnParameterSelected: the chosen or cleared value plus a Type naming
    /// the parameter slot it belongs to.
    /// </summary>
    public class ParameterSelectedEventArgs : EventArgs
    {
        object _parameter;
        Type _type;

        public object Parameter
        {
            get { return _parameter; }            
        }

        /// <summary>
        /// Identifies the slot (Standort, Kostenstelle or Abteilung), not necessarily the runtime
        /// type of Parameter; a Personal chosen in the Standort slot still arrives with
        /// typeof(Standort).
        /// </summary>
        public Type Type 
        {
            get { return _type; }
        }

        public ParameterSelectedEventArgs(object parameter, Type type)
        {
            _parameter = parameter;
            _type = type;
        }
    }
    

    public partial class ParameterChoice : UserControl
    {
        public delegate void ParameterSelectedDelegate(object sender, ParameterSelectedEventArgs pse);

        /// <summary>
        /// Typed as object rather than Standort because this slot holds either a Standort or a
        /// Personal.
        /// </summary>
        object _selectedStandort;
        Kostenstelle _selectedKostenstelle;
        Abteilung _selectedAbteilung;

        /// <summary>
        /// Raised only after a user action (a confirmed dialog or a clear menu item), never by the
        /// property setters themselves.
        /// </summary>
        [Description("Wird geworfen, wenn ein 'Haupt'-Parameter gesetzt wurde")]
        public event ParameterSelectedDelegate OnParameterSelected;

        public ParameterChoice()
        {
            InitializeComponent();
        }

        private void ParameterChoice_Load(object sender, EventArgs e)
        {
            // The split-button menus read their strings through GlobalData, so they are only built
            // at runtime and not in the designer.
            if (!DesignMode)
            {
                BuildSplitButtonMenus();
            }
        }

        public object Standort
        {
            get
            {
                return _selectedStandort;
            }

            // The setter keeps the field and the button look in sync: null restores the localized
            // placeholder text and control colour, while Standort and Personal get an icon, a
            // highlight gradient and a shortened caption.
            set
            {
                _selectedStandort = value;

                if (_selectedStandort == null)
                {
                    btnStandort.Image = null;
                    btnStandort.ColorStart = SystemColors.Control;
                    btnStandort.Text = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen3", GlobalData.HOST.CultureInfo);
                }
                else if (_selectedStandort is Standort || _selectedStandort is Personal)
                {
                    if (_selectedStandort is Standort)
                    {
                        // Standort and Personal share the same highlight gradient and differ only
                        // in icon and caption source.
                        btnStandort.Image = Properties.Resources.f_houseSW;
                        btnStandort.ColorStart = Color.White;
                        btnStandort.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                        btnStandort.Text = GenerateShortBezeichnung(((Standort)_selectedStandort).Bezeichnung);
                    }

                    if (_selectedStandort is Personal)
                    {
                        btnStandort.Image = Properties.Resources.Mann.ToBitmap();
                        btnStandort.ColorStart = Color.White;
                        btnStandort.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                        // A Personal's caption comes from its ToString text rather than from a
                        // Bezeichnung property.
                        btnStandort.Text = GenerateShortBezeichnung(((Personal)_selectedStandort).ToString());
                    }
                }
            }
        }

        public Kostenstelle Kostenstelle
        {
            get
            {
                return _selectedKostenstelle;
            }

            // Same pattern as Standort: a value shows the money icon and its shortened
            // Bezeichnung, null returns to the localized placeholder.
            set
            {             
                _selectedKostenstelle = value;

                if (_selectedKostenstelle != null)
                {
                    btnKostenstelle.Image = Properties.Resources.f_money;
                    btnKostenstelle.ColorStart = Color.White;
                    btnKostenstelle.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                    btnKostenstelle.Text = GenerateShortBezeichnung(_selectedKostenstelle.Bezeichnung);
                }
                else
                {
                    btnKostenstelle.Image = null;
                    btnKostenstelle.ColorStart = SystemColors.Control;
                    btnKostenstelle.Text = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen4", GlobalData.HOST.CultureInfo);
                }
            }
        }

        public Abteilung Abteilung
        {
            get
            {
                return _selectedAbteilung;
            }

            // Mirrors the Kostenstelle setter with the folder icon and its own placeholder text.
            set
            {
                _selectedAbteilung = value;

                if (_selectedAbteilung != null)
                {
                    btnAbteilung.Image = Properties.Resources.f_folder;
                    btnAbteilung.ColorStart = Color.White;
                    btnAbteilung.ColorEnd = Color.FromKnownColor(KnownColor.Info);
                    btnAbteilung.Text = GenerateShortBezeichnung(_selectedAbteilung.Bezeichnung);
                }
                else
                {
                    btnAbteilung.Image = null;
                    btnAbteilung.ColorStart = SystemColors.Control;
                    btnAbteilung.Text = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen5", GlobalData.HOST.CultureInfo);
                }
            }
        }

        /// <summary>
        /// generiert eine 'kurze' Bezeichnung, da sonst der Text im SplitButton
        /// überläuft
        /// </summary>
        /// <param name="text">voller Text</param>
        /// <returns>gekürzter Text, wenn der Text länger als 15 Zeichen ist, sonst der volle Text</returns>
        private string GenerateShortBezeichnung(string text)
        {
            // Cuts to 12 characters plus "..." so the result never exceeds 15: "Zentrallager Nord"
            // (17 characters) becomes "Zentrallager...", while a 15-character text passes
            // unchanged.
            if (text.Length > 15)
                    text = text.Substring(0, 12) + "...";

            return text;
        }

        /// <summary>
        /// baut die kleinen Pfeil-Menüs der SplitButtons auf
        /// </summary>
        private void BuildSplitButtonMenus()
        {
            // Each button gets its own new ContextMenuStrip with one item, all three labelled from
            // the same resource key and wired to the matching reset handler; any strip set earlier
            // is replaced.
            ToolStripMenuItem menuStandortClear = new ToolStripMenuItem(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen6", GlobalData.HOST.CultureInfo));
            menuStandortClear.Click += new EventHandler(resetStandortParameter_Click);
            btnStandort.ContextMenuStrip = new ContextMenuStrip();
            btnStandort.ContextMenuStrip.Items.Add(menuStandortClear);

            ToolStripMenuItem menuKostenstelleClear = new ToolStripMenuItem(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen6", GlobalData.HOST.CultureInfo));
            menuKostenstelleClear.Click += new EventHandler(resetKostenstelleParameter_Click);
            btnKostenstelle.ContextMenuStrip = new ContextMenuStrip();
            btnKostenstelle.ContextMenuStrip.Items.Add(menuKostenstelleClear);

            ToolStripMenuItem menuAbteilungClear = new ToolStripMenuItem(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen6", GlobalData.HOST.CultureInfo));
            menuAbteilungClear.Click += new EventHandler(resetAbteilungParameter_Click);
            btnAbteilung.ContextMenuStrip = new ContextMenuStrip();
            btnAbteilung.ContextMenuStrip.Items.Add(menuAbteilungClear);
        }

        /// <summary>
        /// die Auswahl des Standortes wird aufgerufen
        /// wenn das Ergebnis übernommen werden soll, dann wird OnParameterSelected im UserCtrl ausgelöst
        /// </summary>
        private void SelectStandort()
        {
            // The selection form receives the data access layer, the loaded Standorte, the user
            // rights and the current user from GlobalData.HOST and GlobalData.Benutzer.
            frmDatenSelektionStandortPersonal selektionStandort = new frmDatenSelektionStandortPersonal(GlobalData.HOST.DAL, GlobalData.HOST.Standorte, GlobalData.HOST.UserRights, GlobalData.Benutzer);
            selektionStandort.StartPosition = FormStartPosition.CenterParent;

            // Anything other than OK leaves the current Standort and its button untouched and
            // raises no event.
            if (selektionStandort.ShowDialog() == DialogResult.OK)
            {
                // Assigning through the property restyles the button before listeners run, so
                // handlers already see the new value through the Standort property.
                Standort = selektionStandort.SelectedValue;

                // The null check avoids invoking an event that has no subscribers.
                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Standort, typeof(Standort)));
            }
        }

        /// <summary>
        /// die Auswahl der Kostenstelle wird aufgerufen
        /// wenn das Ergebnis übernommen werden soll, dann wird OnParameterSelected im UserCtrl ausgelöst
        /// </summary>
        private void SelectKostenstelle()
        {
            // Unlike the Standort form, this one needs only the loaded Kostenstellen and the user
            // rights.
            frmDatenSelektionKostenstelle selektionKostenstelle = new frmDatenSelektionKostenstelle(GlobalData.HOST.Kostenstellen, GlobalData.HOST.UserRights);
            selektionKostenstelle.StartPosition = FormStartPosition.CenterParent;

            // Cancel keeps the previous Kostenstelle and raises nothing.
            if (selektionKostenstelle.ShowDialog() == DialogResult.OK)
            {
                Kostenstelle = selektionKostenstelle.SelectedValue;

                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Kostenstelle, typeof(Kostenstelle)));
            }
        }

        /// <summary>
        /// die Auswahl der Abteilung wird aufgerufen
        /// wenn das Ergebnis übernommen werden soll, dann wird OnParameterSelected im UserCtrl ausgelöst
        /// </summary>
        private void SelectAbteilung()
        {
            // The Abteilung form gets the loaded Abteilungen and the user rights from
            // GlobalData.HOST.
            frmDatenSelektionAbteilung selektionAbteilung = new frmDatenSelektionAbteilung(GlobalData.HOST.Abteilungen, GlobalData.HOST.UserRights);
            selektionAbteilung.StartPosition = FormStartPosition.CenterParent;

            // Same confirm-then-notify order as the other two selections.
            if (selektionAbteilung.ShowDialog() == DialogResult.OK)
            {
                Abteilung = selektionAbteilung.SelectedValue;
                
                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Abteilung, typeof(Abteilung)));
            }
        }

        /// <summary>
        /// der Standort wird zurückgesetzt (Parameter löschen)
        /// und im UserCtrl wird OnParameterSelected geworfen
        /// </summary>
        private void resetStandortParameter_Click(object sender, EventArgs e)
        {
            // Clearing an already empty slot does nothing, so listeners get no redundant event.
            if (Standort != null)
            {
                Standort = null;

                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Standort, typeof(Standort)));
            }
        }

        /// <summary>
        /// die Kostenstelle wird zurückgesetzt (Parameter löschen)
        /// und im UserCtrl wird OnParameterSelected geworfen
        /// </summary>
        private void resetKostenstelleParameter_Click(object sender, EventArgs e)
        {
            if (Kostenstelle != null)
            {
                // Going through the setter resets the Kostenstelle button to its placeholder look.
                Kostenstelle = null;

                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Kostenstelle, typeof(Kostenstelle)));
            }
        }

        /// <summary>
        /// die Abteilung wird zurückgesetzt (Parameter löschen)
        /// und im UserCtrl wird OnParameterSelected geworfen
        /// </summary>
        private void resetAbteilungParameter_Click(object sender, EventArgs e)
        {
            if (Abteilung != null)
            {
                // The setter restores the localized Abteilung placeholder before the event is
                // raised.
                Abteilung = null;

                if (OnParameterSelected != null)
                    OnParameterSelected(this, new ParameterSelectedEventArgs(Abteilung, typeof(Abteilung)));
            }
        }

        /// <summary>
        /// ruft die Standort-Auswahl auf die Repräsentationsebene
        /// </summary>
        private void btnStandort_Click(object sender, EventArgs e)
        {
            // The button click opens the selection dialog; clearing goes through the
            // ContextMenuStrip built in BuildSplitButtonMenus.
            SelectStandort();
        }

        /// <summary>
        /// ruft die Kostenstellen-Auswahl auf die Repräsentationsebene
        /// </summary>
        private void btnKostenstelle_Click(object sender, EventArgs e)
        {
            SelectKostenstelle();
        }

        /// <summary>
        /// ruft die Abteilungs-Auswahl auf die Repräsentationsebene
        /// </summary>
        private void btnAbteilung_Click(object sender, EventArgs e)
        {
            SelectAbteilung();
        }
    }
}
