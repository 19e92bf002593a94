/*
 * Runs the first page of the import wizard. The user picks a file, commits a mapping definition in
 * the combo box and sees a preview grid coloured by that definition, then the wizard's finish
 * event starts the import. The handlers all use _model and _controller, which are set only by
 * LinkMVC, so LinkMVC has to run before any of these events fire. The new-definition button
 * appends three more wizard pages that share the same controller and model. When the page that
 * raised abbrechen fires it, they are removed again; when the one that raised Finish fires it,
 * they are unsubscribed from the model.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GarbeRa.Controll;

using ZenraVo.ITF;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.View;
using HuDIvWizard;
using GarbeRa;



namespace LanvaFen.IMPORT.UserControll.Wizard
{
    /// <summary>
    /// Das Control der Startseite des ExcelImport
    /// </summary>
    public partial class Startpage : ExternalWizardPage, IPruefimporterView
    {
        /// <summary>
        /// Both stay null until IPruefimporterView.LinkMVC assigns them, and every event handler
        /// here dereferences them without a null check.
        /// </summary>
        private IPruefimporterModel _model = null;
        private IPruefimporterController _controller = null;

        /// <summary>
        /// Created anew on each click of the new-definition button and, on abbrechen, removed,
        /// disposed and set back to null.
        /// </summary>
        private NeuMappingDef _mappingDefNeu;
        private NeuPruefDefSchritte _mappingDefSchritteNeu;
        private NeuMappingDefFinish _mappingDefFinish;

        /// <summary>
        /// Kept so that Startpage_Startimport can put this definition back into the combo box
        /// before importing, even if the combo's selection changed in the meantime.
        /// </summary>
        private MappingDefinition lastSelectedMappingDef;
        
        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public Startpage()
        {

            InitializeComponent();

            // LinkMVC registers the observer under this Name, and Startpage_WizardNext sends
            // navigation back to the page by the same string.
            this.Name = "Startpage";

        }

        private void Startseite_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Next);
        }

        /// <summary>
        /// Ruft die Importroutine auf.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Startpage_Startimport(object sender, CancelEventArgs e)
        {
            // If no definition was ever committed, this sets the selection to null, the index
            // becomes -1 and the else branch asks for a template.
            cboDefinitionauswahl.SelectedItem = lastSelectedMappingDef;
            if (cboDefinitionauswahl.SelectedIndex != -1)
            {
                bool status = _controller.ImportFile();
                if (status)
                {
                    MessageBox.Show("Importvorgang war erfolgreich");
                }
                else
                {
                    // A failed import cancels the finish event, so the wizard stays open on this
                    // page.
                    e.Cancel = true;
                }


            }
            else
            {
                MessageBox.Show("Bitte wählen Sie eine Schablone aus.");
                e.Cancel = true;
            }

            // Runs on every path, whether the import succeeded, failed or had no selection.
            _model.Clear();
        }

        /// <summary>
        /// Prüft vor dem Wechsel auf die nächste Seite, ob eine Schablone ausgewählt ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Startpage_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (cboDefinitionauswahl.SelectedIndex != -1)
            {
                _model.MappingDefinition = (MappingDefinition)_model.MappingDefinition;
            }
            else
            {
                MessageBox.Show("Sie müssen eine Schablone auswählen, bevor die Datei importiert werden kann!");
                // Pointing NewPage back at this page's own name keeps the wizard here instead of
                // moving on.
                e.NewPage = "Startpage";
            }
        }


        /// <summary>
        /// neue Definition wird angelgt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNeueDefinition_Click(object sender, EventArgs e)
        {
            // The model is cleared before the new definition pages are linked to it.
            _model.Clear();
            _mappingDefNeu = new NeuMappingDef();
            ((IPruefimporterView)_mappingDefNeu).LinkMVC(_controller, _model);
            // Cancelling in the first new page calls mappingAbbrechen, which removes and disposes
            // all three pages.
            _mappingDefNeu.abbrechen += mappingAbbrechen;

            _mappingDefSchritteNeu = new NeuPruefDefSchritte();
            ((IPruefimporterView)_mappingDefSchritteNeu).LinkMVC(_controller, _model);

            _mappingDefFinish = new NeuMappingDefFinish();
            ((IPruefimporterView)_mappingDefFinish).LinkMVC(_controller, _model);
            _mappingDefFinish.Finish += mappingFinish;

            // Pages are appended in this order, after whatever pages the wizard already holds.
            GetWizard().Pages.Add(_mappingDefNeu);
            GetWizard().Pages.Add(_mappingDefSchritteNeu);
            GetWizard().Pages.Add(_mappingDefFinish);

            // The model and the MappingCalculator are given the same new object, so edits made
            // through either one are seen by the other.
            _model.MappingDefinition = new MappingDefinition(GlobalData.CurrentUser);

            _controller.MappingCalculator.Definition = _model.MappingDefinition;

            // Unbinds the preview so cells are not painted against the old definition while the
            // new one is built.
            grdVorschauTabelle.DataSource = null;
            GetWizard().SetActivePage("NeuMappingDef");

        }

        /// <summary>
        /// entfernt die seiten aus der liste und löscht diese
        /// </summary>
        private void mappingAbbrechen()
        {

            // Each page is taken out of the wizard and unsubscribed from the model by its name
            // before it is disposed. The fields are then nulled so the next click starts fresh.
            GetWizard().Pages.Remove(_mappingDefNeu);
            GetWizard().Pages.Remove(_mappingDefFinish);
            GetWizard().Pages.Remove(_mappingDefSchritteNeu);

            _model.removeObserver("NeuMappingDef");
            _model.removeObserver("NeuMappingDefFinish");
            _model.removeObserver("NeuPruefDefSchritte");

            _mappingDefNeu.Dispose();
            _mappingDefFinish.Dispose();
            _mappingDefSchritteNeu.Dispose();

            _mappingDefNeu = null;
            _mappingDefFinish = null;
            _mappingDefSchritteNeu = null;

            // Resets every selection and info field so no data from the abandoned definition stays
            // on screen.
            listBox1.Items.Clear();
            _model.MappingDefinition = null;
            cboDefinitionauswahl.SelectedItem = null;
            cboDefinitionauswahl.ResetText();
            txtDefinitionBeschreibungAnzeige.Text = null;

            dflName.Wert = null;
            dflDatum.Wert = null;
            dflPrufgeraet.Wert = null;
        }

        /// <summary>
        /// meldet die Seiten der neuen Definition vom Model ab und setzt die Auswahl zurück
        /// </summary>
        private void mappingFinish()
        {



            _model.Clear();

            _model.removeObserver("NeuMappingDef");
            _model.removeObserver("NeuMappingDefFinish");
            _model.removeObserver("NeuPruefDefSchritte");

            // Clears the combo's selection after the new definition is finished, so a definition
            // has to be committed again.
            cboDefinitionauswahl.SelectedIndex = -1;
            cboDefinitionauswahl.SelectedValue = _model.MappingDefinition;



        }


        #region IPruefimporterView Members

        /// <summary>
        /// Verknüpft das Control mit dem Model und dem Controller des MVC-Konzeptes.
        /// </summary>
        /// <param name="controller">Der Controller der das Control kontrolliert</param>
        /// <param name="model">Das Model des Controls</param>
        void IPruefimporterView.LinkMVC(IPruefimporterController controller, IPruefimporterModel model)
        {
            // Registers this page with the model under the Name set in the constructor.
            _model = model;
            _controller = controller;
            _model.addObserver(this, this.Name);

        }


        /// <summary>
        /// Privde implementation of Interface Method update
        /// </summary>
        public void update()
        {
            // Clearing first stops repeated updates from adding duplicate entries.
            cboDefinitionauswahl.Items.Clear();

            cboDefinitionauswahl.Items.AddRange(_model.GetAlleMappingDefinitionArray);
        }
        #endregion



        /// <summary>
        /// Anzeige des Datei-Öffnen-Dialog und Auswahl der zu importierenden Datei
        /// </summary>
        /// <param name="sender">das Sender-Object</param>
        /// <param name="e">Parameter die, die Funktion noch bekommen soll</param>


        private void dateiOeffnenDialog(object sender, EventArgs e)
        {
            // Nothing changes if the dialog is cancelled.
            if (ofdDateiAuswahlDialog.ShowDialog() == DialogResult.OK)
            {

                // A new file makes the old preview and definition details out of date, so they are
                // cleared.
                grdVorschauTabelle.DataSource = null;
                cboDefinitionauswahl.Select(0, 0);
                txtDefinitionBeschreibungAnzeige.Text = null;
                dflDatum.Wert = null;
                dflName.Wert = null;
                dflPrufgeraet.Wert = null;

                txtDateiPfadAnzeige.Text = ofdDateiAuswahlDialog.FileName;
                _model.Path = ofdDateiAuswahlDialog.FileName;

                // The definition controls are switched on here, once a file path exists.
                btnNeueMappingDefinition.Enabled = true;
                cboDefinitionauswahl.Enabled = true;
                lblSchablone.Enabled = true;
            }
        }


        private void grdVorschauTabelle_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // With no definition, cells keep their default style.
            if (_model.MappingDefinition != null)
            {
                
                // Sorting is blocked because each cell's column and row index is looked up in the
                // original table, and sorted rows would no longer match.
                grdVorschauTabelle.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;

                // X is the column and Y is the row.
                Point currentKoordinate = new Point(e.ColumnIndex, e.RowIndex);

                Zelle currentZelle = _controller.MappingCalculator.ZelleAnPunktOriginalTabelle(currentKoordinate);

                // The start and Groesse coordinates are both inclusive bounds. If the start is
                // (1,2), Groesse is (4,5) and HasHeader is true, the columns run from 1 to 4 and
                // the rows from 2 to 6. Cell (3,6) gets the check colours, and cell (5,3) gets the
                // hidden colours.
                bool zelleNachUnten = currentKoordinate.X >= _model.MappingDefinition.StartKoordinate.X && currentKoordinate.X <= _model.MappingDefinition.Groesse.X;

                bool zelleNachRechts = currentKoordinate.Y >= _model.MappingDefinition.StartKoordinate.Y && currentKoordinate.Y <= _model.MappingDefinition.Groesse.Y + (_model.MappingDefinition.HasHeader ? 1 : 0);



                if (currentZelle != null)
                {

                    // Mapped cells show their Eigenschaft as a tooltip. They use the click colours
                    // when their CodeFlag matches the list box entry and the marked colours
                    // otherwise.
                    grdVorschauTabelle.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = currentZelle.Eigenschaft;

                    if (listBox1.SelectedItem != null && currentZelle.CodeFlag.Equals(((Zelle)listBox1.SelectedItem).CodeFlag))
                    {
                        e.CellStyle.BackColor = Farben.EigenschaftsListeKlickHintergrundFarbe; //Selektieren
                        e.CellStyle.ForeColor = Farben.EigenschaftsListeKlickSchriftFarbe; //Selektieren
                    }
                    else
                    {
                        e.CellStyle.BackColor = Farben.ZelleMarkiertHintergrundFarbe;
                        e.CellStyle.ForeColor = Farben.ZelleMarkiertSchriftFarbe;
                    }
                }
                else
                {
                    // Cells that are not mapped but lie inside the range get the check colours.
                    // Everything outside the range is painted as hidden.
                    if (zelleNachUnten && zelleNachRechts)
                    {
                        e.CellStyle.BackColor = Farben.PruefungMarkierHintergundFarbe;
                        e.CellStyle.ForeColor = Farben.PruefungMarkiertSchriftFarbe;

                    }
                    else
                    {
                        e.CellStyle.BackColor = Farben.ZelleAusgeblendetHintergrundFarbe;
                        e.CellStyle.ForeColor = Farben.ZelleAusgeblendetSchriftFarbe;

                    }
                }
            }

        }

        #region Mehtodes
        // ------------------------------------------------------------------

        private void cboDefinitionauswahl_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MappingDefinition ausgewaehlteDefinition = cboDefinitionauswahl.SelectedItem as MappingDefinition;

            // A definition's cells are loaded from the database only while it has none, so
            // selecting it again reuses the cells already loaded.
            if (ausgewaehlteDefinition.getAnzahlZellen < 1)
            {
            
                _controller.GetZellenMappingDefinitionDB(ausgewaehlteDefinition);
                
            }
            // Shown as surname and first name joined by a comma with no space, e.g. "Meier,Anna".
            dflName.Wert = ausgewaehlteDefinition.Ersteller.Nachname + "," + ausgewaehlteDefinition.Ersteller.Vorname;
            dflDatum.Wert = (ausgewaehlteDefinition.CreateDate).ToString();
            dflPrufgeraet.Wert = ausgewaehlteDefinition.Pruefgereat;
            txtDefinitionBeschreibungAnzeige.Text = ausgewaehlteDefinition.Beschreibung;

            // The model, lastSelectedMappingDef and the MappingCalculator all point to this one
            // definition, and CellPainting reads it from both the model and the calculator.
            _model.MappingDefinition = ausgewaehlteDefinition;
            
            lastSelectedMappingDef = ausgewaehlteDefinition;
            _controller.MappingCalculator.Definition = ausgewaehlteDefinition;
            
            // The preview file is read for this definition before the grid is bound to the model's
            // TableFile. Column headers appear only when the definition has a header.
            _controller.ReadVorschauFile(ausgewaehlteDefinition);
            grdVorschauTabelle.ColumnHeadersVisible = ausgewaehlteDefinition.HasHeader;
            grdVorschauTabelle.DataSource = _model.TableFile;

            grpInformation.Enabled = true;

            cboDefinitionauswahl.SelectedIndex = cboDefinitionauswahl.Items.IndexOf(ausgewaehlteDefinition);
            grdVorschauTabelle.ClearSelection();

            // Lists the definition's cells that have no check steps. Choosing one highlights the
            // matching grid cells through CellPainting.
            listBox1.Items.Clear();
            listBox1.Items.AddRange(ausgewaehlteDefinition.GetZellenOhnePruefschritte.ToArray());


        }





        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refresh repaints every cell so CellPainting can apply the highlight for the new list
            // selection. Clearing the selection first keeps the grid's selection colour from
            // covering that highlight.
            grdVorschauTabelle.ClearSelection();
            grdVorschauTabelle.Refresh();
        }

        // ------------------------------------------------------------------
        #endregion




    }
}
