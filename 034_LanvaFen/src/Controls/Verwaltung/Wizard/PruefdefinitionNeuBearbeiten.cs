/*
 * Handles one wizard page where a test definition's description, norm, validity range and active
 * flag are entered or edited on a PruefObjekt passed in by the caller, whose status decides the
 * banner text and where navigation goes. Each time the page is shown, the fields are rebound to
 * the object's current PruefDef. Back clears that definition, resets the status and jumps to page
 * 0 or 1. Next validates the entries, then either inserts a new record and opens a rights dialog,
 * or updates an existing record when some field changed. On success it jumps to page 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.CTR;

using ZenraVo.BLL;
using ZenraVo.CTR;
using HuDIvWizard;
using ElnoNoIvContent.Contract;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    public partial class PruefdefinitionNeuBearbeiten : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Fetched once in the constructor and may be null, so it is checked before the change
        /// notification after an update.
        /// </summary>
        private IContentManager _contentManger = null;
        private PruefObjekt oPruefObject = null;

        public PruefdefinitionNeuBearbeiten(PruefObjekt oPruefObject)
        {
            InitializeComponent();
            this.oPruefObject = oPruefObject;

            // Runs after InitializeComponent so the field controls it formats already exist.
            GlobalDataPruefungen.SetFeldFormat(this);

            _contentManger = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
        }

        /// <summary>
        /// Rebinding on every activation makes the fields show whatever PruefDef currently holds,
        /// so PruefDef must be set before this page becomes active.
        /// </summary>
        private void PruefdefinitionNeuBearbeiten_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // KeinStatus and NeuVonStartseite both count as creating; every other status shows the
            // edit subtitle.
            if (oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.KeinStatus || oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.NeuVonStartseite)
            {
                Banner.Title = "Prüfdefinitionen";
                Banner.Subtitle = "Prüfedefinition erstellen";

            }
            else
            {
                Banner.Title = "Prüfdefinitionen";
                Banner.Subtitle = "Prüfedefinition bearbeiten";
            }

            feldBeschreibung.bindControl(oPruefObject.PruefDef.Beschreibung);
            feldNorm.bindControl(oPruefObject.PruefDef.Norm);
            feldGueltigVon.bindControl(oPruefObject.PruefDef.GueltigVon);
            feldGueltigBis.bindControl(oPruefObject.PruefDef.GueltigBis);
            feldAktiv.bindControl(oPruefObject.PruefDef.Aktiv);

            feldBeschreibung.Focus();
        }

        private void PruefdefinitionNeuBearbeiten_WizardBack(object sender, WizardPageEventArgs e)
        {
            // NeuVonStartseite returns to page 0. Because this block resets the status to
            // KeinStatus, the check below cannot also fire for the same click. With KeinStatus
            // neither block runs and e.Cancel is left untouched.
            if (oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.NeuVonStartseite)
            {
                GetWizard().SetActivePage(0);
                oPruefObject.PruefDef = null;
                oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.KeinStatus;
                e.Cancel = true;

            }

            // Aendern and Neu return to page 1. In every branch that moves the page, the
            // definition is dropped and the event is cancelled so the wizard does not also take
            // its own back step.
            if (oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.Aendern || oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.Neu)
            {
                GetWizard().SetActivePage(1);
                oPruefObject.PruefDef = null;
                oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.KeinStatus;
                e.Cancel = true;
            }

        }

        private void PruefdefinitionNeuBearbeiten_WizardNext(object sender, WizardPageEventArgs e)
        {
            // abfangen, wenn kein Wert übergeben wird
            if (feldGueltigVon.Wert == null || feldGueltigVon.Wert.ToString().Length == 0)
            {
                // The range checks below read feldGueltigVon.Wert again after this binding, so an
                // empty start date behaves as the current date and time.
                feldGueltigVon.bindControl(DateTime.Now);

            }

            // With status Neu none of this runs, so nothing is validated or saved and e.Cancel
            // stays false.
            if (oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.Aendern
                || oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.KeinStatus
                || oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.NeuVonStartseite)
            {

                // Passes when Von is before Bis, or when Bis is empty. Equal dates fail. An empty
                // Bis makes the first test false, so only the second one lets the entry through.
                bool bisLeer = feldGueltigBis.Wert == null || feldGueltigBis.Wert.ToString().Length == 0;
                if ((!bisLeer && Convert.ToDateTime(feldGueltigVon.Wert) < Convert.ToDateTime(feldGueltigBis.Wert))
                    || (bisLeer && feldGueltigVon.Wert != null) )
                {
                    string beschreibung = null;
                    string norm = null;

                    // A description of only whitespace is rejected, but a valid one is stored
                    // untrimmed.
                    if (feldBeschreibung.Wert != null && feldBeschreibung.Wert.ToString().Trim().Length > 0)
                    {
                        beschreibung = feldBeschreibung.Wert.ToString();
                        // The duplicate check only blocks a name the user changed, so an existing
                        // definition can keep its own name while its other fields are edited.
                        if (GlobalDataPruefungen._pruefdefinitionDB.ExistsPruefDefinition(beschreibung) && feldBeschreibung.WurdeGeaendert == true)
                        {
                            MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen52", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen53", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.Cancel = true;
                        return;

                    }

                    // An empty norm stays null and is passed to the database call that way.
                    if (feldNorm.Wert != null)
                    {
                        norm = feldNorm.Wert.ToString();
                    }


                    DateTime gueltigvon = Convert.ToDateTime(feldGueltigVon.Wert.ToString());
                    DateTime? gueltigbis = null;
                    if (!bisLeer)
                        gueltigbis = Convert.ToDateTime(feldGueltigBis.Wert.ToString());
                    // Convert.ToBoolean(string) accepts only "True" or "False", ignoring case, so
                    // the active field's value must render in that form.
                    bool aktiv = Convert.ToBoolean(feldAktiv.Wert.ToString());


                    // ID -1 marks a definition that has not been stored yet.
                    if (oPruefObject.PruefDef.ID == -1)
                    {
                        int iPruefDefinitionID = GlobalDataPruefungen._pruefdefinitionDB.AddPruefDefinition(beschreibung, norm, gueltigvon, gueltigbis, aktiv);
                        // Writing the new ID back means a later Next on the same object takes the
                        // update branch instead of inserting a second record.
                        oPruefObject.PruefDef.ID = iPruefDefinitionID;

                        // Rechte setzen
                        DlgRechteVergabe oDlg = new DlgRechteVergabe(iPruefDefinitionID.ToString(), "Pruefdefinitionen", GlobalDataPruefungen.Host.UserRights, GlobalDataPruefungen.Host.DAL);
                        // Opens modally right after the insert, keyed by the new ID as a string;
                        // its result is not read.
                        oDlg.ShowDialog();
                    }
                    else
                    {
                        // nur update wenn veränderungen im datenfeld
                        if (feldBeschreibung.WurdeGeaendert == true ||
                            feldAktiv.WurdeGeaendert == true ||
                            feldNorm.WurdeGeaendert == true ||
                            feldGueltigVon.WurdeGeaendert == true ||
                            feldGueltigBis.WurdeGeaendert == true)
                        {
                            // Stores all five values, even if only one changed, and then reports
                            // the object with code "U".
                            GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefDefinition(oPruefObject.PruefDef.ID, beschreibung, norm, gueltigvon, gueltigbis, aktiv);

                            if (_contentManger != null)
                                _contentManger.BuinessObjectChanged(this, oPruefObject.PruefDef, "U");
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen54", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Cancel = true;
                    return;
                }

                // After a successful save the page moves itself to page 1 and resets the status;
                // cancelling the event keeps the wizard from also taking its own next step.
                GetWizard().SetActivePage(1);

                oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.KeinStatus;

                e.Cancel = true;

            }
        }

    }
}
