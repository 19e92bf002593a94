/*
 * Collects the details of the new object (Objektbezeichnung, Objektnummer, Brandschaupflichtig,
 * Nutzungsart) as page index 5 of ObjekteWiz. On load and on activation it reads the location
 * chosen earlier, either from page 4 (StandortAnlegen) or from page 3 (AuswahlStandort) depending
 * on wizard.Status, to prefill the name and fill the location label. Every field reports changes
 * to feld_HasChanged, which offers Weiter only while all four fields are IstKorrekt. On Weiter the
 * values are copied into the wizard's public fields; on Zurück the page jumps back to where the
 * location came from.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SCS = System.Configuration;
using ZenraVo;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.LIC;
using ElnoNoIvLOG.Contract;
using ZenraVo.Forms.Verwaltung2.Wizards.Objekte;




namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    public class Objektdetails : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Required in the designer settings and capped at 50 characters; Load binds it to the
        /// chosen location's Bezeichnung as a starting value.
        /// </summary>
        private CTR.HuDatenfeldDyn feldObjektbezeichnung;
        
        
        /// <summary>
        /// BIT field, not required; the constructor binds it with false, while the other fields are
        /// bound with null.
        /// </summary>
        private CTR.HuDatenfeldDyn feldBrandschaupflichtig;

        /// <summary>
        /// Shows a resource prefix followed by the location's BezeichnungKomplett; it is filled in
        /// Startseite_SetActive, not in Load.
        /// </summary>
        private Label lblStandortbezeichnung;
        private CTR.HuDatenfeldDyn feldObjektnummer;
        /// <summary>
        /// Created here rather than in InitializeComponent, so the constructor loads its choices,
        /// sets its position and adds it to Controls itself.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Nutzungsart> feldNutzungsart = new CTR.HuDatenfeld<Nutzungsart>();        



        public Objektdetails()
        {
            this.InitializeComponent();

            GlobalData.Feldformat.Format(this);

            NutzungsartDB nutzungsartDB = new NutzungsartDB(GlobalData.DB.DAL);
            feldNutzungsart.UserRights = GlobalData.UserRights;
            feldNutzungsart.Stammdaten = nutzungsartDB.Get();
            feldNutzungsart.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            feldNutzungsart.Pflichtfeld = true;

            feldNutzungsart.bindControl(null);
            feldNutzungsart.Left = 6;
            feldNutzungsart.Top = 83;

            // All four fields share feld_HasChanged, so any edit re-runs the full four-field
            // check, not just a check of the field that changed.
            feldNutzungsart.HasChanged += new CTR.HuDatenfeld<Nutzungsart>.HasChangedEventHandler(feld_HasChanged);

            Controls.Add(feldNutzungsart);


            feldBrandschaupflichtig.bindControl(false);
            feldBrandschaupflichtig.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(feld_HasChanged);
            feldObjektbezeichnung.bindControl(null);
            feldObjektbezeichnung.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(feld_HasChanged);
            feldObjektnummer.bindControl(null);
            feldObjektnummer.HasChanged += new CTR.HuDatenfeldDyn.HasChangedEventHandler(feld_HasChanged);
            // Second formatting pass; unlike the first one, it runs after feldNutzungsart has been
            // added to Controls.
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Weiter needs all four fields IstKorrekt, while Abbrechen is always offered; the same
        /// condition is repeated in Startseite_SetActive and Startseite_WizardNext, so a change to
        /// the rule belongs in all three.
        /// </summary>
        void feld_HasChanged(object sender, EventArgs e)
        {
            if (feldBrandschaupflichtig.IstKorrekt && feldNutzungsart.IstKorrekt && feldObjektbezeichnung.IstKorrekt && feldObjektnummer.IstKorrekt)
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen | HuDIvWizard.WizardButtons.Weiter);
            else
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen);
        }

        /// <summary>
        /// The location source depends on Status: page 4 for StandortNeu and StandortErweitern,
        /// page 3 for StandortUmwandeln, which also replaces the banner subtitle. The casts rely on
        /// the order in which ObjekteWiz adds its pages.
        /// </summary>
        private void Startseite_SetActive(object sender, CancelEventArgs e)
        {
            ObjekteWiz wizard = (ObjekteWiz)GetWizard();
            if (wizard.Status == ObjekteWiz.StatusEnum.StandortNeu)
            {
                StandortAnlegen standortNeu = (StandortAnlegen)wizard.Pages[4];
                lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + standortNeu.Standort.BezeichnungKomplett;
            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                Banner.Subtitle = GlobalData.ResourceManager.GetString("Autogen562", GlobalData.CultureInfo);
                AuswahlStandort standortAlt = (AuswahlStandort)wizard.Pages[3];
                lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + standortAlt.Standort.BezeichnungKomplett;

            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                StandortAnlegen standortNeu = (StandortAnlegen)wizard.Pages[4];
                lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + standortNeu.Standort.BezeichnungKomplett;
            }



            // Recomputed on entry because no HasChanged event may fire when the page is shown
            // again with values that are already valid.
            if (feldBrandschaupflichtig.IstKorrekt && feldNutzungsart.IstKorrekt && feldObjektbezeichnung.IstKorrekt && feldObjektnummer.IstKorrekt)
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen | HuDIvWizard.WizardButtons.Weiter);
            else
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Abbrechen);
        }

        /// <summary>
        /// The values are copied into the wizard before validity is checked, so the wizard's fields
        /// are written even when no jump follows.
        /// </summary>
        private void Startseite_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            ObjekteWiz wizard = (ObjekteWiz)GetWizard();
            // Convert.ToBoolean turns a null Wert into false.
            wizard.Brandschaupflichtig = Convert.ToBoolean(feldBrandschaupflichtig.Wert);
            wizard.Objektbezeichnung = feldObjektbezeichnung.Wert.ToString();
            // The object number is optional; if it is null, the wizard's value is cleared.
            if (feldObjektnummer.Wert != null)
                wizard.Objektnummer = feldObjektnummer.Wert.ToString();
            else
                wizard.Objektnummer = null;
            wizard.Nutzungsart = feldNutzungsart.Wert;

            // Jumps to page index 6, the final page. e.Cancel is not set here; the wizard takes no
            // step of its own once the page has changed.
            if (feldBrandschaupflichtig.IstKorrekt && feldNutzungsart.IstKorrekt && feldObjektbezeichnung.IstKorrekt && feldObjektnummer.IstKorrekt)
                GetWizard().SetActivePage(6);
        }


        /// <summary>
        /// Goes back to the page that SetActive and Load read the location from; e.Cancel is set
        /// after the jump in every branch.
        /// </summary>
        private void Objektdetails_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            ObjekteWiz wizard = (ObjekteWiz)GetWizard();
            if (wizard.Status == ObjekteWiz.StatusEnum.StandortNeu)
            {
                GetWizard().SetActivePage(4);
            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                GetWizard().SetActivePage(3);
            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                GetWizard().SetActivePage(4);
            }
            
            e.Cancel = true;
        }



        /// <summary>
        /// Prefills the name with the location's Bezeichnung, while the label shows
        /// BezeichnungKomplett; the page is chosen by Status in the same way as in
        /// Startseite_SetActive.
        /// </summary>
        private void Objektdetails_Load(object sender, EventArgs e)
        {
            ObjekteWiz wizard = (ObjekteWiz)GetWizard();
            if (wizard.Status == ObjekteWiz.StatusEnum.StandortNeu)
            {
                StandortAnlegen standortNeu = (StandortAnlegen)wizard.Pages[4];
                feldObjektbezeichnung.bindControl(standortNeu.Standort.Bezeichnung);
                
            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                AuswahlStandort standortAlt = (AuswahlStandort)wizard.Pages[3];
                feldObjektbezeichnung.bindControl(standortAlt.Standort.Bezeichnung);
            }
            else if (wizard.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                StandortAnlegen standortNeu = (StandortAnlegen)wizard.Pages[4];
                feldObjektbezeichnung.bindControl(standortNeu.Standort.Bezeichnung);
                
            }
        }



        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Objektdetails));
            this.feldObjektbezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBrandschaupflichtig = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblStandortbezeichnung = new System.Windows.Forms.Label();
            this.feldObjektnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Folgenes Objekt wird erzeugt:";
            this.Banner.Title = "Objekt erzeugen";
            // 
            // feldObjektbezeichnung
            // 
            this.feldObjektbezeichnung.Anzahl_Zeilen = 1;
            this.feldObjektbezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldObjektbezeichnung.AuswahlBoxSQL = null;
            this.feldObjektbezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldObjektbezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldObjektbezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldObjektbezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
            this.feldObjektbezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldObjektbezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldObjektbezeichnung, "feldObjektbezeichnung");
            this.feldObjektbezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldObjektbezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldObjektbezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldObjektbezeichnung.DatenTyp = "VARCHAR";
            this.feldObjektbezeichnung.Default = null;
            this.feldObjektbezeichnung.Editierbar = true;
            this.feldObjektbezeichnung.FeldDefinitionID = 0;
            this.feldObjektbezeichnung.Maskiert = false;
            this.feldObjektbezeichnung.MaximaleBreite = false;
            this.feldObjektbezeichnung.MaxLength = 50;
            this.feldObjektbezeichnung.Name = "feldObjektbezeichnung";
            this.feldObjektbezeichnung.Pflichtfeld = true;
            this.feldObjektbezeichnung.Regel = null;
            this.feldObjektbezeichnung.RegelToolTip = null;
            this.feldObjektbezeichnung.Sichtbar = true;
            this.feldObjektbezeichnung.Spaltenname = "";
            this.feldObjektbezeichnung.Wert = null;
            this.feldObjektbezeichnung.WertID = null;
            // 
            // feldBrandschaupflichtig
            // 
            this.feldBrandschaupflichtig.Anzahl_Zeilen = 1;
            this.feldBrandschaupflichtig.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBrandschaupflichtig.AuswahlBoxSQL = null;
            this.feldBrandschaupflichtig.AuswahlBoxSQLSpalteID = null;
            this.feldBrandschaupflichtig.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBrandschaupflichtig.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBrandschaupflichtig.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
            this.feldBrandschaupflichtig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBrandschaupflichtig.Berechtigt = true;
            resources.ApplyResources(this.feldBrandschaupflichtig, "feldBrandschaupflichtig");
            this.feldBrandschaupflichtig.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBrandschaupflichtig.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBrandschaupflichtig.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBrandschaupflichtig.DatenTyp = "BIT";
            this.feldBrandschaupflichtig.Default = null;
            this.feldBrandschaupflichtig.Editierbar = true;
            this.feldBrandschaupflichtig.FeldDefinitionID = 0;
            this.feldBrandschaupflichtig.Maskiert = false;
            this.feldBrandschaupflichtig.MaximaleBreite = false;
            this.feldBrandschaupflichtig.MaxLength = 100;
            this.feldBrandschaupflichtig.Name = "feldBrandschaupflichtig";
            this.feldBrandschaupflichtig.Pflichtfeld = false;
            this.feldBrandschaupflichtig.Regel = null;
            this.feldBrandschaupflichtig.RegelToolTip = null;
            this.feldBrandschaupflichtig.Sichtbar = true;
            this.feldBrandschaupflichtig.Spaltenname = "";
            this.feldBrandschaupflichtig.Wert = null;
            this.feldBrandschaupflichtig.WertID = null;
            // 
            // lblStandortbezeichnung
            // 
            resources.ApplyResources(this.lblStandortbezeichnung, "lblStandortbezeichnung");
            this.lblStandortbezeichnung.Name = "lblStandortbezeichnung";
            // 
            // feldObjektnummer
            // 
            this.feldObjektnummer.Anzahl_Zeilen = 1;
            this.feldObjektnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldObjektnummer.AuswahlBoxSQL = null;
            this.feldObjektnummer.AuswahlBoxSQLSpalteID = null;
            this.feldObjektnummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldObjektnummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldObjektnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Ohne;
            this.feldObjektnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldObjektnummer.Berechtigt = true;
            resources.ApplyResources(this.feldObjektnummer, "feldObjektnummer");
            this.feldObjektnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldObjektnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldObjektnummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldObjektnummer.DatenTyp = "VARCHAR";
            this.feldObjektnummer.Default = null;
            this.feldObjektnummer.Editierbar = true;
            this.feldObjektnummer.FeldDefinitionID = 0;
            this.feldObjektnummer.Maskiert = false;
            this.feldObjektnummer.MaximaleBreite = false;
            this.feldObjektnummer.MaxLength = 50;
            this.feldObjektnummer.Name = "feldObjektnummer";
            this.feldObjektnummer.Pflichtfeld = false;
            this.feldObjektnummer.Regel = null;
            this.feldObjektnummer.RegelToolTip = null;
            this.feldObjektnummer.Sichtbar = true;
            this.feldObjektnummer.Spaltenname = "";
            this.feldObjektnummer.Wert = null;
            this.feldObjektnummer.WertID = null;
            // 
            // Objektdetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldObjektnummer);
            this.Controls.Add(this.feldBrandschaupflichtig);
            this.Controls.Add(this.feldObjektbezeichnung);
            this.Controls.Add(this.lblStandortbezeichnung);
            this.Name = "Objektdetails";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startseite_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Objektdetails_WizardBack);
            this.Load += new System.EventHandler(this.Objektdetails_Load);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.lblStandortbezeichnung, 0);
            this.Controls.SetChildIndex(this.feldObjektbezeichnung, 0);
            this.Controls.SetChildIndex(this.feldBrandschaupflichtig, 0);
            this.Controls.SetChildIndex(this.feldObjektnummer, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
    }
}
