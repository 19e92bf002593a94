/*
 * Only runs for an import: without one, SetActive jumps straight to EntryPage and nothing else on
 * the page is loaded. The field list is filled once from TBL_FELDDEFINITIONEN. Any MappingConfig
 * already saved in the import configuration's mapping file is then shown. The file column is
 * counted from 1 on screen but from 0 in MappingConfig. On Next, a MappingConfig is built from the
 * controls and must pass isValid. It is then set on the model and written back to the same mapping
 * file. The controller passed to LinkUp is not kept.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HuDIvWizard;
using ZenraVo.DAL;
using ZenleLix.BLL;
using ZenleLix.Controllers;
using ZenleLix.Miscellaneous;
using ZenleLix.Models;
using ZenleLix.Views;

namespace ZenleLix.UserControls
{
    /// <summary>
    /// Only for an import: how a row of the file finds its record, by the record's number or by
    /// the value of a field, and in which column of the file that value stands. The choice is
    /// kept in the import file's mapping file and offered again next time.
    /// </summary>
    public class MappingPage : InternalWizardPage, IMassenerfassungsView
    {
        private IMassenerfassungsModel _model;
        private readonly RadioButton rbNummer = new RadioButton();
        private readonly RadioButton rbFeld = new RadioButton();
        private readonly ComboBox cbFeld = new ComboBox();
        /// <summary>
        /// The file column, counted from 1 here; a value of 1 becomes IdColumn 0.
        /// </summary>
        private readonly NumericUpDown nudSpalte = new NumericUpDown();

        public MappingPage()
        {
            Name = "MappingPage";
            Size = new System.Drawing.Size(598, 486);
            Banner.Title = "Zuordnung";
            Banner.Subtitle = "Legen Sie fest, wie die Zeilen der Datei den Datensätzen zugeordnet werden.";
            rbNummer.Name = "rbNummer";
            rbFeld.Name = "rbFeld";
            cbFeld.Name = "cbFeld";
            nudSpalte.Name = "nudSpalte";
            rbNummer.Text = "über die Nummer";
            rbFeld.Text = "über das Feld";
            rbNummer.Checked = true;
            cbFeld.DropDownStyle = ComboBoxStyle.DropDownList;
            // A minimum of 1 keeps the stored 0-based column from going below 0.
            nudSpalte.Minimum = 1;
            Label lblSpalte = new Label();
            lblSpalte.Text = "Spalte der Datei";
            rbNummer.SetBounds(20, 80, 150, 24);
            rbFeld.SetBounds(20, 110, 150, 24);
            cbFeld.SetBounds(180, 110, 300, 24);
            lblSpalte.SetBounds(20, 140, 150, 24);
            nudSpalte.SetBounds(180, 140, 60, 24);
            Controls.AddRange(new Control[] { rbNummer, rbFeld, cbFeld, lblSpalte, nudSpalte });
            // Both radio buttons sit in this page, so checking one unchecks the other. The field
            // list is usable only while matching by field.
            rbFeld.CheckedChanged += delegate { cbFeld.Enabled = rbFeld.Checked; };
            SetActive += MappingPage_SetActive;
            WizardNext += MappingPage_WizardNext;
        }

        public void LinkUp(IMassenerfassungsController pController, IMassenerfassungsModel pModel)
        {
            _model = pModel;
            _model.AddObserver(this);
        }

        public void allowToContinue(bool pAllowed)
        {
            SetWizardButtons(pAllowed ? WizardButtons.NextBack : WizardButtons.Back);
        }

        public void allowBack(bool pAllowed)
        {
        }

        public void Update(IMassenerfassungsModel pModel)
        {
        }

        /// <summary>
        /// Without an import there is nothing to match: the entry page follows at once.
        /// </summary>
        private void MappingPage_SetActive(object sender, CancelEventArgs e)
        {
            if (!_model.Importing)
            {
                // The return keeps the field list and saved mapping from being loaded for a page
                // that is skipped.
                GetWizard().SetActivePage("EntryPage");
                return;
            }
            // Loaded on the first activation only. DisplayMember and ValueMember are set before
            // DataSource, so the binding uses them from the start.
            if (cbFeld.DataSource == null)
            {
                cbFeld.DisplayMember = "Name";
                cbFeld.ValueMember = "ID";
                cbFeld.DataSource = GlobalData.DAL.getDataTable("SELECT ID, Name FROM TBL_FELDDEFINITIONEN ORDER BY Name", new DataAccessParameterCollection());
            }
            // When null is returned, the controls keep their defaults, or whatever they showed on
            // an earlier visit.
            MappingConfig gespeichert = ImportDateien.LeseMapping(_model.ImportConfiguration.getMappingFile());
            if (gespeichert != null)
            {
                rbNummer.Checked = gespeichert.IdentifyByNumber;
                rbFeld.Checked = !gespeichert.IdentifyByNumber;
                cbFeld.SelectedValue = gespeichert.FieldId;
                // Example: a saved IdColumn of 2 is shown as column 3.
                nudSpalte.Value = gespeichert.IdColumn + 1;
            }
            // Set directly, because CheckedChanged fires only when the check actually changes.
            cbFeld.Enabled = rbFeld.Checked;
            allowToContinue(true);
        }

        private void MappingPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // The field ID is 0 when matching by number or when no field is selected.
            int feld = rbFeld.Checked && cbFeld.SelectedValue != null ? Convert.ToInt32(cbFeld.SelectedValue) : 0;
            // Example: column 3 on screen gives IdColumn 2.
            MappingConfig cfg = new MappingConfig(rbNummer.Checked, feld, (int)nudSpalte.Value - 1);
            if (!cfg.isValid())
            {
                MessageBox.Show("Bitte wählen Sie ein Feld aus.", "Zuordnung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancel keeps the wizard on this page, and neither the model nor the mapping file
                // is changed.
                e.Cancel = true;
                return;
            }
            // The model gets the mapping first. The same object is then written to the file read
            // on the next SetActive.
            _model.MappingConfiguration = cfg;
            ImportDateien.SchreibeMapping(cfg, _model.ImportConfiguration.getMappingFile());
        }
    }
}
