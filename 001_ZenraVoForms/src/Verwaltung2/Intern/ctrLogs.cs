/*
 * A user control that, as soon as it is created, reads every row of TBL_LOG, highest ID first, and
 * shows the rows in a DataGridView. The grid is docked below a panel of labelled combo boxes and
 * does not let the user add or delete rows.
 */
namespace ZenraVo.Forms.Verwaltung2.Intern
{
    public class ctrLogs : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ctrLogs()
        {
            InitializeComponent();
            InitLogs();

        }

        /// <summary>
        /// The query has no parameters, so an empty parameter collection is passed. The whole table
        /// is loaded with no row limit. Binding the returned DataTable lets the grid create one
        /// column for each selected field, in the order of the SELECT list.
        /// </summary>
        private void InitLogs()
        {
            ZenraVo.DAL.DataAccessParameterCollection dataAccessParameterCollection = new ZenraVo.DAL.DataAccessParameterCollection();
            string query = "SELECT Date, Level, Logger, User, Message, Exception, Source, TargetSite, Data FROM TBL_LOG ORDER BY ID DESC";
            System.Data.DataTable users = GlobalData.DB.DAL.getDataTable(query, dataAccessParameterCollection);
            dgvLogs.DataSource = users;
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLogs = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.cbLogTabelle = new System.Windows.Forms.ComboBox();
            this.dgvLogs = new System.Windows.Forms.DataGridView();
            this.pnlLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLogs
            // 
            this.pnlLogs.Controls.Add(this.label68);
            this.pnlLogs.Controls.Add(this.comboBox2);
            this.pnlLogs.Controls.Add(this.label67);
            this.pnlLogs.Controls.Add(this.comboBox1);
            this.pnlLogs.Controls.Add(this.label66);
            this.pnlLogs.Controls.Add(this.cbLogTabelle);
            this.pnlLogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogs.Location = new System.Drawing.Point(0, 0);
            this.pnlLogs.Name = "pnlLogs";
            this.pnlLogs.Size = new System.Drawing.Size(1169, 29);
            this.pnlLogs.TabIndex = 3;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(379, 6);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(32, 13);
            this.label68.TabIndex = 5;
            this.label68.Text = "User:";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Beispiel GmbH"});
            this.comboBox2.Location = new System.Drawing.Point(430, 3);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(183, 21);
            this.comboBox2.TabIndex = 4;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(196, 6);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(36, 13);
            this.label67.TabIndex = 3;
            this.label67.Text = "Level:";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "FATAL",
            "ERROR",
            "WARNING",
            "INFO",
            "DEBUG"});
            this.comboBox1.Location = new System.Drawing.Point(247, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(103, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(3, 6);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(43, 13);
            this.label66.TabIndex = 1;
            this.label66.Text = "Logger:";
            // 
            // cbLogTabelle
            // 
            this.cbLogTabelle.FormattingEnabled = true;
            this.cbLogTabelle.Items.AddRange(new object[] {
            "Anwendung",
            "Schnittstellen"});
            this.cbLogTabelle.Location = new System.Drawing.Point(54, 3);
            this.cbLogTabelle.Name = "cbLogTabelle";
            this.cbLogTabelle.Size = new System.Drawing.Size(120, 21);
            this.cbLogTabelle.TabIndex = 0;
            // 
            // dgvLogs
            // 
            this.dgvLogs.AllowUserToAddRows = false;
            this.dgvLogs.AllowUserToDeleteRows = false;
            this.dgvLogs.BackgroundColor = System.Drawing.Color.White;
            this.dgvLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogs.Location = new System.Drawing.Point(0, 29);
            this.dgvLogs.Name = "dgvLogs";
            this.dgvLogs.ShowCellErrors = false;
            this.dgvLogs.ShowCellToolTips = false;
            this.dgvLogs.ShowEditingIcon = false;
            this.dgvLogs.ShowRowErrors = false;
            this.dgvLogs.Size = new System.Drawing.Size(1169, 697);
            this.dgvLogs.TabIndex = 4;
            // 
            // ctrLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvLogs);
            this.Controls.Add(this.pnlLogs);
            this.Name = "ctrLogs";
            this.Size = new System.Drawing.Size(1169, 726);
            this.pnlLogs.ResumeLayout(false);
            this.pnlLogs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLogs;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox cbLogTabelle;
        private System.Windows.Forms.DataGridView dgvLogs;
    }
}
