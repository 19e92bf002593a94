/*
 * Switches an inventory overview form between three display modes and applies quick filters that
 * narrow the tree to items whose actual quantity is below a threshold. Setting AktuelleDarstellung
 * first clears the selected search parameters and detaches a cell-data handler. It then saves the
 * outgoing mode's tree layout, attaches the handlers and columns for the new mode, sets the menu
 * items that mode allows, and finally rebuilds the quick-filter dropdown from the column list kept
 * in virtualTree1.Tag. Clicking a quick-filter entry builds a new DataSet from viewInventar and,
 * when present, the second table of dsInventar, then binds a DataView over it. viewInventar itself
 * is left unchanged by the filter. The fields aktd, oUS, viewInventar, dsInventar and
 * currentInventarPageIndex are shared by both paths.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using GarbeRa;
using GarbeRa.Component;
using ZenraVo.Settings;
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.InventarTree;
using ZenraVo.Forms.Details;
using ZenraVo.Forms.Details.Controls;
using ZenraVo.ICO;
using ZenraVo.ITF;
using HuDREPORTS;
using ZenraVo.Settings;
using HuDIvWizard;
using ZenraVo.Controls;
using RaltaNo;
using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;
using ZenraVo.Properties;
using HuDREPORTS;
using System.Management;
using ElnoNoIvLOG.Contract;
using ElnoNoIvLOG.Contract;

#endregion


namespace ZenraVo.Forms.Overview
{
    /// <summary>
    /// Summary description for Overview.
    /// </summary>
    public partial class Overview : DockContent, IContentNotifier
    {
        private List<object> iPList;
        private DataSet dsErweitertSuche;
        private InventarDB m_inventarDB;
        /// <summary>
        /// new MouseButtons() is the enum's zero value, MouseButtons.None, so no button counts as
        /// pressed until another value is stored here.
        /// </summary>
        private MouseButtons lastPressedMouseButton = new MouseButtons();
        private int inventarCount;
        private int inventarPages;
        private Image imgOverlay;
        /// <summary>
        /// Created together with the form, so this field is never null while the form exists.
        /// </summary>
        private Bestandsveraenderung Bestandsveraenderungen = new Bestandsveraenderung();
        private VirtualTreeBuilderInventar virtualTreeBuilder;

        /// <summary>
        /// Starts as null, so any code that uses it must check for null before touching the thread.
        /// </summary>
        private Thread counterThread = null;
        #region Controls

        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStriinventarCountpStatusLabel2;
        private Panel panelMain;
        private ZenraVo.CTR.InventarTree.InventarTree virtualTree1;
        private Panel panelTop;
        private ContextMenuStrip cmStripCloseTab;
        private ContextMenuStrip cmStripOverview;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolStripMenuItem kopierenToolStripMenuItem;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ImageList ilsOverlays;
        private Panel panelBeziehungen;
        private ZenraVo.Forms.Details.Controls.InventarRelationen inventarRelationen1;
        private ToolStripMenuItem beziehungenAnzeigenToolStripMenuItem;
        private Panel panel1;
        private Button btnCloseBeziehungen;
        private System.Windows.Forms.Splitter Splitter;
        private WebBrowser webBrowserBeziehungen;
        private System.Windows.Forms.Splitter splitterBeziehungenHilfe;
        private Panel pnlPapierkorb;
        private Panel panelBeziehungenHelp;
        private ToolTip toolTipPapierkorb;
        private ContextMenu headerContextMenu;
        private MenuItem separator2MenuItem;
        private ToolStripMenuItem lagerstandortBearbeitenToolStripMenuItem;
        private ToolStripMenuItem lagerstandortLöschenToolStripMenuItem;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private DockPanel dockPanel1;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolBarFilter;
        private ToolStripButton tsbtnFilterAbteilung;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnFilterWarengruppe;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbtnFilterKostenstelle;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbtnFilterStandort;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnFilterPersonal;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsbtn_AlleFilteraufheben;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStrip toolbarSuchen;
        private ToolStripDropDownButton tsbtnPagingSize;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel tslblNavigation;
        private ToolStripButton tsbtnPagingLeft;
        private ToolStripLabel tslblPaging;
        private ToolStripButton tsbtnPagingRight;
        private HudToolStrip_Checkbox checkBoxInaktiveInventare;
        private SplitContainer splitContainerSuchen;
        private ToolStripDropDownButton tsbtn_quickFilter;
        private ToolStripButton TsbtnErweitertesuche;
        private ToolStripButton tsBtn_InventarStatus;
        private ToolStripSeparator tsp3;
        private CtrlSucheErweitert ctrlSucheErweitert1;
        private HudToolStrip_Checkbox checkBoxShow0MengenInventare;
        private ToolStripMenuItem inZwischenablageKopierenToolStripMenuItem;
        private ToolStripMenuItem SelektionsSucheMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripDropDownButton tsbtnSelectedParamZuruecksetzen;
        private ToolStripMenuItem datenNachExcelExportierenToolStripMenuItem;
        private ToolStripTextBox filterToolStripMenuItem;
        private Panel pnlFilter;
        private Panel pnlFilterArea;
        private Label lblFilternNach;
        private TextBox txtSearch;
        private Label lblSuchenNach;
        private Button btnClearTextfilter;
        private ToolStrip toolBarFunktionen;
        private ToolStripSplitButton tsbtnNeuesInventar;
        private ToolStripMenuItem containerAnlegenToolStripMenuItem;
        private ToolStripMenuItem lagerstandortAnlegenToolStripMenuItem;
        private ToolStripButton tsbtnDatenAktualisieren;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsmiInventar;
        private ToolStripMenuItem tsmiGesamtBestand;
        private ToolStripMenuItem tsmiAktuelleAnsicht;
        private ToolStripMenuItem inventarDetailToolStripMenuItem;
        private ToolStripMenuItem tsmiPruefungen;
        private ToolStripMenuItem tsmiAnstehende;
        private ToolStripMenuItem tsmiUeberfaellige;
        private ToolStripMenuItem tsmiInArbeit;
        private ToolStripMenuItem tsmiAbgeschlossene;
        private ToolStripMenuItem allgemeinToolStripMenuItem;
        private ToolStripDropDownButton tsbtnExcel;
        private ToolStripMenuItem prüfungenAllgemeinToolStripMenuItem;
        private ToolStripMenuItem inventarGesamtToolStripMenuItem;
        private ToolStripMenuItem aktuelleAnsichtToolStripMenuItem;
        private ToolStripDropDownButton toolstripBtn_Ansicht;
        private ToolStripMenuItem ansichtKritischeLagermengeToolStripMenuItem;
        private ToolStripMenuItem ansichtStandortverteilungToolStripMenuItem;
        private ToolStripMenuItem ansichtStandortverteilungFLACHToolStripMenuItem;
        private ToolStripMenuItem lagerbestandhistorischToolStripMenuItem;
        private ToolStripMenuItem serverberichteToolStripMenuItem;
        private ToolStripButton tsbtnClose;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbSaveFilter;
        private ToolStripDropDownButton tddOpenFilter;
        private Panel panel2;
        private ToolStripMenuItem tsbtnNeuesInventarMehrere;
        private ToolStripMenuItem tsmiBarcodeDrucken;

        #endregion

        #region Code


        /// <summary>
        /// The getter only returns aktd, so reading it inside the setter after aktd is assigned
        /// yields the new mode. The setter does the real work of a mode switch and runs every time
        /// a value is assigned, even when it equals the current one.
        /// </summary>
        private VirtualTreeBuilderInventar.Sicht AktuelleDarstellung
        {
        	get{return aktd;}
            set
            {
                //Reset
                virtualTree1.SelectedSuchparameter.Clear();
                // Resetting the image and disabling the button shows that no selected parameter is
                // active, which matches the Clear call just above.
                tsbtnSelectedParamZuruecksetzen.Image = ZenraVo.Properties.Resources.Filter2HS;
                tsbtnSelectedParamZuruecksetzen.Enabled = false;
                //Selected Alternate Header
                virtualTree1.GetCellData -=
                    new GetCellDataHandler(virtualTree1_GetCellData);

                // Both values are captured before aktd is overwritten, because the layout that
                // must be saved belongs to the mode being left.
                VirtualTreeBuilderInventar.Sicht oldSicht = aktd;
                VirtualTreeBuilderInventar.Sicht newSicht = value;

                // Saving is skipped when the mode does not change or when no options store exists.
                // For example, leaving Lagermengen for Standardsicht stores the tree settings
                // under the key "Overview.Lagermengen", so that view's column layout can be kept
                // separately from the others.
                if (oldSicht != newSicht && oUS != null)
                {
                    string key = "Overview." + oldSicht.ToString();
                    oUS.StoreOptionVirtualTree(key, virtualTree1);
                }

                // From here on every check, including the else-if branches that read
                // AktuelleDarstellung, sees the new mode.
                aktd = value;

                // The current-view report and the inventory detail entries are offered in every
                // mode except Lagermengen.
                tsmiAktuelleAnsicht.Visible = aktd != VirtualTreeBuilderInventar.Sicht.Lagermengen;
                inventarDetailToolStripMenuItem.Visible = aktd != VirtualTreeBuilderInventar.Sicht.Lagermengen;

                //Select Alternate Layout
                if (aktd == VirtualTreeBuilderInventar.Sicht.Standardsicht)
                {
                    // Standardsicht attaches the date-time formatting handler rather than
                    // virtualTree1_GetCellData, which was detached at the top of the setter.
                    virtualTree1.GetCellData += new GetCellDataHandler(virtualTree1_GetCellData_FormatDateTime);
                    //Load DataView in Control
                    virtualTree1.DataSource = viewInventar;
                    tsbtn_quickFilter.Image = ZenraVo.Properties.Resources.Filter2HS;

                    //Show Wait Screen
                    GlobalData.frmWait.setMessage("Inventare werden ermittelt");
                    // The wait screen is shown here, but this setter never hides it.
                    GlobalData.frmWait.Show();

                    toolstripBtn_Ansicht.Visible = true;
                    setInventarColumns();
                    // Each mode switch starts at page 1, so a page number from the previous view
                    // does not carry over to a view with a different row count.
                    currentInventarPageIndex = 1;

                    // Sorting falls back to the first column when the column set has no
                    // Inventarnummer column, so the tree always gets a sort column in this mode.
                    if (virtualTree1.Columns["Inventarnummer"] != null)
                        virtualTree1.SortColumn = virtualTree1.Columns["Inventarnummer"];
                    else
                        virtualTree1.SortColumn = virtualTree1.Columns[0];

                    //Operationen auf Objekten in der Ansicht Standardsicht
                    bearbeitenToolStripMenuItem.Visible = true;
                    
                    // Copying an item creates a new inventory entry, so the copy command appears
                    // only when the user holds the open right on the AddInventar function object.
                    if(GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
                    {
                    	kopierenToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                    	kopierenToolStripMenuItem.Visible = false;
                    }
                    
                    löschenToolStripMenuItem.Visible = true;
                    tsmiInventar.Visible = true;
                    lagerstandortBearbeitenToolStripMenuItem.Visible = false;
                    lagerstandortLöschenToolStripMenuItem.Visible = false;
                    lagerstandortAnlegenToolStripMenuItem.Visible = false;
                    tsmiPruefungen.Visible = false;
                    prüfungenAllgemeinToolStripMenuItem.Visible = false;
                    lagerbestandhistorischToolStripMenuItem.Visible = false;
                    // The button text names Standortverteilung while the Standardsicht mode is
                    // active.
                    toolstripBtn_Ansicht.Text = "Ansicht : Standortverteilung";

                }
                else if (AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.Lagermengen)
                {
                    //Selected Alternate Header
                    virtualTree1.GetCellData +=
                            new GetCellDataHandler(virtualTree1_GetCellData);

                    // The message differs from Standardsicht ("Bestände" instead of "Inventare"),
                    // but the same wait form instance is reused.
                    GlobalData.frmWait.setMessage("Bestände werden ermittelt");
                    GlobalData.frmWait.Show();

                    toolstripBtn_Ansicht.Visible = true;
                    setInventarColumnsLagermengen();
                    currentInventarPageIndex = 1;

                    // Unlike Standardsicht, this branch sorts by Inventarnummer with no fallback
                    // to the first column.
                    virtualTree1.SortColumn = virtualTree1.Columns["Inventarnummer"];
                    //Deaktivieren der Kontextmenüpunkte
                    bearbeitenToolStripMenuItem.Visible = false;
                    kopierenToolStripMenuItem.Visible = false;
                    löschenToolStripMenuItem.Visible = false;
                    tsmiPruefungen.Visible = false;

                    //Aktivieren der Lagerstandortansicht Operationen
                    lagerstandortBearbeitenToolStripMenuItem.Visible = true;
                    lagerstandortLöschenToolStripMenuItem.Visible = true;
                    lagerstandortAnlegenToolStripMenuItem.Visible = true;

                    tsmiInventar.Visible = true;
                    prüfungenAllgemeinToolStripMenuItem.Visible = false;

                    // The text is set every time Lagermengen is chosen, so any label that was
                    // shown earlier is replaced.
                    lagerbestandhistorischToolStripMenuItem.Text = "historischer Lagerbestand";
                    lagerbestandhistorischToolStripMenuItem.Visible = true;
                    toolstripBtn_Ansicht.Text = "Ansicht : Bestandskontrolle";

                }
                else if (AktuelleDarstellung == VirtualTreeBuilderInventar.Sicht.FLAT)
                {
                    // The FLAT mode reuses the standard column setup but changes neither the data
                    // source, the page index nor the context-menu items; those keep whatever the
                    // previous mode left.
                    setInventarColumns();
                    virtualTree1.SortColumn = virtualTree1.Columns["Inventarnummer"];
                    toolstripBtn_Ansicht.Text = "Ansicht : Standortverteilung flach";
                    lagerbestandhistorischToolStripMenuItem.Visible = false;
                }

                // The rebuild runs last, after the branch-specific column setup, so the dropdown
                // reflects whatever column list virtualTree1.Tag holds at that point.
                setQuickFilterButtons();
            }

        }
       
        /// <summary>
        /// At most two entries are removed per call. For example, ten entries become eight, eight
        /// become seven, and seven or fewer stay unchanged.
        /// </summary>
        private void removeHeaderContextMenuItem()
        {
            // Items from index 7 onward are the ones that get removed. Index 7 is removed twice,
            // because the first removal shifts the next item down into that slot. The second
            // removal runs only when an item is still left at that index.
            if (virtualTree1.HeaderContextMenu.Items.Count > 7)
            {
                virtualTree1.HeaderContextMenu.Items.Remove(virtualTree1.HeaderContextMenu.Items[7]);
                if (virtualTree1.HeaderContextMenu.Items.Count > 7)
                    virtualTree1.HeaderContextMenu.Items.Remove(virtualTree1.HeaderContextMenu.Items[7]);
            }
        }

        /// <summary>
        /// Builds one dropdown button per non-null column in the list stored in virtualTree1.Tag,
        /// with the column itself kept as the button's Tag for the click handler.
        /// </summary>
        private void setQuickFilterButtons()
        {
            // Clearing first keeps buttons from the previous mode from piling up when the mode
            // changes.
            tsbtn_quickFilter.DropDownItems.Clear();

            // The cast requires virtualTree1.Tag to hold a List<Column>; any other type throws
            // InvalidCastException, and a null Tag throws when the loop starts.
            foreach (Column c in (List<Column>)virtualTree1.Tag)
            {
                if (c != null)
                {
                    ToolStripButton tsbtn = new ToolStripButton();

                    // Only these three column names get a caption. A button for any other column
                    // is still added, but with empty text, and clicking it matches no case in the
                    // filter switch.
                    if (c.Name.Equals("Mindestmenge")) tsbtn.Text = "Bestand < Mindestmenge";

                    if (c.Name.Equals("Warnmenge")) tsbtn.Text = "Bestand < Warnmenge";

                    if (c.Name.Equals("Sollmenge")) tsbtn.Text = "Bestand < Sollmenge";

                    tsbtn.Tag = c;
                    tsbtn.Click += new EventHandler(quickfilterbutton_Click);
                    tsbtn_quickFilter.DropDownItems.Add(tsbtn);
                }
            }

            // The dropdown is shown only with two or more entries. For example, a list holding
            // Mindestmenge and Warnmenge gives two buttons and shows the dropdown, while a single
            // column hides it.
            if (tsbtn_quickFilter.DropDownItems.Count > 1)
            {
                tsbtn_quickFilter.Visible = true;
            }
            else
            {
                tsbtn_quickFilter.Visible = false;
            }
        }

        /// <summary>
        /// Applies exactly one quick filter at a time. It unchecks every entry and then checks only
        /// the clicked one, so the checked state always shows which filter is active.
        /// </summary>
        void quickfilterbutton_Click(object sender, EventArgs e)
        {
            //Derzeit Hardgecoded Buttons überprüfen und anlegen auf den Daten ausführen
            foreach (ToolStripButton tsbtn in tsbtn_quickFilter.DropDownItems)
            {
                tsbtn.Checked = false;
            }
            // The sender is always one of the ToolStripButtons built in setQuickFilterButtons,
            // whose Tag holds the column they filter on.
            ToolStripButton currentButton = (ToolStripButton)sender;
            Column currentColumn = (Column)currentButton.Tag;

            if (currentColumn != null)
            {
                currentButton.Checked = true;
                // The button image gets the overlay image drawn on top, so the toolbar shows that
                // a quick filter is active.
                tsbtn_quickFilter.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_money, imgOverlay);

                switch (currentColumn.Name)
                {
                    case "Mindestmenge":
                        DataSet dsMindMen = new DataSet();
                        // Clone copies only the schema, including any primary key, without rows.
                        // The table name is copied as well because the relation below looks the
                        // table up as "TBL_INVENTAR".
                        DataTable dtMindMen = viewInventar.Table.Clone();
                        dtMindMen.TableName = viewInventar.Table.TableName;

                        foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                        {
                            // Each value goes through ToString before conversion, so a DBNull
                            // becomes an empty string, which Convert.ToDecimal rejects with a
                            // FormatException. With IstMenge 3 and Mindestmenge 5 the row is kept;
                            // with 5 and 5 it is not, because the comparison is strictly less
                            // than.
                            if (Convert.ToDecimal(drcurrentRow["IstMenge"].ToString()) <
                                Convert.ToDecimal(drcurrentRow["Mindestmenge"].ToString()))
                                dtMindMen.ImportRow(drcurrentRow);
                        }

                        // Copy adds an independent table to the new DataSet, because a DataTable
                        // can belong to only one DataSet.
                        dsMindMen.Tables.Add(dtMindMen.Copy());

                        // A second table holds the per-location quantities. Without it, the filter
                        // uses only the item-level comparison above.
                        if (dsInventar.Tables.Count > 1)
                        {
                            DataTable dtMindMenPro = new DataTable();
                            dtMindMenPro = dsInventar.Tables[1].Clone();
                            dtMindMenPro.TableName = "TBL_STANDORTE";
                            foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                            {
                                // The PK value is placed unquoted into the filter expression, so
                                // it is read as a literal. For example, PK 42 gives "IstMenge <
                                // Mindestmenge AND PK = 42", and only location rows of that item
                                // that are themselves below the minimum are returned.
                                DataRow[] drss = dsInventar.Tables[1].Select("IstMenge < Mindestmenge AND PK = " + drcurrentRow["PK"].ToString());
                                // An item also qualifies when any of its locations is below the
                                // minimum, even if its total does not. Rows.Contains only works
                                // when the table carries a primary key, which here can only come
                                // from the cloned schema.
                                if (drss.Length > 0)
                                    if (!dtMindMen.Rows.Contains(drcurrentRow["PK"].ToString()))
                                    dtMindMen.ImportRow(viewInventar.Table.Select("PK = " + drcurrentRow["PK"].ToString())[0]);

                                // The location rows that matched are copied into the child table,
                                // so only the locations below the minimum appear under an item.
                                foreach (DataRow drcurrentPro in drss)
                                {
                                    dtMindMenPro.ImportRow(drcurrentPro);
                                }

                            }
                            dtMindMen.PrimaryKey = new[] { dtMindMen.Columns["PK"] };
                            // The location key combines PK, StandortID and StandortTyp, so the
                            // same location ID can appear once per type for each item.
                            dtMindMenPro.PrimaryKey = new[] { dtMindMenPro.Columns["PK"], dtMindMenPro.Columns["StandortID"], dtMindMenPro.Columns["StandortTyp"] };

                            dsMindMen.Tables.Add(dtMindMenPro.Copy());
                            try
                            {
                                // Creating the relation also adds constraints by default, so it
                                // fails when a location row has no matching item row or when the
                                // table is not named TBL_INVENTAR. Such a failure is reported
                                // through GarbeRaHandler with the sender attached, and the
                                // filtered item table is still bound below.
                                DataRelation relMindMenPro = new DataRelation("TBL_INVENTARTBL_STANDORTE",
                                                                    dsMindMen.Tables["TBL_INVENTAR"].Columns["PK"],
                                                                    dsMindMen.Tables["TBL_STANDORTE"].Columns["PK"]);
                                dsMindMen.Relations.Add(relMindMenPro);
                            }
                            catch (Exception ex)
                            {
                                var e1 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Exception, ex);
                                if (sender != null) e1.Data.Add("sender", sender);
                                new GarbeRaHandler().Handle(e1);
                            }
                        }

                        // Only the item table is set as the view's table, and the view wraps the
                        // filtered copy, so viewInventar stays intact.
                        DataView viewMindMen = new DataView();
                        viewMindMen.Table = dsMindMen.Tables[0];
                        virtualTree1.DataSource = viewMindMen;
                        break;

                    // Same steps as the Mindestmenge case, using the Warnmenge column in both the
                    // item-level and the location-level comparison.
                    case "Warnmenge":
                        DataSet dsWarnMen = new DataSet();
                        DataTable dtWarnMen = viewInventar.Table.Clone();
                        dtWarnMen.TableName = viewInventar.Table.TableName;

                        foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                        {
                            // With IstMenge 8 and Warnmenge 10 the row is kept; equal values are
                            // not.
                            if (Convert.ToDecimal(drcurrentRow["IstMenge"].ToString()) <
                                Convert.ToDecimal(drcurrentRow["Warnmenge"].ToString()))
                                dtWarnMen.ImportRow(drcurrentRow);
                        }

                        dsWarnMen.Tables.Add(dtWarnMen.Copy());

                        if (dsInventar.Tables.Count > 1)
                        {
                            DataTable dtWarnMenPro = new DataTable();
                            dtWarnMenPro = dsInventar.Tables[1].Clone();
                            dtWarnMenPro.TableName = "TBL_STANDORTE";
                            foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                            {
                                // Only locations whose own quantity is below their warning level
                                // are selected for this PK.
                                DataRow[] drss = dsInventar.Tables[1].Select("IstMenge < Warnmenge AND PK = " + drcurrentRow["PK"].ToString());
                                if (drss.Length > 0)
                                    if (!dtWarnMen.Rows.Contains(drcurrentRow["PK"].ToString()))
                                    dtWarnMen.ImportRow(viewInventar.Table.Select("PK = " + drcurrentRow["PK"].ToString())[0]);

                                foreach (DataRow drcurrentPro in drss)
                                {
                                    dtWarnMenPro.ImportRow(drcurrentPro);
                                }

                            }
                            dtWarnMen.PrimaryKey = new[] { dtWarnMen.Columns["PK"] };
                            dtWarnMenPro.PrimaryKey = new[] { dtWarnMenPro.Columns["PK"], dtWarnMenPro.Columns["StandortID"], dtWarnMenPro.Columns["StandortTyp"] };

                            // The location table goes into the same filtered DataSet as the item
                            // table, so the relation below can link them by PK.
                            dsWarnMen.Tables.Add(dtWarnMenPro.Copy());
                            try
                            {
                                // Failure behaves as in the Mindestmenge case: it is reported, and
                                // the item table is still shown.
                                DataRelation relWarnMenPro = new DataRelation("TBL_INVENTARTBL_STANDORTE",
                                                                    dsWarnMen.Tables["TBL_INVENTAR"].Columns["PK"],
                                                                    dsWarnMen.Tables["TBL_STANDORTE"].Columns["PK"]);
                                dsWarnMen.Relations.Add(relWarnMenPro);
                            }
                            catch (Exception ex)
                            {
                                var e1 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Exception, ex);
                                if (sender != null) e1.Data.Add("sender", sender);
                                new GarbeRaHandler().Handle(e1);
                            }
                        }

                        DataView viewWarnMen = new DataView();
                        viewWarnMen.Table = dsWarnMen.Tables[0];
                        virtualTree1.DataSource = viewWarnMen;
                        break;

                    // Same steps again, comparing against Sollmenge, the target quantity.
                    case "Sollmenge":

                        DataSet dsSollMen = new DataSet();
                        DataTable dtSollMen = viewInventar.Table.Clone();
                        dtSollMen.TableName = viewInventar.Table.TableName;

                        foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                        {
                            // With IstMenge 4 and Sollmenge 4 the row is dropped, because the
                            // check is strictly less than.
                            if (Convert.ToDecimal(drcurrentRow["IstMenge"].ToString()) <
                                Convert.ToDecimal(drcurrentRow["Sollmenge"].ToString()))
                                dtSollMen.ImportRow(drcurrentRow);
                        }

                        dsSollMen.Tables.Add(dtSollMen.Copy());

                        if (dsInventar.Tables.Count > 1)
                        {
                            DataTable dtSollMenPro = new DataTable();
                            dtSollMenPro = dsInventar.Tables[1].Clone();
                            dtSollMenPro.TableName = "TBL_STANDORTE";
                            foreach (DataRow drcurrentRow in viewInventar.Table.Rows)
                            {
                                // Only locations whose quantity is below their target are selected
                                // for this PK, and those rows are what becomes the filtered
                                // location table.
                                DataRow[] drss = dsInventar.Tables[1].Select("IstMenge < Sollmenge AND PK = " + drcurrentRow["PK"].ToString());
                                if (drss.Length > 0)
                                    if (!dtSollMen.Rows.Contains(drcurrentRow["PK"].ToString()))
                                    dtSollMen.ImportRow(viewInventar.Table.Select("PK = " + drcurrentRow["PK"].ToString())[0]);

                                foreach (DataRow drcurrentPro in drss)
                                {
                                    dtSollMenPro.ImportRow(drcurrentPro);
                                }

                            }
                            dtSollMen.PrimaryKey = new[] { dtSollMen.Columns["PK"] };
                            dtSollMenPro.PrimaryKey = new[] { dtSollMenPro.Columns["PK"], dtSollMenPro.Columns["StandortID"], dtSollMenPro.Columns["StandortTyp"] };

                            // The composite key set just above is taken along by Copy into the
                            // DataSet.
                            dsSollMen.Tables.Add(dtSollMenPro.Copy());
                            try
                            {
                                DataRelation relSollMenPro = new DataRelation("TBL_INVENTARTBL_STANDORTE",
                                                                    dsSollMen.Tables["TBL_INVENTAR"].Columns["PK"],
                                                                    dsSollMen.Tables["TBL_STANDORTE"].Columns["PK"]);
                                // Adding the relation links each item to its filtered locations by
                                // PK.
                                dsSollMen.Relations.Add(relSollMenPro);
                            }
                            catch (Exception ex)
                            {
                                // A failure here is reported the same way as in the other two
                                // cases, and binding continues.
                                var e1 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Exception, ex);
                                if (sender != null) e1.Data.Add("sender", sender);
                                new GarbeRaHandler().Handle(e1);
                            }
                        }

                        DataView viewSollMen = new DataView();
                        viewSollMen.Table = dsSollMen.Tables[0];
                        // Binding replaces the tree's data source until another filter or a mode
                        // switch sets it again.
                        virtualTree1.DataSource = viewSollMen;
                        break;
                }
                // Runs for any non-null column, including columns that match no case, so the
                // clear-all button can show the active-filter image even when the data source was
                // not changed.
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
            }
        }
       
        #endregion
    }
}
