namespace NordeTro.Forms
{
	partial class F_Fotos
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Fotos));
			this.flpnlFotos = new System.Windows.Forms.FlowLayoutPanel();
			this.B_Chancel = new System.Windows.Forms.Button();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.btnNeuFoto = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// flpnlFotos
			// 
			this.flpnlFotos.AutoScroll = true;
			this.flpnlFotos.BackColor = System.Drawing.Color.WhiteSmoke;
			this.flpnlFotos.Location = new System.Drawing.Point(12, 12);
			this.flpnlFotos.Name = "flpnlFotos";
			this.flpnlFotos.Size = new System.Drawing.Size(409, 317);
			this.flpnlFotos.TabIndex = 26;
			// 
			// B_Chancel
			// 
			this.B_Chancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.B_Chancel.Location = new System.Drawing.Point(346, 374);
			this.B_Chancel.Name = "B_Chancel";
			this.B_Chancel.Size = new System.Drawing.Size(75, 23);
			this.B_Chancel.TabIndex = 27;
			this.B_Chancel.Text = "Schließen";
			this.B_Chancel.UseVisualStyleBackColor = true;
			this.B_Chancel.Click += new System.EventHandler(this.B_Chancel_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// pBar
			// 
			this.pBar.Location = new System.Drawing.Point(12, 336);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(409, 23);
			this.pBar.TabIndex = 28;
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.WorkerSupportsCancellation = true;
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
			// 
			// btnNeuFoto
			// 
			this.btnNeuFoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNeuFoto.Location = new System.Drawing.Point(12, 374);
			this.btnNeuFoto.Name = "btnNeuFoto";
			this.btnNeuFoto.Size = new System.Drawing.Size(94, 23);
			this.btnNeuFoto.TabIndex = 29;
			this.btnNeuFoto.Text = "Foto hinzufügen";
			this.btnNeuFoto.UseVisualStyleBackColor = true;
			this.btnNeuFoto.Click += new System.EventHandler(this.btnNeuFoto_Click);
			// 
			// F_Fotos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(433, 409);
			this.Controls.Add(this.btnNeuFoto);
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.B_Chancel);
			this.Controls.Add(this.flpnlFotos);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_Fotos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mangelfotos";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flpnlFotos;
		private System.Windows.Forms.Button B_Chancel;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ProgressBar pBar;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;
		private System.Windows.Forms.Button btnNeuFoto;
	}
}
