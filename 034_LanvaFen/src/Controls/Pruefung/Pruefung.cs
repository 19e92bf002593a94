/*
 * Shows one inspection of an inventory item as a docked window: header labels with the item's
 * data, a PruefungsSchrittGruppe per definition and PruefVerfahren in flowLayoutPanel1, a progress
 * bar, and buttons for saving, finishing and reports. One constructor opens an existing inspection
 * in a given Modus; the other starts a new one from a PruefDefinition, with pruefung left null.
 * Both fill pruefDefinitionenToDo, build the groups into the controls list, and can then narrow
 * the visible groups through the static gruppenFilterPruefDefID and GruppenByID. Each
 * GruppeChanged event runs gr_GruppeChanged, which recomputes button states and progress over the
 * controls list. saveData writes values and error texts and moves Neu to Bearbeiten; finishing
 * moves to ReadOnly; save, finish and a save on closing raise PruefStatusChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LanvaFen.BLL;
using GarbeRa;
using ZenraVo.DAL;
using ZenraVo.BLL;
using NorveLix.BLL.Zugriff;
using System.Collections;

namespace LanvaFen.Controls.Pruefung
{
    public partial class Pruefung : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region private instance members
        /// <summary>
        /// Item under inspection; the header labels, the save calls and both report builders read
        /// its number, names, Warengruppe, Abteilung and Kostenstelle.
        /// </summary>
        private Inventar inventar;
        /// <summary>
        /// Inspection being edited; the second constructor sets it to null, and saveData assigns it
        /// by inserting a new inspection or loading the open one.
        /// </summary>
        private LanvaFen.BLL.Pruefung pruefung;
        /// <summary>
        /// Used in the constructors to fetch the definitions of the item's Warengruppe.
        /// </summary>
        private PruefDefinitionDB pruefDefinitionDB;
        /// <summary>
        /// Definition that drives saving, the rights checks on its ID and the blank Prüfbogen
        /// report.
        /// </summary>
        private PruefDefinition pruefDefinition;
        /// <summary>
        /// Keyed by definition ID; setPruefDefinitionenToDo refills it, and
        /// buildPruefDefinitionControls creates groups from its values.
        /// </summary>
        private PruefDefinitionDictionary pruefDefinitionenToDo = new PruefDefinitionDictionary();
        /// <summary>
        /// Every group built, kept apart from flowLayoutPanel1.Controls; groups removed from the
        /// panel by the filter stay here and are still read by gr_GruppeChanged, saveData,
        /// getPruefErgebnis and the closing check.
        /// </summary>
        private List<Control> controls = new List<Control>();
        /// <summary>
        /// Count of non-optional steps of the main definition, set by setPruefDefinitionenToDo and
        /// used as the progress bar maximum.
        /// </summary>
        private int countSchritteGesamt = 0;
        /// <summary>
        /// Recounted from zero on each gr_GruppeChanged: non-optional steps with Bearbeitet set,
        /// across all groups in controls.
        /// </summary>
        private int countSchritteFortschritt = 0;
        #endregion

        /// <summary>
        /// Handlers get the item ID and inspection ID after a save, after the finish dialog returns
        /// OK, and after a save from the closing prompt.
        /// </summary>
        public delegate void PruefStatusChangedDelegate(object sender, PruefStatusChangedEventArgs e);
        public event PruefStatusChangedDelegate PruefStatusChanged;

        /// <summary>
        /// Assigned only by the first constructor; the second constructor reads its own parameter
        /// and leaves this field at false.
        /// </summary>
        public bool PruefDefinitionenAnzeigen = false;

        /// <summary>
        /// Immutable carrier for the two IDs; they are set once in the constructor and only exposed
        /// through getters.
        /// </summary>
        public class PruefStatusChangedEventArgs : EventArgs
        {
            private int inventarID;
            private int pruefungsID;

            public int InventarID
            {
                get
                {
                    return this.inventarID;
                }
            }

            public int PruefungsID
            {
                get
                {
                    return this.pruefungsID;
                }
            }

            public PruefStatusChangedEventArgs(int pInventarID, int pPruefungsID)
            {
                this.inventarID = pInventarID;
                this.pruefungsID = pPruefungsID;
            }
        }

        #region enum Modus

        /// <summary>
        /// Neu means no stored inspection is bound yet, and the first saveData inserts or loads one
        /// and switches to Bearbeiten; only Bearbeiten binds steps as editable; ReadOnly is set
        /// after a confirmed finish and keeps the finish button disabled.
        /// </summary>
        public enum Modus { Neu, Bearbeiten, ReadOnly }

        #endregion

        #region setImageList

        #region private void setImageList()
        /// <summary>
        /// Appends the green flag before the red one, so the green flag's index is one lower than
        /// the red one's among whatever images the designer resources already loaded.
        /// </summary>
        private void setImageList()
        {
            imageList1.Images.Add(Properties.Resources.FlagGreen);
            imageList1.Images.Add(Properties.Resources.FlagRed);
        }
        #endregion

        #endregion

        /// <summary>
        /// Overwritten by both constructors; changed later only by saveData (to Bearbeiten) and
        /// tsbtnAbschluss_Click (to ReadOnly).
        /// </summary>
        private Modus modus = Modus.Neu;

        #region Constructor

        /// <summary>
        /// Opens an existing inspection. The order matters: designer controls first, then header
        /// labels, then the to-do definitions, then groups from them, then the optional filter over
        /// those groups, then binding, then the report menu.
        /// </summary>
        public Pruefung(Inventar pInventar, LanvaFen.BLL.Pruefung pPruefung, Modus pModus, bool PruefdefinitionenAnzeigen)
        {
            // Must run first; every later line uses controls it creates.
            InitializeComponent();
            this.Icon = Properties.Resources.prüfungen;
            setImageList();
            modus = pModus;
            inventar = pInventar;
            pruefung = pPruefung;
            pruefDefinition = pPruefung.PruefDefinition;
            pruefDefinitionDB = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            this.PruefDefinitionenAnzeigen = PruefdefinitionenAnzeigen;

            // The Bericht menu entry is shown only when an inspection is present, since its report
            // is built from pruefung.
            if (pruefung != null)
            {
                tsbtn_Bericht.Visible = true;
            }
            
            // Each header label is a localized prefix from the resource manager followed by the
            // item's value.
            llblInventar.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen21", GlobalDataPruefungen.Host.CultureInfo) + inventar.Nummer;
            lbl_Abteilung.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen22", GlobalDataPruefungen.Host.CultureInfo) + inventar.Abteilung.Bezeichnung;
            // Without a Kostenstelle only the prefix is shown; the second constructor uses a
            // different resource key in this case.
            if (inventar.Kostenstelle != null) lbl_kostenstelle.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen23", GlobalDataPruefungen.Host.CultureInfo) + inventar.Kostenstelle.Bezeichnung; else lbl_kostenstelle.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen23", GlobalDataPruefungen.Host.CultureInfo);
            lbl_warengruppe.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen24", GlobalDataPruefungen.Host.CultureInfo) + inventar.Warengruppe.Bezeichnung;
            lbl_Bezeichnung.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen25", GlobalDataPruefungen.Host.CultureInfo) + inventar.Bezeichnung;
            // WinForms labels treat a single ampersand as a mnemonic marker; doubling it shows it
            // literally, so a name "A&B" becomes "A&&B" and displays as "A&B". The prefix text is
            // doubled too.
            llblInventar.Text = llblInventar.Text.Replace("&", "&&");
            lbl_Abteilung.Text = lbl_Abteilung.Text.Replace("&", "&&");
            lbl_kostenstelle.Text = lbl_kostenstelle.Text.Replace("&", "&&");
            lbl_warengruppe.Text = lbl_warengruppe.Text.Replace("&", "&&");
            lbl_Bezeichnung.Text = lbl_Bezeichnung.Text.Replace("&", "&&");
  
            // Must come before buildPruefDefinitionControls, which reads pruefDefinitionenToDo;
            // that call must in turn come before FindAll, which searches the controls list it
            // fills.
            setPruefDefinitionenToDo(inventar, pPruefung.PruefDefinition);
            buildPruefDefinitionControls(pruefDefinitionenToDo);

            //Prüfen, ob Prüfungen von der Warengruppe auf andere Prüfungen vorgerücken wurden. Falls eine solche
            //Vorrückung vorliegt, werden die vorhandenen Prüfobjekte ausgeblendet.
            PruefDefinitionDictionary pDefinitionen = pruefDefinitionDB.GetDefinitionen(inventar.Warengruppe.ID);

            // Sets gruppenFilterPruefDefID only if the definition belongs to the item's Warengruppe. The block
            // below sets it again right before FindAll, so no previous value is used.
            foreach (PruefDefinition definition in pDefinitionen.Values) {
                if (definition.ID != pPruefung.PruefDefinition.ID) { continue; }
                if (!PruefdefinitionenAnzeigen)
                {
                    //gib die ID des PruefungsPaneles wieder
                    gruppenFilterPruefDefID = definition.ID;
                }
            }
            //Löschen der sichbaren Panels, wenn PruefdefinitionenAnzeigen = false ist.
            if (!PruefdefinitionenAnzeigen)
            {
                //Die Panels nach der ID der Prüfdefinition filtern
                gruppenFilterPruefDefID = pPruefung.PruefDefinition.ID;
                // GruppenByID reads the static filter just assigned above; with ID 12 it keeps
                // groups named "12" but also any name starting with "12", such as "120".
                List<Control> pruefDefinitionsSchrittGruppen = controls.FindAll(GruppenByID);

                //Sichtbare Panels Löschen
                flowLayoutPanel1.Controls.Clear();

                //gefilterte Panels Anzeigen
                foreach (Control pannel in pruefDefinitionsSchrittGruppen)
                {
                    // Re-adds the kept groups in their order within controls; the others stay in
                    // controls but are no longer on the panel.
                    flowLayoutPanel1.Controls.Add(pannel);
                }
            }
            // Binds every group in controls, hidden ones included, after the filter has run.
            bindData(pPruefung);

            // Appends report entries to the existing drop-down, after the designer items.
            loadLLBerichte();
        }

        /// <summary>
        /// Reads report datasets of type 'Prüfungsdetails' sorted by name and builds a "LL
        /// Berichte" submenu with one button per row the user may open; a null table adds nothing,
        /// and an empty or fully forbidden list leaves no submenu behind.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection SQLParameters = new DataAccessParameterCollection();
            // The query has no parameters, so the collection passed with it stays empty.
            string SQLStrg = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Prüfungsdetails' ORDER By Name";

            DataTable BerichtsTyp = GlobalDataPruefungen.Host.DAL.getDataTable(SQLStrg, SQLParameters);

            if (BerichtsTyp != null)
            {
                ToolStripMenuItem TSMenu = new ToolStripMenuItem();
                // The submenu is attached only when rows exist; with zero rows the loop below does
                // nothing and the removal at the end finds an empty submenu.
                if (BerichtsTyp.Rows.Count > 0)
                {
                    TSMenu.Text = "LL Berichte";
                    TSMenu.Size = new Size(158, 22);
                    tSDDBerichte.DropDownItems.Add(TSMenu);
                }


                List<ListViewItem> ar_report = new List<ListViewItem>();
                foreach (DataRow _dr in BerichtsTyp.Rows)
                {
                    string _key = _dr["ID"].ToString();
                    string _name = _dr["NAME"].ToString();
                    ToolStripButton TSBtn = new ToolStripButton();
                    // The Tag holds the dataset ID as text; LLReportBtn_Click reads it back and
                    // passes it to LoadReport.
                    TSBtn.Tag = _key;
                    TSBtn.Text = _name;
                    TSBtn.Click += new EventHandler(LLReportBtn_Click);
                    TSBtn.Size = new Size(158, 22);
                    // The right is checked per report name, e.g. "LLBericht." followed by the
                    // row's Name value; a button without the right is created but never added.
                    if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Report", "open", "LLBericht." + _name))
                    {
                        TSMenu.DropDownItems.Add(TSBtn);
                    }
                }
                // If no button passed the rights check, the submenu is taken off again so no empty
                // entry remains.
                if (TSMenu.DropDownItems.Count == 0)
                {
                    tSDDBerichte.DropDownItems.Remove(TSMenu);
                }
            }
        }

        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton btn = (ToolStripButton)sender;
                string Name = btn.Tag.ToString();

                GlobalDataPruefungen.frmWait.setMessage("Bitte warten!");
                GlobalDataPruefungen.frmWait.Show();
                // Lets the wait window paint before the blocking work on the UI thread.
                Application.DoEvents();
                
                Hashtable param = new Hashtable();
                param.Add("@int:PRUEFUNGID", pruefung.ID);
                                
                // The wait window is hidden before the preview opens, so it does not stay over it.
                GlobalDataPruefungen.frmWait.Hide();
                LLVorschau VO = new LLVorschau();
                VO.LoadReport(Name, param, true);

            }
            catch (Exception ex)
            {
                // Hides the wait window again so a failure does not leave it open, then passes the
                // exception to GarbeRaHandler at Error level instead of rethrowing.
                GlobalDataPruefungen.frmWait.Hide();
                GarbeRaHandler _excHandlr = new GarbeRaHandler();
                GarbeRa.GarbeRa _exp = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                _excHandlr.Handle(_exp);
            }
        }

        #region addPruefDefinitionenToDo(PruefDefinitionDictionary, InventarRelation)
        /// <summary>
        /// Walks the child relations depth-first, calling itself for each InventarRelation under
        /// pInventarRelation.Inventar.Childs; the recursion stops at items without children.
        /// </summary>
        private void addPruefDefinitionenToDo(PruefDefinitionDictionary pDefinitionen, InventarRelation pInventarRelation)
        {
            if (pInventarRelation.Inventar.Childs.Count > 0)
            {
                foreach (InventarRelation invRelation in pInventarRelation.Inventar.Childs)
                {
                    addPruefDefinitionenToDo(pDefinitionen, invRelation);
                }
            }
        }
        #endregion

        #region setPruefDefinitionenToDo(Inventar)
        /// <summary>
        /// Resets the to-do set and the step total, then puts the given definition in under its ID.
        /// pInventar is not read; the child walk uses the inventar field, which both constructors
        /// set to the same object before calling.
        /// </summary>
        private void setPruefDefinitionenToDo(Inventar pInventar, PruefDefinition pPruefDefinition)
        {            
            pruefDefinitionenToDo.Clear();
            countSchritteGesamt = 0;
            

            // Cannot hit a duplicate key, since the dictionary was cleared just before.
            pruefDefinitionenToDo.Add(pPruefDefinition.ID, pPruefDefinition);
            foreach (PruefDefinitionSchritt pds in pPruefDefinition.PruefSchritte.Values)
            {
                // Only mandatory steps count toward the total: 4 steps of which 1 is optional give
                // countSchritteGesamt = 3.
                if (pds.Optional == false) countSchritteGesamt++;
            }

            if (inventar.Childs.Count > 0)
            {
                foreach (InventarRelation invRelation in inventar.Childs)
                {
                    addPruefDefinitionenToDo(pruefDefinitionenToDo, invRelation);                    
                }
            }
        }
        #endregion

        #region bindData(Pruefung)
        /// <summary>
        /// Sets the closing text and binds all groups to the inspection. The closing label is shown
        /// only in ReadOnly; otherwise it is hidden and emptied. Callers pass the pruefung field,
        /// and the label text reads that field directly.
        /// </summary>
        private void bindData(LanvaFen.BLL.Pruefung pPruefung)
        {
            if (modus == Modus.ReadOnly)
            {
                llblAbgeschlossen.Visible = true;

                // The text joins four localized pieces with the date in short format, the user's
                // text form and BenoetigteZeit, in that order.
                llblAbgeschlossen.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen26", GlobalDataPruefungen.Host.CultureInfo) + this.pruefung.Datum.ToShortDateString() + GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen27", GlobalDataPruefungen.Host.CultureInfo) + this.pruefung.Benutzer.ToString() +
                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen28", GlobalDataPruefungen.Host.CultureInfo) + this.pruefung.BenoetigteZeit + GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen29", GlobalDataPruefungen.Host.CultureInfo);
            }
            else
            {
                llblAbgeschlossen.Visible = false;
                llblAbgeschlossen.Text = "";
            }

            foreach (Control control in controls)
            {
                // Exact type comparison, so a subclass of PruefungsSchrittGruppe would be skipped.
                if (control.GetType() == typeof(PruefungsSchrittGruppe))
                {
                    PruefungsSchrittGruppe pnl = (PruefungsSchrittGruppe)control;
                    // The read-only flag is false only in Bearbeiten; Neu and ReadOnly both bind
                    // with true.
                    if (modus == Modus.Bearbeiten)
                        pnl.bindControl(pPruefung, false);
                    else
                        pnl.bindControl(pPruefung, true);
                }
            }
        }
        #endregion

        #region buildPruefDefinitionControls(PruefDefinitionDictionary)
        /// <summary>
        /// Clears only the controls list, not the panel, then creates one group per definition and
        /// PruefVerfahren. Example: a definition with ID 7 and two PruefVerfahren yields two
        /// groups, both named "7".
        /// </summary>
        private void buildPruefDefinitionControls(PruefDefinitionDictionary pPruefDefinitionen)
        {
            controls.Clear();

            foreach (PruefDefinition pruefDefinition in pPruefDefinitionen.Values)
            {
                foreach (string pruefVerfahren in pruefDefinition.PruefSchritte.PruefVerfahren)
                {
                    // Creates one group per definition and PruefVerfahren. Groups go into
                    // controls and flowLayoutPanel1; the constructors decide which of them stay.
                    PruefungsSchrittGruppe gr = new PruefungsSchrittGruppe(pruefDefinition, pruefVerfahren);
                    // Every group reports edits here, so button state and progress are recomputed
                    // after each change in any group.
                    gr.GruppeChanged += new PruefungsSchrittGruppe.GruppeChangedEventHandler(gr_GruppeChanged);
                    // The name carries the definition ID as text; GruppenByID filters on its
                    // prefix.
                    gr.Name = pruefDefinition.ID.ToString();
                    controls.Add(gr);
                    flowLayoutPanel1.Controls.Add(gr);
                }
            }


            
        }
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Starts a new inspection: modus is Neu, pruefung stays null and bindData is not called,
        /// so no stored values are shown until the first save. Unlike the other constructor, it
        /// runs Feldformat.Format on the window.
        /// </summary>
        public Pruefung(Inventar pInventar, PruefDefinition pPruefDefinition, bool PruefdefinitionenAnzeigen)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.prüfungen;
            setImageList();
            modus = Modus.Neu;
            inventar = pInventar;
            // saveData replaces this by inserting a new inspection or loading the open one for
            // this item and definition.
            pruefung = null;
            pruefDefinition = pPruefDefinition;
            pruefDefinitionDB = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            
            llblInventar.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen21", GlobalDataPruefungen.Host.CultureInfo) + inventar.Nummer;
            lbl_Abteilung.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen22", GlobalDataPruefungen.Host.CultureInfo) + inventar.Abteilung.Bezeichnung;
            if (inventar.Kostenstelle != null) lbl_kostenstelle.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen23", GlobalDataPruefungen.Host.CultureInfo) + inventar.Kostenstelle.Bezeichnung; else lbl_kostenstelle.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen30", GlobalDataPruefungen.Host.CultureInfo);
            lbl_warengruppe.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen24", GlobalDataPruefungen.Host.CultureInfo) + inventar.Warengruppe.Bezeichnung;
            lbl_Bezeichnung.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen25", GlobalDataPruefungen.Host.CultureInfo) + inventar.Bezeichnung;
            llblInventar.Text = llblInventar.Text.Replace("&", "&&");
            lbl_Abteilung.Text = lbl_Abteilung.Text.Replace("&", "&&");
            lbl_kostenstelle.Text = lbl_kostenstelle.Text.Replace("&", "&&");
            lbl_warengruppe.Text = lbl_warengruppe.Text.Replace("&", "&&");
            lbl_Bezeichnung.Text = lbl_Bezeichnung.Text.Replace("&", "&&");
            
 
            // Same order as in the other constructor: to-do set, groups, then filter.
            setPruefDefinitionenToDo(inventar, pPruefDefinition);
            buildPruefDefinitionControls(pruefDefinitionenToDo);

            //Prüfen, ob Prüfungen von der Warengruppe auf andere Prüfungen vorgerückt wurden. Falls eine solche
            //Vorrückung vorliegt, werden die vorhandenen Prüfobjekte ausgeblendet.
            PruefDefinitionDictionary pDefinitionen = pruefDefinitionDB.GetDefinitionen(pInventar.Warengruppe.ID);
            
            // Same Warengruppe check as in the other constructor. gruppenFilterPruefDefID is set only on a
            // match; the block below sets it again right before the FindAll.
            foreach (PruefDefinition definition in pDefinitionen.Values)
            {
                if (definition.ID != pPruefDefinition.ID) { continue; }
                if (PruefdefinitionenAnzeigen == false)
                {
                    //gib die ID des PruefungsPaneles wieder
                    gruppenFilterPruefDefID = definition.ID;
                }
            }            
            //Löschen der sichbaren Panels, wenn PruefdefinitionenAnzeigen = false ist.
            if (PruefdefinitionenAnzeigen == false)
            {
                //Die Panels nach der ID der Prüfdefinition filtern
                gruppenFilterPruefDefID = pPruefDefinition.ID;
                // Uses the filter value set on the line before; see GruppenByID for the prefix
                // match.
                List<Control> pruefDefinitionsSchrittGruppen = controls.FindAll(GruppenByID);

                //Sichtbare Panels Löschen
                flowLayoutPanel1.Controls.Clear();

                //gefilterte Panels Anzeigen
                foreach (Control pannel in pruefDefinitionsSchrittGruppen)
                {
                    flowLayoutPanel1.Controls.Add(pannel);
                }
            }
                     

            // Called only in this constructor, after all groups are on the panel.
            GlobalDataPruefungen.Host.Feldformat.Format(this);

            // Runs last, as in the other constructor.
            loadLLBerichte();
        }
        #endregion

        /// <summary>
        /// Recomputes the save button, the finish button and the progress bar from every step of
        /// every group in controls, hidden groups included. The flags are not reset per group, so
        /// after the loop they reflect all groups. Both InOrdnung branches below give the same
        /// result, so the finish button ends up enabled exactly when every mandatory step is
        /// Bearbeitet; a failed step does not block finishing, and the OK or not-OK outcome is
        /// decided later by getPruefErgebnis.
        /// </summary>
        private void gr_GruppeChanged(object sender, EventArgs e)
        {
            //erstmal von allen Prüfungen ausgehen, die einen Status < Anstehend haben
            bool isOkOrNotOk = true;
            //erstmal vom jetzigen Speicherzustand ausgehen
            tsbtnSave.Enabled = false;

            //erstmal null, daraus leitet sich der Prüfungsstatus ab
            countSchritteFortschritt = 0;

            bool isBearbeitetFinished = true;
            bool isInOrdnung = true; //erstmal von einem OK-Abschluss ausgehen

            foreach (Control control in controls)
            {
                if (control.GetType().Equals(typeof(PruefungsSchrittGruppe)))
                {
                    PruefungsSchrittGruppe gr = (PruefungsSchrittGruppe)control;

                    foreach (Control schritt in gr.Pruefungen)
                    {
                        IPruefungsSchritt pruefungsSchritt = (IPruefungsSchritt)schritt;

                        // The non-short-circuit | reads all three change flags; any pending value,
                        // remark or error-text change enables saving.
                        if (pruefungsSchritt.ValueChanged == true | pruefungsSchritt.BemerkungenChanged == true | pruefungsSchritt.FehlertexteChanged == true)
                        {
                            tsbtnSave.Enabled = true;
                        }

                        if (pruefungsSchritt.Optional == false)
                        {
                            //Es sind Prüfschritte nicht optional
                            if (!pruefungsSchritt.Bearbeitet)
                            {
                                isBearbeitetFinished = false;
                                //Status = "Planend", da ein NICHTOPTIONALER Prüfschritt noch nicht bearbeitet ist
                                isOkOrNotOk = false;
                            }
                            else
                            {
                                //ein Schritt ist bearbeitet (muss im Prinzip nicht Ok sein
                                countSchritteFortschritt++;

                                // Only mandatory steps already worked on can clear isInOrdnung; an
                                // unfinished step clears isBearbeitetFinished instead.
                                if (pruefungsSchritt.InOrdnung == false) { isInOrdnung = false; }
                            }
                        }

                        

                    }

                    // Runs after each group, so the last group's pass sets the final state.
                    if (isBearbeitetFinished == true)
                    {
                        if (isInOrdnung == true)
                        {
                            if (isOkOrNotOk == true)
                            {
                                this.tsbtnAbschluss.Enabled = true;
                            }
                            else
                            {
                                this.tsbtnAbschluss.Enabled = false;
                            } 
                        } 
                        else
                        {
                            if (isOkOrNotOk == true)
                                this.tsbtnAbschluss.Enabled = true;
                            else
                                this.tsbtnAbschluss.Enabled = false;
                        }
                    }
                    else { this.tsbtnAbschluss.Enabled = false; }
                }
            }

            // The maximum is the main definition's mandatory-step count from
            // setPruefDefinitionenToDo, while the count below covers all groups.
            if (tsProgress.Maximum != countSchritteGesamt)
                tsProgress.Maximum = countSchritteGesamt;

            try
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum;
                // with a maximum of 3 and a count of 4 the bar keeps its old value, and the
                // exception goes to GarbeRaHandler at level None.
                tsProgress.Value = countSchritteFortschritt;
            }
            catch (Exception ex)
            {
                GarbeRaHandler _excHdl = new GarbeRaHandler();
                GarbeRa.GarbeRa _exp = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.None, ex);
                _excHdl.Handle(_exp);
            }

            // Applied last, so a finished inspection never re-enables finishing, whatever the loop
            // decided.
            if (modus == Modus.ReadOnly)
                this.tsbtnAbschluss.Enabled = false;
                
         }

        /// <summary>
        /// Used by both the toolbar button and the tab's context menu entry; Close raises
        /// FormClosing, which may offer to save.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region saveData
        /// <summary>
        /// Persists the window's state. In Neu it first gets an inspection: it inserts one when
        /// none exists for this item and definition, or else loads the open one, and switches to
        /// Bearbeiten. Because the Bearbeiten block follows in the same call, a first save also
        /// writes the step values. Then, for each step, it writes the value or remark, syncs error
        /// texts, and finally records the last editor.
        /// </summary>
        private void saveData()
        {
            if (modus == Modus.Neu)
            {
                if (!GlobalDataPruefungen._pruefungDB.ExistsPruefung(inventar.ID, this.pruefDefinition.ID))
                {
                    // The insert uses the current user and the definition's GueltigVon; GueltigVon
                    // must have a value, since Value on an empty nullable throws
                    // InvalidOperationException.
                    int? dbID = GlobalDataPruefungen._pruefungDB.InsertPruefung(inventar.ID, this.pruefDefinition.ID, GlobalDataPruefungen.CurrentUser.ID, pruefDefinition.GueltigVon.Value);

                    PruefungDB _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                    
                    if (dbID.HasValue)
                    {
                        // The in-memory inspection starts as Anstehend with the current time and
                        // user, matching the inserted row's keys.
                        this.pruefung = new LanvaFen.BLL.Pruefung(Convert.ToInt32(dbID), inventar, pruefDefinition, DateTime.Now, GlobalDataPruefungen.CurrentUser, 
                            LanvaFen.BLL.Pruefung.Status.Anstehend, pruefDefinition.GueltigVon.Value);
                        modus = Modus.Bearbeiten;
                    }
                    else
                    {
                        // Without a new ID modus stays Neu, so the Bearbeiten block is skipped and
                        // no step data is written in this call.
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen31", GlobalDataPruefungen.Host.CultureInfo));
                    }

                }
                else
                {
                    //Es existiert bereits eine fertig gestellte Prüfung auf dieses Inventar zu dieser Definition,
                    //deshalb jetzt die vorhandene fertige prüfung laden und bearbeiten
                    int _pruefungID = GlobalDataPruefungen._pruefungDB.GetPruefungID_offenByInventarIdAndPruefdefinitionenID(inventar.ID, pruefDefinition.ID);
                    PruefungDB _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                    // Replaces pruefung with the stored inspection found by ID, so later writes go
                    // to that row.
                    this.pruefung = _pruefungDB.GetPruefung(_pruefungID);
                    modus = Modus.Bearbeiten;
                }
            }

            // A separate if rather than else, so a Neu inspection switched above is saved right
            // away.
            if (modus == Modus.Bearbeiten)
            {
                // Reused for each step and cleared before each refill below.
                Dictionary<int, string> fehlertext = new Dictionary<int, string>();

                foreach (Control control in controls)
                {
                    if (control.GetType().Equals(typeof(PruefungsSchrittGruppe)))
                    {
                        PruefungsSchrittGruppe gr = (PruefungsSchrittGruppe)control;

                        foreach (Control schritt in gr.Pruefungen)
                        {
                            IPruefungsSchritt pruefungsSchritt = (IPruefungsSchritt)schritt;
                            // A value change takes priority; UpdatePruefWert and InsertPruefWert
                            // get the remark as well, so a step with both changes is written once.
                            if (pruefungsSchritt.ValueChanged == true)
                            {

                                if (GlobalDataPruefungen._pruefungWertDB.ExistsPruefWert(pruefung.ID, pruefungsSchritt.SchrittID) == true)
                                {
                                    GlobalDataPruefungen._pruefungWertDB.UpdatePruefWert(pruefung.ID, pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, pruefungsSchritt.Bemerkungen, GlobalDataPruefungen.CurrentUser.ID);
                                    // Keeps the cached PruefWerte in line with the database, so
                                    // the Bericht report built from pruefung shows the new value
                                    // without reloading.
                                    pruefung.PruefWerte[pruefungsSchritt.SchrittID] = new PruefungWert(pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, DateTime.Now, GlobalDataPruefungen.CurrentUser.ID, pruefungsSchritt.Bemerkungen);
                                }
                                else
                                {
                                    GlobalDataPruefungen._pruefungWertDB.InsertPruefWert(pruefung.ID, pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, pruefungsSchritt.Bemerkungen, GlobalDataPruefungen.CurrentUser.ID);
                                    pruefung.PruefWerte.Add(pruefungsSchritt.SchrittID, new PruefungWert(pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, DateTime.Now, GlobalDataPruefungen.CurrentUser.ID, pruefungsSchritt.Bemerkungen));
                                }

                            } else if (pruefungsSchritt.BemerkungenChanged == true)
                            {
                                if (GlobalDataPruefungen._pruefungWertDB.ExistsPruefWert(pruefung.ID, pruefungsSchritt.SchrittID) == true)
                                {
                                    GlobalDataPruefungen._pruefungWertDB.UpdatePruefWert(pruefung.ID, pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, pruefungsSchritt.Bemerkungen, GlobalDataPruefungen.CurrentUser.ID);
                                    pruefung.PruefWerte[pruefungsSchritt.SchrittID] = new PruefungWert(pruefungsSchritt.SchrittID, pruefungsSchritt.Wert, DateTime.Now, GlobalDataPruefungen.CurrentUser.ID, pruefungsSchritt.Bemerkungen);
                                }

                            }
                            
                            //hier wird entschieden ob die bereits vorhandenen Fehlertext aus der
                            //tbl_MOD_PRUEFUNGEN_Fehlertext gelöscht werden sollten oder nicht
                            //denn diese können eventuell bei den anderen oder gleichen Prüfschritten 
                            //wieder vorhandene Fehltext_ID's haben (für die gleiche Prüfung ).
                            //sollte das der Fall sein, dann werden unserre gehashten fehlerText_IDs 
                            //gelöscht und neue (eingesetzte) hinzugepackt
                            //ansonsten werden sie nicht gelöscht!
                            DataTable dtGespeicherteFehlertexte = GlobalDataPruefungen._pruefungDB.getFehlerTexteEingesetzt(pruefung.ID, pruefungsSchritt.SchrittID );
                            // Filled with the texts stored for this step only, keyed by text ID.
                            fehlertext.Clear();
                            foreach (DataRow dr in dtGespeicherteFehlertexte.Rows)
                            {
                                int _ID = Convert.ToInt32(dr["ID"].ToString());
                                string _Fehlertext= dr["Fehlertext"].ToString();
                                // A duplicate ID in the query result would make Dictionary.Add
                                // throw ArgumentException.
                                fehlertext.Add(_ID, _Fehlertext);
                            }
                            

                            // Syncs by set difference. Example: stored {3, 5} and selected {5, 8}
                            // delete 3, add 8 and leave 5 untouched.
                            if (pruefungsSchritt.FehlertexteChanged == true && pruefungsSchritt.InOrdnung == false)
                            {
                                //gelöschte Fehlertexte herausfinden
                                foreach(int ID in fehlertext.Keys)
                                {
                                    if (pruefungsSchritt.FehlertexteAdded.ContainsKey(ID) == false)
                                    {
                                        GlobalDataPruefungen._pruefungDB.deleteFehlerTextFromPruefung(ID, pruefung.ID, pruefungsSchritt.SchrittID);
                                                                             
                                    }
                                }
                                //neue Fehlertexte herausfinden
                                foreach (int ID in pruefungsSchritt.FehlertexteAdded.Keys)
                                {
                                    if (fehlertext.ContainsKey(ID) == false)
                                    {
                                        GlobalDataPruefungen._pruefungDB.addFehlerText_ToPruefung(ID, pruefung.ID, pruefungsSchritt.SchrittID);
                                                                              
                                    }
                                }
                                // Cleared so gr_GruppeChanged and the closing check stop treating
                                // these texts as pending.
                                pruefungsSchritt.FehlertexteChanged = false;
                            } else
                            {
                                // A step that is in order loses all its stored texts, whether or
                                // not FehlertexteChanged is set; a step not in order with no text
                                // change keeps its texts unchanged.
                                if (pruefungsSchritt.InOrdnung == true)
                                {
                                    foreach (int ID in fehlertext.Keys)
                                    {
                                        GlobalDataPruefungen._pruefungDB.deleteFehlerTextFromPruefung(ID, pruefung.ID, pruefungsSchritt.SchrittID);
                                    }
                                }
                            }

                        }
                        
                    }
                }
                // Runs once per save after all steps, stamping the inspection with the current
                // time and user.
                PruefungDB pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                pruefungDB.UpdatePruefung_ZuletztbearbeitetVon(pruefung, DateTime.Now, GlobalDataPruefungen.CurrentUser.ID);
            }
        }
        #endregion

        #region tsbtnSave_Click
        /// <summary>
        /// Refreshes rights before the check, so a right removed since the window opened takes
        /// effect. Without the right on this definition's ID it shows an error and saves nothing.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            GlobalDataPruefungen.Host.UserRights.refreshRights();
            if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Pruefdefinitionen", "open", pruefDefinition.ID.ToString()) == true)
            {
                // saveData must run first: it assigns pruefung, which the next lines read.
                saveData();
                bindData(pruefung);
                // The window name becomes "P#" plus the inspection ID, e.g. ID 42 gives "P#42".
                this.Name = "P#" + pruefung.ID;
                gr_GruppeChanged(this, EventArgs.Empty); //tricky: alle groups im Programm wegen Statusanzeige (Farbe) neu laden 
                if (this.PruefStatusChanged != null)
                    PruefStatusChanged(this, new PruefStatusChangedEventArgs(inventar.ID, pruefung.ID));
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen35", GlobalDataPruefungen.Host.CultureInfo),
                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen34", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
                
        }
        #endregion

        /// <summary>
        /// True only if every mandatory step is Bearbeitet and InOrdnung; optional steps never
        /// affect the result. Example: three mandatory steps, all done, one not in order, gives
        /// false.
        /// </summary>
        private bool getPruefErgebnis()
        {
            bool result = true;

            foreach (Control control in controls)
            {
                if (control.GetType() == typeof(PruefungsSchrittGruppe))
                {
                    PruefungsSchrittGruppe gr = (PruefungsSchrittGruppe)control;

                    foreach (Control schritt in gr.Pruefungen)
                    {
                        IPruefungsSchritt pruefungsSchritt = (IPruefungsSchritt)schritt;
                        if (pruefungsSchritt.Optional == false)
                        {
                            if (pruefungsSchritt.Bearbeitet)
                            {
                                if (!pruefungsSchritt.InOrdnung)
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                                // Leaves only the current group's step loop; later groups are
                                // still visited, but result is never set back to true.
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves first so the dialog gets a stored inspection, then passes it with the computed
        /// result and the current user to the finish dialog. Without the right on this definition
        /// it shows an error and does nothing. On Cancel the data stays saved and the mode is
        /// unchanged.
        /// </summary>
        private void tsbtnAbschluss_Click(object sender, EventArgs e)
        {
            if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Pruefdefinitionen", "open", pruefDefinition.ID.ToString()) == true)
            {
                saveData();

                PruefungAbschluss FinishDlg = new PruefungAbschluss(this.pruefung, getPruefErgebnis(), GlobalDataPruefungen.CurrentUser);
                if (FinishDlg.ShowDialog() == DialogResult.OK)
                {
                    // ReadOnly makes gr_GruppeChanged keep the finish button off and makes
                    // bindData show the closing label.
                    modus = Modus.ReadOnly;
                    tsbtnSave.Enabled = false;
                    tsbtnAbschluss.Enabled = false;

                    PruefungDB _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                    // Reloads the inspection from the database before binding, so the header and
                    // steps show the stored state after the dialog.
                    pruefung = _pruefungDB.GetPruefung(this.pruefung.ID);
                    bindData(pruefung);

                    if (PruefStatusChanged != null)
                        PruefStatusChanged(this, new PruefStatusChangedEventArgs(inventar.ID, pruefung.ID));
                    // Finished inspections can print the Bericht report.
                    tsbtn_Bericht.Visible = true;
                }

            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen35", GlobalDataPruefungen.Host.CultureInfo),
                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen34", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
        }

        #region GruppenByID
        /// <summary>
        /// gruppenFilterPruefDefID is static, so every open Pruefung window shares one value. The constructors
        /// set it right before controls.FindAll(GruppenByID), because a method-group
        /// Predicate cannot take the ID as an argument. Keep the assignment and the FindAll call
        /// next to each other.
        /// </summary>
        private static int gruppenFilterPruefDefID = -1;        
        
        /// <summary>
        /// Prefix match on the group name against the shared filter value: with ID 4, names "4",
        /// "41" and "400" all match. The initial value -1 matches only names starting with "-1".
        /// </summary>
        private static bool GruppenByID(Control c)
        {
            if (c.Name.StartsWith(gruppenFilterPruefDefID.ToString()))
            {
                return true;
            }
            else
            { return false; }
        }
        #endregion

        /// <summary>
        /// Builds the DataSet "DSPruefungDetail" from the inventar and pruefung fields (one row of
        /// item and inspection data, plus one row per stored step value) and passes it to
        /// createContent_Report, with the wait window shown while it builds.
        /// </summary>
        private void tsbtn_Bericht_Click(object sender, EventArgs e)
        {
            GlobalDataPruefungen.frmWait.Show();
            Application.DoEvents();

            DataSet _dataSet = new DataSet("DSPruefungDetail");
            #region Inventardetails

            DataTable tbl_inventardetails = new DataTable();
            tbl_inventardetails.TableName = "TBL_Inventardetails";
            tbl_inventardetails.Columns.Add("InventarNr");
            tbl_inventardetails.Columns.Add("Bezeichnung");
            tbl_inventardetails.Columns.Add("Warengruppe");
            tbl_inventardetails.Columns.Add("Kostenstelle");
            tbl_inventardetails.Columns.Add("Abteilung");
            tbl_inventardetails.Columns.Add("Datum");
            tbl_inventardetails.Columns.Add("Pruefer");
            tbl_inventardetails.Columns.Add("Gesamtabschluss");
            tbl_inventardetails.Columns.Add("NaechsterPrueftermin");
            tbl_inventardetails.Columns.Add("Bemerkung");

            // Alias of the current inspection; all inspection data in both tables comes from it.
            LanvaFen.BLL.Pruefung pListItemTemp = pruefung;
            // Positions match the ten columns above, since Rows.Add(object[]) maps values by
            // index.
            object[] param = new object[10];

            param[0] = inventar.Nummer.ToString();
            param[1] = inventar.Bezeichnung.ToString();
            param[2] = inventar.Warengruppe.Bezeichnung;
            if (inventar.Kostenstelle != null) param[3] = inventar.Kostenstelle.Bezeichnung; else param[3] = null;
            param[4] = inventar.Abteilung.Bezeichnung;
            param[5] = pListItemTemp.Datum.ToShortDateString();
            param[6] = pListItemTemp.Benutzer.Vorname + " " + pListItemTemp.Benutzer.Nachname;
            // Maps the status enum by its name text, e.g. Abgeschlossen_OK gives "erfolgreich
            // abgeschlossen"; any other status leaves the cell empty.
            if (pListItemTemp.MyStatus.ToString() == "In_Arbeit") param[7] = "in Arbeit";
            if (pListItemTemp.MyStatus.ToString() == "Abgeschlossen_OK") param[7] = "erfolgreich abgeschlossen";
            if (pListItemTemp.MyStatus.ToString() == "Abgeschlossen_Nicht_OK") param[7] = "fehlerhaft abgeschlossen";
            if (pListItemTemp.MyStatus.ToString() == "Anstehend") param[7] = "anstehend";
            // Converted with ToString, so the date text follows the current culture.
            param[8] = pListItemTemp.NaechsterPrueftermin.ToString();
            param[9] = pListItemTemp.Bemerkung;
           
            tbl_inventardetails.Rows.Add(param);


            _dataSet.Tables.Add(tbl_inventardetails);            
            #endregion
            #region Prüfschrittfeldern

            DataTable tbl_pruefschritte = new DataTable();
            tbl_pruefschritte.TableName = "TBL_PRUEFSCHRITTE";
            tbl_pruefschritte.Columns.Add("Pruefschritt");
            tbl_pruefschritte.Columns.Add("Wert");
            tbl_pruefschritte.Columns.Add("Status");
            tbl_pruefschritte.Columns.Add("Datum");
            tbl_pruefschritte.Columns.Add("Anweisung");
            tbl_pruefschritte.Columns.Add("Optional");
            tbl_pruefschritte.Columns.Add("Bemerkung");


            // One row per stored value, not per defined step, so steps never saved are missing
            // from the report.
            foreach (PruefungWert pruefungWert in pListItemTemp.PruefWerte.Values)
            {

                object[] _param = new object[7];

                #region each IPruefungsSchritt
                // The step definition is looked up by the value's SchrittID in the inspection's
                // definition.
                _param[0] = pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].Bezeichnung;
                // Each case judges Wert differently; a FeldDefinitionenID other than those listed
                // leaves Wert and Status empty.
                switch (pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].FeldDefinitionenID)
                {

                    case 0:

                        // Convert.ToBoolean gives false for null and parses "True" or "False";
                        // other text throws FormatException.
                        if (Convert.ToBoolean(pruefungWert.Wert))
                        {
                            _param[1] = "Ja";
                            _param[2] = "In Ordnung";
                        }
                        else
                        {
                            _param[1] = "Nein";
                            _param[2] = "Nicht in Ordnung";
                        }
                        break;

                    case 1:


                        _param[1] = pruefungWert.Wert;

                        // Any non-empty text counts as in order.
                        if (pruefungWert.Wert != null && pruefungWert.Wert.ToString().Length > 0)
                        {
                            _param[2] = "In Ordnung";
                        }
                        else
                        {
                            _param[2] = "Nicht in Ordnung";
                        }

                        break;

                    case 2:

                        double? pPruefschritt_MinValue = pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].minWert;
                        double? pPruefschritt_MaxValue = pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].maxWert;

                        _param[1] = pruefungWert.Wert;
                        if (pruefungWert.Wert != null && Convert.ToDouble(pruefungWert.Wert) >= pPruefschritt_MinValue && Convert.ToDouble(pruefungWert.Wert) <= pPruefschritt_MaxValue)
                        {
                            _param[2] = "In Ordnung";
                        }
                        else
                        {
                            _param[2] = "Nicht in Ordnung";
                        }
                        break;

                }

                _param[3] = pruefungWert.Datum;
                _param[4] = pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].Anweisung;
                // Optional is shown as the text "Ja" or "Nein", not as a boolean.
                if (pListItemTemp.PruefDefinition.PruefSchritte[pruefungWert.SchrittID].Optional == true)
                {
                    _param[5] = "Ja";
                }
                else
                {
                    _param[5] = "Nein";
                }
                _param[6] = pruefungWert.Bemerkungen;
                #endregion


                tbl_pruefschritte.Rows.Add(_param);
            }


            _dataSet.Tables.Add(tbl_pruefschritte);


            
            #endregion

            // The report key ends with the inspection ID, e.g. ID 42 gives
            // "...PruefungenDetail@42".
            ServicesPruefungen.createContent_Report("Pruefungen.Pruefungen.PruefungenDetail@" + pListItemTemp.ID, null, _dataSet);
            GlobalDataPruefungen.frmWait.Hide();
        }

        /// <summary>
        /// Only users with the right on this definition get the save prompt. It scans the steps for
        /// pending changes, stops at the first one, and offers to save. Closing is never cancelled
        /// here: answering No closes without saving.
        /// </summary>
        private void Pruefung_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Pruefdefinitionen", "open", pruefDefinition.ID.ToString()) == true)
            {
                
                bool geaendert = false;
                foreach (Control control in controls)
                {
                    // Once a change is found, the inner break leaves the step loop and this
                    // check's else branch stops the group loop.
                    if (!geaendert)
                    {
                        if (control.GetType().Equals(typeof(PruefungsSchrittGruppe)))
                        {
                            PruefungsSchrittGruppe gr = (PruefungsSchrittGruppe)control;

                            foreach (Control schritt in gr.Pruefungen)
                            {
                                IPruefungsSchritt pruefungsSchritt = (IPruefungsSchritt)schritt;

                                if (pruefungsSchritt.ValueChanged == true | pruefungsSchritt.BemerkungenChanged == true | pruefungsSchritt.FehlertexteChanged == true)
                                {
                                    geaendert = true;
                                    break;
                                }
                            }
                        }
                    }
                    else { break; }
                }

                if (geaendert)
                {
                    // Yes saves through saveData and raises PruefStatusChanged so listeners can
                    // refresh.
                    if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen36", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen37", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        saveData();
                        if (PruefStatusChanged != null)
                            PruefStatusChanged(this, new PruefStatusChangedEventArgs(inventar.ID, pruefung.ID));
                    }
                }
            }
        }

        /// <summary>
        /// Blank Prüfbogen without item data.
        /// </summary>
        private void prüfbogenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generatePruefBogenReport(false);
        }

        /// <summary>
        /// Blank Prüfbogen with the item's data filled in.
        /// </summary>
        private void prüfbogeninklInventardatenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generatePruefBogenReport(true);
        }

        /// <summary>
        /// Builds a blank test sheet from the definition's steps only. It never reads pruefung, so
        /// it also works in Neu before the first save. The report gets the definition's
        /// Beschreibung plus five item parameters.
        /// </summary>
        private void generatePruefBogenReport(bool pInklusiveInventardaten)
        {
            DataSet _dataSet = new DataSet("DSPruefErgebnisse");

            //Dataset vorbereiten
            DataTable _tbl_Pruefschritte = new DataTable("TBL_PRUEFSCHRITTE");
            _tbl_Pruefschritte.Columns.Add("ID");
            _tbl_Pruefschritte.Columns.Add("Name");
            _tbl_Pruefschritte.Columns.Add("Anweisung");
            _tbl_Pruefschritte.Columns.Add("MinWert");
            _tbl_Pruefschritte.Columns.Add("MaxWert");

            foreach (PruefDefinitionSchritt pruefungsSchritt in pruefDefinition.PruefSchritte.Values)
            {
                DataRow _dr = _tbl_Pruefschritte.NewRow();
                _dr["ID"] = pruefungsSchritt.ID.ToString();
                _dr["Name"] = pruefungsSchritt.Bezeichnung;
                _dr["Anweisung"] = pruefungsSchritt.Anweisung;
                // Min and max cells are set only when the step has the bound; otherwise the cell
                // stays empty.
                if (pruefungsSchritt.minWert.HasValue) _dr["MinWert"] = pruefungsSchritt.minWert.ToString();
                if (pruefungsSchritt.maxWert.HasValue) _dr["MaxWert"] = pruefungsSchritt.maxWert.ToString();
                _tbl_Pruefschritte.Rows.Add(_dr);
            }

            _dataSet.Tables.Add(_tbl_Pruefschritte);
            Hashtable param = new Hashtable();
            param.Add("pPruefName", pruefDefinition.Beschreibung);
            // All five item keys are always present: real values when requested, empty strings
            // otherwise, so the report finds the same parameters either way.
            if (pInklusiveInventardaten)
            {
                param.Add("pInvBezeichnung", inventar.Bezeichnung);
                param.Add("pInvNummer", inventar.Nummer);
                param.Add("pInvWarengruppe", inventar.Warengruppe.Bezeichnung);
                // A missing Kostenstelle becomes an empty string, as in the blank variant.
                if (inventar.Kostenstelle != null) param.Add("pInvKostenstelle", inventar.Kostenstelle.Bezeichnung); else param.Add("pInvKostenstelle", "");
                param.Add("pInvAbteilung", inventar.Abteilung.Bezeichnung);
            } else
            {
                param.Add("pInvBezeichnung", "");
                param.Add("pInvNummer", "");
                param.Add("pInvWarengruppe", "");
                param.Add("pInvKostenstelle", "");
                param.Add("pInvAbteilung", "");
            }

            // Hands the step table and parameters to the host's report call under the
            // "PruefungenBlanko" key.
            GlobalDataPruefungen.Host.newReport("Pruefungen.Pruefungen.PruefungenBlanko", param, _dataSet, true);
        }
    }
}
