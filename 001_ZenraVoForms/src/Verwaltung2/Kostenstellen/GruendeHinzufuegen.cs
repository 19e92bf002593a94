/*
 * Dialog that lists the Gründe not yet assigned to a given Kostenstelle and adds the selected ones
 * to it. The constructor stores the Kostenstelle ID and creates a KostenstellenDB on the shared
 * data access layer, and the Load handler fills the list through that object. On Hinzufügen, each
 * selected Grund ID is checked against the Kostenstelle again and added only if it is not already
 * linked. The dialog then closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Kostenstellen
{
	public class GruendeHinzufuegen : Form
	{
		#region Variablen und Objekte
		/// <summary>
		/// A value of zero or less means no Kostenstelle; the list then stays empty and the add
		/// button only shows a message.
		/// </summary>
		int m_KostenstelleID = 0;
		List<int> m_AusgewaehlteGruende = new List<int>();
		/// <summary>
		/// Created in the constructor from GlobalData.DB.DAL; used for the list query, the
		/// existing-link check and the insert.
		/// </summary>
		KostenstellenDB m_KostenstellenDB;
		#endregion	// Variablen und Objekte

		private CTR.ElnoNoListView lvGruende;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnHinzufuegen;	
		private System.ComponentModel.IContainer components = null;

		// ### ab hier Funktionen zur Programmlogik (ohne Form/Control-Funktionen, siehe unten) ###
		#region Programmlogik (ohne Form/Control-Funktionen)

        /// <summary>
        /// Klasse, um Gründe hinzufügen
        /// </summary>
		public GruendeHinzufuegen(int pKostenstelleID)
		{
			InitializeComponent();
			m_KostenstelleID = pKostenstelleID;
			m_KostenstellenDB = new KostenstellenDB(GlobalData.DB.DAL);
			clsSprache.changeLanguage(this);
		}

		/// <summary>
		/// The list is filled here rather than in the constructor, after m_KostenstelleID has been
		/// set.
		/// </summary>
		private void GruendeHinzufuegen_Load(object sender, EventArgs e)
		{
			// ListView füllen
			fillListViewGruende();

			m_AusgewaehlteGruende = new List<int>();
		}

		#endregion	// Programmlogik (ohne Form/Control-Funktionen)

		#region Füllfunktionen
		// Füllt die Liste der Gründe
		private void fillListViewGruende()
		{
			// Ist eine Kostenstelle ausgewählt?
			if (m_KostenstelleID > 0)
			{
				// Only Gründe not yet linked to this Kostenstelle are offered; each item shows
				// Kennung and Bezeichnung and keeps its Grund in Tag.
				List<Grund> pGruende = m_KostenstellenDB.GetGrundNotForKostenstelle(m_KostenstelleID);
				foreach (Grund grund in pGruende)
				{
					ListViewItem lvItem = new ListViewItem(grund.Kennung);
					lvItem.SubItems.Add(grund.Bezeichnung);
					lvItem.Tag = grund;
					lvGruende.Items.Add(lvItem);
				}
			}
			else
			{
				// Wenn Liste gefüllt ist, leeren
				if (lvGruende.Items.Count > 0) lvGruende.Items.Clear();
			}
		}
		#endregion	// Füllfunktionen

		private void lvGruende_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Neune Gründe hinzufügen
        /// </summary>        
        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            // Gibt es eine Kostenstelle und ist ein Grund ausgewählt?
            if (m_KostenstelleID > 0 && lvGruende.SelectedItems.Count > 0)
            {
                // Neue Gründe zur Kostenstelle
                int[] pGruendeAnlegen = new int[lvGruende.SelectedItems.Count];

                // The array has one slot per selected item, so index i lines up with the
                // selection; a slot whose item has no Grund in Tag keeps the int default 0.
                for (int i = 0; i < lvGruende.SelectedItems.Count; i++)
                {
                    if (lvGruende.SelectedItems[i].Tag != null)
                    {
                        Grund pGrund = lvGruende.SelectedItems[i].Tag as Grund;
                        if (pGrund != null)
                        {
                            pGruendeAnlegen[i] = pGrund.ID;
                        }
                    }
                }

                foreach (int gruendeID in pGruendeAnlegen)
                {
                    // An ID already linked to the Kostenstelle is skipped rather than added a
                    // second time.
                    bool pCheck = m_KostenstellenDB.CheckGrundByKostenstelle(m_KostenstelleID, gruendeID);
                    if (pCheck == false)
                    {
                        m_KostenstellenDB.AddGrundToKostenstelle(m_KostenstelleID, gruendeID);
                    }
                }

                // OK is returned once the selection has been processed, even if every check found
                // an existing link and nothing was inserted.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Without a Kostenstelle or a selection, the dialog stays open and shows a
                // localized message from the resource manager.
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen407", GlobalData.CultureInfo));
            }
        }

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			// Closes without setting DialogResult in code.
			this.Close();
		}

		// ### Ab hier Windows Form-generierter Code --> Vorsicht bei Änderungen! ###
		#region Windows Form-generierter Code

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's components container before the base form cleanup.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GruendeHinzufuegen));
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnHinzufuegen = new System.Windows.Forms.Button();
			this.lvGruende = new ZenraVo.CTR.ElnoNoListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnAbbrechen
			// 
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnHinzufuegen
			// 
			resources.ApplyResources(this.btnHinzufuegen, "btnHinzufuegen");
			this.btnHinzufuegen.Name = "btnHinzufuegen";
			this.btnHinzufuegen.UseVisualStyleBackColor = true;
			this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
			// 
			// lvGruende
			// 
			this.lvGruende.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lvGruende.FullRowSelect = true;
			resources.ApplyResources(this.lvGruende, "lvGruende");
			this.lvGruende.Name = "lvGruende";
			this.lvGruende.OwnerDraw = true;
			this.lvGruende.UseCompatibleStateImageBehavior = false;
			this.lvGruende.View = System.Windows.Forms.View.Details;
			this.lvGruende.SelectedIndexChanged += new System.EventHandler(this.lvGruende_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// GruendeHinzufuegen
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lvGruende);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnHinzufuegen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GruendeHinzufuegen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.GruendeHinzufuegen_Load);
			this.ResumeLayout(false);

		}
		#endregion	// Windows Form-generierter Code
	}
}
