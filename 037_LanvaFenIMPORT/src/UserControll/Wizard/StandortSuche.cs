/*
 * A fixed-size dialog holds a location filter control that fills it. When that control raises its
 * double-click event, the selected location goes to the standortgefunden subscribers and the
 * dialog closes. The filter is bound to global data during construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanvaFen.IMPORT.UserControll.Wizard
{
    public class StandortSuche : Form
    {
        private System.ComponentModel.IContainer components = null;
        ZenraVo.CTR.Filter.FilterStandorte filterStandorte = null;
        public StandortSuche()
        {
            InitializeComponent();
        }


        internal delegate void Standortgefunden(ZenraVo.BLL.Standort standort);
        internal event Standortgefunden standortgefunden;

        private void standortgefunden_click(object sender, EventArgs e)
        {
            ZenraVo.CTR.Filter.FilterStandorte fil = sender as ZenraVo.CTR.Filter.FilterStandorte;
            ZenraVo.BLL.Standort standort = fil.SelectedStandort;
            // The event is invoked directly, so a handler must be attached before the filter
            // fires.
            standortgefunden(standort);
            // Closing after the event lets the handler receive the selection first.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 420);
            this.Name = "StandortSuche";
            this.Text = "StandortSuche";
            this.ResumeLayout(false);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            filterStandorte = new ZenraVo.CTR.Filter.FilterStandorte();
            filterStandorte.BindData(GlobalData.DAL, GlobalData._Host.Standorte, GlobalData._Host.UserRights, GlobalData.CurrentUser);
            this.Controls.Add(filterStandorte);
            filterStandorte.Visible = true;
            filterStandorte.Dock = DockStyle.Fill;
            filterStandorte.OnDoubleClick_Event += new ZenraVo.CTR.Filter.FilterStandorte.OnTreeView_DoubleClick(standortgefunden_click);
        }
    }
}
