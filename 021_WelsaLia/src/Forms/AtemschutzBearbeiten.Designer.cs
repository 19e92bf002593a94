namespace WelsaLia.Forms
{
    partial class AtemschutzBearbeiten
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.butAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numStunden = new System.Windows.Forms.NumericUpDown();
            this.numMinuten = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numStunden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinuten)).BeginInit();
            this.SuspendLayout();
            // 
            // butAbbrechen
            // 
            this.butAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butAbbrechen.Location = new System.Drawing.Point(135, 70);
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.butAbbrechen.TabIndex = 3;
            this.butAbbrechen.Text = "Abbrechen";
            this.butAbbrechen.UseVisualStyleBackColor = true;
            this.butAbbrechen.Click += new System.EventHandler(this.butAbbrechen_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSpeichern.Location = new System.Drawing.Point(12, 70);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(159, 37);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 130;
            this.label10.Text = "Minuten";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(57, 37);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 128;
            this.label8.Text = "Stunden";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(11, 13);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 13);
            this.label7.TabIndex = 131;
            this.label7.Text = "Zeit unter Atemschutz:";
            // 
            // numStunden
            // 
            this.numStunden.Location = new System.Drawing.Point(14, 35);
            this.numStunden.Name = "numStunden";
            this.numStunden.Size = new System.Drawing.Size(38, 20);
            this.numStunden.TabIndex = 133;
            // 
            // numMinuten
            // 
            this.numMinuten.Location = new System.Drawing.Point(116, 35);
            this.numMinuten.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numMinuten.Name = "numMinuten";
            this.numMinuten.Size = new System.Drawing.Size(38, 20);
            this.numMinuten.TabIndex = 134;
            // 
            // AtemschutzBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 102);
            this.Controls.Add(this.numMinuten);
            this.Controls.Add(this.numStunden);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.butAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AtemschutzBearbeiten";
            this.Text = "Zeit unter Atemschutz";
            ((System.ComponentModel.ISupportInitialize)(this.numStunden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinuten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button butAbbrechen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numStunden;
        private System.Windows.Forms.NumericUpDown numMinuten;
    }
}
