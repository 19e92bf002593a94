/*
 * Shows a read-only grid of every right a user receives through the active groups they belong to,
 * with the granting group in each row. After constructing the form, call enumRights with the
 * user's ID to fill the grid. The query's DataTable is bound directly as the DataSource.
 */
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    /// <summary>
    /// Zeigt die Rechte eines Benutzers, wie Rights sie liest (über die aktiven Gruppen des
    /// Benutzers), mit der Gruppe, die das Recht gibt.
    /// </summary>
    public class Benutzerrechte : Form
    {
        private DataGridView dgvRechte = new DataGridView();

        public Benutzerrechte()
        {
            dgvRechte.Dock = DockStyle.Fill;
            dgvRechte.ReadOnly = true;
            dgvRechte.AllowUserToAddRows = dgvRechte.AllowUserToDeleteRows = false;
            dgvRechte.BackgroundColor = System.Drawing.Color.White;
            dgvRechte.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(dgvRechte);
            ClientSize = new System.Drawing.Size(700, 500);
        }

        /// <summary>
        /// pBenutzerID must be integer text. For example, "12" works, while "" or "abc" make
        /// int.Parse throw.
        /// </summary>
        public void enumRights(string pBenutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BENUTZERID", int.Parse(pBenutzerID), SqlDbType.Int);
            // DISTINCT collapses identical rows, for example the same permission linked twice to
            // one group. A right granted by two groups still shows twice because Gruppe is a
            // column. Groups with Aktiv other than 1 are skipped.
            dgvRechte.DataSource = GlobalData.DB.DAL.getDataTable(
                "SELECT DISTINCT TBL_GRUPPEN.Name AS Gruppe, TBL_RECHTETYPEN.Name AS Rechtetyp, TBL_RECHTETYPEN.CodeKey AS RechteTypCode, TBL_RECHTE.CodeKey, TBL_BERECHTIGUNGEN.ObjektID " +
                "FROM TBL_BENUTZER_GRUPPEN INNER JOIN TBL_GRUPPEN ON TBL_BENUTZER_GRUPPEN.GruppenID = TBL_GRUPPEN.ID " +
                "INNER JOIN TBL_GRUPPEN_BERECHTIGUNGEN ON TBL_GRUPPEN_BERECHTIGUNGEN.GruppenID = TBL_GRUPPEN.ID " +
                "INNER JOIN TBL_BERECHTIGUNGEN ON TBL_GRUPPEN_BERECHTIGUNGEN.BerechtigungsID = TBL_BERECHTIGUNGEN.ID " +
                "INNER JOIN TBL_RECHTE ON TBL_BERECHTIGUNGEN.RechteID = TBL_RECHTE.ID " +
                "INNER JOIN TBL_RECHTETYPEN ON TBL_BERECHTIGUNGEN.RechteTypID = TBL_RECHTETYPEN.ID " +
                "WHERE TBL_BENUTZER_GRUPPEN.BenutzerID = @BENUTZERID AND TBL_GRUPPEN.Aktiv = 1 ORDER BY Gruppe, Rechtetyp, CodeKey", param);
        }
    }
}
