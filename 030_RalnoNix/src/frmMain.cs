/*
 * Provides a dockable plugin window for managing courses ("Lehrgang"). The host calls Initialize
 * first, which stores the host and copies its data access, user rights and user ID into the static
 * Global class, then reloads data held there. When the form loads, it shows the calendar view,
 * turns toolbar buttons on or off from Global's rights flags, and fills two Global lists of
 * personnel group IDs from the tbl_Anwendung settings table. The toolbar's view items switch the
 * embedded overview control between calendar and list. New and Edit open a LehrgangNeuBearbeiten
 * page through Global.createContent and reload the overview when it is saved, and Delete asks for
 * confirmation, deletes the course, then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using RalnoNix.Controls;
using RalnoNix.Helper;
using RalnoNix.Properties;
using ZenraVo.ITF;
using ZenraVo.BLL;
using RalnoNix.BLL.Zugriff;

using System.Windows;
using RalnoNix.Forms;

using WeifenLuo.WinFormsUI.Docking;
using GarbeRa;
using ZenraVo.DAL;

namespace RalnoNix
{
    /// <summary>
    /// Docking window that serves as the module's IPlugin entry point; the host reads its name,
    /// code key, images and XML and then hosts the form itself.
    /// </summary>
    public class frmMain : DockContent, IPlugin
    {
        /// <summary>
        /// Set only by Initialize; stays null until the host calls it.
        /// </summary>
        private IPluginHost m_Host = null;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent; it holds the calendar or
        /// list and the currently selected course ID.
        /// </summary>
        private ctrlOverview ctrlOverview1;

        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
        private System.Windows.Forms.ToolStripDropDownButton tsddAnzeige;
        private System.Windows.Forms.ToolStripMenuItem tsmiListenansicht;
        private System.Windows.Forms.ToolStripMenuItem tsmiKalenderansicht;
        private System.Windows.Forms.ToolStripButton tsbtnLehrgangNeu;
        private System.Windows.Forms.ToolStripButton tsbtnLehrgangBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnLehrgangLoeschen;

        /// <summary>
        /// ID of the entity the module stands for; only stored and returned here.
        /// </summary>
        private string m_id = null;
        private string m_Name = "Lehrgangsverwaltung";
        /// <summary>
        /// Also copied into Global.CodeKey by Initialize.
        /// </summary>
        private string m_CodeKey = "RalnoNix";
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModLehrgangsverwaltung;
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModLehrgangsverwaltungHover;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Get the Form for the plugin.
        /// </summary>
        public DockContent Form
        {
            get { return this; }
        }

        /// <summary>
        /// Get the Name for the plugin.
        /// </summary>
        public string PluginName
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Get the Code Key for the plugin.
        /// </summary>
        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        /// <summary>
        /// Get the Intro Image
        /// </summary>
        public System.Drawing.Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        /// <summary>
        /// Get the Image on Image hover
        /// </summary>
        public System.Drawing.Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Gets or sets the item ID of the entity that this
        /// module is currently representing
        /// </summary>
        public string objectID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// The module offers no inventory, personnel or object extension, so these three properties
        /// return null.
        /// </summary>
        public ZenraVo.ITF.InventarExtension invExt
        {
            get { return null; }
        }

        public ZenraVo.ITF.PersonalExtension personalExt
        {
            get { return null; }
        }

        public ZenraVo.ITF.ObjektExtension objektExt
        {
            get { return null; }
        }
        /// <summary>
        /// Get the Verwaltung xml document.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            // Each call reads the embedded "RalnoNix.Verwaltung.xml" again and builds a new
            // document. If the resource is missing or is not valid XML, the error is passed to the
            // LorlaLin handler as Critical and null is returned, so callers must handle null.
            get
            {
                try
                {
                    Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                    System.IO.Stream file = thisExe.GetManifestResourceStream(@"RalnoNix.Verwaltung.xml");

                    StreamReader reader = new StreamReader(file);

                    string filecontent = reader.ReadToEnd();

                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(filecontent);

                    return xml;
                }
                catch (Exception e)
                {
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message,
                        GarbeRa.GarbeRaLevel.Critical, e);
                    GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
                    handler.Handle(ex);
                    return null;
                }

            }
        }

        /// <summary>
        /// Get the widget xml document.
        /// </summary>
        public XmlDocument widgetXML
        {
            // No widget XML is provided; callers get null.
            get { return null; }
        }

        /// <summary>
        /// Get a reference to the plugin host.
        /// </summary>
        public IPluginHost Host
        {
            get { return m_Host; }
        }




        /// <summary>
        /// Initialize the plugin.
        /// </summary>
        /// <param name="host">The plugin host.</param>
        public void Initialize(IPluginHost host)
        {
            // Global's static fields are filled from the host here. Load and the toolbar handlers
            // then use Global.DAL, Global.Host and the rights flags, so this must run before the
            // form is shown or used.
            m_Host = host;

            Global.Host = host;
            Global.DAL = host.DAL;
            Global.CodeKey = CodeKey;
            Global.UserRights = host.UserRights;
            Global.BenutzerID = host.BenutzerID;

            this.InitializeData();
        }

        /// <summary>
        /// Initialisiert Daten
        /// </summary>
        public void InitializeData()
        {
            // Public, so it can be called again to reload the Global data after Initialize.
            RalnoNix.Global.refreshAbteilungen();

            Global.refreshRights();

        }

        public frmMain()
        {
            InitializeComponent();

            //Symbol setzen
            this.Icon = Resources.Lehrgang2;

            // The constructor adds the overview after the designer's toolbar. Fill docking depends
            // on z-order: controls at the front are laid out last, so BringToFront makes the
            // overview fill the space left below the toolbar rather than lie under it.
            ctrlOverview1 = new ctrlOverview();
            ctrlOverview1.Dock = DockStyle.Fill;
            this.Controls.Add(ctrlOverview1);
            ctrlOverview1.BringToFront();

            // Keeps the menu check marks in line with the calendar view that Load shows.
            tsmiKalenderansicht.Checked = true;
            tsmiListenansicht.Checked = false;
        }

        private void DisposeCore()
        {
            if (ctrlOverview1 != null)
            {
                ctrlOverview1.Dispose();
            }
        }

        /// <summary>
        /// Handlers below keep exactly one view item checked. The New handler relies on that to
        /// tell which view is active.
        /// </summary>
        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmiListenansicht_Click(object sender, EventArgs e)
        {
            this.ctrlOverview1.showListe();
            tsmiKalenderansicht.Checked = false;
            tsmiListenansicht.Checked = true;
        }

        private void tsmiKalenderansicht_Click(object sender, EventArgs e)
        {
            this.ctrlOverview1.showCalendar();
            tsmiKalenderansicht.Checked = true;
            tsmiListenansicht.Checked = false;
        }

        private void tsbtnLehrgangNeu_Click(object sender, EventArgs e)
        {
            Global.Host.frmWait.setMessage("öffne Lehrgang");
            // Both times start as the current time and stay so if the calendar has no selection
            // object.
            DateTime? startzeit = DateTime.Now;
            DateTime? endzeit = DateTime.Now;
            // A non-empty selection gives its start and end. An empty one uses the last clicked
            // date for both. For example, a click on a day with nothing selected gives a start and
            // end both equal to that date.
            if (ctrlOverview1.ctrKalender.selection != null)
            {
                MindFusion.Scheduling.WinForms.Selection auswahl = ctrlOverview1.ctrKalender.selection;
                if (!auswahl.IsEmpty)
                {
                    startzeit = auswahl.StartDate;
                    endzeit = auswahl.EndDate;
                }
                else
                {
                    startzeit = ctrlOverview1.ctrKalender.clickedDate;
                    endzeit = ctrlOverview1.ctrKalender.clickedDate;

                }
            }

            // Only the calendar view passes the computed times. In list view the page opens with
            // null start and end, even if the calendar still holds a selection.
            if (tsmiKalenderansicht.Checked)
            {
                LehrgangNeuBearbeiten eintrag = new LehrgangNeuBearbeiten("", Global.Status.NEW, startzeit, endzeit);
                // Reloading the overview on Saved makes the new course appear without a manual
                // refresh.
                eintrag.Saved += new LehrgangNeuBearbeiten.SavedDelegate(neuedit_Saved);
                Global.createContent(eintrag, true);
            }
            else
            {

                LehrgangNeuBearbeiten eintrag = new LehrgangNeuBearbeiten("", Global.Status.NEW, null, null);
                eintrag.Saved += new LehrgangNeuBearbeiten.SavedDelegate(neuedit_Saved);
                Global.createContent(eintrag, true);
            }
        }

        private void tsbtnLehrgangBearbeiten_Click(object sender, EventArgs e)
        {
            // With no course selected (empty or null ID) the click does nothing. Either the edit
            // right or the participant-assignment right is enough to open the page.
            if (!String.IsNullOrEmpty(ctrlOverview1.LehrgangsID))
            {
                if (!Global.bRight_EditLehrgang && !Global.bRight_TeilnehmerZuweisen)
                {
                    System.Windows.Forms.MessageBox.Show("Sie haben keine Berechtigung Lehrgänge zu bearbeiten.",
                        "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // The wait message is set only after the rights check passes, so a denied user
                // sees only the error box.
                Global.Host.frmWait.setMessage("öffne Lehrgang");
                LehrgangNeuBearbeiten eintrag = new LehrgangNeuBearbeiten(ctrlOverview1.LehrgangsID, Global.Status.EDIT,null,null);
                eintrag.Saved += new LehrgangNeuBearbeiten.SavedDelegate(neuedit_Saved);
                Global.createContent(eintrag, true);
            }
        }

        /// <summary>
        /// Shared by new and edit pages; reloads the overview data after any save.
        /// </summary>
        private void neuedit_Saved(object sender, EventArgs e)
        {
            this.ctrlOverview1.loadData();
        }

        private void tsbtnLehrgangLoeschen_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected course, the delete right and a Yes answer, checked in that
            // order.
            if (!String.IsNullOrEmpty(ctrlOverview1.LehrgangsID))
            {
                if (!Global.bRight_DeleteLehrgang)
                {
                    System.Windows.Forms.MessageBox.Show("Sie haben keine Berechtigung Lehrgänge zu löschen.",
                        "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                if (System.Windows.Forms.MessageBox.Show("Möchten Sie diesen Lehrgang wirklich löschen?", "Frage",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    // The overview is reloaded only after a confirmed delete, so the deleted
                    // course disappears from the view.
                    clsLehrgaenge.DeleteLehrgangByID(ctrlOverview1.LehrgangsID);
                    ctrlOverview1.loadData();
                }
            }
        }

        #region Ressource Freigabe
        protected override void Dispose(bool disposing)
        {
            // Errors from disposing the overview are swallowed so the designer components and the
            // base form are still disposed.
            try
            {
                this.DisposeCore();
            }
            catch
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Load always starts in calendar view, matching the check marks set in the
            // constructor.
            this.ctrlOverview1.showCalendar();

            // Buttons are disabled from the same flags the click handlers check again, so the
            // enabled state and the handlers agree.
            if (!Global.bRight_CreateLehrgang)
                tsbtnLehrgangNeu.Enabled = false;

            if (!Global.bRight_EditLehrgang && !Global.bRight_TeilnehmerZuweisen)
                tsbtnLehrgangBearbeiten.Enabled = false;

            if (!Global.bRight_DeleteLehrgang)
                tsbtnLehrgangLoeschen.Enabled = false;

            // Both lists are rebuilt each time the form loads; their contents come from the
            // settings table, not from the host.
            loadAusbildergruppen();
            loadLehrgangsleitergruppen();
        }


        /// <summary>
        /// Clears the list, then appends every comma-separated part of each matching Wert value.
        /// For example, "3,7,12" adds "3", "7" and "12". Parts are not trimmed, so "3, 7" adds "
        /// 7". An empty Wert adds one empty string, and a null table or no rows leaves the list
        /// empty. Several rows are all appended.
        /// </summary>
        private void loadAusbildergruppen()
        {
            Global.lstAusbilderPersonalGruppenIDs.Clear();
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string command =
                "SELECT Wert FROM tbl_Anwendung where Schluessel = 'LV_AUSBILDER_PGS'";
            DataTable data = Global.DAL.getDataTable(command, param);

            if (data != null)
            {
                if (data.Rows.Count > 0)
                {
                    foreach (DataRow row in data.Rows)
                    {
                        string GruppenIDs = row["Wert"].ToString();
                        string[] ids = GruppenIDs.Split(',');
                        foreach (string id in ids)
                        {
                            Global.lstAusbilderPersonalGruppenIDs.Add(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as loadAusbildergruppen, but with the LV_LEHRGANGSLEITER_PGS key and the
        /// Lehrgangsleiter list.
        /// </summary>
        private void loadLehrgangsleitergruppen()
        {
            Global.lstLehrgangsleiterPersonalGruppenIDs.Clear();
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string command =
                "SELECT Wert FROM tbl_Anwendung where Schluessel = 'LV_LEHRGANGSLEITER_PGS'";
            DataTable data = Global.DAL.getDataTable(command, param);

            if (data != null)
            {
                if (data.Rows.Count > 0)
                {
                    foreach (DataRow row in data.Rows)
                    {
                        string GruppenIDs = row["Wert"].ToString();
                        string[] ids = GruppenIDs.Split(',');
                        foreach (string id in ids)
                        {
                            Global.lstLehrgangsleiterPersonalGruppenIDs.Add(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the toolbar with a close button, a right-aligned view dropdown, and the new, edit
        /// and delete buttons. It wires their click handlers and the form's Load handler. The
        /// calendar item starts checked here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.tsddAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiListenansicht = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKalenderansicht = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnLehrgangNeu = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLehrgangBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLehrgangLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen,
            this.tsddAnzeige,
            this.tsbtnLehrgangNeu,
            this.tsbtnLehrgangBearbeiten,
            this.tsbtnLehrgangLoeschen});
            this.toolBarFunktionen.Location = new System.Drawing.Point(0, 0);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.toolBarFunktionen.Size = new System.Drawing.Size(1381, 25);
            this.toolBarFunktionen.TabIndex = 21;
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 21);
            this.tsbtnSchliessen.Text = "Schließen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // tsddAnzeige
            // 
            this.tsddAnzeige.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddAnzeige.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListenansicht,
            this.tsmiKalenderansicht});
            this.tsddAnzeige.Image = Resources.ansicht;
            this.tsddAnzeige.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddAnzeige.Name = "tsddAnzeige";
            this.tsddAnzeige.Size = new System.Drawing.Size(78, 21);
            this.tsddAnzeige.Text = "Anzeige";
            // 
            // tsmiListenansicht
            // 
            this.tsmiListenansicht.Image = Resources.listenansicht;
            this.tsmiListenansicht.Name = "tsmiListenansicht";
            this.tsmiListenansicht.Size = new System.Drawing.Size(158, 22);
            this.tsmiListenansicht.Text = "Listenansicht";
            this.tsmiListenansicht.Click += new System.EventHandler(this.tsmiListenansicht_Click);
            // 
            // tsmiKalenderansicht
            // 
            this.tsmiKalenderansicht.Checked = true;
            this.tsmiKalenderansicht.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiKalenderansicht.Image = Resources.Monatsansicht;
            this.tsmiKalenderansicht.Name = "tsmiKalenderansicht";
            this.tsmiKalenderansicht.Size = new System.Drawing.Size(158, 22);
            this.tsmiKalenderansicht.Text = "Kalenderansicht";
            this.tsmiKalenderansicht.Click += new System.EventHandler(this.tsmiKalenderansicht_Click);
            // 
            // tsbtnLehrgangNeu
            // 
            this.tsbtnLehrgangNeu.Image = Resources.add;
            this.tsbtnLehrgangNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangNeu.Name = "tsbtnLehrgangNeu";
            this.tsbtnLehrgangNeu.Size = new System.Drawing.Size(122, 21);
            this.tsbtnLehrgangNeu.Text = "Lehrgang anlegen";
            this.tsbtnLehrgangNeu.Click += new System.EventHandler(this.tsbtnLehrgangNeu_Click);
            // 
            // tsbtnLehrgangBearbeiten
            // 
            this.tsbtnLehrgangBearbeiten.Image = Resources.edit;
            this.tsbtnLehrgangBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangBearbeiten.Name = "tsbtnLehrgangBearbeiten";
            this.tsbtnLehrgangBearbeiten.Size = new System.Drawing.Size(136, 21);
            this.tsbtnLehrgangBearbeiten.Text = "Lehrgang bearbeiten";
            this.tsbtnLehrgangBearbeiten.Click += new System.EventHandler(this.tsbtnLehrgangBearbeiten_Click);
            // 
            // tsbtnLehrgangLoeschen
            // 
            this.tsbtnLehrgangLoeschen.Image = Resources.delete;
            this.tsbtnLehrgangLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLehrgangLoeschen.Name = "tsbtnLehrgangLoeschen";
            this.tsbtnLehrgangLoeschen.Size = new System.Drawing.Size(121, 21);
            this.tsbtnLehrgangLoeschen.Text = "Lehrgang löschen";
            this.tsbtnLehrgangLoeschen.Click += new System.EventHandler(this.tsbtnLehrgangLoeschen_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1381, 653);
            this.Controls.Add(this.toolBarFunktionen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "frmMain";
            this.Text = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
