/*
 * Shows a summary of the values gathered by ObjekteWiz and, on Finish, writes them to the
 * database. In StandortUmwandeln the object is attached to the chosen existing location, and the
 * global entry for that location gets the object name. Otherwise the code of the new location is
 * checked under its parent first. If the code is free, the location is inserted, the object is
 * added, an "open" right is granted to each chosen group, rights are refreshed and the location
 * joins GlobalData.Standorte. A taken code shows an error and cancels Finish. Both successful
 * paths end with Wiz.Neues_ObjektAngelegt.
 */
namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    public class Endseite : HuDIvWizard.ExternalWizardPage
    {
        private System.Windows.Forms.Label lblStandortbezeichnung;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label lblObjektbezeichnung;
        private System.Windows.Forms.Label lblNutzungsart;
        private System.Windows.Forms.Label lblBrandschaupflichtig;
        private System.ComponentModel.IContainer components = null;

        public Endseite()
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);
        }

        private void Endseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();

            // When Brandschaupflichtig is false the label is set to empty text, so no text from an
            // earlier visit stays on it.
            if (Wiz.Brandschaupflichtig)
                this.lblBrandschaupflichtig.Text = GlobalData.ResourceManager.GetString("Autogen250", GlobalData.CultureInfo);
            else
                this.lblBrandschaupflichtig.Text = "";

            if (Wiz.Objektbezeichnung != null)
                this.lblObjektbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen556", GlobalData.CultureInfo) + Wiz.Objektbezeichnung;
            else
                this.lblObjektbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen557", GlobalData.CultureInfo);

            if (Wiz.Nutzungsart != null)
                this.lblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen292", GlobalData.CultureInfo) + Wiz.Nutzungsart.Bezeichnung;
            else // darf nicht vorkommen
                this.lblNutzungsart.Text = GlobalData.ResourceManager.GetString("Autogen558", GlobalData.CultureInfo);

            if (Wiz.Standort != null)
                this.lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen288", GlobalData.CultureInfo) + Wiz.Standort.BezeichnungKomplett;
            else // darf nicht vorkommen
                this.lblStandortbezeichnung.Text = GlobalData.ResourceManager.GetString("Autogen559", GlobalData.CultureInfo);

            // Next is not offered here; Finish triggers the save in Endseite_WizardFinish.
            base.SetWizardButtons(HuDIvWizard.WizardButtons.Finish | HuDIvWizard.WizardButtons.Back);
        }

        private void Endseite_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // Steps back one index from the current page rather than jumping to a fixed page.
            base.GetWizard().SetActivePage(base.GetWizard().GetActiveIndex() - 1);
        }

        private void Endseite_WizardFinish(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();
            // Status decides between converting the existing node held in Wiz.Standort and
            // creating a new node whose parent, field, code and definition are taken from
            // Wiz.Standort.
            if (Wiz.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                ZenraVo.BLL.Standort standortUmzuwandeln = Wiz.Standort;

                // Objekt anlegen
                ZenraVo.BLL.ObjektDB db = new ZenraVo.BLL.ObjektDB(GlobalData.DB.DAL);

                ZenraVo.BLL.Objekt objekt = db.AddObjekt(standortUmzuwandeln, Wiz.Objektbezeichnung, Wiz.Objektnummer, Wiz.Brandschaupflichtig,
                    Wiz.Nutzungsart.ID, Wiz.intervall, GlobalData.Standorte, GlobalData.CurrentUser.ID);

                // Standort als solchen markieren, Objektbezeichnung aktualisieren
                GlobalData.Standorte[standortUmzuwandeln.ID].ObjektBezeichnung = Wiz.Objektbezeichnung;

                Wiz.Neues_ObjektAngelegt();
            }
            else
            {
                ZenraVo.BLL.StandortBuilder sb = new ZenraVo.BLL.StandortBuilder(GlobalData.DB.DAL);

                // pid stays null for a node with no parent, so the code check then runs without a
                // parent.
                int? pid = null;
                if (Wiz.Standort.Parent != null)
                    pid = Wiz.Standort.Parent.ID;

                // A true result from checkCode means the code is already in use for this
                // definition, field and parent, and only a false result leads to insertion.
                if (!sb.checkCode(Wiz.Standort.Definition.ID, Wiz.Standort.Feld.ID, Wiz.Standort.Code, pid, null))
                {
                    // neuen Standort anlegen
                    ZenraVo.BLL.Standort neuerStandort = sb.insertStandort(Wiz.Standort.Parent, Wiz.Standort.Bezeichnung,
                        Wiz.Standort.Feld, Wiz.Standort.Code, Wiz.Standort.Aktiv, true, Wiz.Standort.Definition,
                        GlobalData.CreateStandortToUpper);

                    // Objekt anlegen
                    ZenraVo.BLL.ObjektDB db = new ZenraVo.BLL.ObjektDB(GlobalData.DB.DAL);
                    ZenraVo.BLL.Objekt objekt = db.AddObjekt(neuerStandort, Wiz.Objektbezeichnung, Wiz.Objektnummer, Wiz.Brandschaupflichtig,
                        Wiz.Nutzungsart.ID, Wiz.intervall, GlobalData.Standorte, GlobalData.CurrentUser.ID);
                    // The object's ID and name are copied onto the new node before it is added to
                    // the global dictionary.
                    neuerStandort.ObjektID = objekt.ID;
                    neuerStandort.ObjektBezeichnung = objekt.Bezeichnung;

                    // Berechtigungen anlegen
                    foreach (int GruppenID in Wiz.BerechtigteGruppenIDs)
                    {
                        // The right record is looked up once per group, so the first pass creates
                        // it and later passes find it. Example: with groups 3 and 7, the first
                        // pass adds the record and queries its ID again, and the second pass reads
                        // it from Rows[0].
                        System.Data.DataTable dt = GlobalData.RechteDB.getBerechtigungen_byObjektID_RechteTyp_RechteID(neuerStandort.ID.ToString(), "ZenraVo.BLL.Standort", "open");

                        // -1 means no right record ID could be obtained, and that group is then
                        // skipped.
                        int RechteID = -1;
                        if (dt.Rows.Count > 0)
                        {
                            RechteID = System.Convert.ToInt32(dt.Rows[0]["ID"].ToString());
                        }
                        else
                        {
                            if (GlobalData.RechteDB.addBerechtigung(neuerStandort.ID.ToString(), "ZenraVo.BLL.Standort", "open"))
                            {
                                RechteID = System.Convert.ToInt32(GlobalData.RechteDB.getBerechtigungen_byObjektID_RechteTyp_RechteID(neuerStandort.ID.ToString(), "ZenraVo.BLL.Standort", "open").Rows[0]["ID"].ToString());
                            }
                        }
                        if (RechteID != -1)
                        {
                            // A group that is already linked is not linked again, so a group ID
                            // listed twice in BerechtigteGruppenIDs yields one link.
                            if (!GlobalData.RechteDB.checkGruppeOnBerechtigungsID(GruppenID, RechteID))
                                GlobalData.RechteDB.addBerechtigung_toGruppe(GruppenID, RechteID);
                        }
                    }

                    // Rights are refreshed after all grants and before the location joins the
                    // global dictionary.
                    GlobalData.UserRights.refreshRights();

                    // Standort in die Diconary aufnehmen
                    GlobalData.Standorte.Add(neuerStandort.ID, neuerStandort);

                    Wiz.Neues_ObjektAngelegt();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen560", GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen561", GlobalData.CultureInfo),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Cancelling keeps the wizard on this page, and nothing has been written in
                    // this branch.
                    e.Cancel = true;
                }
            }
        }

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

        #region Vom Komponenten-Designer generierter Code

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
    }
}
