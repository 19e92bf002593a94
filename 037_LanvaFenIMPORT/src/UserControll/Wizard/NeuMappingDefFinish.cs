/*
 * A wizard page that collects a name, test-device software and description for the model's current
 * mapping definition, then saves it and sends the wizard back to "Startpage". LinkMVC must run
 * before the page is shown, because every handler reads the controller and model it stores. On
 * activation the page lists the definition's cells that have no test steps. On Next it validates
 * the input, inserts the definition through the controller, adds it to the model's name lookup,
 * notifies the model's observers and raises Finish.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.View;
using HuDIvWizard;

namespace LanvaFen.IMPORT.UserControll.Wizard
{
    public class NeuMappingDefFinish
        : InternalWizardPage,
        IPruefimporterView
    {
        #region Felder

        private IPruefimporterController _controller;
        private IPruefimporterModel _Model;

        #endregion Felder

        #region ControlRegion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GroupBox groupBox1;
        private TextBox txtBeschreibung;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private ListBox lvGefundenePruefdefinitionen;
        private ZenraVo.CTR.HuDatenfeldDyn txtMappingDefName;
        private ZenraVo.CTR.HuDatenfeldDyn txtMappingDefSoftware;
        private ZenraVo.CTR.MiroVex miroVex1;

        #endregion ControlRegion

        #region Initalize

        public NeuMappingDefFinish()
        {
            InitializeComponent();
            // LinkMVC registers this page with the model under this Name, so it must be set before
            // LinkMVC runs.
            this.Name = "NeuMappingDefFinish";
        }
        #endregion Initastialize
        #region Methoden

        private void NeuMappingDefFinish_SetActive(object sender, CancelEventArgs e)
        {
            Zelle c = _Model.MappingDefinition.GetZelleBeschreibung("PRUEFER");
            Zelle o = _Model.MappingDefinition.GetZelleBeschreibung("ORT");
            // Clearing first keeps the list from growing each time the user returns to this page.
            listBox1.Items.Clear();
            listBox1.Items.AddRange(_Model.MappingDefinition.GetZellenOhnePruefschritte.ToArray());
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void NeuMappingDefFinish_WizardNext(object sender, WizardPageEventArgs e)
        {
            string name = txtMappingDefName.Wert as string;
            string pruefgeraet = txtMappingDefSoftware.Wert as string;
            string beschreibung = txtBeschreibung.Text;
            // Rejects the input when either field is null, the name is empty, the software is
            // empty or whitespace, or the lowercased name is already a key. Entering "Abc" while
            // "abc" exists counts as a duplicate. The description is optional.
            if (name == null || pruefgeraet == null || pruefgeraet == null || _Model.AlleVorhandeneMappingDefinition.ContainsKey(name.ToLowerInvariant()) || name.Length < 1 || pruefgeraet.Length == 0 || pruefgeraet.Trim().Length < 1 || pruefgeraet.Trim().Length < 1)
            {
                // The null check must come first because ToLowerInvariant needs a value. It picks
                // the duplicate message over the generic one.
                if (name != null && _Model.AlleVorhandeneMappingDefinition.ContainsKey(name.ToLowerInvariant()))
                {
                    MessageBox.Show("Diese Schablonenname ist schon vergeben.");
                }
                else { MessageBox.Show("Bitte geben Sie alle Pflichtfelder an."); }
                // Cancelling keeps the wizard on this page so the user can correct the input.
                e.Cancel = true;
            }
            else
            {
                _Model.MappingDefinition.Name = name;
                _Model.MappingDefinition.Pruefgereat = pruefgeraet;
                _Model.MappingDefinition.Beschreibung = beschreibung;
                _controller.InsertNewMappingDefDB(_Model.MappingDefinition);
                // Keys are stored lowercased, matching the check above, so later names are
                // compared without case.
                _Model.AlleVorhandeneMappingDefinition.Add(_Model.MappingDefinition.Name.ToLowerInvariant(), _Model.MappingDefinition);
                _Model.notifyObserver();
                // Finish is invoked without a null check, so a handler must be attached before
                // Next is pressed.
                Finish();
                e.NewPage = "Startpage";
                e.Cancel = false;
            }
        }
        public delegate void MappingFinish();

        public event MappingFinish Finish;

        #endregion Methoden

        #region Interface IPruefimporterView
        private ZenraVo.CTR.HuDatenfeldDyn dflDatum;
        private ZenraVo.CTR.HuDatenfeldDyn dflErsteller;
        private ListBox listBox1;

        public void update()
        {
            // Shows the creator as "Nachname,Vorname" with no space after the comma.
            dflErsteller.Wert = _Model.MappingDefinition.Ersteller.Nachname + "," + _Model.MappingDefinition.Ersteller.Vorname;
            // The date text follows the current culture's format.
            dflDatum.Wert = _Model.MappingDefinition.CreateDate.ToString();
            lvGefundenePruefdefinitionen.Items.Clear();
            lvGefundenePruefdefinitionen.Items.AddRange(_Model.PruefdefinitionenBeschreibungFile.ToArray());
        }

        /// <summary>
        /// Implemented explicitly, so it can only be called through the IPruefimporterView
        /// interface.
        /// </summary>
        void IPruefimporterView.LinkMVC(IPruefimporterController controller, IPruefimporterModel model)
        {
            _controller = controller;
            _Model = model;
            _Model.addObserver(this, this.Name);
        }
        #endregion
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeuMappingDefFinish));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dflDatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.dflErsteller = new ZenraVo.CTR.HuDatenfeldDyn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lvGefundenePruefdefinitionen = new System.Windows.Forms.ListBox();
            this.txtMappingDefName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.txtMappingDefSoftware = new ZenraVo.CTR.HuDatenfeldDyn();
            this.miroVex1 = new ZenraVo.CTR.MiroVex();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Geben Sie bitte alle Informationen zur der erstellten Schablone an";
            this.Banner.Title = "Informationen";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBeschreibung);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtBeschreibung
            // 
            resources.ApplyResources(this.txtBeschreibung, "txtBeschreibung");
            this.txtBeschreibung.Name = "txtBeschreibung";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBox1);
            this.groupBox3.Controls.Add(this.dflDatum);
            this.groupBox3.Controls.Add(this.dflErsteller);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // dflDatum
            // 
            this.dflDatum.Anzahl_Zeilen = 1;
            this.dflDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.dflDatum.AuswahlBoxSQL = null;
            this.dflDatum.AuswahlBoxSQLSpalteID = null;
            this.dflDatum.AuswahlBoxSQLSpaltenVisible = null;
            this.dflDatum.AuswahlBoxSQLSpalteVALUE = null;
            this.dflDatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLAbfrage;
            this.dflDatum.Berechtigt = true;
            resources.ApplyResources(this.dflDatum, "dflDatum");
            this.dflDatum.ColorControl = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.dflDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.dflDatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.dflDatum.DatenTyp = "VARCHAR";
            this.dflDatum.Default = null;
            this.dflDatum.Editierbar = false;
            this.dflDatum.FeldDefinitionID = 0;
            this.dflDatum.Maskiert = false;
            this.dflDatum.MaximaleBreite = false;
            this.dflDatum.MaxLength = 450;
            this.dflDatum.Name = "dflDatum";
            this.dflDatum.Pflichtfeld = true;
            this.dflDatum.Regel = null;
            this.dflDatum.RegelToolTip = null;
            this.dflDatum.Sichtbar = true;
            this.dflDatum.Spaltenname = "";
            this.dflDatum.Wert = null;
            this.dflDatum.WertID = null;
            // 
            // dflErsteller
            // 
            this.dflErsteller.Anzahl_Zeilen = 1;
            this.dflErsteller.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.dflErsteller.AuswahlBoxSQL = null;
            this.dflErsteller.AuswahlBoxSQLSpalteID = null;
            this.dflErsteller.AuswahlBoxSQLSpaltenVisible = null;
            this.dflErsteller.AuswahlBoxSQLSpalteVALUE = null;
            this.dflErsteller.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLAbfrage;
            this.dflErsteller.Berechtigt = true;
            resources.ApplyResources(this.dflErsteller, "dflErsteller");
            this.dflErsteller.ColorControl = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.dflErsteller.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.dflErsteller.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.dflErsteller.DatenTyp = "VARCHAR";
            this.dflErsteller.Default = null;
            this.dflErsteller.Editierbar = false;
            this.dflErsteller.FeldDefinitionID = 0;
            this.dflErsteller.Maskiert = false;
            this.dflErsteller.MaximaleBreite = false;
            this.dflErsteller.MaxLength = 450;
            this.dflErsteller.Name = "dflErsteller";
            this.dflErsteller.Pflichtfeld = true;
            this.dflErsteller.Regel = null;
            this.dflErsteller.RegelToolTip = null;
            this.dflErsteller.Sichtbar = true;
            this.dflErsteller.Spaltenname = "";
            this.dflErsteller.Wert = null;
            this.dflErsteller.WertID = null;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lvGefundenePruefdefinitionen);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // lvGefundenePruefdefinitionen
            // 
            resources.ApplyResources(this.lvGefundenePruefdefinitionen, "lvGefundenePruefdefinitionen");
            this.lvGefundenePruefdefinitionen.FormattingEnabled = true;
            this.lvGefundenePruefdefinitionen.Name = "lvGefundenePruefdefinitionen";
            // 
            // txtMappingDefName
            // 
            this.txtMappingDefName.Anzahl_Zeilen = 1;
            this.txtMappingDefName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.txtMappingDefName.AuswahlBoxSQL = null;
            this.txtMappingDefName.AuswahlBoxSQLSpalteID = null;
            this.txtMappingDefName.AuswahlBoxSQLSpaltenVisible = null;
            this.txtMappingDefName.AuswahlBoxSQLSpalteVALUE = null;
            this.txtMappingDefName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLAbfrage;
            this.txtMappingDefName.Berechtigt = true;
            resources.ApplyResources(this.txtMappingDefName, "txtMappingDefName");
            this.txtMappingDefName.ColorControl = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.txtMappingDefName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.txtMappingDefName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.txtMappingDefName.DatenTyp = "VARCHAR";
            this.txtMappingDefName.Default = null;
            this.txtMappingDefName.Editierbar = true;
            this.txtMappingDefName.FeldDefinitionID = 0;
            this.txtMappingDefName.Maskiert = false;
            this.txtMappingDefName.MaximaleBreite = false;
            this.txtMappingDefName.MaxLength = 450;
            this.txtMappingDefName.Name = "txtMappingDefName";
            this.txtMappingDefName.Pflichtfeld = true;
            this.txtMappingDefName.Regel = null;
            this.txtMappingDefName.RegelToolTip = null;
            this.txtMappingDefName.Sichtbar = true;
            this.txtMappingDefName.Spaltenname = "";
            this.txtMappingDefName.Wert = null;
            this.txtMappingDefName.WertID = null;
            // 
            // txtMappingDefSoftware
            // 
            this.txtMappingDefSoftware.Anzahl_Zeilen = 1;
            this.txtMappingDefSoftware.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.txtMappingDefSoftware.AuswahlBoxSQL = null;
            this.txtMappingDefSoftware.AuswahlBoxSQLSpalteID = null;
            this.txtMappingDefSoftware.AuswahlBoxSQLSpaltenVisible = null;
            this.txtMappingDefSoftware.AuswahlBoxSQLSpalteVALUE = null;
            this.txtMappingDefSoftware.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLAbfrage;
            this.txtMappingDefSoftware.Berechtigt = true;
            resources.ApplyResources(this.txtMappingDefSoftware, "txtMappingDefSoftware");
            this.txtMappingDefSoftware.ColorControl = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.txtMappingDefSoftware.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.txtMappingDefSoftware.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.txtMappingDefSoftware.DatenTyp = "VARCHAR";
            this.txtMappingDefSoftware.Default = null;
            this.txtMappingDefSoftware.Editierbar = true;
            this.txtMappingDefSoftware.FeldDefinitionID = 0;
            this.txtMappingDefSoftware.Maskiert = false;
            this.txtMappingDefSoftware.MaximaleBreite = false;
            this.txtMappingDefSoftware.MaxLength = 450;
            this.txtMappingDefSoftware.Name = "txtMappingDefSoftware";
            this.txtMappingDefSoftware.Pflichtfeld = true;
            this.txtMappingDefSoftware.Regel = null;
            this.txtMappingDefSoftware.RegelToolTip = null;
            this.txtMappingDefSoftware.Sichtbar = true;
            this.txtMappingDefSoftware.Spaltenname = "";
            this.txtMappingDefSoftware.Wert = null;
            this.txtMappingDefSoftware.WertID = null;
            // 
            // miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.ClipboardInsertActive = false;
            resources.ApplyResources(this.miroVex1, "miroVex1");
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtMappingDefSoftware);
            this.Controls.Add(this.txtMappingDefName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Name = "NeuMappingDefFinish";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.NeuMappingDefFinish_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.NeuMappingDefFinish_SetActive);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.txtMappingDefName, 0);
            this.Controls.SetChildIndex(this.txtMappingDefSoftware, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
