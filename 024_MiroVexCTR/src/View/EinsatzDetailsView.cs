/*
 * Shows the details of one record on five tabs: a virtual tree of consumption rows and four grids
 * that the user cannot edit, each bound to a table from the model. LinkUp connects controller and
 * model, registers the view as an observer of the model, sets the row context menu by a user
 * right, then fills the tree and the grids. Later calls to Update rebuild only the tree. When the
 * context menu opens, it enables add or delete according to the table of the selected tree row,
 * and the click handlers pass that row to the controller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infralution.Controls.VirtualTree;

using MiroVex.BLL;
using MiroVex.Basis.Controllers;
using MiroVex.Basis.Models;
using MiroVex.Basis.Views;

using ZenraVo.CTR;
using MiroVex.CTR.VirtualTree;

namespace MiroVex.CTR.View
{
    public partial class EinsatzDetailsView : UserControl, IDetailsView, IEinsatzDetailsView
    {
        private IEinsatzDetailsController _controller;
        private IEinsatzDetailsModel _model;

        public EinsatzDetailsView()
        {
            InitializeComponent();
            // The designer code places the tree on no page, so adding it here puts it on the
            // Verbrauch tab, where Dock Fill makes it cover the page.
            tabPageVerbrauch.Controls.Add(virtualTreeEinsatzDetails);
            this.Dock = DockStyle.Fill;
        }

        public void LinkUp(IEinsatzDetailsController pControl, IEinsatzDetailsModel pModel)
        {
            // Detaching from the previous model means a view that is linked again gets updates
            // from the new model only.
            if (_model != null)
            {
                _model.RemoveObserver(this);
            }

            _model = pModel;
            _controller = pControl;

            _controller.SetModel(_model);
            _controller.SetView(this);

            _model.AddObserver(this);

            // The row context menu is enabled only for users who hold this right.
            if (_model.IsUserRightAssigned("Function", "open", "EditAcceptedEinsaetze"))
            {
                contextMenuStripRowActions.Enabled = true;
            }
            else
            {
                contextMenuStripRowActions.Enabled = false;
            }

            FillTree();
            FillData();
        }

        private void FillTree()
        {
            // The controller builds the columns before the data source is assigned.
            _controller.BuildTreeColumns(virtualTreeEinsatzDetails);

            virtualTreeEinsatzDetails.SetDataSource(_model.MaterialVerbrauchParentTable);
        }

        private void FillData()
        {
            dataGridViewPersonal.DataSource = _model.EinsatzPersonal;
            dataGridViewZeiten.DataSource = _model.EinsatzZeiten;
            dataGridViewDynamischeDaten.DataSource = _model.DynamischeEinsatzdaten;
            dataGridViewFahrzeuge.DataSource = _model.FahrzeugInformationen;
        }

        private void UpdateView(IEinsatzDetailsModel pModel)
        {
            FillTree();
        }

        #region IView Members

        /// <summary>
        /// Only the tree is refilled; the grids keep the tables bound by FillData.
        /// </summary>
        public void Update(IEinsatzDetailsModel pModel)
        {
            UpdateView(pModel);
        }

        #endregion

        #region TreeView + VirtualTree Events

        /// <summary>
        /// Returns null when nothing is selected; otherwise the cast throws if the selected item is
        /// not a DataRow.
        /// </summary>
        private DataRow GetSelectedRow()
        {
            if (virtualTreeEinsatzDetails.SelectedItems.Count > 0)
            {
                return (DataRow)virtualTreeEinsatzDetails.SelectedItem;
            }
            return null;
        }

        #endregion

        #region Kontextmenü (Verbrauch hinzufügen/löschen)

        /// <summary>
        /// Examples: a KFZ row enables add and disables delete, a detail row with
        /// VerbrauchStorniert "True" disables both, and any other row disables both. With no
        /// selection it returns early and the items keep their last state, which is disabled at
        /// start.
        /// </summary>
        private void contextMenuStripRowActions_Opening(object sender, CancelEventArgs e)
        {
            DataRow dRow = GetSelectedRow();
            if (dRow == null || dRow.Table == null) return;

            string tableName = dRow.Table.TableName;

            if (tableName == _model.DataTableNameKFZ)
            {
                verbrauchHinzufuegenToolStripMenuItem.Enabled = true;
                verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
            else if (tableName == _model.TableNameEinsatzDetails)
            {
                verbrauchHinzufuegenToolStripMenuItem.Enabled = false;

                bool storniert;
                // If parsing fails, storniert stays false, so a row whose value is not "True" or
                // "False" counts as not cancelled and can be deleted.
                bool.TryParse(dRow["VerbrauchStorniert"].ToString(), out storniert);

                if (!storniert)
                    verbrauchLoeschenToolStripMenuItem.Enabled = true;
                else
                    verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
            else
            {
                verbrauchHinzufuegenToolStripMenuItem.Enabled = false;
                verbrauchLoeschenToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Both click handlers read the selection at click time and do nothing without a controller
        /// or a selected row.
        /// </summary>
        private void verbrauchHinzufuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dRow = GetSelectedRow();

            if (_controller != null && dRow != null)
                _controller.VerbrauchHinzufuegen(dRow);
        }

        private void verbrauchLoeschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dRow = GetSelectedRow();

            if (_controller != null && dRow != null)
                _controller.VerbrauchLoeschen(dRow);
        }

        #endregion

        #region Control Events

        private void EinsatzDetailsView_Load(object sender, EventArgs e)
        {
            virtualTreeEinsatzDetails.CellDoubleClick += new EventHandler(virtualTreeEinsatzDetails_CellDoubleClick);
        }

        void virtualTreeEinsatzDetails_CellDoubleClick(object sender, EventArgs e)
        {
            DataRow dRow = GetSelectedRow();
            if (dRow == null)
                return;
        }

        #endregion
    }
}
