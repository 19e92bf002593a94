/*
 * Shows the missions one page at a time in a tree, with a status menu that filters the loaded
 * page, and opens one detail window per mission. On Load, the columns come from the customer's
 * view or the default one, the menu items come from GlobalData.StatusDefinitionen, and then the
 * first page is read. RefreshMe reads the page in _seite into _einsaetze, which FilterByStatus
 * then reads; the paging buttons change _seite and call RefreshMe. OpenEinsatz names each detail
 * window after the mission number, so a mission that is already open is activated instead of
 * opened twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MiroVex.Basis.Controllers;
using MiroVex.Basis.Models;
using MiroVex.BLL;
using MiroVex.BLL.Einsatz;
using MiroVex.CTR.View;
using MiroVex.CTR.VirtualTree;

namespace MiroVex.UserControls
{
    /// <summary>
    /// The plugin's tab: the missions page by page (GlobalData.PagingSize), filtered by status; a
    /// double-click opens the mission's detail window ("ED#" + number) with the customer's view:
    /// the consumption review before acceptance, the booked consumption after it.
    /// </summary>
    public class Overview : DockContent, IOverview
    {
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripButton btnRefresh = new ToolStripButton();
        private ToolStripButton btnPrevious = new ToolStripButton();
        private ToolStripButton btnNext = new ToolStripButton();
        private ToolStripLabel lblSeite = new ToolStripLabel();
        private ToolStripDropDownButton ddStatus = new ToolStripDropDownButton();
        private EinsatzTreeUebersicht treeEinsaetze = new EinsatzTreeUebersicht();
        private DataTable _einsaetze;
        /// <summary>
        /// Zero-based page index; the page label shows it plus one.
        /// </summary>
        private int _seite;

        public Overview()
        {
            Text = TabText = "Einsätze";
            Icon = Properties.Resources.einsatz;
            btnRefresh.Image = Properties.Resources.arrow_refresh;
            btnRefresh.Text = "Aktualisieren";
            btnRefresh.Click += delegate { RefreshMe(); };
            btnPrevious.Image = Properties.Resources.DataContainer_MovePreviousHS;
            btnPrevious.Text = "<";
            // Going back stops at the first page, and RefreshMe also disables the button there.
            btnPrevious.Click += delegate { if (_seite > 0) { _seite--; RefreshMe(); } };
            btnNext.Image = Properties.Resources.DataContainer_MoveNextHS;
            btnNext.Text = ">";
            // There is no upper bound here; RefreshMe disables the button once a page comes back
            // short.
            btnNext.Click += delegate { _seite++; RefreshMe(); };
            ddStatus.Text = "Status";
            toolStrip.Items.AddRange(new ToolStripItem[] { btnRefresh, new ToolStripSeparator(), btnPrevious, lblSeite, btnNext, new ToolStripSeparator(), ddStatus });
            treeEinsaetze.Dock = DockStyle.Fill;
            treeEinsaetze.OnSelectedEinsatzChanged += OpenEinsatz;
            Controls.Add(treeEinsaetze);
            Controls.Add(toolStrip);
            // The columns and the status menu must exist before the first RefreshMe, because
            // RefreshMe applies the checked statuses to the tree.
            Load += delegate { BuildColumns(); BuildStatusFilter(); RefreshMe(); };
        }

        private void BuildColumns()
        {
            // Without a customer adaptation, the default VerbrauchView builds the columns.
            MiroVex.Basis.Views.IVerbrauchView view = GlobalData.CustomAdaption != null ? GlobalData.CustomAdaption.VerbrauchView : new MiroVex.Basis.Views.VerbrauchView();
            view.BuildTreeColumns(treeEinsaetze);
        }

        private void BuildStatusFilter()
        {
            // Clearing first lets the menu be rebuilt without duplicate entries.
            ddStatus.DropDownItems.Clear();
            foreach (StatusDefinition status in GlobalData.StatusDefinitionen.Values)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(status.Beschreibung);
                // The Tag carries the StatusDefinition that FilterByStatus reads back.
                item.Tag = status;
                item.CheckOnClick = true;
                item.CheckedChanged += delegate { FilterByStatus(); };
                ddStatus.DropDownItems.Add(item);
            }
        }

        private void FilterByStatus()
        {
            // Status clicks before the first page is loaded do nothing.
            if (_einsaetze == null) return;
            List<StatusDefinition> selected = new List<StatusDefinition>();
            foreach (ToolStripMenuItem item in ddStatus.DropDownItems)
                if (item.Checked) selected.Add((StatusDefinition)item.Tag);
            // With no status checked, the tree receives an empty array.
            treeEinsaetze.FilterByStatus(selected.ToArray(), _einsaetze);
        }

        /// <summary>Reads the current page of missions again.</summary>
        public void RefreshMe()
        {
            _einsaetze = new EinsatzDB(GlobalData.Host.DAL).GetEinsaetze(_seite, GlobalData.PagingSize);
            lblSeite.Text = (_seite + 1).ToString();
            // Next is enabled only for a full page: with a PagingSize of 50, 50 rows enable it and
            // 49 rows mark the last page; a null result disables it.
            btnNext.Enabled = _einsaetze != null && _einsaetze.Rows.Count == GlobalData.PagingSize;
            btnPrevious.Enabled = _seite > 0;
            // The checked statuses are applied again to the newly read rows.
            FilterByStatus();
            treeEinsaetze.SetDataSource(_einsaetze);
        }

        private void OpenEinsatz(Einsatz pEinsatz)
        {
            string contentName = "ED#" + pEinsatz.EinsatzNo;
            // The name "ED#" plus the mission number finds a window already open for this mission,
            // which is then only activated.
            DockContent open = GlobalData.Host.getContent(contentName);
            if (open != null)
            {
                open.Activate();
                return;
            }
            // Without a customer adaptation there is no details model, view or controller, so
            // nothing opens.
            if (GlobalData.CustomAdaption == null) return;

            IDetailsView view;
            // Only a StatusFlag equal to the text "Completed" gets the booked-consumption view;
            // every other flag gets the consumption review.
            if (pEinsatz.StatusFlag == CodeFlags.EinsatzStatus.Completed.ToString())
            {
                IEinsatzDetailsModel model = GlobalData.CustomAdaption.EinsatzDetailsModel;
                // The model gets the DAL, the host and the mission before LinkUp joins it to the
                // controller.
                model.DAL = GlobalData.Host.DAL;
                model.Host = GlobalData.Host;
                model.EinsatzDetails = pEinsatz;
                EinsatzDetailsView einsatzView = new EinsatzDetailsView();
                einsatzView.LinkUp(GlobalData.CustomAdaption.EinsatzDetailsController, model);
                view = einsatzView;
            }
            else
            {
                IVerbrauchDetailsModel model = GlobalData.CustomAdaption.VerbrauchModelDetails;
                model.DAL = GlobalData.Host.DAL;
                model.Host = GlobalData.Host;
                model.EinsatzDetails = pEinsatz;
                IVerbrauchDetailsController controller = GlobalData.CustomAdaption.VerbrauchDetailsController;
                VerbrauchDetailsView verbrauchView = new VerbrauchDetailsView();
                // The barcode assignment button follows the controller's setting and is set before
                // linking.
                verbrauchView.SetBarcodeZuweisungButtonVisibility(controller.ShowBarcodeZuweisungButton);
                verbrauchView.LinkUp(controller, model);
                view = verbrauchView;
            }

            EinsatzDetails details = new EinsatzDetails(pEinsatz, view);
            // This Name is what getContent matches when the same mission is opened again.
            details.Name = contentName;
            Services.OpenNewContent(details);
        }
    }
}
