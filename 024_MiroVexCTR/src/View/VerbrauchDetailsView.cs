/*
 * Shows the details of one consumption model: a virtual tree of material rows and four read-only
 * grids, with user actions passed on to a controller. LinkUp gives the controller the model and
 * the view, subscribes the view to the model and binds the tree and grids. Each later model
 * notification comes through Update and rebuilds the tree from the stored model. Double-click,
 * toolbar and context-menu handlers take the selected tree row and pass it to a controller method.
 * When the context menu opens, its items are enabled according to the table the selected row comes
 * from. LinkUp must run before the menu opens on a selected row, because that handler reads the
 * model's table names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using MiroVex.Basis;
using MiroVex.Basis.Controllers;
using MiroVex.Basis.Models;
using MiroVex.Basis.Views;
using MiroVex.BLL;
using MiroVex.CTR.Properties;
using MiroVex.CTR.VirtualTree;

namespace MiroVex.CTR.View
{
    public partial class VerbrauchDetailsView : UserControl, IDetailsView, IVerbrauchDetailsView
    {
        // Fields...
        private IVerbrauchDetailsController _controller;
        /// <summary>
        /// Set in LinkUp; the menu-opening handler compares the selected row's table name against
        /// this model's table names.
        /// </summary>
        private IVerbrauchDetailsModel _model;
        
        #region Constructors

        public VerbrauchDetailsView()
        {
            this.InitializeComponent();
            // The tree is placed on the first tab here, after the designer layout has been built.
            this.tabPageVerbrauch.Controls.Add(this.virtualTreeVerbrauchDetails);
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Interface methods
        
        /// <summary>
        /// Link view with controller and model
        /// </summary>
        public void LinkUp(IVerbrauchDetailsController pControl, IVerbrauchDetailsModel pModel)
        {
            // Unregister from a previously linked model first, so a relinked view is not notified
            // by both models.
            if (this._model != null)
            {
                this._model.RemoveObserver(this);
            }

            this._model = pModel;

            this._controller = pControl;
            // The controller gets model and view before FillVerbrauchsControl runs, because
            // building the tree columns goes through the controller.
            this._controller.SetModel(this._model);
            this._controller.SetView(this);

            this._model.AddObserver(this);

            this.FillVerbrauchsControl();

            // The grids bind straight to the model's data; their designer settings allow no user
            // adding, deleting or direct editing of rows.
            this.dataGridViewDynamisch.DataSource = this._model.DynamischeEinsatzdaten;
            this.dataGridViewPersonal.DataSource = this._model.EinsatzPersonal;
            this.dataGridViewEinsatzZeiten.DataSource = this._model.EinsatzZeiten;
            this.dataGridViewFahrzeuge.DataSource = this._model.FahrzeugInformationen;
        }

        /// <summary>
        /// Columns are built before the data source is set, and both steps run again on every model
        /// update.
        /// </summary>
        private void FillVerbrauchsControl()
        {
            this._controller.BuildTreeColumns(this.virtualTreeVerbrauchDetails);
            this.virtualTreeVerbrauchDetails.SetDataSource(this._model.MaterialVerbrauchParentTable);
        }
        
        /// <summary>
        /// Change data in View
        /// </summary>
        private void UpdateView(IVerbrauchDetailsModel pModel)
        {
            // The parameter is not read; the tree is refilled from the stored model.
            FillVerbrauchsControl();
        }

        private DataRow GetSelectedRow()
        {
            // Returns the single selected item, or null when nothing is selected. The cast assumes
            // every tree item is a DataRow, as the bound tables supply.
            if (this.virtualTreeVerbrauchDetails.SelectedItems.Count > 0)
            {
                return (DataRow)this.virtualTreeVerbrauchDetails.SelectedItem;
            }
            else
                return null;
        }

        /// <summary>
        /// Configuriert, ob der Button "Barcode zuweisung" ausgeblendet ist, oder nicht
        /// </summary>
        /// <param name="trueFALSE">True = Button ist sichtbar; False = Button ist ausgeblendet</param>
        public void SetBarcodeZuweisungButtonVisibility(bool trueFALSE)
        {
            this.toolStripButtonStartScanProcess.Visible = trueFALSE;
        }

        #endregion

        #region IView Member

        /// <summary>
        /// Empty: closing takes no action of its own in this view.
        /// </summary>
        public void Close()
        {
            
        }

        #endregion

        #region IObserver Member
        
        /// <summary>
        /// Observer callback from the model registered in LinkUp.
        /// </summary>
        public void Update(IVerbrauchDetailsModel pModel)
        {
            UpdateView(pModel);
        }

        #endregion


        private void VerbrauchDetailsView_Load(object sender, EventArgs e)
        {
            // The double-click handler is attached only when the control loads, not in the
            // designer layout.
            this.virtualTreeVerbrauchDetails.CellDoubleClick += new EventHandler(virtualTreeVerbrauchDetails_CellDoubleClick);
        }

        /// <summary>
        /// DoubleClick Routine, ändert die Zuweisung der gewählten Zeile
        /// </summary>
        private void virtualTreeVerbrauchDetails_CellDoubleClick(object sender, EventArgs e)
        {
            // A double-click with no selected row does nothing.
            DataRow selRow = GetSelectedRow();
            if (selRow == null)
                return;

            if (this._controller != null && selRow != null )
                this._controller.ZuweisungAendern(selRow);
        }

        private void toolStripButtonComplete_Click(object sender, EventArgs e)
        {
            // Completing the review does not need a selected row.
            if (this._controller != null)
                this._controller.Complete();
        }

        /// <summary>
        /// Barcode Scanner Prozess beginnen
        /// </summary>
        private void toolStripButtonStartScanProcess_Click(object sender, EventArgs e)
        {
            if (this._controller != null)
            {
                // Passes null, so no tree row is handed to the scan process.
                this._controller.StartBarcodeZuweisung(null);
            }

        }

        private void verbrauchZuweisenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu handler does nothing without a linked controller or a selected row.
            DataRow selRow = GetSelectedRow();
            if (this._controller != null && selRow != null)
                this._controller.VerbrauchZuweisen(selRow);
        }

        private void verbrauchEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow selRow = GetSelectedRow();
            if (this._controller != null && selRow != null)
                this._controller.VerbrauchZuweisungAufheben(selRow);
        }

        private void verbrauchHinzufuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow selRow = GetSelectedRow();
            if (this._controller != null && selRow != null)
                this._controller.VerbrauchHinzufuegen(selRow);
        }

        private void verbrauchLoeschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow selRow = GetSelectedRow();
            if (this._controller != null && selRow != null)
                this._controller.VerbrauchLoeschen(selRow);
        }

        private void contextMenuStripRowActions_Opening(object sender, CancelEventArgs e)
        {
            // With no selection, the items keep their last states; before any opening these are
            // the disabled states from the designer layout.
            DataRow row = GetSelectedRow();
            if (row == null || row.Table == null)
                return;

            string tablename = row.Table.TableName;

            // Rows from the vehicle table only allow adding a consumption.
            if (tablename == this._model.DataTableNameKFZ)
            {
                this.verbrauchZuweisenToolStripMenuItem.Enabled = false;
                
                this.verbrauchEntfernenToolStripMenuItem.Enabled = false;
                
                this.verbrauchHinzufuegenToolStripMenuItem.Enabled = true;

                this.verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
            else if (tablename == this._model.DataTableNameImportdaten && !String.IsNullOrEmpty(row["InventarId"].ToString()))
            {
                this.verbrauchZuweisenToolStripMenuItem.Enabled = true;
                
                this.verbrauchEntfernenToolStripMenuItem.Enabled = false;
                
                this.verbrauchHinzufuegenToolStripMenuItem.Enabled = false;
                
                this.verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
            else if (tablename == this._model.DataTableNameMaterialVerbrauch)
            {
                this.verbrauchZuweisenToolStripMenuItem.Enabled = false;
                
                this.verbrauchEntfernenToolStripMenuItem.Enabled = true;
                
                this.verbrauchHinzufuegenToolStripMenuItem.Enabled = false;
                
                this.verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
            else
            {
                // Every other row, including import rows without an InventarId, gets all items
                // disabled.
                this.verbrauchZuweisenToolStripMenuItem.Enabled = false;
                
                this.verbrauchEntfernenToolStripMenuItem.Enabled = false;
                
                this.verbrauchHinzufuegenToolStripMenuItem.Enabled = false;
                
                this.verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
        }
    }
}
