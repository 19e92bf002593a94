/*
 * A docked plugin window that a plugin host drives through IPlugin. Initialize copies the host's
 * data access, rights, master data and user into the shared static Global, then readConfig
 * overlays settings from the assembly's own .config file. On load, the form builds a location
 * picker and a print switch in the top panel and puts an overview control and an issue control on
 * the two tab pages. Edits in either field are written straight back to Global, and a location
 * change is passed to the overview through KKStandortChanged. Initialize must run before the form
 * loads, because the load handler reads Global.DAL, Global.Host and Global.Standorte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZenraVo.ITF;
using ZenraVo.BLL;
using GarbeRa;
using System.Reflection;
using System.IO;
using LorvaRio.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace LorvaRio
{
	public partial class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent, IPlugin
	{
		/// <summary>
		/// Both controls stay null until frmMain_Load creates them.
		/// </summary>
		ctrlAusgabeAnPerson ctrAusgabeAnPerson = null;
		ctrlOverview ctrOverview = null;

		#region Felder

		private string m_id = null;
		/// <summary>
		/// These are defaults: readConfig replaces m_Name and m_CodeKey with Global.Name and
		/// Global.CodeKey once it gets past its setting reads.
		/// </summary>
		private string m_Name = "Schluesselverwaltung";
		private string m_CodeKey = "LorvaRio";
		private Image m_myIntroImage = ZenraVo.BLL.Global.ModSchluesselverwaltung;
		private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModSchluesselverwaltungHover;
		private ZenraVo.CTR.HuDatenfeld<Standort> feldStandort;
		private	ZenraVo.CTR.HuDatenfeldDyn feldDrucken;
		#endregion

		#region Konstruktoren/Dekonstruktoren

		public frmMain()
		{
			InitializeComponent();
			this.Icon = global::LorvaRio.Properties.Resources.schlüssel;
		}

		#endregion

		#region Propertys

		public DockContent Form
		{
			get { return this; }
		}
		public string PluginName
		{
			get { return m_Name; }
		}
		public string CodeKey
		{
			get { return m_CodeKey; }
		}
		public Image myIntroImage
		{
			get { return m_myIntroImage; }
		}
		public Image myIntroImageHover
		{
			get { return m_myIntroImageHover; }
		}
		public string objectID
		{
			get { return m_id; }
			set { m_id = value; }
		} 
		/// <summary>
		/// The plugin offers none of these extensions or XML documents to the host, so each getter
		/// returns null.
		/// </summary>
		public InventarExtension invExt
		{
			get { return null; }
		}
		public PersonalExtension personalExt
		{
			get { return null; }
		}
		public ObjektExtension objektExt
		{
			get { return null; }
		}
		public XmlDocument verwaltungXML
		{
			get { return null; }
		}
		public XmlDocument widgetXML
		{
			get { return null; }
		}

		private IPluginHost m_Host = null;
		public IPluginHost Host
		{
			get { return m_Host; }
		}

		#endregion

		#region Methoden 

		/// <summary>
		/// Global.usedAttributes is rebuilt on every call, with "SCHLUESSELVERWALTUNG" first and
		/// then each comma-separated Attribute entry, duplicates dropped. For example, "A,B,A"
		/// gives [SCHLUESSELVERWALTUNG, A, B]. Entries are not trimmed, so "A, B" yields "A" and "
		/// B".
		/// </summary>
		private void readConfig()
		{
			try
			{
				Global.usedAttributes = new List<string>();
				System.Configuration.ExeConfigurationFileMap configMap = new System.Configuration.ExeConfigurationFileMap();
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
				
				if(!Global.usedAttributes.Contains("SCHLUESSELVERWALTUNG") ) 
					Global.usedAttributes.Add("SCHLUESSELVERWALTUNG");

				// The file is looked up beside the executing assembly as its full path plus
				// ".config". If it is missing, the other Global settings keep their earlier
				// values.
				configMap.ExeConfigFilename = asm.Location + ".config";
				if (System.IO.File.Exists(configMap.ExeConfigFilename))
				{
					System.Configuration.Configuration cAss = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configMap,System.Configuration.ConfigurationUserLevel.None);
					// Every key read here must exist and parse. A missing key or a bad number or
					// bool throws and jumps to the catch, so the settings after it are not applied
					// and neither are TabText, m_Name and m_CodeKey. Double.Parse uses the current
					// culture's decimal separator.
					string[] attr = cAss.AppSettings.Settings["Attribute"].Value.Split(',');
					foreach (string att in attr)
					{
						if(!Global.usedAttributes.Contains(att)) Global.usedAttributes.Add(att);
					}
					Global.Name = cAss.AppSettings.Settings["Name"].Value;
					Global.InventarName = cAss.AppSettings.Settings["InventarName"].Value;
					Global.ReportBasis = cAss.AppSettings.Settings["ReportBasisName"].Value;
					Global.CodeKey = cAss.AppSettings.Settings["CodeKey"].Value;
					Global.StandortIDKleiderkammer = Convert.ToInt32(cAss.AppSettings.Settings["KK_StandortID"].Value);
					Global.BarcodeDrucken = Convert.ToBoolean(cAss.AppSettings.Settings["KK_PrintBarcodes"].Value);
					Global.PrinterName = cAss.AppSettings.Settings["KK_Printername"].Value.ToString();
					Global.PrinterDPI = Convert.ToInt32(cAss.AppSettings.Settings["KK_PrinterDPI"].Value);
					Global.PrinterLabelWidth = Double.Parse(cAss.AppSettings.Settings["KK_PrinterLabelWidth"].Value.ToString());
					Global.PrinterLabelHeight = Double.Parse(cAss.AppSettings.Settings["KK_PrinterLabelHeight"].Value.ToString());
					Global.PrintPreview = Convert.ToBoolean(cAss.AppSettings.Settings["KK_PrintPreview"].Value);
				}
				this.TabText = Global.Name;
				m_Name = Global.Name;
				m_CodeKey = Global.CodeKey;

			}
			catch (Exception ex)
			{
				// The error is reported at FATAL level with a localized prefix and is not
				// rethrown. Building the message needs Global.Host and Global.CodeKey to be set
				// already.
				GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen66", Global.Host.CultureInfo) + ex.Message, GarbeRaLevel.FATAL, ex);
				GarbeRaHandler hExHandler = new GarbeRaHandler();
				hExHandler.Handle(hEx);
			}
		}
	
		
		/// <summary>
		/// Global.Host and Global.CodeKey are assigned before readConfig because its error path
		/// reads both. CodeKey starts as this plugin's own key so that the config can override it.
		/// </summary>
		public void Initialize(IPluginHost host)
		{
			#region Initialisieren
			m_Host = host;
			Global.Host = host;
			Global.DAL = m_Host.DAL;
			Global.UserRights = m_Host.UserRights;
			Global.Warengruppen = m_Host.Warengruppen;
			Global.Standorte = m_Host.Standorte;
			Global.DBPersonal = new PersonalDB(host.DAL);
			Global.Abteilungen = m_Host.Abteilungen;
			Global.Kostenstellen = m_Host.Kostenstellen;
			Global.BenutzerID = m_Host.BenutzerID;
			Global.SchluesselverwaltungDB = new SchluesselverwaltungDB(m_Host.DAL);
			Global.CodeKey = CodeKey;
			
			//Kleiderkammer
			readConfig();
			#endregion
		}

		public void InitializeData()
		{

		}
		#endregion

		#region Eventhandler

		/// <summary>
		/// The print field is editable only when Global.PrinterName is set. Otherwise
		/// Global.BarcodeDrucken is forced to false, whatever the config said.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			#region Labels
			feldDrucken = new ZenraVo.CTR.HuDatenfeldDyn(Global.DAL);
			feldDrucken.DatenTyp = "BIT";
			feldDrucken.Sichtbar = true;
			feldDrucken.Berechtigt = true;
			feldDrucken.Bezeichnung = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen64", Global.Host.CultureInfo);
			feldDrucken.ColorControl = Color.FromArgb(0, 89, 155);
			feldDrucken.ColorPflichtfeld1 = SystemColors.Control;
			feldDrucken.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			feldDrucken.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(feldDrucken_HasChanged);
			//Drucker vorhanden?
			if (Global.PrinterName != null)
			{
				feldDrucken.Editierbar = true;
				feldDrucken.bindControl(Global.BarcodeDrucken);
			}
			else
			{
				feldDrucken.Editierbar = false;
				Global.BarcodeDrucken = false;
				feldDrucken.bindControl(false);
			}

			// The location field is a required field. It starts bound to the Standort whose ID is
			// Global.StandortIDKleiderkammer.
			feldStandort = new ZenraVo.CTR.HuDatenfeld<Standort>(Global.DAL);
			feldStandort.Stammdaten = Global.Standorte;
			feldStandort.UserRights = Global.UserRights;
			feldStandort.Pflichtfeld = true;
			feldStandort.Sichtbar = true;
			feldStandort.Bezeichnung = Global.Name + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen65", Global.Host.CultureInfo);
			feldStandort.ColorControl = Color.FromArgb(0, 89, 155);
			feldStandort.ColorPflichtfeld1 = Color.White;
			feldStandort.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
			feldStandort.HasChanged += new ZenraVo.CTR.HuDatenfeld<Standort>.HasChangedEventHandler(feldStandort_HasChanged);
			feldStandort.bindControl(Global.Standorte.Get(Global.StandortIDKleiderkammer));
			// The flow panel keeps the order of adding, so the location field comes before the
			// print switch.
			flpKleiderkammerstandort.Controls.Add(feldStandort);
			flpKleiderkammerstandort.Controls.Add(feldDrucken);
			#endregion

			ctrOverview = new ctrlOverview();
			ctrOverview.Dock = DockStyle.Fill;
			tpInventaruebersicht.Controls.Add(ctrOverview);

			ctrAusgabeAnPerson = new ctrlAusgabeAnPerson(Global.DAL);
			ctrAusgabeAnPerson.Dock = DockStyle.Fill;
			tpAusgabeAnPerson.Controls.Add(ctrAusgabeAnPerson);
			ctrAusgabeAnPerson.BringToFront();
		}

		void feldStandort_HasChanged(object sender, System.EventArgs e)
		{
			// The new location's ID goes into Global and the field is rebound to its own value
			// before the overview is told.
			Global.StandortIDKleiderkammer = feldStandort.Wert.ID;
			feldStandort.bindControl(feldStandort.Wert);
			ctrOverview.KKStandortChanged();
		}

		void feldDrucken_HasChanged(object sender, EventArgs e)
		{
			// The field value is converted to bool for Global, and the field is rebound to the
			// unconverted value.
			Global.BarcodeDrucken = Convert.ToBoolean(feldDrucken.Wert);
			feldDrucken.bindControl(feldDrucken.Wert);
		}

		private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void TCKleiderkammer_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tab is matched by control name, so renaming tpInventaruebersicht breaks this
			// branch. Only RadioButtons that sit directly in the flow panel are disabled, and
			// nothing here enables them again. Selecting the other tab does nothing.
			if (TCKleiderkammer.SelectedTab.Name.Equals("tpInventaruebersicht"))
			{
				//Radiobuttons im KK-Standort-Bereich deaktivieren.
				foreach (Control c in flpKleiderkammerstandort.Controls)
				{
					if (c.GetType() == typeof(RadioButton))
					{
						RadioButton rButton = (RadioButton)c;
						rButton.Enabled = false;
					}
				}
				ctrOverview.BringToFront();
			}
		}

		/// <summary>
		/// The toolbar button and the context menu item both just close the form.
		/// </summary>
		private void tsbtnSchliessen_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		#endregion
	}
}
