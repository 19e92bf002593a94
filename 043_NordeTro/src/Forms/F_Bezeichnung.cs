/*
 * Dialog for entering or editing a single name, where the chosen DataTyp decides which data-access
 * calls run and also becomes the window title. Built without an ID, it adds a new entry on save.
 * Built with an ID, it loads the current name first and updates that entry. Save sets
 * DialogResult.OK so the caller can tell a stored change from a cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NordeTro.BLL.Zugriff;

namespace NordeTro.Forms
{
    public partial class F_Bezeichnung : Form
    {
        public enum DataTyp
        {
            Mangeltyp = 0,
            Objekttyp = 1,
            Hardwarekey = 2
        }

        /// <summary>
        /// An empty string marks a new entry, and Save uses it to choose adding over updating.
        /// </summary>
        private string M_ID;
        private DataTyp M_Typ;

        public string m_BenutzerID; 

        public F_Bezeichnung(DataTyp Typ)
        {
            InitializeComponent();

            this.M_ID = string.Empty ;
            this.M_Typ = Typ;
            this.Text = Typ.ToString();
        }

        public F_Bezeichnung(string ID, DataTyp Typ)
        {
            InitializeComponent();

            this.M_ID = ID;
            this.M_Typ = Typ;
            this.Text = Typ.ToString();
            this.LoadBezeichnung();
        }

        public void LoadBezeichnung()
        {
            DataTable dt = new DataTable();

            // Only Mangeltyp has a branch here, so for the other types dt stays the empty table
            // and the text box stays blank.
            switch(this.M_Typ)
            {
                case DataTyp.Mangeltyp :
                    dt = NordeTro.BLL.Zugriff.Mangeltypen.GetMangeltypbyID(this.M_ID);
                    break;
            }
            // Exactly one row is required, so zero or several matches leave the text box
            // unchanged.
            if (dt.Rows.Count == 1)
            {
                this.TB_Bezeichnung.Text = dt.Rows[0]["Bezeichnung"].ToString();
            }
        }

        public void Save()
        {
            // An empty name shows a message and keeps the dialog open.
            if (this.TB_Bezeichnung.Text != string.Empty)
            {
                if (this.M_ID == string.Empty)
                {
                    switch(this.M_Typ)
                    {
                        case DataTyp.Mangeltyp :
                            NordeTro.BLL.Zugriff.Mangeltypen.AddMangeltyp(this.TB_Bezeichnung.Text);
                            this.DialogResult = DialogResult.OK;
                            break;
                    }                    
                }
                else
                {
                    switch(this.M_Typ)
                    {
                        case DataTyp.Mangeltyp :
                            NordeTro.BLL.Zugriff.Mangeltypen.UpdateMangeltypbyID(this.M_ID, this.TB_Bezeichnung.Text);
                            this.DialogResult = DialogResult.OK;
                            break;
                    }     
                }
                // This line is reached for every type, so for types without a branch the form
                // closes without DialogResult.OK.
                this.Close();
            }
            else
            {
                MessageBox.Show("Bitte das Feld ausfüllen");
            }
        }

        private void B_Save_Click(object sender, EventArgs e)
        {
            
            this.Save();
        }

        private void B_Chancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
