/*
 * Final page of the ObjekteWiz move: on activation it summarizes the object's fire-inspection
 * flag, designation, usage type and target location, and Finish carries out the move. In the
 * convert case the object is attached to the location already chosen in the tree; otherwise the
 * new location's code is checked under its parent, the location is inserted and cached, and each
 * group in BerechtigteGruppenIDs gets its "open" permission on it. Both paths update the object in
 * the database, optionally re-parent the old location's children, clear the old location's object
 * flag, then refresh rights and the location cache and notify the wizard. A conflicting code shows
 * a message and keeps the wizard open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
    public class Endseite : HuDIvWizard.ExternalWizardPage
    {
        
        #region Konstruktoren, Deskonstruktoren
        public Endseite()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
        }//End Constructor
        #endregion
        #region Events

        #region SetActiveEvents
        private void Endseite_SetActive(object sender, CancelEventArgs e)
        {
            ObjekteWiz pWizard = (ObjekteWiz)GetWizard();

            // Each label shows a resource prefix plus the value, or a fallback resource text when
            // the value is null; the inspection label is blank when no inspection is required.
            if (pWizard.Objekt.BrandschauPflichtig)
                this.lblBrandschaupflichtig.Text = GlobalData.ResourceManager.GetString("Autogen250", GlobalData.CultureInfo);
            else
                this.lblBrandschaupflichtig.Text = "";
            if (pWizard.Objekt.Bezeichnung != null)
                this.lblObjektbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen556", GlobalData.CultureInfo) + pWizard.Objekt.Bezeichnung;
            else
                this.lblObjektbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen557", GlobalData.CultureInfo);
            if (pWizard.Objekt.NutzungsArt != null)
                this.lblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen292", GlobalData.CultureInfo) + pWizard.Objekt.NutzungsArt.Bezeichnung;
            else
                this.lblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen558", GlobalData.CultureInfo);
            if (pWizard.NeuerStandort != null)
                this.lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + pWizard.NeuerStandort.BezeichnungKomplett;
            else
                this.lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen559", GlobalData.CultureInfo);
            // Back and Finish are combined as flags; Next is not offered.
            SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
        }//End Methode
        #endregion
        #region WizardBackEvents
        private void Endseite_WizardBack(object sender, WizardPageEventArgs e)
        {
            

                // Returns to the page recorded before page index 5 in the history; 5 must appear
                // at position 1 or later.
                GetWizard().SetActivePage(GetWizard().Seitenverlauf[GetWizard().Seitenverlauf.IndexOf(5) - 1]);
           
            e.Cancel = true;
        }//End Methode
        #endregion
        #region WizardFinishEvents
        private void Endseite_WizardFinish(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ObjekteWiz pWizard = (ObjekteWiz)GetWizard();

            if (pWizard.Status == Forms.Verwaltung2.Wizards.Objektumzug.ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                // In this path NeuerStandort is the existing node picked on AuswahlStandort.
                BLL.Standort aktStandort = pWizard.NeuerStandort;                
                // The cached instance is fetched by ID; its Childs and IstObjekt are what the
                // steps below read and change.
                BLL.Standort altStandort = GlobalData.Standorte[pWizard.Objekt.Standort.ID];

                ZenraVo.BLL.ObjektDB oDB = new BLL.ObjektDB(GlobalData.DB.DAL);
                
                // The object's own designation, number, inspection flag, usage type and interval
                // are passed through unchanged; NutzungsArt must be set here, although the summary
                // tolerates null.
                BLL.Objekt pobjekt = oDB.UpdateObjekt_Standort(pWizard.Objekt, aktStandort, 
                    pWizard.Objekt.Bezeichnung,
                    pWizard.Objekt.Objektnummer, 
                    pWizard.Objekt.BrandschauPflichtig,
                    pWizard.Objekt.NutzungsArt.ID,
                    pWizard.Objekt.Intervall,
                    GlobalData.Standorte,
                    GlobalData.CurrentUser.ID);

                // Wenn fuer alle Kind-Standorte der gleiche Parent des Objektes gesetzt werden soll
                if (pWizard.inklusiveKinder)
                {
                    // Each child of the old location is re-parented in the database to the new
                    // location.
                    foreach (BLL.Standort kindStandort in altStandort.Childs.Values)
                    {
                        int kindStandortID = kindStandort.ID;
                        GlobalData.DB.alterParentonStandort(kindStandortID,pWizard.NeuerStandort.ID);
                    }

                }
                // The old location no longer stands for an object.
                altStandort.IstObjekt = false;
                // Der Standort wird fuer's ViewModell auch neu eingestellt
                pWizard.Objekt.Standort = pWizard.NeuerStandort;

                

                // Rights are refreshed before the location cache is reloaded, and the wizard is
                // notified last.
                GlobalData.UserRights.refreshRights();

                GlobalData.refreshStandorte(false);

                pWizard.ObjektVerschoben();
            }
            else
            {
                ZenraVo.BLL.StandortBuilder stdBuilder = new BLL.StandortBuilder(GlobalData.DB.DAL);
                // Stays null for a new location without a parent.
                int? parentid = null;
                if (pWizard.NeuerStandort.Parent != null) parentid = pWizard.NeuerStandort.Parent.ID;
                // A true result from checkCode means the code conflicts under that parent and
                // blocks the insert.
                bool codeIsUniqueOnParent = !stdBuilder.checkCode(pWizard.NeuerStandort.Definition.ID, pWizard.NeuerStandort.Feld.ID, pWizard.NeuerStandort.Code, parentid, null);
                if (codeIsUniqueOnParent)
                {
                    
                    // Inserts a record from NeuerStandort's values and returns the stored
                    // location, whose ID the steps below use.
                    ZenraVo.BLL.Standort neuerStandort =
                        stdBuilder.insertStandort(pWizard.NeuerStandort.Parent,
                                                                       pWizard.NeuerStandort.Bezeichnung,
                                                                       pWizard.NeuerStandort.Feld,
                                                                       pWizard.NeuerStandort.Code,
                                                                       pWizard.NeuerStandort.Aktiv,
                                                                       true,
                                                                       pWizard.NeuerStandort.Definition, GlobalData.CreateStandortToUpper);


                    // Added to the cache before UpdateObjekt_Standort, which receives
                    // GlobalData.Standorte.
                    GlobalData.Standorte.Add(neuerStandort.ID, neuerStandort);
                    
                    ZenraVo.BLL.ObjektDB oDB = new BLL.ObjektDB(GlobalData.DB.DAL);
                    // The old location is taken from the cache so its children and flag can be
                    // changed below.
                    ZenraVo.BLL.Standort altStandort = GlobalData.Standorte[pWizard.Objekt.Standort.ID];

                    ZenraVo.BLL.Objekt pobjekt = oDB.UpdateObjekt_Standort(pWizard.Objekt, neuerStandort, 
                        pWizard.Objekt.Bezeichnung,
                        pWizard.Objekt.Objektnummer,
                        pWizard.Objekt.BrandschauPflichtig,
                        pWizard.Objekt.NutzungsArt.ID,
                        pWizard.Objekt.Intervall,
                        GlobalData.Standorte,
                        GlobalData.CurrentUser.ID);

                    // Same re-parenting as in the convert path, but onto the freshly inserted
                    // location.
                    if (pWizard.inklusiveKinder)
                    {
                        // Wenn fuer alle Kind-Standorte der gleiche Parent des Objektes gesetzt werden soll
                        foreach (ZenraVo.BLL.Standort kindStandort in altStandort.Childs.Values)
                        {
                            int kindStandortID = kindStandort.ID;
                            GlobalData.DB.alterParentonStandort(kindStandortID, neuerStandort.ID);
                        }
                    }

                    altStandort.IstObjekt = false;

                    pWizard.Objekt.Standort = neuerStandort;                   

                    #region Rechte neu bestimmen
                                        
                    string neuerStandortID = neuerStandort.ID.ToString();
                                       
                    foreach (int iGruppenID in pWizard.BerechtigteGruppenIDs)
                    {

                        // The lookup sits inside the loop, so the first group may create the
                        // permission and later groups find it: for groups 3 and 7, the first pass
                        // adds it and rereads its ID, the second finds the row directly.
                        System.Data.DataTable dtBer = GlobalData.RechteDB.getBerechtigungen_byObjektID_RechteTyp_RechteID(neuerStandort.ID.ToString(), "ZenraVo.BLL.Standort", "open");
                        int iBerechtigungsID = -1;

                        if (dtBer.Rows.Count > 0)
                        {
                            // Only the first matching row's ID is used.
                            iBerechtigungsID = Convert.ToInt32(dtBer.Rows[0]["ID"].ToString());
                            
                        }
                        else
                        {
                            // If adding fails the ID stays -1 and this group gets nothing.
                            if (GlobalData.RechteDB.addBerechtigung(neuerStandortID, "ZenraVo.BLL.Standort", "open"))
                            {
                                iBerechtigungsID = Convert.ToInt32(GlobalData.RechteDB.getBerechtigungen_byObjektID_RechteTyp_RechteID(neuerStandortID, "ZenraVo.BLL.Standort", "open").Rows[0]["ID"].ToString());
                            }
                        }

                        if (iBerechtigungsID != -1)
                        {
                            // The check keeps a group from being linked to the same permission
                            // twice.
                            if (!GlobalData.RechteDB.checkGruppeOnBerechtigungsID(iGruppenID, iBerechtigungsID))
                                GlobalData.RechteDB.addBerechtigung_toGruppe(iGruppenID, iBerechtigungsID);
                        }

                        
                        
                    }

                    #endregion


                    // Runs after the permission writes above.
                    GlobalData.UserRights.refreshRights();

                    GlobalData.refreshStandorte(false);

                    pWizard.ObjektVerschoben();

                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen560", GlobalData.CultureInfo),
                            GlobalData.ResourceManager.GetString("Autogen561", GlobalData.CultureInfo),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Cancelling Finish keeps the wizard open on this page.
                    e.Cancel = true;
                }

                
            }




        }//End Methode
        #endregion
        #endregion


        private System.Windows.Forms.Label lblStandortbezeichnung;
        /// <summary>
        /// Its text comes from the resources only; SetActive never changes it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblObjektbezeichnung;
        private System.Windows.Forms.Label lblNutzungsart;
        private System.Windows.Forms.Label lblBrandschaupflichtig;

        #region Vom Erstellen von Wizard-Seiten generierte Methoden

        #region Felder

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Objektinitialisierung


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Endseite));
            this.lblStandortbezeichnung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblObjektbezeichnung = new System.Windows.Forms.Label();
            this.lblNutzungsart = new System.Windows.Forms.Label();
            this.lblBrandschaupflichtig = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // lblStandortbezeichnung
            // 
            resources.ApplyResources(this.lblStandortbezeichnung, "lblStandortbezeichnung");
            this.lblStandortbezeichnung.Name = "lblStandortbezeichnung";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblObjektbezeichnung
            // 
            resources.ApplyResources(this.lblObjektbezeichnung, "lblObjektbezeichnung");
            this.lblObjektbezeichnung.Name = "lblObjektbezeichnung";
            // 
            // lblNutzungsart
            // 
            resources.ApplyResources(this.lblNutzungsart, "lblNutzungsart");
            this.lblNutzungsart.Name = "lblNutzungsart";
            // 
            // lblBrandschaupflichtig
            // 
            resources.ApplyResources(this.lblBrandschaupflichtig, "lblBrandschaupflichtig");
            this.lblBrandschaupflichtig.Name = "lblBrandschaupflichtig";
            // 
            // Endseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBrandschaupflichtig);
            this.Controls.Add(this.lblNutzungsart);
            this.Controls.Add(this.lblObjektbezeichnung);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStandortbezeichnung);
            this.Name = "Endseite";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Endseite_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.Endseite_WizardFinish);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Endseite_SetActive);
            this.Controls.SetChildIndex(this.lblStandortbezeichnung, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.lblObjektbezeichnung, 0);
            this.Controls.SetChildIndex(this.lblNutzungsart, 0);
            this.Controls.SetChildIndex(this.lblBrandschaupflichtig, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Überschriebene Methoden

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
