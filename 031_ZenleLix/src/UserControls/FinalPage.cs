using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleLix.Models;
using ZenleLix.Views;
using ZenleLix.Controllers;
using HuDIvWizard;

namespace ZenleLix.UserControls
{
    /// <summary>
    /// Diese Klasse stellt die Zusammenfassungsseite des Massenerfassungswizards dar.
    /// Eventuellen Fehlermeldungen, die beim Speichern der Datensätze aufgetreten sind,
    /// werden hier angezeigt.
    /// </summary>
    public partial class FinalPage : ExternalWizardPage, IMassenerfassungsView
    {
        #region Member
        /// <summary>
        /// Dies ist der MVC-Controller für den Massenerfassungsaufruf.
        /// </summary>
        private IMassenerfassungsController _controller;

        /// <summary>
        /// Dies ist das MVC-Modell für den Massenerfassungsaufruf.
        /// </summary>
        private IMassenerfassungsModel _model;

        /// <summary>
        /// Dieses Member enthält die Buttons, die auf dieser Seite zur Verfügung stehen sollen.
        /// In diesem Fall: Zurück und Fertig.
        /// </summary>
        private readonly WizardButtons _myButtons = WizardButtons.Back
                                                  | WizardButtons.Finish;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor, der nur aufgerufen wird, wenn die Klasse im
        /// Designer angezeigt werden soll, oder eine Instanz von
        /// diesem Typ hier erzeugt wird.
        /// </summary>
        public FinalPage()
        {
            InitializeComponent();
            // Fills the wizard's page area.
            Dock = DockStyle.Fill;
        }
        #endregion

        #region Interface-Member
        public void allowToContinue(Boolean pAllowed)
        {
            // Auf dieser Seite gibt es nichts auszuwählen oder einzugeben.
            // Die Prozedur muss die Bedingungen deshalb nicht einhalten.
        }

        /// <summary>
        /// Without permission to go back, only Finish is offered.
        /// </summary>
        public void allowBack(Boolean pAllowed)
        {
            if (pAllowed)
            {
                SetWizardButtons(_myButtons);
            }
            else
            {
                SetWizardButtons(WizardButtons.Finish);
            }
        }
        #endregion

        #region IView-Member
        /// <summary>
        /// Diese Prozedur wird aufgerufen, wenn ein Veränderung am Modell stattgefunden hat.
        /// Diese Veränderung soll im Interface überwacht werden.
        /// </summary>
        /// <param name="pModel">Dies ist das geänderte Modell, über das Informationen abgefragt werden können.</param>
        public void Update(IMassenerfassungsModel pModel)
        {
        }

        /// <summary>
        /// Sorgt dafür, dass der Controller und das Modell
        /// in diesem Objekt bekannt gemacht werden.
        /// </summary>
        public void LinkUp(IMassenerfassungsController pController, IMassenerfassungsModel pModel)
        {
            _controller = pController;
            _model = pModel;
            // LinkUp must run before the page is activated, because FinalPage_SetActive
            // dereferences _model.
            _model.AddObserver(this);
        }
        #endregion

        #region Andere Ereignis-Methoden
        /// <summary>
        /// Aktualisiert das Benutzerinterface auf der Seite, wenn sie letzten
        /// Endes angezeigt wird, damit hier alle Informationen aus dem Modell angezeigt
        /// werden können, bevor der Wizard beendet wird.
        /// </summary>
        private void FinalPage_SetActive(object sender, CancelEventArgs e)
        {
            // After a successful save, Back is removed, so earlier pages cannot be reached again.
            // On failure, the error is shown and Back stays available.
            if (_model.SavingSuccessful)
            {
                lblResult.Text = "Alle Daten wurden erfolgreich übernommen.";

                // The field-value result is reported only when an update was requested. If the
                // update fails, ErrorMessage is appended, but the save itself still counts as
                // successful.
                if (_model.FeldwertAktualisieren)
                {
                    if (_model.FeldwertUpdateSuccessfull)
                        lblResult.Text += TextausgabeMitZeilenumbruch("Feldwerte wurden erfolgreich aktualisiert.");
                    else
                        lblResult.Text += TextausgabeMitZeilenumbruch(_model.ErrorMessage);
                }
                allowBack(false);
            }
            else
            {
                lblResult.Text = _model.ErrorMessage;
                allowBack(true);
            }
        }

        private string TextausgabeMitZeilenumbruch(string texteingabe)
        {
            // Two line breaks leave a blank line between the save result and the appended message,
            // e.g. "…übernommen.\r\n\r\nFeldwerte…".
            return String.Format("{0}{0}{1}", Environment.NewLine, texteingabe);
        }
        #endregion
    }
}
