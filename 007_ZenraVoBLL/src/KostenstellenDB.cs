/*
 * Maps cost centres, reasons (Gründe) and the links between them onto SQL tables through the
 * shared DataAccessSQLClient. Reads build Kostenstelle and Grund objects from DataRows, and the
 * barcode lookup matches against a fresh full read of all cost centres. Each assign method writes
 * one column first and only then sets the property in memory, which raises Changed, so a failed
 * write leaves the object as it was. Deletes remove the link rows in TBL_KOSTENSTELLEN_GRUENDE
 * before the parent row. TimeStamp turns the newest LastChanged value of a table into a string
 * that can be compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest und schreibt Kostenstellen (TBL_KOSTENSTELLEN), Gründe/Kostenarten (TBL_GRUENDE) und ihre
    /// Zuordnung (TBL_KOSTENSTELLEN_GRUENDE).
    /// </summary>
    public class KostenstellenDB
    {
        /// <summary>
        /// Set once by the constructor and used for every query; this class opens no connections of
        /// its own.
        /// </summary>
        private DataAccessSQLClient dal = null;

        public KostenstellenDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>
        /// Text columns go through ToString, so a NULL Name, Nummer or Praefix becomes an empty
        /// string rather than null.
        /// </summary>
        private static Kostenstelle toKostenstelle(DataRow row)
        {
            return new Kostenstelle(Convert.ToInt32(row["ID"]), row["Name"].ToString(), row["Nummer"].ToString(), Convert.ToBoolean(row["Aktiv"]), row["Praefix"].ToString());
        }

        /// <summary>
        /// Keeps the row order of the query, so callers that sort in SQL get sorted lists.
        /// </summary>
        private static List<Grund> toGruende(DataTable dt)
        {
            List<Grund> result = new List<Grund>();
            foreach (DataRow row in dt.Rows)
                result.Add(new Grund(Convert.ToInt32(row["ID"]), row["Kennung"].ToString(), row["Bezeichnung"].ToString()));
            return result;
        }

        public KostenstelleDictionary GetKostenstellen()
        {
            KostenstelleDictionary result = new KostenstelleDictionary();
            // Uses the ID column both as the dictionary key and as the object's ID. The order by
            // name decides which candidate the barcode lookup meets first.
            foreach (DataRow row in dal.getDataTable("SELECT * FROM TBL_KOSTENSTELLEN ORDER BY NAME", new DataAccessParameterCollection()).Rows)
                result.Add(Convert.ToInt32(row["ID"]), toKostenstelle(row));
            return result;
        }

        /// <summary>Die Kostenstelle zur ID, null wenn es sie nicht gibt.</summary>
        public Kostenstelle GetKostenstelle(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("Select * from TBL_KOSTENSTELLEN where ID = @ID", param);
            // If there is more than one row, only the first one is used.
            return dt.Rows.Count > 0 ? toKostenstelle(dt.Rows[0]) : null;
        }

        /// <summary>
        /// Die Kostenstelle, deren Barcode (Praefix + Nummer) den Anfang von pBarcode bildet; dahinter kann
        /// die Kennung eines Grundes folgen. Passen mehrere, gewinnt der längste Barcode.
        /// </summary>
        public Kostenstelle GetKostenstelle(string pBarcode)
        {
            // Example: cost centre A has prefix "KS" and number "1", cost centre B has "KS" and
            // "12". The barcode "ks12X" starts with both "KS1" and "KS12" when case is ignored. B
            // wins because its code is longer, and "X" is left over for a reason code.
            Kostenstelle result = null;
            // Reads every cost centre from the database again on each call. Nothing is cached
            // between lookups.
            foreach (Kostenstelle k in GetKostenstellen().Values)
            {
                string code = k.Praefix + k.Nummer;
                // Cost centres with an empty number are skipped, so a prefix on its own never
                // matches. With equal lengths the strict greater-than keeps the earlier one in
                // name order. A null pBarcode throws at StartsWith.
                if (k.Nummer.Length > 0 && pBarcode.StartsWith(code, StringComparison.OrdinalIgnoreCase)
                    && (result == null || code.Length > (result.Praefix + result.Nummer).Length))
                    result = k;
            }
            return result;
        }

        public string GetKostenstellenTimeStamp()
        {
            // Returns the newest LastChanged of the table. Callers can compare this string with an
            // earlier one to see whether their loaded cost centres are stale.
            return TimeStamp.Read(dal, "TBL_KOSTENSTELLEN");
        }

        public Kostenstelle insertKostenstelle(string pBezeichnung, string pNummer, bool pAktiv, string pPraefix)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            param.Add("@Nummer", pNummer, SqlDbType.VarChar);
            param.Add("@Aktiv", pAktiv, SqlDbType.Bit);
            param.Add("@Praefix", pPraefix, SqlDbType.VarChar);
            // The stored procedure's result is taken as the new ID. The returned object is built
            // from the arguments, not read back from the table.
            int id = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addKostenstelle", param));
            return new Kostenstelle(id, pBezeichnung, pNummer, pAktiv, pPraefix);
        }

        private void updateSpalte(Kostenstelle pKostenstelle, string pSpalte, object pWert, SqlDbType pTyp)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pKostenstelle.ID, SqlDbType.Int);
            param.Add("@WERT", pWert, pTyp);
            // A missing ID updates no row and raises no error here, but the caller still goes on
            // to set the property in memory.
            dal.sendStatement("UPDATE TBL_KOSTENSTELLEN SET " + pSpalte + " = @WERT WHERE ID = @ID", param);
        }

        /// <summary>
        /// The column Name holds the Bezeichnung. The database is written before the in-memory
        /// property, so Changed fires only after a successful write.
        /// </summary>
        public void assignBezeichnung(Kostenstelle pKostenstelle, string pBezeichnung)
        {
            updateSpalte(pKostenstelle, "Name", pBezeichnung, SqlDbType.VarChar);
            pKostenstelle.Bezeichnung = pBezeichnung;
        }

        public void assignNummer(Kostenstelle pKostenstelle, string pNummer)
        {
            updateSpalte(pKostenstelle, "Nummer", pNummer, SqlDbType.VarChar);
            pKostenstelle.Nummer = pNummer;
        }

        public void assignPraefix(Kostenstelle pKostenstelle, string pPraefix)
        {
            updateSpalte(pKostenstelle, "Praefix", pPraefix, SqlDbType.VarChar);
            pKostenstelle.Praefix = pPraefix;
        }

        /// <summary>
        /// Uses the same write-then-set order as the assign methods, with the value sent as a bit.
        /// </summary>
        public void updateStatus(Kostenstelle pKostenstelle, bool pAktiv)
        {
            updateSpalte(pKostenstelle, "Aktiv", pAktiv, SqlDbType.Bit);
            pKostenstelle.Aktiv = pAktiv;
        }

        /// <summary>Löscht die Kostenstelle samt ihren Grund-Zuordnungen.</summary>
        public void deleteKostenstelle(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // The link rows are deleted before the cost centre, so no link is left pointing at a
            // missing row.
            dal.sendStatement("DELETE FROM TBL_KOSTENSTELLEN_GRUENDE WHERE KostenstelleID = @ID", param);
            param.Add("@ID", pID, SqlDbType.Int);
            dal.sendStatement("Delete from TBL_KOSTENSTELLEN WHERE ID = @ID", param);
        }

        /// <summary>Hat irgendeine Kostenstelle ein Praefix?</summary>
        public bool ExistsPraefix()
        {
            // Counts only prefixes that are neither NULL nor empty, so rows with a blank prefix do
            // not count.
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(ID) FROM TBL_KOSTENSTELLEN WHERE Praefix IS NOT NULL AND Praefix <> ''", new DataAccessParameterCollection())) > 0;
        }

        /// <summary>Die verwendeten Praefixe (Spalte Praefix).</summary>
        public DataTable GetKostenstellenPraefix()
        {
            return dal.getDataTable("SELECT DISTINCT Praefix FROM TBL_KOSTENSTELLEN WHERE Praefix IS NOT NULL AND Praefix <> '' ORDER BY Praefix", new DataAccessParameterCollection());
        }

        /// <summary>Der Grund mit der Kennung, null wenn es keinen gibt.</summary>
        public Grund GetGrund(string pKennung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Kennung", pKennung, SqlDbType.VarChar);
            // The lookup is an exact match on Kennung. If several reasons share it, the first row
            // returned wins.
            List<Grund> gruende = toGruende(dal.getDataTable("SELECT ID, Kennung, Bezeichnung FROM TBL_GRUENDE WHERE Kennung = @Kennung", param));
            return gruende.Count > 0 ? gruende[0] : null;
        }

        /// <summary>Der Grund mit der ID, null wenn es keinen gibt.</summary>
        public Grund GetGrund(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            List<Grund> gruende = toGruende(dal.getDataTable("SELECT ID, Kennung, Bezeichnung FROM TBL_GRUENDE WHERE ID = @ID", param));
            return gruende.Count > 0 ? gruende[0] : null;
        }

        /// <summary>Die Gründe einer Kostenstelle als Tabelle (ID, Kennung, Bezeichnung).</summary>
        public DataTable GetGruende(int pKostenstelleID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KostenstelleID", pKostenstelleID, SqlDbType.Int);
            // Only reasons linked to this cost centre are returned, sorted by Kennung. An unknown
            // ID gives an empty table.
            return dal.getDataTable("SELECT TBL_GRUENDE.ID, TBL_GRUENDE.Kennung, TBL_GRUENDE.Bezeichnung FROM TBL_GRUENDE INNER JOIN TBL_KOSTENSTELLEN_GRUENDE ON TBL_GRUENDE.ID = TBL_KOSTENSTELLEN_GRUENDE.GrundID WHERE TBL_KOSTENSTELLEN_GRUENDE.KostenstelleID = @KostenstelleID ORDER BY TBL_GRUENDE.Kennung", param);
        }

        public List<Grund> GetGrundByKostenstelle(int pKostenstelleID)
        {
            // Returns the same rows as GetGruende, turned into Grund objects.
            return toGruende(GetGruende(pKostenstelleID));
        }

        public List<Grund> GetGrundNotForKostenstelle(int pKostenstelleID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KostenstelleID", pKostenstelleID, SqlDbType.Int);
            // This is the complement of GetGrundByKostenstelle: every reason with no link row for
            // this cost centre, so together the two lists cover all reasons.
            return toGruende(dal.getDataTable("SELECT ID, Kennung, Bezeichnung FROM TBL_GRUENDE WHERE ID NOT IN (SELECT GrundID FROM TBL_KOSTENSTELLEN_GRUENDE WHERE KostenstelleID = @KostenstelleID) ORDER BY Kennung", param));
        }

        public bool CheckGrundByKostenstelle(int pKostenstelleID, int pGrundID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KostenstelleID", pKostenstelleID, SqlDbType.Int);
            param.Add("@GrundID", pGrundID, SqlDbType.Int);
            // True when at least one link row exists for this pair.
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(ID) FROM TBL_KOSTENSTELLEN_GRUENDE WHERE KostenstelleID = @KostenstelleID AND GrundID = @GrundID", param)) > 0;
        }

        public void AddGrundToKostenstelle(int pKostenstelleID, int pGrundID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KostenstelleID", pKostenstelleID, SqlDbType.Int);
            param.Add("@GrundID", pGrundID, SqlDbType.Int);
            // Inserts without first checking for an existing pair. CheckGrundByKostenstelle
            // reports whether such a pair is already there.
            dal.sendStatement("INSERT INTO TBL_KOSTENSTELLEN_GRUENDE (KostenstelleID, GrundID) VALUES (@KostenstelleID, @GrundID)", param);
        }

        public void DeleteGrundToKostenstelle(int pKostenstelleID, int pGrundID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KostenstelleID", pKostenstelleID, SqlDbType.Int);
            param.Add("@GrundID", pGrundID, SqlDbType.Int);
            // Removes every link row for the pair; if there is none, nothing changes.
            dal.sendStatement("DELETE FROM TBL_KOSTENSTELLEN_GRUENDE WHERE KostenstelleID = @KostenstelleID AND GrundID = @GrundID", param);
        }

        /// <summary>Alle Gründe (Kostenarten).</summary>
        public List<Grund> GetKostenarten()
        {
            // Reads all reasons, whether linked to a cost centre or not, sorted by Kennung.
            return toGruende(dal.getDataTable("SELECT ID, Kennung, Bezeichnung FROM TBL_GRUENDE ORDER BY Kennung", new DataAccessParameterCollection()));
        }

        public void AddKostenart(string pKennung, string pBezeichnung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Kennung", pKennung, SqlDbType.VarChar);
            param.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            // Does not return the new ID. Callers that need it must read the reason back, for
            // example with GetGrund by Kennung.
            dal.sendStatement("INSERT INTO TBL_GRUENDE (Kennung, Bezeichnung) VALUES (@Kennung, @Bezeichnung)", param);
        }

        public void UpdateKostenart(Grund pKostenart)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pKostenart.ID, SqlDbType.Int);
            param.Add("@Kennung", pKostenart.Kennung, SqlDbType.VarChar);
            param.Add("@Bezeichnung", pKostenart.Bezeichnung, SqlDbType.VarChar);
            // Overwrites both Kennung and Bezeichnung of the row with pKostenart.ID, using the
            // object's current values.
            dal.sendStatement("UPDATE TBL_GRUENDE SET Kennung = @Kennung, Bezeichnung = @Bezeichnung WHERE ID = @ID", param);
        }

        /// <summary>Löscht den Grund samt seinen Zuordnungen zu Kostenstellen.</summary>
        public void DeleteKostenart(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // As in deleteKostenstelle, the link rows go first, this time selected by GrundID.
            dal.sendStatement("DELETE FROM TBL_KOSTENSTELLEN_GRUENDE WHERE GrundID = @ID", param);
            param.Add("@ID", pID, SqlDbType.Int);
            dal.sendStatement("DELETE FROM TBL_GRUENDE WHERE ID = @ID", param);
        }

        /// <summary>Weist dem Inventar die Kostenstelle mit Grund zu (hudiv_updateInventar_Kostenstelle; -1 = kein Grund).</summary>
        public void UpdateInventar_Kostenstelle(int pInventarID, int pKostenstelleID, int pGrundID, int pBenutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@InventarID", pInventarID, SqlDbType.Int);
            // The procedure parameter is named @KostenstellenID, with an n, unlike the method
            // argument.
            param.Add("@KostenstellenID", pKostenstelleID, SqlDbType.Int);
            param.Add("@GrundID", pGrundID, SqlDbType.Int);
            param.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
            dal.excecuteStoredProcedure("hudiv_updateInventar_Kostenstelle", param);
        }
    }

    /// <summary>Liest den letzten Änderungsstempel (LastChanged) einer Stammdatentabelle.</summary>
    internal static class TimeStamp
    {
        /// <summary>
        /// Wie GetStandorteTimeStamp: die ersten acht Bytes einer rowversion als Dezimalzahlen
        /// aneinandergereiht, ein anderer Wert als Text, "" bei leerer Tabelle.
        /// </summary>
        internal static string Read(DataAccessSQLClient pDAL, string pTabelle)
        {
            // The table name is placed directly into the SQL text, so only fixed names are passed
            // in. Sorting by LastChanged in descending order returns the newest value.
            object ts = pDAL.getScalarObject("SELECT TOP 1 LastChanged FROM " + pTabelle + " ORDER BY LastChanged DESC", new DataAccessParameterCollection());
            byte[] b = ts as byte[];
            // Example: the bytes 0,0,0,0,0,0,7,209 give "0000007209", because each byte is written
            // as a decimal number with no padding or separator. Only the first eight bytes are
            // read.
            if (b != null) return b[0].ToString() + b[1] + b[2] + b[3] + b[4] + b[5] + b[6] + b[7];
            // An empty table gives a null scalar and so an empty string. Any other type is
            // returned as its ToString text.
            return ts == null ? "" : ts.ToString();
        }
    }
}
