/*
 * Combines a single-select tree with a toolbar holding one cancel button. SetDataSource builds the
 * tree's columns through TreeBuilder before binding the table. ClearDataSource and
 * ShowBackgroundImageTree let the owner blank the tree and show a waiting picture while data
 * loads. The button cancels nothing itself: it raises OnVerbrauchStornieren with the selected row
 * for a subscriber to handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using VellaRen.VirtualTree;

namespace VellaRen.UserControls
{
    /// <summary>
    /// Lower panel of OverviewMain: the bookings of the chosen day (VerbrauchHistorieTree, the
    /// type's extra fields as further columns) and the button that cancels the selected one.
    /// </summary>
    public class HistoryArea : UserControl
    {
        /// <summary>
        /// Signature of OnVerbrauchStornieren; the event args carry the selected row, which can be
        /// null.
        /// </summary>
        public delegate void VerbrauchstornierenDelegate(object sender, VerbrauchStornierenEventArgs vse);

        [Description("Wird geworfen, wenn die ausgewählte Buchung storniert werden soll.")]
        public event VerbrauchstornierenDelegate OnVerbrauchStornieren;

        private ToolStrip toolStripHistory;
        private ToolStripButton btnStornieren;
        private VerbrauchHistorieTree verbrauchHistorieTree;

        public HistoryArea()
        {
            toolStripHistory = new ToolStrip();
            btnStornieren = new ToolStripButton();
            verbrauchHistorieTree = new VerbrauchHistorieTree();
            SuspendLayout();

            btnStornieren.Image = global::VellaRen.Properties.Resources.GlobalDelete;
            btnStornieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnStornieren.Name = "btnStornieren";
            btnStornieren.Text = "Stornieren";
            btnStornieren.Click += new EventHandler(btnStornieren_Click);

            toolStripHistory.GripStyle = ToolStripGripStyle.Hidden;
            toolStripHistory.Items.Add(btnStornieren);
            toolStripHistory.Name = "toolStripHistory";

            // With single selection, SelectedItem refers to at most one booking.
            verbrauchHistorieTree.AllowMultiSelect = false;
            verbrauchHistorieTree.Dock = DockStyle.Fill;
            verbrauchHistorieTree.Name = "verbrauchHistorieTree";
            verbrauchHistorieTree.ShowRootRow = false;

            // A ToolStrip docks to the top by default; since it is added last, it is laid out
            // first and the tree fills the space below it.
            Controls.Add(verbrauchHistorieTree);
            Controls.Add(toolStripHistory);
            Name = "HistoryArea";
            ResumeLayout(false);
            PerformLayout();
        }

        public void ClearDataSource()
        {
            verbrauchHistorieTree.DataSource = null;
        }

        /// <summary>
        /// Shows the waiting picture behind the empty tree while the bookings are read.
        /// </summary>
        public void ShowBackgroundImageTree(bool show)
        {
            verbrauchHistorieTree.BackgroundImage = show ? global::VellaRen.Properties.Resources.BitteWarten : null;
        }

        public void SetDataSource(DataTable verbrauchsdaten, List<MaskenFeld> maskenfelder)
        {
            // The columns are built before DataSource is set, so the table is bound to the
            // finished column set; a null field list keeps only the base columns.
            TreeBuilder.BuildVerbrauchTree(verbrauchHistorieTree);
            if (maskenfelder != null)
                TreeBuilder.AddDynamicColumns(verbrauchHistorieTree, maskenfelder);
            verbrauchHistorieTree.DataSource = verbrauchsdaten;
        }

        private void btnStornieren_Click(object sender, EventArgs e)
        {
            // Without subscribers, the click does nothing.
            if (OnVerbrauchStornieren != null)
                OnVerbrauchStornieren(this, new VerbrauchStornierenEventArgs(verbrauchHistorieTree.SelectedItem as DataRow));
        }
    }
}
