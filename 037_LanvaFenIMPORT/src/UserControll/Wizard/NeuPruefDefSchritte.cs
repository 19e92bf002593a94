/*
 * Works as an observer of the model: LinkMVC registers the page, and each update rebinds the grid
 * and rebuilds the context menu from the definitions found both in the file and in the database.
 * Every step menu item carries a new Zelle in its Tag. Choosing an item links it to the selected
 * grid cell in both directions: cell.Tag holds the item, item.Checked marks it as used, and the
 * Zelle's Position is set. On Next the page first removes the cells it added last time, then adds
 * each checked step's Zelle, so going back and forward does not add duplicates. Rebuilding the
 * menu creates new Zelle objects, so earlier choices are not kept in the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanvaFen.BLL;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.View;
using HuDIvWizard;

namespace LanvaFen.IMPORT.UserControll.Wizard
{
    /// <summary>
    /// Second page of a new template: shows the inspection blocks found in the file
    /// (PruefdefinitionFuerPruefschrittZuweisung) and lets the user give a cell to each step of the
    /// inspection definitions found there (context menu: definition, then step). On Next the
    /// assigned steps go into the template as cells with the code flag PRUEFSCHRITT.
    /// </summary>
    public class NeuPruefDefSchritte : InternalWizardPage, IPruefimporterView
    {
        private IPruefimporterModel _model;

        private DataGridView grdPruefschritte;
        private ContextMenuStrip cmnuPruefschritte;

        /// <summary>
        /// The step cells this page has put into the template, taken out again before the next put.
        /// </summary>
        private List<Zelle> _eingetragen = new List<Zelle>();

        public NeuPruefDefSchritte()
        {
            InitializeComponent();
            this.Name = "NeuPruefDefSchritte";
        }

        private void NeuPruefDefSchritte_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void NeuPruefDefSchritte_WizardNext(object sender, WizardPageEventArgs e)
        {
            foreach (Zelle zelle in _eingetragen)
            {
                // Looks up each previously added cell's step list by the description set in
                // createContextMenu; a null list means nothing to remove.
                List<Zelle> schritte = _model.MappingDefinition.GetPruefschritteByCode(zelle.PruefdefBeschreibung);
                if (schritte != null) schritte.Remove(zelle);
            }
            _eingetragen.Clear();

            // The casts hold because createContextMenu puts only ToolStripMenuItem entries on both
            // levels.
            foreach (ToolStripMenuItem defItem in cmnuPruefschritte.Items)
            {
                foreach (ToolStripMenuItem schrittItem in defItem.DropDown.Items)
                {
                    if (schrittItem.Checked)
                    {
                        Zelle zelle = (Zelle)schrittItem.Tag;
                        _model.MappingDefinition.addZelle(zelle);
                        // Remembered so the next Next removes exactly these additions again.
                        _eingetragen.Add(zelle);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the clicked step the selected cell; a step keeps one cell, a cell one step.
        /// </summary>
        private void schrittItem_Click(object sender, EventArgs e)
        {
            // With no selected cell the click does nothing and the item stays unchecked.
            if (grdPruefschritte.SelectedCells.Count == 0) return;
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            Zelle zelle = (Zelle)item.Tag;
            DataGridViewCell cell = grdPruefschritte.SelectedCells[0];

            // Clears any cell already showing this step, so a step marks only one cell.
            foreach (DataGridViewRow row in grdPruefschritte.Rows)
                foreach (DataGridViewCell c in row.Cells)
                    if (c.Tag == item) markieren(c, null);

            // If the target cell held another step, that item is unchecked. Its Zelle keeps its
            // old Position but is skipped on Next, because only checked items are added.
            ToolStripMenuItem alt = cell.Tag as ToolStripMenuItem;
            if (alt != null) alt.Checked = false;

            markieren(cell, item);
            item.Checked = true;
            // The grid row is folded into the template height: with Groesse.Y = 5, grid row 12
            // gives position row 2. Math.Max avoids a modulo by zero when the height is 0 or
            // negative.
            int hoehe = Math.Max(1, _model.MappingDefinition.Groesse.Y);
            zelle.Position = new Point(cell.ColumnIndex, cell.RowIndex % hoehe);
        }

        private void markieren(DataGridViewCell cell, ToolStripMenuItem item)
        {
            // The cell's Tag holds the menu item, or null, which is how schrittItem_Click finds a
            // cell's current step.
            cell.Tag = item;
            cell.ToolTipText = item == null ? "" : ((Zelle)item.Tag).Pruefschritt.Bezeichnung;
            cell.Style.BackColor = item == null ? Farben.ZellenStandardHinterGrundFarbe : Farben.ZelleMarkiertHintergrundFarbe;
            cell.Style.ForeColor = item == null ? Farben.PruefungStandardSchriftFarbe : Farben.ZelleMarkiertSchriftFarbe;
        }

        /// <summary>
        /// One menu entry per definition found in the file and known to the database, with its steps below.
        /// </summary>
        private void createContextMenu()
        {
            cmnuPruefschritte.Items.Clear();
            // Without database definitions the menu stays empty.
            if (_model.PfuefDefinitionCollectionDB == null) return;
            foreach (string beschreibung in _model.PruefdefinitionenBeschreibungFile)
            {
                int id;
                // Descriptions found in the file but missing from the database are skipped.
                if (!_model.PruefdefinitionenBeschreibungDB.TryGetValue(beschreibung, out id)) continue;
                PruefDefinition definition = _model.PfuefDefinitionCollectionDB[id];
                if (definition == null || definition.PruefSchritte == null) continue;

                ToolStripMenuItem defItem = new ToolStripMenuItem(beschreibung);
                foreach (PruefDefinitionSchritt schritt in definition.PruefSchritte.Values)
                {
                    // A fresh Zelle is made per step, flagged PRUEFSCHRITT; it enters the template
                    // only if it is checked at Next.
                    Zelle zelle = new Zelle(schritt, "PRUEFSCHRITT");
                    zelle.PruefdefBeschreibung = beschreibung;
                    ToolStripMenuItem schrittItem = new ToolStripMenuItem(schritt.Bezeichnung);
                    schrittItem.Tag = zelle;
                    schrittItem.Click += new EventHandler(schrittItem_Click);
                    defItem.DropDown.Items.Add(schrittItem);
                }
                cmnuPruefschritte.Items.Add(defItem);
            }
        }

        #region IPruefimporterView

        void IPruefimporterView.LinkMVC(IPruefimporterController controller, IPruefimporterModel model)
        {
            _model = model;
            model.addObserver(this, this.Name);
        }

        public void update()
        {
            // Called by the model on changes; it rebinds the grid first, then rebuilds the menu.
            grdPruefschritte.DataSource = _model.PruefdefinitionFuerPruefschrittZuweisung;
            createContextMenu();
        }
        #endregion

        private void InitializeComponent()
        {
            this.grdPruefschritte = new DataGridView();
            this.cmnuPruefschritte = new ContextMenuStrip();
            this.SuspendLayout();
            this.Banner.Title = "Prüfschritte";
            this.grdPruefschritte.Dock = DockStyle.Fill;
            this.grdPruefschritte.AllowUserToAddRows = false;
            this.grdPruefschritte.ReadOnly = true;
            this.grdPruefschritte.MultiSelect = false;
            this.grdPruefschritte.ContextMenuStrip = this.cmnuPruefschritte;
            this.Controls.Add(this.grdPruefschritte);
            this.Controls.SetChildIndex(this.grdPruefschritte, 0);
            this.Name = "NeuPruefDefSchritte";
            this.SetActive += new CancelEventHandler(this.NeuPruefDefSchritte_SetActive);
            this.WizardNext += new WizardPageEventHandler(this.NeuPruefDefSchritte_WizardNext);
            this.ResumeLayout(false);
        }
    }
}
