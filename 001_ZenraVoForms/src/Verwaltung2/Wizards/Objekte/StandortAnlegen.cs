/*
 * Wizard page of ObjekteWiz that collects a name and a code for a new location, either as a root
 * under a definition chosen on wizard page 2 or as a child under a location chosen on page 3,
 * depending on wiz.Status. On activation it sets the labels and regex rules of the two input
 * fields from the matching definition field, pre-fills the code from NummernkreisGenerator and
 * rebuilds the group list. Next checks that the code is still free via StandortBuilder.checkCode,
 * builds a Standort in memory, hands it to the wizard and jumps to page 5. The group list, the
 * "all" checkbox and the double-click handler all edit wiz.BerechtigteGruppenIDs, the set of group
 * IDs shared with the wizard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.CTR;
using System.Text.RegularExpressions;
using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    /// <summary>
    /// Wizard-Seite zum Anlegen eines Standorts
    /// </summary>
	public class StandortAnlegen : InternalWizardPage
	{
        /// <summary>
        /// Innenansicht des Wizards
        /// </summary>
        private ObjekteWiz wiz;
        /// <summary>
        /// Aktuelle ID des Standorts, Default ist 0
        /// </summary>
        private string ObjektID;
        /// <summary>
        /// RECHTE_TYPID für Standorte
        /// </summary>
        private int RechteTypID;
		/// <summary>
		/// Editable bool column added in the constructor; listView1_DoubleClick compares a clicked
		/// column's header text with this column's text to recognise it.
		/// </summary>
		private ElnoNoBoolColumnHeader boolcol;
		/// <summary>
		/// Set by refreshlistview: stays true only if every listed group is in
		/// BerechtigteGruppenIDs, and also stays true when no groups are returned; it decides the
		/// checkbox state.
		/// </summary>
		private bool alle_duerfen_oeffnen;
        /// <summary>
        /// Definition des in Wizard editierten Standorts (falls Neuanlage einer Root)
        /// </summary>
        private StandortDefinition standortDefinition = null;
        /// <summary>
        /// Eltern-Standort des in Wizard editierten Standorts (falls Neuanlage eines Children)
        /// </summary>
        private Standort standortParent = null;
        /// <summary>
        /// Ein Standort wird immer editiert
        /// </summary>
        public Standort Standort = null;

		public StandortAnlegen()
		{
			InitializeComponent();
			GlobalData.Feldformat.Format(this);
			
				// Appended after the designer column columnHeader1, so it becomes column 1 and
				// lines up with the single bool subitem that refreshlistview adds to each row.
				boolcol = new ElnoNoBoolColumnHeader("öffnen", 40);
				boolcol.Editable = true;
				boolcol.TrueImage = ZenraVo.Properties.Resources.Haken;
				boolcol.FalseImage = ZenraVo.Properties.Resources.Kasten;
				listView1.Columns.Add(boolcol);

			GlobalData.Feldformat.Format(this);
            
		}
        /// <summary>
        /// Methode zur Neuanlage eines Standortes bzw. eines Children beim ersten Aufruf der Inneransicht. 
        /// Es muss hierfür wissen, ob es sich Neuanlage einer Root bzw. Erweiterung eines bestehenden Baumes handelt. 
        /// Dazu greift es auf das jeweilige Inneransichtsfenster zu.
        /// Diese enthalten entweder 
        /// Standortdefinition: aktuelle Definition, falls eine Root neu angelegt wird
        /// Standort: Aktueller Standort, falls in selbigem ein Child angelegt werden soll 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StandortAnlegen_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // refreshlistview, cb_alle_Lesen_Click and listView1_DoubleClick all read wiz, so they
            // rely on this page having been activated at least once.
            wiz = (ObjekteWiz)GetWizard();

            // Status is set by the Next handler of StandortNeu; any value other than StandortNeu
            // is handled here as extending an existing location.
            if (wiz.Status == ObjekteWiz.StatusEnum.StandortNeu)
            {

                //Aktuelle Definition des Standorts bestimmen
                Objektumzug.AuswahlDefinition seite = (Objektumzug.AuswahlDefinition)wiz.Pages[2];
                // The definition comes from the selection on wizard page 2.
                standortDefinition = seite.StandortDefinition;
                // Clearing the parent matters because WizardBack uses it to choose between page 2
                // and page 3; an earlier pass through the extend branch would otherwise leave it
                // set.
                standortParent=null;

                lblStandortDefintion.Text = GlobalData.ResourceManager.GetString("Autogen563", GlobalData.CultureInfo) + standortDefinition.Bezeichnung;

                //Feld für Bezeichnung definieren
                this.huDatenfeldBezeichnung.Bezeichnung = standortDefinition.StandortDefinitionenFelder[0].Bezeichnung;
                // Accepts any name that contains no apostrophe and no semicolon.
                this.huDatenfeldBezeichnung.Regel = new Regex("^[^';]*$");
                this.huDatenfeldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
                //Feld für Code definieren
                this.huDatenfeldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen564", GlobalData.CultureInfo)
                    + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge
                    + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);
                // The code must be exactly IndexLaenge ASCII letters or digits; with IndexLaenge 3
                // the pattern is ^[a-zA-Z0-9]{3}$, which accepts "A07" but rejects "A7".
                this.huDatenfeldCode.Regel = new Regex("^[a-zA-Z0-9]{" + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge + "}$");
                this.huDatenfeldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo)
                    + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge
                    + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);
                
                //Fortlaufenden Index bestimmen
                StandortDefinitionFeld feld = standortDefinition.StandortDefinitionenFelder[0];
                // Limits the existing codes considered to root locations of this definition and
                // its first field; with definition ID 4 and field ID 9 this gives "TYPID = 4 AND
                // FELDID = 9 AND PARENTID IS NULL".
                string condition = "TYPID = " + standortDefinition.ID + " AND FELDID = " + feld.ID + " AND PARENTID IS NULL";
                NummernkreisGenerator generator = new NummernkreisGenerator(GlobalData.DB.DAL, feld.IndexLaenge, "TBL_STANDORTE", "CODE", condition);
                generator.Mode = NummernkreisGenerator.ModeEnum.Lowest;
                // The proposed code only pre-fills the field; the user may overwrite it, and
                // uniqueness is checked again in WizardNext.
                string code = generator.NextAvailable();
                this.huDatenfeldCode.bindControl(code);
            }

            else
            {
                //Aktuellen Standort bestimmen
                AuswahlStandort seite = (AuswahlStandort)wiz.Pages[3];
                // The location selected on wizard page 3 becomes the parent, and the new child
                // inherits its definition.
                standortParent = seite.Standort;
                standortDefinition = standortParent.Definition;
                lblStandortDefintion.Text = GlobalData.ResourceManager.GetString("Autogen13", GlobalData.CultureInfo)
                    + standortParent.BezeichnungKomplett;			

                //set condition
                int i = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
                // The child uses the definition field one level below the parent's field; if the
                // parent sits at field index 1, the child's length and label come from index 2.
                int indexlength = standortParent.Definition.StandortDefinitionenFelder[i + 1].IndexLaenge;
                
                //Feld für Bezeichnung definieren
                this.huDatenfeldBezeichnung.Bezeichnung = standortParent.Definition.StandortDefinitionenFelder[i + 1].Bezeichnung;
                this.huDatenfeldBezeichnung.Regel = new Regex("^[^';]*$");
                this.huDatenfeldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
                //Feld für Code definieren
                this.huDatenfeldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen564", GlobalData.CultureInfo)
                    + indexlength
                    + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);
                this.huDatenfeldCode.Regel = new Regex("^[a-zA-Z0-9]{" + indexlength + "}$");
                this.huDatenfeldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo)
                    + indexlength
                    + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);

                //Lade RECHTE_TYPID
                ObjektID = "0";
                RechteTypID = GlobalData.RechteDB.getRechteTypID_by_CodeKey("ZenraVo.BLL.Standort");

                //Fortlaufenden Index bestimmen
                int parentFeldIndex = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
                StandortDefinitionFeld feld = standortDefinition.StandortDefinitionenFelder[parentFeldIndex + 1];
                // Adding the parent ID means a code only has to be unique among siblings; for
                // parent ID 17 the condition ends with "PARENTID =17".
                string condition = "TYPID = " + standortDefinition.ID + " AND FELDID = " + feld.ID + " AND PARENTID =" + standortParent.ID;
                NummernkreisGenerator generator = new NummernkreisGenerator(GlobalData.DB.DAL, feld.IndexLaenge, "TBL_STANDORTE", "CODE", condition);
                generator.Mode = NummernkreisGenerator.ModeEnum.Lowest;
                string code = generator.NextAvailable();
                this.huDatenfeldCode.bindControl(code);

                refreshlistview();			
            }
            // Next is enabled only when both fields pass their rules; from here on
            // huDatenfeld_HasChanged keeps the buttons in step with edits.
            if (huDatenfeldBezeichnung.IstKorrekt && huDatenfeldCode.IstKorrekt)
            {
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
            // The list is rebuilt from the current BerechtigteGruppenIDs on each activation, so
            // group choices made earlier in the wizard are shown.
            refreshlistview();

           
		}

        /// <summary>
        /// Methode zur Rücknavigation ins richtige Fenster innerhlab des Inneransichtfensters. 
        /// Es muss hierfür wissen, ob es sich Neuanlage einer Root bzw. Erweiterung eines bestehenden Baumes handelt. 
        /// Dazu greift es auf das jeweilige Inneransichtsfenster zu.
        /// Diese enthalten entweder 
        /// Standortdefinition: aktuelle Definition, falls eine Root neu angelegt wird
        /// Standort: Aktueller Standort, falls in selbigem ein Child angelegt werden soll 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StandortAnlegen_WizardBack(object sender, WizardPageEventArgs e)
        {
            // standortParent is non-null exactly when SetActive last ran its extend branch; the
            // handler picks the page itself and sets Cancel in both cases.
            if (standortParent != null)
            {
                base.GetWizard().SetActivePage(3);
                e.Cancel = true;
            }
            else
            {
                base.GetWizard().SetActivePage(2);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Methode zum Anlegen entweder einer Root bzw. eines Children je nach Logik des Inneransichtfensters. 
        /// Es muss hierfür wissen, ob es sich Neuanlage einer Root bzw. Erweiterung eines bestehenden Baumes handelt. 
        /// Dazu greift es auf das jeweilige Inneransichtsfenster zu.
        /// Diese enthalten entweder 
        /// Standortdefinition: aktuelle Definition, falls eine Root neu angelegt wird
        /// Standort: Aktueller Standort, falls in selbigem ein Child angelegt werden soll 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StandortAnlegen_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Validity is checked again here; invalid input shows an error message and cancels the
            // navigation.
            if (huDatenfeldBezeichnung.IstKorrekt && huDatenfeldCode.IstKorrekt)
            {
                // The new Standort is built with ID -1 and istLeer true, and the same ID is passed
                // to getAttribute.
                int ID = -1;
                string Code = null;
                string Bezeichnung = null;
                Standort Parent = null;
                StandortDefinitionFeld Feld = null;
                StandortDefinition Definition = null;
                bool istLeer = true;

                ObjekteWiz ObjektWiz = (ObjekteWiz)GetWizard();

                StandortBuilder StandortBuilder;
                int? parentID;

                // If Status is neither value, Definition and Feld stay null, the block below is
                // skipped, and Next runs on without creating a Standort or cancelling.
                if (ObjektWiz.Status == ObjekteWiz.StatusEnum.StandortNeu)
                {
                    Code = huDatenfeldCode.Wert.ToString();
                    Bezeichnung = huDatenfeldBezeichnung.Wert.ToString();
                    Parent = null;
                    Feld = standortDefinition.StandortDefinitionenFelder[0];
                    Definition = standortDefinition;
                }
                else if (ObjektWiz.Status == ObjekteWiz.StatusEnum.StandortErweitern)
                {
                    int i = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
                    int indexlength = standortParent.Definition.StandortDefinitionenFelder[i + 1].IndexLaenge;
                    
                    Code = huDatenfeldCode.Wert.ToString();
                    Bezeichnung = huDatenfeldBezeichnung.Wert.ToString();
                    Parent = standortParent;
                    // The same field one level below the parent's field that SetActive used to
                    // build the code rule.
                    Feld = standortParent.Definition.StandortDefinitionenFelder[i + 1];
                    Definition = standortParent.Definition;
                }
                StandortBuilder = new StandortBuilder(GlobalData.DB.DAL);

                parentID = null;
                // Roots keep parentID null, so checkCode compares only against other codes that
                // have no parent.
                if (Parent != null)
                    parentID = Parent.ID;

                //Check code for existance
                if (Definition != null && Feld != null)
                {

                    // A true result is treated as a clash: an error is shown and navigation is
                    // cancelled, so the user can change the code.
                    if (!StandortBuilder.checkCode(Definition.ID, Feld.ID, Code, parentID, null))
                    {

                        //Neuen Standort inkl. der Attribute erzeugen
                        this.Standort = new Standort(ID, Code, Bezeichnung, Parent, null, Definition, Feld, istLeer, true, StandortBuilder.getAttribute(ID));
                        ObjektWiz.Standort = this.Standort;

                        // Jumps straight to page 5, skipping any pages in between.
                        ObjektWiz.SetActivePage(5);
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen565", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen487", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }

            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen566", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen487", GlobalData.CultureInfo), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Valideren des Buttons in Abhängigkeit des Klassenfeldes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void huDatenfeld_HasChanged(object sender, EventArgs e)
        {
            //Prüfung der Klassenpflichtfelder
            if (huDatenfeldBezeichnung.IstKorrekt && huDatenfeldCode.IstKorrekt)
            {
                // Wired to the HasChanged events of both input fields in InitializeComponent.
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
        }
		/// <summary>
		/// Rebuilds the list on each call from getGruppen: one row per group, with Name as text,
		/// the ID string in Tag, and a bool subitem that is true only if the ID is in
		/// BerechtigteGruppenIDs.
		/// </summary>
		public void refreshlistview()
		{
			alle_duerfen_oeffnen = true;

			listView1.Items.Clear();
			// A new image list holding one icon is created on each call, and every row uses index
			// 0.
			ImageList small_image_list=new ImageList();
			small_image_list.ImageSize = new Size(16, 16);
			small_image_list.ColorDepth = ColorDepth.Depth32Bit;

			small_image_list.Images.Add(ZenraVo.Properties.Resources.GlobalGroupICO);
			listView1.SmallImageList = small_image_list;
			listView1.LargeImageList = small_image_list;
			
			DataTable groups;
			groups = GlobalData.DB.getGruppen();
			foreach (DataRow group in groups.Rows)
			{
				ElnoNoListViewItem lvItemSuchfeld = new ElnoNoListViewItem(group["Name"].ToString());
				lvItemSuchfeld.Tag = group["ID"].ToString();

				// The ID column is converted through its string form, so it must hold an integer
				// value.
				if (wiz.BerechtigteGruppenIDs.Contains(Convert.ToInt32(group["ID"].ToString())))
				{
					ElnoNoBoolListViewSubItem lvSubItemCategory = new ElnoNoBoolListViewSubItem(true);
					lvItemSuchfeld.SubItems.Add(lvSubItemCategory);
				}
				else
				{
					ElnoNoBoolListViewSubItem lvSubItemCategory = new ElnoNoBoolListViewSubItem(false);
					lvItemSuchfeld.SubItems.Add(lvSubItemCategory);
					alle_duerfen_oeffnen = false;
				}

				lvItemSuchfeld.ImageIndex = 0;
				listView1.Items.Add(lvItemSuchfeld);
			}

			// The handler is wired to Click, not CheckedChanged, so setting Checked here does not
			// re-enter cb_alle_Lesen_Click.
			if (alle_duerfen_oeffnen)
			{
				cb_alle_Lesen.Checked = true;
			}
			else
			{
				cb_alle_Lesen.Checked = false;
			}
		}
		
		private void cb_alle_Lesen_Click(object sender, EventArgs e)
		{
			// By the time Click fires, the checkbox has already taken its new state, so Checked is
			// the value the user just chose.
			if (cb_alle_Lesen.Checked)
			{
				DataTable groups = GlobalData.DB.getGruppen();
				foreach (DataRow group in groups.Rows)
				{
					int gruppeID = Convert.ToInt32(group["ID"].ToString());
					// Checking the box adds the ID of every group currently returned by
					// getGruppen that is not yet present, so a single Remove revokes it.
					if (!wiz.BerechtigteGruppenIDs.Contains(gruppeID))
						wiz.BerechtigteGruppenIDs.Add(gruppeID);
				}
			}
			else
			{
				// Unchecking empties the whole set, including IDs of groups not shown in the list.
				wiz.BerechtigteGruppenIDs.Clear();
			}
			refreshlistview();
		}

		private void listView1_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
				int subitemIndex=0;
				ListViewItem.ListViewSubItem subitem=null;
				// Finds the clicked column by adding column widths from the row's left edge: with
				// widths 150 and 40, a left edge of 0 and X 170, the sum after column 0 is 150
				// (not past 170) and after column 1 is 190, so subitem 1, the bool column, is
				// chosen.
				ElnoNoListViewItem item = listView1.GetItemAt(e.X,e.Y) as ElnoNoListViewItem;

				if (item == null) return;

				int x=item.Bounds.Left;
				for (int i = 0; i < listView1.Columns.Count; i++)
				{
					x += listView1.Columns[i].Width;
					if (x > e.X)
					{
						x -= listView1.Columns[i].Width;
						subitem=item.SubItems[i];
						subitemIndex = i;
						break;
					}
				}

				//Wenn es sich um ein Boolsches Feld handelt
				object col=listView1.Columns[subitemIndex];
				// The group ID is taken from the first selected item's Tag, not from the item
				// under the mouse.
				int groupID = Convert.ToInt32(listView1.SelectedItems[0].Tag.ToString());
				// An exact type match; a click beyond the last column leaves subitemIndex 0, which
				// is the plain first column, so nothing changes.
				if (col.GetType() == typeof(ElnoNoBoolColumnHeader))
				{
					ElnoNoBoolListViewSubItem boolItem = (ElnoNoBoolListViewSubItem)subitem;
					if (boolItem != null)
					{
						bool inhalt = boolItem.BoolValue;
						ElnoNoBoolColumnHeader lvColumn2 = listView1.Columns[subitemIndex] as ElnoNoBoolColumnHeader;

						//Wenn es in der linken Listview ist.
						if (lvColumn2.Text.Equals(boolcol.Text))
						{
							// Adds the ID when the cell reads true and removes it otherwise, so
							// the set follows the displayed value; the cell's value is not toggled
							// here.
							if (inhalt)
							{
								wiz.BerechtigteGruppenIDs.Add(groupID);
							}
							else
							{
								wiz.BerechtigteGruppenIDs.Remove(groupID);
							}
						}
					}
				}
			}
		}
        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Die benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label lblStandortDefintion;
        private HuDatenfeldDyn huDatenfeldBezeichnung;
        private HuDatenfeldDyn huDatenfeldCode;
        private System.Windows.Forms.CheckBox cb_alle_Lesen;
        private System.Windows.Forms.Label label1;
        private ElnoNoListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
 
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortAnlegen));
            this.lblStandortDefintion = new System.Windows.Forms.Label();
            this.huDatenfeldBezeichnung = new HuDatenfeldDyn();
            this.huDatenfeldCode = new HuDatenfeldDyn();
            this.cb_alle_Lesen = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listView1 = new ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Geben Sie die benötigten Daten für den neuen Standort ein:";
            this.Banner.Title = "Standort anlegen";
            // 
            // lblStandortDefintion
            // 
            resources.ApplyResources(this.lblStandortDefintion, "lblStandortDefintion");
            this.lblStandortDefintion.Name = "lblStandortDefintion";
            // 
            // huDatenfeldBezeichnung
            // 
            this.huDatenfeldBezeichnung.Anzahl_Zeilen = 1;
            this.huDatenfeldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldBezeichnung.AuswahlBoxSQL = null;
            this.huDatenfeldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldBezeichnung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahlBox;
            this.huDatenfeldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldBezeichnung, "huDatenfeldBezeichnung");
            this.huDatenfeldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldBezeichnung.DatenTyp = "VARCHAR";
            this.huDatenfeldBezeichnung.Default = null;
            this.huDatenfeldBezeichnung.Editierbar = true;
            this.huDatenfeldBezeichnung.FeldDefinitionID = 0;
            this.huDatenfeldBezeichnung.Maskiert = false;
            this.huDatenfeldBezeichnung.MaximaleBreite = false;
            this.huDatenfeldBezeichnung.MaxLength = 50;
            this.huDatenfeldBezeichnung.Name = "huDatenfeldBezeichnung";
            this.huDatenfeldBezeichnung.Pflichtfeld = true;
            this.huDatenfeldBezeichnung.Regel = null;
            this.huDatenfeldBezeichnung.RegelToolTip = null;
            this.huDatenfeldBezeichnung.Sichtbar = true;
            this.huDatenfeldBezeichnung.Spaltenname = "";
            this.huDatenfeldBezeichnung.Wert = null;
            this.huDatenfeldBezeichnung.WertID = null;
            this.huDatenfeldBezeichnung.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
            // 
            // huDatenfeldCode
            // 
            this.huDatenfeldCode.Anzahl_Zeilen = 1;
            this.huDatenfeldCode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldCode.AuswahlBoxSQL = null;
            this.huDatenfeldCode.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldCode.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldCode.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldCode.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.KeineAuswahlBox;
            this.huDatenfeldCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldCode.Berechtigt = true;
            resources.ApplyResources(this.huDatenfeldCode, "huDatenfeldCode");
            this.huDatenfeldCode.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldCode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldCode.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldCode.DatenTyp = "VARCHAR";
            this.huDatenfeldCode.Default = null;
            this.huDatenfeldCode.Editierbar = true;
            this.huDatenfeldCode.FeldDefinitionID = 0;
            this.huDatenfeldCode.Maskiert = false;
            this.huDatenfeldCode.MaximaleBreite = false;
            this.huDatenfeldCode.MaxLength = 10;
            this.huDatenfeldCode.Name = "huDatenfeldCode";
            this.huDatenfeldCode.Pflichtfeld = true;
            this.huDatenfeldCode.Regel = null;
            this.huDatenfeldCode.RegelToolTip = null;
            this.huDatenfeldCode.Sichtbar = true;
            this.huDatenfeldCode.Spaltenname = "";
            this.huDatenfeldCode.Wert = null;
            this.huDatenfeldCode.WertID = null;
            this.huDatenfeldCode.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
            // 
            // cb_alle_Lesen
            // 
            resources.ApplyResources(this.cb_alle_Lesen, "cb_alle_Lesen");
            this.cb_alle_Lesen.Name = "cb_alle_Lesen";
            this.cb_alle_Lesen.UseVisualStyleBackColor = true;
            this.cb_alle_Lesen.Click += new System.EventHandler(this.cb_alle_Lesen_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // StandortAnlegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cb_alle_Lesen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lblStandortDefintion);
            this.Controls.Add(this.huDatenfeldBezeichnung);
            this.Controls.Add(this.huDatenfeldCode);
            this.Name = "StandortAnlegen";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StandortAnlegen_SetActive);
            this.Controls.SetChildIndex(this.huDatenfeldCode, 0);
            this.Controls.SetChildIndex(this.huDatenfeldBezeichnung, 0);
            this.Controls.SetChildIndex(this.lblStandortDefintion, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.listView1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cb_alle_Lesen, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
	}
}
