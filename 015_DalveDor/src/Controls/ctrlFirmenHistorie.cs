namespace DalveDor.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// Zeigt die Historie einer Firma an.
	/// </summary>
	public class ctrlFirmenHistorie : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Columns are added in the order Datum, Feld, Wert, Benutzer, matching the text and
		/// sub-items set in fillListview.
		/// </summary>
		private System.Windows.Forms.ListView lvFirmenHistorie;
		private System.Windows.Forms.ColumnHeader colFeld;
		private System.Windows.Forms.ColumnHeader colWert;
		private System.Windows.Forms.ColumnHeader colDatum;
		private System.Windows.Forms.ColumnHeader colBenutzer;

		#region Variables
		/// <summary>
		/// FirmenID
		/// </summary>
		public object FirmenID = -1;
		#endregion
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public ctrlFirmenHistorie()
		{
			InitializeComponent();
		}
		#endregion

		#region Events
		/// <summary>
		/// Load does nothing, so the list stays empty until LoadData is called.
		/// </summary>
		private void ctrlFirmenHistorie_Load(object sender, System.EventArgs e)
		{
		
		}
		#endregion

		#region Methods
		/// <summary>
		/// Lädt die Daten aus der DB
		/// </summary>
		public void LoadData()
		{
			// Set FirmenID first, because its default of -1 is passed to GetFirmenHistorieByID as
			// is.
			fillListview();
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Füllt die ListView mit den entsprechenden Daten
		/// </summary>
		private void fillListview()
		{
			// leeren
			this.lvFirmenHistorie.Items.Clear();

			// Daten holen
			DataTable tblFirmenHistorie = Global.DB.GetFirmenHistorieByID(this.FirmenID);

			// DataTable durchlaufen
			foreach(DataRow row in tblFirmenHistorie.Rows)
			{
				// ListViewItem erstellen
				ListViewItem item = new ListViewItem();

				// Werte zuweisen
				item.Text = row["Datum"].ToString();
				// Sub-item order must follow the column order, with Datum as the item text.
				item.SubItems.Add(row["Feld"].ToString());
				item.SubItems.Add(row["Wert"].ToString());
				item.SubItems.Add(row["Benutzername"].ToString());

				// Zeilendaten speichern
				item.Tag = row;

				// Item zur Listview hinzufügen
				this.lvFirmenHistorie.Items.Add(item);
			}
		}
		#endregion

		#region Auto generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvFirmenHistorie = new System.Windows.Forms.ListView();
			this.colDatum = new System.Windows.Forms.ColumnHeader();
			this.colFeld = new System.Windows.Forms.ColumnHeader();
			this.colWert = new System.Windows.Forms.ColumnHeader();
			this.colBenutzer = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lvFirmenHistorie
			// 
			this.lvFirmenHistorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.colDatum,
																								this.colFeld,
																								this.colWert,
																								this.colBenutzer});
			this.lvFirmenHistorie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFirmenHistorie.FullRowSelect = true;
			this.lvFirmenHistorie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFirmenHistorie.HideSelection = false;
			this.lvFirmenHistorie.Location = new System.Drawing.Point(0, 0);
			this.lvFirmenHistorie.MultiSelect = false;
			this.lvFirmenHistorie.Name = "lvFirmenHistorie";
			this.lvFirmenHistorie.Size = new System.Drawing.Size(765, 512);
			this.lvFirmenHistorie.TabIndex = 13;
			this.lvFirmenHistorie.UseCompatibleStateImageBehavior = false;
			this.lvFirmenHistorie.View = System.Windows.Forms.View.Details;
			// 
			// colDatum
			// 
			this.colDatum.Text = "Datum";
			this.colDatum.Width = 130;
			// 
			// colFeld
			// 
			this.colFeld.Text = "Feld";
			this.colFeld.Width = 150;
			// 
			// colWert
			// 
			this.colWert.Text = "Wert";
			this.colWert.Width = 334;
			// 
			// colBenutzer
			// 
			this.colBenutzer.Text = "Benutzer";
			this.colBenutzer.Width = 132;
			// 
			// ctrlFirmenHistorie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvFirmenHistorie);
			this.Name = "ctrlFirmenHistorie";
			this.Size = new System.Drawing.Size(765, 512);
			this.Load += new System.EventHandler(this.ctrlFirmenHistorie_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
