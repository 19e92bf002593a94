/*
 * Lets the user enter a code and name for a new location, either at the first level of the moved
 * object's location definition (status StandortNeu) or one level below the location chosen on
 * wizard page index 3 (any other status). SetActive reads the shared ObjekteWiz state, sets up
 * both input fields with the code length of the target level and prefills the code from a number
 * range. Next builds a Standort from the input, hands it to the wizard as NeuerStandort and jumps
 * to page index 5. The group list reads and writes the wizard's BerechtigteGruppenIDs directly, so
 * SetActive must have run and set wiz before refreshlistview or any list handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using HuDIvWizard;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Properties;
using HuDIvRessourceManager.Contract;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
	/// <summary>
	/// Wizardseite zum Anlegen eines neuen Standortes.
	/// </summary>
	public class StandortAnlegen : InternalWizardPage
	{
		#region Fields

		/// <summary>
		/// Owning wizard, assigned on every SetActive; it is null until then, and refreshlistview
		/// and both list handlers dereference it.
		/// </summary>
		private ObjekteWiz wiz;

		private string ObjektID;
		private int RechteTypID;

		/// <summary>
		/// Editable checkbox column, added in the constructor after the designer column, so it
		/// becomes column index 1; the double-click handler recognises it by comparing its Text.
		/// </summary>
		private ElnoNoBoolColumnHeader boolcol;
		/// <summary>
		/// Working flag of refreshlistview: it stays true only if every listed group is in
		/// BerechtigteGruppenIDs, and it then sets the "all" checkbox.
		/// </summary>
		private bool alle_duerfen_oeffnen;

		private System.Windows.Forms.Label lblStandortDefintion;

		private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldBezeichnung;
		private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldCode;

		private StandortDefinition standortDefinition = null;
		private Standort standortParent = null;

		/// <summary>
		/// Result of a successful Next; the same object is also stored in the wizard's
		/// NeuerStandort.
		/// </summary>
		public Standort Standort = null;
		private System.Windows.Forms.CheckBox cb_alle_Lesen;

		private System.Windows.Forms.Label label1;
		private ElnoNoListView listView1;
		private ColumnHeader columnHeader1;

		#endregion

		#region Konstruktoren und Destruktor

		/// <summary>
		/// Erstellt die Registerkarte.
		/// </summary>
		public StandortAnlegen()
		{
			InitializeComponent();
			GlobalData.Feldformat.Format(this);


			boolcol = new ElnoNoBoolColumnHeader("öffnen", 40);
			boolcol.Editable = true;

			boolcol.TrueImage = Resources.Haken;
			boolcol.FalseImage = Resources.Kasten;

			listView1.Columns.Add((ColumnHeader)boolcol);

			GlobalData.Feldformat.Format(this);
		}

		/// <summary>
		/// Standard Dispose-Methode
		/// </summary>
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

		#endregion

		#region Methoden

		/// <summary>
		/// Trägt die Daten des Standortes in den Wizard ein.
		/// </summary>
		private void StandortAnlegen_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			wiz = (ObjekteWiz)(GetWizard());
			if (wiz.Status == ObjekteWiz.StatusEnum.StandortNeu)
			{
				// For a new top-level location, the definition comes from the object's current
				// location, and its first field (index 0) is the level being filled.
				standortDefinition = wiz.Objekt.Standort.Definition;
				standortParent = null;

				this.lblStandortDefintion.Text = GlobalData.ResourceManager.GetString("Autogen563", GlobalData.CultureInfo) + standortDefinition.Bezeichnung;
				this.huDatenfeldBezeichnung.Bezeichnung = standortDefinition.StandortDefinitionenFelder[0].Bezeichnung;
				this.huDatenfeldBezeichnung.Regel = new System.Text.RegularExpressions.Regex(@"^[^';]*$");
				this.huDatenfeldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
				this.huDatenfeldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen564", GlobalData.CultureInfo) + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);
				// The code must be exactly IndexLaenge letters or digits: with IndexLaenge 3 the
				// pattern is ^[a-zA-Z0-9]{3}$, so "A01" passes and "A1" fails.
				this.huDatenfeldCode.Regel = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9]{" + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge + @"}$");
				this.huDatenfeldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo) + standortDefinition.StandortDefinitionenFelder[0].IndexLaenge + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);

				StandortDefinitionFeld stEbene = standortDefinition.StandortDefinitionenFelder[0];
				// Limits the number range to codes of this definition's first level that have no
				// parent; the value NextAvailable returns in MaxPlus mode is prefilled, and the
				// field stays editable.
				string filter = "TYPID = " + standortDefinition.ID + " AND FELDID = " + stEbene.ID + " AND PARENTID IS NULL";
				NummernkreisGenerator nummernkreis = new NummernkreisGenerator(GlobalData.DB.DAL, stEbene.IndexLaenge, "TBL_STANDORTE", "CODE", filter);
				nummernkreis.Mode = NummernkreisGenerator.ModeEnum.MaxPlus;
				string wert = nummernkreis.NextAvailable();
				this.huDatenfeldCode.bindControl(wert);


			}
			else
			{
				// The parent comes from the AuswahlStandort page, which ObjekteWiz adds at index
				// 3, and the new location sits one field level below the parent.
				AuswahlStandort AuswahlSeite = (AuswahlStandort)(wiz.Pages[3]);
				standortParent = AuswahlSeite.Standort;
				standortDefinition = standortParent.Definition;

				this.lblStandortDefintion.Text = GlobalData.ResourceManager.GetString("Autogen13", GlobalData.CultureInfo) + standortParent.BezeichnungKomplett;

				int fieldindex = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
				// fieldindex + 1 is the child level: for a parent on field 1, the new location
				// takes the length and label of field 2.
				int indexlength = standortParent.Definition.StandortDefinitionenFelder[fieldindex + 1].IndexLaenge;

				this.huDatenfeldBezeichnung.Bezeichnung = standortParent.Definition.StandortDefinitionenFelder[fieldindex + 1].Bezeichnung;
				this.huDatenfeldBezeichnung.Regel = new System.Text.RegularExpressions.Regex(@"^[^';]*$");
				this.huDatenfeldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
				this.huDatenfeldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen564", GlobalData.CultureInfo) + indexlength + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);
				this.huDatenfeldCode.Regel = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9]{" + indexlength + @"}$");
				this.huDatenfeldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo) + indexlength + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);

				ObjektID = "0";
				RechteTypID = GlobalData.RechteDB.getRechteTypID_by_CodeKey("ZenraVo.BLL.Standort");

				int feldindex = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
				StandortDefinitionFeld feld = this.standortDefinition.StandortDefinitionenFelder[feldindex + 1];
				// Same number range as in the first branch, but only this parent's existing
				// children are counted.
				string filter = "TYPID = " + standortDefinition.ID + " AND FELDID = " + feld.ID + " AND PARENTID =" + standortParent.ID;
				NummernkreisGenerator nummernkreis = new NummernkreisGenerator(GlobalData.DB.DAL, feld.IndexLaenge, "TBL_STANDORTE", "CODE", filter);
				nummernkreis.Mode = NummernkreisGenerator.ModeEnum.MaxPlus;
				string wert = nummernkreis.NextAvailable();
				this.huDatenfeldCode.bindControl(wert);

				this.refreshlistview();

			}

			// Next is enabled only when both fields meet their rules; otherwise only Back is
			// offered.
			if (this.huDatenfeldBezeichnung.IstKorrekt && this.huDatenfeldCode.IstKorrekt)
			{
				SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			}
			else
			{
				SetWizardButtons(WizardButtons.Back);
			}

			// Rebuilds the group list from the current BerechtigteGruppenIDs, so choices the user
			// made before leaving and returning to this page are shown again.
			this.refreshlistview();
		}

		/// <summary>
		/// Zurück-Button
		/// </summary>
		private void StandortAnlegen_WizardBack(object sender, WizardPageEventArgs e)
		{
			// Returns to the page visited just before this one (page index 4) in the wizard's page
			// history: with history [0, 2, 3, 4] it goes to 3. Setting Cancel suppresses the
			// default back step.
			GetWizard().SetActivePage(GetWizard().Seitenverlauf[GetWizard().Seitenverlauf.IndexOf(4) - 1]);
			e.Cancel = true;
		}

		/// <summary>
		/// Fertig-Button
		/// </summary>
		private void StandortAnlegen_WizardNext(object sender, WizardPageEventArgs e)
		{
			if (this.huDatenfeldBezeichnung.IstKorrekt && this.huDatenfeldCode.IstKorrekt)
			{
				int id = -1;
				string newCode = null;
				string newBezeichnung = null;
				Standort stobjParent = null;
				StandortDefinitionFeld featfeld = null;
				StandortDefinition stdef = null;
				bool pflichtfeld = true;
				ObjekteWiz objektwiz = (ObjekteWiz)(this.GetWizard());
				// Only StandortNeu and StandortErweitern set the values; for StandortUmwandeln,
				// stdef and featfeld stay null, the checkCode block below is skipped, and the
				// event is not cancelled.
				if (objektwiz.Status == ObjekteWiz.StatusEnum.StandortNeu)
				{
					newCode = huDatenfeldCode.Wert.ToString();
					newBezeichnung = huDatenfeldBezeichnung.Wert.ToString();

					stobjParent = null;
					featfeld = standortDefinition.StandortDefinitionenFelder[0];
					stdef = this.standortDefinition;

				}
				else if (objektwiz.Status == ObjekteWiz.StatusEnum.StandortErweitern)
				{
					int fieldindex = standortParent.Definition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);
					int indexlength = standortParent.Definition.StandortDefinitionenFelder[fieldindex + 1].IndexLaenge;

					newCode = huDatenfeldCode.Wert.ToString();
					newBezeichnung = huDatenfeldBezeichnung.Wert.ToString();
					stobjParent = standortParent;
					featfeld = standortParent.Definition.StandortDefinitionenFelder[fieldindex + 1];
					stdef = standortParent.Definition;
				}
			
				StandortBuilder standortBuilder = new StandortBuilder(GlobalData.DB.DAL); 
				int? stObjParentID = null; 
				if (stobjParent != null)
				{
					stObjParentID = stobjParent.ID;
				}
				if (stdef != null && featfeld != null) 
				{
					// A true result from checkCode for this definition, level, code and parent is
					// handled as a conflict: an error is shown and Cancel keeps the user on this
					// page.
					if (!standortBuilder.checkCode(stdef.ID, featfeld.ID, newCode, stObjParentID, null))
					{

						// The Standort is built with id -1 and the attributes getAttribute returns
						// for that id; the wizard receives it as NeuerStandort, and Endseite
						// (index 5) is opened explicitly.
						Standort = new Standort(id, newCode, newBezeichnung, stobjParent, null, stdef, featfeld, pflichtfeld, true, standortBuilder.getAttribute(id));
						objektwiz.NeuerStandort = Standort;
						objektwiz.SetActivePage(5);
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
				MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen566", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen487", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Wird aufgerufen falls der Benutzer ein Feld geändert hat.
		/// </summary>
		private void huDatenfeld_HasChanged(object sender, System.EventArgs e)
		{
			// Runs on every change to either field, so the Next button always matches their
			// current validity.
			if (this.huDatenfeldBezeichnung.IstKorrekt && this.huDatenfeldCode.IstKorrekt)
			{
				SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			}
			else
			{
				SetWizardButtons(WizardButtons.Back);
			}

		}


		public void refreshlistview()
		{
			alle_duerfen_oeffnen = true;
			// Clears the items and replaces the image list on every call, so the list matches the
			// current groups table and ID list; an empty table leaves the flag true and the "all"
			// box checked.
			listView1.Items.Clear();
			ImageList iml = new ImageList();
			iml.ImageSize = new Size(16, 16);
			iml.ColorDepth = ColorDepth.Depth32Bit;
			iml.Images.Add(Resources.GlobalGroupICO);
			listView1.SmallImageList = iml;
			listView1.LargeImageList = iml;
			DataTable gruppenO = GlobalData.DB.getGruppen();
			foreach (DataRow rowO in gruppenO.Rows)
			{
				ElnoNoListViewItem lvi = new ElnoNoListViewItem(rowO["Name"].ToString());
				lvi.Tag = rowO["ID"].ToString();
				// Tag holds the group ID as text, and the double-click handler converts it back;
				// membership in the wizard's list sets the initial checkbox value.
				if (wiz.BerechtigteGruppenIDs.Contains(Convert.ToInt32(rowO["ID"].ToString())))
				{
					ElnoNoBoolListViewSubItem boolse = new ElnoNoBoolListViewSubItem(true);
					lvi.SubItems.Add(boolse);

				}
				else
				{
					ElnoNoBoolListViewSubItem boolse = new ElnoNoBoolListViewSubItem(false);
					lvi.SubItems.Add(boolse);
					alle_duerfen_oeffnen = false;
				}
				lvi.ImageIndex = 0;
				listView1.Items.Add(lvi);

			}
			// Setting Checked in code does not raise Click, so this does not call
			// cb_alle_Lesen_Click again.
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
			// When Click fires, the box has already toggled, so Checked is the new state: checked
			// grants every group, and unchecked empties the list entirely, including IDs that were
			// added one at a time.
			if (cb_alle_Lesen.Checked)
			{

				DataTable gruppenO = GlobalData.DB.getGruppen();
				foreach (DataRow rowO in gruppenO.Rows)
				{
					int id = Convert.ToInt32(rowO["ID"].ToString());
					// Adds every group not yet present, so each ID appears only once and a
					// single Remove revokes it.
					if (!wiz.BerechtigteGruppenIDs.Contains(id))
						wiz.BerechtigteGruppenIDs.Add(id);
				}
			}
			else
			{
				wiz.BerechtigteGruppenIDs.Clear();
			}

			this.refreshlistview();


		}

		private void listView1_DoubleClick(object sender, MouseEventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
				int col = 0;
				ListViewItem.ListViewSubItem clickedsubitem = null;
				ElnoNoListViewItem item = listView1.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
				if (item == null)
					return;
				int startX = item.Bounds.Left;

				// Finds the clicked column by adding column widths from the item's left edge until
				// the sum passes the mouse X. With Left 0, widths 120 and 40, and X 130, the sum
				// is 120 after column 0 and 160 after column 1, so col is 1. A click to the right
				// of all columns leaves col at 0 and no sub-item.
				for (int i = 0; i < listView1.Columns.Count; i++)
				{
					startX += listView1.Columns[i].Width;
					if (startX > e.X)
					{
						startX -= listView1.Columns[i].Width;
						clickedsubitem = item.SubItems[i];
						col = i;
						break;
					}
				}
				var tt = listView1.Columns[col];
				int GruppenID = Convert.ToInt32(listView1.SelectedItems[0].Tag.ToString());

				// Only the checkbox column is handled; a double-click on the name column changes
				// nothing.
				if (tt.GetType() == typeof(ElnoNoBoolColumnHeader))
				{
					ElnoNoBoolListViewSubItem vcs = (ElnoNoBoolListViewSubItem)clickedsubitem;
					if (vcs != null)
					{
						// The wizard list follows the sub-item's BoolValue as read at this point:
						// true adds the group ID, and false removes one occurrence of it.
						bool isChecked = vcs.BoolValue;
						ElnoNoBoolColumnHeader col3 = (ElnoNoBoolColumnHeader)listView1.Columns[col];

						if (col3.Text.Equals(boolcol.Text))
						{
							if (isChecked)
							{
								wiz.BerechtigteGruppenIDs.Add(GruppenID);
							}
							else
							{
								wiz.BerechtigteGruppenIDs.Remove(GruppenID);
							}

						}

					}
				}
				
			}
		}

		#endregion


		#region Generated Code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StandortAnlegen));
			this.lblStandortDefintion = new System.Windows.Forms.Label();
			this.huDatenfeldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
			this.huDatenfeldCode = new ZenraVo.CTR.HuDatenfeldDyn();
			this.cb_alle_Lesen = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new ZenraVo.CTR.ElnoNoListView();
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
			this.huDatenfeldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.StandardBox;
			this.huDatenfeldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldBezeichnung.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldBezeichnung, "huDatenfeldBezeichnung");
			this.huDatenfeldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldBezeichnung.ColorPflichtfeld1 = System.Drawing.SystemColors.Control;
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
			this.huDatenfeldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
			// 
			// huDatenfeldCode
			// 
			this.huDatenfeldCode.Anzahl_Zeilen = 1;
			this.huDatenfeldCode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldCode.AuswahlBoxSQL = null;
			this.huDatenfeldCode.AuswahlBoxSQLSpalteID = null;
			this.huDatenfeldCode.AuswahlBoxSQLSpaltenVisible = null;
			this.huDatenfeldCode.AuswahlBoxSQLSpalteVALUE = null;
			this.huDatenfeldCode.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.StandardBox;
			this.huDatenfeldCode.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldCode.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldCode, "huDatenfeldCode");
			this.huDatenfeldCode.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldCode.ColorPflichtfeld1 = System.Drawing.SystemColors.Control;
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
			this.huDatenfeldCode.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeld_HasChanged);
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
