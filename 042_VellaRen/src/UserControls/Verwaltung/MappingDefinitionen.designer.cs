using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;
using ZenraVo.DAL;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VellaRen.UserControls.Verwaltung
{
    public class MappingDefinitionen : System.Windows.Forms.UserControl
    {
        private DataAccessSQLClient _dal;
        public void setDAL(DataAccessSQLClient dal)
        {
            this._dal = dal;

            GlobalData.SetFeldFormat(this);
        }

        private Label label1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Pflichtelement
        public MappingDefinitionen()
        {
            this.InitializeComponent();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 17, 30 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 245, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Mappings für die Verbrauchsbuchungen definieren";
            // 
            // MappingDefinitionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.label1 );
            this.Name = "MappingDefinitionen";
            this.Size = new System.Drawing.Size( 377, 150 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

    }
}
