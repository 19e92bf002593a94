/*
 * Shows one object's fire-inspection statement in a docked window, where the user chooses an
 * occasion, notes, an inspection interval and text blocks. The first constructor loads or creates
 * the definition and its latest statement row. The second shows a given definition and row
 * read-only. Text blocks come from the Textbausteine control and are listed grouped by header.
 * Edits and removals are queued in two lists until save() writes them. The enabled state of the
 * Save button serves as the unsaved-changes flag, and closing, saving and finishing all test or
 * reset it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.Forms.Brandschau.Controls;
using System.Data.SqlClient;

namespace ZenraVo.Forms.Brandschau
{
    /// <summary>
    /// Instanz-Definition für die Brandschaudefinition
    /// </summary>
    public partial class BrandschauDefinition : WeifenLuo.WinFormsUI.Docking.DockContent
    {

        /// <summary>
        /// The object whose statement is edited; bindAll() reads its name and usage type, and every
        /// database call passes its ID.
        /// </summary>
        BLL.Objekt objekt = null;
        /// <summary>
        /// Data access for definitions; created only by the first constructor, so save() needs a
        /// form built that way.
        /// </summary>
        BrandschauDefinitionDB brandschauDefinitionDB = null;
        /// <summary>
        /// The definition being edited; save() replaces it with a fresh copy read back from the
        /// database.
        /// </summary>
        BLL.BrandschauDefinition definition = null;
        /// <summary>
        /// Raised after a Save click, whether or not validation let the save run, and after a
        /// statement is finished.
        /// </summary>
        public event neueStellungname On_NeueStellungname;
        /// <summary>
        /// Latest statement row for the object, or null if none exists; its abgeschlossen flag
        /// decides whether save() adds a new statement or updates this one.
        /// </summary>
        DataRow StellungnameRow = null;
        public delegate void neueStellungname(object sender, EventArgs e);

        /// <summary>
        /// List items removed through the context menu; save() removes their text IDs from the
        /// definition.
        /// </summary>
        private List<ListViewItem> geloeschte_texte;
        /// <summary>
        /// Pairs of text ID (as string) and new text from the edit dialog; save() writes them in
        /// the order they were added, so the last edit of a text wins.
        /// </summary>
        private List<String[]> geaenderte_texte;

        /// <summary>
        /// Initialisiert eine neue Instant der Klasse <see cref="BrandschauDefinition"/>-Klasse.
        /// </summary>
        /// <param name="pObjekt">Das zugrunde liegende Objekt.</param>
        public BrandschauDefinition(BLL.Objekt pObjekt)
        {
           
            // Designer setup must run first, because every following line uses the controls it
            // creates.
            InitializeComponent();

            GlobalData.Feldformat.Format(this);

            geloeschte_texte = new List<ListViewItem>();
            geaenderte_texte = new List<String[]>();
            objekt = pObjekt;
            // The occasion field fills its pick list from a SQL query, so it needs the data access
            // layer before any binding.
            feldAnlass.DAL = GlobalData.DB.DAL;
           
            
            geloeschte_texte.Clear();

            brandschauDefinitionDB = new BrandschauDefinitionDB(GlobalData.DB.DAL);
            // Loads the definition tied to the object's latest statement, if there is one.
            if (definition == null)
                definition = brandschauDefinitionDB.GetDefinition_By_latestStellungname(objekt);

              

            // With no existing definition, a new one is inserted at once, so the form always edits
            // a stored definition with an ID.
            if (definition == null)
                definition = brandschauDefinitionDB.InsertDefinition(objekt.ID, txtHinweise.Text, GlobalData.CurrentUser,true);

            StellungnameRow = GlobalData.DB.getStellungname_latest(objekt.ID);
            if (StellungnameRow != null)
            {
                // An open statement keeps its occasion shown for further editing.
                if (!System.Convert.ToBoolean(StellungnameRow["abgeschlossen"]))
                {
                    feldAnlass.bindControl(StellungnameRow["Anlass"]);
                }
                else
                {
                    // A finished statement can't be changed: the occasion is cleared and a fresh
                    // definition is inserted, so save() will create a new statement for it.
                    feldAnlass.bindControl(null);
                    definition = brandschauDefinitionDB.InsertDefinition(objekt.ID, txtHinweise.Text, GlobalData.CurrentUser,true);

                }
            }
            // Fills the object fields, the notes and the text list from the definition chosen
            // above.
            bindAll();
            if (lvAuswahl.Items.Count > 0)
            {
                // Preselecting the first text runs the selection handler, which enables the edit
                // button.
                lvAuswahl.Items[0].Selected = true;
            }
            // Gives the text block picker the definition, then subscribes so that picked texts are
            // added to the list.
            textbausteine1.Bind(definition);
            textbausteine1.TexteAdded += new Textbausteine.TexteAddedDelegate(textbausteine1_TexteAdded);

            // Stretches the single column to the list's client width, less 15 pixels.
            lvAuswahl.Columns[0].Width = lvAuswahl.ClientSize.Width - 15;

            if (StellungnameRow != null)
            {
                if (!System.Convert.ToBoolean(StellungnameRow["abgeschlossen"]))
                {
                    feldAnlass.bindControl(StellungnameRow["Anlass"]);
                }
                else
                {
                    feldAnlass.bindControl(null);
                }
            }

            //setzen der Begehungsintervall ins Intervall-Feld
            if (definition.Intervall != null)
            {
                int years;
                int month;
                int days;
                int seconds = definition.Intervall.Value;

                // The stored interval uses the factors in save(): 1440 per day, 43200 (30 × 1440)
                // per month and 518400 (12 × 43200) per year. It is shown in the largest unit it
                // reaches, with integer division dropping the rest; for example, 86400 is at least
                // 43200 but below 518400, so it shows as 2 months.
                if ((seconds >= 518400))
                {
                    years = seconds / (518400);
                    huDatenfeldZeitIntervall.bindControl(IntervalKey.Year, years);
                }
                else
                {
                    if ((seconds >= 43200))
                    {
                        month = seconds / (43200);
                        huDatenfeldZeitIntervall.bindControl(IntervalKey.Month, month);
                    }
                    else
                    {
                        days = seconds / 1440;
                        huDatenfeldZeitIntervall.bindControl(IntervalKey.Day, days);
                    }
                }
            }

            lvAuswahl.Invalidate();
        }

        /// <summary>
        /// Read-only view of an earlier statement: it uses the given definition and row and creates
        /// or loads nothing. brandschauDefinitionDB stays null here, so the editing controls are
        /// disabled below.
        /// </summary>
        public BrandschauDefinition(BLL.Objekt pObjekt, BLL.BrandschauDefinition Definition_toReadagain, DataRow pStellungnameRow)
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);


            geloeschte_texte = new List<ListViewItem>();
            geaenderte_texte = new List<String[]>();
            objekt = pObjekt;
            feldAnlass.DAL = GlobalData.DB.DAL;


            geloeschte_texte.Clear();

            definition = Definition_toReadagain;

            // Unlike the first constructor, the occasion is taken from the given row whether or
            // not it is finished.
            feldAnlass.bindControl(pStellungnameRow["Anlass"].ToString());

            bindAll();


            // Disabling the list blocks selection, so the edit actions tied to a selected item
            // can't start.
            lvAuswahl.Enabled = false;
           
          
            textbausteine1.Bind(definition);
            textbausteine1.TexteAdded += new Textbausteine.TexteAddedDelegate(textbausteine1_TexteAdded);

            lvAuswahl.Columns[0].Width = lvAuswahl.ClientSize.Width - 15;

            //setzen der Begehungsintervall ins Intervall-Feld
            if (definition.Intervall != null)
            {
                int years;
                int month;
                int days;
                int seconds = definition.Intervall.Value;

                // Same interval decoding as in the first constructor; for example, 2880 is below
                // 43200 and shows as 2 days.
                if ((seconds >= 518400))
                {
                    years = seconds / (518400);
                    huDatenfeldZeitIntervall.bindControl(IntervalKey.Year, years);
                }
                else
                {
                    if ((seconds >= 43200))
                    {
                        month = seconds / (43200);
                        huDatenfeldZeitIntervall.bindControl(IntervalKey.Month, month);
                    }
                    else
                    {
                        days = seconds / 1440;
                        huDatenfeldZeitIntervall.bindControl(IntervalKey.Day, days);
                    }
                }
            }

            // Disables every editing control and the save and finish buttons, so nothing in this
            // view can start save().
            txtHinweise.Enabled = false;
            tsbtn_abschliessen.Enabled = false;
            tsbtnSave.Enabled = false;
            tsbtnAuflageBearbeiten.Enabled = false;
            feldAnlass.Enabled = false;
            textbausteine1.Enabled = false;
            huDatenfeldZeitIntervall.Enabled = false;
        }

        /// <summary>
        /// Behandelt das neue Textbaustein.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object"/> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        void textbausteine1_TexteAdded(object sender, Textbausteine.TexteAddedEventArgs e)
        {


                // Adds each picked text to the list view only, with the text object in Tag so
                // later edits and removals can reach its ID.
                foreach (BrandschauText _brandschauText in e.Texte)
                {
                    ListViewItem lItem = new ListViewItem(_brandschauText.Text);
                    lItem.Tag = _brandschauText;

                    ListViewGroup LVG = new ListViewGroup(_brandschauText.Header, _brandschauText.Header);

                    LVG.Name = _brandschauText.Header;

                    if (!lvAuswahl.Groups.Contains(LVG))
                        lvAuswahl.Groups.Add(LVG);

                    // The group is looked up by its header name, so texts with the same header
                    // land in the same named group.
                    lItem.Group = lvAuswahl.Groups[_brandschauText.Header];
                   


                    lvAuswahl.Items.Add(lItem);



                }
                // A picked text counts as an unsaved change and enables saving.
                tsbtnSave.Enabled = true;
        }


        /// <summary>
        /// Bindet der Feldinhalte.
        /// </summary>
        private void bindAll()
        {
            // Needs objekt.NutzungsArt to be set, since its name is read without a null check.
            huDatenfeldObjekt.bindControl(objekt.Bezeichnung);
            huDatenfeldNutzungsart.bindControl(objekt.NutzungsArt.Bezeichnung);
            if (definition != null)
            {
                txtHinweise.Text = definition.Hinweise;

            }
            bindLVBrandschauTexte();
        }

        /// <summary>
        /// Bindet der LV mit den Brandschautexten
        /// </summary>
        private void bindLVBrandschauTexte()
        {
            // Clearing items and groups first lets this method be called again after a save
            // without doubling entries.
            lvAuswahl.Items.Clear();
            lvAuswahl.Groups.Clear();
            if (definition != null)
            {
                foreach (BLL.BrandschauText _brandschauText in definition.Texte)
                {
                    ListViewItem lItem = new ListViewItem(_brandschauText.Text);
                    lItem.Tag = _brandschauText;

                    ListViewGroup LVG = new ListViewGroup(_brandschauText.Header, _brandschauText.Header);

                    LVG.Name = _brandschauText.Header;

                    if (!lvAuswahl.Groups.Contains(LVG))
                        lvAuswahl.Groups.Add(LVG);

                    lItem.Group = lvAuswahl.Groups[_brandschauText.Header];

                    lvAuswahl.Items.Add(lItem);

                }
            }
        }

        /// <summary>
        /// Prüft die geänderten Werte um den Speichern-Button zu aktivieren.
        /// </summary>
        private void checkChangedStatus()
        {
            // This only ever turns saving on. An occasion change or notes that differ from the
            // stored notes enable it, and otherwise the button keeps its current state.
            if (feldAnlass.WurdeGeaendert)
            {
                tsbtnSave.Enabled = true;
            }
            else
            {
                if (definition != null)
                {
                    // Needs definition.Hinweise to be non-null, since Equals is called on it.
                    if (!(definition.Hinweise.Equals(txtHinweise.Text)))
                    {
                        tsbtnSave.Enabled = true;
                    }

                }
                else
                {
                    // With no definition, no list item can be found in definition texts, so saving
                    // is enabled if the list has any item and disabled if it is empty.
                    bool bGeaendert = false;

                    foreach (ListViewItem lvi in lvAuswahl.Items)
                    {
                        BrandschauText _BrandschauText = (BrandschauText)lvi.Tag;
                        bool bGefunden = false;
                        if (definition != null)
                        {
                            foreach (BrandschauText _Objektschutz in definition.Texte)
                            {
                                if (_Objektschutz.ID.Equals(_BrandschauText.ID))
                                {
                                    bGefunden = true;
                                    break;
                                }

                            }
                        }
                        if (bGefunden == false)
                        {
                            bGeaendert = true;
                            break;
                        }

                        if (bGeaendert)
                        {
                            break;
                        }
                    }

                    tsbtnSave.Enabled = bGeaendert;

                }

            }
            
        }

      

        /// <summary>
        /// Behandelt das HasChanged-Ereignis des HuDatenfeldes huDatenfeldGueltigVon.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object"/> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void huDatenfeldGueltigVon_HasChanged(object sender, EventArgs e)
        {
            // Same change check as the other change handlers.
            checkChangedStatus();
        }
        

        /// <summary>
        /// Behandelt die HasChanged Ereignis des HuDatenfeldes feldAnlass.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object"/> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void huDatenfeldAnlass_HasChanged(object sender, EventArgs e)
        {
            checkChangedStatus();
        }

        /// <summary>
        /// Behandelt das Ereignis ItemChecked der Listview lvAuswahl.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object"/> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void lvAuswahl_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            checkChangedStatus();
        }

        private void txtHinweise_TextChanged(object sender, EventArgs e)
        {
            checkChangedStatus();
        }

        /// <summary>
        /// Behandelt das Ereignis Click des Menuintems tsbtnSave.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object" /> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {

            // An empty or whitespace-only occasion stops the save with a message, but the event
            // below is still raised.
            if ((feldAnlass.Wert == null) || (feldAnlass.Wert.ToString().Trim().Length == 0))
            {
                MessageBox.Show("Bitte geben sie einen Anlass für die Stellungname an.");
            }
            else
                save();

            if (On_NeueStellungname != null)
                On_NeueStellungname(this, new EventArgs());
        }

        private void save()
        {
         

                //vorhandene Texte, die der Definition noch nicht zugeordnet sind, zur Definition hinzufügen
                foreach (BrandschauText _brandschauText in definition.Texte)
                {
                    // Links each text still in the definition that exists in the database and
                    // isn't yet linked to it. Removed texts are already gone from
                    // definition.Texte, so they aren't linked again here.
                    if (brandschauDefinitionDB.ExistsText(_brandschauText.ID))
                        if (!brandschauDefinitionDB.isBrandschuTextInUse(definition, _brandschauText.ID))
                            brandschauDefinitionDB.AssignTextToDefinition(definition, _brandschauText.ID);

                }

                //geänderte Texte übernehmen
                foreach (String[] _zeile in geaenderte_texte)
                {
                    int ID = Convert.ToInt32(_zeile[0]);
                    string geaenderter_text = _zeile[1];

                    // Writes each queued text edit for this definition; the queue stays filled
                    // after saving.
                    GlobalData.DB.updateBrandschauDefinition_Text(definition.ID, ID, geaenderter_text);
                }

                //daten neu von DB holen
                DataTable dataTableTexte = GlobalData.DB.getBrandschauTexte(definition.ID);

                

                    //die als gelöscht markierten Texte aus der Definition entfernen
                    if (geloeschte_texte.Count > 0)
                    {
                        // Unlinks each removed text by the ID kept in the item's Tag.
                        foreach (ListViewItem lvi in geloeschte_texte)
                        {

                            int ID = ((BrandschauText)(lvi.Tag)).ID;
                            brandschauDefinitionDB.RemoveTextToDefinition(definition, ID);
                        }
                    }

                    if (!(definition.Hinweise.Equals(txtHinweise.Text)))
                        brandschauDefinitionDB.UpdateDefinition_Hinweise(definition, txtHinweise.Text);

                    //der Intervall wird von Jahren bzw. Monate bzw. Tage in Minuten umgerechnet 
                    int SummeMinuten = 0;
                    // An empty or zero interval leaves the total at 0. Otherwise the value is
                    // scaled by its unit; for example, 3 years gives 3 × 518400 = 1555200.
                    if (Convert.ToInt32(huDatenfeldZeitIntervall.Wert) > 0)
                    {
                        int intervallwert = Convert.ToInt32(huDatenfeldZeitIntervall.Wert);

                        if (huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Year)
                        {
                            SummeMinuten = intervallwert * (518400);
                        }
                        else
                        {
                            if (huDatenfeldZeitIntervall.IntervalKey == IntervalKey.Month)
                            {
                                SummeMinuten = intervallwert * (43200);
                            }
                            else
                            {
                                SummeMinuten = intervallwert * 1440;
                            }
                        }
                    }

                    //prüfung ob der gewählte Intervall verschieden von den bisherigen Intervall ist
                    //wenn ja, wird der neue Intervall in der DB übernommen,
                    //sonst wird nichts gemacht
                    if ((definition.Intervall == null) || (definition.Intervall.Value != SummeMinuten))
                    {
                        // Writes only when no interval was stored or the total differs, so an
                        // emptied field stores 0 when an interval existed.
                        brandschauDefinitionDB.AlterIntervall_OnBrandschaudefinition(definition.ID, SummeMinuten);
                    }

                    //aktualisieren der Definition --
                    //notwendig, weil durch das speichern der Hinweise sich die Zuordnungstabelle verändert hat
                    definition = brandschauDefinitionDB.GetDefinitionByID(definition.ID);
                    // Rebinding from the reloaded definition shows what the database now holds,
                    // and the following check compares against the fresh notes.
                    bindAll();

                    checkChangedStatus();

                    //wenn noch keine Stellungname vorhanden oder vorhandene abgeschlossen ist, dann Neuanlage
                    if (StellungnameRow == null || System.Convert.ToBoolean(StellungnameRow["Abgeschlossen"]))
                    {
                        // A new statement row is created when none exists or the latest one is
                        // finished; otherwise the open row is updated with the current time and
                        // occasion.
                        GlobalData.DB.addStellungname(DateTime.Now, feldAnlass.Wert.ToString(), this.objekt.ID, this.definition.ID, false);
                    }
                    else
                    {
                        GlobalData.DB.updateStellungname(DateTime.Now, feldAnlass.Wert.ToString(), this.objekt.ID, this.definition.ID);
                    }
                    // Reloads the row so later saves and tsbtn_abschliessen_Click act on the row
                    // just written.
                    StellungnameRow = GlobalData.DB.getStellungname_latest(objekt.ID, false);

                    textbausteine1.Bind(definition);
                    feldAnlass.bindControl(feldAnlass.Wert.ToString());

                // Turning saving off marks the form clean, so FormClosing won't ask again.
                tsbtnSave.Enabled = false;
            
        }

      


        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BrandschauDefinition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only while unsaved changes exist. Yes saves unless the occasion is missing, in
            // which case closing is cancelled; No closes without saving; Cancel keeps the form
            // open.
            if (tsbtnSave.Enabled)
            {
                DialogResult result = MessageBox.Show("Sie haben Änderungen vorgenommen, die noch nicht gespeichert wurden. Möchten Sie die Änderungen vor dem Schließen speichern?", "Brandschaudefiniton speichern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if ((feldAnlass.Wert == null) || (feldAnlass.Wert.ToString().Trim().Length == 0))
                    {
                        MessageBox.Show("Bitte geben sie einen Anlass für die Stellungname an.");
                        e.Cancel = true;
                    }
                    else
                        save();
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void lvAuswahl_SizeChanged(object sender, EventArgs e)
        {

           
        }



        /// <summary>
        /// Behandelt das Ereignis SelectedIndexChanged der Listview lvAuswahl.
        /// </summary>
        /// <param name="sender">Die Instanz von <see cref="System.Object"/> die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void lvAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edit button is enabled only while a text is selected.
            if (lvAuswahl.SelectedIndices.Count > 0)
                tsbtnAuflageBearbeiten.Enabled = true;
            else
                tsbtnAuflageBearbeiten.Enabled = false;
        }

        /// <summary>
        /// Opens the edit dialog for the selected text; the edit toolbar button, the context menu
        /// entry and a double click all use it.
        /// </summary>
        private void auflagentextBearbeiten()
        {
            if (lvAuswahl.SelectedIndices.Count > 0)
            {
                BrandschauText _brandschauText = (BrandschauText)lvAuswahl.SelectedItems[0].Tag;

                Controls.BrandschauTextAnpassen bta = new ZenraVo.Forms.Brandschau.Controls.BrandschauTextAnpassen(_brandschauText.Text);

                bta.StartPosition = FormStartPosition.Manual;

                // die Form auf eine freie Stelle Anzeige
                if ((Cursor.Position.X + bta.Width) < this.ParentForm.Width)
                {
                    bta.Location = Cursor.Position;
                }
                else
                {
                    bta.Location = new Point(Cursor.Position.X - bta.Width, Cursor.Position.Y);
                }
                // On OK the new text goes into the list item and the text object, and an (ID,
                // text) pair is queued for save(); Cancel changes nothing.
                if (bta.ShowDialog() == DialogResult.OK)
                {
                    tsbtnSave.Enabled = true;
                    lvAuswahl.SelectedItems[0].SubItems[0].Text = bta.BrandschauText;
                    _brandschauText.Text = bta.BrandschauText;

                    String[] array = new string[2];
                    array[0] = _brandschauText.ID.ToString();
                    array[1] = bta.BrandschauText;
                    geaenderte_texte.Add(array);
                }

            }
        }

        private void tsbtnAuflageBearbeiten_Click(object sender, EventArgs e)
        {
            auflagentextBearbeiten();
        }

        private void lvAuswahl_DoubleClick(object sender, EventArgs e)
        {
            auflagentextBearbeiten();
        }

        private void entfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Moves the selected text into the removal queue, drops it from the list and from
            // definition.Texte, and rebinds the picker to the reduced definition.
            if (lvAuswahl.SelectedItems.Count > 0)
            {
                BrandschauText _brandschauText = (BrandschauText)lvAuswahl.SelectedItems[0].Tag;
                geloeschte_texte.Add(lvAuswahl.SelectedItems[0]);
                lvAuswahl.Items.Remove(lvAuswahl.SelectedItems[0]);
                definition.Texte.Remove(_brandschauText);
                textbausteine1.Bind(definition);
                tsbtnSave.Enabled = true;
            }
        }


        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Builds the report from the in-memory object and definition, including edits not yet
            // saved.
            Bericht_generator bg = new Bericht_generator();

            bg.generate_report_Stellungname(objekt, definition);
        }

        private void tsbtn_abschliessen_Click(object sender, EventArgs e)
        {
            // Finishing needs an occasion and a valid interval, and the occasion message takes
            // precedence when both are missing.
            if ((feldAnlass.Wert == null) || (feldAnlass.Wert.ToString().Trim().Length == 0) || (huDatenfeldZeitIntervall.IstKorrekt == false))
            {
                if ((feldAnlass.Wert == null) || (feldAnlass.Wert.ToString().Trim().Length == 0))
                    MessageBox.Show("Bitte geben sie einen Anlass für die Stellungname an.");
                else if (huDatenfeldZeitIntervall.IstKorrekt == false)
                    MessageBox.Show("Bitte einen Intervall angeben");

                return;
            }

            if (MessageBox.Show("Die Stellungnahme wird abgeschlossen und kann nun als Vorlage zur Brandschau dienen. Nach dem Abschluss ist die Stellungnahme unveränderbar. Es kann bei gegebenem Anlass eine neue brandschutztechnische Stellungnahme erfolgen. Soll die brandschutztechnische Stellungnahme jetzt abgeschlossen werden ?", "Abschluss der Stellungnahme", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // With no statement row, save() creates one and reloads StellungnameRow, so the ID
                // read on the next line comes from that new row.
                if (StellungnameRow == null)
                {
                    save();
                    GlobalData.DB.UpdateStellungname_abgeschlossen(Convert.ToInt32(StellungnameRow["ID"].ToString()), true);
                    tsbtn_abschliessen.Enabled = false;
                    tsbtnSave.Enabled = false;
                }
                else
                {
                    // A finished latest row also makes save() add a new row, which is then marked
                    // finished; an open row is marked finished directly, without calling save().
                    if (System.Convert.ToBoolean(StellungnameRow["abgeschlossen"]))
                    {
                        save();
                        GlobalData.DB.UpdateStellungname_abgeschlossen(Convert.ToInt32(StellungnameRow["ID"].ToString()), true);
                        tsbtn_abschliessen.Enabled = false;
                        tsbtnSave.Enabled = false;
                    }
                    else
                    {
                        GlobalData.DB.UpdateStellungname_abgeschlossen(Convert.ToInt32(StellungnameRow["ID"].ToString()), true);
                        // Turning saving off before Close keeps FormClosing from prompting about
                        // changes.
                        tsbtn_abschliessen.Enabled = false;
                        tsbtnSave.Enabled = false;
                    }
                }

                // Subscribers are told before the window closes.
                if (On_NeueStellungname != null)
                    On_NeueStellungname(this, new EventArgs());

                Close();
            }
        }

        private void textbausteine1_Load(object sender, EventArgs e)
        {

        }

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }


    }
}
