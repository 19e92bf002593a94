using MiroVex.BLL.Einsatz;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;
namespace MiroVex.CTR.VirtualTree
{
    /// <summary>
    /// Tree listing material consumption rows, all shown expanded under a hidden root.
    /// </summary>
    public class VerbrauchsTreeDetails : ZenraVo.CTR.VirtualTree
    {
        #region Attribute

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren

        public VerbrauchsTreeDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Methoden

        #region Darstellung   

        public void SetDataSource(DataTable pMaterialVerbrauch)
        {
            DataSource = pMaterialVerbrauch;
            // Expands every row after binding so entries are not collapsed under their parents.
            RootRow.ExpandChildren(true);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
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
            this.ShowRootRow = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
