/*
 * A dialog that adds one row to pTBL_DIENSTGRADGRUPPEN or renames an existing row. The constructor
 * that is used sets the mode: the one without an ID starts in new mode with an empty field, and
 * the other binds the given name and keeps the ID for the update. The Save button follows the
 * field's change and validity flags. On save, new mode first looks for a row with the same
 * Gruppenname and inserts only if none is found, while update mode writes the name to the kept ID.
 * Both buttons set DialogResult before closing, so the caller of ShowDialog can tell a save from a
 * cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    public partial class Dienstgradgruppe : Form
    {
        private enum Status { neu = 0, aktualisieren = 1 } ;
        /// <summary>
        /// Set once by the constructor; btnAktion_Click reads it to choose between INSERT and
        /// UPDATE.
        /// </summary>
        private Status myStatus;

        private ZenraVo.DAL.DataAccessSQLClient Dal;
        /// <summary>
        /// Assigned only by the second constructor and read only in the update branch, so it stays
        /// 0 in new mode.
        /// </summary>
        private int DienstgradgruppenID;

        public Dienstgradgruppe(ZenraVo.DAL.DataAccessSQLClient DAL)
        {
            InitializeComponent();
            Dal = DAL;
            huDatenfeldDynBezeichnung.bindControl(null);
            myStatus = Status.neu;
        }
        public Dienstgradgruppe(int pDienstgradgruppenID, string pDienstgradgruppe, ZenraVo.DAL.DataAccessSQLClient DAL)
        {
            InitializeComponent();
            Dal = DAL;
            DienstgradgruppenID = pDienstgradgruppenID;
            huDatenfeldDynBezeichnung.bindControl(pDienstgradgruppe);
            myStatus = Status.aktualisieren;
        }

        /// <summary>
        /// Returns true when at least one row has exactly the field's current value as Gruppenname;
        /// the SELECT * is used only for its row count.
        /// </summary>
        private bool existDienstgradgruppen()
        {
            ZenraVo.DAL.DataAccessParameterCollection DBparameter = new ZenraVo.DAL.DataAccessParameterCollection();
            string SQLStatement = "SELECT * FROM pTBL_DIENSTGRADGRUPPEN  WHERE Gruppenname = @Bezeichnung";
            DBparameter.Add("@Bezeichnung", huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);
            DataTable dt = Dal.getDataTable(SQLStatement, DBparameter);
            if (dt.Rows.Count > 0) return true;
            else return false;
        }
        private void btnAktion_Click(object sender, EventArgs e)
        {
            ZenraVo.DAL.DataAccessParameterCollection DBparameter = new ZenraVo.DAL.DataAccessParameterCollection();
            // An invalid value makes the click do nothing, so the dialog stays open.
            if (huDatenfeldDynBezeichnung.IstKorrekt)
            {
                string SQLStatement = ""; 
                if (myStatus == Status.neu)
                {
                    // The duplicate lookup runs only in new mode; the update branch writes the
                    // name directly.
                    if (!existDienstgradgruppen())
                    {
                    SQLStatement = "Insert into pTBL_DIENSTGRADGRUPPEN " +
                                   "(Gruppenname) " +
                                    "VALUES (@Bezeichnung)";
                    DBparameter.Add("@Bezeichnung", huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);
                    Dal.sendStatement(SQLStatement, DBparameter);
                    // DialogResult must be set before Close so the calling list sees OK and can
                    // reload.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    }
                    else
                    {
                        // The dialog stays open after this message so the name can be corrected.
                        System.Windows.Forms.MessageBox.Show("Die Dienstgradgruppe mit dem angegeben Bezeichnung existiert bereits.");
                    }
                }
                else
                {
                    SQLStatement = "Update pTBL_DIENSTGRADGRUPPEN set Gruppenname = @Bezeichnung where ID = @ID";
                    DBparameter.Add("@Bezeichnung", huDatenfeldDynBezeichnung.Wert.ToString(), SqlDbType.VarChar);
                    DBparameter.Add("@ID", DienstgradgruppenID, SqlDbType.Int);
                    Dal.sendStatement(SQLStatement, DBparameter);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            // The button is enabled only when the field reports both a change and a valid value;
            // an unchanged field keeps it disabled even if valid.
            if (huDatenfeldDynBezeichnung.WurdeGeaendert)
            {
                if (huDatenfeldDynBezeichnung.IstKorrekt) btnAktion.Enabled = true;
                else btnAktion.Enabled = false;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
