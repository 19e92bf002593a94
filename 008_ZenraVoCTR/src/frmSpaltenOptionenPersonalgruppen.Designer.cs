namespace ZenraVo.CTR
{
    partial class frmSpaltenOptionenPersonalgruppen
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

        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbSpalten = new System.Windows.Forms.GroupBox();
            this.lvAusgewaeltenSpalten = new System.Windows.Forms.ListView();
            this.colMaskeName = new System.Windows.Forms.ColumnHeader();
            this.colSpalten = new System.Windows.Forms.ColumnHeader();
            this.colBreiten = new System.Windows.Forms.ColumnHeader();
            this.lvVerfügbareSpalten = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.txtBreite = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnSpaltenLoeschen = new System.Windows.Forms.Button();
            this.btnSpaltenHinfuegen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClosed = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbSpalten.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Verfügbare Spalten:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Masken";
            // 
            // gbSpalten
            // 
            this.gbSpalten.Controls.Add(this.lvAusgewaeltenSpalten);
            this.gbSpalten.Controls.Add(this.lvVerfügbareSpalten);
            this.gbSpalten.Controls.Add(this.txtBreite);
            this.gbSpalten.Controls.Add(this.label7);
            this.gbSpalten.Controls.Add(this.btnDown);
            this.gbSpalten.Controls.Add(this.btnUp);
            this.gbSpalten.Controls.Add(this.btnSpaltenLoeschen);
            this.gbSpalten.Controls.Add(this.btnSpaltenHinfuegen);
            this.gbSpalten.Controls.Add(this.label4);
            this.gbSpalten.Controls.Add(this.label1);
            this.gbSpalten.Controls.Add(this.label2);
            this.gbSpalten.Location = new System.Drawing.Point(4, 12);
            this.gbSpalten.Name = "gbSpalten";
            this.gbSpalten.Size = new System.Drawing.Size(785, 367);
            this.gbSpalten.TabIndex = 7;
            this.gbSpalten.TabStop = false;
            this.gbSpalten.Text = "Spalten";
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
            this.lvAusgewaeltenSpalten.TabIndex = 15;
            this.lvAusgewaeltenSpalten.UseCompatibleStateImageBehavior = false;
            this.lvAusgewaeltenSpalten.View = System.Windows.Forms.View.Details;
            this.lvAusgewaeltenSpalten.SelectedIndexChanged += new System.EventHandler(this.lvAusgewaeltenSpalten_SelectedIndexChanged);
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
            // txtBreite
            // 
            this.txtBreite.Enabled = false;
            this.txtBreite.Location = new System.Drawing.Point(726, 268);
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
            this.label7.Location = new System.Drawing.Point(723, 252);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Breite";
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_movedown;
            this.btnDown.Location = new System.Drawing.Point(726, 203);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(36, 23);
            this.btnDown.TabIndex = 9;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Image = global::ZenraVo.CTR.Properties.Resources.BuilderDialog_moveup;
            this.btnUp.Location = new System.Drawing.Point(726, 162);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(36, 23);
            this.btnUp.TabIndex = 8;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnSpaltenLoeschen
            // 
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
            // btnSpaltenHinfuegen
            // 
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(309, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ausgewählte Spalten:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Verfügbare Spalten:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Masken";
            // 
            // btnClosed
            // 
            this.btnClosed.Location = new System.Drawing.Point(630, 385);
            this.btnClosed.Name = "btnClosed";
            this.btnClosed.Size = new System.Drawing.Size(75, 23);
            this.btnClosed.TabIndex = 10;
            this.btnClosed.Text = "Abbrechen";
            this.btnClosed.UseVisualStyleBackColor = true;
            this.btnClosed.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(549, 385);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSpaltenOptionenPersonalgruppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(813, 427);
            this.Controls.Add(this.btnClosed);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbSpalten);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSpaltenOptionenPersonalgruppen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spaltenoptionen";
            this.Load += new System.EventHandler(this.frmSpaltenOptionenPersonalgruppen_Load);
            this.gbSpalten.ResumeLayout(false);
            this.gbSpalten.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbMaske;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbSpalten;
        private System.Windows.Forms.ListView lvVerfügbareSpalten;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.TextBox txtBreite;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnSpaltenLoeschen;
        private System.Windows.Forms.Button btnSpaltenHinfuegen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClosed;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvAusgewaeltenSpalten;
        private System.Windows.Forms.ColumnHeader colMaskeName;
        private System.Windows.Forms.ColumnHeader colSpalten;
        private System.Windows.Forms.ColumnHeader colBreiten;
    }
}
