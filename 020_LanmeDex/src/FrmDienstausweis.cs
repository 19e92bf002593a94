/*
 * Previews and prints the front and back of a Dienstausweis for one staff record, chosen by its
 * ID. The constructor reads configuration, loads the background images and sizes the page bitmaps
 * from the configured printer DPI. The Load handler fetches the person and four extra fields, then
 * fills the company and issuer lists. Input changes run through setPlatzhalter, refreshPreview and
 * checkInput, which redraw the visible side through the BMP helper and enable the print buttons
 * only when required data is present. Printing redraws the chosen side from the live inputs, and
 * ObjectDataRefreshed reloads or closes the form when the person changes elsewhere.
 */
namespace LanmeDex
{
    using ZenraVo.BLL;
    using ZenraVo.DAL;
    using ZenraVo.ITF;
    using LanmeDex.BL;
    using Firma = LanmeDex.BL.Firma;
    using LanmeDex.Controls;
    using LanmeDex.Properties;
    using EvriRo.Contract;
    using GarbeRa;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// A dockable window, one per staff ID. As an IContentNotifier it receives change notices about
    /// business objects, and it keeps the preview and the printout in step with the person's data.
    /// </summary>
    public class FrmDienstausweis : DockContent, IContentNotifier
    {
        /// <summary>
        /// Chooses which side pdocument_PrintPage draws. tsbtnPrint_Click sets it just before the
        /// print dialog opens.
        /// </summary>
        private bool printFront = true;
        /// <summary>
        /// Tracks whether the preview picture box is currently at double size.
        /// pictureBoxSmartcard_Click flips it on each click.
        /// </summary>
        private bool isDAPreview;
        /// <summary>
        /// The current front and back bitmaps. refreshPreview disposes one and replaces it on every
        /// redraw of that side, and the picture box shows whichever was drawn last.
        /// </summary>
        private Bitmap bmpPapierFront;
        private Bitmap bmpPapierBack;
        private Image imgBackgroundFront;
        private Image imgBackgroundBack;
        /// <summary>
        /// X and Y always hold the same value, CFG.PrinterDPIDA, because initConfig assigns both
        /// from it.
        /// </summary>
        private int dpiPrinterX;
        private int dpiPrinterY;
        private Personal personal;
        private BMP grafik;
        /// <summary>
        /// Page size in centimetres. The constructor derives both the bitmap pixel size and the
        /// paper size in hundredths of an inch from these two values.
        /// </summary>
        private double widthDienstausweis_CM = 22.5;
        private double heigthDienstausweis_CM = 10.6;
        private int widthDienstausweis_PIXEL;
        private int heightDienstausweis_PIXEL;
        private int widthDienstausweis_PRINTER;
        private int heigthDienstausweis_PRINTER;
        /// <summary>
        /// Placeholder-to-text map handed to ctrVermerke when it is created. setPlatzhalter clears
        /// and refills this same instance, so the control and the form share one dictionary.
        /// </summary>
        private Dictionary<string, string> platzhalter = new Dictionary<string, string>();
        private ctrVermerke ctrVermerke;
        private int personalID;
        private PrintDocument pdocument;
        private PaperSize psizeDA;
        private RadioButton rbSCBack;
        private RadioButton rbSCFront;
        private PictureBox pictureBoxSmartcard;
        private TextBox txtRegNrDA;
        private Label lblAussteller;
        private Label label3;
        private ComboBox cbAussteller;
        private GroupBox gbInformationen;
        private TabControl tabControl1;
        private TabPage tpErweiterteAngaben;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private StatusStrip statusStrip1;
        private Label lblName;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem schließenToolStripMenuItem;
        /// <summary>
        /// Extra personal fields read by code flag from PersonalDB. A null value means the field is
        /// missing; checkInput and the preview warning icons test for that null.
        /// </summary>
        private string wohnort;
        private string nation;
        private string plz;
        private string ortsteil;
        private Label label2;
        private ComboBox cbGueltigkeitsdauer;
        private GroupBox groupBox1;
        private CheckBox cbVollzugsbeamter;
        private ComboBox cbZugehoerigkeit;
        private Label label5;
        private Label label4;
        private GroupBox groupBox2;
        private Label lblRegNrPraefix;
        private PictureBox pbErrorIconAussteller;
        private PictureBox pbErrorIconRegNr;
        private PictureBox pbErrorIconBestallung;
        private Panel pnlPaddingTop;
        private Label lblWohnort;
        private Label lblGeburtsdatum;
        private Label lblNation;
        private Label lbl3;
        private Label lbl2;
        private Label lbl1;
        private PictureBox pbIconNation;
        private PictureBox pbIconWohnort;
        private PictureBox pbIconGeburtsdatum;
        private PictureBox pIconPLZ;
        private Label lbl_plz;
        private Label lbl_plz_output;
        private PictureBox pIconOrstteil;
        private Label lbl_ortsteil;
        private Label lbl_ortsteil_output;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnClose;
        private ToolStripButton tsbtnPrintFront;
        private ToolStripButton tsbtnPrintBack;
        private GroupBox gbVermerke;
        private PictureBox pbInfo;
        private IContainer components;

        /// <summary>
        /// Builds the form for one staff ID. It loads configuration and backgrounds, derives the
        /// page size in printer pixels and in hundredths of an inch, and creates the print
        /// document, both bitmaps and the BMP renderer. The person's data itself is fetched later,
        /// in FrmDienstausweis_Load.
        /// </summary>
        public FrmDienstausweis(int pPersonalID)
        {
            // InitializeComponent must run first, because the lines below set properties on
            // controls it creates, such as pbInfo.
            this.InitializeComponent();
            this.Icon = Resources.ausweis;
            // Only users with this object right see the info icon; pbInfo_Click shows
            // field-definition details meant for administration.
            if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "showAdministration"))
            {
                pbInfo.Visible = true;
            }
            else
            {
                pbInfo.Visible = false;
            }
            this.personalID = pPersonalID;
            // The window name embeds the staff ID, for example "Dienstausweis#42" for ID 42.
            base.Name = "Dienstausweis#" + this.personalID;
            // readConfig must run before initConfig, because initConfig reads the DPI and
            // background paths from the refreshed CFG values.
            this.readConfig();
            this.initConfig();
            // Converts centimetres to inches (÷2.54) and then to dots. At a configured 300 dpi,
            // the width is 22.5/2.54 = 8.858 in × 300 = 2657 px after truncation, and the height
            // is 10.6/2.54 × 300 = 1251 px.
            this.widthDienstausweis_PIXEL = (int)(this.dpiPrinterX * (this.widthDienstausweis_CM / 2.54));
            this.heightDienstausweis_PIXEL = (int)(this.dpiPrinterY * (this.heigthDienstausweis_CM / 2.54));
            // PaperSize takes hundredths of an inch, and 0.0254 cm is one hundredth of an inch. So
            // 22.5/0.0254 = 885.8, which rounds to 886, and 10.6/0.0254 = 417.3, which rounds to
            // 417.
            this.widthDienstausweis_PRINTER = (int)Math.Round(this.widthDienstausweis_CM / 0.0254);
            this.heigthDienstausweis_PRINTER = (int)Math.Round(this.heigthDienstausweis_CM / 0.0254);
            this.psizeDA = new PaperSize("Dienstausweis", this.widthDienstausweis_PRINTER, this.heigthDienstausweis_PRINTER);
            this.pdocument = new PrintDocument();
            // The page is rendered only in this handler, so each print or preview pass draws from
            // the current inputs.
            this.pdocument.PrintPage += new PrintPageEventHandler(this.pdocument_PrintPage);
            this.bmpPapierFront = new Bitmap(this.widthDienstausweis_PIXEL, this.heightDienstausweis_PIXEL);
            this.bmpPapierBack = new Bitmap(this.widthDienstausweis_PIXEL, this.heightDienstausweis_PIXEL);
            // Setting the bitmaps' resolution to the printer DPI lets PrintPage scale them back to
            // their physical size: pixels × 100 / dpi gives hundredths of an inch.
            this.bmpPapierFront.SetResolution(this.dpiPrinterX, this.dpiPrinterY);
            this.bmpPapierBack.SetResolution(this.dpiPrinterX, this.dpiPrinterY);
            // Either background image may be null if initConfig could not load it; it is passed to
            // BMP as it is.
            this.grafik = new BMP(this.bmpPapierFront, this.bmpPapierBack, this.dpiPrinterX, this.imgBackgroundFront, this.imgBackgroundBack, CFG.bmpSettings);
        }

        /// <summary>
        /// Receives change notices from the host. It acts only on objects whose exact runtime type
        /// is Personal and whose ID matches this form's ID. Action "U" reloads the person and their
        /// residence, nation, postcode and district values, refreshes the labels, then rechecks and
        /// redraws. Action "D" closes the window. Any other action is ignored.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (businessObject.GetType() == typeof(Personal))
            {
                Personal geaendert = (Personal)businessObject;
                if (geaendert.ID.Equals(this.personalID))
                {
                    if (pAction.Equals("U"))
                    {
                        PersonalDB personalDB = new PersonalDB(GlobalData.Host.DAL);
                        this.personal = personalDB.GetPersonal(this.personalID);
                        this.wohnort = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagWohnort);
                        this.nation = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagNation);
                        this.plz = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagPLZ);
                        this.ortsteil = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagORTSTZEIL);
                        this.lblName.Text = this.personal.ToString();
                        if (this.personal.Geburtsdatum.HasValue)
                        {
                            this.lblGeburtsdatum.Text = this.personal.Geburtsdatum.Value.ToShortDateString();
                        }
                        else
                        {
                            this.lblGeburtsdatum.Text = "";
                        }
                        if (this.wohnort != null)
                        {
                            this.lblWohnort.Text = this.wohnort;
                        }
                        else
                        {
                            this.lblWohnort.Text = "";
                        }
                        if (this.nation != null)
                        {
                            this.lblNation.Text = this.nation;
                        }
                        else
                        {
                            this.lblNation.Text = "";
                        }
                        // checkInput and refreshPreview run after the fields are reloaded, so both
                        // the warning icons and the preview reflect the new values.
                        this.checkInput();
                        this.refreshPreview();
                    }
                    else if (pAction.Equals("D"))
                    {
                        base.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the person and builds the notes control before any selection is made. Setting
        /// cbZugehoerigkeit.SelectedIndex fires its handler, and that handler needs both
        /// this.personal (for Geschlecht) and ctrVermerke. The final setDefaults, setPlatzhalter,
        /// checkInput and refreshPreview calls bring the placeholder map, the warnings and the
        /// preview to a consistent first state.
        /// </summary>
        private void FrmDienstausweis_Load(object sender, EventArgs e)
        {
            PersonalDB db = new PersonalDB(GlobalData.Host.DAL);
            this.personal = db.GetPersonal(this.personalID);
            // The control starts with the male notes of the Firmen entry under key 0. The
            // Zugehörigkeit selection below replaces this list according to the person's
            // Geschlecht.
            ArrayList vermerkeM = CFG.Firmen[0].VermerkeM;
            this.ctrVermerke = new ctrVermerke(vermerkeM, this.platzhalter);
            this.ctrVermerke.Dock = DockStyle.Fill;
            this.ctrVermerke.CheckedChanged += new EventHandler(this.ctrVermerke_CheckedChanged);
            this.gbVermerke.Controls.Add(this.ctrVermerke);
            // This replaces the designer's placeholder strings with Firma objects. Selecting index
            // 0 then raises cbZugehoerigkeit_SelectedIndexChanged, which casts the selected item
            // to Firma, so this refill must come first.
            this.fillZugehoerigkeiten();
            this.cbZugehoerigkeit.SelectedIndex = 0;
            // cbZugehoerigkeit_SelectedIndexChanged has already filled the issuers once; this call
            // rebuilds the same list from the selected Firma.
            this.fillAussteller();
            PersonalDB personalDB = new PersonalDB(GlobalData.Host.DAL);
            this.wohnort = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagWohnort);
            this.nation = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagNation);
            this.plz = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagPLZ);
            this.ortsteil = personalDB.GetPersonalFeld(this.personalID, CFG.CodeFlagORTSTZEIL);
            this.lblName.Text = this.personal.ToString();
            if (this.personal.Geburtsdatum.HasValue)
            {
                this.lblGeburtsdatum.Text = this.personal.Geburtsdatum.Value.ToShortDateString();
            }
            else
            {
                this.lblGeburtsdatum.Text = "";
            }
            if (this.wohnort != null)
            {
                this.lblWohnort.Text = this.wohnort;
            }
            else
            {
                this.lblWohnort.Text = "";
            }
            if (this.plz != null)
            {
                this.lbl_plz_output.Text = this.plz;
            }
            else
            {
                this.lbl_plz_output.Text = "";
            }
            if (this.ortsteil != null)
            {
                this.lbl_ortsteil_output.Text = this.ortsteil;
            }
            else
            {
                this.lbl_ortsteil_output.Text = "";
            }
            if (this.nation != null)
            {
                this.lblNation.Text = this.nation;
            }
            else
            {
                this.lblNation.Text = "";
            }
            // setDefaults picks the validity period and the registration prefix. Those changes
            // raise SelectedIndexChanged and TextChanged, which redraw the preview.
            this.setDefaults();
            this.setPlatzhalter();
            this.checkInput();
            this.refreshPreview();
        }

        /// <summary>
        /// Ticking or unticking a note changes the back side's content, so the preview is redrawn.
        /// </summary>
        private void ctrVermerke_CheckedChanged(object sender, EventArgs e)
        {
            this.refreshPreview();
        }

        /// <summary>
        /// Refreshes the configuration and company data in separate try blocks, so a failure in the
        /// first still lets the second run. Errors go to GarbeRaHandler and construction continues
        /// with whatever CFG then holds.
        /// </summary>
        private void readConfig()
        {
            try
            {
                CFG.refreshConfigDaten(this);
            }
            catch (Exception exception)
            {
                GarbeRa garbeRa = new GarbeRa("Die Konfigurationsdatei konnte nicht eingelesen werden.", GarbeRaLevel.Error, exception);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(garbeRa);
            }
            try
            {
                CFG.refreshFirmenDaten();
            }
            catch (Exception exception)
            {
                GarbeRa ex = new GarbeRa("Die Konfigurationsdatei konnte nicht eingelesen werden.", GarbeRaLevel.Error, exception);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex);
            }
        }

        /// <summary>
        /// Sets the DPI and loads the optional front and back backgrounds. A blank or whitespace
        /// path skips loading silently. A path whose file does not exist shows a message box, and a
        /// file that fails to load is reported through GarbeRaHandler. In every failure case the
        /// image field stays null.
        /// </summary>
        private void initConfig()
        {
            this.dpiPrinterX = this.dpiPrinterY = CFG.PrinterDPIDA;
            if (CFG.pathToPapierFront.Trim().Length > 0)
            {
                if (File.Exists(CFG.pathToPapierFront))
                {
                    try
                    {
                        this.imgBackgroundFront = Image.FromFile(CFG.pathToPapierFront);
                    }
                    catch (Exception exception)
                    {
                        GarbeRa ex = new GarbeRa("Das in der Konfigurationsdatei angegebene Hintergrundbild (Vorderseite) konnte nicht eingelesen werden.", GarbeRaLevel.Error, exception);
                        GarbeRaHandler handler = new GarbeRaHandler();
                        handler.Handle(ex);
                    }
                }
                else
                {
                    MessageBox.Show("Fehler beim Laden des Hintergrundbilds (Vorderseite):\r\nDie Datei '" + CFG.pathToPapierFront + "' wurde nicht gefunden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            if (CFG.pathToPapierBack.Trim().Length > 0)
            {
                if (File.Exists(CFG.pathToPapierBack))
                {
                    try
                    {
                        this.imgBackgroundBack = Image.FromFile(CFG.pathToPapierBack);
                    }
                    catch (Exception exception)
                    {
                        GarbeRa ex = new GarbeRa("Das in der Konfigurationsdatei angegebene Hintergrundbild (Rückseite) konnte nicht eingelesen werden.", GarbeRaLevel.Error, exception);
                        GarbeRaHandler handler = new GarbeRaHandler();
                        handler.Handle(ex);
                    }
                }
                else
                {
                    MessageBox.Show("Fehler beim Laden des Hintergrundbilds (Rückseite):\r\nDie Datei '" + CFG.pathToPapierBack + "' wurde nicht gefunden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void initGraphicSettings()
        {
        }

        /// <summary>
        /// Clear is needed before Add, because Dictionary.Add throws on a key that already exists.
        /// After the refill, the map holds only the Bestallung date in short date format, and it is
        /// handed to ctrVermerke again so the notes pick up the new text.
        /// </summary>
        private void setPlatzhalter()
        {
            this.platzhalter.Clear();
            this.platzhalter.Add("#dtBestallung#", this.dateTimePicker1.Value.ToShortDateString());
            this.ctrVermerke.Platzhalter = this.platzhalter;
        }

        /// <summary>
        /// ComboBox items are Firma objects, listed in the order CFG.Firmen.Values enumerates them.
        /// Other handlers cast SelectedItem back to Firma.
        /// </summary>
        private void fillZugehoerigkeiten()
        {
            this.cbZugehoerigkeit.Items.Clear();
            foreach (Firma firma in CFG.Firmen.Values)
            {
                this.cbZugehoerigkeit.Items.Add(firma);
            }
        }

        /// <summary>
        /// Rebuilds the issuer list from the selected Firma's Aussteller. Clearing the items leaves
        /// no issuer selected, so checkInput flags the issuer as missing until the user picks one.
        /// A Firma without Aussteller leaves the list empty.
        /// </summary>
        private void fillAussteller()
        {
            this.cbAussteller.Items.Clear();
            if (this.cbZugehoerigkeit.SelectedItem != null)
            {
                Firma selectedItem = (Firma)this.cbZugehoerigkeit.SelectedItem;
                if (selectedItem.Aussteller != null)
                {
                    foreach (string aussteller in selectedItem.Aussteller)
                    {
                        this.cbAussteller.Items.Add(aussteller);
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 is "2 Jahre" and index 1 is "5 Jahre", as set in the designer. Officers get two
        /// years with prefix "V"; everyone else gets five years with prefix "A". Setting these
        /// raises the combo box's and the prefix label's change events.
        /// </summary>
        private void setDefaults()
        {
            if (this.cbVollzugsbeamter.Checked)
            {
                this.cbGueltigkeitsdauer.SelectedIndex = 0;
                this.lblRegNrPraefix.Text = "V";
            }
            else
            {
                this.cbGueltigkeitsdauer.SelectedIndex = 1;
                this.lblRegNrPraefix.Text = "A";
            }
        }

        /// <summary>
        /// The two radio buttons form a pair, so switching sides always changes rbSCBack.Checked.
        /// One handler on it covers both directions.
        /// </summary>
        private void rbSCBack_CheckedChanged(object sender, EventArgs e)
        {
            this.refreshPreview();
        }

        /// <summary>
        /// Shared handler for the registration number, issuer, Bestallung date and prefix label.
        /// Placeholders are rebuilt first, so the redrawn notes use the current date.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.setPlatzhalter();
            this.refreshPreview();
            this.checkInput();
        }

        /// <summary>
        /// Redraws only the side chosen by the radio buttons and shows it. Each branch disposes
        /// that side's previous bitmap and replaces it with a new one from BMP. The preview passes
        /// true as the last argument, while pdocument_PrintPage passes false.
        /// </summary>
        private void refreshPreview()
        {
            if (this.rbSCBack.Checked)
            {
                string bezeichnung = null;
                if (this.cbZugehoerigkeit.SelectedItem != null)
                {
                    bezeichnung = ((Firma)this.cbZugehoerigkeit.SelectedItem).Bezeichnung;
                }
                this.bmpPapierBack.Dispose();
                // The registration number is the prefix label followed by the typed text; for
                // example "V" and "123" give "V123".
                this.bmpPapierBack = this.grafik.redrawPapierBack(ref this.personal, "" + this.lblRegNrPraefix.Text + this.txtRegNrDA.Text, this.dateTimePicker1.Value.ToShortDateString(), this.ctrVermerke.VermerkeAusgewaehlt, bezeichnung, this.ortsteil, true);
                this.pictureBoxSmartcard.Image = this.bmpPapierBack;
            }
            else
            {
                this.bmpPapierFront.Dispose();
                string aussteller = null;
                if (this.cbAussteller.SelectedItem != null)
                {
                    aussteller = this.cbAussteller.SelectedItem.ToString();
                }
                // Two years is the default. Only an item whose text is exactly "5 Jahre" switches
                // it off, so having no selection also yields two years.
                bool blGueltigkeitsdauerZweiJahre = true;
                if (this.cbGueltigkeitsdauer.SelectedItem != null)
                {
                    if (this.cbGueltigkeitsdauer.SelectedItem.ToString().Equals("5 Jahre"))
                    {
                        blGueltigkeitsdauerZweiJahre = false;
                    }
                }
                this.bmpPapierFront = this.grafik.redrawPapierFront(ref this.personal, aussteller, this.nation, this.wohnort, this.plz, blGueltigkeitsdauerZweiJahre, true);
                // A missing district is flagged only here, after a front-side redraw, and
                // checkInput does not count it. So the district warning changes only while the
                // front side is shown.
                if (this.ortsteil == null)
                {
                    this.pIconOrstteil.Visible = true;
                }
                else
                {
                    this.pIconOrstteil.Visible = false;
                }
                this.pictureBoxSmartcard.Image = this.bmpPapierFront;
            }
        }

        /// <summary>
        /// Shows a warning icon next to each missing value and returns whether printing is allowed.
        /// Registration number (after trimming), issuer, birth date, residence and nation are all
        /// required. A missing postcode only shows its icon and does not block printing. The result
        /// enables or disables both print buttons together.
        /// </summary>
        private bool checkInput()
        {
            bool eingabenVollstaendig = true;
            if (this.txtRegNrDA.Text.Trim().Length == 0)
            {
                this.pbErrorIconRegNr.Visible = true;
                eingabenVollstaendig = false;
            }
            else
            {
                this.pbErrorIconRegNr.Visible = false;
            }
            if (this.cbAussteller.SelectedIndex < 0)
            {
                this.pbErrorIconAussteller.Visible = true;
                eingabenVollstaendig = false;
            }
            else
            {
                this.pbErrorIconAussteller.Visible = false;
            }
            if (!this.personal.Geburtsdatum.HasValue)
            {
                this.pbIconGeburtsdatum.Visible = true;
                eingabenVollstaendig = false;
            }
            else
            {
                this.pbIconGeburtsdatum.Visible = false;
            }
            if (this.wohnort == null)
            {
                this.pbIconWohnort.Visible = true;
                eingabenVollstaendig = false;
            }
            else
            {
                this.pbIconWohnort.Visible = false;
            }
            if (this.plz == null)
            {
                this.pIconPLZ.Visible = true;
            }
            else
            {
                this.pIconPLZ.Visible = false;
            }
            if (this.nation == null)
            {
                this.pbIconNation.Visible = true;
                eingabenVollstaendig = false;
            }
            else
            {
                this.pbIconNation.Visible = false;
            }
            this.tsbtnPrintFront.Enabled = eingabenVollstaendig;
            this.tsbtnPrintBack.Enabled = eingabenVollstaendig;
            return eingabenVollstaendig;
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Officer status changes the default period, the prefix and the preselected notes.
        /// checkInput then reruns; the redraw comes from the change events that setDefaults raises.
        /// </summary>
        private void cbVollzugsbeamter_CheckedChanged(object sender, EventArgs e)
        {
            this.setDefaults();
            this.ctrVermerke.SetDefault(this.cbVollzugsbeamter.Checked);
            this.checkInput();
        }

        /// <summary>
        /// Toggles the preview between normal and double size, then moves every label and icon to
        /// the right of the box's new edge plus 10 px. With the designer size 334×158 at x = 12,
        /// doubling gives 668×316, and the labels move to x = 690. Halving uses integer division,
        /// so it returns exactly to the start size only while both dimensions are even.
        /// </summary>
        private void pictureBoxSmartcard_Click(object sender, EventArgs e)
        {
            this.isDAPreview = !this.isDAPreview;
            if (this.isDAPreview)
            {
                this.pictureBoxSmartcard.Size = new Size(this.pictureBoxSmartcard.Size.Width * 2, this.pictureBoxSmartcard.Size.Height * 2);
            }
            else
            {
                this.pictureBoxSmartcard.Size = new Size(this.pictureBoxSmartcard.Size.Width / 2, this.pictureBoxSmartcard.Size.Height / 2);
            }
            this.lblName.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lblName.Location.Y);
            this.lbl1.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lbl1.Location.Y);
            this.lbl2.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lbl2.Location.Y);
            this.lbl3.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lbl3.Location.Y);
            // Value labels follow their caption labels, so their positions depend on the caption
            // moves just above.
            this.lblGeburtsdatum.Location = new Point(this.lbl1.Location.X + this.lbl1.Width + 10, this.lblGeburtsdatum.Location.Y);
            this.lblWohnort.Location = new Point(this.lbl2.Location.X + this.lbl2.Width + 10, this.lblWohnort.Location.Y);
            this.lblNation.Location = new Point(this.lbl3.Location.X + this.lbl3.Width + 10, this.lblNation.Location.Y);
            this.pbIconGeburtsdatum.Location = new Point(this.lblGeburtsdatum.Location.X, this.lblGeburtsdatum.Location.Y);
            this.pbIconWohnort.Location = new Point(this.lblWohnort.Location.X, this.lblWohnort.Location.Y);
            this.pbIconNation.Location = new Point(this.lblNation.Location.X, this.lblNation.Location.Y);
            this.lbl_plz.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lbl_plz.Location.Y);
            this.lbl_plz_output.Location = new Point(this.lbl_plz.Location.X + this.lbl_plz.Width + 10, this.lbl_plz_output.Location.Y);
            // The postcode icon is placed at the value label's computed x. The district icon below
            // takes the district label's x after that label has moved.
            this.pIconPLZ.Location = new Point(this.lbl_plz.Location.X + this.lbl_plz.Width + 10, this.pIconPLZ.Location.Y);
            this.lbl_ortsteil.Location = new Point(this.pictureBoxSmartcard.Location.X + this.pictureBoxSmartcard.Width + 10, this.lbl_ortsteil.Location.Y);
            this.lbl_ortsteil_output.Location = new Point(this.lbl_ortsteil.Location.X + this.lbl_ortsteil.Width + 10, this.lbl_ortsteil_output.Location.Y);
            this.pIconOrstteil.Location = new Point(this.lbl_ortsteil_output.Location.X, this.pIconOrstteil.Location.Y);
        }

        /// <summary>
        /// Switching the company replaces the notes with that company's female or male list; female
        /// is chosen only when Geschlecht is exactly "weiblich". It then reapplies the officer
        /// defaults, refills the issuers (which clears the issuer choice), rechecks and redraws.
        /// </summary>
        private void cbZugehoerigkeit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Firma selectedItem = (Firma)this.cbZugehoerigkeit.SelectedItem;
            if (this.personal.Geschlecht.Equals("weiblich"))
            {
                this.ctrVermerke.Vermerke = selectedItem.VermerkeF;
            }
            else
            {
                this.ctrVermerke.Vermerke = selectedItem.VermerkeM;
            }
            this.ctrVermerke.SetDefault(this.cbVollzugsbeamter.Checked);
            this.fillAussteller();
            this.checkInput();
            this.refreshPreview();
        }

        /// <summary>
        /// The validity period appears only on the front, but the preview redraws whichever side is
        /// selected.
        /// </summary>
        private void cbGueltigkeitsdauer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.refreshPreview();
        }

        /// <summary>
        /// This redraws from the current control state instead of reusing the preview bitmap, so
        /// the output matches the inputs at print time. PrintPreviewDialog calls this handler to
        /// render its preview and again when printing from it. It produces one page, drawn at the
        /// origin, since all margins are zero, at the bitmap's size in hundredths of an inch (the
        /// page's unit), as .NET draws it; Mono draws an image given no size pixel for pixel.
        /// </summary>
        private void pdocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The white fill covers the whole page before the image is drawn. The page origin is
            // the paper corner because tsbtnPrint_Click sets all margins to zero.
            e.Graphics.Clear(Color.White);
            float left = 0f;
            float top = 0f;
            if (!this.printFront)
            {
                string bezeichnung = null;
                if (this.cbZugehoerigkeit.SelectedItem != null)
                {
                    bezeichnung = ((Firma)this.cbZugehoerigkeit.SelectedItem).Bezeichnung;
                }
                Bitmap image = this.grafik.redrawPapierBack(ref this.personal, "" + this.lblRegNrPraefix.Text + this.txtRegNrDA.Text, this.dateTimePicker1.Value.ToShortDateString(), this.ctrVermerke.VermerkeAusgewaehlt, bezeichnung, this.ortsteil, false);
                // Size in hundredths of an inch is pixels × 100 / dpi. A 2657 px wide bitmap at
                // 300 dpi gives 885.7, which fits the 886-wide custom paper.
                e.Graphics.DrawImage(image, left, top, image.Width * 100f / image.HorizontalResolution, image.Height * 100f / image.VerticalResolution);
            }
            else
            {
                string aussteller = null;
                if (this.cbAussteller.SelectedItem != null)
                {
                    aussteller = this.cbAussteller.SelectedItem.ToString();
                }
                bool blGueltigkeitsdauerZweiJahre = true;
                if (this.cbGueltigkeitsdauer.SelectedItem != null)
                {
                    if (this.cbGueltigkeitsdauer.SelectedItem.ToString().Equals("5 Jahre"))
                    {
                        blGueltigkeitsdauerZweiJahre = false;
                    }
                }
                // This reads the issuer and validity period the same way refreshPreview does, so
                // the print matches the preview except for the final flag.
                Bitmap image = this.grafik.redrawPapierFront(ref this.personal, aussteller, this.nation, this.wohnort, this.plz, blGueltigkeitsdauerZweiJahre, false);
                e.Graphics.DrawImage(image, left, top, image.Width * 100f / image.HorizontalResolution, image.Height * 100f / image.VerticalResolution);
            }
        }

        /// <summary>
        /// Both print buttons share this handler, and the button's Name picks the side. Each click
        /// builds fresh printer settings for the configured printer, the custom page size and zero
        /// margins, then shows a modal preview. The page itself is produced in pdocument_PrintPage.
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            if (button.Name.Equals("tsbtnPrintFront"))
            {
                this.printFront = true;
            }
            else
            {
                this.printFront = false;
            }
            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = CFG.printerNameDA;
            this.pdocument.PrinterSettings = settings;
            this.pdocument.DefaultPageSettings.PaperSize = this.psizeDA;
            this.pdocument.DefaultPageSettings.Landscape = false;
            this.pdocument.DefaultPageSettings.Margins.Left = 0;
            this.pdocument.DefaultPageSettings.Margins.Right = 0;
            this.pdocument.DefaultPageSettings.Margins.Top = 0;
            this.pdocument.DefaultPageSettings.Margins.Bottom = 0;
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.Document = this.pdocument;
            // Mono's preview (a ToolBar, made with its window; .NET's has a ToolStrip) leaves its
            // print button, the first, without a job, and keeps its own controller on the document:
            // there the button prints the document here.
            dialog.Load += delegate
            {
                // Only the dialog's direct child controls are searched. When no ToolBar is among
                // them, no extra handler is attached.
                foreach (Control leiste in dialog.Controls)
                    if (leiste is ToolBar)
                        ((ToolBar)leiste).ButtonClick += delegate (object s, ToolBarButtonClickEventArgs a)
                        {
                            // Only the first toolbar button triggers printing here; the other
                            // buttons keep their normal behaviour.
                            if (a.Button != ((ToolBar)s).Buttons[0]) return;
                            // The dialog's own controller is saved so that it can be put back
                            // after printing.
                            PrintController vorschau = this.pdocument.PrintController;
                            // StandardPrintController sends the pages to the printer instead of
                            // into the preview. Print then raises PrintPage again, with the
                            // printFront value set by the click.
                            this.pdocument.PrintController = new StandardPrintController();
                            this.pdocument.Print();
                            // Restoring the saved controller keeps the open preview dialog working
                            // after the printed copy is done.
                            this.pdocument.PrintController = vorschau;
                        };
            };
            dialog.ShowDialog();
        }

        /// <summary>
        /// Asks the host for an IPersonal service and opens the person's detail view. If no such
        /// service is registered, the click does nothing.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            IPersonal service = (IPersonal)GlobalData.Host.ServiceContainer.GetService(typeof(IPersonal));
            if (service != null)
            {
                service.NeuesPersonalDetail(this.personalID);
            }
        }

        /// <summary>
        /// Doubles each single quote, so the value stays a single SQL string literal; for example
        /// a'b becomes a''b. A null value passes through, and concatenating it yields an empty
        /// literal ''.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up, in order, the field definitions for district, postcode, residence and nation
        /// by their configured code flags. Each lookup uses only the first row's Name column. Each
        /// found entry adds a paragraph, with a blank line between entries, and the message box
        /// appears only if at least one entry was found.
        /// </summary>
        private void pbInfo_Click(object sender, EventArgs e)
        {
            string feldWohnort = "";
            string feldNation = "";
            string feldPLZ = "";
            string feldOrtsteil = "";
            string msg = "";
            DataTable dataTable = GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + escapeSql(CFG.CodeFlagORTSTZEIL) + "'", new DataAccessParameterCollection());
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    object[] itemArray = dataTable.Rows[0].ItemArray;
                    feldOrtsteil = itemArray[0].ToString();
                    msg = msg + "Das Feld '" + feldOrtsteil + "' des Personals wird zur Speicherung des Ortsteils genutzt.\n" + "Das CodeFlag lautet '" + CFG.CodeFlagORTSTZEIL + "'";
                }
            }
            dataTable = GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + escapeSql(CFG.CodeFlagPLZ) + "'", new DataAccessParameterCollection());
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    object[] itemArray = dataTable.Rows[0].ItemArray;
                    feldPLZ = itemArray[0].ToString();
                    if (!string.IsNullOrEmpty(msg))
                    {
                        msg = msg + "\n\n";
                    }
                    msg = msg + "Das Feld '" + feldPLZ + "' des Personals wird zur Speicherung der Postleitzahl genutzt.\n" + "Das CodeFlag lautet '" + CFG.CodeFlagPLZ + "'";
                }
            }
            dataTable = GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + escapeSql(CFG.CodeFlagWohnort) + "'", new DataAccessParameterCollection());
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    object[] itemArray = dataTable.Rows[0].ItemArray;
                    feldWohnort = itemArray[0].ToString();
                    if (!string.IsNullOrEmpty(msg))
                    {
                        msg = msg + "\n\n";
                    }
                    msg = msg + "Das Feld '" + feldWohnort + "' des Personals wird zur Speicherung dew Wohnorts genutzt.\n" + "Das CodeFlag lautet '" + CFG.CodeFlagWohnort + "'";
                }
            }
            dataTable = GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + escapeSql(CFG.CodeFlagNation) + "'", new DataAccessParameterCollection());
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    object[] itemArray = dataTable.Rows[0].ItemArray;
                    feldNation = itemArray[0].ToString();
                    if (!string.IsNullOrEmpty(msg))
                    {
                        msg = msg + "\n\n";
                    }
                    msg = msg + "Das Feld '" + feldNation + "' des Personals wird zur Speicherung der Nation genutzt.\n" + "Das CodeFlag lautet '" + CFG.CodeFlagNation + "'";
                }
            }
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// The components container holds the items created with it, here the context menu, so
        /// disposing it releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. It wires the registration number, issuer, Bestallung
        /// date and prefix label to txt_TextChanged, and the remaining inputs to their own
        /// handlers. It also hooks up Load. The Zugehörigkeit strings added here are placeholders
        /// that fillZugehoerigkeiten replaces with Firma objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDienstausweis));
            this.rbSCBack = new RadioButton();
            this.rbSCFront = new RadioButton();
            this.txtRegNrDA = new TextBox();
            this.lblAussteller = new Label();
            this.label3 = new Label();
            this.cbAussteller = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.label1 = new Label();
            this.gbInformationen = new GroupBox();
            this.pIconOrstteil = new PictureBox();
            this.lbl_ortsteil = new Label();
            this.lbl_ortsteil_output = new Label();
            this.pIconPLZ = new PictureBox();
            this.lbl_plz = new Label();
            this.lbl_plz_output = new Label();
            this.pbIconNation = new PictureBox();
            this.pbIconWohnort = new PictureBox();
            this.pbIconGeburtsdatum = new PictureBox();
            this.lbl3 = new Label();
            this.lbl2 = new Label();
            this.lbl1 = new Label();
            this.lblNation = new Label();
            this.lblWohnort = new Label();
            this.lblGeburtsdatum = new Label();
            this.lblName = new Label();
            this.pictureBoxSmartcard = new PictureBox();
            this.tabControl1 = new TabControl();
            this.tpErweiterteAngaben = new TabPage();
            this.gbVermerke = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.pbErrorIconBestallung = new PictureBox();
            this.pbErrorIconAussteller = new PictureBox();
            this.pbErrorIconRegNr = new PictureBox();
            this.lblRegNrPraefix = new Label();
            this.groupBox1 = new GroupBox();
            this.cbVollzugsbeamter = new CheckBox();
            this.cbZugehoerigkeit = new ComboBox();
            this.cbGueltigkeitsdauer = new ComboBox();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new ToolStripMenuItem();
            this.pnlPaddingTop = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.tsbtnClose = new ToolStripButton();
            this.tsbtnPrintFront = new ToolStripButton();
            this.tsbtnPrintBack = new ToolStripButton();
            this.pbInfo = new PictureBox();
            this.gbInformationen.SuspendLayout();
            ((ISupportInitialize)this.pIconOrstteil).BeginInit();
            ((ISupportInitialize)this.pIconPLZ).BeginInit();
            ((ISupportInitialize)this.pbIconNation).BeginInit();
            ((ISupportInitialize)this.pbIconWohnort).BeginInit();
            ((ISupportInitialize)this.pbIconGeburtsdatum).BeginInit();
            ((ISupportInitialize)this.pictureBoxSmartcard).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpErweiterteAngaben.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.pbErrorIconBestallung).BeginInit();
            ((ISupportInitialize)this.pbErrorIconAussteller).BeginInit();
            ((ISupportInitialize)this.pbErrorIconRegNr).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.pbInfo).BeginInit();
            base.SuspendLayout();
            this.rbSCBack.BackColor = Color.WhiteSmoke;
            this.rbSCBack.Location = new Point(0xe5, 0);
            this.rbSCBack.Name = "rbSCBack";
            this.rbSCBack.Size = new Size(80, 0x10);
            this.rbSCBack.TabIndex = 1;
            this.rbSCBack.Text = "Rückseite";
            this.rbSCBack.UseVisualStyleBackColor = false;
            this.rbSCBack.CheckedChanged += new EventHandler(this.rbSCBack_CheckedChanged);
            this.rbSCFront.BackColor = Color.WhiteSmoke;
            this.rbSCFront.Checked = true;
            this.rbSCFront.Location = new Point(0x8f, 0);
            this.rbSCFront.Name = "rbSCFront";
            this.rbSCFront.Size = new Size(80, 0x10);
            this.rbSCFront.TabIndex = 0;
            this.rbSCFront.TabStop = true;
            this.rbSCFront.Text = "Vorderseite";
            this.rbSCFront.UseVisualStyleBackColor = false;
            this.txtRegNrDA.BackColor = SystemColors.Info;
            this.txtRegNrDA.Location = new Point(0x80, 0x13);
            this.txtRegNrDA.Name = "txtRegNrDA";
            this.txtRegNrDA.Size = new Size(0x127, 20);
            this.txtRegNrDA.TabIndex = 1;
            this.txtRegNrDA.TextChanged += new EventHandler(this.txt_TextChanged);
            this.lblAussteller.Location = new Point(6, 0x42);
            this.lblAussteller.Name = "lblAussteller";
            this.lblAussteller.Size = new Size(0x5e, 0x18);
            this.lblAussteller.TabIndex = 1;
            this.lblAussteller.Text = "Aussteller:";
            this.lblAussteller.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(6, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x5e, 0x17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Reg.Nr.:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.cbAussteller.BackColor = SystemColors.Info;
            this.cbAussteller.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAussteller.ItemHeight = 13;
            this.cbAussteller.Location = new Point(0x6a, 0x45);
            this.cbAussteller.Name = "cbAussteller";
            this.cbAussteller.Size = new Size(0x13d, 0x15);
            this.cbAussteller.TabIndex = 3;
            this.cbAussteller.SelectedIndexChanged += new EventHandler(this.txt_TextChanged);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(0xd3, 0x2d);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(0xd4, 20);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.Value = new DateTime(0x7d7, 1, 9, 10, 15, 0x35, 0x36a);
            this.dateTimePicker1.ValueChanged += new EventHandler(this.txt_TextChanged);
            this.label1.Location = new Point(6, 0x2a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd6, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ausstelldatum der Bestallungsurkunde:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.gbInformationen.AutoSize = true;
            this.gbInformationen.BackColor = Color.WhiteSmoke;
            this.gbInformationen.Controls.Add(this.pIconOrstteil);
            this.gbInformationen.Controls.Add(this.lbl_ortsteil);
            this.gbInformationen.Controls.Add(this.lbl_ortsteil_output);
            this.gbInformationen.Controls.Add(this.pIconPLZ);
            this.gbInformationen.Controls.Add(this.lbl_plz);
            this.gbInformationen.Controls.Add(this.lbl_plz_output);
            this.gbInformationen.Controls.Add(this.pbIconNation);
            this.gbInformationen.Controls.Add(this.pbIconWohnort);
            this.gbInformationen.Controls.Add(this.pbIconGeburtsdatum);
            this.gbInformationen.Controls.Add(this.lbl3);
            this.gbInformationen.Controls.Add(this.lbl2);
            this.gbInformationen.Controls.Add(this.lbl1);
            this.gbInformationen.Controls.Add(this.lblNation);
            this.gbInformationen.Controls.Add(this.lblWohnort);
            this.gbInformationen.Controls.Add(this.lblGeburtsdatum);
            this.gbInformationen.Controls.Add(this.rbSCBack);
            this.gbInformationen.Controls.Add(this.rbSCFront);
            this.gbInformationen.Controls.Add(this.lblName);
            this.gbInformationen.Controls.Add(this.pictureBoxSmartcard);
            this.gbInformationen.Dock = DockStyle.Top;
            this.gbInformationen.Location = new Point(0, 0x23);
            this.gbInformationen.Name = "gbInformationen";
            this.gbInformationen.Size = new Size(0x3e6, 0xc4);
            this.gbInformationen.TabIndex = 8;
            this.gbInformationen.TabStop = false;
            this.gbInformationen.Text = "Dienstausweis Vorschau";
            this.pIconOrstteil.Image = Resources.WarningHSRed;
            this.pIconOrstteil.Location = new Point(0x1e9, 0x6c);
            this.pIconOrstteil.Name = "pIconOrstteil";
            this.pIconOrstteil.Size = new Size(0x10, 0x10);
            this.pIconOrstteil.TabIndex = 0x20;
            this.pIconOrstteil.TabStop = false;
            this.pIconOrstteil.Visible = false;
            this.lbl_ortsteil.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_ortsteil.Location = new Point(0x16b, 0x6b);
            this.lbl_ortsteil.Name = "lbl_ortsteil";
            this.lbl_ortsteil.Size = new Size(0x74, 20);
            this.lbl_ortsteil.TabIndex = 0x1f;
            this.lbl_ortsteil.Text = "Ortsteil:";
            this.lbl_ortsteil_output.AutoSize = true;
            this.lbl_ortsteil_output.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_ortsteil_output.Location = new Point(0x1e5, 0x6b);
            this.lbl_ortsteil_output.Name = "lbl_ortsteil_output";
            this.lbl_ortsteil_output.Size = new Size(0x3f, 0x10);
            this.lbl_ortsteil_output.TabIndex = 30;
            this.lbl_ortsteil_output.Text = "lblOrtsteil";
            this.pIconPLZ.Image = Resources.WarningHSRed;
            this.pIconPLZ.Location = new Point(0x1e9, 0x58);
            this.pIconPLZ.Name = "pIconPLZ";
            this.pIconPLZ.Size = new Size(0x10, 0x10);
            this.pIconPLZ.TabIndex = 0x1d;
            this.pIconPLZ.TabStop = false;
            this.pIconPLZ.Visible = false;
            this.lbl_plz.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_plz.Location = new Point(0x16b, 0x57);
            this.lbl_plz.Name = "lbl_plz";
            this.lbl_plz.Size = new Size(0x74, 20);
            this.lbl_plz.TabIndex = 0x1c;
            this.lbl_plz.Text = "PLZ:";
            this.lbl_plz_output.AutoSize = true;
            this.lbl_plz_output.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_plz_output.Location = new Point(0x1e5, 0x57);
            this.lbl_plz_output.Name = "lbl_plz_output";
            this.lbl_plz_output.Size = new Size(0x2e, 0x10);
            this.lbl_plz_output.TabIndex = 0x1b;
            this.lbl_plz_output.Text = "lblPLZ";
            this.pbIconNation.Image = Resources.WarningHSRed;
            this.pbIconNation.Location = new Point(0x1e9, 0x80);
            this.pbIconNation.Name = "pbIconNation";
            this.pbIconNation.Size = new Size(0x10, 0x10);
            this.pbIconNation.TabIndex = 0x1a;
            this.pbIconNation.TabStop = false;
            this.pbIconNation.Visible = false;
            this.pbIconWohnort.Image = Resources.WarningHSRed;
            this.pbIconWohnort.Location = new Point(0x1e9, 0x44);
            this.pbIconWohnort.Name = "pbIconWohnort";
            this.pbIconWohnort.Size = new Size(0x10, 0x10);
            this.pbIconWohnort.TabIndex = 0x19;
            this.pbIconWohnort.TabStop = false;
            this.pbIconWohnort.Visible = false;
            this.pbIconGeburtsdatum.Image = Resources.WarningHSRed;
            this.pbIconGeburtsdatum.Location = new Point(0x1e9, 0x30);
            this.pbIconGeburtsdatum.Name = "pbIconGeburtsdatum";
            this.pbIconGeburtsdatum.Size = new Size(0x10, 0x10);
            this.pbIconGeburtsdatum.TabIndex = 0x18;
            this.pbIconGeburtsdatum.TabStop = false;
            this.pbIconGeburtsdatum.Visible = false;
            this.lbl3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl3.Location = new Point(0x16b, 0x7f);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new Size(0x74, 20);
            this.lbl3.TabIndex = 10;
            this.lbl3.Text = "Nationalität:";
            this.lbl2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl2.Location = new Point(0x16b, 0x43);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new Size(0x74, 20);
            this.lbl2.TabIndex = 9;
            this.lbl2.Text = "Wohnort:";
            this.lbl1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl1.Location = new Point(0x16b, 0x2f);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(0x74, 20);
            this.lbl1.TabIndex = 8;
            this.lbl1.Text = "Geburtsdatum:";
            this.lblNation.AutoSize = true;
            this.lblNation.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNation.Location = new Point(0x1e5, 0x7f);
            this.lblNation.Name = "lblNation";
            this.lblNation.Size = new Size(0x3d, 0x10);
            this.lblNation.TabIndex = 7;
            this.lblNation.Text = "lblNation";
            this.lblWohnort.AutoSize = true;
            this.lblWohnort.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWohnort.Location = new Point(0x1e5, 0x43);
            this.lblWohnort.Name = "lblWohnort";
            this.lblWohnort.Size = new Size(0x48, 0x10);
            this.lblWohnort.TabIndex = 6;
            this.lblWohnort.Text = "lblWohnort";
            this.lblGeburtsdatum.AutoSize = true;
            this.lblGeburtsdatum.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblGeburtsdatum.Location = new Point(0x1e5, 0x2f);
            this.lblGeburtsdatum.Name = "lblGeburtsdatum";
            this.lblGeburtsdatum.Size = new Size(0x6a, 0x10);
            this.lblGeburtsdatum.TabIndex = 5;
            this.lblGeburtsdatum.Text = "lblGeburtsdatum";
            this.lblName.Cursor = Cursors.Hand;
            this.lblName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(0x16a, 0x13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x1be, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "lblName";
            this.lblName.Click += new EventHandler(this.lblName_Click);
            this.pictureBoxSmartcard.BackColor = Color.White;
            this.pictureBoxSmartcard.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxSmartcard.Cursor = Cursors.Hand;
            this.pictureBoxSmartcard.Location = new Point(12, 0x13);
            this.pictureBoxSmartcard.Name = "pictureBoxSmartcard";
            this.pictureBoxSmartcard.Size = new Size(0x14e, 0x9e);
            this.pictureBoxSmartcard.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxSmartcard.TabIndex = 4;
            this.pictureBoxSmartcard.TabStop = false;
            this.pictureBoxSmartcard.Click += new EventHandler(this.pictureBoxSmartcard_Click);
            this.tabControl1.Controls.Add(this.tpErweiterteAngaben);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(0x2c, 0x19);
            this.tabControl1.Location = new Point(0, 0xe7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x3e6, 0x1e9);
            this.tabControl1.TabIndex = 9;
            this.tpErweiterteAngaben.AutoScroll = true;
            this.tpErweiterteAngaben.BackColor = Color.WhiteSmoke;
            this.tpErweiterteAngaben.Controls.Add(this.gbVermerke);
            this.tpErweiterteAngaben.Controls.Add(this.groupBox2);
            this.tpErweiterteAngaben.Controls.Add(this.groupBox1);
            this.tpErweiterteAngaben.Location = new Point(4, 0x1d);
            this.tpErweiterteAngaben.Name = "tpErweiterteAngaben";
            this.tpErweiterteAngaben.Padding = new Padding(3);
            this.tpErweiterteAngaben.Size = new Size(990, 0x1c8);
            this.tpErweiterteAngaben.TabIndex = 0;
            this.tpErweiterteAngaben.Text = "Erweiterte Angaben";
            this.gbVermerke.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.gbVermerke.Location = new Point(6, 0x71);
            this.gbVermerke.Name = "gbVermerke";
            this.gbVermerke.Size = new Size(976, 0x151);
            this.gbVermerke.TabIndex = 0x1f;
            this.gbVermerke.TabStop = false;
            this.gbVermerke.Text = "Vermerke";
            this.groupBox2.Controls.Add(this.pbErrorIconBestallung);
            this.groupBox2.Controls.Add(this.pbErrorIconAussteller);
            this.groupBox2.Controls.Add(this.pbErrorIconRegNr);
            this.groupBox2.Controls.Add(this.lblRegNrPraefix);
            this.groupBox2.Controls.Add(this.cbAussteller);
            this.groupBox2.Controls.Add(this.lblAussteller);
            this.groupBox2.Controls.Add(this.txtRegNrDA);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(0x1d5, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x1c9, 0x65);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Details";
            this.pbErrorIconBestallung.Image = Resources.WarningHSRed;
            this.pbErrorIconBestallung.Location = new Point(0x1ad, 0x2e);
            this.pbErrorIconBestallung.Name = "pbErrorIconBestallung";
            this.pbErrorIconBestallung.Size = new Size(0x10, 0x10);
            this.pbErrorIconBestallung.TabIndex = 0x19;
            this.pbErrorIconBestallung.TabStop = false;
            this.pbErrorIconBestallung.Visible = false;
            this.pbErrorIconAussteller.Image = Resources.WarningHSRed;
            this.pbErrorIconAussteller.Location = new Point(0x1ad, 0x4a);
            this.pbErrorIconAussteller.Name = "pbErrorIconAussteller";
            this.pbErrorIconAussteller.Size = new Size(0x10, 0x10);
            this.pbErrorIconAussteller.TabIndex = 0x18;
            this.pbErrorIconAussteller.TabStop = false;
            this.pbErrorIconAussteller.Visible = false;
            this.pbErrorIconRegNr.Image = Resources.WarningHSRed;
            this.pbErrorIconRegNr.Location = new Point(0x1ad, 20);
            this.pbErrorIconRegNr.Name = "pbErrorIconRegNr";
            this.pbErrorIconRegNr.Size = new Size(0x10, 0x10);
            this.pbErrorIconRegNr.TabIndex = 0x17;
            this.pbErrorIconRegNr.TabStop = false;
            this.pbErrorIconRegNr.Visible = false;
            this.lblRegNrPraefix.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblRegNrPraefix.Location = new Point(0x6c, 0x11);
            this.lblRegNrPraefix.Name = "lblRegNrPraefix";
            this.lblRegNrPraefix.Size = new Size(0x13, 0x17);
            this.lblRegNrPraefix.TabIndex = 0x15;
            this.lblRegNrPraefix.Text = "A";
            this.lblRegNrPraefix.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRegNrPraefix.TextChanged += new EventHandler(this.txt_TextChanged);
            this.groupBox1.Controls.Add(this.cbVollzugsbeamter);
            this.groupBox1.Controls.Add(this.cbZugehoerigkeit);
            this.groupBox1.Controls.Add(this.cbGueltigkeitsdauer);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1c9, 0x65);
            this.groupBox1.TabIndex = 0x1d;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Allgemein";
            this.cbVollzugsbeamter.AutoSize = true;
            this.cbVollzugsbeamter.Location = new Point(0x6a, 20);
            this.cbVollzugsbeamter.Name = "cbVollzugsbeamter";
            this.cbVollzugsbeamter.Size = new Size(15, 14);
            this.cbVollzugsbeamter.TabIndex = 0x18;
            this.cbVollzugsbeamter.UseVisualStyleBackColor = true;
            this.cbVollzugsbeamter.CheckedChanged += new EventHandler(this.cbVollzugsbeamter_CheckedChanged);
            this.cbZugehoerigkeit.BackColor = SystemColors.Info;
            this.cbZugehoerigkeit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbZugehoerigkeit.ItemHeight = 13;
            object[] items = new object[] { "BF", "FF" };
            this.cbZugehoerigkeit.Items.AddRange(items);
            this.cbZugehoerigkeit.Location = new Point(0x6a, 0x27);
            this.cbZugehoerigkeit.Name = "cbZugehoerigkeit";
            this.cbZugehoerigkeit.Size = new Size(0x13d, 0x15);
            this.cbZugehoerigkeit.TabIndex = 0x17;
            this.cbZugehoerigkeit.SelectedIndexChanged += new EventHandler(this.cbZugehoerigkeit_SelectedIndexChanged);
            this.cbGueltigkeitsdauer.BackColor = SystemColors.Info;
            this.cbGueltigkeitsdauer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGueltigkeitsdauer.ItemHeight = 13;
            object[] objArray2 = new object[] { "2 Jahre", "5 Jahre" };
            this.cbGueltigkeitsdauer.Items.AddRange(objArray2);
            this.cbGueltigkeitsdauer.Location = new Point(0x6a, 0x42);
            this.cbGueltigkeitsdauer.Name = "cbGueltigkeitsdauer";
            this.cbGueltigkeitsdauer.Size = new Size(0x13d, 0x15);
            this.cbGueltigkeitsdauer.TabIndex = 0x16;
            this.cbGueltigkeitsdauer.SelectedIndexChanged += new EventHandler(this.cbGueltigkeitsdauer_SelectedIndexChanged);
            this.label5.Location = new Point(6, 0x25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x5e, 0x17);
            this.label5.TabIndex = 0x15;
            this.label5.Text = "Zugehörigkeit:";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.Location = new Point(6, 0x40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5e, 0x17);
            this.label2.TabIndex = 0x15;
            this.label2.Text = "Gültigkeitsdauer:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.Location = new Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x5e, 0x17);
            this.label4.TabIndex = 20;
            this.label4.Text = "Vollzugsbeamter:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.statusStrip1.Location = new Point(0, 720);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x3e6, 0x16);
            this.statusStrip1.TabIndex = 0x1d;
            this.statusStrip1.Text = "statusStrip1";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.schließenToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x7e, 0x1a);
            this.schließenToolStripMenuItem.Image = Resources.GlobalDelete;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new Size(0x7d, 0x16);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new EventHandler(this.schließenToolStripMenuItem_Click);
            this.pnlPaddingTop.Dock = DockStyle.Top;
            this.pnlPaddingTop.Location = new Point(0, 0x19);
            this.pnlPaddingTop.Name = "pnlPaddingTop";
            this.pnlPaddingTop.Size = new Size(0x3e6, 10);
            this.pnlPaddingTop.TabIndex = 5;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripItemCollection items2 = this.toolStrip1.Items;
            ToolStripItem[] toolStripItemArray1 = new ToolStripItem[] { this.tsbtnClose, this.tsbtnPrintFront, this.tsbtnPrintBack };
            items2.AddRange(toolStripItemArray1);
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x3e6, 0x19);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbtnClose.Image = Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new Size(0x4e, 0x16);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new EventHandler(this.tsbtnClose_Click);
            this.tsbtnPrintFront.Image = Resources.GlobalPrint;
            this.tsbtnPrintFront.ImageTransparentColor = Color.Magenta;
            this.tsbtnPrintFront.Name = "tsbtnPrintFront";
            this.tsbtnPrintFront.Size = new Size(0x84, 0x16);
            this.tsbtnPrintFront.Text = "Vorderseite drucken";
            this.tsbtnPrintFront.Click += new EventHandler(this.tsbtnPrint_Click);
            this.tsbtnPrintBack.Image = Resources.GlobalPrint;
            this.tsbtnPrintBack.ImageTransparentColor = Color.Magenta;
            this.tsbtnPrintBack.Name = "tsbtnPrintBack";
            this.tsbtnPrintBack.Size = new Size(0x7b, 0x16);
            this.tsbtnPrintBack.Text = "Rückseite drucken";
            this.tsbtnPrintBack.Click += new EventHandler(this.tsbtnPrint_Click);
            this.pbInfo.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.pbInfo.Image = Resources.help;
            this.pbInfo.ImeMode = ImeMode.NoControl;
            this.pbInfo.Location = new Point(0x3d0, 5);
            this.pbInfo.Name = "pbInfo";
            this.pbInfo.Size = new Size(0x12, 20);
            this.pbInfo.TabIndex = 0x1f;
            this.pbInfo.TabStop = false;
            this.pbInfo.Click += new EventHandler(this.pbInfo_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x3e6, 0x2e6);
            base.Controls.Add(this.pbInfo);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.gbInformationen);
            base.Controls.Add(this.pnlPaddingTop);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FrmDienstausweis";
            base.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.Text = "Dienstausweis";
            this.Load += new EventHandler(this.FrmDienstausweis_Load);
            this.gbInformationen.ResumeLayout(false);
            this.gbInformationen.PerformLayout();
            ((ISupportInitialize)this.pIconOrstteil).EndInit();
            ((ISupportInitialize)this.pIconPLZ).EndInit();
            ((ISupportInitialize)this.pbIconNation).EndInit();
            ((ISupportInitialize)this.pbIconWohnort).EndInit();
            ((ISupportInitialize)this.pbIconGeburtsdatum).EndInit();
            ((ISupportInitialize)this.pictureBoxSmartcard).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpErweiterteAngaben.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.pbErrorIconBestallung).EndInit();
            ((ISupportInitialize)this.pbErrorIconAussteller).EndInit();
            ((ISupportInitialize)this.pbErrorIconRegNr).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.pbInfo).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
