/*
 * Hosts the object-creation wizard, a fixed-size dialog whose seven pages are added in a set
 * order, so the indexes the pages pass to SetActivePage depend on that order. Pages cast
 * GetWizard() to this type and share state through its public fields: Startseite sets Status, and
 * later pages write the location and the object details. Neues_ObjektAngelegt raises
 * OnNeuesobjektAngelegt for any listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SCS = System.Configuration;
using ZenraVo;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.LIC;
using ElnoNoIvLOG.Contract;



namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    public class ObjekteWiz : HuDIvWizard.WizardSheet
    {
        #region Member
        public delegate void NeuesObjektAngelegt(object sender, EventArgs e);
        public event NeuesObjektAngelegt OnNeuesobjektAngelegt;

        public List<int> BerechtigteGruppenIDs = new List<int>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public String Objektbezeichnung, Objektnummer;
        public Nutzungsart Nutzungsart;

        public int intervall;
        public bool Brandschaupflichtig;
        public Standort Standort;

        /// <summary>
        /// Status keeps its default until Startseite sets it, and the default of this enum is its
        /// first member, StandortErweitern.
        /// </summary>
        public enum StatusEnum { StandortErweitern, StandortNeu, StandortUmwandeln };
        public StatusEnum Status;
        #endregion

        #region Constructors and Destructors
        public ObjekteWiz()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Assigned after InitializeComponent, so it replaces any size applied from the
            // resources there.
            Size = new Size(300, 150);
            // Index order is 0 Startseite, 1 StandortNeu, 2 AuswahlDefinition, 3 AuswahlStandort,
            // 4 StandortAnlegen, 5 Objektdetails, 6 Endseite; inserting a page here shifts every
            // hard-coded index.
            Pages.Add(new Startseite());
            Pages.Add(new StandortNeu());
            Pages.Add(new Objektumzug.AuswahlDefinition());
            Pages.Add(new AuswahlStandort());
            Pages.Add(new StandortAnlegen());
            Pages.Add(new Objektdetails());
            Pages.Add(new Endseite());
            GlobalData.Feldformat.Format(this);
        }

       public void Neues_ObjektAngelegt()
        {
            // Checks for subscribers first, because invoking an event with none attached would
            // throw a NullReferenceException.
            if (OnNeuesobjektAngelegt != null)
            {
                OnNeuesobjektAngelegt(this, new EventArgs());
            }
        }


        /// <summary>
        /// Clean up any resources being used.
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
        #endregion Constructors and Destructors

        #region Methods


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjekteWiz));
            this.SuspendLayout();
            // 
            // ObjekteWiz
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjekteWiz";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
