namespace ZenraVo.Forms.Verwaltung2.Warengruppen.Attribute
{
    partial class WarengruppenVerwaltungAttribute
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenVerwaltungAttribute));
            this.HudLV_Attribute = new ZenraVo.CTR.ElnoNoListView();
            this.SuspendLayout();
            // 
            // HudLV_Attribute
            // 
            resources.ApplyResources(this.HudLV_Attribute, "HudLV_Attribute");
            this.HudLV_Attribute.FullRowSelect = true;
            this.HudLV_Attribute.Name = "HudLV_Attribute";
            this.HudLV_Attribute.OwnerDraw = true;
            this.HudLV_Attribute.UseCompatibleStateImageBehavior = false;
            this.HudLV_Attribute.View = System.Windows.Forms.View.Details;
            this.HudLV_Attribute.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.HudLV_Attribute_MouseDoubleClick);
            this.HudLV_Attribute.SelectedIndexChanged += new System.EventHandler(this.HudLV_Attribute_SelectedIndexChanged);
            // 
            // WarengruppenVerwaltungAttribute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HudLV_Attribute);
            this.Name = "WarengruppenVerwaltungAttribute";
            this.SizeChanged += new System.EventHandler(this.WarengruppenVerwaltungAttribute_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        internal ZenraVo.BLL.Warengruppe Warengruppe { get; set; }

        private ZenraVo.CTR.ElnoNoListView HudLV_Attribute;
        ZenraVo.CTR.ElnoNoBoolColumnHeader boolcol;

        public delegate void SelectionChanged(object sender, bool value);

        public event SelectionChanged OnSelectionChanged;

        public delegate void ValueChanged(object sender, System.Windows.Forms.MouseEventArgs e);

        public event ValueChanged OnValueChanged;
    }
}
