/*
 * A Windows Forms control that shows an inventory overview: a Warengruppe tree on the left filters
 * what the MiroVex grid on the right shows. Selecting a tree node loads the inventory of that
 * group and all its descendant groups through Global.SchluesselverwaltungDB and hands the DataSet
 * to bindData. bindData points the single shared viewInventar at the first table and binds it to
 * the grid. As the grid draws each cell, miroVex1_GetCellData first takes the bound value and then
 * swaps ID columns for lookup objects from the Global collections.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using System.Resources;
using System.Drawing;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;
using ZenraVo.ITF;

namespace LorvaRio.Controls
{
    /// <summary>
    /// Derives from InventarExtension and overrides its Close event.
    /// </summary>
    public class ctrlInventaruebersicht : InventarExtension
    {
        public override event EventHandler Close;

        private ZenraVo.CTR.MiroVex miroVex1;
        private System.Windows.Forms.Panel pnlFilter;
        private WGTree wgTree1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label lblCaption;
        /// <summary>
        /// One DataView is kept for the control's lifetime, and each bind only swaps its Table, so
        /// the grid always stays bound to the same view object.
        /// </summary>
        private DataView viewInventar = new DataView(); //21.07.2008: DataView zum Binden im VirtualTree

        private System.ComponentModel.IContainer components = null;

        public ctrlInventaruebersicht()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this true overrides the designer's false, and the
            // tree is limited to groups matching Global.usedAttributes.
            wgTree1.IgnoreRights = true;
            wgTree1.Warengruppen = Global.Warengruppen.ByAttributes(Global.usedAttributes);

			//24.07.2008: VirtualTree-Spalten einrichten
			VirtualTreeBuilder.setColumns(ref this.miroVex1, null, false);
			// Sorts on the "ID" column, the same field name that wgTree1_AfterSelect passes to
			// getInventar as its sort key.
			this.miroVex1.SortColumn = miroVex1.Columns["ID"];
        }

        private void ctrlInventaruebersicht_Load(object sender, EventArgs e)
        {
            // Appends to the caption text from the resources, so that text acts as a prefix to
            // Global.InventarName.
            lblCaption.Text += Global.InventarName;
        }

        /// <summary>
        /// A null DataSet leaves the current binding as it is, an empty first table clears the
        /// grid, and any other table set is shown; only Tables[0] is ever used.
        /// </summary>
        public void bindData(DataSet pDSInventar)
        {
            if (pDSInventar != null)
            {
                if (pDSInventar.Tables[0].Rows.Count > 0)
                {
                    #region 21.07.2008: dynamisches: Binden an DataView
                    viewInventar.Table = pDSInventar.Tables[0];
                    miroVex1.DataSource = viewInventar;

                    #endregion

                }
                else
                {
                    //wg nach Filterung keine Daten sichtbar
                    miroVex1.DataSource = null;
                }
            }
        }

        private void wgTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (wgTree1.SelectedNode != null)
            {
                //20.08.2008: ausgewählte WG und ChildWG sollen gefiltert werden
                Warengruppe wg = (Warengruppe)wgTree1.SelectedNode.Tag;
                WarengruppeDictionary wgd = new WarengruppeDictionary();
                wgd = wg.ChildsRek;

                // The descendant-group dictionary, the global Standorte and the user rights are
                // passed in as filters; the result goes straight to bindData, so an empty result
                // clears the grid.
                DataSet dsInventar = Global.SchluesselverwaltungDB.getInventar(null, wgd, null, Global.Standorte, null, null, null, 50, 1, "ID", true, Global.UserRights);

                bindData(dsInventar);
            }
        }

        #region 21.07.2008: event-Routinen für dynamischen VirtualTree
        //Einbindung des Events GetCellData
        private void miroVex1_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)    //04.11.2008: MiroVex liefert GetCellDataEventArgs statt TreeGetCellDataEventArgs
        {
            //den visualtTree veranlassen, die Zellendaten von der Datenbindung holen zu lassen
            //[zweite Node im PKs-Array enthält <ProgrammName>_<SpaltenName>] und teilweise formatieren

            RowBinding rb = miroVex1.GetRowBinding(e.Row);
            if(rb != null)
            {
                // The binding fills e.CellData first, and every branch below then rewrites that
                // value, so this call has to stay ahead of them.
                rb.GetCellData(e.Row, e.Column, e.CellData);

                if (e.Column.DataField.Equals("Menge"))	//Menge-> nur top-level: Anzahl Standorte ermitteln (22.09.2008: Standort1-Sicht nicht mehr so verrückt)
                {
                    if (e.Row.NumChildren > 0)
                    {
                        // The value becomes a string; for example, a Menge of 12 on a row with 3
                        // child rows shows as "12  (3 Standorte)".
                        e.CellData.Value += "  (" + e.Row.NumChildren + " Standorte)";
                    }
                }
                else if (e.Column.DataField.Equals("StandortID"))	//StandortID -> StandortText anzeigen
                {
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            // A value such as "7" gives 7; a negative ID skips the lookup and
                            // keeps its raw value.
                            int intStandortID = Convert.ToInt32(e.CellData.Value);
                            if (intStandortID >= 0)
                            {
                                //StandortID im Mobiliar-Mode gehört zu TypStandort 'P' (PhysikRaum); StandortID z.Zt. noch im MSAP-Modus;
                                //bei Mobiliar dann Abteilung(ID) in StandortID; Standort1 ist dann null!;
                                DataRow drInventar = (DataRow)e.Row.Item;
                                // Reads StandortTyp from the row behind the grid line, which must
                                // be a DataRow; type "S" is looked up in Global.Standorte, "P" is
                                // blanked, and any other type keeps the raw ID.
                                if (drInventar["StandortTyp"].ToString().Equals("S"))
                                {
                                    if (Global.Standorte.Contains(intStandortID))
                                        e.CellData.Value = Global.Standorte[intStandortID];
                                    else
                                        e.CellData.Value = null;
                                }
                                else if (drInventar["StandortTyp"].ToString().Equals("P"))
                                {
                                    //physikalischen Raum anzeigen
                                    e.CellData.Value = null;    //wird nicht visualisiert
                                }
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("AbteilungsID"))	//AbteilungsID -> Abteilung anzeigen
                {
                    // Same pattern as StandortID: a non-empty, non-negative ID is replaced by its
                    // Global.Abteilungen entry, or by null when it is unknown.
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            int intAbteilungsID = Convert.ToInt32(e.CellData.Value);
                            if (intAbteilungsID >= 0)
                            {
                                if (Global.Abteilungen.Contains(intAbteilungsID))
                                    e.CellData.Value = Global.Abteilungen[intAbteilungsID];
                                else
                                    e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("KostenstellenID"))	//KostenstellenID -> Kostenstelle anzeigen
                {
                    // Kostenstellen IDs follow the same rule: a known ID shows its entry, and an
                    // unknown one shows empty.
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            int intKostenstellenID = Convert.ToInt32(e.CellData.Value);
                            if (intKostenstellenID >= 0)
                            {
                                if (Global.Kostenstellen.Contains(intKostenstellenID))
                                    e.CellData.Value = Global.Kostenstellen[intKostenstellenID];
                                else
                                    e.CellData.Value = null;
                            }
                        }
                    }
                }
                else if (e.Column.DataField.Equals("WarengruppenID"))	//WarengruppenID -> Warengruppe anzeigen
                {
                    // Warengruppen IDs are resolved the same way against Global.Warengruppen, the
                    // same collection from which the tree's filtered set is built.
                    if (e.CellData.Value != null)
                    {
                        if (e.CellData.Value.ToString().Length > 0)
                        {
                            int intWarengruppenID = Convert.ToInt32(e.CellData.Value);
                            if (intWarengruppenID >= 0)
                            {
                                if (Global.Warengruppen.Contains(intWarengruppenID))
                                    e.CellData.Value = Global.Warengruppen[intWarengruppenID];
                                else
                                    e.CellData.Value = null;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only container-owned parts; the child controls are disposed through
            // the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Dock settings come from the resources, and the add order below decides which docked
        /// control claims space first: lblCaption, added last, docks first, and the grid, added
        /// first, gets what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlInventaruebersicht));
            this.miroVex1 = new ZenraVo.CTR.MiroVex();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.wgTree1 = new ZenraVo.CTR.WGTree();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.ClipboardInsertActive = false;
            resources.ApplyResources(this.miroVex1, "miroVex1");
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.ShowRootRow = false;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            this.miroVex1.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.miroVex1_GetCellData);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.wgTree1);
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.Name = "pnlFilter";
            // 
            // wgTree1
            // 
            resources.ApplyResources(this.wgTree1, "wgTree1");
            this.wgTree1.IgnoreRights = false;
            this.wgTree1.MultiSelect = false;
            this.wgTree1.Name = "wgTree1";
            this.wgTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("wgTree1.SelectedNodes")));
            this.wgTree1.ShowNodeToolTips = true;
            this.wgTree1.UserRights = null;
            this.wgTree1.Warengruppen = null;
            this.wgTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.wgTree1_AfterSelect);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // ctrlInventaruebersicht
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.miroVex1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.lblCaption);
            this.Name = "ctrlInventaruebersicht";
            this.Load += new System.EventHandler(this.ctrlInventaruebersicht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
