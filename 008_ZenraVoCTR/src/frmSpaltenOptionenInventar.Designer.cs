namespace ZenraVo.CTR
{
    partial class frmSpaltenOptionenInventar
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClosed = new System.Windows.Forms.Button();
            this.gbSpalten = new System.Windows.Forms.GroupBox();
            this.lvVerfügbareSpalten = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.lvAusgewaeltenSpalten = new System.Windows.Forms.ListView();
            this.colMaskeName = new System.Windows.Forms.ColumnHeader();
            this.colSpalten = new System.Windows.Forms.ColumnHeader();
            this.colBreiten = new System.Windows.Forms.ColumnHeader();
            this.txtBreite = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.cmsNachUnter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nachUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUp = new System.Windows.Forms.Button();
            this.cmsNachOben = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nachObenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpaltenLoeschen = new System.Windows.Forms.Button();
            this.cmsAusgewählteSpaltenEntfernen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpaltenHinfuegen = new System.Windows.Forms.Button();
            this.cmsAusgewählteSpaltenHinfügen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ausgewählteSpaltenHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbSpalten.SuspendLayout();
            this.cmsNachUnter.SuspendLayout();
            this.cmsNachOben.SuspendLayout();
            this.cmsAusgewählteSpaltenEntfernen.SuspendLayout();
            this.cmsAusgewählteSpaltenHinfügen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(538, 385);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClosed
            // 
            this.btnClosed.Location = new System.Drawing.Point(638, 385);
            this.btnClosed.Name = "btnClosed";
            this.btnClosed.Size = new System.Drawing.Size(75, 23);
            this.btnClosed.TabIndex = 8;
            this.btnClosed.Text = "Abbrechen";
            this.btnClosed.UseVisualStyleBackColor = true;
            this.btnClosed.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // gbSpalten
            // 
            this.gbSpalten.Controls.Add(this.lvVerfügbareSpalten);
            this.gbSpalten.Controls.Add(this.lvAusgewaeltenSpalten);
            this.gbSpalten.Controls.Add(this.txtBreite);
            this.gbSpalten.Controls.Add(this.label7);
            this.gbSpalten.Controls.Add(this.btnDown);
            this.gbSpalten.Controls.Add(this.btnUp);
            this.gbSpalten.Controls.Add(this.btnSpaltenLoeschen);
            this.gbSpalten.Controls.Add(this.btnSpaltenHinfuegen);
            this.gbSpalten.Controls.Add(this.label4);
            this.gbSpalten.Controls.Add(this.label5);
            this.gbSpalten.Controls.Add(this.label6);
            this.gbSpalten.Location = new System.Drawing.Point(12, 12);
            this.gbSpalten.Name = "gbSpalten";
            this.gbSpalten.Size = new System.Drawing.Size(785, 367);
            this.gbSpalten.TabIndex = 6;
            this.gbSpalten.TabStop = false;
            this.gbSpalten.Text = "Spalten";
            // 
            // lvVerfügbareSpalten
            // 
            this.lvVerfügbareSpalten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lvVerfügbareSpalten.FullRowSelect = true;
            this.lvVerfügbareSpalten.HideSelection = false;
            this.lvVerfügbareSpalten.Location = new System.Drawing.Point(48, 137);
            this.lvVerfügbareSpalten.MultiSelect = false;
            this.lvVerfügbareSpalten.Name = "lvVerfügbareSpalten";
            this.lvVerfügbareSpalten.Size = new System.Drawing.Size(199, 213);
            this.lvVerfügbareSpalten.TabIndex = 14;
            this.lvVerfügbareSpalten.UseCompatibleStateImageBehavior = false;
            this.lvVerfügbareSpalten.View = System.Windows.Forms.View.Details;
            this.lvVerfügbareSpalten.SelectedIndexChanged += new System.EventHandler(this.lvVerfügbareSpalten_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 199;
            // 
            // lvAusgewaeltenSpalten
            // 
            this.lvAusgewaeltenSpalten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMaskeName,
            this.colSpalten,
            this.colBreiten});
            this.lvAusgewaeltenSpalten.FullRowSelect = true;
            this.lvAusgewaeltenSpalten.HideSelection = false;
            this.lvAusgewaeltenSpalten.Location = new System.Drawing.Point(312, 137);
            this.lvAusgewaeltenSpalten.MultiSelect = false;
            this.lvAusgewaeltenSpalten.Name = "lvAusgewaeltenSpalten";
            this.lvAusgewaeltenSpalten.ShowGroups = false;
            this.lvAusgewaeltenSpalten.Size = new System.Drawing.Size(389, 213);
            this.lvAusgewaeltenSpalten.TabIndex = 13;
            this.lvAusgewaeltenSpalten.UseCompatibleStateImageBehavior = false;
            this.lvAusgewaeltenSpalten.View = System.Windows.Forms.View.Details;
            this.lvAusgewaeltenSpalten.SelectedIndexChanged += new System.EventHandler(this.lvAusgewaeltenSpalten_SelectedIndexChanged_1);
            // 
            // colMaskeName
            // 
            this.colMaskeName.Text = "Masken";
            this.colMaskeName.Width = 150;
            // 
            // colSpalten
            // 
            this.colSpalten.Text = "Spaltennamen";
            this.colSpalten.Width = 150;
            // 
            // colBreiten
            // 
            this.colBreiten.Text = "Breite";
            // 
            // txtBreite
            // 
            this.txtBreite.Enabled = false;
            this.txtBreite.Location = new System.Drawing.Point(728, 270);
            this.txtBreite.MaxLength = 4;
            this.txtBreite.Name = "txtBreite";
            this.txtBreite.Size = new System.Drawing.Size(36, 20);
            this.txtBreite.TabIndex = 11;
            this.txtBreite.Text = "100";
            this.txtBreite.TextChanged += new System.EventHandler(this.txtBreite_TextChanged);
            this.txtBreite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBreite_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(725, 254);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Breite";
            // 
            // btnDown
            // 
            this.btnDown.ContextMenuStrip = this.cmsNachUnter;
            this.btnDown.Enabled = false;
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_movedown;
            this.btnDown.Location = new System.Drawing.Point(723, 206);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(36, 23);
            this.btnDown.TabIndex = 9;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // cmsNachUnter
            // 
            this.cmsNachUnter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nachUnterToolStripMenuItem});
            this.cmsNachUnter.Name = "cmsNachUnter";
            this.cmsNachUnter.Size = new System.Drawing.Size(134, 26);
            // 
            // nachUnterToolStripMenuItem
            // 
            this.nachUnterToolStripMenuItem.Name = "nachUnterToolStripMenuItem";
            this.nachUnterToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.nachUnterToolStripMenuItem.Text = "Nach unter";
            // 
            // btnUp
            // 
            this.btnUp.ContextMenuStrip = this.cmsNachOben;
            this.btnUp.Enabled = false;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_moveup;
            this.btnUp.Location = new System.Drawing.Point(723, 177);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(36, 23);
            this.btnUp.TabIndex = 8;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // cmsNachOben
            // 
            this.cmsNachOben.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nachObenToolStripMenuItem});
            this.cmsNachOben.Name = "cmsNachOben";
            this.cmsNachOben.Size = new System.Drawing.Size(133, 26);
            // 
            // nachObenToolStripMenuItem
            // 
            this.nachObenToolStripMenuItem.Name = "nachObenToolStripMenuItem";
            this.nachObenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.nachObenToolStripMenuItem.Text = "Nach oben";
            // 
            // btnSpaltenLoeschen
            // 
            this.btnSpaltenLoeschen.ContextMenuStrip = this.cmsAusgewählteSpaltenEntfernen;
            this.btnSpaltenLoeschen.Enabled = false;
            this.btnSpaltenLoeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpaltenLoeschen.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_remove;
            this.btnSpaltenLoeschen.Location = new System.Drawing.Point(261, 244);
            this.btnSpaltenLoeschen.Name = "btnSpaltenLoeschen";
            this.btnSpaltenLoeschen.Size = new System.Drawing.Size(36, 23);
            this.btnSpaltenLoeschen.TabIndex = 7;
            this.btnSpaltenLoeschen.UseVisualStyleBackColor = true;
            this.btnSpaltenLoeschen.Click += new System.EventHandler(this.btnSpaltenLoeschen_Click);
            // 
            // cmsAusgewählteSpaltenEntfernen
            // 
            this.cmsAusgewählteSpaltenEntfernen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aToolStripMenuItem});
            this.cmsAusgewählteSpaltenEntfernen.Name = "cmsAusgewählteSpaltenEntfernen";
            this.cmsAusgewählteSpaltenEntfernen.Size = new System.Drawing.Size(239, 26);
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            this.aToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.aToolStripMenuItem.Text = "Ausgewählte Spalten entfernen";
            // 
            // btnSpaltenHinfuegen
            // 
            this.btnSpaltenHinfuegen.ContextMenuStrip = this.cmsAusgewählteSpaltenHinfügen;
            this.btnSpaltenHinfuegen.Enabled = false;
            this.btnSpaltenHinfuegen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpaltenHinfuegen.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_add;
            this.btnSpaltenHinfuegen.Location = new System.Drawing.Point(261, 205);
            this.btnSpaltenHinfuegen.Name = "btnSpaltenHinfuegen";
            this.btnSpaltenHinfuegen.Size = new System.Drawing.Size(36, 23);
            this.btnSpaltenHinfuegen.TabIndex = 6;
            this.btnSpaltenHinfuegen.UseVisualStyleBackColor = true;
            this.btnSpaltenHinfuegen.Click += new System.EventHandler(this.btnSpaltenHinfuegen_Click);
            // 
            // cmsAusgewählteSpaltenHinfügen
            // 
            this.cmsAusgewählteSpaltenHinfügen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ausgewählteSpaltenHinzufügenToolStripMenuItem});
            this.cmsAusgewählteSpaltenHinfügen.Name = "cmsAusgewählteSpaltenHinfügen";
            this.cmsAusgewählteSpaltenHinfügen.Size = new System.Drawing.Size(248, 26);
            // 
            // ausgewählteSpaltenHinzufügenToolStripMenuItem
            // 
            this.ausgewählteSpaltenHinzufügenToolStripMenuItem.Name = "ausgewählteSpaltenHinzufügenToolStripMenuItem";
            this.ausgewählteSpaltenHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.ausgewählteSpaltenHinzufügenToolStripMenuItem.Text = "Ausgewählte Spalten hinzufügen";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(309, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ausgewählte Spalten:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(45, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Verfügbare Spalten:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(45, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Masken";
            // 
            // frmSpaltenOptionenInventar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(813, 427);
            this.Controls.Add(this.gbSpalten);
            this.Controls.Add(this.btnClosed);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSpaltenOptionenInventar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spaltenoptionen";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Load += new System.EventHandler(this.frmSpaltenOptionenInventar_Load);
            this.gbSpalten.ResumeLayout(false);
            this.gbSpalten.PerformLayout();
            this.cmsNachUnter.ResumeLayout(false);
            this.cmsNachOben.ResumeLayout(false);
            this.cmsAusgewählteSpaltenEntfernen.ResumeLayout(false);
            this.cmsAusgewählteSpaltenHinfügen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClosed;
        private System.Windows.Forms.GroupBox gbSpalten;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnSpaltenLoeschen;
        private System.Windows.Forms.Button btnSpaltenHinfuegen;
        private System.Windows.Forms.TextBox txtBreite;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView lvAusgewaeltenSpalten;
        private System.Windows.Forms.ListView lvVerfügbareSpalten;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ContextMenuStrip cmsAusgewählteSpaltenHinfügen;
        private System.Windows.Forms.ToolStripMenuItem ausgewählteSpaltenHinzufügenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsAusgewählteSpaltenEntfernen;
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsNachOben;
        private System.Windows.Forms.ContextMenuStrip cmsNachUnter;
        private System.Windows.Forms.ToolStripMenuItem nachUnterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachObenToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader colMaskeName;
        private System.Windows.Forms.ColumnHeader colSpalten;
        private System.Windows.Forms.ColumnHeader colBreiten;
    }
}
