/*
 * Creates a new location node or edits an existing one in a tree whose levels come from a
 * StandortDefinition. The constructor picks the mode, remembers the parent and edited node, and
 * sets each field's label and input rule from the level's IndexLaenge. On load, a new node gets
 * the next free code for its level and parent. Saving validates with checkAngaben, asks
 * StandortBuilder whether the code is already taken, and only then inserts or updates the node,
 * which keeps the global and in-memory collections in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR;
using ZenraVo.ITF;

namespace ZenraVo.Forms.Verwaltung2.Standorte
{
	public partial class StandortVerwalten : System.Windows.Forms.Form
	{
		#region Members
		/// <summary>
		/// Neu creates a child of the passed location, or a top-level node when it is null;
		/// Aktualisieren edits the passed location itself.
		/// </summary>
		public enum Status { Neu, Aktualisieren };
		private StandortVerwalten.Status myStatus;
		/// <summary>
		/// Parent of the node being created or edited; null means the node sits on the first level
		/// (index 0) of the definition.
		/// </summary>
		private Standort vaterStandort = null;
		private Standort aenderStandort = null;
		private StandortDefinition standortDefinition;
		private StandortBuilder standortBuilder;
		/// <summary>
		/// Result of the last code-uniqueness check; it is set and read only inside
		/// btnSpeichern_Click.
		/// </summary>
		private bool doubleCode;
		#endregion Members

		#region Constructor
		/// <summary>
		/// The meaning of pStandort depends on pStatus: the parent (may be null) for Neu, the node
		/// to edit for Aktualisieren, where its Parent is read at once.
		/// </summary>
		public StandortVerwalten(StandortVerwalten.Status pStatus, Standort pStandort, StandortDefinition pStandortDefinition)
		{
			myStatus = pStatus;

			// Only the ID of the passed definition is used; from here on the instance held in
			// GlobalData.StandortDefinitionen is the one read.
			standortDefinition = GlobalData.StandortDefinitionen[pStandortDefinition.ID];
			standortBuilder = new StandortBuilder(GlobalData.DB.DAL);
			doubleCode = false;
			// The controls exist only after this call, so every field setting below must come
			// after it.
			InitializeComponent();

			//Textfelder mit Regexregeln synchronisieren
			Regex r = new Regex("^[^';]*$");
			// Accepts any text without an apostrophe or a semicolon, the empty string included.
			this.feldBezeichnung.Regel = r;
			this.feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);

			//Design der Oberfläche anpassen
			GlobalData.Feldformat.Format(this);

			// Works because the designer sets KeyPreview, so the form sees key presses before the
			// focused field.
			this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

			if (myStatus.Equals(StandortVerwalten.Status.Neu))
			{
				this.Text = GlobalData.ResourceManager.GetString("Autogen487", GlobalData.CultureInfo);
				vaterStandort = pStandort;
				if (vaterStandort == null)
				{
					this.feldVaterBez.Visible = false;
					// The hidden parent field would leave a gap, so the dialog shrinks by its
					// height.
					this.Height -= this.feldVaterBez.Height;
					// A new top-level node starts as active.
					feldAktiv.bindControl(true);

					int anzahlStellen = standortDefinition.StandortDefinitionenFelder[0].IndexLaenge;

					this.feldBezeichnung.Bezeichnung = standortDefinition.StandortDefinitionenFelder[0].Bezeichnung;
					this.feldBezeichnung.Regel = new Regex("^[^';]*$");
					this.feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
					// The code must be exactly IndexLaenge letters or digits; with IndexLaenge 3
					// the rule is ^[a-zA-Z0-9]{3}$, so "A01" passes and "A1" or "A012" fails.
					this.feldCode.Regel = new Regex("^[a-zA-Z0-9]{" + anzahlStellen + "}$");
					this.feldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);
					this.feldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen490", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);
				}
				else
				{
					// A child belongs to the level right after its parent's, hence index + 1 in
					// the lookups below.
					int index = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld);

					int anzahlStellen = standortDefinition.StandortDefinitionenFelder[index + 1].IndexLaenge;

					this.feldBezeichnung.Bezeichnung = standortDefinition.StandortDefinitionenFelder[index + 1].Bezeichnung;
					this.feldBezeichnung.Regel = new Regex("^[^';]*$");
					this.feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
					this.feldCode.Regel = new Regex("^[a-zA-Z0-9]{" + anzahlStellen + "}$");
					this.feldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);
					this.feldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen490", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);

					feldVaterBez.bindControl(vaterStandort.Bezeichnung);
					// A new child takes the parent's Aktiv flag as its default.
					feldAktiv.bindControl(vaterStandort.Aktiv);
				}
				// Save stays off until Pflichtfelder_Changed sees both required fields valid.
				this.btnSpeichern.Enabled = false;
			}
			else if (myStatus.Equals(StandortVerwalten.Status.Aktualisieren))
			{
				this.Text = GlobalData.ResourceManager.GetString("Autogen492", GlobalData.CultureInfo);
				// The parent is kept so that saving can check the code against the node's
				// siblings.
				vaterStandort = pStandort.Parent;
				this.feldVaterBez.Visible = false;
				this.Height -= this.feldVaterBez.Height;
				aenderStandort = pStandort;

				this.feldBezeichnung.bindControl(pStandort.Bezeichnung);
				this.feldCode.bindControl(pStandort.Code);
				this.feldAktiv.bindControl(pStandort.Aktiv);

				//Regulärextrest-Regel für das geänderte Feld
				int index = aenderStandort.Definition.StandortDefinitionenFelder.GetIndex(aenderStandort.Feld);
				// An edited node stays on its own level, so its index is used without + 1.
				int anzahlStellen = standortDefinition.StandortDefinitionenFelder[index].IndexLaenge;

				this.feldBezeichnung.Bezeichnung = standortDefinition.StandortDefinitionenFelder[index].Bezeichnung;
				this.feldBezeichnung.Regel = new Regex("^[^';]*$");
				this.feldBezeichnung.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen486", GlobalData.CultureInfo);
				this.feldCode.Regel = new Regex("^[a-zA-Z0-9]{" + anzahlStellen + "}$");
				this.feldCode.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen488", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen489", GlobalData.CultureInfo);
				this.feldCode.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen490", GlobalData.CultureInfo) + anzahlStellen + GlobalData.ResourceManager.GetString("Autogen491", GlobalData.CultureInfo);

				//Prüfen ob sich der Knoten oder die Kindknoten schon im Einsatz sind.
				//Dann Code nicht ändern lassen
				bool imEinsatz = false;
				//eigenen Knoten prüfen
				if (standortBuilder.checkOnInventory(pStandort) == true)
				{
					imEinsatz = true;
				}
				else
				{ //ChildKnoten prüfen
					// Descendants are searched only when the node itself is not in use, and the
					// loop stops at the first descendant that is.
					foreach (Standort st in pStandort.ChildsRekursiv.Values)
					{
						if (standortBuilder.checkOnInventory(st) == true)
						{
							imEinsatz = true;
							break;
						}
					}
				}
				if (imEinsatz == true)
				{
					// The code is locked while the node or any descendant is in use, and the field
					// shows a warning with both texts.
					this.feldCode.Editierbar = false;
					this.feldCode.setWarningSign(true, GlobalData.ResourceManager.GetString("Autogen496", GlobalData.CultureInfo) + "\n" + GlobalData.ResourceManager.GetString("Autogen497", GlobalData.CultureInfo));
				}
			}

			//Design der Oberfläche anpassen
			GlobalData.Feldformat.Format(this);
			// Runs last, after every label and tooltip above has been set.
			CTR.Sprache.clsSprache.changeLanguage(this);
		}
		#endregion Constructor

		#region Event-Methods
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			if (checkAngaben())
			{
				//Aktuelles Standortfeld und vaterID um den Code auf Doppeltheit zu prüfen
				int aktStandortDefFeldKey = 0;
				// Stays null for a top-level node. In edit mode vaterStandort is the parent, so
				// the key computed below is the edited node's own level.
				int? vaterID = null;
				if (vaterStandort != null)
				{
					aktStandortDefFeldKey = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld) + 1;
					vaterID = vaterStandort.ID;
				}
				int? standortID = null;
				if (aenderStandort != null)
				{
					// Stays null when a new node is being created.
					standortID = aenderStandort.ID;
				}
				// Checks the entered code against the definition, the level field, the parent and
				// the edited node's ID.
				doubleCode = standortBuilder.checkCode(this.standortDefinition.ID, this.standortDefinition.StandortDefinitionenFelder[aktStandortDefFeldKey].ID, Convert.ToString(this.feldCode.Wert), vaterID, standortID);

				if (!doubleCode)
				{
					if (myStatus.Equals(StandortVerwalten.Status.Neu))
					{
						if (vaterStandort == null)
						{
							//Erste Ebene -> kein ParentNode

							if (checkAngaben())
							{
								// The node is inserted first because the rights entry and the
								// rights dialog both need its new ID.
								Standort neuStandort = standortBuilder.insertStandort(null, this.feldBezeichnung.Wert.ToString(), standortDefinition.StandortDefinitionenFelder[0], this.feldCode.Wert.ToString(), Convert.ToBoolean(feldAktiv.Wert), true, standortDefinition, GlobalData.CreateStandortToUpper);
								GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Standort", neuStandort.ID.ToString());

								DlgRechteVergabe dlgRecht = new DlgRechteVergabe(neuStandort.ID.ToString(), "ZenraVo.BLL.Standort", GlobalData.UserRights, GlobalData.DB.DAL);
								// The rights dialog is modal, so the node is added to
								// GlobalData.Standorte and the form closed only after it is
								// dismissed.
								dlgRecht.ShowDialog();

								GlobalData.Standorte.Add(neuStandort.ID, neuStandort);
								this.Close();
							}
						}
						else
						{
							if (checkAngaben())
							{
								int index = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld) + 1;
								Standort neuStandort = standortBuilder.insertStandort(vaterStandort, feldBezeichnung.Wert.ToString(), vaterStandort.Definition.StandortDefinitionenFelder[index], feldCode.Wert.ToString(), Convert.ToBoolean(feldAktiv.Wert), true, vaterStandort.Definition, GlobalData.CreateStandortToUpper);
								// The parent's in-memory child list is updated as well as the
								// global list, so the tree shows the new node without a reload.
								vaterStandort.Childs.Add(neuStandort.ID, neuStandort);

								GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Standort", neuStandort.ID.ToString ());
								DlgRechteVergabe dlgRecht = new DlgRechteVergabe(neuStandort.ID.ToString(), "ZenraVo.BLL.Standort", GlobalData.UserRights, GlobalData.DB.DAL);
								dlgRecht.ShowDialog();

								GlobalData.Standorte.Add(neuStandort.ID, neuStandort);
								this.Close();
							}
						}
					}
					else
					{
						int index = this.aenderStandort.Definition.StandortDefinitionenFelder.GetIndex(this.aenderStandort.Feld);
						// The length is checked again here. With IndexLaenge 4 and code "AB", the
						// message ends in "4 2" and the form stays open.
						if (this.feldCode.Wert.ToString().Length != this.standortDefinition.StandortDefinitionenFelder[index].IndexLaenge)
						{
							System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen493", GlobalData.CultureInfo) + this.standortDefinition.StandortDefinitionenFelder[index].IndexLaenge + " " + this.feldCode.Wert.ToString().Length);
						}
						else
						{
							standortBuilder.updateStandort(this.aenderStandort, this.feldBezeichnung.Wert.ToString(), this.feldCode.Wert.ToString(), Convert.ToBoolean(feldAktiv.Wert), GlobalData.CreateStandortToUpper);
							this.Close();
						}
					}
				}
				else
				{
					// A duplicate code leaves the form open so the user can change it.
					System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen494", GlobalData.CultureInfo));
				}
			}
		}
		#endregion Event-Methods

		#region Methods
		/// <summary>
		/// Returns true only when both fields pass their rules and the code length equals the
		/// level's IndexLaenge. If a rule fails it returns false with no message; any other failure
		/// shows a message.
		/// </summary>
		private bool checkAngaben()
		{
			if (this.feldBezeichnung.IstKorrekt && this.feldCode.IstKorrekt)
			{
				string stellen = this.feldCode.Wert.ToString();
				if (vaterStandort != null && myStatus.Equals(StandortVerwalten.Status.Neu))
				{
					int index = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld);
					// zaehler is the last valid level index. With three levels and the parent on
					// index 2, 3 > 2, so no child level exists and the save is refused.
					int zaehler = vaterStandort.Definition.StandortDefinitionenFelder.Count - 1;
					if ((index + 1) > zaehler)
					{
						System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen495", GlobalData.CultureInfo));
						return false;
					}
					int laenge = this.standortDefinition.StandortDefinitionenFelder[index + 1].IndexLaenge;
					if (stellen.Length != laenge)
					{
						System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen493", GlobalData.CultureInfo));
						return false;
					}
					return true;
				}
				else
				{
					// Covers top-level creation and every edit; the length comes from the level
					// after the parent, or from level 0 when there is no parent.
					int indexLaenge = 0;

					if (vaterStandort != null)
					{
						int index = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld) + 1;
						indexLaenge = standortDefinition.StandortDefinitionenFelder[index].IndexLaenge;
					}
					else
						indexLaenge = standortDefinition.StandortDefinitionenFelder[0].IndexLaenge;

					if (stellen.Length != indexLaenge)
					{
						System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen493", GlobalData.CultureInfo));
						return false;
					}
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Attached in the designer to HasChanged of both required fields, so Save follows every
		/// edit of either field.
		/// </summary>
		private void Pflichtfelder_Changed(object sender, EventArgs e)
		{
			if (this.feldBezeichnung.IstKorrekt && this.feldCode.IstKorrekt)
			{
				this.btnSpeichern.Enabled = true;
			}
			else
			{
				this.btnSpeichern.Enabled = false;
			}
		}
		#endregion Methods

		#region EigeneMethoden
		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Only new nodes get a proposed code; in edit mode the code bound in the constructor
		/// stays.
		/// </summary>
		private void StandortVerwalten_Load(object sender, EventArgs e)
		{
			int anzahlStellen = 0;
 			StandortDefinitionFeld feld;
			string code = null;
			if (this.myStatus == StandortVerwalten.Status.Neu)
			{
				if (vaterStandort != null)
				{
					int index = vaterStandort.Definition.StandortDefinitionenFelder.GetIndex(vaterStandort.Feld);
					anzahlStellen = standortDefinition.StandortDefinitionenFelder[index + 1].IndexLaenge;
					feld = standortDefinition.StandortDefinitionenFelder[index + 1];
					// The number sequence is limited to codes of the same definition, level and
					// parent, so sibling codes count up on their own.
					string whereClause = "TYPID = " + standortDefinition.ID + " AND FELDID = " + feld.ID + " AND PARENTID = " + vaterStandort.ID;
					NummernkreisGenerator nkg = new NummernkreisGenerator(GlobalData.DB.DAL, anzahlStellen, "TBL_STANDORTE", "CODE", whereClause);
					nkg.Mode = NummernkreisGenerator.ModeEnum.Autoincrement;
					code = nkg.NextAvailable();
				}
				else
				{
					anzahlStellen = standortDefinition.StandortDefinitionenFelder[0].IndexLaenge;
					feld = standortDefinition.StandortDefinitionenFelder[0];
					// Top-level nodes have no parent, so the filter asks for PARENTID IS NULL.
					string whereClause = "TYPID = " + standortDefinition.ID + " AND FELDID = " + feld.ID + " AND PARENTID IS NULL";
					NummernkreisGenerator nkg = new NummernkreisGenerator(GlobalData.DB.DAL, anzahlStellen, "TBL_STANDORTE", "CODE", whereClause);
					nkg.Mode = NummernkreisGenerator.ModeEnum.Autoincrement;
					code = nkg.NextAvailable();
				}
				// The proposed code already has the level's length, and the user can still change
				// it before saving.
				this.feldCode.bindControl(code);
			}
		}
		#endregion EigeneMethoden
	}
}
