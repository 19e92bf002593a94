/*
 * Dialog for creating or editing a status with a name, a colour and an initial flag. The ID
 * constructor loads the stored row, where the colour is an ARGB integer kept as text. The Save
 * button stays disabled until checkGeaendert sees a valid name plus a change to the name, the flag
 * or the colour. Save adds or updates the row, marks it initial if that flag was switched on, and
 * closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NordeTro.Forms
{
    public partial class F_Status : Form
    {
        /// <summary>
        /// Empty means a new status, and Save replaces it with the ID that AddStatus returns.
        /// </summary>
        private string M_ID;

        public string m_BenutzerID;
        /// <summary>
        /// Holds the colour text as loaded, and stays null for a new status.
        /// </summary>
        private string farbe;

        public F_Status()
        {
            InitializeComponent();

            B_Save.Enabled = false;
            this.M_ID = string.Empty;
        }

        public F_Status(string ID)
        {
            InitializeComponent();

            B_Save.Enabled = false;
            this.M_ID = ID;
            this.LoadBezeichnung();
        }

        public void LoadBezeichnung()
        {
            DataTable dt = new DataTable();
            dt = NordeTro.BLL.Zugriff.Status.GetStatusbyID(this.M_ID);
            if (dt.Rows.Count == 1)
            {
                this.feldBezeichnung.bindControl(dt.Rows[0]["Bezeichnung"].ToString());
                this.farbe = dt.Rows[0]["Farbe"].ToString();

                try
                {
                    // A value that is not an integer makes Convert.ToInt32 throw, and the catch
                    // falls back to white.
                    if (string.IsNullOrEmpty(this.farbe))
                        this.panel1.BackColor = Color.FromName("White");
                    else
                        this.panel1.BackColor = Color.FromArgb(Convert.ToInt32(farbe));
                }
                catch (Exception)
                {
                	this.panel1.BackColor = Color.FromName("White");
                }

                
            }
            else
            {
                this.panel1.BackColor = Color.FromName("White");
            }

            // This uses the first row even when several match, unlike the name and colour above,
            // which need exactly one.
            if (dt.Rows.Count > 0)
            {
                this.feldInitial.bindControl(dt.Rows[0]["IsInitial"].ToString());
                // Once a status is initial the flag control is disabled, so it cannot be cleared
                // here.
                if (dt.Rows[0]["IsInitial"].ToString().ToLower().Equals("true"))
                {
                    this.feldInitial.Enabled = false;
                }
            }
            
        }

        public void Save()
        {
            // With an empty name nothing happens and the dialog stays open.
            if (this.feldBezeichnung.Wert != null && this.feldBezeichnung.Wert.ToString() != string.Empty)
            {
                if (this.M_ID == string.Empty)
                {
                    this.M_ID = NordeTro.BLL.Zugriff.Status.AddStatus(this.feldBezeichnung.Wert.ToString(), this.panel1.BackColor.ToArgb().ToString());
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    NordeTro.BLL.Zugriff.Status.UpdateStatusbyID(this.M_ID, this.feldBezeichnung.Wert.ToString(), this.panel1.BackColor.ToArgb().ToString());
                    this.DialogResult = DialogResult.OK;
                }

                // This runs after the add so that a new status already has its ID in M_ID, and
                // only switching the flag on is sent.
                if (this.feldInitial.WurdeGeaendert && true.Equals(this.feldInitial.Wert))
                {

                    try
                    {
                        NordeTro.BLL.Zugriff.Status.UpdateIsInitial(this.M_ID);
                    }
                    catch (Exception)
                    {

                        Console.WriteLine();
                    }
                }


                 this.Close();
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

        private void btnChooseColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.panel1.BackColor = this.colorDialog1.Color;
                this.checkGeaendert();
            }
        }

        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            this.checkGeaendert();
        }

        private void feldInitial_HasChanged(object sender, EventArgs e)
        {
            this.checkGeaendert();
        }

        private void checkGeaendert()
        {
            // For example, a stored "-1" and a white panel both give -1, so the colour counts as
            // unchanged. For a new status farbe is null, so the colour always counts as changed.
            if (this.feldBezeichnung.IstKorrekt && (this.feldBezeichnung.WurdeGeaendert || this.feldInitial.WurdeGeaendert || !this.panel1.BackColor.ToArgb().ToString().Equals(this.farbe)))
            {
                this.B_Save.Enabled = true;
            }
            else
            {
                this.B_Save.Enabled = false;
            }
        }
       
    }
}
