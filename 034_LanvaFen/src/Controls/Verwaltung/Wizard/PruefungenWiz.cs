using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HuDIvWizard;
using LanvaFen.BLL;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    /// <summary>
    /// Der Assistent für Prüfdefinitionen und ihre Prüfschritte. Die Seiten springen über feste
    /// Indizes: 0 Startseite, 1 Auswahl, 2 Definition neu/bearbeiten, 3 Prüfschritte,
    /// 4 Prüfschritt neu/bearbeiten. Alle Seiten teilen sich ein PruefObjekt.
    /// </summary>
    public class PruefungenWiz : WizardSheet
    {
        private PruefObjekt oPruefObject;

        /// <param name="pPruefDef">die in der Übersicht gewählte Prüfdefinition (oder null); die Auswahlseite markiert sie</param>
        public PruefungenWiz(PruefDefinition pPruefDef)
        {
            this.Size = new Size(600, 450);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            oPruefObject = new PruefObjekt(pPruefDef);

            this.Pages.Add(new Startseite(oPruefObject));
            this.Pages.Add(new PruefdefinitionAuswahl(oPruefObject));
            this.Pages.Add(new PruefdefinitionNeuBearbeiten(oPruefObject));
            this.Pages.Add(new PruefdefinitionSchritte(oPruefObject));
            this.Pages.Add(new PruefdefinitionSchrittNeuBearbeiten(oPruefObject));

            GlobalDataPruefungen.SetFeldFormat(this);
        }

        /// <summary>
        /// Startseite: neue Prüfdefinition anlegen (weiter zu Seite 2) oder bestehende bearbeiten
        /// (weiter zur Auswahl, Seite 1).
        /// </summary>
        private class Startseite : ExternalWizardPage
        {
            private PruefObjekt oPruefObject;
            private RadioButton rbNeu = new RadioButton();
            private RadioButton rbBearbeiten = new RadioButton();

            public Startseite(PruefObjekt pPruefObject)
            {
                oPruefObject = pPruefObject;
                rbNeu.Text = "Prüfedefinition erstellen";
                rbBearbeiten.Text = "Prüfedefinition bearbeiten";
                rbBearbeiten.Checked = true;
                rbNeu.SetBounds(190, 40, 300, 24);
                rbBearbeiten.SetBounds(190, 70, 300, 24);
                Controls.Add(rbNeu);
                Controls.Add(rbBearbeiten);
                SetActive += delegate (object sender, CancelEventArgs e) { SetWizardButtons(WizardButtons.Next); };
                WizardNext += Startseite_WizardNext;
            }

            private void Startseite_WizardNext(object sender, WizardPageEventArgs e)
            {
                if (rbNeu.Checked)
                {
                    // wie "Hinzufügen" auf der Auswahlseite: ID -1 steht für eine noch nicht gespeicherte Definition
                    oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.NeuVonStartseite;
                    oPruefObject.PruefDef = new PruefDefinition(-1, "", "", null, null, 0, true);
                    oPruefObject.PruefDef.PruefSchritte = new PruefDefinitionSchrittCollection();
                    GetWizard().SetActivePage(2);
                }
                else
                {
                    oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.Aendern;
                    GetWizard().SetActivePage(1);
                }
                e.Cancel = true;
            }
        }
    }
}
