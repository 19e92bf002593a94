/*
 * Fills a read-only detail list with one row per recorded change of a duty log entry: time, field,
 * old and new value, and user.
 */
namespace WelsaLia.Controls
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// Zeigt die Historie eines Dienstbuchs an (MOD_DB_Dienstbuch_HISTORIE, neueste zuerst).
	/// DienstbuchNeuBearbeiten setzt DienstbuchID und ruft LoadData nach jeder Änderung.
	/// </summary>
	public class ctrlDienstbuchHistorie : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView lvHistorie;
		private System.Windows.Forms.ColumnHeader colDatum;
		private System.Windows.Forms.ColumnHeader colFeld;
		private System.Windows.Forms.ColumnHeader colWertAlt;
		private System.Windows.Forms.ColumnHeader colWertNeu;
		private System.Windows.Forms.ColumnHeader colBenutzer;

		/// <summary>
		/// ID des Dienstbuchs; leer, solange das Dienstbuch nicht gespeichert ist.
		/// </summary>
		public string DienstbuchID = "";

		public ctrlDienstbuchHistorie()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lädt die Daten aus der DB
		/// </summary>
		public void LoadData()
		{
			// Cleared first, so an empty ID or a failed read leaves an empty list rather than the
			// previous entry's history.
			this.lvHistorie.Items.Clear();

			// Ein neues, noch nicht gespeichertes Dienstbuch hat keine Historie.
			if (String.IsNullOrEmpty(this.DienstbuchID)) return;

			// null heißt: Lesen fehlgeschlagen, die Liste bleibt leer.
			DataTable tbl = BLL.Zugriff.clsDienstbuchHistorie.GetDienstbuchHistorieByID(this.DienstbuchID);
			if (tbl == null) return;

			foreach (DataRow row in tbl.Rows)
			{
				ListViewItem item = new ListViewItem();
				// Subitems follow the column order Datum, Feld, Alter Wert, Neuer Wert, Benutzer,
				// taken from the columns Datum, Feld, WertAlt, WertNeu and Benutzername.
				item.Text = row["Datum"].ToString();
				item.SubItems.Add(row["Feld"].ToString());
				item.SubItems.Add(row["WertAlt"].ToString());
				item.SubItems.Add(row["WertNeu"].ToString());
				item.SubItems.Add(row["Benutzername"].ToString());
				// Each item keeps its source DataRow in Tag.
				item.Tag = row;
				this.lvHistorie.Items.Add(item);
			}
		}

		private void InitializeComponent()
		{
			this.lvHistorie = new System.Windows.Forms.ListView();
			this.colDatum = new System.Windows.Forms.ColumnHeader();
			this.colFeld = new System.Windows.Forms.ColumnHeader();
			this.colWertAlt = new System.Windows.Forms.ColumnHeader();
			this.colWertNeu = new System.Windows.Forms.ColumnHeader();
			this.colBenutzer = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			this.lvHistorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colDatum,
				this.colFeld,
				this.colWertAlt,
				this.colWertNeu,
				this.colBenutzer});
			this.lvHistorie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvHistorie.FullRowSelect = true;
			this.lvHistorie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvHistorie.HideSelection = false;
			this.lvHistorie.MultiSelect = false;
			this.lvHistorie.Name = "lvHistorie";
			this.lvHistorie.UseCompatibleStateImageBehavior = false;
			this.lvHistorie.View = System.Windows.Forms.View.Details;
			this.colDatum.Text = "Datum";
			this.colDatum.Width = 130;
			this.colFeld.Text = "Feld";
			this.colFeld.Width = 150;
			this.colWertAlt.Text = "Alter Wert";
			this.colWertAlt.Width = 200;
			this.colWertNeu.Text = "Neuer Wert";
			this.colWertNeu.Width = 200;
			this.colBenutzer.Text = "Benutzer";
			this.colBenutzer.Width = 132;
			this.Controls.Add(this.lvHistorie);
			this.Name = "ctrlDienstbuchHistorie";
			this.Size = new System.Drawing.Size(765, 512);
			this.ResumeLayout(false);
		}
	}
}
