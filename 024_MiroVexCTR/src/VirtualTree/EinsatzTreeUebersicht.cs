/*
 * Overview tree that lists Einsätze from a DataTable with the root row hidden. It swaps in custom
 * cell widgets for the duration, status, VON and BIS columns. It can narrow a table's default view
 * to chosen status codes. On a cell double-click, it turns the selected DataRow into an Einsatz
 * through Einsatz.GetEinsatzObject and raises OnSelectedEinsatzChanged. The double-click handler
 * is attached in InitializeComponent, so the constructor must call that method for selection
 * events to fire.
 */
using MiroVex.BLL.Einsatz;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using MiroVex.CTR;
using MiroVex.CTR.VirtualTree;


namespace MiroVex.CTR.VirtualTree
{
    public class EinsatzTreeUebersicht : ZenraVo.CTR.VirtualTree
    {

        #region Ereignisse

        public event SelectedEinsatzChangedDelegate OnSelectedEinsatzChanged;

        public void SelectedEinsatz_initiateChange(Einsatz selectedEinsatz)
        {
            // When no handler is attached, the call is skipped and nothing happens.
            if (OnSelectedEinsatzChanged != null) OnSelectedEinsatzChanged(selectedEinsatz);
        }

        #endregion

        #region Attribute

        private IContainer components = null;

        #endregion

        #region Delegates


        public delegate void SelectedEinsatzChangedDelegate(Einsatz selectedEinsatz);

        #endregion

        #region Konstruktoren

        public EinsatzTreeUebersicht()
        {
            InitializeComponent();
            // Hiding the root row makes the table's rows appear as top-level entries.
            ShowRootRow = false;
        }

        #endregion

        #region Methoden



        #region Darstellung

        protected override Infralution.Controls.VirtualTree.CellWidget CreateCellWidget(Infralution.Controls.VirtualTree.RowWidget rowWidget, Infralution.Controls.VirtualTree.Column column)
        {
            switch (column.Name)
            {
                case "EinsatzDAUER":
                    return new CellWidgetEinsatzdauer(rowWidget, column);
                case "Status":
                    return new CellWidgetEinsatzStatus(rowWidget, column);
                case "VON":
                    // VON and BIS share one widget type, so both columns apply the same blanking
                    // rule.
                    return new CellWidgetEinsatzVonBis(rowWidget, column);
                case "BIS":
                    return new CellWidgetEinsatzVonBis(rowWidget, column);
                default:
                    return base.CreateCellWidget(rowWidget, column);
            }
        }

        public void FilterByStatus(StatusDefinition[] selectedStatusDefinitionen, DataTable origDataTable)
        {

            StringBuilder sb = new StringBuilder();
            int counter = 0;
            foreach (StatusDefinition s in selectedStatusDefinitionen)
            {
                counter++;
                // Each definition adds one StatusFlag term, so codes A and B give StatusFlag = 'A'
                // OR StatusFlag = 'B'. The counter places OR only between terms, never after the
                // last one.
                sb.Append(String.Format("{0} = '{1}'", "StatusFlag", s.CodeFlag));
                if (counter < selectedStatusDefinitionen.Length) sb.Append(" OR ");
            }

            // An empty array yields an empty filter, which lets the default view show all rows. A
            // null array throws in the loop.
            origDataTable.DefaultView.RowFilter = sb.ToString();
        }

        public void SetDataSource(DataTable dtEinsaetze)
        {
            this.SuspendLayout();
            DataSource = dtEinsaetze;
            this.ResumeLayout();
        }

        #endregion

        private void EinsaetzeTree_CellDoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected raises no event.
            if (this.SelectedItem != null)
            {
                DataRow dr = (DataRow)this.SelectedItem;
                if (dr != null) SelectedEinsatz_initiateChange(Einsatz.GetEinsatzObject(dr));
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.IndentWidth = 0;
            this.RowOddStyle.BorderWidth = 1;
            this.RowSelectedStyle.BorderWidth = 1;
            this.RowStyle.BorderWidth = 1;
            this.CellDoubleClick += new System.EventHandler(this.EinsaetzeTree_CellDoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion



    }
}
