using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;
using ZenraVo.DAL;

namespace VellaRen.UserControls
{
    public class OverviewMain : System.Windows.Forms.UserControl, Views.IVerbrauchsbuchungView
    {
        #region Fields

        private Controllers.IVerbrauchsbuchungController _controller;
        private Models.IVerbrauchsbuchungModel           _model;
        private DataTable _verbrauchsdatenTable;
        private bool _refreshPending;

        #endregion


        #region Control Declarations

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private HistoryArea verbrauchsdatenArea;
        private InformationArea informationArea;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAnzahlDS_;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAnzahlDS;
        private System.Windows.Forms.ToolStrip toolStripMainActions;
        private System.Windows.Forms.ToolStripLabel toolStripLabelBuchungstag;
        private ZenraVo.CTR.HudToolsStrip_Datetime datetimePicker_BuchungenVom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private ZenraVo.CTR.HudToolStrip_Checkbox checkBoxOnlyOwn;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVerbrauchsdaten;
        private System.Windows.Forms.ToolStrip toolStripSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSearchCriterion;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCriterion;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxCriterionValue;
        private ProgressArea progressArea;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonResetFilter;

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public OverviewMain()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        public void LinkUp(Controllers.IVerbrauchsbuchungController pController, Models.IVerbrauchsbuchungModel pModel)
        {
            this.toolStripTextBoxCriterionValue.Text    = string.Empty;
            this.toolStripTextBoxCriterionValue.Enabled = false;
            this.toolStripComboBoxCriterion.Items.Clear();
            this.toolStripComboBoxCriterion.Enabled     = false;
            this.toolStripButtonResetFilter.Enabled     = false;

            this._controller = pController;
            this.informationArea.SetController(this._controller);

            this._model = pModel;
            this._model.AddObserver(this);
            Verbrauchsart verbrauchsart = null;
            if (this._model.Verbrauchsarten != null && this._model.Verbrauchsarten.Count > 0)
                verbrauchsart = this._model.Verbrauchsarten[0];

            if (verbrauchsart != null && verbrauchsart.MaskenFelder != null && verbrauchsart.MaskenFelder.Count > 0)
            {
                this.toolStripButtonResetFilter.Enabled = true;
                this.toolStripTextBoxCriterionValue.Enabled = true;
                this.toolStripComboBoxCriterion.Enabled = true;
                this.toolStripComboBoxCriterion.Items.Add("Bitte wählen ...");
                this.toolStripComboBoxCriterion.SelectedIndex = 0;
                foreach (MaskenFeld maskenFeld in verbrauchsart.MaskenFelder)
                {
                    if (maskenFeld.Felddefinition != null && !string.IsNullOrEmpty(maskenFeld.Felddefinition.Name))
                    {
                        this.toolStripComboBoxCriterion.Items.Add(maskenFeld.Felddefinition);
                    }
                }
            }

            this.informationArea.SetModelName(this._model.Name);
            this.informationArea.SetMaskenFelder(this._controller.AdditionalParamsBuilder, verbrauchsart);

            if (!GlobalData.ShowMappings)
            {
                if (verbrauchsart != null)
                {
                    foreach (Verbrauchsmapping mapping in verbrauchsart.Mappings)
                    {
                        if (mapping.Felddefinition_SOURCE == null || mapping.Felddefinition_TARGET == null)
                        {
                            this.SendMessage(string.Format("Das Mapping '{0}' kann nicht korrekt aufgelöst werden!", mapping.Bezeichnung), GlobalData.ColorError);
                        }
                    }
                }
            }

            this.datetimePicker_BuchungenVom.OnDatumChanged -= this.datetimePicker_BuchungenVom_OnDatumChanged;
            if (this._controller.From.HasValue)
                this.datetimePicker_BuchungenVom.Datum = this._controller.From.Value;
            this.datetimePicker_BuchungenVom.OnDatumChanged += this.datetimePicker_BuchungenVom_OnDatumChanged;

            GlobalData.ContentManager.SetFeldFormat(this.progressArea);

            this.RefreshData();
        }

        private void RefreshData()
        {
            if (!this.backgroundWorkerVerbrauchsdaten.IsBusy)
            {
                System.Diagnostics.Debug.WriteLine("---> " + DateTime.Now.ToLongTimeString() + " Refresh()");
                this.verbrauchsdatenArea.ClearDataSource();
                this.verbrauchsdatenArea.ShowBackgroundImageTree(true);
                this.backgroundWorkerVerbrauchsdaten.RunWorkerAsync();
            }
            else
                this._refreshPending = true;
        }


        #endregion

        #region Event Handlers

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void toolStripButtonResetFilter_Click(object sender, EventArgs e)
        {
            if (this.toolStripComboBoxCriterion.Items.Count > 0)
            {
                this.toolStripComboBoxCriterion.SelectedIndex = 0;
                this.toolStripTextBoxCriterionValue.Text = string.Empty;
                this._model.Criterion = null;
                this._model.CriterionValue = string.Empty;
            }
            this.RefreshData();
        }

        private void barcodeArea_OnBarcodeScanned(object sender, BarCodeEventArgs be)
        {
            this._controller.SetBarcode(be.Barcode);
        }

        private void historyArea_OnVerbrauchStornieren(object sender, VerbrauchStornierenEventArgs vse)
        {
            this._controller.VerbrauchStornieren(vse.SelectedRow);
        }

        private void datetimePicker_BuchungenVom_OnDatumChanged(object sender, EventArgs e)
        {
            this._controller.From = this.datetimePicker_BuchungenVom.Datum;
            this._controller.To   = this.datetimePicker_BuchungenVom.Datum;
            this._model.From      = this._controller.From;
            this._model.To        = this._controller.To;
            if (this.backgroundWorkerVerbrauchsdaten.IsBusy)
                this.backgroundWorkerVerbrauchsdaten.CancelAsync();
            this.RefreshData();
        }

        private void checkBoxOnlyOwn_Click(object sender, EventArgs e)
        {
            this._controller.OnlyOwnData = this.checkBoxOnlyOwn.Checked;
            this._model.OnlyOwnData      = this._controller.OnlyOwnData;
            this.RefreshData();
        }

        private void toolStripComboBoxCriterion_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.toolStripTextBoxCriterionValue.Focus();
        }

        private void toolStripTextBoxCriterionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                var criterion        = this.toolStripComboBoxCriterion.SelectedItem;
                var criterionValue   = this.toolStripTextBoxCriterionValue.Text.Trim();
                
                if (criterion is Felddefinition)
                {
                    this._model.Criterion = criterion;
                    this._model.CriterionValue = criterionValue;
                    this.RefreshData();
                }
            }
        }

        private void backgroundWorkerVerbrauchData_DoWork(object sender, DoWorkEventArgs e)
        {
            this._verbrauchsdatenTable = this._model.Verbrauchsdaten;
        }

        private void backgroundWorkerVerbrauchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._refreshPending)
            {
                this._refreshPending = false;
                this.RefreshData();
                return;
            }
            if (e.Error != null)
            {
                this.verbrauchsdatenArea.ShowBackgroundImageTree(false);
                this.SendMessage(e.Error.Message, GlobalData.ColorError);
                this.SetBarcodeFocus();
                return;
            }
            var maskenFelder = (this._model.Verbrauchsarten != null && this._model.Verbrauchsarten.Count > 0) ? this._model.Verbrauchsarten[0].MaskenFelder : null;
            this.verbrauchsdatenArea.SetDataSource(this._verbrauchsdatenTable, maskenFelder);
            this.toolStripStatusLabelAnzahlDS.Text = this._model.DataCount.ToString();
            this.verbrauchsdatenArea.ShowBackgroundImageTree(false);
            this.SetBarcodeFocus();
        }
        #endregion

        #region Helpers

        private void SetViewData()
        {
            this.informationArea.SetStandort(this._model.SelectedStandort);
            this.informationArea.SetKostenstelle(this._model.SelectedKostenstelle);
            this.informationArea.SetAbteilung(this._model.SelectedAbteilung);
            this.informationArea.SetInventar(this._model.SelectedInventar);
        }

        #endregion


          #region IVerbrauchsbuchungView Members

        public void Update(Models.IVerbrauchsbuchungModel pModel)
        {
            this.SetViewData();
            this.RefreshData();
        }

        public void SendMessage(string message, Color? color)
        {
            {
                this.progressArea.SetText(message, color);
            }
        }

        public void SetBarcodeFocus()
        {
            this.progressArea.SetBarcodeFocus();
        }

        private bool _isCustomSqlErrorThrownEnabled = false;

        public bool IsCustomSqlErrorThrownEnabled
        {
            get { return _isCustomSqlErrorThrownEnabled; }
            set { _isCustomSqlErrorThrownEnabled = value; }
        }
        #endregion

        #region Bildschirmaufbau und Steuerlemente

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.splitContainerMain = new System.Windows.Forms.SplitContainer();
          this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
          this.informationArea = new InformationArea();
          this.progressArea = new ProgressArea();
          this.verbrauchsdatenArea = new HistoryArea();
          this.toolStripSearch = new System.Windows.Forms.ToolStrip();
          this.toolStripLabelSearchCriterion = new System.Windows.Forms.ToolStripLabel();
          this.toolStripComboBoxCriterion = new System.Windows.Forms.ToolStripComboBox();
          this.toolStripTextBoxCriterionValue = new System.Windows.Forms.ToolStripTextBox();
          this.toolStripButtonResetFilter = new System.Windows.Forms.ToolStripButton();
          this.toolStripMainActions = new System.Windows.Forms.ToolStrip();
          this.toolStripLabelBuchungstag = new System.Windows.Forms.ToolStripLabel();
          this.datetimePicker_BuchungenVom = new ZenraVo.CTR.HudToolsStrip_Datetime();
          this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
          this.checkBoxOnlyOwn = new ZenraVo.CTR.HudToolStrip_Checkbox();
          this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
          this.statusStripMain = new System.Windows.Forms.StatusStrip();
          this.toolStripStatusLabelAnzahlDS_ = new System.Windows.Forms.ToolStripStatusLabel();
          this.toolStripStatusLabelAnzahlDS = new System.Windows.Forms.ToolStripStatusLabel();
          this.backgroundWorkerVerbrauchsdaten = new System.ComponentModel.BackgroundWorker();
          this.splitContainerMain.Panel1.SuspendLayout();
          this.splitContainerMain.Panel2.SuspendLayout();
          this.splitContainerMain.SuspendLayout();
          this.tableLayoutPanelTop.SuspendLayout();
          this.toolStripSearch.SuspendLayout();
          this.toolStripMainActions.SuspendLayout();
          this.statusStripMain.SuspendLayout();
          this.SuspendLayout();
          // 
          // splitContainerMain
          // 
          this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
          this.splitContainerMain.Location = new System.Drawing.Point(0, 5);
          this.splitContainerMain.Name = "splitContainerMain";
          this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
          // 
          // splitContainerMain.Panel1
          // 
          this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutPanelTop);
          // 
          // splitContainerMain.Panel2
          // 
          this.splitContainerMain.Panel2.Controls.Add(this.verbrauchsdatenArea);
          this.splitContainerMain.Panel2.Controls.Add(this.toolStripSearch);
          this.splitContainerMain.Panel2.Controls.Add(this.toolStripMainActions);
          this.splitContainerMain.Size = new System.Drawing.Size(900, 573);
          this.splitContainerMain.SplitterDistance = 282;
          this.splitContainerMain.TabIndex = 1;
          // 
          // tableLayoutPanelTop
          // 
          this.tableLayoutPanelTop.ColumnCount = 2;
          this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
          this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
          this.tableLayoutPanelTop.Controls.Add(this.informationArea, 1, 0);
          this.tableLayoutPanelTop.Controls.Add(this.progressArea, 0, 0);
          this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
          this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
          this.tableLayoutPanelTop.RowCount = 1;
          this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.tableLayoutPanelTop.Size = new System.Drawing.Size(900, 282);
          this.tableLayoutPanelTop.TabIndex = 0;
          // 
          // informationArea
          // 
          this.informationArea.Dock = System.Windows.Forms.DockStyle.Fill;
          this.informationArea.Location = new System.Drawing.Point(363, 3);
          this.informationArea.Name = "informationArea";
          this.informationArea.Size = new System.Drawing.Size(534, 276);
          this.informationArea.TabIndex = 0;
          // 
          // progressArea
          // 
          this.progressArea.Dock = System.Windows.Forms.DockStyle.Fill;
          this.progressArea.Location = new System.Drawing.Point(3, 3);
          this.progressArea.Name = "progressArea";
          this.progressArea.Size = new System.Drawing.Size(354, 276);
          this.progressArea.TabIndex = 1;
          this.progressArea.OnBarcodeScanned += new ProgressArea.BarcodeScannedDelegate(this.barcodeArea_OnBarcodeScanned);
          // 
          // verbrauchsdatenArea
          // 
          this.verbrauchsdatenArea.BackColor = System.Drawing.SystemColors.Control;
          this.verbrauchsdatenArea.Dock = System.Windows.Forms.DockStyle.Fill;
          this.verbrauchsdatenArea.Location = new System.Drawing.Point(0, 51);
          this.verbrauchsdatenArea.Name = "verbrauchsdatenArea";
          this.verbrauchsdatenArea.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
          this.verbrauchsdatenArea.Size = new System.Drawing.Size(900, 236);
          this.verbrauchsdatenArea.TabIndex = 0;
          this.verbrauchsdatenArea.OnVerbrauchStornieren += new HistoryArea.VerbrauchstornierenDelegate(this.historyArea_OnVerbrauchStornieren);
          // 
          // toolStripSearch
          // 
          this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelSearchCriterion,
            this.toolStripComboBoxCriterion,
            this.toolStripTextBoxCriterionValue,
            this.toolStripButtonResetFilter});
          this.toolStripSearch.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
          this.toolStripSearch.Location = new System.Drawing.Point(0, 26);
          this.toolStripSearch.Name = "toolStripSearch";
          this.toolStripSearch.Size = new System.Drawing.Size(900, 25);
          this.toolStripSearch.TabIndex = 11;
          this.toolStripSearch.Text = "toolStrip1";
          // 
          // toolStripLabelSearchCriterion
          // 
          this.toolStripLabelSearchCriterion.Name = "toolStripLabelSearchCriterion";
          this.toolStripLabelSearchCriterion.Size = new System.Drawing.Size(72, 22);
          this.toolStripLabelSearchCriterion.Text = "Filtern nach:";
          // 
          // toolStripComboBoxCriterion
          // 
          this.toolStripComboBoxCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.toolStripComboBoxCriterion.Name = "toolStripComboBoxCriterion";
          this.toolStripComboBoxCriterion.Size = new System.Drawing.Size(121, 25);
          this.toolStripComboBoxCriterion.SelectedIndexChanged += this.toolStripComboBoxCriterion_SelectedIndexChanged;
          // 
          // toolStripTextBoxCriterionValue
          // 
          this.toolStripTextBoxCriterionValue.AutoSize = false;
          this.toolStripTextBoxCriterionValue.Name = "toolStripTextBoxCriterionValue";
          this.toolStripTextBoxCriterionValue.Size = new System.Drawing.Size(100, 25);
          this.toolStripTextBoxCriterionValue.KeyPress += this.toolStripTextBoxCriterionValue_KeyPress;
          // 
          // toolStripButtonResetFilter
          // 
          this.toolStripButtonResetFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.toolStripButtonResetFilter.Enabled = false;
          this.toolStripButtonResetFilter.Image = global::VellaRen.Properties.Resources.Filter2HS;
          this.toolStripButtonResetFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.toolStripButtonResetFilter.Name = "toolStripButtonResetFilter";
          this.toolStripButtonResetFilter.Size = new System.Drawing.Size(23, 22);
          this.toolStripButtonResetFilter.Text = "Filter aufheben";
          this.toolStripButtonResetFilter.Click += new System.EventHandler(this.toolStripButtonResetFilter_Click);
          // 
          // toolStripMainActions
          // 
          this.toolStripMainActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelBuchungstag,
            this.datetimePicker_BuchungenVom,
            this.toolStripSeparator16,
            this.checkBoxOnlyOwn,
            this.toolStripButtonRefresh});
          this.toolStripMainActions.Location = new System.Drawing.Point(0, 0);
          this.toolStripMainActions.Name = "toolStripMainActions";
          this.toolStripMainActions.Size = new System.Drawing.Size(900, 26);
          this.toolStripMainActions.TabIndex = 10;
          // 
          // toolStripLabelBuchungstag
          // 
          this.toolStripLabelBuchungstag.Name = "toolStripLabelBuchungstag";
          this.toolStripLabelBuchungstag.Size = new System.Drawing.Size(101, 23);
          this.toolStripLabelBuchungstag.Text = "Tag der Buchung:";
          // 
          // datetimePicker_BuchungenVom
          // 
          this.datetimePicker_BuchungenVom.Datum = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
          this.datetimePicker_BuchungenVom.Name = "datetimePicker_BuchungenVom";
          this.datetimePicker_BuchungenVom.Size = new System.Drawing.Size(200, 23);
          this.datetimePicker_BuchungenVom.Text = "01.01.2000";
          this.datetimePicker_BuchungenVom.OnDatumChanged += new System.EventHandler(this.datetimePicker_BuchungenVom_OnDatumChanged);
          // 
          // toolStripSeparator16
          // 
          this.toolStripSeparator16.Name = "toolStripSeparator16";
          this.toolStripSeparator16.Size = new System.Drawing.Size(6, 26);
          // 
          // checkBoxOnlyOwn
          // 
          this.checkBoxOnlyOwn.BackColor = System.Drawing.Color.Transparent;
          this.checkBoxOnlyOwn.Checked = false;
          this.checkBoxOnlyOwn.Name = "checkBoxOnlyOwn";
          this.checkBoxOnlyOwn.Size = new System.Drawing.Size(132, 23);
          this.checkBoxOnlyOwn.Text = "nur eigene anzeigen";
          this.checkBoxOnlyOwn.ToolTipText = "Zeigt nur die Buchungen, die vom angemeldeten Benutzer durchgeführt wurden.";
          this.checkBoxOnlyOwn.Click += new System.EventHandler(this.checkBoxOnlyOwn_Click);
          // 
          // toolStripButtonRefresh
          // 
          this.toolStripButtonRefresh.Image = global::VellaRen.Properties.Resources.arrow_refresh;
          this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
          this.toolStripButtonRefresh.Size = new System.Drawing.Size(95, 23);
          this.toolStripButtonRefresh.Text = "Aktualisieren";
          this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
          // 
          // statusStripMain
          // 
          this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelAnzahlDS_,
            this.toolStripStatusLabelAnzahlDS});
          this.statusStripMain.Location = new System.Drawing.Point(0, 578);
          this.statusStripMain.Name = "statusStripMain";
          this.statusStripMain.Size = new System.Drawing.Size(900, 22);
          this.statusStripMain.TabIndex = 2;
          this.statusStripMain.Text = "statusStrip1";
          // 
          // toolStripStatusLabelAnzahlDS_
          // 
          this.toolStripStatusLabelAnzahlDS_.Name = "toolStripStatusLabelAnzahlDS_";
          this.toolStripStatusLabelAnzahlDS_.Size = new System.Drawing.Size(106, 17);
          this.toolStripStatusLabelAnzahlDS_.Text = "Anzahl Datensätze:";
          // 
          // toolStripStatusLabelAnzahlDS
          // 
          this.toolStripStatusLabelAnzahlDS.Name = "toolStripStatusLabelAnzahlDS";
          this.toolStripStatusLabelAnzahlDS.Size = new System.Drawing.Size(13, 17);
          this.toolStripStatusLabelAnzahlDS.Text = "0";
          // 
          // backgroundWorkerVerbrauchsdaten
          // 
          this.backgroundWorkerVerbrauchsdaten.WorkerSupportsCancellation = true;
          this.backgroundWorkerVerbrauchsdaten.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVerbrauchData_DoWork);
          this.backgroundWorkerVerbrauchsdaten.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVerbrauchData_RunWorkerCompleted);
          // 
          // OverviewMain
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.splitContainerMain);
          this.Controls.Add(this.statusStripMain);
          this.Name = "OverviewMain";
          this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
          this.Size = new System.Drawing.Size(900, 600);
          this.splitContainerMain.Panel1.ResumeLayout(false);
          this.splitContainerMain.Panel2.ResumeLayout(false);
          this.splitContainerMain.Panel2.PerformLayout();
          this.splitContainerMain.ResumeLayout(false);
          this.tableLayoutPanelTop.ResumeLayout(false);
          this.toolStripSearch.ResumeLayout(false);
          this.toolStripSearch.PerformLayout();
          this.toolStripMainActions.ResumeLayout(false);
          this.toolStripMainActions.PerformLayout();
          this.statusStripMain.ResumeLayout(false);
          this.statusStripMain.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #endregion

        #endregion



    }
}
