namespace NordeTro.Forms
{
    partial class F_Bezeichnung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Bezeichnung));
            this.label1 = new System.Windows.Forms.Label();
            this.TB_Bezeichnung = new System.Windows.Forms.TextBox();
            this.B_Save = new System.Windows.Forms.Button();
            this.B_Chancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung";
            // 
            // TB_Bezeichnung
            // 
            this.TB_Bezeichnung.Location = new System.Drawing.Point(75, 6);
            this.TB_Bezeichnung.Name = "TB_Bezeichnung";
            this.TB_Bezeichnung.Size = new System.Drawing.Size(400, 20);
            this.TB_Bezeichnung.TabIndex = 1;
            // 
            // B_Save
            // 
            this.B_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.B_Save.Location = new System.Drawing.Point(319, 43);
            this.B_Save.Name = "B_Save";
            this.B_Save.Size = new System.Drawing.Size(75, 23);
            this.B_Save.TabIndex = 2;
            this.B_Save.Text = "Speichern";
            this.B_Save.UseVisualStyleBackColor = true;
            this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
            // 
            // B_Chancel
            // 
            this.B_Chancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.B_Chancel.Location = new System.Drawing.Point(400, 43);
            this.B_Chancel.Name = "B_Chancel";
            this.B_Chancel.Size = new System.Drawing.Size(75, 23);
            this.B_Chancel.TabIndex = 3;
            this.B_Chancel.Text = "Abbrechen";
            this.B_Chancel.UseVisualStyleBackColor = true;
            this.B_Chancel.Click += new System.EventHandler(this.B_Chancel_Click);
            // 
            // F_Bezeichnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 76);
            this.Controls.Add(this.B_Chancel);
            this.Controls.Add(this.B_Save);
            this.Controls.Add(this.TB_Bezeichnung);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Bezeichnung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_Bezeichnung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_Bezeichnung;
        private System.Windows.Forms.Button B_Save;
        private System.Windows.Forms.Button B_Chancel;
    }
}
