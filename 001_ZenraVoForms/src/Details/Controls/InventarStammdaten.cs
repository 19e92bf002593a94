/*
 * Edits the master data of one inventory item in a WinForms user control: designation, inventory
 * number, asset number, quantity and unit, plus pickers for department, goods group, location and
 * cost center, and a flow panel of extra mandatory fields that depend on the goods group. The
 * constructor binds the passed values, may work out the next free inventory number, builds the
 * four pickers in code and subscribes to change events of the global master-data collections,
 * which Dispose undoes. Each field's HasChanged handler copies the value into a private field and
 * raises InventarDetailsChanged, so the host reads current values through the properties.
 * HasChanged() and CheckInput() walk panel1 and the extra-field list to report edits and validity,
 * and ControlStatus = Standard strips the location and quantity fields.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.CTR;

using GarbeRa;
using ZenraVo.CTR.Sprache;

#endregion

namespace ZenraVo.Forms.Details.Controls
{
    #region Class Definition

    /// <summary>
    /// Fixed fields live in panel1, goods-group-specific mandatory fields in flowLayoutPanel2; both
    /// panels are filled partly by the designer and partly at runtime.
    /// </summary>
    public class InventarStammdaten : System.Windows.Forms.UserControl
    {
    

        #region PrivateVariables

        /// <summary>
        /// Mirrors the designation field; only updated by zenraVoCtrlBezeichnung_HasChanged after
        /// construction.
        /// </summary>
        private string bezeichnung = null;
		/// <summary>
		/// Null at construction means a new item, which lets the constructor choose a number when
		/// automatic numbering is on.
		/// </summary>
		private string inventarnr = null;
        private string anlagennr = "";
        
		private Abteilung abteilung = null;
		private Warengruppe warengruppe = null;
		private Standort standort = null;
		private Kostenstelle kostenstelle = null;

        /// <summary>
        /// Stored as decimal so units flagged IsDecimal can keep fractions, although the
        /// constructor receives an int.
        /// </summary>
        private decimal menge;
        private int mengeneinheitID;
        private string mengeneinheit;
        /// <summary>
        /// Unit table loaded once in the constructor and searched by ID in
        /// huDatenfeldMenge_HasChanged to read the IsDecimal column.
        /// </summary>
        private System.Data.DataTable mengeneinheiten;

        /// <summary>
        /// Defaults to Status.Standard, the first enum member, until ControlStatus is set.
        /// </summary>
        private Status status;
       
		/// <summary>
		/// Same list object the ZusatzFelder property hands out; setWarengruppenPflichtfelder
		/// clears and refills it in place.
		/// </summary>
		private List<HuDatenfeldDyn> htFelder = new List<HuDatenfeldDyn>();

        /// <summary>
        /// Only the ShowContainerStandorte setter changes this, and that cannot run before the
        /// constructor ends, so the constructor always sees true.
        /// </summary>
        private bool showContainerStandorte = true;

		#endregion

		#region Designer Definitions

		/// <summary>
		/// These four pickers are created in the constructor, not in InitializeComponent, so they
		/// stay null until their block in the constructor has run.
		/// </summary>
		private HuDatenfeld<Abteilung> huDatenfeldAbteilung;
        private HuDatenfeld<Warengruppe> huDatenfeldWarengruppe;
        private HuDatenfeld<Standort> huDatenfeldStandort;

        private HuDatenfeld<Kostenstelle> huDatenfeldKostenstelle;
 
        private HuDatenfeldDyn huDatenfeldBezeichnung;
		private HuDatenfeldDyn huDatenfeldInventarnummer;
		private FlowLayoutPanel flowLayoutPanel2;
		private HuDatenfeldDyn huDatenfeldMenge;
		private Panel panel1;
        private HuDatenfeldDyn huDatenfeldAnlagennummer;
        private HuDatenfeldDyn huDatenfeldMengeneinheit;
		private System.ComponentModel.IContainer components = null;
		#endregion

        #region CustomEvents

        /// <summary>
        /// Raised by the field handlers after the matching private field has been updated, so a
        /// listener reading the properties sees the new value.
        /// </summary>
        public event InventarDetailsChangedEventHandler InventarDetailsChanged;
        public delegate void InventarDetailsChangedEventHandler(object sender, System.EventArgs e);

		#endregion

		#region Constructors

		/// <summary>
		/// pMenge is an int here but stored in the decimal menge; all pickers and dynamic-field
		/// handlers are wired inside this constructor.
		/// </summary>
		public InventarStammdaten(Warengruppe pWG, Abteilung pAB, Kostenstelle pKST, Standort pSO, string pBezeichnung,
			int pMenge, string pInventarnummer, string pAnlagennummer, int pMengeneinheitID, string pMengeneinheit)
		{
			// Must run first: every designer field used below is created here.
			InitializeComponent();

            huDatenfeldInventarnummer.Focus();

			this.warengruppe = pWG;
			this.kostenstelle = pKST;
			this.abteilung = pAB;
			this.standort = pSO;
			this.bezeichnung = pBezeichnung;
			this.inventarnr = pInventarnummer;
			this.anlagennr = pAnlagennummer;
			this.menge = pMenge;

            this.mengeneinheitID = pMengeneinheitID;
            this.mengeneinheit = pMengeneinheit;
            
            // Must be loaded before any quantity change, since huDatenfeldMenge_HasChanged filters
            // this table.
            this.mengeneinheiten = GlobalData.DB.getMengeneinheiten();

            this.huDatenfeldBezeichnung.DAL = GlobalData.DB.DAL;
			huDatenfeldBezeichnung.ColorControl = GlobalData.fieldBackColor;

			huDatenfeldInventarnummer.SetControl(GlobalData.DB.DAL, "HUD2_INVENTARNUMMER");
			huDatenfeldInventarnummer.ColorControl = SystemColors.Control;
			// Requires at least one character and rejects any apostrophe; an empty number fails
			// the rule.
			huDatenfeldInventarnummer.Regel = new System.Text.RegularExpressions.Regex("^[^']+$");
			huDatenfeldInventarnummer.RegelToolTip = "Bitte verwenden Sie keine Sonderzeichen";


			this.huDatenfeldMenge.DAL = GlobalData.DB.DAL;
			huDatenfeldMenge.ColorControl = SystemColors.Control;
			// Accepts positive integers without leading zeros: "12" passes, "0", "012" and "1.5"
			// fail.
			huDatenfeldMenge.Regel = new System.Text.RegularExpressions.Regex("^[1-9][0-9]*$");
			huDatenfeldMenge.RegelToolTip = "Bitte geben Sie einen positiven, ganzzahligen Wert an.";

			
			huDatenfeldBezeichnung.bindControl(bezeichnung);

			// Null means a new item: with automatic numbering a number is proposed and the field
			// locked, otherwise the field is left empty for manual entry.
			if (inventarnr == null)
			{
				if (GlobalData.AutomatischeInventarnummernvergabe)
				{
					huDatenfeldInventarnummer.Berechtigt = false;
					// When no last number is stored, the configured start number is bound as it
					// is, without checking the database for it.
					string sNextInvNr = GlobalData.initField("LetzteInventarnummer");
					if (string.IsNullOrEmpty(sNextInvNr))
					{
						string sStartInvNr = GlobalData.initField("StartInventarnummer");
						huDatenfeldInventarnummer.bindControl(sStartInvNr);
					}
					else
					{
						// Starts from the stored last number itself and counts up while the number
						// already exists, keeping the digit width: "000123" taken gives "000124".
						// PadLeft never shortens, so "999" taken gives "1000"; a non-numeric value
						// parses to 0 and becomes "1" padded to the old length.
						while (GlobalData.DB.existsInventarNummer20(sNextInvNr))
						{
							long l = 0;
							long.TryParse(sNextInvNr, out l);
							sNextInvNr = (l + 1).ToString().PadLeft(sNextInvNr.Length, '0');
						}
						// The computed number only goes into the field; the inventarnr field stays
						// null until the field's HasChanged handler runs.
						huDatenfeldInventarnummer.bindControl(sNextInvNr);
					}
				}
				else
				{
                    huDatenfeldInventarnummer.bindControl(this.inventarnr);
				}

			}
			else
			{
				// An existing number is shown and, under automatic numbering, locked against
				// edits.
				huDatenfeldInventarnummer.bindControl(this.inventarnr);
				if (GlobalData.AutomatischeInventarnummernvergabe)
				{
					huDatenfeldInventarnummer.Berechtigt = false;
				}
			}

            huDatenfeldAnlagennummer.bindControl(this.anlagennr);
			huDatenfeldMenge.bindControl(this.menge);
            // The unit is bound by ID and text; a global default unit may replace it further down.
            huDatenfeldMengeneinheit.bindControl(mengeneinheitID, mengeneinheit);

            huDatenfeldInventarnummer.Select();

            // Neues Control instanzieren und auf der Maske einfügen.
            huDatenfeldWarengruppe = new HuDatenfeld<Warengruppe>();

			this.huDatenfeldWarengruppe.ColorControl = SystemColors.Control;
			this.huDatenfeldWarengruppe.Pflichtfeld = true;
			this.huDatenfeldWarengruppe.ColorPflichtfeld1 = Color.IndianRed;
			this.huDatenfeldWarengruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			this.huDatenfeldWarengruppe.Bezeichnung = "Warengruppe";
			this.huDatenfeldWarengruppe.UserRights = GlobalData.UserRights;
			this.huDatenfeldWarengruppe.IgnoreRights = true;
			// Unlike department and cost center, the goods-group picker gets the full collection,
			// so an inactive group can be bound and is flagged by the check below.
			this.huDatenfeldWarengruppe.Stammdaten = GlobalData.Warengruppen;
			this.huDatenfeldWarengruppe.bindControl(pWG);
			// Subscribed after bindControl, so the initial bind cannot reach ctrlWG_HasChanged.
			this.huDatenfeldWarengruppe.HasChanged += new HuDatenfeld<Warengruppe>.HasChangedEventHandler(this.ctrlWG_HasChanged);
			this.huDatenfeldWarengruppe.Location = new System.Drawing.Point(399, 33);
			this.huDatenfeldWarengruppe.TabIndex = 104;
			this.panel1.Controls.Add(this.huDatenfeldWarengruppe);
			if(this.huDatenfeldWarengruppe.Wert != null)
			{
				if (!this.huDatenfeldWarengruppe.Wert.Aktiv)
				{
					this.huDatenfeldWarengruppe.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldWarengruppe.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
				}
				// Reads the field set from pWG; a goods group carrying the EINZEL attribute forces
				// quantity 1 and locks the quantity field.
				if (this.warengruppe.Attribute.Contains("EINZEL"))
				{
					this.huDatenfeldMenge.bindControl(1);
					this.huDatenfeldMenge.Editierbar = false;
					this.huDatenfeldMenge.Enabled = false;
				}
				else
				{
					this.huDatenfeldMenge.Editierbar = true;
					this.huDatenfeldMenge.Enabled = true;
				}	
			}

			huDatenfeldAbteilung = new HuDatenfeld<Abteilung>();
			this.huDatenfeldAbteilung.ColorControl = SystemColors.Control;
			this.huDatenfeldAbteilung.ColorPflichtfeld1 = Color.IndianRed;
			this.huDatenfeldAbteilung.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			this.huDatenfeldAbteilung.Pflichtfeld = true;
			this.huDatenfeldAbteilung.Bezeichnung = "Abteilung";
			this.huDatenfeldAbteilung.UserRights = GlobalData.UserRights;
			this.huDatenfeldAbteilung.IgnoreRights = true;

			// Only active departments are offered here, but the Abteilungen_* listeners later
			// assign the full collection.
			this.huDatenfeldAbteilung.Stammdaten = GlobalData.Abteilungen.Aktive;
			this.huDatenfeldAbteilung.bindControl(pAB);
			this.huDatenfeldAbteilung.HasChanged += new HuDatenfeld<Abteilung>.HasChangedEventHandler(this.ctrlAB_HasChanged);
			this.huDatenfeldAbteilung.Location = new System.Drawing.Point(3, 33);
			this.huDatenfeldAbteilung.TabIndex = 103;
			this.panel1.Controls.Add(this.huDatenfeldAbteilung);
			if (this.huDatenfeldAbteilung.Wert != null)
			{
				if (!this.huDatenfeldAbteilung.Wert.Aktiv)
				{
					this.huDatenfeldAbteilung.setErrorSign(true, "Die gewählte Abteilung ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldAbteilung.setErrorSign(false, "Die gewählte Abteilung ist nicht aktiv");
				}	
			}

			// Cost center is optional: no mandatory flag and no inactive check, here or in
			// CheckInput.
			this.huDatenfeldKostenstelle = new HuDatenfeld<Kostenstelle>();
			this.huDatenfeldKostenstelle.ColorControl = SystemColors.Control;
			this.huDatenfeldKostenstelle.ColorPflichtfeld1 = Color.IndianRed;
			this.huDatenfeldKostenstelle.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			this.huDatenfeldKostenstelle.Pflichtfeld = false;
			this.huDatenfeldKostenstelle.Bezeichnung = "Kostenstelle";
			this.huDatenfeldKostenstelle.UserRights = GlobalData.UserRights;
			this.huDatenfeldKostenstelle.IgnoreRights = true;

			this.huDatenfeldKostenstelle.Stammdaten = GlobalData.Kostenstellen.Aktive;
			this.huDatenfeldKostenstelle.bindControl(pKST);
			this.huDatenfeldKostenstelle.HasChanged += new HuDatenfeld<Kostenstelle>.HasChangedEventHandler(this.ctrlKST_HasChanged);
			this.huDatenfeldKostenstelle.Location = new System.Drawing.Point(3, 93);
			this.huDatenfeldKostenstelle.TabIndex = 107;
			this.panel1.Controls.Add(this.huDatenfeldKostenstelle);

			this.huDatenfeldStandort = new HuDatenfeld<Standort>();
			this.huDatenfeldStandort.ColorControl = SystemColors.Control;
			this.huDatenfeldStandort.ColorPflichtfeld1 = Color.IndianRed;
			this.huDatenfeldStandort.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			this.huDatenfeldStandort.Pflichtfeld = true;
			this.huDatenfeldStandort.Bezeichnung = "Standort";
			this.huDatenfeldStandort.UserRights = GlobalData.UserRights;
			this.huDatenfeldStandort.IgnoreRights = true;

            // showContainerStandorte is still true at this point, so the full location list is
            // used; the setter switches it later.
            if (showContainerStandorte)
                this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte;
            else
                this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte.Stationaere;

			this.huDatenfeldStandort.bindControl(pSO);
			this.huDatenfeldStandort.HasChanged += new HuDatenfeld<Standort>.HasChangedEventHandler(this.ctrlSO_HasChanged);
			this.huDatenfeldStandort.Location = new System.Drawing.Point(3, 63);
			this.huDatenfeldStandort.TabIndex = 105;
			this.panel1.Controls.Add(this.huDatenfeldStandort);
			if (this.huDatenfeldStandort.Wert != null)
			{
				if (!this.huDatenfeldStandort.Wert.Aktiv)
				{
					this.huDatenfeldStandort.setErrorSign(true, "Der gewählte Standort ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldStandort.setErrorSign(false, "Der gewählte Standort ist nicht aktiv");
				}	
			}
			
			// The dynamic fields get their handlers only after all initial binds, so those binds
			// reach none of these handlers.
			huDatenfeldInventarnummer.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(zenraVoCtrlInventarnummer_HasChanged);
			huDatenfeldAnlagennummer.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(zenraVoCtrlAnlagennummer_HasChanged);
			huDatenfeldBezeichnung.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(zenraVoCtrlBezeichnung_HasChanged);

			huDatenfeldMenge.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldMenge_HasChanged);
            huDatenfeldMengeneinheit.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldMengeneinheit_HasChanged);

			// Registrierung für Änderungen
			GlobalData.Abteilungen.Changed += new AbteilungCollection.ChangedDelegate(Abteilungen_Changed);
			GlobalData.Abteilungen.Added += new AbteilungCollection.AddedDelegate(Abteilungen_Added);
			GlobalData.Abteilungen.Removed += new AbteilungCollection.RemovedDelegate(Abteilungen_Removed);

			// Every subscription in this block has a matching unsubscription in
			// DisposeEventHandler; adding one without the other keeps this control reachable from
			// the global collection.
			GlobalData.Standorte.Changed += new StandortDictionary.ChangedDelegate(Standorte_OnChanged);
			GlobalData.Standorte.Added += new StandortDictionary.AddedDelegate(Standorte_Added);
			GlobalData.Standorte.Removed += new StandortDictionary.RemovedDelegate(Standorte_Removed);

			GlobalData.Kostenstellen.Changed += new KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);

			GlobalData.Warengruppen.Changed += new WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);
			GlobalData.Warengruppen.Added += new WarengruppeDictionary.AddedDelegate(Warengruppen_Added);
			GlobalData.Warengruppen.Removed += new WarengruppeDictionary.RemovedDelegate(Warengruppen_Removed);

            // Feldformat setzen
            GlobalData.Feldformat.Format(this);         //Alle Panel formatieren

            //Wenn MengeneinheitID > 0 dann entsprechenden DropDownwert im Feld rausselektieren

            if (GlobalData.MengeneinheitID > 0)
            {
                // Runs the unit combo's own SQL and looks for the row whose ID equals the global
                // default unit, overriding the unit bound from pMengeneinheitID.
                string sSQL = huDatenfeldMengeneinheit.AuswahlBoxSQL;
                DataAccessParameterCollection dapc = new DataAccessParameterCollection();

                DataTable dt = GlobalData.DB.DAL.getDataTable(sSQL, dapc);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ID"] != null)
                        {
                            // IDs are compared as integers after a round trip through their string
                            // form, then the loop stops at the first match.
                            if (Convert.ToInt32(dr["ID"].ToString()).Equals(GlobalData.MengeneinheitID))
                            {
                                huDatenfeldMengeneinheit.bindControl(Convert.ToInt32(dr["ID"].ToString()), dr["Bezeichnung"].ToString());
                                break;
                            }
                        }
                    }
                }
            }

            // Runs last so the translation also reaches the pickers added to panel1 above.
            clsSprache.changeLanguage(this);

			
		}
		#endregion

        #region Externe Listener

        /// <summary>
        /// The three department listeners assign the full collection, not the Aktive subset used in
        /// the constructor.
        /// </summary>
        private void Abteilungen_Removed(object sender, AbteilungCollection.AbteilungenEventArgs e)
		{
			this.huDatenfeldAbteilung.Stammdaten = GlobalData.Abteilungen;
		}

		private void Abteilungen_Added(object sender, AbteilungCollection.AbteilungenEventArgs e)
		{
			this.huDatenfeldAbteilung.Stammdaten = GlobalData.Abteilungen;
		}

		private void Abteilungen_Changed(object sender, System.EventArgs e)
		{
			this.huDatenfeldAbteilung.Stammdaten = GlobalData.Abteilungen;
		}

		private void Warengruppen_Added(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
		{
			this.huDatenfeldWarengruppe.Stammdaten = GlobalData.Warengruppen;
		}

		private void Warengruppen_Changed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
		{
			this.huDatenfeldWarengruppe.Stammdaten = GlobalData.Warengruppen;
		}

		private void Warengruppen_Removed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
		{
			this.huDatenfeldWarengruppe.Stammdaten = GlobalData.Warengruppen;
		}

		/// <summary>
		/// Keeps the Aktive subset; cost centers only have a Changed subscription.
		/// </summary>
		private void Kostenstellen_Changed(object sender, System.EventArgs e)
		{
			this.huDatenfeldKostenstelle.Stammdaten = GlobalData.Kostenstellen.Aktive;
		}

		/// <summary>
		/// The location listeners assign the full collection regardless of ShowContainerStandorte,
		/// so a later change can undo the stationary-only filter.
		/// </summary>
		private void Standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
		{
			this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte;
		}

		private void Standorte_Added(object sender, StandortDictionary.StandortEventArgs e)
		{
			this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte;
		}

		private void Standorte_OnChanged(object sender, System.EventArgs e)
		{
			this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte;
		}
		#endregion

		/// <summary>
		/// Live list of the goods-group fields; its contents are replaced whenever
		/// setWarengruppenPflichtfelder runs.
		/// </summary>
		public List<HuDatenfeldDyn> ZusatzFelder
		{
			get
			{
				return htFelder;
			}
		}

		/// <summary>
		/// The picker properties return the controls themselves, so callers can read Wert or change
		/// settings directly.
		/// </summary>
		public HuDatenfeld<Abteilung> HuDatenfeldAbteilung
		{
			get
			{
				return huDatenfeldAbteilung;
			}
		}

		public HuDatenfeld<Kostenstelle> HuDatenfeldKostenstelle
		{
			get
			{
				return huDatenfeldKostenstelle;
			}
		}

		public HuDatenfeld<Warengruppe> HuDatenfeldWarengruppe
		{
			get
			{
				return huDatenfeldWarengruppe;
			}
		}

		public HuDatenfeld<Standort> HuDatenfeldStandort
		{
			get
			{
				return huDatenfeldStandort;
			}
		}

		public HuDatenfeldDyn HuDatenfeldMenge
		{
			get
			{
				return huDatenfeldMenge;
			}
		}

		public HuDatenfeldDyn HuDatenfeldInventarnummer
		{
			get
			{
				return huDatenfeldInventarnummer;
			}
		}

        public HuDatenfeldDyn HuDatenfeldAnlagennummer
        {
            get
            {
                return huDatenfeldAnlagennummer;
            }
        }

        public HuDatenfeldDyn HuDatenfeldMengeneinheit
        {
            get
            {
                return huDatenfeldMengeneinheit;
            }
        }

        public HuDatenfeldDyn HuDatenfeldBezeichnung
        {
			get
			{
				return huDatenfeldBezeichnung;
			}
		}

		/// <summary>
		/// Returns the constructor argument or the last value seen by the number field's handler,
		/// not the auto-computed number until that handler has run.
		/// </summary>
		public string Inventarnummer
		{
			get
			{
				return inventarnr;
			}
		}

		#region Properitys

        /// <summary>
        /// true offers all locations and any positive integer quantity; false offers only
        /// stationary locations and allows exactly "1". huDatenfeldMenge_HasChanged sets the rule
        /// again on each quantity change using this flag.
        /// </summary>
        public bool ShowContainerStandorte
        {
            get
            {
                return this.showContainerStandorte;
            }

            set
            {
                this.showContainerStandorte = value;
                if (value)
                {
                    this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte;
                    this.huDatenfeldMenge.Regel = new Regex("^[1-9][0-9]*$");
	                this.huDatenfeldMenge.RegelToolTip = "Bitte geben Sie einen positiven, ganzzahligen Wert an.";
                }
                else
                {
                    this.huDatenfeldStandort.Stammdaten = GlobalData.Standorte.Stationaere;
                    this.huDatenfeldMenge.Regel = new Regex("^1$");
                    this.huDatenfeldMenge.RegelToolTip = "Es darf jeweils nur 1 Container angelegt werden. Da Ihr Standort ansonsten nicht eindeutig wäre";
                }
            }
        }

        /// <summary>
        /// Write-only; Standard takes the location and quantity fields out of panel1, so HasChanged
        /// and CheckInput no longer look at them.
        /// </summary>
        public Status ControlStatus
        {
           set
            {
                this.status = value;
                if (status.Equals(Status.Standard))
                    removeStandortControls();
            }
        }

		/// <summary>
		/// Binds the picker as well; the two stay in step unless the picker is changed afterwards,
		/// which updates the field through ctrlAB_HasChanged.
		/// </summary>
		public Abteilung Abteilung
		{
			get
			{
				return this.abteilung;
			}

			set
			{
				this.abteilung = value;
				this.huDatenfeldAbteilung.bindControl(this.abteilung);
			}

		}

		/// <summary>
		/// value must not be null, because Attribute is read unconditionally; unlike
		/// ctrlWG_HasChanged this neither checks Aktiv nor rebuilds the goods-group fields.
		/// </summary>
		public Warengruppe Warengruppe
		{
			get
			{
				return this.warengruppe;
			}

			set
			{
				this.warengruppe = value;
				this.huDatenfeldWarengruppe.bindControl(this.warengruppe);

                if (this.warengruppe.Attribute.Contains("EINZEL"))
				{
                    this.huDatenfeldMenge.bindControl(1);
					this.huDatenfeldMenge.Editierbar = false;
					this.huDatenfeldMenge.Enabled = false;
				}
				else
				{
					this.huDatenfeldMenge.Editierbar = true;
					this.huDatenfeldMenge.Enabled = true;
				}	
            }
		}

		public Standort Standort
		{
			get
			{
				return this.standort;
			}

			set
			{
				this.standort = value;
				this.huDatenfeldStandort.bindControl(this.standort);
			}

		}

		/// <summary>
		/// Read-only; only the cost-center picker's handler updates it.
		/// </summary>
		public Kostenstelle Kostenstelle
		{
			get
			{
				return this.kostenstelle;
			}
		}

		public decimal Menge
		{
			get
			{
				return menge;
			}
		}

		public string Bezeichnung
		{
			get
			{
				return bezeichnung;
			}
		}
		#endregion

		#region Methods
        /// <summary>
        /// Locks the goods-group picker, which also stops the rebuild of extra fields from
        /// ctrlWG_HasChanged.
        /// </summary>
        public void fixiereWarengruppenFeld()
        {
            this.huDatenfeldWarengruppe.Editierbar = false;
            this.huDatenfeldWarengruppe.Enabled = false;
        }
        /// <summary>
        /// Each call takes another 30 pixels off panel1, so it should run only once.
        /// </summary>
        private void removeStandortControls()
        {
            this.panel1.Controls.Remove(huDatenfeldStandort);
            this.panel1.Controls.Remove(huDatenfeldMenge);
            this.panel1.Height -= 30;
        }
		#endregion

		#region Control Fired

		/// <summary>
		/// The field is set even when the selection is null, but only a non-null group triggers the
		/// checks and the event.
		/// </summary>
		private void ctrlWG_HasChanged(object sender, System.EventArgs e)
		{
			this.warengruppe = this.huDatenfeldWarengruppe.Wert;
			if (this.huDatenfeldWarengruppe.Wert != null)
			{
				if (!this.huDatenfeldWarengruppe.Wert.Aktiv)
				{
					this.huDatenfeldWarengruppe.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldWarengruppe.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
				}
				if (this.warengruppe.Attribute.Contains("EINZEL"))
				{
					this.huDatenfeldMenge.bindControl(1);
					this.huDatenfeldMenge.Editierbar = false;
					this.huDatenfeldMenge.Enabled = false;
				}
				else
				{
					this.huDatenfeldMenge.Editierbar = true;
					this.huDatenfeldMenge.Enabled = true;
				}
                // With the two declared statuses this condition holds for both; the rebuild uses
                // the overload without an Inventar, so values typed into the old extra fields are
                // dropped.
                if (this.status.Equals(Status.Neuanlage) || this.status==Status.Standard)
                    this.setWarengruppenPflichtfelder(huDatenfeldWarengruppe.Wert);
                if (InventarDetailsChanged != null)
                    InventarDetailsChanged(this, new System.EventArgs());
            }
		}

		/// <summary>
		/// The if without braces covers only the Aktiv check; the event is raised whether or not a
		/// department is selected.
		/// </summary>
		private void ctrlAB_HasChanged(object sender, System.EventArgs e)
		{
			this.abteilung = this.huDatenfeldAbteilung.Wert;
			if (this.huDatenfeldAbteilung.Wert != null)
				if (!this.huDatenfeldAbteilung.Wert.Aktiv)
				{
					this.huDatenfeldAbteilung.setErrorSign(true, "Die gewählte Abteilung ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldAbteilung.setErrorSign(false, "Die gewählte Abteilung ist nicht aktiv");
				}

            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

		/// <summary>
		/// No Aktiv check here; a null cost center is stored and still raises the event.
		/// </summary>
		private void ctrlKST_HasChanged(object sender, System.EventArgs e)
		{
			this.kostenstelle = this.huDatenfeldKostenstelle.Wert;
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
            }

		/// <summary>
		/// As with the goods group, the event fires only for a non-null location.
		/// </summary>
		private void ctrlSO_HasChanged(object sender, System.EventArgs e)
		{
			this.standort = this.huDatenfeldStandort.Wert;
			if (this.huDatenfeldStandort.Wert != null)
			{
				if (!this.huDatenfeldStandort.Wert.Aktiv)
				{
					this.huDatenfeldStandort.setErrorSign(true, "Der gewählte Standort ist nicht aktiv");
				}
				else
				{
					this.huDatenfeldStandort.setErrorSign(false, "Der gewählte Standort ist nicht aktiv");
				}

                if (InventarDetailsChanged != null)
                    InventarDetailsChanged(this, new System.EventArgs());
            }
		}

		/// <summary>
		/// With container locations hidden the quantity must be exactly 1. Otherwise the unit decides
		/// the quantity format: units flagged IsDecimal accept fractions and drop the rule, all other
		/// units need a positive whole number.
		/// </summary>
		private void huDatenfeldMenge_HasChanged(object sender, System.EventArgs e)
        {
            bool decimaltype = false;
            
            // Goes through the string form of WertID, so int.Parse throws if no unit is selected
            // or the ID is not numeric.
            int selectedMengeneinheit = int.Parse(this.HuDatenfeldMengeneinheit.WertID.ToString());
            // Builds a DataTable filter such as "ID = 3"; no matching row leaves decimaltype false
            // and the integer rules apply.
            string sSuche = "ID = "+selectedMengeneinheit;
            DataRow[] dt = mengeneinheiten.Select(sSuche);
            if (dt.Length > 0)
            {
                decimaltype = Convert.ToBoolean(dt[0]["IsDecimal"].ToString());
            }

            // The container restriction is checked first and wins over a decimal unit.
            if (!this.showContainerStandorte)
            {
                this.huDatenfeldMenge.Regel = new Regex("^1$");
            }
            else if (decimaltype)
            {
                this.huDatenfeldMenge.Regel = null;
            }
            else
            {
                this.huDatenfeldMenge.Regel = new Regex("^[1-9][0-9]*$");
            }

            try
            {
                // A value that does not convert throws, is reported as a warning and leaves menge
                // unchanged; a null Wert converts to 0. Either way the event below still fires.
                if (!decimaltype)
                {
                    this.menge = Convert.ToInt32(this.huDatenfeldMenge.Wert);
                }
                else
                {
                    this.menge = Convert.ToDecimal(this.huDatenfeldMenge.Wert);
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa up = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(up);
			}
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

		/// <summary>
		/// Shared by every dynamic goods-group field; it stores nothing, since their values stay in
		/// the controls and are read through ZusatzFelder.
		/// </summary>
		private void ctrl_HasChanged(object sender, System.EventArgs e)
		{
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
            }

		private void zenraVoCtrlBezeichnung_HasChanged(object sender, System.EventArgs e)
		{
			// The cast requires Wert to hold a string or null.
			this.bezeichnung =(string)huDatenfeldBezeichnung.Wert;
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

		private void zenraVoCtrlInventarnummer_HasChanged(object sender, System.EventArgs e)
		{
			this.inventarnr =(string)huDatenfeldInventarnummer.Wert;
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

        private void zenraVoCtrlAnlagennummer_HasChanged(object sender, System.EventArgs e)
        {
            this.anlagennr = (string)huDatenfeldAnlagennummer.Wert;
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

        /// <summary>
        /// The unit fields are updated only when both ID and text are present; otherwise the
        /// previous unit is kept, but the event fires anyway.
        /// </summary>
        private void huDatenfeldMengeneinheit_HasChanged(object sender, EventArgs e)
        {
            if (this.huDatenfeldMengeneinheit != null 
                && this.huDatenfeldMengeneinheit.WertID != null 
                && this.huDatenfeldMengeneinheit.Wert != null)
            {
                // Unboxing cast, so WertID has to hold a boxed int.
                this.mengeneinheitID = (int)this.huDatenfeldMengeneinheit.WertID;
                this.mengeneinheit = (string)this.huDatenfeldMengeneinheit.Wert;
            }
            if (InventarDetailsChanged != null)
                InventarDetailsChanged(this, new System.EventArgs());
		}

		/// <summary>
		/// Clearing comes first, so a null group leaves no extra fields at all. Only definition
		/// rows whose Pflichtfeld column is true become controls, each starting unbound with the
		/// definition's Regex, hint and edit flag; an empty Regex column gives a pattern that
		/// matches anything.
		/// </summary>
		public void setWarengruppenPflichtfelder(Warengruppe wg)
		{
			this.flowLayoutPanel2.Controls.Clear();
			htFelder.Clear();
			if (wg != null)
			{
				DataTable dt = GlobalData.DB.getFelderByWarengruppeLong(wg.ID);

				foreach (DataRow drFelder in dt.Rows)
				{
					if (Convert.ToBoolean(drFelder["Pflichtfeld"]))
					{
						HuDatenfeldDyn ctrl = new HuDatenfeldDyn(GlobalData.DB.DAL);
						ctrl.ColorControl = GlobalData.fieldBackColor;
						ctrl.ColorPflichtfeld1 = Color.IndianRed;
						ctrl.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
						ctrl.Pflichtfeld = true;
						ctrl.Bezeichnung = drFelder["Name"].ToString();
						ctrl.DatenTyp = drFelder["DatenTypCode"].ToString();
						ctrl.Regel = new System.Text.RegularExpressions.Regex(drFelder["Regex"].ToString());
						ctrl.RegelToolTip = drFelder["Hint"].ToString();
						ctrl.Editierbar = Convert.ToBoolean(drFelder["Editierbar"]);
						ctrl.Sichtbar = true;
						ctrl.Berechtigt = true;
						ctrl.FeldDefinitionID = Convert.ToInt32(drFelder["ID"]);

						if (Convert.ToBoolean(drFelder["SelectionBox"]))
						{
							ctrl.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBox;
						}
						else
						{
							ctrl.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
						}
						ctrl.bindControl(null);
						ctrl.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(ctrl_HasChanged);

						flowLayoutPanel2.Controls.Add(ctrl);

						htFelder.Add(ctrl);

					}
				}

			}
		}

		/// <summary>
		/// Same construction as the one-argument overload, but prefills each field from the item's
		/// stored values; Inventar must be non-null whenever wg is.
		/// </summary>
		public void setWarengruppenPflichtfelder(Warengruppe wg, Inventar Inventar)
		{
			this.flowLayoutPanel2.Controls.Clear();
			htFelder.Clear();
			if (wg != null)
			{
				DataTable dt = GlobalData.DB.getFelderByWarengruppeLong(wg.ID);
				DataTable dtWertEtr = GlobalData.DB.getInventar20Werte(Inventar.ID);

				foreach (DataRow drFelder in dt.Rows)
				{
					if (Convert.ToBoolean(drFelder["Pflichtfeld"]))
					{
						HuDatenfeldDyn ctrl = new HuDatenfeldDyn(GlobalData.DB.DAL);
						ctrl.ColorControl = GlobalData.fieldBackColor;
						ctrl.ColorPflichtfeld1 = Color.IndianRed;
						ctrl.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
						ctrl.Pflichtfeld = true;
						ctrl.Bezeichnung = drFelder["Name"].ToString();
						ctrl.DatenTyp = drFelder["DatenTypCode"].ToString();
						ctrl.Regel = new System.Text.RegularExpressions.Regex(drFelder["Regex"].ToString());
						ctrl.RegelToolTip = drFelder["Hint"].ToString();
						ctrl.Editierbar = Convert.ToBoolean(drFelder["Editierbar"]);
						ctrl.Sichtbar = true;
						ctrl.Berechtigt = true;
						ctrl.FeldDefinitionID = Convert.ToInt32(drFelder["ID"]);

						if (Convert.ToBoolean(drFelder["SelectionBox"]))
						{
							ctrl.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBox;
						}
						else
						{
							ctrl.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
						}

						// Stored values are matched to definitions by name, not by ID; if several
						// rows share a name each is bound in turn and the last one wins.
						foreach (DataRow dr in dtWertEtr.Rows)
						{
							if (dr["Name"].ToString().Equals(ctrl.Bezeichnung))
							{
								// A failed bind shows a message box and logs a warning, but the
								// field is still added, empty.
								try
								{
									ctrl.bindControl((object)dr["Wert"].ToString());
								}
								catch (Exception ex)
								{
									System.Windows.Forms.MessageBox.Show("Feld " + dr["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message);
									GarbeRa.GarbeRa up = new GarbeRa.GarbeRa("Feld " + dr["Name"].ToString() + " konnte nicht gebunden werden: " + ex.Message,
																			GarbeRa.GarbeRaLevel.WARNING, ex);
									GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
									eh.Handle(up);
								}
							}
						}

						ctrl.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(ctrl_HasChanged);

						flowLayoutPanel2.Controls.Add(ctrl);

						htFelder.Add(ctrl);
					}
				}
			}
		}




		/// <summary>
		/// Returns true at the first edited control found. Matching uses the exact runtime type, so
		/// subclasses of these field types are not counted; the goods-group fields sit in
		/// flowLayoutPanel2, so they are checked separately through htFelder.
		/// </summary>
		public bool HasChanged()
		{
			bool isDirty = false;

			foreach (Control ctrl in panel1.Controls)
			{
				if (ctrl.GetType().Equals(typeof(HuDatenfeld<Abteilung>)))
				{
					HuDatenfeld<Abteilung> ctr = (HuDatenfeld<Abteilung>)ctrl;
					if (ctr.WurdeGeaendert)
					{
						isDirty = true;
						break;
					}
				}
				else
					if (ctrl.GetType().Equals(typeof(HuDatenfeld<Kostenstelle>)))
					{
						HuDatenfeld<Kostenstelle> ctr = (HuDatenfeld<Kostenstelle>)ctrl;
						if (ctr.WurdeGeaendert)
						{
							isDirty = true;
							break;
						}
					}
					else
						if (ctrl.GetType().Equals(typeof(HuDatenfeld<Warengruppe>)))
						{
							HuDatenfeld<Warengruppe> ctr = (HuDatenfeld<Warengruppe>)ctrl;
							if (ctr.WurdeGeaendert)
							{
								isDirty = true;
								break;
							}
						}
						else
							if (ctrl.GetType().Equals(typeof(HuDatenfeld<Standort>)))
							{
								HuDatenfeld<Standort> ctr = (HuDatenfeld<Standort>)ctrl;
								if (ctr.WurdeGeaendert)
								{
									isDirty = true;
									break;
								}
							}
							else
								if (ctrl.GetType().Equals(typeof(HuDatenfeldDyn)))
								{
									HuDatenfeldDyn ctr = (HuDatenfeldDyn)ctrl;
									if(ctr.WurdeGeaendert)
									{
										isDirty = true;
										break;
									}
								}
			}

			if(!isDirty)
			{
				foreach(HuDatenfeldDyn hpFeld in htFelder)
				{
					if(hpFeld.WurdeGeaendert)
					{
						isDirty = true;
						break;
					}
				}
			}
			return isDirty;
		}

		/// <summary>
		/// Stops at the first failing control and returns false. Department, goods group and
		/// location must pass their own validation and be active; cost center only has to pass
		/// validation. For the fixed dynamic fields, an untouched empty field fails only if it is
		/// mandatory and is skipped otherwise; anything else must pass its rule and, when
		/// mandatory, be non-blank.
		/// </summary>
		public bool CheckInput(Details.Status Status)
		{
			bool korrekt = true;

			foreach (Control ctrl in panel1.Controls)
			{
				if (ctrl.GetType().Equals(typeof(HuDatenfeld<Abteilung>)))
				{
					HuDatenfeld<Abteilung> ctr = (HuDatenfeld<Abteilung>)ctrl;
					if (!ctr.IstKorrekt)
					{
						korrekt = false;
						break;
					}
					if (!ctr.Wert.Aktiv)
					{
						korrekt = false;
						break;
					}
				}
				else
					if (ctrl.GetType().Equals(typeof(HuDatenfeld<Warengruppe>)))
					{
						HuDatenfeld<Warengruppe> ctr = (HuDatenfeld<Warengruppe>)ctrl;
						if (!ctr.IstKorrekt)
						{
							korrekt = false;
							break;
						}
						if (!ctr.Wert.Aktiv)
						{
							korrekt = false;
							break;
						}
					}
					else
						if (ctrl.GetType().Equals(typeof(HuDatenfeld<Kostenstelle>)))
						{
							// KST ist kein Pflichtfeld
							HuDatenfeld<Kostenstelle> ctr = (HuDatenfeld<Kostenstelle>)ctrl;
							if (!ctr.IstKorrekt)
							{
								korrekt = false;
								break;
							}
						}
						else
							if (ctrl.GetType().Equals(typeof(HuDatenfeld<Standort>)))
							{
								HuDatenfeld<Standort> ctr = (HuDatenfeld<Standort>)ctrl;
								if (!ctr.IstKorrekt)
								{
									korrekt = false;
									break;
								}
								if (!ctr.Wert.Aktiv)
								{
									korrekt = false;
									break;
								}
							}
							else
								if (ctrl.GetType().Equals(typeof(HuDatenfeldDyn)))
								{
									HuDatenfeldDyn ctr = (HuDatenfeldDyn)ctrl;
									if (!ctr.WurdeGeaendert && ctr.Wert == null && ctr.Pflichtfeld)
									{
										korrekt = false;
										break;
									}
									else
										if (!ctr.WurdeGeaendert && ctr.Wert == null && !ctr.Pflichtfeld)
										{
											continue;
										}
									if (!ctr.IstKorrekt || (ctr.Wert.ToString().Trim().Length == 0 && ctr.Pflichtfeld))
									{
										korrekt = false;
										break;
									}
								}
			}

			// Extra fields are checked only when panel1 passed; any of them failing validation or
			// holding only whitespace, such as "  ", fails the whole check.
			if(korrekt)
			{
				foreach(HuDatenfeldDyn hpFeld in htFelder)
				{
					// Bei bool'schen Werte sind null-Werte zulässig
					if (hpFeld.IstKorrekt && (hpFeld.DatenTyp == "BIT" || hpFeld.DatenTyp == "SPLITTER") && hpFeld.Wert == null)
					{ }
					else if (!hpFeld.IstKorrekt || (hpFeld.Wert != null && (hpFeld.Wert.ToString().Trim().Length == 0)))
					{
						korrekt = false;
						break;
					}	
				}
			}

			return korrekt;
		}

		#endregion

		#region IDisposable


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls false.</param>
		protected override void Dispose(bool disposing)
		{
			// Unsubscribes from the global collections before the base disposal.
			DisposeEventHandler();
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Removing works with fresh delegate instances because delegates compare equal by target
		/// and method.
		/// </summary>
		private void DisposeEventHandler()
		{
			// Abmeldung von Änderungen
			GlobalData.Abteilungen.Changed -= new AbteilungCollection.ChangedDelegate(Abteilungen_Changed);
			GlobalData.Abteilungen.Added -= new AbteilungCollection.AddedDelegate(Abteilungen_Added);
			GlobalData.Abteilungen.Removed -= new AbteilungCollection.RemovedDelegate(Abteilungen_Removed);

			GlobalData.Standorte.Changed -= new StandortDictionary.ChangedDelegate(Standorte_OnChanged);
			GlobalData.Standorte.Added -= new StandortDictionary.AddedDelegate(Standorte_Added);
			GlobalData.Standorte.Removed -= new StandortDictionary.RemovedDelegate(Standorte_Removed);

			GlobalData.Kostenstellen.Changed -= new KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);

			GlobalData.Warengruppen.Changed -= new WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);
			GlobalData.Warengruppen.Added -= new WarengruppeDictionary.AddedDelegate(Warengruppen_Added);
			GlobalData.Warengruppen.Removed -= new WarengruppeDictionary.RemovedDelegate(Warengruppen_Removed);
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventarStammdaten));
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.huDatenfeldMengeneinheit = new ZenraVo.CTR.HuDatenfeldDyn();
			this.huDatenfeldAnlagennummer = new ZenraVo.CTR.HuDatenfeldDyn();
			this.huDatenfeldInventarnummer = new ZenraVo.CTR.HuDatenfeldDyn();
			this.huDatenfeldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
			this.huDatenfeldMenge = new ZenraVo.CTR.HuDatenfeldDyn();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.huDatenfeldMengeneinheit);
			this.panel1.Controls.Add(this.huDatenfeldAnlagennummer);
			this.panel1.Controls.Add(this.huDatenfeldInventarnummer);
			this.panel1.Controls.Add(this.huDatenfeldBezeichnung);
			this.panel1.Controls.Add(this.huDatenfeldMenge);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// huDatenfeldMengeneinheit
			// 
			this.huDatenfeldMengeneinheit.Anzahl_Zeilen = 1;
			this.huDatenfeldMengeneinheit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldMengeneinheit.AuswahlBoxSQL = "Select ID, Bezeichnung from tbl_Inventar_mengeneinheiten WHERE Bezeichnung IS NOT NUL" +
    "L ORDER BY Bezeichnung ASC";
			this.huDatenfeldMengeneinheit.AuswahlBoxSQLSpalteID = "ID";
			this.huDatenfeldMengeneinheit.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
			this.huDatenfeldMengeneinheit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
			this.huDatenfeldMengeneinheit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Combobox;
			this.huDatenfeldMengeneinheit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldMengeneinheit.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldMengeneinheit, "huDatenfeldMengeneinheit");
			this.huDatenfeldMengeneinheit.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldMengeneinheit.ColorPflichtfeld1 = System.Drawing.Color.White;
			this.huDatenfeldMengeneinheit.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.huDatenfeldMengeneinheit.DatenTyp = "integer";
			this.huDatenfeldMengeneinheit.Default = null;
			this.huDatenfeldMengeneinheit.Editierbar = false;
			this.huDatenfeldMengeneinheit.FeldDefinitionID = 0;
			this.huDatenfeldMengeneinheit.Maskiert = false;
			this.huDatenfeldMengeneinheit.MaximaleBreite = false;
			this.huDatenfeldMengeneinheit.MaxLength = 50;
			this.huDatenfeldMengeneinheit.Name = "huDatenfeldMengeneinheit";
			this.huDatenfeldMengeneinheit.Pflichtfeld = true;
			this.huDatenfeldMengeneinheit.Regel = null;
			this.huDatenfeldMengeneinheit.RegelToolTip = null;
			this.huDatenfeldMengeneinheit.Sichtbar = true;
			this.huDatenfeldMengeneinheit.Spaltenname = "Inventarnummer";
			this.huDatenfeldMengeneinheit.Wert = null;
			this.huDatenfeldMengeneinheit.WertID = null;
			// 
			// huDatenfeldAnlagennummer
			// 
			this.huDatenfeldAnlagennummer.Anzahl_Zeilen = 1;
			this.huDatenfeldAnlagennummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldAnlagennummer.AuswahlBoxSQL = null;
			this.huDatenfeldAnlagennummer.AuswahlBoxSQLSpalteID = null;
			this.huDatenfeldAnlagennummer.AuswahlBoxSQLSpaltenVisible = null;
			this.huDatenfeldAnlagennummer.AuswahlBoxSQLSpalteVALUE = null;
			this.huDatenfeldAnlagennummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
			this.huDatenfeldAnlagennummer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldAnlagennummer.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldAnlagennummer, "huDatenfeldAnlagennummer");
			this.huDatenfeldAnlagennummer.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldAnlagennummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.huDatenfeldAnlagennummer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.huDatenfeldAnlagennummer.DatenTyp = "varchar";
			this.huDatenfeldAnlagennummer.Default = null;
			this.huDatenfeldAnlagennummer.Editierbar = true;
			this.huDatenfeldAnlagennummer.FeldDefinitionID = 0;
			this.huDatenfeldAnlagennummer.Maskiert = false;
			this.huDatenfeldAnlagennummer.MaximaleBreite = false;
			this.huDatenfeldAnlagennummer.MaxLength = 50;
			this.huDatenfeldAnlagennummer.Name = "huDatenfeldAnlagennummer";
			this.huDatenfeldAnlagennummer.Pflichtfeld = false;
			this.huDatenfeldAnlagennummer.Regel = null;
			this.huDatenfeldAnlagennummer.RegelToolTip = null;
			this.huDatenfeldAnlagennummer.Sichtbar = true;
			this.huDatenfeldAnlagennummer.Spaltenname = "Inventarnummer";
			this.huDatenfeldAnlagennummer.Wert = null;
			this.huDatenfeldAnlagennummer.WertID = null;
			// 
			// huDatenfeldInventarnummer
			// 
			this.huDatenfeldInventarnummer.Anzahl_Zeilen = 1;
			this.huDatenfeldInventarnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldInventarnummer.AuswahlBoxSQL = null;
			this.huDatenfeldInventarnummer.AuswahlBoxSQLSpalteID = null;
			this.huDatenfeldInventarnummer.AuswahlBoxSQLSpaltenVisible = null;
			this.huDatenfeldInventarnummer.AuswahlBoxSQLSpalteVALUE = null;
			this.huDatenfeldInventarnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
			this.huDatenfeldInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldInventarnummer.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldInventarnummer, "huDatenfeldInventarnummer");
			this.huDatenfeldInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.White;
			this.huDatenfeldInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.huDatenfeldInventarnummer.DatenTyp = "varchar";
			this.huDatenfeldInventarnummer.Default = null;
			this.huDatenfeldInventarnummer.Editierbar = true;
			this.huDatenfeldInventarnummer.FeldDefinitionID = 0;
			this.huDatenfeldInventarnummer.Maskiert = false;
			this.huDatenfeldInventarnummer.MaximaleBreite = false;
			this.huDatenfeldInventarnummer.MaxLength = 50;
			this.huDatenfeldInventarnummer.Name = "huDatenfeldInventarnummer";
			this.huDatenfeldInventarnummer.Pflichtfeld = true;
			this.huDatenfeldInventarnummer.Regel = null;
			this.huDatenfeldInventarnummer.RegelToolTip = null;
			this.huDatenfeldInventarnummer.Sichtbar = true;
			this.huDatenfeldInventarnummer.Spaltenname = "Inventarnummer";
			this.huDatenfeldInventarnummer.Wert = null;
			this.huDatenfeldInventarnummer.WertID = null;
			// 
			// huDatenfeldBezeichnung
			// 
			this.huDatenfeldBezeichnung.Anzahl_Zeilen = 1;
			this.huDatenfeldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldBezeichnung.AuswahlBoxSQL = "Select Distinct Bezeichnung from tbl_Inventar WHERE Bezeichnung IS NOT NULL ORDER BY" +
    " Bezeichnung ASC";
			this.huDatenfeldBezeichnung.AuswahlBoxSQLSpalteID = "Bezeichnung";
			this.huDatenfeldBezeichnung.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
			this.huDatenfeldBezeichnung.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
			this.huDatenfeldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Combobox;
			this.huDatenfeldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldBezeichnung.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldBezeichnung, "huDatenfeldBezeichnung");
			this.huDatenfeldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.White;
			this.huDatenfeldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.huDatenfeldBezeichnung.DatenTyp = "varchar";
			this.huDatenfeldBezeichnung.Default = null;
			this.huDatenfeldBezeichnung.Editierbar = true;
			this.huDatenfeldBezeichnung.FeldDefinitionID = 0;
			this.huDatenfeldBezeichnung.Maskiert = false;
			this.huDatenfeldBezeichnung.MaximaleBreite = false;
			this.huDatenfeldBezeichnung.MaxLength = 150;
			this.huDatenfeldBezeichnung.Name = "huDatenfeldBezeichnung";
			this.huDatenfeldBezeichnung.Pflichtfeld = true;
			this.huDatenfeldBezeichnung.Regel = null;
			this.huDatenfeldBezeichnung.RegelToolTip = null;
			this.huDatenfeldBezeichnung.Sichtbar = true;
			this.huDatenfeldBezeichnung.Spaltenname = "name";
			this.huDatenfeldBezeichnung.Wert = null;
			this.huDatenfeldBezeichnung.WertID = null;
			// 
			// huDatenfeldMenge
			// 
			this.huDatenfeldMenge.Anzahl_Zeilen = 1;
			this.huDatenfeldMenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.huDatenfeldMenge.AuswahlBoxSQL = null;
			this.huDatenfeldMenge.AuswahlBoxSQLSpalteID = null;
			this.huDatenfeldMenge.AuswahlBoxSQLSpaltenVisible = null;
			this.huDatenfeldMenge.AuswahlBoxSQLSpalteVALUE = null;
			this.huDatenfeldMenge.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
			this.huDatenfeldMenge.BackColor = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldMenge.Berechtigt = true;
			resources.ApplyResources(this.huDatenfeldMenge, "huDatenfeldMenge");
			this.huDatenfeldMenge.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.huDatenfeldMenge.ColorPflichtfeld1 = System.Drawing.Color.White;
			this.huDatenfeldMenge.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.huDatenfeldMenge.DatenTyp = "varchar";
			this.huDatenfeldMenge.Default = null;
			this.huDatenfeldMenge.Editierbar = true;
			this.huDatenfeldMenge.FeldDefinitionID = 0;
			this.huDatenfeldMenge.Maskiert = false;
			this.huDatenfeldMenge.MaximaleBreite = false;
			this.huDatenfeldMenge.MaxLength = 8;
			this.huDatenfeldMenge.Name = "huDatenfeldMenge";
			this.huDatenfeldMenge.Pflichtfeld = true;
			this.huDatenfeldMenge.Regel = null;
			this.huDatenfeldMenge.RegelToolTip = null;
			this.huDatenfeldMenge.Sichtbar = true;
			this.huDatenfeldMenge.Spaltenname = "";
			this.huDatenfeldMenge.Wert = null;
			this.huDatenfeldMenge.WertID = null;
			// 
			// InventarStammdaten
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.panel1);
			this.Name = "InventarStammdaten";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Standard is the default value of the status field; setting it through ControlStatus
        /// removes the location and quantity fields.
        /// </summary>
        public enum Status
        {
            Standard,
            /// <summary>
            /// Besides Standard, the only status that lets a goods-group change rebuild the extra
            /// mandatory fields.
            /// </summary>
            Neuanlage
        }
	}
	#endregion
}
