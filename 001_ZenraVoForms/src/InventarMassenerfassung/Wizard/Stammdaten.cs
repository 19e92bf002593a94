/*
 * Wizard page where the user enters the master data shared by a batch of inventory items. The
 * constructor builds seven field controls, binds them to the global master-data lists and user
 * rights, and adds them to the flow panel. Each field's change event runs DetailsChanged, which
 * uses CheckInput and HasChanged to decide whether Next is offered. On Next, the entered values
 * and the Inventarnummern list are copied onto the ErweiterteFelder page at wizard index 3, and
 * that page is activated; Back jumps straight to index 1.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using HuDIvWizard;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    /// <summary>
    /// Wizard-Seite zur Eingabe der Inventarstammdaten
    /// </summary>
    public class Stammdaten : InternalWizardPage
    {
        /// <summary>
        /// Typed master-data fields; Wert holds the selected object, and CheckInput reads
        /// Wert.Aktiv for department, goods group and cost center.
        /// </summary>
        HuDatenfeld<Abteilung> feldAbteilung;
        HuDatenfeld<Warengruppe> feldWarengruppe;
        HuDatenfeld<Kostenstelle> feldKostenstelle;
        HuDatenfeld<Standort> feldStandort;
        HuDatenfeld<InventarStatus> feldStatus;
        /// <summary>
        /// Dynamic fields that read their selection lists by SQL through the DAL.
        /// </summary>
        HuDatenfeldDyn feldBezeichnung;
        HuDatenfeldDyn feldMengeneinheit;

        private Label lblStandortDefintion;
        /// <summary>
        /// Created in the constructor before InitStammfelder runs, because InitStammfelder calls it
        /// to load the cost center reasons; reversing that order would hit a null reference.
        /// </summary>
        InventarDB idb = null;



        #region Webservice2:Add|Queue

        #region Member variable

        #region Webservice-Member

        /// <summary>
        /// Starts empty and is never filled on this page; WizardNext hands this same list object to
        /// the next page, so later changes to it are seen there too.
        /// </summary>
        public List<String> Inventarnummern = new List<String>();

        #endregion Webservice-Member

        #endregion Member variable



        #endregion Webservice2:Add|Queue


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStammdaten;



        /// <summary>
        /// Order matters: InitializeComponent creates flowLayoutPanelStammdaten, which
        /// InitStammfelder fills, and idb must exist before InitStammfelder uses it.
        /// </summary>
        public Stammdaten()
        {
            // Aufruf für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Feldformate setzen
            GlobalData.Feldformat.Format(this);

            // Inventar-BusinessLogicLayer
            idb = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

            // Stammdatenfelder für Abteilung, Warengruppe und Kostenstelle binden
            InitStammfelder();
        }




        ///-------------------------------------------------------------------
        /// <summary>
        ///     Stammfelder initialisieren </summary>
        /// <remarks>
        /// </remarks>
        ///-------------------------------------------------------------------
        private void InitStammfelder()
        {
            // Every field follows one pattern: a label from the resources, a mandatory flag, its
            // value list, and Berechtigt taken from the field's write right. bindControl(null)
            // starts the field without a value.
            feldAbteilung = new HuDatenfeld<Abteilung>();
            feldAbteilung.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen53", GlobalData.CultureInfo);
            feldAbteilung.Pflichtfeld = true;
            feldAbteilung.ColorControl = Color.WhiteSmoke;
            feldAbteilung.bindControl(null);
            feldAbteilung.Stammdaten = GlobalData.Abteilungen.Aktive;
            // nur aktive anzeigen
            feldAbteilung.UserRights = GlobalData.UserRights;
            // The same write right also decides Visible further down, so a user without it does
            // not see the field at all.
            feldAbteilung.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldAbteilung");
            feldAbteilung.HasChanged += DetailsChanged;

            feldWarengruppe = new HuDatenfeld<Warengruppe>();
            feldWarengruppe.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen54", GlobalData.CultureInfo);
            feldWarengruppe.Pflichtfeld = true;
            feldWarengruppe.ColorControl = Color.WhiteSmoke;
            // This takes the whole Warengruppen list rather than an Aktive subset; CheckInput
            // rejects any chosen group whose Aktiv is false.
            feldWarengruppe.Stammdaten = GlobalData.Warengruppen;
            feldWarengruppe.bindControl(null);
            feldWarengruppe.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldWarengruppe");
            feldWarengruppe.UserRights = GlobalData.UserRights;
            feldWarengruppe.HasChanged += DetailsChanged;

            feldKostenstelle = new HuDatenfeld<Kostenstelle>();
            feldKostenstelle.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen55", GlobalData.CultureInfo);
            // The only optional field on the page; CheckInput accepts a null cost center.
            feldKostenstelle.Pflichtfeld = false;
            feldKostenstelle.ColorControl = Color.WhiteSmoke;
            feldKostenstelle.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldKostenstelle");
            feldKostenstelle.bindControl(null);
            feldKostenstelle.Stammdaten = GlobalData.Kostenstellen.Aktive; // nur aktive anzeigen
            feldKostenstelle.UserRights = GlobalData.UserRights;
            // A global setting decides whether a reason is required when the cost center changes,
            // and the reasons come from the database through idb.
            feldKostenstelle.SetKostenstellenGrundistPflicht(GlobalData.KostenstellenWechsel_GrundErzwingen);
            feldKostenstelle.SetKostenstellenGruende(idb.GetKostenstellenGruende());
            feldKostenstelle.HasChanged += DetailsChanged;


            // Free text with suggestions. The list holds the distinct descriptions already in
            // tbl_Inventar, and ID and value are both the Bezeichnung column, so a chosen entry
            // stores its text.
            feldBezeichnung = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldBezeichnung.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            feldBezeichnung.Sichtbar = true;
            feldBezeichnung.Editierbar = true;
            feldBezeichnung.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldBezeichnung");
            feldBezeichnung.DatenTyp = "VARCHAR";
            feldBezeichnung.Spaltenname = "Bezeichnung";
            feldBezeichnung.ColorControl = Color.WhiteSmoke;
            feldBezeichnung.Pflichtfeld = true;
            feldBezeichnung.AuswahlBoxSize = new Size(0, 0);
            feldBezeichnung.AuswahlBoxSQL = "Select Distinct Bezeichnung from tbl_Inventar WHERE Bezeichnung IS NOT NULL ORDER BY Bezeichnung ASC";
            feldBezeichnung.AuswahlBoxSQLSpalteID = "Bezeichnung";
            feldBezeichnung.AuswahlBoxSQLSpaltenVisible = new string[] { "Bezeichnung" };
            feldBezeichnung.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            feldBezeichnung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.OptionalAuswahl;
            feldBezeichnung.bindControl(null);
            feldBezeichnung.HasChanged += DetailsChanged;

            feldStandort = new HuDatenfeld<Standort>();
            feldStandort.DAL = GlobalData.DB.DAL;
            feldStandort.Bezeichnung = GlobalData.ResourceManager.GetString("Autogen45", GlobalData.CultureInfo);
            feldStandort.Pflichtfeld = true;
            feldStandort.Stammdaten = GlobalData.Standorte;
            feldStandort.bindControl(null);
            feldStandort.ColorControl = Color.WhiteSmoke;
            feldStandort.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldStandort");
            feldStandort.UserRights = GlobalData.UserRights;
            feldStandort.HasChanged += DetailsChanged;

            feldStatus = new HuDatenfeld<InventarStatus>();
            feldStatus.DAL = GlobalData.DB.DAL;
            feldStatus.Bezeichnung = "Status";
            feldStatus.ColorControl = Color.WhiteSmoke;
            feldStatus.Pflichtfeld = true;
            feldStatus.Stammdaten = GlobalData.InventarStatusNew;
            feldStatus.bindControl(null);
            feldStatus.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldStatus");
            feldStatus.UserRights = GlobalData.UserRights;
            feldStatus.HasChanged += DetailsChanged;
        
            // Integer field that cannot be edited as text. Its list returns ID and Bezeichnung,
            // with ID as the key; WizardNext passes on WertID, not the displayed text.
            feldMengeneinheit = new HuDatenfeldDyn(GlobalData.DB.DAL);
            feldMengeneinheit.Bezeichnung = "Mengeneinheit";
            feldMengeneinheit.DatenTyp = "integer";
            feldMengeneinheit.Sichtbar = true;
            feldMengeneinheit.Editierbar = false;
            feldMengeneinheit.Berechtigt = GlobalData.UserRights.hasObjectRight("Feld", "write",    "fldMengeneinheit");
            feldMengeneinheit.AuswahlBoxSize = new Size(0, 0);
            feldMengeneinheit.AuswahlBoxSQL = "Select ID, Bezeichnung from tbl_Inventar_mengeneinheiten WHERE Bezeichnung IS NOT NULL ORDER BY Bezeichnung ASC";
            feldMengeneinheit.AuswahlBoxSQLSpalteID = "ID";
            feldMengeneinheit.AuswahlBoxSQLSpaltenVisible = new string[] { "Bezeichnung" };
            feldMengeneinheit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            feldMengeneinheit.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.OptionalAuswahl;
            feldMengeneinheit.ColorControl = Color.WhiteSmoke;
            feldMengeneinheit.Pflichtfeld = true;
            feldMengeneinheit.bindControl(null);
            feldMengeneinheit.Anzahl_Zeilen = 1;
            feldMengeneinheit.HasChanged += DetailsChanged;

            // GUI-Felder zuweisen
            flowLayoutPanelStammdaten.Controls.Clear();
            // The FlowLayoutPanel places its children in the order they are added, so this order
            // is the on-screen order; the Clear before it removes any designer children.
            flowLayoutPanelStammdaten.Controls.Add(feldBezeichnung);
            flowLayoutPanelStammdaten.Controls.Add(feldAbteilung);
            flowLayoutPanelStammdaten.Controls.Add(feldWarengruppe);
            flowLayoutPanelStammdaten.Controls.Add(feldKostenstelle);
            flowLayoutPanelStammdaten.Controls.Add(feldStandort);
            flowLayoutPanelStammdaten.Controls.Add(feldStatus);
            flowLayoutPanelStammdaten.Controls.Add(feldMengeneinheit);

            // Sichtbarkeit einzelner Felder prüfen
            feldKostenstelle.Visible =  GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldKostenstelle");
            // Visibility does not affect CheckInput. If the user cannot see Status, Bezeichnung,
            // Standort or Mengeneinheit, that field stays null, and CheckInput then fails, so Next
            // never becomes available.
            feldWarengruppe.Visible =   GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldWarengruppe");
            feldAbteilung.Visible =     GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldAbteilung");
            feldBezeichnung.Visible =   GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldBezeichnung");
            feldStandort.Visible =      GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldStandort");
            feldStatus.Visible =        GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldStatus");
            feldMengeneinheit.Visible = GlobalData.UserRights.hasObjectRight("Feld", "write",  "fldMengeneinheit");

            #region Letzte verwendete Mengeneinheit vorselektieren
            // Preselects the last used unit. The list SQL is run again and the row whose ID equals
            // GlobalData.MengeneinheitID is bound. For example, with ID 3 the row with ID 3 is
            // bound with its text. If no row matches, or the ID is 0 or less, the field stays
            // empty.
            if (GlobalData.MengeneinheitID > 0)
            {
                string strSql = feldMengeneinheit.AuswahlBoxSQL;
                DataAccessParameterCollection paramsSql = new DataAccessParameterCollection();
                System.Data.DataTable dt = GlobalData.DB.DAL.getDataTable(strSql, paramsSql);
                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        if (dr["ID"] != null)
                        {
                            // The ID is compared as an int after converting through its string
                            // form.
                            if (Convert.ToInt32(dr["ID"].ToString()).Equals(GlobalData.MengeneinheitID))
                            {
                                // This overload binds both the key and the display text, so Wert
                                // and WertID are set together.
                                feldMengeneinheit.bindControl(Convert.ToInt32(dr["ID"].ToString()), dr["Bezeichnung"].ToString());
                                break;
                            }
                        }
                    }
                }
            }
            #endregion Letzte verwendete Mengeneinheit vorselektieren
        }



        #region Events Fired From Controls On This Page

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Details wurden geaendert.
        /// </summary>
        /// <param name="sender">
        ///     Sender des Events </param>
        /// <param name="e">
        ///     Argumente </param>
        /// <remarks>
        /// </remarks>
        ///-------------------------------------------------------------------
        public void DetailsChanged(object sender, EventArgs e)
        {
            // Next is offered only if the input is valid and at least one field was changed since
            // binding. Example: all fields valid but untouched leaves only Back. SetActive, by
            // contrast, enables Next on valid input alone.
            if (CheckInput())
            {
                // Weiter-Schaltfläche bedienen:
                if (HasChanged())
                {
                    // evtl. getätigte Änderungen muss der User durch Klick auf Weiter aktiv bestätigen:
                    SetWizardButtons(WizardButtons.eBack | WizardButtons.eNext);
                }
                else
                {
                    SetWizardButtons(WizardButtons.eBack);
                }
            }
            else
            {
                SetWizardButtons(WizardButtons.eBack);
            }
        }// public void DetailsChanged(object sender, EventArgs e)

        #endregion Events Fired From Controls On This Page



        /// <summary>
        /// Ors the WurdeGeaendert flag of all seven fields; every field is checked and the order
        /// has no effect.
        /// </summary>
        public bool HasChanged()
        {
            bool result = false;
            if (feldAbteilung.WurdeGeaendert == true) result = true;
            if (feldWarengruppe.WurdeGeaendert == true) result = true;
            if (feldKostenstelle.WurdeGeaendert == true) result = true;
            if (feldBezeichnung.WurdeGeaendert == true) result = true;
            if (feldStatus.WurdeGeaendert == true) result = true;
            if (feldMengeneinheit.WurdeGeaendert == true) result = true;
            if (feldStandort.WurdeGeaendert == true) result = true;
            return result;
        }


        /// <summary>
        /// Starts as true and clears the result for each failing field without returning early.
        /// Error signs are set or cleared only for department, goods group and cost center; the
        /// other four fields just affect the result.
        /// </summary>
        public bool CheckInput()
        {
            bool result = true;

            #region Feld "Abteilung"
            // A null department is not rejected here. A selected one must be IstKorrekt and Aktiv.
            // The resource message is shown only when the value is correct but inactive, and the
            // sign is cleared when both hold.
            if (feldAbteilung.Wert != null)
            {
                if (feldAbteilung.IstKorrekt == false || feldAbteilung.Wert.Aktiv == false)
                {
                    result = false;
                    if (feldAbteilung.IstKorrekt == true)
                    {
                        if (feldAbteilung.Wert.Aktiv == false)
                        {
                            feldAbteilung.setErrorSign(true, GlobalData.ResourceManager.GetString("Autogen49", GlobalData.CultureInfo));
                        }
                    }
                }
                else
                {
                    feldAbteilung.setErrorSign(false, GlobalData.ResourceManager.GetString("Autogen200", GlobalData.CultureInfo));
                }
            }
            #endregion Feld "Abteilung"


            #region Feld "Warengruppe"
            // Same rule as for the department: null passes, and a selected goods group must be
            // correct and active.
            if (feldWarengruppe.Wert != null)
            {
                if (feldWarengruppe.IstKorrekt == false || feldWarengruppe.Wert.Aktiv == false)
                {
                    result = false;
                    if (feldWarengruppe.IstKorrekt == true)
                    {
                        if (feldWarengruppe.Wert.Aktiv == false)
                        {
                            feldWarengruppe.setErrorSign(true, GlobalData.ResourceManager.GetString("Autogen50", GlobalData.CultureInfo));
                        }
                    }
                }
                else
                {
                    feldWarengruppe.setErrorSign(false, GlobalData.ResourceManager.GetString("Autogen200", GlobalData.CultureInfo));
                }
            }
            #endregion Feld "Warengruppe"


            #region Feld "Kostenstelle"
            // Only IstKorrekt decides the result here, so a correct but inactive cost center
            // passes. The inactive message is shown only when the value is also not correct.
            if (feldKostenstelle.Wert != null)
            {
                if (feldKostenstelle.IstKorrekt == false)
                {
                    result = false;
                    if (feldKostenstelle.Wert != null)
                    {
                        if (feldKostenstelle.Wert.Aktiv == false)
                        {
                            feldKostenstelle.setErrorSign(true, GlobalData.ResourceManager.GetString("Autogen52", GlobalData.CultureInfo));
                        }
                    }
                }
                else
                {
                    feldKostenstelle.setErrorSign(false, GlobalData.ResourceManager.GetString("Autogen201", GlobalData.CultureInfo));
                }
            }
            #endregion Feld "Kostenstelle"


            #region Feld "Status"
            // Status, Bezeichnung, Standort and Mengeneinheit all fail when null, and fail when
            // set but not IstKorrekt; none of them sets an error sign.
            if (feldStatus.Wert != null)
            {
                if (feldStatus.IstKorrekt == false)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            #endregion Feld "Status"


            #region Feld "Bezeichnung"
            if (feldBezeichnung.Wert != null)
            {
                if (feldBezeichnung.IstKorrekt == false)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            #endregion Feld "Bezeichnung"



            #region Feld "Standort"
            if (feldStandort.Wert != null)
            {
                if (feldStandort.IstKorrekt == false)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            #endregion Feld "Standort"



            #region Feld "Mengeneinheit"
            if (feldMengeneinheit.Wert != null)
            {
                if (feldMengeneinheit.IstKorrekt == false)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            #endregion Feld "Mengeneinheit"


            return result;
        }




        #region Wizard-Events

        /// <summary>
        /// On entering the page, Next depends only on CheckInput, so returning to already valid
        /// data allows continuing without another change.
        /// </summary>
        private void StandortAnlegen_SetActive(object sender, CancelEventArgs e)
        {
            if (CheckInput() == true)
            {
                SetWizardButtons(WizardButtons.eBack | WizardButtons.eNext);
            }
            else
            {
                SetWizardButtons(WizardButtons.eBack);
            }
        }

        /// <summary>
        /// Jumps to wizard index 1 explicitly. Setting e.Cancel stops the wizard's own back step
        /// from running on top of the manual switch.
        /// </summary>
        private void StandortAnlegen_WizardBack(object sender, WizardPageEventArgs e)
        {
            GetWizard().SetActivePage(1);
            e.Cancel = true;
        }

        /// <summary>
        /// Does nothing while the input is invalid. Pages[3] must be an ErweiterteFelder; any other
        /// page type there throws an InvalidCastException on the cast.
        /// </summary>
        private void StandortAnlegen_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (CheckInput() == true)
            {
                MassenerfassungWiz parent = (MassenerfassungWiz)GetWizard();
                ErweiterteFelder cond = (ErweiterteFelder)parent.Pages[3];

                #region Webservice2:Add|Queue
                cond.Inventarnummern = this.Inventarnummern;
                #endregion Webservice2:Add|Queue

                // Bezeichnung is non-null here because CheckInput just passed. Abteilung,
                // Kostenstelle and Warengruppe may still be null, since CheckInput allows that.
                cond.Bezeichnung = feldBezeichnung.Wert.ToString();
                cond.MengeneinheitID = feldMengeneinheit.WertID.ToString();
                cond.Status = feldStatus.Wert;
                cond.Abteilung = feldAbteilung.Wert;
                cond.Kostenstelle = feldKostenstelle.Wert;
                cond.Warengruppe = feldWarengruppe.Wert;
                cond.Standort = feldStandort.Wert;
                // Runs after cond.Warengruppe is assigned and receives the same object, which may
                // be null.
                cond.setWarengruppenFelder(feldWarengruppe.Wert);

                // Switches by page object rather than by index.
                GetWizard().SetActivePage(cond);
            }
        }
        #endregion Wizard-Events






        #region Windows Form-Designer generated code

        ///-------------------------------------------------------------------
        /// <summary>
        ///     Clean up any resources being used. </summary>
        /// <param name="disposing">
        ///     Kennzeichnet, ob unverwaltete Ressourcen verworfen werden
        ///     sollen. </param>
        /// <remarks>
        /// </remarks>
        ///-------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Erforderliche Methode für die Designerunterstützung.
        ///     Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
        ///     werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Stammdaten));
            this.lblStandortDefintion = new System.Windows.Forms.Label();
            this.flowLayoutPanelStammdaten = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Geben Sie bitte die Inventarstammdaten ein:";
            this.Banner.Title = "Stammdaten eingeben";
            // 
            // lblStandortDefintion
            // 
            resources.ApplyResources(this.lblStandortDefintion, "lblStandortDefintion");
            this.lblStandortDefintion.Name = "lblStandortDefintion";
            // 
            // flowLayoutPanelStammdaten
            // 
            resources.ApplyResources(this.flowLayoutPanelStammdaten, "flowLayoutPanelStammdaten");
            this.flowLayoutPanelStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelStammdaten.Name = "flowLayoutPanelStammdaten";
            // 
            // Stammdaten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flowLayoutPanelStammdaten);
            this.Controls.Add(this.lblStandortDefintion);
            this.Name = "Stammdaten";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StandortAnlegen_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.StandortAnlegen_WizardBack);
            this.Controls.SetChildIndex(this.lblStandortDefintion, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanelStammdaten, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
