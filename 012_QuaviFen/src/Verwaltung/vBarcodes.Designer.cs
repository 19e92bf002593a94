namespace QuaviFen.Verwaltung
{
	partial class vBarcodes
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSaveAs = new System.Windows.Forms.ToolStripButton();
			this.tsbtnResetDefault = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPrintPreview = new System.Windows.Forms.ToolStripButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lvBarcodeTemplates = new System.Windows.Forms.ListView();
			this.pnlBarcodeSettings = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.cbBold = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numDataMatrix = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbDataMatrix = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numDPI = new System.Windows.Forms.NumericUpDown();
			this.lblCM2 = new System.Windows.Forms.Label();
			this.lblPositionY = new System.Windows.Forms.Label();
			this.lblPositionX = new System.Windows.Forms.Label();
			this.numPositionX = new System.Windows.Forms.NumericUpDown();
			this.lblCMLabelHeight = new System.Windows.Forms.Label();
			this.lblCMLabelWidth = new System.Windows.Forms.Label();
			this.numLabelHeight = new System.Windows.Forms.NumericUpDown();
			this.numLabelWidth = new System.Windows.Forms.NumericUpDown();
			this.lblLabelSize = new System.Windows.Forms.Label();
			this.cbBorder = new System.Windows.Forms.CheckBox();
			this.btnSelectFont = new System.Windows.Forms.Button();
			this.lblFont = new System.Windows.Forms.Label();
			this.txtFont = new System.Windows.Forms.TextBox();
			this.lblCM = new System.Windows.Forms.Label();
			this.numPositionY = new System.Windows.Forms.NumericUpDown();
			this.lblPosition = new System.Windows.Forms.Label();
			this.cmbAlignment = new System.Windows.Forms.ComboBox();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.cmbText = new System.Windows.Forms.ComboBox();
			this.lblText = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lvElements = new System.Windows.Forms.ListView();
			this.contextMenuStripElement = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.elementEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.neuesElementHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pbBarcodePreview = new System.Windows.Forms.PictureBox();
			this.toolStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.pnlBarcodeSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDataMatrix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPositionX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLabelHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLabelWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPositionY)).BeginInit();
			this.contextMenuStripElement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBarcodePreview)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnSave,
			this.tsbtnSaveAs,
			this.tsbtnResetDefault,
			this.tsbtnPrintPreview});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(204, 0, 1, 0);
			this.toolStrip1.Size = new System.Drawing.Size(708, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbtnSave
			// 
			this.tsbtnSave.Image = global::QuaviFen.Properties.Resources.Save;
			this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSave.Name = "tsbtnSave";
			this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
			this.tsbtnSave.Text = "Speichern";
			this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
			// 
			// tsbtnSaveAs
			// 
			this.tsbtnSaveAs.Image = global::QuaviFen.Properties.Resources.Save;
			this.tsbtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSaveAs.Name = "tsbtnSaveAs";
			this.tsbtnSaveAs.Size = new System.Drawing.Size(110, 22);
			this.tsbtnSaveAs.Text = "Speichern unter";
			this.tsbtnSaveAs.Click += new System.EventHandler(this.tsbtnSaveAs_Click);
			// 
			// tsbtnResetDefault
			// 
			this.tsbtnResetDefault.Image = global::QuaviFen.Properties.Resources.GlobalDelete;
			this.tsbtnResetDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnResetDefault.Name = "tsbtnResetDefault";
			this.tsbtnResetDefault.Size = new System.Drawing.Size(132, 22);
			this.tsbtnResetDefault.Text = "zurück auf Standard";
			this.tsbtnResetDefault.Click += new System.EventHandler(this.tsbtnResetDefault_Click);
			// 
			// tsbtnPrintPreview
			// 
			this.tsbtnPrintPreview.Image = global::QuaviFen.Properties.Resources.GlobalPrint;
			this.tsbtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnPrintPreview.Name = "tsbtnPrintPreview";
			this.tsbtnPrintPreview.Size = new System.Drawing.Size(122, 22);
			this.tsbtnPrintPreview.Text = "Vorschau drucken";
			this.tsbtnPrintPreview.Click += new System.EventHandler(this.tsbtnPrintPreview_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 25);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.lvBarcodeTemplates);
			this.splitContainer1.Panel1MinSize = 200;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.pnlBarcodeSettings);
			this.splitContainer1.Size = new System.Drawing.Size(708, 516);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.TabIndex = 1;
			// 
			// lvBarcodeTemplates
			// 
			this.lvBarcodeTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvBarcodeTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvBarcodeTemplates.HideSelection = false;
			this.lvBarcodeTemplates.Location = new System.Drawing.Point(0, 0);
			this.lvBarcodeTemplates.MultiSelect = false;
			this.lvBarcodeTemplates.Name = "lvBarcodeTemplates";
			this.lvBarcodeTemplates.Size = new System.Drawing.Size(200, 516);
			this.lvBarcodeTemplates.TabIndex = 0;
			this.lvBarcodeTemplates.UseCompatibleStateImageBehavior = false;
			this.lvBarcodeTemplates.View = System.Windows.Forms.View.List;
			this.lvBarcodeTemplates.SelectedIndexChanged += new System.EventHandler(this.lvBarcodeTemplates_SelectedIndexChanged);
			// 
			// pnlBarcodeSettings
			// 
			this.pnlBarcodeSettings.Controls.Add(this.label6);
			this.pnlBarcodeSettings.Controls.Add(this.cbBold);
			this.pnlBarcodeSettings.Controls.Add(this.label4);
			this.pnlBarcodeSettings.Controls.Add(this.numDataMatrix);
			this.pnlBarcodeSettings.Controls.Add(this.label5);
			this.pnlBarcodeSettings.Controls.Add(this.label3);
			this.pnlBarcodeSettings.Controls.Add(this.cbDataMatrix);
			this.pnlBarcodeSettings.Controls.Add(this.label2);
			this.pnlBarcodeSettings.Controls.Add(this.numDPI);
			this.pnlBarcodeSettings.Controls.Add(this.lblCM2);
			this.pnlBarcodeSettings.Controls.Add(this.lblPositionY);
			this.pnlBarcodeSettings.Controls.Add(this.lblPositionX);
			this.pnlBarcodeSettings.Controls.Add(this.numPositionX);
			this.pnlBarcodeSettings.Controls.Add(this.lblCMLabelHeight);
			this.pnlBarcodeSettings.Controls.Add(this.lblCMLabelWidth);
			this.pnlBarcodeSettings.Controls.Add(this.numLabelHeight);
			this.pnlBarcodeSettings.Controls.Add(this.numLabelWidth);
			this.pnlBarcodeSettings.Controls.Add(this.lblLabelSize);
			this.pnlBarcodeSettings.Controls.Add(this.cbBorder);
			this.pnlBarcodeSettings.Controls.Add(this.btnSelectFont);
			this.pnlBarcodeSettings.Controls.Add(this.lblFont);
			this.pnlBarcodeSettings.Controls.Add(this.txtFont);
			this.pnlBarcodeSettings.Controls.Add(this.lblCM);
			this.pnlBarcodeSettings.Controls.Add(this.numPositionY);
			this.pnlBarcodeSettings.Controls.Add(this.lblPosition);
			this.pnlBarcodeSettings.Controls.Add(this.cmbAlignment);
			this.pnlBarcodeSettings.Controls.Add(this.lblAlignment);
			this.pnlBarcodeSettings.Controls.Add(this.txtText);
			this.pnlBarcodeSettings.Controls.Add(this.cmbText);
			this.pnlBarcodeSettings.Controls.Add(this.lblText);
			this.pnlBarcodeSettings.Controls.Add(this.label1);
			this.pnlBarcodeSettings.Controls.Add(this.lvElements);
			this.pnlBarcodeSettings.Controls.Add(this.pbBarcodePreview);
			this.pnlBarcodeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBarcodeSettings.Location = new System.Drawing.Point(0, 0);
			this.pnlBarcodeSettings.Name = "pnlBarcodeSettings";
			this.pnlBarcodeSettings.Size = new System.Drawing.Size(504, 516);
			this.pnlBarcodeSettings.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(255, 373);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 47;
			this.label6.Text = "Bold:";
			// 
			// cbBold
			// 
			this.cbBold.AutoSize = true;
			this.cbBold.Location = new System.Drawing.Point(293, 373);
			this.cbBold.Name = "cbBold";
			this.cbBold.Size = new System.Drawing.Size(15, 14);
			this.cbBold.TabIndex = 46;
			this.cbBold.UseVisualStyleBackColor = true;
			this.cbBold.CheckedChanged += new System.EventHandler(this.cbBold_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(335, 318);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 45;
			this.label4.Text = "Size:";
			// 
			// numDataMatrix
			// 
			this.numDataMatrix.DecimalPlaces = 1;
			this.numDataMatrix.Enabled = false;
			this.numDataMatrix.Location = new System.Drawing.Point(371, 315);
			this.numDataMatrix.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numDataMatrix.Name = "numDataMatrix";
			this.numDataMatrix.Size = new System.Drawing.Size(46, 20);
			this.numDataMatrix.TabIndex = 44;
			this.numDataMatrix.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numDataMatrix.ValueChanged += new System.EventHandler(this.numDataMatrix_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(420, 318);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(21, 13);
			this.label5.TabIndex = 43;
			this.label5.Text = "cm";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(226, 317);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 42;
			this.label3.Text = "DataMatrix:";
			// 
			// cbDataMatrix
			// 
			this.cbDataMatrix.AutoSize = true;
			this.cbDataMatrix.Location = new System.Drawing.Point(293, 317);
			this.cbDataMatrix.Name = "cbDataMatrix";
			this.cbDataMatrix.Size = new System.Drawing.Size(15, 14);
			this.cbDataMatrix.TabIndex = 41;
			this.cbDataMatrix.UseVisualStyleBackColor = true;
			this.cbDataMatrix.CheckedChanged += new System.EventHandler(this.cbDataMatrix_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(375, 224);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 40;
			this.label2.Text = "DPI";
			// 
			// numDPI
			// 
			this.numDPI.Location = new System.Drawing.Point(406, 221);
			this.numDPI.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numDPI.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numDPI.Name = "numDPI";
			this.numDPI.Size = new System.Drawing.Size(44, 20);
			this.numDPI.TabIndex = 39;
			this.numDPI.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numDPI.ValueChanged += new System.EventHandler(this.numDPI_ValueChanged);
			// 
			// lblCM2
			// 
			this.lblCM2.AutoSize = true;
			this.lblCM2.Location = new System.Drawing.Point(420, 454);
			this.lblCM2.Name = "lblCM2";
			this.lblCM2.Size = new System.Drawing.Size(21, 13);
			this.lblCM2.TabIndex = 38;
			this.lblCM2.Text = "cm";
			// 
			// lblPositionY
			// 
			this.lblPositionY.AutoSize = true;
			this.lblPositionY.Location = new System.Drawing.Point(293, 454);
			this.lblPositionY.Name = "lblPositionY";
			this.lblPositionY.Size = new System.Drawing.Size(17, 13);
			this.lblPositionY.TabIndex = 37;
			this.lblPositionY.Text = "Y:";
			// 
			// lblPositionX
			// 
			this.lblPositionX.AutoSize = true;
			this.lblPositionX.Location = new System.Drawing.Point(293, 432);
			this.lblPositionX.Name = "lblPositionX";
			this.lblPositionX.Size = new System.Drawing.Size(17, 13);
			this.lblPositionX.TabIndex = 36;
			this.lblPositionX.Text = "X:";
			// 
			// numPositionX
			// 
			this.numPositionX.DecimalPlaces = 2;
			this.numPositionX.Location = new System.Drawing.Point(320, 430);
			this.numPositionX.Name = "numPositionX";
			this.numPositionX.Size = new System.Drawing.Size(86, 20);
			this.numPositionX.TabIndex = 35;
			this.numPositionX.ValueChanged += new System.EventHandler(this.ElementChanged);
			// 
			// lblCMLabelHeight
			// 
			this.lblCMLabelHeight.AutoSize = true;
			this.lblCMLabelHeight.Location = new System.Drawing.Point(329, 224);
			this.lblCMLabelHeight.Name = "lblCMLabelHeight";
			this.lblCMLabelHeight.Size = new System.Drawing.Size(21, 13);
			this.lblCMLabelHeight.TabIndex = 34;
			this.lblCMLabelHeight.Text = "cm";
			// 
			// lblCMLabelWidth
			// 
			this.lblCMLabelWidth.AutoSize = true;
			this.lblCMLabelWidth.Location = new System.Drawing.Point(225, 224);
			this.lblCMLabelWidth.Name = "lblCMLabelWidth";
			this.lblCMLabelWidth.Size = new System.Drawing.Size(32, 13);
			this.lblCMLabelWidth.TabIndex = 33;
			this.lblCMLabelWidth.Text = "cm  x";
			// 
			// numLabelHeight
			// 
			this.numLabelHeight.DecimalPlaces = 2;
			this.numLabelHeight.Location = new System.Drawing.Point(263, 222);
			this.numLabelHeight.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numLabelHeight.Name = "numLabelHeight";
			this.numLabelHeight.Size = new System.Drawing.Size(60, 20);
			this.numLabelHeight.TabIndex = 32;
			this.numLabelHeight.Value = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numLabelHeight.ValueChanged += new System.EventHandler(this.numLabelHeight_ValueChanged);
			// 
			// numLabelWidth
			// 
			this.numLabelWidth.DecimalPlaces = 2;
			this.numLabelWidth.Location = new System.Drawing.Point(158, 221);
			this.numLabelWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numLabelWidth.Name = "numLabelWidth";
			this.numLabelWidth.Size = new System.Drawing.Size(60, 20);
			this.numLabelWidth.TabIndex = 31;
			this.numLabelWidth.Value = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numLabelWidth.ValueChanged += new System.EventHandler(this.numLabelWidth_ValueChanged);
			// 
			// lblLabelSize
			// 
			this.lblLabelSize.AutoSize = true;
			this.lblLabelSize.Location = new System.Drawing.Point(80, 224);
			this.lblLabelSize.Name = "lblLabelSize";
			this.lblLabelSize.Size = new System.Drawing.Size(72, 13);
			this.lblLabelSize.TabIndex = 30;
			this.lblLabelSize.Text = "Etikett-Größe:";
			// 
			// cbBorder
			// 
			this.cbBorder.AutoSize = true;
			this.cbBorder.Location = new System.Drawing.Point(3, 223);
			this.cbBorder.Name = "cbBorder";
			this.cbBorder.Size = new System.Drawing.Size(66, 17);
			this.cbBorder.TabIndex = 29;
			this.cbBorder.Text = "Rahmen";
			this.cbBorder.UseVisualStyleBackColor = true;
			this.cbBorder.CheckedChanged += new System.EventHandler(this.cbBorder_CheckedChanged);
			// 
			// btnSelectFont
			// 
			this.btnSelectFont.Location = new System.Drawing.Point(423, 341);
			this.btnSelectFont.Name = "btnSelectFont";
			this.btnSelectFont.Size = new System.Drawing.Size(26, 27);
			this.btnSelectFont.TabIndex = 26;
			this.btnSelectFont.UseVisualStyleBackColor = true;
			this.btnSelectFont.Click += new System.EventHandler(this.btnSelectFont_Click);
			// 
			// lblFont
			// 
			this.lblFont.AutoSize = true;
			this.lblFont.Location = new System.Drawing.Point(256, 346);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(31, 13);
			this.lblFont.TabIndex = 25;
			this.lblFont.Text = "Font:";
			// 
			// txtFont
			// 
			this.txtFont.Enabled = false;
			this.txtFont.Location = new System.Drawing.Point(293, 343);
			this.txtFont.Name = "txtFont";
			this.txtFont.Size = new System.Drawing.Size(124, 20);
			this.txtFont.TabIndex = 24;
			this.txtFont.TextChanged += new System.EventHandler(this.ElementChanged);
			// 
			// lblCM
			// 
			this.lblCM.AutoSize = true;
			this.lblCM.Location = new System.Drawing.Point(420, 432);
			this.lblCM.Name = "lblCM";
			this.lblCM.Size = new System.Drawing.Size(21, 13);
			this.lblCM.TabIndex = 23;
			this.lblCM.Text = "cm";
			// 
			// numPositionY
			// 
			this.numPositionY.DecimalPlaces = 2;
			this.numPositionY.Location = new System.Drawing.Point(320, 452);
			this.numPositionY.Name = "numPositionY";
			this.numPositionY.Size = new System.Drawing.Size(86, 20);
			this.numPositionY.TabIndex = 22;
			this.numPositionY.ValueChanged += new System.EventHandler(this.ElementChanged);
			// 
			// lblPosition
			// 
			this.lblPosition.AutoSize = true;
			this.lblPosition.Location = new System.Drawing.Point(240, 432);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(47, 13);
			this.lblPosition.TabIndex = 21;
			this.lblPosition.Text = "Position:";
			// 
			// cmbAlignment
			// 
			this.cmbAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlignment.FormattingEnabled = true;
			this.cmbAlignment.Location = new System.Drawing.Point(293, 398);
			this.cmbAlignment.Name = "cmbAlignment";
			this.cmbAlignment.Size = new System.Drawing.Size(157, 21);
			this.cmbAlignment.TabIndex = 20;
			this.cmbAlignment.SelectedIndexChanged += new System.EventHandler(this.ElementChanged);
			// 
			// lblAlignment
			// 
			this.lblAlignment.AutoSize = true;
			this.lblAlignment.Location = new System.Drawing.Point(221, 401);
			this.lblAlignment.Name = "lblAlignment";
			this.lblAlignment.Size = new System.Drawing.Size(66, 13);
			this.lblAlignment.TabIndex = 19;
			this.lblAlignment.Text = "Ausrichtung:";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(293, 289);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(157, 20);
			this.txtText.TabIndex = 18;
			this.txtText.TextChanged += new System.EventHandler(this.ElementChanged);
			// 
			// cmbText
			// 
			this.cmbText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbText.FormattingEnabled = true;
			this.cmbText.Location = new System.Drawing.Point(293, 262);
			this.cmbText.Name = "cmbText";
			this.cmbText.Size = new System.Drawing.Size(157, 21);
			this.cmbText.TabIndex = 17;
			this.cmbText.SelectedIndexChanged += new System.EventHandler(this.ElementChanged);
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(256, 265);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(31, 13);
			this.lblText.TabIndex = 16;
			this.lblText.Text = "Text:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 246);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Elemente:";
			// 
			// lvElements
			// 
			this.lvElements.ContextMenuStrip = this.contextMenuStripElement;
			this.lvElements.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvElements.HideSelection = false;
			this.lvElements.Location = new System.Drawing.Point(0, 265);
			this.lvElements.MultiSelect = false;
			this.lvElements.Name = "lvElements";
			this.lvElements.Size = new System.Drawing.Size(193, 248);
			this.lvElements.TabIndex = 1;
			this.lvElements.UseCompatibleStateImageBehavior = false;
			this.lvElements.View = System.Windows.Forms.View.List;
			this.lvElements.SelectedIndexChanged += new System.EventHandler(this.lvElements_SelectedIndexChanged);
			// 
			// contextMenuStripElement
			// 
			this.contextMenuStripElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.elementEntfernenToolStripMenuItem,
			this.toolStripMenuItem2,
			this.neuesElementHinzufügenToolStripMenuItem});
			this.contextMenuStripElement.Name = "contextMenuStripElement";
			this.contextMenuStripElement.Size = new System.Drawing.Size(223, 54);
			// 
			// elementEntfernenToolStripMenuItem
			// 
			this.elementEntfernenToolStripMenuItem.Name = "elementEntfernenToolStripMenuItem";
			this.elementEntfernenToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.elementEntfernenToolStripMenuItem.Text = "aktuelles Element entfernen";
			this.elementEntfernenToolStripMenuItem.Click += new System.EventHandler(this.elementEntfernenToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(219, 6);
			// 
			// neuesElementHinzufügenToolStripMenuItem
			// 
			this.neuesElementHinzufügenToolStripMenuItem.Name = "neuesElementHinzufügenToolStripMenuItem";
			this.neuesElementHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.neuesElementHinzufügenToolStripMenuItem.Text = "Neues Element hinzufügen..";
			this.neuesElementHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.neuesElementHinzufügenToolStripMenuItem_Click);
			// 
			// pbBarcodePreview
			// 
			this.pbBarcodePreview.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pbBarcodePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBarcodePreview.Location = new System.Drawing.Point(3, 0);
			this.pbBarcodePreview.Name = "pbBarcodePreview";
			this.pbBarcodePreview.Size = new System.Drawing.Size(463, 215);
			this.pbBarcodePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbBarcodePreview.TabIndex = 0;
			this.pbBarcodePreview.TabStop = false;
			// 
			// vBarcodes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "vBarcodes";
			this.Size = new System.Drawing.Size(708, 541);
			this.Load += new System.EventHandler(this.vBarcodes_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.pnlBarcodeSettings.ResumeLayout(false);
			this.pnlBarcodeSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDataMatrix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPositionX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLabelHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLabelWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPositionY)).EndInit();
			this.contextMenuStripElement.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbBarcodePreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView lvBarcodeTemplates;
		private System.Windows.Forms.Panel pnlBarcodeSettings;
		private System.Windows.Forms.PictureBox pbBarcodePreview;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView lvElements;
		private System.Windows.Forms.Button btnSelectFont;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.TextBox txtFont;
		private System.Windows.Forms.Label lblCM;
		private System.Windows.Forms.NumericUpDown numPositionY;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.ComboBox cmbAlignment;
		private System.Windows.Forms.Label lblAlignment;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.ComboBox cmbText;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.CheckBox cbBorder;
		private System.Windows.Forms.Label lblLabelSize;
		private System.Windows.Forms.Label lblCMLabelHeight;
		private System.Windows.Forms.Label lblCMLabelWidth;
		private System.Windows.Forms.NumericUpDown numLabelHeight;
		private System.Windows.Forms.NumericUpDown numLabelWidth;
		private System.Windows.Forms.Label lblPositionY;
		private System.Windows.Forms.Label lblPositionX;
		private System.Windows.Forms.NumericUpDown numPositionX;
		private System.Windows.Forms.Label lblCM2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripElement;
		private System.Windows.Forms.ToolStripMenuItem elementEntfernenToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem neuesElementHinzufügenToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tsbtnPrintPreview;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numDPI;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbDataMatrix;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numDataMatrix;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cbBold;
		private System.Windows.Forms.ToolStripButton tsbtnSave;
		private System.Windows.Forms.ToolStripButton tsbtnSaveAs;
		private System.Windows.Forms.ToolStripButton tsbtnResetDefault;
	}
}
