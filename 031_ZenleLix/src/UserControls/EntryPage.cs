/*
 * Shows the rows of the chosen list in a grid and hands them to the controller when Next is
 * pressed. LinkUp must run before the page is shown, because it gives the page its controller and
 * model and registers the page as an observer of the model. SetActive builds one grid column per
 * column of the controller's table, and spalte picks each column's kind. That table is kept while
 * the page is left and shown again, and Update drops it only when the model switches to another
 * list. On Next, pending edits are committed, blank rows are removed and the remaining table goes
 * to Speichern.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HuDIvWizard;
using ZenleLix.Controllers;
using ZenleLix.Models;
using ZenleLix.Views;

namespace ZenleLix.UserControls
{
    /// <summary>
    /// The rows for the chosen list in a grid: the record of each row (chosen from all records of
    /// the kind), the list's fields and the row's status. Next saves the open rows.
    /// </summary>
    public class EntryPage : InternalWizardPage, IMassenerfassungsView
    {
        private MassenerfassungsController _controller;
        private IMassenerfassungsModel _model;
        /// <summary>
        /// The table bound to the grid; null means SetActive must fetch and bind it again.
        /// </summary>
        private DataTable _eintraege;
        private readonly DataGridView dgvEintraege = new DataGridView();

        public EntryPage()
        {
            Name = "EntryPage";
            Size = new System.Drawing.Size(598, 486);
            Banner.Title = "Erfassung";
            Banner.Subtitle = "Erfassen oder prüfen Sie die Einträge der dynamischen Liste.";
            dgvEintraege.Name = "dgvEintraege";
            dgvEintraege.Dock = DockStyle.Fill;
            // Only the columns built by spalte appear; the DataSource adds no second set.
            dgvEintraege.AutoGenerateColumns = false;
            Controls.Add(dgvEintraege);
            // Brought to the front so it is docked last and fills only the space the page's other
            // docked controls leave.
            dgvEintraege.BringToFront();
            SetActive += EntryPage_SetActive;
            WizardNext += EntryPage_WizardNext;
            WizardBack += EntryPage_WizardBack;
        }

        public void LinkUp(MassenerfassungsController pController, IMassenerfassungsModel pModel)
        {
            _controller = pController;
            _model = pModel;
            _model.AddObserver(this);
        }

        public void allowToContinue(bool pAllowed)
        {
            // True enables Next and Back; false leaves only Back.
            SetWizardButtons(pAllowed ? WizardButtons.NextBack : WizardButtons.Back);
        }

        public void allowBack(bool pAllowed)
        {
        }

        /// <summary>
        /// A new list chosen on the front page means new rows.
        /// </summary>
        public void Update(IMassenerfassungsModel pModel)
        {
            // Example: a table named after list A is dropped once the model's DynListTableName
            // names list B. A null table stays null and is fetched anyway.
            if (_eintraege != null && _eintraege.TableName != pModel.DynListTableName)
                _eintraege = null;
        }

        private void EntryPage_SetActive(object sender, CancelEventArgs e)
        {
            // Fetched only when no table is held, so rows typed before going Back survive if the
            // list is unchanged.
            if (_eintraege == null)
            {
                _eintraege = _controller.getEintraege();
                // The binding is removed while the columns are rebuilt, then set again so the new
                // columns bind by their DataPropertyName.
                dgvEintraege.DataSource = null;
                dgvEintraege.Columns.Clear();
                foreach (DataColumn col in _eintraege.Columns)
                    dgvEintraege.Columns.Add(spalte(col));
                dgvEintraege.DataSource = _eintraege;
            }
            allowToContinue(true);
        }

        /// <summary>
        /// The first column by position always becomes the record picker, even if it also had the
        /// status name. It stores an entity's ID and shows its Anzeige.
        /// </summary>
        private DataGridViewColumn spalte(DataColumn pSpalte)
        {
            DataGridViewColumn col;
            if (pSpalte.Ordinal == 0)
            {
                DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
                cb.DataSource = _model.getPossibleFormatedEntities();
                cb.ValueMember = "ID";
                cb.DisplayMember = "Anzeige";
                col = cb;
            }
            else if (pSpalte.ColumnName == MassenerfassungsModel.STATUS_SPALTE)
            {
                DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
                cb.Items.AddRange(Enum.GetNames(typeof(Status)));
                col = cb;
            }
            else if (pSpalte.DataType == typeof(bool))
                col = new DataGridViewCheckBoxColumn();
            else
                col = new DataGridViewTextBoxColumn();
            // The table column's name ties the grid column to the DataTable and also serves as its
            // header.
            col.DataPropertyName = pSpalte.ColumnName;
            col.HeaderText = pSpalte.ColumnName;
            return col;
        }

        private void EntryPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // EndEdit commits the open cell to the grid and EndCurrentEdit commits the current row
            // to the table; without both, the last typed value would not be saved.
            dgvEintraege.EndEdit();
            BindingContext[_eintraege].EndCurrentEdit();
            // Committing takes in the grid's line for a new row too; left blank, it is no entry.
            foreach (DataRow r in _eintraege.Select())
                if (Array.TrueForAll(r.ItemArray, v => v == DBNull.Value || v.Equals(Status.offen.ToString())))
                    _eintraege.Rows.Remove(r);
            _controller.Speichern(_eintraege);
        }

        private void EntryPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            // While importing, e.NewPage is left unchanged.
            if (!_model.Importing)
                e.NewPage = "FrontPage";
        }
    }
}
