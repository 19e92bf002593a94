/*
 * Shows one Einsatz in a dockable window: a header panel with its number, date, start, end and
 * duration, and below it a caller-supplied detail view in the content panel. Only the two-argument
 * constructor fills the header and adds the view; the parameterless one just builds the designer
 * layout. The context menu item and the toolbar button share one click handler that closes the
 * window, and the window icon is set on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using MiroVex.BLL;
using MiroVex.BLL.Einsatz;

namespace MiroVex.UserControls 
{
    /// <summary>
    /// Class EinsatzDetails
    /// </summary>
    public class EinsatzDetails : DockContent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EinsatzDetails"/> class.
        /// </summary>
        public EinsatzDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EinsatzDetails"/> class.
        /// </summary>
        /// <param name="pEinsatz">The p einsatz.</param>
        /// <param name="pViewControl">The p view control.</param>
        public EinsatzDetails(Einsatz pEinsatz, IDetailsView pViewControl)
        {
            InitializeComponent();

            // If either argument is null, the header labels keep their designer placeholder texts
            // and no view is added.
            if ((pEinsatz != null) && (pViewControl != null))
            {
                SetDetailHeader(pEinsatz);

                // The cast throws InvalidCastException if the IDetailsView implementation is not a
                // UserControl.
                UserControl viewControl = (UserControl)pViewControl;
                // Placing the view in the ContentPanel puts it below the docked header panel and
                // above the status strip; no Dock style is set on it here.
                toolStripContainerMain.ContentPanel.Controls.Add(viewControl);
            }
        }

        /// <summary>
        /// Handles the Load event of the EinsatzDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EinsatzDetails_Load(object sender, EventArgs e)
        {
            //Set Icon
            this.Icon = Properties.Resources.einsatz;            
        }

        /// <summary>
        /// Handles the Click event of the schließenToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the context menu item and the toolbar button are wired to this handler in
            // InitializeComponent.
            this.Close();
        }

        /// <summary>
        /// Sets the detail header.
        /// </summary>
        /// <param name="pEinsatz">The einsatz.</param>
        private void SetDetailHeader(Einsatz pEinsatz)
        {
            // Einsatznummer im Header ersetzen
            this.TabText = "Einsatz: " + pEinsatz.EinsatzNo;
            
            this.lblEinsatzNummer.Text = pEinsatz.EinsatzNo;
            this.lblEinsatzDatum.Text = pEinsatz.EinsatzDatum.ToShortDateString();

            // The pattern accepts only years 1900–2099 (year text starting with 19 or 20 plus two
            // digits). For example, DateTime.MinValue has year "1", does not match, and leaves the
            // label empty.
            if(Regex.IsMatch(pEinsatz.EinsatzVon.Year.ToString(), "^(19|20)[0-9][0-9]"))
                this.lblEinsatzVon.Text = pEinsatz.EinsatzVon.ToLocalTime().ToString();
            else
                this.lblEinsatzVon.Text = string.Empty;

            if (Regex.IsMatch(pEinsatz.EinsatzBis.Year.ToString(), "^(19|20)[0-9][0-9]"))
                this.lblEinsatzBis.Text = pEinsatz.EinsatzBis.ToLocalTime().ToString();
            else
                this.lblEinsatzBis.Text = string.Empty;

            // This uses the raw values without the year check or ToLocalTime. Start 08:00 and end
            // 10:30 on the same day gives "02:30:00", and an end before the start gives a negative
            // span.
            this.lblEinsatzDauer.Text = pEinsatz.EinsatzBis.Subtract(pEinsatz.EinsatzVon).ToString();
        }

        /// <summary> 
        /// Räumt alle verwendeten Ressourcen auf.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The context menu was created with this container, so disposing it also releases the
            // menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripEinsatzDetails = new System.Windows.Forms.StatusStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStrip();
            this.groupBoxDetailsHeader = new System.Windows.Forms.GroupBox();
            this.lblEinsatzDauer = new System.Windows.Forms.Label();
            this.lblEinsatzDauer_ = new System.Windows.Forms.Label();
            this.lblEinsatzBis = new System.Windows.Forms.Label();
            this.lblEinsatzBis_ = new System.Windows.Forms.Label();
            this.lblEinsatzVon = new System.Windows.Forms.Label();
            this.lblEinsatzVon_ = new System.Windows.Forms.Label();
            this.lblEinsatzDatum = new System.Windows.Forms.Label();
            this.lblEinsatzDatum_ = new System.Windows.Forms.Label();
            this.lblEinsatzNummer_ = new System.Windows.Forms.Label();
            this.lblEinsatzNummer = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.contextMenuStripMain.SuspendLayout();
            this.tsbtnSchliessen.SuspendLayout();
            this.groupBoxDetailsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeader.Controls.Add(this.groupBoxDetailsHeader);
            this.panelHeader.Controls.Add(this.tsbtnSchliessen);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.MinimumSize = new System.Drawing.Size(0, 60);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new System.Windows.Forms.Padding(2);
            this.panelHeader.Size = new System.Drawing.Size(943, 127);
            this.panelHeader.TabIndex = 12;
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(943, 349);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainerMain.LeftToolStripPanelVisible = false;
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 127);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.RightToolStripPanelVisible = false;
            this.toolStripContainerMain.Size = new System.Drawing.Size(943, 349);
            this.toolStripContainerMain.TabIndex = 13;
            this.toolStripContainerMain.Text = "toolStripContainer1";
            this.toolStripContainerMain.TopToolStripPanelVisible = false;
            // 
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.schließenToolStripMenuItem});
            this.contextMenuStripMain.Name = "contextMenuStripMain";
            this.contextMenuStripMain.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // statusStripEinsatzDetails
            // 
            this.statusStripEinsatzDetails.Location = new System.Drawing.Point(0, 476);
            this.statusStripEinsatzDetails.Name = "statusStripEinsatzDetails";
            this.statusStripEinsatzDetails.Size = new System.Drawing.Size(943, 22);
            this.statusStripEinsatzDetails.TabIndex = 15;
            this.statusStripEinsatzDetails.Text = "statusStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::MiroVex.Properties.Resources.GlobalDelete;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(78, 22);
            this.toolStripButton1.Text = "Schließen";
            this.toolStripButton1.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsbtnSchliessen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripButton1});
            this.tsbtnSchliessen.Location = new System.Drawing.Point(2, 2);
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(939, 25);
            this.tsbtnSchliessen.TabIndex = 3;
            this.tsbtnSchliessen.Text = "toolStrip1";
            // 
            // groupBoxDetailsHeader
            // 
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzDauer);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzDauer_);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzBis);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzBis_);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzVon);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzVon_);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzDatum);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzDatum_);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzNummer_);
            this.groupBoxDetailsHeader.Controls.Add(this.lblEinsatzNummer);
            this.groupBoxDetailsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetailsHeader.Location = new System.Drawing.Point(2, 27);
            this.groupBoxDetailsHeader.Name = "groupBoxDetailsHeader";
            this.groupBoxDetailsHeader.Size = new System.Drawing.Size(939, 98);
            this.groupBoxDetailsHeader.TabIndex = 4;
            this.groupBoxDetailsHeader.TabStop = false;
            this.groupBoxDetailsHeader.Text = "Einsatz";
            // 
            // lblEinsatzDauer
            // 
            this.lblEinsatzDauer.AutoSize = true;
            this.lblEinsatzDauer.Location = new System.Drawing.Point(116, 76);
            this.lblEinsatzDauer.Name = "lblEinsatzDauer";
            this.lblEinsatzDauer.Size = new System.Drawing.Size(42, 13);
            this.lblEinsatzDauer.TabIndex = 11;
            this.lblEinsatzDauer.Text = "[Dauer]";
            // 
            // lblEinsatzDauer_
            // 
            this.lblEinsatzDauer_.AutoSize = true;
            this.lblEinsatzDauer_.Location = new System.Drawing.Point(62, 76);
            this.lblEinsatzDauer_.Name = "lblEinsatzDauer_";
            this.lblEinsatzDauer_.Size = new System.Drawing.Size(39, 13);
            this.lblEinsatzDauer_.TabIndex = 10;
            this.lblEinsatzDauer_.Text = "Dauer:";
            // 
            // lblEinsatzBis
            // 
            this.lblEinsatzBis.AutoSize = true;
            this.lblEinsatzBis.Location = new System.Drawing.Point(344, 52);
            this.lblEinsatzBis.Name = "lblEinsatzBis";
            this.lblEinsatzBis.Size = new System.Drawing.Size(26, 13);
            this.lblEinsatzBis.TabIndex = 9;
            this.lblEinsatzBis.Text = "[bis]";
            // 
            // lblEinsatzBis_
            // 
            this.lblEinsatzBis_.AutoSize = true;
            this.lblEinsatzBis_.Location = new System.Drawing.Point(315, 52);
            this.lblEinsatzBis_.Name = "lblEinsatzBis_";
            this.lblEinsatzBis_.Size = new System.Drawing.Size(23, 13);
            this.lblEinsatzBis_.TabIndex = 8;
            this.lblEinsatzBis_.Text = "bis:";
            // 
            // lblEinsatzVon
            // 
            this.lblEinsatzVon.AutoSize = true;
            this.lblEinsatzVon.Location = new System.Drawing.Point(344, 27);
            this.lblEinsatzVon.Name = "lblEinsatzVon";
            this.lblEinsatzVon.Size = new System.Drawing.Size(31, 13);
            this.lblEinsatzVon.TabIndex = 7;
            this.lblEinsatzVon.Text = "[von]";
            // 
            // lblEinsatzVon_
            // 
            this.lblEinsatzVon_.AutoSize = true;
            this.lblEinsatzVon_.Location = new System.Drawing.Point(310, 27);
            this.lblEinsatzVon_.Name = "lblEinsatzVon_";
            this.lblEinsatzVon_.Size = new System.Drawing.Size(28, 13);
            this.lblEinsatzVon_.TabIndex = 6;
            this.lblEinsatzVon_.Text = "von:";
            // 
            // lblEinsatzDatum
            // 
            this.lblEinsatzDatum.AutoSize = true;
            this.lblEinsatzDatum.Location = new System.Drawing.Point(116, 52);
            this.lblEinsatzDatum.Name = "lblEinsatzDatum";
            this.lblEinsatzDatum.Size = new System.Drawing.Size(76, 13);
            this.lblEinsatzDatum.TabIndex = 5;
            this.lblEinsatzDatum.Text = "[Einsatzdatum]";
            // 
            // lblEinsatzDatum_
            // 
            this.lblEinsatzDatum_.AutoSize = true;
            this.lblEinsatzDatum_.Location = new System.Drawing.Point(60, 52);
            this.lblEinsatzDatum_.Name = "lblEinsatzDatum_";
            this.lblEinsatzDatum_.Size = new System.Drawing.Size(41, 13);
            this.lblEinsatzDatum_.TabIndex = 4;
            this.lblEinsatzDatum_.Text = "Datum:";
            // 
            // lblEinsatzNummer_
            // 
            this.lblEinsatzNummer_.AutoSize = true;
            this.lblEinsatzNummer_.Location = new System.Drawing.Point(20, 27);
            this.lblEinsatzNummer_.Name = "lblEinsatzNummer_";
            this.lblEinsatzNummer_.Size = new System.Drawing.Size(81, 13);
            this.lblEinsatzNummer_.TabIndex = 3;
            this.lblEinsatzNummer_.Text = "Einsatznummer:";
            // 
            // lblEinsatzNummer
            // 
            this.lblEinsatzNummer.AutoSize = true;
            this.lblEinsatzNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEinsatzNummer.Location = new System.Drawing.Point(116, 27);
            this.lblEinsatzNummer.Name = "lblEinsatzNummer";
            this.lblEinsatzNummer.Size = new System.Drawing.Size(99, 13);
            this.lblEinsatzNummer.TabIndex = 0;
            this.lblEinsatzNummer.Text = "[Einsatznummer]";
            // 
            // EinsatzDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 498);
            this.ContextMenuStrip = this.contextMenuStripMain;
            this.Controls.Add(this.toolStripContainerMain);
            this.Controls.Add(this.statusStripEinsatzDetails);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "EinsatzDetails";
            this.TabPageContextMenuStrip = this.contextMenuStripMain;
            this.TabText = "Einsatzdetails";
            this.Text = "Einsatzdetails";
            this.Load += new System.EventHandler(this.EinsatzDetails_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.contextMenuStripMain.ResumeLayout(false);
            this.tsbtnSchliessen.ResumeLayout(false);
            this.tsbtnSchliessen.PerformLayout();
            this.groupBoxDetailsHeader.ResumeLayout(false);
            this.groupBoxDetailsHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Owns components created with it in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private Panel panelHeader;
        private ToolStripContainer toolStripContainerMain;
        private ContextMenuStrip contextMenuStripMain;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private StatusStrip statusStripEinsatzDetails;
        private GroupBox groupBoxDetailsHeader;
        private Label lblEinsatzDauer;
        private Label lblEinsatzDauer_;
        private Label lblEinsatzBis;
        private Label lblEinsatzBis_;
        private Label lblEinsatzVon;
        private Label lblEinsatzVon_;
        private Label lblEinsatzDatum;
        private Label lblEinsatzDatum_;
        private Label lblEinsatzNummer_;
        private Label lblEinsatzNummer;
        private ToolStrip tsbtnSchliessen;
        private ToolStripButton toolStripButton1;
    }
}
