/*
 * Shows one person's details, photo and a rendered preview of a chosen report, docked as a tab,
 * and prints that report for the person. The constructor stores the person ID, decides whether the
 * info icon is visible from a user right, and runs readConfig, so the BL.CFG CodeFlag values are
 * in place before Load reads the coded fields. Load fetches the person and four coded fields,
 * fills the labels and photo, then lists the reports the user may open. Picking a report renders a
 * preview and enables printing. Change notifications for the same person reload the labels, and a
 * delete closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Data;
using System.Collections;
using System.IO;

using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ZenraVo.DAL;

using LanmeDex;
using LanmeDex.BL;

using GarbeRa;
using NorveLix.BLL.Zugriff;
using WeifenLuo.WinFormsUI.Docking;
using LanmeDex.Properties;
using GlobalData = LanmeDex.BL.GlobalData;

namespace LanmeDex.Forms
{
    /// <summary>
    /// Receives change notifications through IContentNotifier.ObjectDataRefreshed.
    /// </summary>
    public class frmPassbilder : DockContent, IContentNotifier
    {
        #region REGION MEMBERS
        #region Declaration
        /// <summary>
        /// Set once in the constructor; it is the key for every lookup and for matching
        /// notifications.
        /// </summary>
        private int personalID;
        /// <summary>
        /// Null until Load runs; the preview and print handlers read personal.ID, so they depend on
        /// Load having completed.
        /// </summary>
        private Personal personal;

        /// <summary>
        /// Values of the four coded person fields looked up by CodeFlag; a null value shows as an
        /// empty label.
        /// </summary>
        string wohnort = null;
        string nation = null;
        string plz = null;
        string ortsteil = null;
        #endregion
        #endregion

        #region IContentNotifier
        /// <summary>
        /// Reacts only when the object is exactly a Personal with this form's ID: action "U"
        /// reloads the name, birth date and the four coded fields, and "D" closes the form. Any
        /// other action is ignored. The entry date, department and photo are set only in Load and
        /// are not refreshed here.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            // An exact type comparison, so an instance of a class derived from Personal does not
            // match.
            if (businessObject.GetType() == typeof(Personal))
            {
                Personal geaendert = (Personal)businessObject;

                if (geaendert.ID.Equals(personalID))
                {
                    if (pAction.Equals("U"))
                    {
                        PersonalDB personalDB = new PersonalDB(GlobalData.Host.DAL);
                        personal = personalDB.GetPersonal(personalID);

                        wohnort = personalDB.GetPersonalFeld(personalID, BL.CFG.CodeFlagWohnort);
                        nation = personalDB.GetPersonalFeld(personalID, BL.CFG.CodeFlagNation);
                        plz = personalDB.GetPersonalFeld(personalID, BL.CFG.CodeFlagPLZ);
                        ortsteil = personalDB.GetPersonalFeld(personalID, BL.CFG.CodeFlagORTSTZEIL);
                        lblName.Text = personal.ToString();

                        if (personal.Geburtsdatum != null)
                            lblGeburtsdatum.Text = personal.Geburtsdatum.Value.ToShortDateString();
                        else
                            lblGeburtsdatum.Text = "";

                        if (wohnort != null)
                            lblWohnort.Text = wohnort;
                        else
                            lblWohnort.Text = "";

                        if (plz != null)
                            lbl_plz_output.Text = plz;
                        else
                            lbl_plz_output.Text = "";

                        if (ortsteil != null)
                            lbl_ortsteil_output.Text = ortsteil;
                        else
                            lbl_ortsteil_output.Text = "";

                        if (nation != null)
                            lblNation.Text = nation;
                        else
                            lblNation.Text = "";

                        // The old preview is dropped, but the report selection is left as is, so a
                        // new preview is rendered only when cbReports' selection changes again.
                        this.clearPreview();
                    }
                    else if (pAction.Equals("D"))
                    {
                        this.Close();
                    }
                }
            }
        }
        #endregion

        #region CLASS INITIALIZATION
        public frmPassbilder(int pPersonalID)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this icon replaces the one the designer loads
            // from resources.
            base.Icon = Resources.ausweis;

            // The help icon, and with it the field-definition message in pbInfo_Click, is offered
            // only to users holding the "showAdministration" function right.
            if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "showAdministration"))
            {
                pbInfo.Visible = true;
            }
            else
            {
                pbInfo.Visible = false;
            }

            personalID = pPersonalID;
            // Gives each person's form a distinct name; for ID 42 the name is "Passbilder#42".
            base.Name = "Passbilder#" + personalID;

            // Konfiguration einlesen
            this.readConfig();
        }

        /// <summary>
        /// Fills the person block once; personalDB is kept so getPersonalImage can reuse it, and
        /// the report list is loaded last.
        /// </summary>
        private void frmPassbilder_Load(object sender, EventArgs e)
        {
            PersonalDB personalDB = new PersonalDB(GlobalData.Host.DAL);
            personal = personalDB.GetPersonal(personalID);

            // The coded fields are read through a second PersonalDB instance; each call passes the
            // person ID and one CodeFlag from BL.CFG.
            PersonalDB personalDB2 = new PersonalDB(GlobalData.Host.DAL);
            wohnort = personalDB2.GetPersonalFeld(personalID, BL.CFG.CodeFlagWohnort);
            nation = personalDB2.GetPersonalFeld(personalID, BL.CFG.CodeFlagNation);
            plz = personalDB2.GetPersonalFeld(personalID, BL.CFG.CodeFlagPLZ);
            ortsteil = personalDB2.GetPersonalFeld(personalID, BL.CFG.CodeFlagORTSTZEIL);
            lblName.Text = personal.ToString();

            if (personal.Geburtsdatum != null)
                lblGeburtsdatum.Text = personal.Geburtsdatum.Value.ToShortDateString();
            else
                lblGeburtsdatum.Text = "";

            if (wohnort != null)
            {
                lblWohnort.Text = wohnort;
            }
            else
            {
                lblWohnort.Text = "";
            }

            if (plz != null)
            {
                lbl_plz_output.Text = plz;
            }
            else
            {
                lbl_plz_output.Text = "";
            }

            if (ortsteil != null)
            {
                lbl_ortsteil_output.Text = ortsteil;
            }
            else
            {
                lbl_ortsteil_output.Text = "";
            }

            if (nation != null)
                lblNation.Text = nation;
            else
                lblNation.Text = "";

            // The entry date and department are set only here, not on update notifications.
            if (personal.Eintrittsdatum != null)
                lblEintrittsdatum.Text = personal.Eintrittsdatum.Value.ToShortDateString();
            else
                lblEintrittsdatum.Text = "";

            if (personal.Abteilung != null)
                lblAbteilung.Text = personal.Abteilung.Bezeichnung;
            else
                lblAbteilung.Text = "";

            pbPersonalImage.Image = getPersonalImage(personalDB);
            loadLLBerichte();
        }
        #endregion

        #region CLASS METHODS
        /// <summary>
        /// Reads the "Bild" column of the person's row and decodes it into an Image. Returns null
        /// when there is no row, when the column is DBNull, or when decoding throws; a decoding
        /// error is logged at Error level rather than rethrown.
        /// </summary>
        private Image getPersonalImage(PersonalDB personalDB)
        {
            DataRow personalRow = personalDB.getPersonal_DatarowField(personal.ID, "Bild");            
            Image personalImage = null;

            if (personalRow != null)
            {
                byte[] imageData = new byte[0];
                if (personalRow["Bild"] != System.DBNull.Value)
                {
                    imageData = (byte[])personalRow["Bild"];
                    MemoryStream memoryStream = new MemoryStream(imageData);
    // A failure here leaves personalImage null, so the picture box shows nothing.
    try
    {
                    personalImage = Image.FromStream(memoryStream);
    }
    catch (Exception ex)
    {
        GarbeRa.GarbeRa log =
        new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
        GarbeRaHandler eHandler = new GarbeRaHandler();
        eHandler.Handle(log);
    }
                }
            }
            return personalImage;
        }

        /// <summary>
        /// Fills cbReports with the "Passbilder" reports, ordered by name, that the current user
        /// may open. The selection handler is detached first, so binding the data source and
        /// clearing the selection do not render a preview, and it is reattached at the end.
        /// </summary>
        private void loadLLBerichte()
        {
            cbReports.SelectedIndexChanged -= new System.EventHandler(cbReports_SelectedIndexChanged);

            DataAccessParameterCollection dataAccessParams = new DataAccessParameterCollection();
            string sqlCommand = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = '" + "Passbilder" + "' ORDER By Name";
            DataTable dataTable = GlobalData.Host.DAL.getDataTable(sqlCommand, dataAccessParams);

            if (dataTable != null)
            {
                // Clone copies only the schema, giving an empty table with the same ID and Name
                // columns.
                DataTable dataTableFiltered = dataTable.Clone();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string sReportName = dataRow["Name"].ToString();
                    // Each report needs its own right; a report named "Standard" is kept only if
                    // the user holds "LLBericht.Standard".
                    if (GlobalData.Host.UserRights.hasObjectRight("Report", "open", "LLBericht." + sReportName))
                    {
                        // Adding the ItemArray creates a new row in the filtered table, because a
                        // DataRow already owned by another table cannot be added directly.
                        dataTableFiltered.Rows.Add(dataRow.ItemArray);
                    }
                }

                if (dataTableFiltered != null)
                {
                    cbReports.DataSource = dataTableFiltered;
                    cbReports.DisplayMember = "Name";
                    cbReports.ValueMember = "ID";
                }
            }

            // Leaves nothing selected, so tsbtnPrint stays disabled until the user picks a report.
            cbReports.SelectedIndex = -1;
            cbReports.SelectedIndexChanged += new System.EventHandler(cbReports_SelectedIndexChanged);
        }

        private void clearPreview()
        {
            pictureBoxFront.Image = null;
        }

        private void refreshPreviewFront()
        {
            try
            {
                string sReportXMLID = cbReports.SelectedValue.ToString();
                Hashtable htCommandlineParameter = new Hashtable();
                htCommandlineParameter.Add("@int:PERSONALID", personal.ID);

                LLVorschau llOutput = new LLVorschau();

                // A printer is assigned only when a name is configured; otherwise LLVorschau keeps
                // its own setting.
                if (!string.IsNullOrEmpty(GlobalData.Host.PrinterNamePassbilder))
                {
                    llOutput.strPrintername = GlobalData.Host.PrinterNamePassbilder;
                }

                llOutput.LoadReportasPreviewImage(sReportXMLID, htCommandlineParameter);
                // If no image comes back, the box stays cleared, because the caller has already
                // set it to null.
                if (llOutput.imgPreview != null)
                {
                    pictureBoxFront.Image = llOutput.imgPreview;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa log =
                new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WarningInformation, ex);
                GarbeRaHandler eHandler = new GarbeRaHandler();
                eHandler.Handle(log);
            }
        }
        
        #endregion

        #region EVENTS
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the old preview before rendering, so a failed render does not leave the previous
        /// report's image. Printing is enabled even if the render failed.
        /// </summary>
        private void cbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxFront.Image = null;
            this.refreshPreviewFront();
            
            tsbtnPrint.Enabled = true;
        }

        /// <summary>
        /// Sends the selected report with the same person-ID parameter and printer choice as the
        /// preview. Errors are logged as WarningInformation instead of being shown.
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string sReportXMLID = cbReports.SelectedValue.ToString();
                Hashtable htCommandlineParameter = new Hashtable();
                htCommandlineParameter.Add("@int:PERSONALID", personal.ID);

                LLVorschau llVorschau = new LLVorschau();

                if (!string.IsNullOrEmpty(GlobalData.Host.PrinterNamePassbilder))
                {
                    llVorschau.strPrintername = GlobalData.Host.PrinterNamePassbilder;
                }

                llVorschau.LoadReport(sReportXMLID, htCommandlineParameter, true);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa log =
                new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WarningInformation, ex);
                GarbeRaHandler eHandler = new GarbeRaHandler();
                eHandler.Handle(log);
            }
        }

        #endregion

        #region CONFIG
        /// <summary>
        /// Called from the constructor. A failure is logged with a fixed message and swallowed, so
        /// the form still opens, and BL.CFG keeps whatever CodeFlag values it already held.
        /// </summary>
        private void readConfig()
        {
            // Die CodeFlags der definierten Felder einlesen
            try
            {                

                BL.CFG.refreshConfigDaten(this);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa log =
                new GarbeRa.GarbeRa("Die Konfigurationsdatei konnte nicht eingelesen werden.", GarbeRaLevel.WarningInformation, e);
                GarbeRaHandler eHandler = new GarbeRaHandler();
                eHandler.Handle(log);
            }
           
        }
        #endregion

        /// <summary>
        /// Looks up, in the order district, postal code, residence and nation, the field definition
        /// whose CodeFlag matches each BL.CFG flag. Each match adds a paragraph naming the field
        /// and its flag, and only the first matching row is used.
        /// </summary>
        private void pbInfo_Click(object sender, EventArgs e)
        {
            string wohnort_set = "";
            string nation_set = "";
            string plz_set = "";
            string ortsteil_set = "";
            string outputMsg = ""; 

            DataTable tbl_FELDDEFINITIONEN =
            GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + LanmeDex.BL.CFG.CodeFlagORTSTZEIL + "'",
            new DataAccessParameterCollection());
            if (tbl_FELDDEFINITIONEN != null)
            {
                if (tbl_FELDDEFINITIONEN.Rows.Count > 0)
                {
                    DataRow row = tbl_FELDDEFINITIONEN.Rows[0];
                    ortsteil_set = row["Name"].ToString();
                    outputMsg = outputMsg + "Das Feld '" + ortsteil_set + "' des Personals wird zur Speicherung des Ortsteils genutzt.";
                   outputMsg = outputMsg + "\nDas CodeFlag lautet '" + LanmeDex.BL.CFG.CodeFlagORTSTZEIL + "'";                    
                }

            }

            tbl_FELDDEFINITIONEN =
            GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + LanmeDex.BL.CFG.CodeFlagPLZ + "'",
            new DataAccessParameterCollection());
            if (tbl_FELDDEFINITIONEN != null)
            {
                if (tbl_FELDDEFINITIONEN.Rows.Count > 0)
                {
                    DataRow row = tbl_FELDDEFINITIONEN.Rows[0];
                    plz_set = row["Name"].ToString();
                    // A separator is added only after earlier text; if only the postal code and
                    // nation are found, the message has two paragraphs with one blank line between
                    // them.
                    if (!String.IsNullOrEmpty(outputMsg))
                    {
                        outputMsg = outputMsg + "\n\n";
                    }
                    outputMsg = outputMsg + "Das Feld '" + plz_set + "' des Personals wird zur Speicherung der Postleitzahl genutzt.";
                    outputMsg = outputMsg + "\nDas CodeFlag lautet '" + LanmeDex.BL.CFG.CodeFlagPLZ + "'";                
                }
            }

            tbl_FELDDEFINITIONEN =
            GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + LanmeDex.BL.CFG.CodeFlagWohnort + "'",
            new DataAccessParameterCollection());
            if (tbl_FELDDEFINITIONEN != null)
            {
                if (tbl_FELDDEFINITIONEN.Rows.Count > 0)
                {
                    DataRow row = tbl_FELDDEFINITIONEN.Rows[0];
                    wohnort_set = row["Name"].ToString();
                    if (!String.IsNullOrEmpty(outputMsg))
                    {
                        outputMsg = outputMsg + "\n\n";
                    }
                    outputMsg = outputMsg + "Das Feld '" + wohnort_set + "' des Personals wird zur Speicherung dew Wohnorts genutzt.";
                    outputMsg = outputMsg + "\nDas CodeFlag lautet '" + LanmeDex.BL.CFG.CodeFlagWohnort + "'";
                }

            }

            tbl_FELDDEFINITIONEN =
            GlobalData.Host.DAL.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = '" + LanmeDex.BL.CFG.CodeFlagNation + "'",
            new DataAccessParameterCollection());
            if (tbl_FELDDEFINITIONEN != null)
            {
                if (tbl_FELDDEFINITIONEN.Rows.Count > 0)
                {
                    DataRow row = tbl_FELDDEFINITIONEN.Rows[0];
                    nation_set = row["Name"].ToString();
                    if (!String.IsNullOrEmpty(outputMsg))
                    {
                        outputMsg = outputMsg + "\n\n";
                    }
                    outputMsg = outputMsg + "Das Feld '" + nation_set + "' des Personals wird zur Speicherung der Nation genutzt.";
                    outputMsg = outputMsg + "\nDas CodeFlag lautet '" + LanmeDex.BL.CFG.CodeFlagNation + "'";
                }
            }

            // No message box appears when none of the four definitions is found.
            if (!String.IsNullOrEmpty(outputMsg)) MessageBox.Show(outputMsg);

        }

        #region DESIGNER
        /// <summary>
        /// Holds designer components such as contextMenuStrip1 so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.ToolStripButton tsbtnPrint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbInformationen;
        private System.Windows.Forms.PictureBox pictureBoxFront;
        private System.Windows.Forms.Label lblDesign;
        private System.Windows.Forms.ComboBox cbReports;
        private System.Windows.Forms.PictureBox pbPersonalImage;
        private System.Windows.Forms.PictureBox pbIconAbteilung;
        private System.Windows.Forms.PictureBox pbIconEintrittsdatum;
        private System.Windows.Forms.Label lblAbteilung;
        private System.Windows.Forms.Label lblEintrittsdatum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pIconOrstteil;
        private System.Windows.Forms.Label lbl_ortsteil;
        private System.Windows.Forms.Label lbl_ortsteil_output;
        private System.Windows.Forms.PictureBox pIconPLZ;
        private System.Windows.Forms.Label lbl_plz;
        private System.Windows.Forms.Label lbl_plz_output;
        private System.Windows.Forms.PictureBox pbIconNation;
        private System.Windows.Forms.PictureBox pbIconWohnort;
        private System.Windows.Forms.PictureBox pbIconGeburtsdatum;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lblNation;
        private System.Windows.Forms.Label lblWohnort;
        private System.Windows.Forms.Label lblGeburtsdatum;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox pbInfo;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base
        /// DockContent dispose the rest.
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
        /// Builds the layout: a toolbar with close and print buttons (print starts disabled), a
        /// group box with the person labels, the photo, the report selector and the preview, and
        /// the help icon anchored top-right. It also wires the click, selection and Load handlers
        /// and puts the close item on the dock tab's context menu. The red warning icons start
        /// hidden, and nothing in this form makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassbilder));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInformationen = new System.Windows.Forms.GroupBox();
            this.pbIconAbteilung = new System.Windows.Forms.PictureBox();
            this.pbIconEintrittsdatum = new System.Windows.Forms.PictureBox();
            this.lblAbteilung = new System.Windows.Forms.Label();
            this.lblEintrittsdatum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pIconOrstteil = new System.Windows.Forms.PictureBox();
            this.lbl_ortsteil = new System.Windows.Forms.Label();
            this.lbl_ortsteil_output = new System.Windows.Forms.Label();
            this.pIconPLZ = new System.Windows.Forms.PictureBox();
            this.lbl_plz = new System.Windows.Forms.Label();
            this.lbl_plz_output = new System.Windows.Forms.Label();
            this.pbIconNation = new System.Windows.Forms.PictureBox();
            this.pbIconWohnort = new System.Windows.Forms.PictureBox();
            this.pbIconGeburtsdatum = new System.Windows.Forms.PictureBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblNation = new System.Windows.Forms.Label();
            this.lblWohnort = new System.Windows.Forms.Label();
            this.lblGeburtsdatum = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pbPersonalImage = new System.Windows.Forms.PictureBox();
            this.lblDesign = new System.Windows.Forms.Label();
            this.cbReports = new System.Windows.Forms.ComboBox();
            this.pictureBoxFront = new System.Windows.Forms.PictureBox();
            this.pbInfo = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gbInformationen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconAbteilung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconEintrittsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIconOrstteil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIconPLZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconNation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconWohnort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconGeburtsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPersonalImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.tsbtnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1007, 25);
            this.toolStrip1.TabIndex = 31;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // tsbtnPrint
            // 
            this.tsbtnPrint.Enabled = false;
            this.tsbtnPrint.Image = Resources.GlobalPrint;
            this.tsbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Size = new System.Drawing.Size(71, 22);
            this.tsbtnPrint.Text = "Drucken";
            this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Image = Resources.GlobalDelete;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // gbInformationen
            // 
            this.gbInformationen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbInformationen.Controls.Add(this.pbIconAbteilung);
            this.gbInformationen.Controls.Add(this.pbIconEintrittsdatum);
            this.gbInformationen.Controls.Add(this.lblAbteilung);
            this.gbInformationen.Controls.Add(this.lblEintrittsdatum);
            this.gbInformationen.Controls.Add(this.label2);
            this.gbInformationen.Controls.Add(this.label1);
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
            this.gbInformationen.Controls.Add(this.lblName);
            this.gbInformationen.Controls.Add(this.pbPersonalImage);
            this.gbInformationen.Controls.Add(this.lblDesign);
            this.gbInformationen.Controls.Add(this.cbReports);
            this.gbInformationen.Controls.Add(this.pictureBoxFront);
            this.gbInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInformationen.Location = new System.Drawing.Point(0, 25);
            this.gbInformationen.Name = "gbInformationen";
            this.gbInformationen.Size = new System.Drawing.Size(1007, 487);
            this.gbInformationen.TabIndex = 33;
            this.gbInformationen.TabStop = false;
            this.gbInformationen.Text = "Mitgliedsausweis Vorschau";
            // 
            // pbIconAbteilung
            // 
            this.pbIconAbteilung.Image = Resources.WarningHSRed;
            this.pbIconAbteilung.Location = new System.Drawing.Point(327, 173);
            this.pbIconAbteilung.Name = "pbIconAbteilung";
            this.pbIconAbteilung.Size = new System.Drawing.Size(16, 16);
            this.pbIconAbteilung.TabIndex = 66;
            this.pbIconAbteilung.TabStop = false;
            this.pbIconAbteilung.Visible = false;
            // 
            // pbIconEintrittsdatum
            // 
            this.pbIconEintrittsdatum.Image = Resources.WarningHSRed;
            this.pbIconEintrittsdatum.Location = new System.Drawing.Point(327, 154);
            this.pbIconEintrittsdatum.Name = "pbIconEintrittsdatum";
            this.pbIconEintrittsdatum.Size = new System.Drawing.Size(16, 16);
            this.pbIconEintrittsdatum.TabIndex = 65;
            this.pbIconEintrittsdatum.TabStop = false;
            this.pbIconEintrittsdatum.Visible = false;
            // 
            // lblAbteilung
            // 
            this.lblAbteilung.AutoSize = true;
            this.lblAbteilung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbteilung.Location = new System.Drawing.Point(342, 173);
            this.lblAbteilung.Name = "lblAbteilung";
            this.lblAbteilung.Size = new System.Drawing.Size(78, 16);
            this.lblAbteilung.TabIndex = 64;
            this.lblAbteilung.Text = "lblAbteilung";
            // 
            // lblEintrittsdatum
            // 
            this.lblEintrittsdatum.AutoSize = true;
            this.lblEintrittsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEintrittsdatum.Location = new System.Drawing.Point(342, 153);
            this.lblEintrittsdatum.Name = "lblEintrittsdatum";
            this.lblEintrittsdatum.Size = new System.Drawing.Size(101, 16);
            this.lblEintrittsdatum.TabIndex = 63;
            this.lblEintrittsdatum.Text = "lblEintrittsdatum";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(201, 173);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 20);
            this.label2.TabIndex = 62;
            this.label2.Text = "Abteilung:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(201, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 20);
            this.label1.TabIndex = 61;
            this.label1.Text = "Eintrittsdatum:";
            // 
            // pIconOrstteil
            // 
            this.pIconOrstteil.Image = Resources.WarningHSRed;
            this.pIconOrstteil.Location = new System.Drawing.Point(327, 114);
            this.pIconOrstteil.Name = "pIconOrstteil";
            this.pIconOrstteil.Size = new System.Drawing.Size(16, 16);
            this.pIconOrstteil.TabIndex = 60;
            this.pIconOrstteil.TabStop = false;
            this.pIconOrstteil.Visible = false;
            // 
            // lbl_ortsteil
            // 
            this.lbl_ortsteil.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ortsteil.Location = new System.Drawing.Point(201, 113);
            this.lbl_ortsteil.Name = "lbl_ortsteil";
            this.lbl_ortsteil.Size = new System.Drawing.Size(116, 20);
            this.lbl_ortsteil.TabIndex = 59;
            this.lbl_ortsteil.Text = "Ortsteil:";
            // 
            // lbl_ortsteil_output
            // 
            this.lbl_ortsteil_output.AutoSize = true;
            this.lbl_ortsteil_output.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ortsteil_output.Location = new System.Drawing.Point(343, 113);
            this.lbl_ortsteil_output.Name = "lbl_ortsteil_output";
            this.lbl_ortsteil_output.Size = new System.Drawing.Size(63, 16);
            this.lbl_ortsteil_output.TabIndex = 58;
            this.lbl_ortsteil_output.Text = "lblOrtsteil";
            // 
            // pIconPLZ
            // 
            this.pIconPLZ.Image = Resources.WarningHSRed;
            this.pIconPLZ.Location = new System.Drawing.Point(327, 94);
            this.pIconPLZ.Name = "pIconPLZ";
            this.pIconPLZ.Size = new System.Drawing.Size(16, 16);
            this.pIconPLZ.TabIndex = 57;
            this.pIconPLZ.TabStop = false;
            this.pIconPLZ.Visible = false;
            // 
            // lbl_plz
            // 
            this.lbl_plz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_plz.Location = new System.Drawing.Point(201, 93);
            this.lbl_plz.Name = "lbl_plz";
            this.lbl_plz.Size = new System.Drawing.Size(116, 20);
            this.lbl_plz.TabIndex = 56;
            this.lbl_plz.Text = "PLZ:";
            // 
            // lbl_plz_output
            // 
            this.lbl_plz_output.AutoSize = true;
            this.lbl_plz_output.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_plz_output.Location = new System.Drawing.Point(343, 93);
            this.lbl_plz_output.Name = "lbl_plz_output";
            this.lbl_plz_output.Size = new System.Drawing.Size(46, 16);
            this.lbl_plz_output.TabIndex = 55;
            this.lbl_plz_output.Text = "lblPLZ";
            // 
            // pbIconNation
            // 
            this.pbIconNation.Image = Resources.WarningHSRed;
            this.pbIconNation.Location = new System.Drawing.Point(327, 134);
            this.pbIconNation.Name = "pbIconNation";
            this.pbIconNation.Size = new System.Drawing.Size(16, 16);
            this.pbIconNation.TabIndex = 54;
            this.pbIconNation.TabStop = false;
            this.pbIconNation.Visible = false;
            // 
            // pbIconWohnort
            // 
            this.pbIconWohnort.Image = Resources.WarningHSRed;
            this.pbIconWohnort.Location = new System.Drawing.Point(327, 74);
            this.pbIconWohnort.Name = "pbIconWohnort";
            this.pbIconWohnort.Size = new System.Drawing.Size(16, 16);
            this.pbIconWohnort.TabIndex = 53;
            this.pbIconWohnort.TabStop = false;
            this.pbIconWohnort.Visible = false;
            // 
            // pbIconGeburtsdatum
            // 
            this.pbIconGeburtsdatum.Image = Resources.WarningHSRed;
            this.pbIconGeburtsdatum.Location = new System.Drawing.Point(327, 54);
            this.pbIconGeburtsdatum.Name = "pbIconGeburtsdatum";
            this.pbIconGeburtsdatum.Size = new System.Drawing.Size(16, 16);
            this.pbIconGeburtsdatum.TabIndex = 52;
            this.pbIconGeburtsdatum.TabStop = false;
            this.pbIconGeburtsdatum.Visible = false;
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.Location = new System.Drawing.Point(201, 133);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(116, 20);
            this.lbl3.TabIndex = 51;
            this.lbl3.Text = "Nationalität:";
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.Location = new System.Drawing.Point(201, 73);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(116, 20);
            this.lbl2.TabIndex = 50;
            this.lbl2.Text = "Wohnort:";
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(201, 53);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(116, 20);
            this.lbl1.TabIndex = 49;
            this.lbl1.Text = "Geburtsdatum:";
            // 
            // lblNation
            // 
            this.lblNation.AutoSize = true;
            this.lblNation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNation.Location = new System.Drawing.Point(342, 133);
            this.lblNation.Name = "lblNation";
            this.lblNation.Size = new System.Drawing.Size(61, 16);
            this.lblNation.TabIndex = 48;
            this.lblNation.Text = "lblNation";
            // 
            // lblWohnort
            // 
            this.lblWohnort.AutoSize = true;
            this.lblWohnort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWohnort.Location = new System.Drawing.Point(343, 73);
            this.lblWohnort.Name = "lblWohnort";
            this.lblWohnort.Size = new System.Drawing.Size(72, 16);
            this.lblWohnort.TabIndex = 47;
            this.lblWohnort.Text = "lblWohnort";
            // 
            // lblGeburtsdatum
            // 
            this.lblGeburtsdatum.AutoSize = true;
            this.lblGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeburtsdatum.Location = new System.Drawing.Point(342, 53);
            this.lblGeburtsdatum.Name = "lblGeburtsdatum";
            this.lblGeburtsdatum.Size = new System.Drawing.Size(106, 16);
            this.lblGeburtsdatum.TabIndex = 46;
            this.lblGeburtsdatum.Text = "lblGeburtsdatum";
            // 
            // lblName
            // 
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(200, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(446, 20);
            this.lblName.TabIndex = 45;
            this.lblName.Text = "lblName";
            // 
            // pbPersonalImage
            // 
            this.pbPersonalImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pbPersonalImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPersonalImage.Location = new System.Drawing.Point(12, 25);
            this.pbPersonalImage.Name = "pbPersonalImage";
            this.pbPersonalImage.Size = new System.Drawing.Size(137, 158);
            this.pbPersonalImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPersonalImage.TabIndex = 44;
            this.pbPersonalImage.TabStop = false;
            // 
            // lblDesign
            // 
            this.lblDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesign.Location = new System.Drawing.Point(12, 212);
            this.lblDesign.Name = "lblDesign";
            this.lblDesign.Size = new System.Drawing.Size(94, 20);
            this.lblDesign.TabIndex = 34;
            this.lblDesign.Text = "Bericht:";
            // 
            // cbReports
            // 
            this.cbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReports.FormattingEnabled = true;
            this.cbReports.Location = new System.Drawing.Point(108, 211);
            this.cbReports.Name = "cbReports";
            this.cbReports.Size = new System.Drawing.Size(368, 21);
            this.cbReports.TabIndex = 33;
            this.cbReports.SelectedIndexChanged += new System.EventHandler(this.cbReports_SelectedIndexChanged);
            // 
            // pictureBoxFront
            // 
            this.pictureBoxFront.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFront.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxFront.Location = new System.Drawing.Point(12, 238);
            this.pictureBoxFront.Name = "pictureBoxFront";
            this.pictureBoxFront.Size = new System.Drawing.Size(464, 243);
            this.pictureBoxFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFront.TabIndex = 4;
            this.pictureBoxFront.TabStop = false;
            // 
            // pbInfo
            // 
            this.pbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfo.Image = Resources.help;
            this.pbInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbInfo.Location = new System.Drawing.Point(989, -1);
            this.pbInfo.Name = "pbInfo";
            this.pbInfo.Size = new System.Drawing.Size(18, 20);
            this.pbInfo.TabIndex = 67;
            this.pbInfo.TabStop = false;
            this.pbInfo.Click += new System.EventHandler(this.pbInfo_Click);
            // 
            // frmPassbilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 512);
            this.Controls.Add(this.pbInfo);
            this.Controls.Add(this.gbInformationen);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPassbilder";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.Text = "Passbilder";
            this.Load += new System.EventHandler(this.frmPassbilder_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gbInformationen.ResumeLayout(false);
            this.gbInformationen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconAbteilung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconEintrittsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIconOrstteil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pIconPLZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconNation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconWohnort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconGeburtsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPersonalImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
