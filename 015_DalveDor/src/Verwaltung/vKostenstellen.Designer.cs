using DalveDor.Properties;

using System;
using System.Collections.Generic;



namespace DalveDor.Verwaltung
{
    partial class vKostenstellen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lvKostenstellen = new System.Windows.Forms.ListView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.colKostenstelle = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvKostenstellen
            // 
            this.lvKostenstellen.CheckBoxes = true;
            this.lvKostenstellen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKostenstelle});
            this.lvKostenstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKostenstellen.FullRowSelect = true;
            this.lvKostenstellen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvKostenstellen.HideSelection = false;
            this.lvKostenstellen.Location = new System.Drawing.Point(0, 0);
            this.lvKostenstellen.MultiSelect = false;
            this.lvKostenstellen.Name = "lvKostenstellen";
            this.lvKostenstellen.Size = new System.Drawing.Size(800, 508);
            this.lvKostenstellen.TabIndex = 0;
            this.lvKostenstellen.UseCompatibleStateImageBehavior = false;
            this.lvKostenstellen.View = System.Windows.Forms.View.Details;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSpeichern});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnSpeichern
            // 
            this.tsbtnSpeichern.Image = global::DalveDor.Properties.Resources.speichern;
            this.tsbtnSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSpeichern.Text = "Speichern";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // colKostenstelle
            // 
            this.colKostenstelle.Text = "Kostenstelle";
            this.colKostenstelle.Width = 300;
            // 
            // vKostenstellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvKostenstellen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "vKostenstellen";
            this.Size = new System.Drawing.Size(800, 508);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvKostenstellen;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSpeichern;
        private System.Windows.Forms.ColumnHeader colKostenstelle;
    }
}
