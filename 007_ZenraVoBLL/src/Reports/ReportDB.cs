using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL.Reports
{
    /// <summary>
    /// Die Serverberichte (SQL Server Reporting Services) in TBL_BERICHTE, gepflegt von 039 MivaLia
    /// (vServerReports). Ein Serverbericht steht dort mit seinem Serverpfad mit Punkten statt
    /// Schrägstrichen ("/Finanzen/Monat" als "Finanzen.Monat") in ServerReportName und unter demselben
    /// Namen in Name (darauf beziehen sich die Rechte und ServerReportProvider); andere Berichte
    /// (List &amp; Label, "LLBericht.X") haben keinen ServerReportName. Die Zuordnung eines Serverberichts
    /// zu Modul, Bereich und Gruppierung steht in TBL_BERICHTE_ZUORDNUNG (BerichtsID = TBL_BERICHTE.ID).
    /// </summary>
    public class ReportDB
    {
        private DataAccessSQLClient dal = null;

        private const string SelectServerReports = "SELECT b.ID, b.Name, b.ServerReportName, z.BerichtsID, z.Modul, z.Bereich, z.Gruppierung FROM TBL_BERICHTE b LEFT JOIN TBL_BERICHTE_ZUORDNUNG z ON z.BerichtsID = b.ID WHERE b.ServerReportName IS NOT NULL";

        public ReportDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Alle Serverberichte mit ihrer Zuordnung (BerichtsID, Modul, Bereich, Gruppierung leer, wenn keine).</summary>
        public DataTable getServerReports()
        {
            return dal.getDataTable(SelectServerReports + " ORDER BY b.ServerReportName", new DataAccessParameterCollection());
        }

        /// <summary>Die Serverberichte, deren Name dem Muster entspricht (LIKE, z.B. "Fin%").</summary>
        public DataTable getServerReports(string pSuche)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@SUCHE", pSuche, SqlDbType.VarChar);
            return dal.getDataTable(SelectServerReports + " AND b.ServerReportName LIKE @SUCHE ORDER BY b.ServerReportName", param);
        }

        /// <summary>Alle Berichte aus TBL_BERICHTE, auch die ohne ServerReportName.</summary>
        public DataTable getServerReportsTotal()
        {
            return dal.getDataTable("SELECT ID, Name, ServerReportName FROM TBL_BERICHTE", new DataAccessParameterCollection());
        }

        /// <summary>Die Serverberichte ohne Zuordnung zu Modul, Bereich und Gruppierung.</summary>
        public DataTable getServerReports_Nichtzugewiesen()
        {
            return dal.getDataTable(SelectServerReports + " AND z.BerichtsID IS NULL ORDER BY b.ServerReportName", new DataAccessParameterCollection());
        }

        /// <summary>Trägt einen Bericht des Servers ein (Name und ServerReportName = pServerReportName).</summary>
        public void addServerReport(string pServerReportName)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@NAME", pServerReportName, SqlDbType.VarChar);
            dal.sendStatement("INSERT INTO TBL_BERICHTE (Name, ServerReportName) VALUES (@NAME, @NAME)", param);
        }

        /// <summary>Entfernt einen nicht mehr auf dem Server stehenden Bericht samt Zuordnung.</summary>
        public void deleteServerReport(string pServerReportName)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@NAME", pServerReportName, SqlDbType.VarChar);
            dal.sendStatement("DELETE FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID IN (SELECT ID FROM TBL_BERICHTE WHERE ServerReportName = @NAME)", param);
            param = new DataAccessParameterCollection();
            param.Add("@NAME", pServerReportName, SqlDbType.VarChar);
            dal.sendStatement("DELETE FROM TBL_BERICHTE WHERE ServerReportName = @NAME", param);
        }

        /// <summary>Ordnet den Bericht pBerichtsID Modul, Bereich und Gruppierung zu (neu oder geändert).</summary>
        public void saveReportAssignment(int pBerichtsID, string pModul, string pBereich, string pGruppierung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBerichtsID, SqlDbType.Int);
            bool neu = Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID = @ID", param)) == 0;
            param = new DataAccessParameterCollection();
            param.Add("@ID", pBerichtsID, SqlDbType.Int);
            param.Add("@MODUL", pModul, SqlDbType.VarChar);
            param.Add("@BEREICH", pBereich, SqlDbType.VarChar);
            param.Add("@GRUPPIERUNG", pGruppierung, SqlDbType.VarChar);
            if (neu)
                dal.sendStatement("INSERT INTO TBL_BERICHTE_ZUORDNUNG (BerichtsID, Modul, Bereich, Gruppierung) VALUES (@ID, @MODUL, @BEREICH, @GRUPPIERUNG)", param);
            else
                dal.sendStatement("UPDATE TBL_BERICHTE_ZUORDNUNG SET Modul = @MODUL, Bereich = @BEREICH, Gruppierung = @GRUPPIERUNG WHERE BerichtsID = @ID", param);
        }

        /// <summary>
        /// Hebt die Zuordnung des Berichts auf; der Bericht selbst bleibt. pRow (die Zeile der Liste)
        /// verliert ihre Zuordnungswerte.
        /// </summary>
        public void DeleteReportAssignment(DataRow pRow, int pBerichtsID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBerichtsID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_BERICHTE_ZUORDNUNG WHERE BerichtsID = @ID", param);
            foreach (string spalte in new string[] { "BerichtsID", "Modul", "Bereich", "Gruppierung" })
                if (pRow.Table.Columns.Contains(spalte)) pRow[spalte] = DBNull.Value;
        }
    }
}
