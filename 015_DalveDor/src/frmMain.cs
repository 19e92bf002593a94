/*
 * Provides a dockable plugin window for the ordering module. The host first calls Initialize,
 * which copies the host's services, the user's rights and lookup data into the static Global class
 * and creates the database wrapper. The form's Load handler then reads that state to disable or
 * hide toolbar buttons. The constructor stacks three full-size views in one window, and the
 * toolbar handlers switch between them by changing which one is visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.ITF;
using System.Xml;

namespace DalveDor
{
    public partial class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent, IPlugin
    {
        private string m_id = null;
        private string m_Name = "Bestellwesen";
        private string m_CodeKey = "DalveDor";
        private IPluginHost m_Host;
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModBestellwesen;
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModBestellwesenHover;
        private BLL.clsDatenbank DB;

        /// <summary>
        /// The order overview and the companies view are created here rather than in
        /// InitializeComponent, so the constructor has to add them to Controls itself.
        /// </summary>
        private Controls.Bestelluebersicht Bestelluebersicht1 = new Controls.Bestelluebersicht();
        private Verwaltung.ctrlArtikel ctrlArtikel1;
        private Verwaltung.vFirmen vFirmen1 = new Verwaltung.vFirmen();
        private ToolStrip tsMain;
        private ToolStripButton tsbBestellungen;
        private ToolStripButton tsbArtikel;
        private ToolStripButton tsbFirmen;
        private ToolStripButton tsbWareneingangsstandort;
        private ToolStripButton tsbClose;
        private ContextMenuStrip ctxClose;
        private ToolStripMenuItem schließenToolStripMenuItem;
        
        /// <summary>
        /// Returns the instance itself, so the host can dock this same form.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get { return this; }
        }

        public String PluginName
        {
            get { return m_Name; }
        }

        public String CodeKey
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
        /// Returns null, so no extension objects are offered to the host.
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
            get
            {
                try
                {
                    System.IO.Stream xmlStream;

                    // If no resource has this name, the stream is null and the StreamReader
                    // constructor throws, so the failure goes to the catch below.
                    xmlStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DalveDor.Verwaltung.xml");

                    System.IO.StreamReader reader = new System.IO.StreamReader(xmlStream);
                    string xmlString = reader.ReadToEnd();

                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(xmlString);

                    return xml;
                }
                catch (Exception ee)
                {
                    // Every failure is reported at Remark level and null is returned, so callers
                    // have to handle a null document.
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(ee.Message, GarbeRa.GarbeRaLevel.Remark, ee);
                    new GarbeRa.GarbeRaHandler().Handle(ex);
                    return null;
                }

            }
        }

        public XmlDocument widgetXML
        {
            get
            {
                return null;
            }
        }

        public IPluginHost Host
        {
            get { return m_Host; }
        }

        /// <summary>
        /// Order matters here: BenutzerID, UserRights, Warengruppen and DB are assigned before the
        /// calls that read them, namely GetRechte, GetCSVBerechtigt and the Global.DB lookups.
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            m_Host = host;
            Global.Host = host;

            this.DB = new BLL.clsDatenbank(host.DAL);

            Global.UserRights = host.UserRights;
            Global.DB = DB;
            Global.DAL = host.DAL;
            Global.CodeKey = CodeKey;
            Global.BenutzerID = host.BenutzerID;
            Global.GetKonfiguration();
            Global.Rechte = Global.GetRechte(Global.BenutzerID);

            Global.ColorSelection_1 = host.ColorSelection_1;
            Global.ColorSelection_2 = host.ColorSelection_2;
            Global.ColorBase = host.ColorBase;

            Global.Kostenstellen = Host.Kostenstellen;
            // Reads through the wrapper created a few lines above, not through Global.DB.
            Global.KostenstellenBestellwesenrelevant = DB.GetKostenstellenBestellwesenrelevant();
            Global.Warengruppen = Host.Warengruppen;
            Global.WarengruppenIDsBerechtigt = Global.Warengruppen.GetCSVBerechtigt(Global.UserRights);
            // Uses Global.DB, which depends on the earlier assignment from DB.
            Global.WareneingansstandortID = Global.DB.GetWareneingangsstandortDefaultByBenutzerID(Global.BenutzerID);
            Global.BenutzerTelefonnummer = Global.DB.getBenutzerTelefonnummer(Global.BenutzerID);
        }

        public void InitializeData()
        {
        }

        public frmMain()
        {
            InitializeComponent();

            // Replaces the designer's controls with all four. tsMain is added last because
            // WinForms docks the last-added control first, so the toolbar takes the top strip and
            // the Fill views share the space below it.
            this.Controls.Clear();
            this.Controls.Add(ctrlArtikel1);
            this.Controls.Add(vFirmen1);
            this.Controls.Add(Bestelluebersicht1);
            this.Controls.Add(tsMain);

            this.Bestelluebersicht1.Dock = DockStyle.Fill;
            this.ctrlArtikel1.Dock = DockStyle.Fill;
            this.vFirmen1.Dock = DockStyle.Fill;

            // The order overview is the view shown at startup.
            Bestelluebersicht1.Visible = true;
            ctrlArtikel1.Visible = false;
            vFirmen1.Visible = false;
        }

        private void ctrlArtikel1_Load(object sender, EventArgs e)
        {

        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // When the configuration check fails, only the four navigation buttons are disabled.
            // Closing through the toolbar or the tab menu still works.
            if (!Global.CheckKonfiguration())
            {
                tsbBestellungen.Enabled = false;
                tsbArtikel.Enabled = false;
                tsbFirmen.Enabled = false;
                tsbWareneingangsstandort.Enabled = false;
            }

            // Without the EDITPOSITIONEN right, the article view is removed from the form and its
            // button is hidden. Otherwise the article data is loaded once here, not each time the
            // view is shown.
            if (!Global.Rechte.EDITPOSITIONEN)
            {
                this.Controls.Remove(ctrlArtikel1);
                tsbArtikel.Visible = false;
            }
            else
                ctrlArtikel1.LoadData();
        }

        /// <summary>
        /// Each of the three view handlers sets exactly one view to visible and hides the other
        /// two.
        /// </summary>
        private void tsbArtikel_Click(object sender, EventArgs e)
        {
            Bestelluebersicht1.Visible = false;
            ctrlArtikel1.Visible = true;
            vFirmen1.Visible = false;
        }

        private void tsbFirmen_Click(object sender, EventArgs e)
        {
            Bestelluebersicht1.Visible = false;
            ctrlArtikel1.Visible = false;
            vFirmen1.Visible = true;
        }

        private void tsbBestellungen_Click(object sender, EventArgs e)
        {
            Bestelluebersicht1.Visible = true;
            ctrlArtikel1.Visible = false;
            vFirmen1.Visible = false;
        }

        /// <summary>
        /// The toolbar button and the tab context menu item both end in the same Close call.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbWareneingangsstandort_Click(object sender, EventArgs e)
        {
            // Opens the location editor as a modal dialog for the current user, passing the user
            // ID as a string.
            Verwaltung.Wareneingangsstandorte frm = new Verwaltung.Wareneingangsstandorte(Global.BenutzerID.ToString(), Verwaltung.Wareneingangsstandorte.Formtyp.Benutzer);
            frm.ShowDialog();
        }
    }
}
