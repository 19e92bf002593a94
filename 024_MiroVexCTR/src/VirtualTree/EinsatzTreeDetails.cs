/*
 * Tree control for the detail rows of an Einsatz. A DataTable is bound as its data source and the
 * root's child rows are expanded right away. Cells in the Bemerkung column are drawn by a widget
 * that replaces the text of cancelled consumption rows with a notice. All other columns use the
 * base tree's default cell widgets.
 */
using MiroVex.BLL.Einsatz;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;
namespace MiroVex.CTR.VirtualTree
{
    public class EinsatzTreeDetails : ZenraVo.CTR.VirtualTree
    {
        #region Attribute

        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren

        public EinsatzTreeDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Methoden

        #region Darstellung   

        public void SetDataSource(DataTable pMaterialVerbrauch)
        {
            DataSource = pMaterialVerbrauch;
            // Expansion must come after the data source is assigned, because the rows to expand
            // come from the newly bound table.
            RootRow.ExpandChildren(true);
        }

        #endregion

        protected override Infralution.Controls.VirtualTree.CellWidget CreateCellWidget(Infralution.Controls.VirtualTree.RowWidget rowWidget, Infralution.Controls.VirtualTree.Column column)
        {
            // Columns are matched by exact, case-sensitive name, so renaming the Bemerkung column
            // loses the cancellation text.
            switch (column.Name)
            {
                case "Bemerkung":
                    return new CellWidgetEinsatzDetailBemerkung(rowWidget, column);
                default:
                    return base.CreateCellWidget(rowWidget, column);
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
            this.components = new System.ComponentModel.Container();
        }        
        #endregion

        #endregion
    }
}
