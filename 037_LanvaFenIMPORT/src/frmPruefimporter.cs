/*
 * Starten builds a fresh model, controller and start page, embeds a borderless wizard form as a
 * fill-docked child control, and registers a close handler that removes that wizard and calls
 * Starten again. The three fields therefore always point at the objects of the current run.
 */
using System.Windows.Forms;
using HuDIvWizard;
using LanvaFen.IMPORT.Controll;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.UserControll.Wizard;
using LanvaFen.IMPORT.View;

namespace LanvaFen.IMPORT
{
    /// <summary>
    /// The importer's window: holds the import wizard (Startpage with model and controller). When a
    /// run of the wizard ends, a new one starts in its place.
    /// </summary>
    public class frmPruefimporter : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private IPruefimporterModel _model;
        private IPruefimporterController _controller;
        private WizardSheet _wizard;

        public frmPruefimporter()
        {
            this.Name = "frmPruefimporter";
            this.Text = "Prüfimporter";
            Starten();
        }

        private void Starten()
        {
            _model = new PruefimporterModel();
            _controller = new PruefimporterController(_model);
            Startpage startpage = new Startpage();
            ((IPruefimporterView)startpage).LinkMVC(_controller, _model);

            _wizard = new WizardSheet();
            // A form has to stop being top-level before WinForms lets it be added to another
            // control's Controls collection.
            _wizard.TopLevel = false;
            _wizard.FormBorderStyle = FormBorderStyle.None;
            _wizard.Dock = DockStyle.Fill;
            _wizard.Pages.Add(startpage);
            // Each call of Starten attaches this handler to its own new wizard, so every run ends
            // by building the next one.
            _wizard.WizardClosed += delegate
            {
                // Once the window is disposed, no new wizard is built, so closing the window ends
                // the cycle.
                if (IsDisposed) return;
                Controls.Remove(_wizard);
                Starten();
            };
            Controls.Add(_wizard);
            _controller.GetMappingdefinitionenDB();
            _wizard.Show();
        }
    }
}
