/*
 * Builds a five-page wizard that creates a location either beneath an existing parent or at the
 * top level under a chosen definition. The pages are added in a fixed order, so they look each
 * other up and navigate by index. When a parent is passed in, OnLoad prepares the naming page with
 * that parent and jumps straight to it. Otherwise the start page sends the user to one of the two
 * pickers. The naming page proposes a code, validates the name and code, and hands both to page 4.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenraVo.BLL;
using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Standorte
{
    /// <summary>
    /// Assistent für einen neuen Standort. Seiten (die Seiten in Endseite.cs springen über diese
    /// Indizes): 0 Start, 1 übergeordneten Standort wählen, 2 Standortdefinition wählen (neuer
    /// Standort der obersten Ebene), 3 Bezeichnung und Code, 4 Ende (legt an, setzt Standort).
    /// Mit einem übergeordneten Standort beginnt der Assistent auf Seite 3.
    /// </summary>
    public class StandorteWiz : WizardSheet
    {
        public Standort Standort;
        private Standort parent;

        public StandorteWiz(Standort pParent)
        {
            parent = pParent;
            Pages.Add(new Startseite());
            Pages.Add(new AuswahlStandort(GlobalData.StandortDefinitionen, GlobalData.Standorte));
            Pages.Add(new AuswahlDefinition(GlobalData.StandortDefinitionen, GlobalData.Standorte));
            Pages.Add(new StandortAnlegen());
            Pages.Add(new Endseite());
            GlobalData.Feldformat.Format(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetParent runs before SetActivePage(3), so the banner and the proposed code are
            // already filled in when the page is first shown.
            if (parent != null)
            {
                ((StandortAnlegen)Pages[3]).SetParent(parent);
                SetActivePage(3);
            }
        }
    }

    /// <summary>
    /// Wahl zwischen einem Unterstandort (weiter mit Seite 1) und einem Standort der obersten
    /// Ebene (weiter mit Seite 2).
    /// </summary>
    public class Startseite : ExternalWizardPage
    {
        private RadioButton rbUnterstandort = new RadioButton { Text = "Unterstandort eines vorhandenen Standorts", Left = 180, Top = 40, Width = 300, Checked = true };
        private RadioButton rbNeu = new RadioButton { Text = "Neuer Standort", Left = 180, Top = 70, Width = 300 };

        public Startseite()
        {
            Controls.Add(rbUnterstandort);
            Controls.Add(rbNeu);
            Size = new System.Drawing.Size(500, 300);
            SetActive += delegate { SetWizardButtons(WizardButtons.Next); };
            WizardNext += delegate(object sender, WizardPageEventArgs e)
            {
                // The target page is set explicitly and Cancel is set, so this choice decides
                // where the wizard goes next.
                GetWizard().SetActivePage(rbNeu.Checked ? 2 : 1);
                e.Cancel = true;
            };
        }
    }

    /// <summary>
    /// Bezeichnung und Code des neuen Standorts. Der Code wird aus dem Nummernkreis der
    /// Geschwister vorgeschlagen und muss genau so viele Buchstaben oder Ziffern haben, wie die
    /// Ebene der Standortdefinition vorsieht, und unter den Geschwistern frei sein.
    /// </summary>
    public class StandortAnlegen : InternalWizardPage
    {
        private Standort parent;
        private StandortDefinition definition;
        private StandortDefinitionFeld feld;
        private TextBox txtBezeichnung = new TextBox { Left = 120, Top = 80, Width = 300 };
        private TextBox txtCode = new TextBox { Left = 120, Top = 110, Width = 120 };

        public StandortAnlegen()
        {
            Controls.Add(new Label { Text = "Bezeichnung", Left = 12, Top = 83, Width = 100 });
            Controls.Add(new Label { Text = "Code", Left = 12, Top = 113, Width = 100 });
            Controls.Add(txtBezeichnung);
            Controls.Add(txtCode);
            Size = new System.Drawing.Size(500, 300);
            SetActive += delegate { SetWizardButtons(WizardButtons.Back | WizardButtons.Next); };
            WizardBack += delegate(object sender, WizardPageEventArgs e)
            {
                // Back returns to whichever picker matches the current mode. When the wizard was
                // opened with a parent and started on this page, Back leads to the parent picker.
                GetWizard().SetActivePage(parent != null ? 1 : 2);
                e.Cancel = true;
            };
            WizardNext += new WizardPageEventHandler(StandortAnlegen_WizardNext);
        }

        public void SetParent(Standort pParent)
        {
            parent = pParent;
            definition = pParent.Definition;
            // A child uses the field one step below its parent's field in the definition's field
            // list. For example, a parent on field index 0 gives a child on field index 1.
            feld = definition.StandortDefinitionenFelder[definition.StandortDefinitionenFelder.GetIndex(pParent.Feld) + 1];
            Banner.Title = pParent.BezeichnungKomplett;
            // Restricting the proposal to rows with the same PARENTID limits the code range to
            // siblings of the new location.
            vorschlagen("PARENTID = " + pParent.ID);
        }

        public void SetStandortDefinition(StandortDefinition pDefinition)
        {
            parent = null;
            definition = pDefinition;
            feld = definition.StandortDefinitionenFelder[0];
            Banner.Title = definition.Bezeichnung;
            // Top-level locations are siblings of each other, so the proposal considers only rows
            // with no parent.
            vorschlagen("PARENTID IS NULL");
        }

        private void vorschlagen(string pParentBedingung)
        {
            Banner.Subtitle = feld.Bezeichnung;
            // The proposed code is IndexLaenge characters wide and is drawn from the CODE values
            // that share this definition, field and parent condition. It only prefills the box,
            // and the user may overwrite it.
            NummernkreisGenerator nkg = new NummernkreisGenerator(GlobalData.DB.DAL, feld.IndexLaenge, "TBL_STANDORTE", "CODE",
                "TYPID = " + definition.ID + " AND FELDID = " + feld.ID + " AND " + pParentBedingung);
            nkg.Mode = NummernkreisGenerator.ModeEnum.Lowest;
            txtCode.Text = nkg.NextAvailable();
        }

        private void StandortAnlegen_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Cancel is set first so that every early return keeps the user on this page. Only the
            // success path moves on, explicitly to page 4.
            e.Cancel = true;
            string code = txtCode.Text.Trim();
            // With IndexLaenge 3, "A12" passes, while "A1" and "A-12" fail. An empty name fails
            // too. All of these return with no message.
            if (txtBezeichnung.Text.Trim().Length == 0 || !System.Text.RegularExpressions.Regex.IsMatch(code, "^[a-zA-Z0-9]{" + feld.IndexLaenge + "}$"))
                return;
            // A true result is treated as the code being taken. The parent id is passed as null
            // for top-level locations.
            if (new StandortBuilder(GlobalData.DB.DAL).checkCode(definition.ID, feld.ID, code, parent == null ? (int?)null : parent.ID, null))
            {
                MessageBox.Show("Der Code ist bereits vergeben.", "Standort", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Endseite ende = (Endseite)GetWizard().Pages[4];
            if (parent != null)
                ende.SetStandort(parent, txtBezeichnung.Text.Trim(), code);
            else
                ende.SetStandortDefinition(definition, txtBezeichnung.Text.Trim(), code);
            GetWizard().SetActivePage(4);
        }
    }
}
