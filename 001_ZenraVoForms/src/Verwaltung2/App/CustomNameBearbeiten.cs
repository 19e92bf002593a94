/*
 * Dialog that edits the custom display name of one APP_GERAETE row, identified by the ID passed to
 * the constructor. Save writes the field's value into that row's CustomName and closes with OK;
 * Cancel closes without writing. Save is enabled only while the name field reports valid input,
 * checked at start and again on each change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;


namespace ZenraVo.Forms.Verwaltung2.App
{
    public partial class CustomNameBearbeiten : Form
    {
        /// <summary>
        /// Device ID used in the WHERE clause of the update.
        /// </summary>
        private int alterID = 0;

        public CustomNameBearbeiten(int id)
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            
            feldBezeichnung.bindControl(null);

            alterID = id;

            // Sets the initial state; feldBezeichnung_HasChanged keeps it current afterwards.
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// setzt den eingegebenen namen im datenbankeintrag des übergebenen id-geräts ein
        /// schließt den dialog
        /// </summary>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {            
            string name = feldBezeichnung.Wert.ToString();

            DataAccessParameterCollection par = new DataAccessParameterCollection();
            string sqlCommand = "UPDATE APP_GERAETE SET CustomName = @NAME WHERE ID = @ID";
            par.Add("@ID", alterID, SqlDbType.Int);
            par.Add("@NAME", name, SqlDbType.VarChar);
            GlobalData.DB.DAL.ExecuteNonQuery(sqlCommand, par);

            // DialogResult.OK tells the caller that the row was updated.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// schließt den dialog ohne änderungen zu übernehmen
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
       
        /// <summary>
        /// enabled das speichern-button wenn die eingabe den regeln entspricht
        /// </summary>
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
        }
    }
}
