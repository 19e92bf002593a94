/*
 * Builds a fixed dialog that previews a mask. The constructor loads the field rows for the given
 * mask's ID, hands them with the docked InventarDetails control to an InventarDetailsBinder, and
 * hides that control's toolbar and master-data parts. The global field format is applied to the
 * whole form last.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.Forms.Details.Controls;
using System.Data;


namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
	/// <summary>
	/// Zusammenfassung für MaskenPreview.
	/// </summary>
    public class MaskenPreview : System.Windows.Forms.Form
    {
        #region [ Designer Code ]
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private ZenraVo.Forms.Details.Controls.InventarDetails inventarDetails1;

		/// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        public MaskenPreview(MaskenObjekt oMaskenObject)
        {
            // Must run first, because it creates inventarDetails1, which every following line
            // uses.
            InitializeComponent();
            this.inventarDetails1.setToolbarVisible(false);
            this.inventarDetails1.setStammdatenVisible(false);
            // The loaded field table is what the binder lays out on the details control.
            DataTable dtDetailFelder = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID) ;
            InventarDetailsBinder inventarBinder1 = new InventarDetailsBinder(inventarDetails1, dtDetailFelder);
            inventarBinder1.IgnoreRights = true;
            inventarBinder1.setControl(true);
            this.inventarDetails1.Show();

            // Runs after the binder has been set up, on the whole form.
            GlobalData.Feldformat.Format(this);
        }

        #region [ Designer Code ]
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenPreview));
            this.inventarDetails1 = new ZenraVo.Forms.Details.Controls.InventarDetails();
            this.SuspendLayout();
            // 
            // inventarDetails1
            // 
            this.inventarDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventarDetails1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inventarDetails1.Location = new System.Drawing.Point(0, 0);
            this.inventarDetails1.Name = "inventarDetails1";
            this.inventarDetails1.Size = new System.Drawing.Size(794, 568);
            this.inventarDetails1.TabIndex = 0;
            // 
            // MaskenPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Controls.Add(this.inventarDetails1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaskenPreview";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
