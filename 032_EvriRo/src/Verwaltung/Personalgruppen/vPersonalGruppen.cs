/*
 * Provides an administration view for a tree of personnel groups (Personalgruppe) with three
 * modes, which the host picks by passing a node with the text "Personalgruppen", "Masken" or
 * "Dynamische Listen" to NodeSelected. The host must call setDAL before the control loads, because
 * Load reloads the tree through the PersonalDB created there. NodeSelected must run before any
 * tree selection or toolbar click, because those handlers read vNode without a null check. In
 * group mode the toolbar creates, edits, deletes and searches groups, and creating, editing and
 * deleting reload the tree with the current search text and reselect the previous group by ID. In
 * the other two modes a fresh ctrMasken or ctrDynamischeListen fills the right panel and is
 * refilled on each tree selection; its selection event enables the matching remove button.
 * Dragging a node onto another reparents the group in the database, and the context menu moves a
 * group to top level through assignParent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.ITF;

namespace EvriRo.Verwaltung.Personalgruppen
{
    /// <summary>
    /// Implements IPluginVerwaltung through setDAL; the host drives everything else through
    /// NodeSelected.
    /// </summary>
    public class vPersonalGruppen : System.Windows.Forms.UserControl, ZenraVo.ITF.IPluginVerwaltung
    {
        /// <summary>
        /// Navigation node last passed to NodeSelected; its Text decides the mode in every later
        /// handler, and it stays null until the first call.
        /// </summary>
        private System.Windows.Forms.TreeNode vNode;
        /// <summary>
        /// Node currently highlighted during a drag, kept so DragOver and DragLeave can restore its
        /// background when the cursor moves on or leaves.
        /// </summary>
        private System.Windows.Forms.TreeNode OldNode;
        /// <summary>
        /// Created anew each time Masken mode is shown and replaced, not reused, on the next switch
        /// into that mode.
        /// </summary>
        private ctrMasken cMasken;
        /// <summary>
        /// Created anew each time the dynamic-list mode is shown, like cMasken.
        /// </summary>
        private ctrDynamischeListen cDynListen;
        private PersonalDB db;
        private DataAccessSQLClient dal;
        /// <summary>
        /// Groups last read by reloadPersonalgruppen and handed to the tree.
        /// </summary>
        private PersonalgruppeDictionary personalgruppen;

        //-------------------------------------------
        private ctrMasken.OnMaskeSelectedChangedDelegate MaskeChangedDelegate;
        /// <summary>
        /// Handler attached to the current cDynListen instance only.
        /// </summary>
        private ctrDynamischeListen.OnDynListenSelectedChangedDelegate DynListenChangedDelegate;

        /// <summary>
        /// Result of Deletable: whether a group can be deleted without a warning and, if not, the
        /// question shown to the user.
        /// </summary>
        private class deleteAbleForReason
        {
            private bool deletable;
            private string reason;

            public deleteAbleForReason()
            {

            }
            public bool Deletable
            {
                set { deletable = value; }
                get { return deletable; }
            }
            public string Reason
            {
                set { reason = value; }
                get { return reason; }
            }
        }

        /// <summary>
        /// Context menu entry built in the constructor rather than by the designer; its click makes
        /// the selected group a top-level group.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PGLevelUpToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tspPersonalgruppen;
        private System.Windows.Forms.ToolStripButton tsbtnGruppeAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnGruppeBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnGruppeLoeschen;
        private ZenraVo.CTR.PGTree pgTree1;
        private System.Windows.Forms.ToolStripButton tsbtn_NeuHauptgruppe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip tspMasken;
        private System.Windows.Forms.ToolStripButton tsbtnBestehendeMaskeHinzufuegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtnMaskeLoeschen;
        private System.Windows.Forms.ToolStrip tspDynListen;
        private System.Windows.Forms.ToolStripButton tsbtnDynListenHinzufuegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnDynListenLoeschen;
        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ContextMenuStrip cmPersonalgruppen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel tslblBenutzerSuchen;
        private ToolStripTextBox tstxtSuchen;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbtnGruppeAdressdatenBearbeiten;
        #region Dispose & Init

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal; the finalizer path
            // (disposing false) leaves managed objects alone.
            if(disposing && components != null)
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the context menu, which is created with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region WIN Designer-generated code
        /// <summary>
        /// Designer layout: three stacked toolbars at the top, the group tree docked left and the
        /// panel filling the rest. The edit, delete, address and all mask and list buttons start
        /// disabled until a selection enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vPersonalGruppen));
            this.tspPersonalgruppen = new System.Windows.Forms.ToolStrip();
            this.tsbtn_NeuHauptgruppe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeAdressdatenBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.pgTree1 = new ZenraVo.CTR.PGTree();
            this.cmPersonalgruppen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspMasken = new System.Windows.Forms.ToolStrip();
            this.tsbtnBestehendeMaskeHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMaskeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.tspDynListen = new System.Windows.Forms.ToolStrip();
            this.tsbtnDynListenHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDynListenLoeschen = new System.Windows.Forms.ToolStripButton();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tspPersonalgruppen.SuspendLayout();
            this.tspMasken.SuspendLayout();
            this.tspDynListen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspPersonalgruppen
            // 
            this.tspPersonalgruppen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspPersonalgruppen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_NeuHauptgruppe,
            this.toolStripSeparator3,
            this.tsbtnGruppeAnlegen,
            this.toolStripSeparator1,
            this.tsbtnGruppeBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnGruppeLoeschen,
            this.toolStripSeparator7,
            this.tsbtnGruppeAdressdatenBearbeiten,
           this.toolStripSeparator6,this.tslblBenutzerSuchen,this.tstxtSuchen});
            this.tspPersonalgruppen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tspPersonalgruppen.Location = new System.Drawing.Point(0, 0);
            this.tspPersonalgruppen.Name = "tspPersonalgruppen";
            this.tspPersonalgruppen.Size = new System.Drawing.Size(1023, 25);
            this.tspPersonalgruppen.TabIndex = 10;
            this.tspPersonalgruppen.Text = "toolStrip1";
            this.tsbtnGruppeAdressdatenBearbeiten.Image = global::EvriRo.Properties.Resources.GlobalEdit;
            this.tsbtnGruppeAdressdatenBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGruppeAdressdatenBearbeiten.Name = "tsbtnGruppeAdressdatenBearbeiten";
            this.tsbtnGruppeAdressdatenBearbeiten.Size = new System.Drawing.Size(151, 22);
            this.tsbtnGruppeAdressdatenBearbeiten.Text = "Adressdaten bearbeiten";
            this.tsbtnGruppeAdressdatenBearbeiten.Enabled = false;
            this.tsbtnGruppeAdressdatenBearbeiten.Click += new EventHandler(tsbtnGruppeAdressdatenBearbeiten_Click);
            // 
            // tsbtn_NeuHauptgruppe
            // 
            this.tsbtn_NeuHauptgruppe.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtn_NeuHauptgruppe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_NeuHauptgruppe.Name = "tsbtn_NeuHauptgruppe";
            this.tsbtn_NeuHauptgruppe.Size = new System.Drawing.Size(188, 22);
            this.tsbtn_NeuHauptgruppe.Text = "Hauptpersonalgruppe anlegen";
            this.tsbtn_NeuHauptgruppe.Click += new System.EventHandler(this.tsbtn_NeuHauptgruppe_Click);
                        // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnGruppeAnlegen
            // 
            this.tsbtnGruppeAnlegen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnGruppeAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGruppeAnlegen.Name = "tsbtnGruppeAnlegen";
            this.tsbtnGruppeAnlegen.Size = new System.Drawing.Size(155, 22);
            this.tsbtnGruppeAnlegen.Text = "Personalgruppe anlegen";
            this.tsbtnGruppeAnlegen.Click += new System.EventHandler(this.tsbtnGruppeAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnGruppeBearbeiten
            // 
            this.tsbtnGruppeBearbeiten.Enabled = false;
            this.tsbtnGruppeBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnGruppeBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGruppeBearbeiten.Name = "tsbtnGruppeBearbeiten";
            this.tsbtnGruppeBearbeiten.Size = new System.Drawing.Size(125, 22);
            this.tsbtnGruppeBearbeiten.Text = "Gruppe bearbeiten";
            this.tsbtnGruppeBearbeiten.Click += new System.EventHandler(this.tsbtnGruppeBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnGruppeLoeschen
            // 
            this.tsbtnGruppeLoeschen.Enabled = false;
            this.tsbtnGruppeLoeschen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnGruppeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGruppeLoeschen.Name = "tsbtnGruppeLoeschen";
            this.tsbtnGruppeLoeschen.Size = new System.Drawing.Size(110, 22);
            this.tsbtnGruppeLoeschen.Text = "Gruppe löschen";
            this.tsbtnGruppeLoeschen.Click += new System.EventHandler(this.tsbtnGruppeLoeschen_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblBenutzerSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // pgTree1
            // 
            this.pgTree1.AllowDrop = true;
            this.pgTree1.ColorSelection = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pgTree1.ContextMenuStrip = this.cmPersonalgruppen;
            this.pgTree1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pgTree1.Gruppen_Of_Personal = null;
            this.pgTree1.ImageIndex = 0;
            this.pgTree1.Location = new System.Drawing.Point(0, 75);
            this.pgTree1.MultiSelect = false;
            this.pgTree1.Name = "pgTree1";
            this.pgTree1.Personalgruppen = null;
            this.pgTree1.SelectedImageIndex = 0;
            this.pgTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("pgTree1.SelectedNodes")));
            this.pgTree1.IgnoreRights = true;
            this.pgTree1.ShowNodeToolTips = true;
            this.pgTree1.Size = new System.Drawing.Size(265, 316);
            this.pgTree1.Sorted = true;
            this.pgTree1.TabIndex = 11;
            this.pgTree1.UserRights = null;
            this.pgTree1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.pgTree1_ItemDrag);
            this.pgTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pgTree1_AfterSelect);
            this.pgTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pgTree1_DragDrop);
            this.pgTree1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pgTree1_DragEnter);
            this.pgTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.pgTree1_DragOver);
            this.pgTree1.DragLeave += new System.EventHandler(this.pgTree1_DragLeave);
            // 
            // cmPersonalgruppen
            // 
            this.cmPersonalgruppen.Name = "contextMenuStrip1";
            this.cmPersonalgruppen.Size = new System.Drawing.Size(61, 4);
            // 
            // tspMasken
            // 
            this.tspMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBestehendeMaskeHinzufuegen,
            this.toolStripSeparator4,
            this.tsbtnMaskeLoeschen});
            this.tspMasken.Location = new System.Drawing.Point(0, 25);
            this.tspMasken.Name = "tspMasken";
            this.tspMasken.Size = new System.Drawing.Size(1023, 25);
            this.tspMasken.TabIndex = 12;
            this.tspMasken.Text = "toolStrip1";           
            // 
            // tsbtnBestehendeMaskeHinzufuegen
            // 
            this.tsbtnBestehendeMaskeHinzufuegen.Enabled = false;
            this.tsbtnBestehendeMaskeHinzufuegen.Image = global::EvriRo.Properties.Resources.zuweisung_neu;
            this.tsbtnBestehendeMaskeHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBestehendeMaskeHinzufuegen.Name = "tsbtnBestehendeMaskeHinzufuegen";
            this.tsbtnBestehendeMaskeHinzufuegen.Size = new System.Drawing.Size(178, 22);
            this.tsbtnBestehendeMaskeHinzufuegen.Text = "Vorhandene Maske zuweisen";
            this.tsbtnBestehendeMaskeHinzufuegen.Click += new System.EventHandler(this.tsbtnBestehendeMaskeHinzufuegen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMaskeLoeschen
            // 
            this.tsbtnMaskeLoeschen.Enabled = false;
            this.tsbtnMaskeLoeschen.Image = global::EvriRo.Properties.Resources.zuweisung_aufheben;
            this.tsbtnMaskeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMaskeLoeschen.Name = "tsbtnMaskeLoeschen";
            this.tsbtnMaskeLoeschen.Size = new System.Drawing.Size(178, 22);
            this.tsbtnMaskeLoeschen.Text = "Maskenzuweisung entfernen";
            this.tsbtnMaskeLoeschen.Click += new System.EventHandler(this.tsbtnMaskeLoeschen_Click);
            // 
            // tspDynListen
            // 
            this.tspDynListen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspDynListen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDynListenHinzufuegen,
            this.toolStripSeparator5,
            this.tsbtnDynListenLoeschen});
            this.tspDynListen.Location = new System.Drawing.Point(0, 50);
            this.tspDynListen.Name = "tspDynListen";
            this.tspDynListen.Size = new System.Drawing.Size(1023, 25);
            this.tspDynListen.TabIndex = 13;
            this.tspDynListen.Text = "toolStrip1";
            // 
            // tsbtnDynListenHinzufuegen
            // 
            this.tsbtnDynListenHinzufuegen.Enabled = false;
            this.tsbtnDynListenHinzufuegen.Image = global::EvriRo.Properties.Resources.dynliste_neu;
            this.tsbtnDynListenHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDynListenHinzufuegen.Name = "tsbtnDynListenHinzufuegen";
            this.tsbtnDynListenHinzufuegen.Size = new System.Drawing.Size(243, 22);
            this.tsbtnDynListenHinzufuegen.Text = "Vorhandene Dynamische Listen zuweisen";
            this.tsbtnDynListenHinzufuegen.Click += new System.EventHandler(this.tsbtnDynListenHinzufuegen_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDynListenLoeschen
            // 
            this.tsbtnDynListenLoeschen.Enabled = false;
            this.tsbtnDynListenLoeschen.Image = global::EvriRo.Properties.Resources.dynliste_aufheben;
            this.tsbtnDynListenLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDynListenLoeschen.Name = "tsbtnDynListenLoeschen";
            this.tsbtnDynListenLoeschen.Size = new System.Drawing.Size(236, 22);
            this.tsbtnDynListenLoeschen.Text = "Dynamische Listenzuweisung entfernen";
            this.tsbtnDynListenLoeschen.Click += new System.EventHandler(this.tsbtnDynListenLoeschen_Click);
            // 
            // pnContainer
            // 
            this.pnContainer.BackColor = System.Drawing.SystemColors.Window;
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(268, 75);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(755, 316);
            this.pnContainer.TabIndex = 14;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(265, 75);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 316);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;            
            // 
            // vPersonalGruppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnContainer);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pgTree1);
            this.Controls.Add(this.tspDynListen);
            this.Controls.Add(this.tspMasken);
            this.Controls.Add(this.tspPersonalgruppen);
            
            this.Name = "vPersonalGruppen";
            this.Size = new System.Drawing.Size(1023, 391);
            this.Load += new System.EventHandler(this.vPersonalGruppen_Load);
            this.tspPersonalgruppen.ResumeLayout(false);
            this.tspPersonalgruppen.PerformLayout();
            this.tspMasken.ResumeLayout(false);
            this.tspMasken.PerformLayout();
            this.tspDynListen.ResumeLayout(false);
            this.tspDynListen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #endregion

        /// <summary>
        /// The menu item is built after InitializeComponent because cmPersonalgruppen only exists
        /// once the designer code has run.
        /// </summary>
        public vPersonalGruppen()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            PGLevelUpToolStripMenuItem = new ToolStripMenuItem("Zu Hauptpersonalgruppe");
           
            PGLevelUpToolStripMenuItem.Click += new EventHandler(zuHauptknoten);
            cmPersonalgruppen.Items.Add(PGLevelUpToolStripMenuItem);
        }

        #region Interface Implementation (ZenraVo.ITF.IPluginVerwaltung)

        /// <summary>
        /// Stores the connection, publishes it in GlobalData for other code and creates the
        /// PersonalDB that Load, Deletable, deleteChildren and drag and drop use.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            GlobalData.DAL = dal;
            this.db = new PersonalDB(this.dal);
        }


        #endregion
        #region private EventHandler

        private void vPersonalGruppen_Load(object sender, System.EventArgs e)
        {

            // An empty filter is passed, so the tree starts unfiltered.
            reloadPersonalgruppen(""); 
        }

        /// <summary>
        /// Group mode: only the group toolbar shows, and the tree fills the whole control because
        /// the panel is hidden.
        /// </summary>
        private void showPersonalgruppen()
        { 

            this.tspMasken.Visible = false;
            this.tspDynListen.Visible = false;
            this.tspPersonalgruppen.Visible = true;
            this.pnContainer.Visible = false;

            this.pgTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            
        }

        /// <summary>
        /// Masks mode: the tree moves to the left and a new ctrMasken fills the panel.
        /// </summary>
        private void showPersonalgruppenMasken()
        {
            this.tspMasken.Visible = true;
            this.tspDynListen.Visible = false;
            this.tspPersonalgruppen.Visible = false;
            this.pnContainer.Visible = true;
            
            this.pgTree1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            
            // A new control is created on every switch into this mode, so the handler below is
            // attached to this instance only.
            this.cMasken = new ctrMasken();
            this.cMasken.Dock = System.Windows.Forms.DockStyle.Fill;

            // Removes the control from a previous mode before adding this one, so afterwards the
            // panel holds exactly one child.
            if (this.pnContainer.Controls.Count > 0)
            {
                this.pnContainer.Controls.Clear();
            }
            this.pnContainer.Controls.Add(this.cMasken);

            MaskeChangedDelegate = new ctrMasken.OnMaskeSelectedChangedDelegate(OnMaskeSelectedchanged);
            cMasken.OnMaskeSelectedChanged_Event += MaskeChangedDelegate;

            // Fills the panel at once if a group is already selected in the tree.
            reloadSelectedMasken();  
        }
        /// <summary>
        /// Dynamic-list mode: the same steps as showPersonalgruppenMasken, using a new
        /// ctrDynamischeListen.
        /// </summary>
        private void showPersonalgruppenDynListen()
        {
            this.tspMasken.Visible = false;
            this.tspDynListen.Visible = true;
            this.tspPersonalgruppen.Visible = false;
            this.pnContainer.Visible = true;

            this.cDynListen = new ctrDynamischeListen();
            this.pgTree1.Dock = System.Windows.Forms.DockStyle.Left;

            this.cDynListen.Dock = System.Windows.Forms.DockStyle.Fill;

            if (this.pnContainer.Controls.Count > 0)
            {
                this.pnContainer.Controls.Clear();
            }
            this.pnContainer.Controls.Add(this.cDynListen);

            DynListenChangedDelegate = new ctrDynamischeListen.OnDynListenSelectedChangedDelegate(OnDynListenSelectedchanged);
            cDynListen.OnDynListenSelectedChanged += DynListenChangedDelegate;

            reloadSelectedDynListen(); 
        }

        /// <summary>
        /// Fills the mask panel for the selected group, and enables the add button only when the
        /// selection carries a Personalgruppe. A selected node with another Tag leaves the panel as
        /// it was, while having no selection clears it.
        /// </summary>
        private void reloadSelectedMasken()
        {
            if (vNode.Text.Equals("Masken") && this.pgTree1.SelectedNode != null)
            {
                Personalgruppe tmpPersonalgruppe = this.pgTree1.SelectedNode.Tag as Personalgruppe;

                if (tmpPersonalgruppe != null)
                {
                    tsbtnBestehendeMaskeHinzufuegen.Enabled = true;
                    this.cMasken.placeMasken(tmpPersonalgruppe.ID, tmpPersonalgruppe);
                }
            }
            else
            {
                cMasken.clearAllItems();
            }
        }

        /// <summary>
        /// The same rules as reloadSelectedMasken, for the dynamic-list panel; the list control's
        /// placeMasken receives the group ID and the group.
        /// </summary>
        private void reloadSelectedDynListen()
        {
            if (vNode.Text.Equals("Dynamische Listen") && this.pgTree1.SelectedNode != null)
            {
                Personalgruppe tmpPersonalgruppe = this.pgTree1.SelectedNode.Tag as Personalgruppe;

                if (tmpPersonalgruppe != null)
                {
                    tsbtnDynListenHinzufuegen.Enabled = true;
                    this.cDynListen.placeMasken(tmpPersonalgruppe.ID, tmpPersonalgruppe);
                }
            }
            else
            {
                cDynListen.clearAllItems();
            }
        }

        /// <summary>
        /// Rereads every group from the database, hands them to the tree and applies psuchtext as
        /// the filter, then restores the earlier selection by the group ID.
        /// </summary>
        private void reloadPersonalgruppen(string psuchtext)
        {
            // The selected node is captured before the reload, so its group ID can be looked up in
            // the refilled tree.
            TreeNode tmpNode = null;
            if (pgTree1.SelectedNode != null)
                tmpNode = pgTree1.SelectedNode;

            this.personalgruppen = this.db.GetPersonalgruppen();

            this.pgTree1.Personalgruppen = personalgruppen;
            this.pgTree1.Filter(psuchtext);

            if (tmpNode != null)
            {
                // Nodes.Find with searchAllChildren true matches node Name keys across the whole
                // tree against the ID text. If the group was deleted or filtered out, nothing
                // matches and the selection is not restored. The cast assumes the selected node
                // carries a Personalgruppe.
                if (this.pgTree1.Nodes.Find(((Personalgruppe)tmpNode.Tag).ID.ToString(), true).Length != 0)
                {
                    // Setting SelectedNode raises AfterSelect, so buttons and, in the other modes,
                    // the panel update as for a user click.
                    pgTree1.SelectedNode = this.pgTree1.Nodes.Find(((Personalgruppe)tmpNode.Tag).ID.ToString(), true)[0];
                }
            }        
        }

        /// <summary>
        /// Opens the group dialog in Neu status, passing the selected group, or null when nothing
        /// is selected; only an OK result reloads the tree, and the current search filter is kept.
        /// </summary>
        private void tsbtnGruppeAnlegen_Click(object sender, EventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                Personalgruppe gruppe = (Personalgruppe)this.pgTree1.SelectedNode.Tag;
                PersonalGruppe g = new PersonalGruppe(PersonalGruppe.Status.Neu, gruppe,dal);
                if (g.ShowDialog() == DialogResult.OK)
                {
                    reloadPersonalgruppen(this.tstxtSuchen.Text);
                }
            }
            else
            {
                PersonalGruppe g = new PersonalGruppe(PersonalGruppe.Status.Neu, null,dal);
                if (g.ShowDialog() == DialogResult.OK)
                {
                    reloadPersonalgruppen(this.tstxtSuchen.Text);
                }
            }
        }

        /// <summary>
        /// Opens the same dialog in Aktualisieren status for the selected group; without a
        /// selection nothing happens.
        /// </summary>
        private void tsbtnGruppeBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                Personalgruppe gruppe = (Personalgruppe)this.pgTree1.SelectedNode.Tag;
                PersonalGruppe g = new PersonalGruppe(PersonalGruppe.Status.Aktualisieren, gruppe,dal);
                if (g.ShowDialog() == DialogResult.OK)
                {
                    reloadPersonalgruppen(this.tstxtSuchen.Text);
                }
            }        
        }

        private void pgTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                // Each mode is tested separately; in group mode a selection enables the edit,
                // delete and address buttons.
                if (vNode.Text.Equals("Personalgruppen"))
                {
                    this.tsbtnGruppeBearbeiten.Enabled = true;
                    this.tsbtnGruppeLoeschen.Enabled = true;
                    this.tsbtnGruppeAdressdatenBearbeiten.Enabled = true;
                }

                if (vNode.Text.Equals("Masken"))
                {
                    reloadSelectedMasken();
                }
                if (vNode.Text.Equals("Dynamische Listen"))
                {
                    reloadSelectedDynListen();
                }
            }
            else
            {
                // With no selection the three group buttons are disabled again.
                this.tsbtnGruppeBearbeiten.Enabled = false;
                this.tsbtnGruppeLoeschen.Enabled = false;
                tsbtnGruppeAdressdatenBearbeiten.Enabled = false;
            }            
        }

        private void tsbtnGruppeLoeschen_Click(object sender, EventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                Personalgruppe gruppe = (Personalgruppe)this.pgTree1.SelectedNode.Tag;
                
                // The user confirms first, and only then does Deletable run its database checks.
                if (MessageBox.Show("Sind Sie sicher, dass Sie die Personalgruppe '" + gruppe.Bezeichnung + "' löschen wollen?", "Personalgruppe löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    deleteAbleForReason tmpDeletable = Deletable(gruppe);
                    if (tmpDeletable.Deletable == false)
                    {
                        // A relation found by Deletable is shown as a second yes/no question using
                        // its Reason text; answering No leaves the group in place.
                        if (MessageBox.Show(tmpDeletable.Reason, "Personalgruppe löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                        // Descendants are deleted through deleteChildren before the group row
                        // itself.
                        if (gruppe.Childs.Count > 0)
	                    {
		                    foreach (Personalgruppe pg in gruppe.Childs.Values)
                                deleteChildren(gruppe);
	                    }
                    
                        // A separate PersonalDB over the same connection performs the final
                        // delete.
                        PersonalDB db = new PersonalDB(this.dal);
                        db.deletePersonalgruppe(gruppe.ID);

                        reloadPersonalgruppen(this.tstxtSuchen.Text);
                        }
                    }
                    else
                    {
                        // No relation was found, so the same delete order runs without the second
                        // question.
                        if (gruppe.Childs.Count > 0)
                        {
                            foreach (Personalgruppe pg in gruppe.Childs.Values)
                                deleteChildren(gruppe);
                        }

                        PersonalDB db = new PersonalDB(this.dal);
                        db.deletePersonalgruppe(gruppe.ID);

                        reloadPersonalgruppen(this.tstxtSuchen.Text);
                    }
                }
                // After any answer the selection is cleared and the group buttons are disabled.
                pgTree1.SelectedNode = null;
                this.tsbtnGruppeBearbeiten.Enabled = false;
                this.tsbtnGruppeLoeschen.Enabled = false;
                this.tsbtnGruppeAdressdatenBearbeiten.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the group and then, recursively, its children for assigned dynamic lists or
        /// masks, and returns the first obstacle found.
        /// </summary>
        private deleteAbleForReason Deletable(Personalgruppe pPersonalgruppe)
        {
            deleteAbleForReason retVal = new deleteAbleForReason();
            retVal.Deletable = true;
            retVal.Reason = "";

            // Dynamic-list relations are checked first and masks second, so when both exist the
            // Reason is the mask message.
            if (db.checkPersonalgruppe_onDynlistenRelation(pPersonalgruppe.ID))
            {
                retVal.Deletable = false;
                retVal.Reason = "Der Personalgruppe oder einer Ihrer untergeordneten Personalgruppen sind dynamische Listen zugeordnet. Trotzdem löschen ?";
            }
            if (db.getMasken_forPersonal(pPersonalgruppe.ID).Rows.Count > 0)
            {
                retVal.Deletable = false;
                retVal.Reason = "Der Personalgruppe oder einer Ihrer untergeordneten Personalgruppen sind Masken zugeordnet. Trotzdem löschen ?";
            }
            // Children are visited only when the group itself is free, and the first child that is
            // not deletable ends the search with its result. Example: A is free, child B is free
            // and child C has masks, which gives C's mask message; if every child is free, the
            // last child's result (true, empty Reason) is returned.
            if (retVal.Deletable)
            {
                if (pPersonalgruppe.Childs.Count > 0)
                {
                    foreach (Personalgruppe child in pPersonalgruppe.Childs.Values)
                    {
                        retVal = Deletable(child);

                        if (retVal.Deletable == false)
                        {
                            //Wenn ein Kind nicht löschbar ist wird die Schleife sofort verlassen
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Deletes every descendant of pg, deepest first, but not pg itself. Example: for A with
        /// child B and grandchild C, deleteChildren(A) recurses into B, deletes C and then deletes
        /// B; the caller deletes A afterwards.
        /// </summary>
        private void deleteChildren( Personalgruppe pg )
        {
            if (pg.Childs.Count > 0)
            {
                foreach (Personalgruppe p2 in pg.Childs.Values)
                {
                    if (p2.Childs.Count > 0)
                    {
                        deleteChildren(p2);
                        // A child is deleted only after all of its own children.
                        db.deletePersonalgruppe(p2.ID);
                    }
                    else
                    {
                        db.deletePersonalgruppe(p2.ID);
                    }
                }
            }
        }

        private void tsbtn_NeuHauptgruppe_Click(object sender, EventArgs e)
        {
            // Opens the dialog without a group, whatever is selected in the tree.
            PersonalGruppe g = new PersonalGruppe(PersonalGruppe.Status.Neu, null, dal);
            if (g.ShowDialog() == DialogResult.OK)
            {
                reloadPersonalgruppen(this.tstxtSuchen.Text);
            }
        }

        #region DragSteuerung
        #region pgTree1

        /// <summary>
        /// A drop is rejected when the target is the dragged node, its current parent, or one of
        /// its direct children. It is also rejected when the target lies below one of those
        /// children. A dragged node without children skips that last check.
        /// </summary>
        private void pgTree1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode newNode;
            TreeNode destinationNode;
            bool bDropAble = true;

            // Only drags carrying a TreeNode are handled; ItemDrag passes the node itself, which
            // DoDragDrop stores under its type name.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // Drop coordinates arrive in screen space and must be mapped to the tree's client
                // area before GetNodeAt.
                Point destinationPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));

                destinationNode = ((TreeView)sender).GetNodeAt(destinationPoint);
                newNode = ((TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode"));

                //Knoten, die nicht auf einen Child-Knoten verschoben werden können.
                foreach (TreeNode tmpNode in newNode.Nodes)
                {
                    if (tmpNode.Equals(destinationNode) || TreeNodes.IsDescendantOf(destinationNode, tmpNode))
                    {
                        bDropAble = false;
                        break;
                    }
                }
                //Knoten, die nicht auf sich selbst verschoben werden können.
                if (destinationNode.Equals(newNode))
                {
                    bDropAble = false;
                }

                //Knoten, sollen nicht auf den bestehenden Parent verschoben werden können.
                if (newNode.Parent == destinationNode)
                {
                    bDropAble = false;
                }



                if (bDropAble)
                {
                    Personalgruppe movedGruppe = (Personalgruppe)newNode.Tag;
                    Personalgruppe parentGruppe = (Personalgruppe)destinationNode.Tag;
                    // Only the database link changes here, through assignParentPersonalgruppe.
                    db.assignParentPersonalgruppe(movedGruppe, parentGruppe);
                }
                // The target's highlight left by DragOver is reset to White whether or not the
                // drop was accepted.
                destinationNode.BackColor = System.Drawing.Color.White;
            }
        }

        private void pgTree1_DragEnter(object sender, DragEventArgs e)
        {
            // Allows a move as soon as the cursor enters; DragOver then sets the effect per node.
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        private void pgTree1_DragLeave(object sender, EventArgs e)
        {
            // Restores the last highlighted node when the drag leaves the tree.
            if (OldNode != null)
                OldNode.BackColor = this.pgTree1.BackColor;
        }

        /// <summary>
        /// Highlights the node under the cursor and restores the previously highlighted node when
        /// the cursor moves to another one; over empty space the drop is refused with effect None.
        /// </summary>
        private void pgTree1_DragOver(object sender, DragEventArgs e)
        {
            Point selectPoint = ((PGTree)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode selectedNode = ((PGTree)sender).GetNodeAt(selectPoint);

            if (selectedNode != null)
            {
                selectedNode.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;

                if (OldNode != null)
                    if (OldNode != selectedNode)
                    {
                        OldNode.BackColor = this.pgTree1.BackColor;
                    }
                // Remembered so that the next DragOver or DragLeave can undo this highlight.
                OldNode = selectedNode;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (OldNode != null)
                    OldNode.BackColor = this.pgTree1.BackColor;
            }

        }

        private void pgTree1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts the drag from this control with the dragged node as data, allowing only Move.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        #endregion
        #endregion
        #endregion
        #region public
        /// <summary>
        /// Entry point from the host. vNode is stored before the switch because the show methods
        /// and their reload calls read it; a text matching none of the cases only updates vNode and
        /// leaves the layout as it was.
        /// </summary>
        public void NodeSelected(TreeNode pTreeNode)
        {
            this.vNode = pTreeNode;
            switch (pTreeNode.Text)
            {
                case "Masken":
                   showPersonalgruppenMasken();
                    break;
                case "Personalgruppen":
                   showPersonalgruppen();
                    break;
                case "Dynamische Listen":
                    showPersonalgruppenDynListen();
                    break;
            }
        }
        #endregion
        #region tspMasken
        private void tsbtnDynListenHinzufuegen_Click(object sender, EventArgs e)
        {
            // Acts only in dynamic-list mode with a selected group; the list control performs the
            // assignment itself.
            if(this.vNode.Text.Equals("Dynamische Listen")
                && this.pgTree1.SelectedNode != null)
            {
                cDynListen.DynListenHinzufuegen();
            }
        }

        private void tsbtnDynListenLoeschen_Click(object sender, EventArgs e)
        {
            // The remove button stays disabled until OnDynListenSelectedchanged reports a new
            // selection.
            cDynListen.DyListenLoeschen();
            this.tsbtnDynListenLoeschen.Enabled = false;
        }

        private void tsbtnBestehendeMaskeHinzufuegen_Click(object sender, EventArgs e)
        {
            // Acts only in Masken mode with a selected group; the mask control performs the
            // assignment itself.
            if (this.vNode.Text.Equals("Masken")
                && this.pgTree1.SelectedNode != null)
            {
                cMasken.MaskeHinzufuegen();
            }
        }

        private void tsbtnMaskeLoeschen_Click(object sender, EventArgs e)
        {
            // The remove button stays disabled until OnMaskeSelectedchanged reports a new
            // selection.
            cMasken.MaskeLoeschen();
            this.tsbtnMaskeLoeschen.Enabled = false;
        }

        private void OnMaskeSelectedchanged(object sender, EventArgs e)
        {
            // Mirrors the mask control's selection state onto the remove button.
            if (cMasken.MaskeSelected)
                tsbtnMaskeLoeschen.Enabled = true;
            else
                tsbtnMaskeLoeschen.Enabled = false;
            
        }

        private void OnDynListenSelectedchanged(object sender, EventArgs e)
        {
            // Mirrors the list control's selection state onto the remove button.
            if(cDynListen.DynListenSelected)
                tsbtnDynListenLoeschen.Enabled = true;
            else
                tsbtnDynListenLoeschen.Enabled = false;
        }

        #endregion

        #region DBZugriff

        /// <summary>
        /// Filters the tree on each keystroke and colors the box to show whether the text was
        /// applied.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                string tmpuchInput1 = this.tstxtSuchen.Text.Substring(0, 1);

                // Text containing an apostrophe is marked with ColorSelection_2 and not passed on,
                // so the tree keeps its last filter; for example, typing O'Neil colors the box
                // without reloading.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    // Non-blank text is passed untrimmed, so " Ab" reaches the filter with its
                    // leading space.
                    string tmpsuchtext = this.tstxtSuchen.Text;
                    reloadPersonalgruppen(tmpsuchtext);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // Empty or blank text resets the color and reloads with an empty filter.
                tstxtSuchen.BackColor = System.Drawing.Color.White;
                string tmpsuchtext = this.tstxtSuchen.Text.Trim();
                reloadPersonalgruppen(tmpsuchtext);
            }
        }
        /// <summary>
        /// Weist einer Personalgruppe die parentPersonalgrupppe zu.
        /// </summary>
        /// <param name="pPersonalgruppe">Personalgrupppe, der die Parentgruppe zugeordnet werden soll. (z.B Stelle 111)</param>
        /// <param name="pParent">ParentPersonalgruppe, die bisher nicht zugeordnet wurde.(z.B. Stelle 11) </param>
        public void assignParent(Personalgruppe pPersonalgruppe, Personalgruppe pParent)
        {
            // This parameter name must match the one used in the statement text below.
            DataAccessParameterCollection dbParameter = new DataAccessParameterCollection();
            dbParameter.Add("@PersonalqruppenID", pPersonalgruppe.ID, SqlDbType.Int);
            
            // A null parent is written as DBNull, which makes the group top-level.
            if (pParent != null)            
                dbParameter.Add("@ParentID", pParent.ID, SqlDbType.Int);

            else
                dbParameter.Add("@ParentID", DBNull.Value, SqlDbType.Int);

            // The database row is updated first; then the in-memory objects are changed to match:
            // the group leaves its old parent's Childs, keyed by ID, and joins the new parent's.
            dal.sendStatement("UPDATE pTBL_PERSONALGRUPPEN SET PARENTID = @ParentID WHERE ID = @PersonalqruppenID", dbParameter);

            //Den bisherigen Parent in der ParentDictionary entfernen.
            if (pPersonalgruppe.Parent != null)
                pPersonalgruppe.Parent.Childs.Remove(pPersonalgruppe.ID);

            pPersonalgruppe.Parent = pParent;

            //Die Personalgruppe denn neuen ParentKnoten in der ChildDictionary hinzufügen
            if (pParent != null)
            {
                pParent.Childs.Add(pPersonalgruppe.ID, pPersonalgruppe);
            }           
        }

        /// <summary>
        /// Context menu handler: a selected group that has a parent is made top-level through
        /// assignParent; top-level groups are left unchanged.
        /// </summary>
        private void zuHauptknoten(object sender, EventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                Personalgruppe selectetPG = (Personalgruppe)this.pgTree1.SelectedNode.Tag;

                if (selectetPG != null)
                {
                    if (selectetPG.Parent != null)
                    {
                        this.assignParent(selectetPG, null);
                    }                    
                }
                // SelectedNodes is reset whether or not a parent was removed.
                this.pgTree1.SelectedNodes = null;
            }
        }

        /// <summary>
        /// Opens the address dialog for the selected group; the dialog result changes nothing in
        /// this view.
        /// </summary>
        private void tsbtnGruppeAdressdatenBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.pgTree1.SelectedNode != null)
            {
                Personalgruppe pg = (Personalgruppe)this.pgTree1.SelectedNode.Tag;
                
                Adressen adressen = new Adressen(pg, dal);
                
                if (adressen.ShowDialog() == DialogResult.OK)
                {           
                }
            }
        }

        #endregion
    }
}
