/*
 * A dialog with two modes, chosen by the constructor. Given a table of unassigned reports, it
 * binds the report list to that table by ServerReportName and ID. Given an existing row, it shows
 * that row's name as the only, disabled entry and prefills the three fields. Both modes fill the
 * three suggestion lists from a table's distinct non-empty values. On OK, the trimmed texts are
 * saved, written back into the row in edit mode, and the dialog closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL.Reports;
using ZenraVo.DAL;

namespace MivaLia.Verwaltung
{
	/// <summary>
	/// Ordnet einen Serverbericht Modul, Bereich und Gruppierung zu (ReportDB.saveReportAssignment).
	/// Neu: der Bericht wird aus den noch nicht zugewiesenen gewählt; Bearbeiten: die Zeile der Liste,
	/// die die neuen Werte übernimmt. Modul, Bereich und Gruppierung schlagen die Werte der Liste vor.
	/// </summary>
	public class ServerReportVerwalten : Form
	{
		private ReportDB reportDB;
		/// <summary>
		/// Null in the new mode; btnOK_Click tells the two modes apart by it.
		/// </summary>
		private DataRow row;

		private Label lblBericht;
		private ComboBox cbBericht;
		private Label lblModul;
		private ComboBox cbModul;
		private Label lblBereich;
		private ComboBox cbBereich;
		private Label lblGruppierung;
		private ComboBox cbGruppierung;
		private Button btnOK;
		private Button btnAbbrechen;

		/// <summary>Neue Zuordnung: pReports die nicht zugewiesenen Berichte, pListe die Zeilen der Liste.</summary>
		public ServerReportVerwalten(DataTable pReports, DataTable pListe, DataAccessSQLClient pDAL)
		{
			InitializeComponent();
			reportDB = new ReportDB(pDAL);
			cbBericht.DisplayMember = "ServerReportName";
			cbBericht.ValueMember = "ID";
			cbBericht.DataSource = pReports;
			vorschlaege(pListe);
		}

		/// <summary>Zuordnung der Zeile pRow der Liste bearbeiten.</summary>
		public ServerReportVerwalten(DataRow pRow, DataAccessSQLClient pDAL)
		{
			InitializeComponent();
			reportDB = new ReportDB(pDAL);
			row = pRow;
			vorschlaege(pRow.Table);
			// A plain item rather than a data source, so SelectedValue stays null here and
			// btnOK_Click takes the ID from the row instead.
			cbBericht.Items.Add(pRow["ServerReportName"].ToString());
			cbBericht.SelectedIndex = 0;
			cbBericht.Enabled = false;
			cbModul.Text = pRow["Modul"].ToString();
			cbBereich.Text = pRow["Bereich"].ToString();
			cbGruppierung.Text = pRow["Gruppierung"].ToString();
		}

		/// <summary>Die vorhandenen Werte der Liste als Auswahl der drei Felder.</summary>
		private void vorschlaege(DataTable pListe)
		{
			// Without a table, the three lists get no suggestions but stay editable, since only
			// cbBericht is a DropDownList.
			if (pListe == null) return;
			string[] spalten = new string[] { "Modul", "Bereich", "Gruppierung" };
			ComboBox[] felder = new ComboBox[] { cbModul, cbBereich, cbGruppierung };
			for (int i = 0; i < spalten.Length; i++)
			{
				if (!pListe.Columns.Contains(spalten[i])) continue;
				foreach (DataRow r in pListe.Rows)
				{
					// Fields of deleted rows cannot be read, so those rows are skipped. DBNull and
					// empty values are left out, and Items.Contains keeps each value once, e.g.
					// Modul values A, A and "" give the single suggestion A.
					if (r.RowState == DataRowState.Deleted || r[spalten[i]] == DBNull.Value) continue;
					string wert = r[spalten[i]].ToString();
					if (wert.Length > 0 && !felder[i].Items.Contains(wert))
						felder[i].Items.Add(wert);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int berichtsID;
			// Edit mode takes the ID from the row; new mode needs a selected report, otherwise OK
			// does nothing and the dialog stays open.
			if (row != null)
				berichtsID = Convert.ToInt32(row["ID"]);
			else if (cbBericht.SelectedValue != null)
				berichtsID = Convert.ToInt32(cbBericht.SelectedValue);
			else
				return;
			reportDB.saveReportAssignment(berichtsID, cbModul.Text.Trim(), cbBereich.Text.Trim(), cbGruppierung.Text.Trim());
			if (row != null)
			{
				// The row is changed only after the save call has returned, so an exception from
				// it leaves the list row as it was.
				row["BerichtsID"] = berichtsID;
				row["Modul"] = cbModul.Text.Trim();
				row["Bereich"] = cbBereich.Text.Trim();
				row["Gruppierung"] = cbGruppierung.Text.Trim();
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Labels and combos share one index, and row i sits 30 pixels lower, e.g. i = 2 (Bereich)
		/// puts the label at y 75 and its combo at y 72 with TabIndex 2.
		/// </summary>
		private void InitializeComponent()
		{
			lblBericht = new Label();
			cbBericht = new ComboBox();
			lblModul = new Label();
			cbModul = new ComboBox();
			lblBereich = new Label();
			cbBereich = new ComboBox();
			lblGruppierung = new Label();
			cbGruppierung = new ComboBox();
			btnOK = new Button();
			btnAbbrechen = new Button();
			SuspendLayout();

			Label[] labels = new Label[] { lblBericht, lblModul, lblBereich, lblGruppierung };
			ComboBox[] boxes = new ComboBox[] { cbBericht, cbModul, cbBereich, cbGruppierung };
			string[] namen = new string[] { "Bericht", "Modul", "Bereich", "Gruppierung" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Location = new Point(12, 15 + i * 30);
				labels[i].Name = "lbl" + namen[i];
				labels[i].Size = new Size(90, 20);
				labels[i].Text = namen[i];
				boxes[i].Location = new Point(108, 12 + i * 30);
				boxes[i].Name = "cb" + namen[i];
				boxes[i].Size = new Size(300, 21);
				boxes[i].TabIndex = i;
				Controls.Add(labels[i]);
				Controls.Add(boxes[i]);
			}
			cbBericht.DropDownStyle = ComboBoxStyle.DropDownList;

			btnOK.Location = new Point(252, 135);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);

			btnAbbrechen.DialogResult = DialogResult.Cancel;
			btnAbbrechen.Location = new Point(333, 135);
			btnAbbrechen.Name = "btnAbbrechen";
			btnAbbrechen.Size = new Size(75, 23);
			btnAbbrechen.TabIndex = 5;
			btnAbbrechen.Text = "Abbrechen";

			AcceptButton = btnOK;
			CancelButton = btnAbbrechen;
			ClientSize = new Size(420, 170);
			Controls.Add(btnOK);
			Controls.Add(btnAbbrechen);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ServerReportVerwalten";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Serverbericht";
			ResumeLayout(false);
		}
	}
}
