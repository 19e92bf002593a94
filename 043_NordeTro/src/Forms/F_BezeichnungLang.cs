/*
 * Dialog that edits a short name and a long description for either a defect text or a suggestion
 * text, picked by DataTyp. An empty ID means a new record, so Save adds it under m_MangelartID and
 * puts the new ID in m_ReturnID. Otherwise the constructor loads the record and Save updates it.
 */
using System;

namespace NordeTro.Forms
{
	public partial class F_BezeichnungLang : System.Windows.Forms.Form
	{
		/// <summary>
		/// Empty string marks a new record, and Save branches on it between add and update.
		/// </summary>
		private string M_ID;
		private F_BezeichnungLang.DataTyp M_Typ;

		public enum DataTyp
		{
			Mangeltext,
			Vorschlagtext
		}


		#region MyRegion Public Fields

		/// <summary>
		/// Set by the caller before Save when adding; only the add branch passes it on.
		/// </summary>
		public string m_MangelartID = null;
		public string m_ReturnID = null;

		#endregion

		#region Konstruktor

		public F_BezeichnungLang(DataTyp Typ)
		{

			InitializeComponent();
			M_ID = string.Empty;
			M_Typ = Typ;
			// Window title is the enum name, such as "Mangeltext".
			this.Text = Typ.ToString();
		}

		public F_BezeichnungLang(string ID, DataTyp Typ)
		{

			InitializeComponent();
			M_ID = ID;
			M_Typ = Typ;
			this.Text = Typ.ToString();

			// Runs after InitializeComponent so the text boxes already exist when they are filled.
			this.LoadBezeichnung();

		}

		#endregion

		#region Data

		public void LoadBezeichnung()
		{
			System.Data.DataTable T = new System.Data.DataTable();
			switch (M_Typ)
			{
				case F_BezeichnungLang.DataTyp.Mangeltext:
					T = NordeTro.BLL.Zugriff.Mangeltexte.GetMangeltextbyID(M_ID);
					break;
				case F_BezeichnungLang.DataTyp.Vorschlagtext:
					T = NordeTro.BLL.Zugriff.Vorschlagtexte.GetVorschlagtextbyID(M_ID);
					break;
				default:
					break;
			}

			// Fills the boxes only on exactly one row; zero or several rows leave them empty.
			if (T.Rows.Count == 1)
			{
				this.TB_Bezeichnung.Text = T.Rows[0]["Bezeichnung"].ToString();
				this.TB_Beschreibung.Text = T.Rows[0]["Beschreibung"].ToString();
			}

		}

		public void Save()
		{
			// An empty name shows a message and keeps the dialog open; the description may be
			// empty.
			if (TB_Bezeichnung.Text != string.Empty)
			{
				if (M_ID == string.Empty)
				{
					switch (M_Typ)
					{
						case F_BezeichnungLang.DataTyp.Mangeltext:
							m_ReturnID = NordeTro.BLL.Zugriff.Mangeltexte.AddMangeltext(
												this.TB_Bezeichnung.Text, this.TB_Beschreibung.Text, this.m_MangelartID);
							// DialogResult OK tells the caller the record was written and
							// m_ReturnID may be read.
							this.DialogResult = System.Windows.Forms.DialogResult.OK;
							break;
						case F_BezeichnungLang.DataTyp.Vorschlagtext:
							m_ReturnID = NordeTro.BLL.Zugriff.Vorschlagtexte.AddVorschlagtext(
												this.TB_Bezeichnung.Text, this.TB_Beschreibung.Text, this.m_MangelartID);
							this.DialogResult = System.Windows.Forms.DialogResult.OK;
							break;
						default:
							break;
					}
				}
				else
				{
					switch (M_Typ)
					{
						case F_BezeichnungLang.DataTyp.Mangeltext:
							NordeTro.BLL.Zugriff.Mangeltexte.UpdateMangeltextbyID(
								M_ID, this.TB_Bezeichnung.Text, this.TB_Beschreibung.Text);
							this.DialogResult = System.Windows.Forms.DialogResult.OK;
							break;
						case F_BezeichnungLang.DataTyp.Vorschlagtext:
							NordeTro.BLL.Zugriff.Vorschlagtexte.UpdateVorschlagtextbyID(
								M_ID, this.TB_Bezeichnung.Text, this.TB_Beschreibung.Text);
							this.DialogResult = System.Windows.Forms.DialogResult.OK;
							break;
						default:
							break;
					}

				}

				this.Close();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Bitte das Feld ausfüllen");
			}
		}

		#endregion

		#region Events

		private void B_Save_Click(object sender, EventArgs e)
		{
			this.Save();
		}

		private void B_Chancel_Click(object sender, EventArgs e)
		{
			// Closes without setting DialogResult to OK, so the caller sees no save.
			this.Close();
		}

		#endregion


    }
}
