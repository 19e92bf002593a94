/*
 * Maps objects onto TBL_OBJEKTE. Each object is linked to one Standort and may have a Nutzungsart,
 * which is read through a LEFT JOIN. Reads go through the shared selectObjekt query plus a WHERE
 * clause, and Standort objects are looked up in the StandortDictionary passed in. Add and
 * full-update methods write the row, adjust the IstObjekt and ObjektID flags on the in-memory
 * Standort, and then read the object back. Single-field assign methods write the column before
 * setting the property. An interval of 0 or less is stored as NULL, and getIntervall resolves it
 * to the usage type's interval. Images are stored as bytes in the Bild and Thumbdaten columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Liest und schreibt Objekte (TBL_OBJEKTE): ein Objekt ist mit einem Standort gekoppelt und hat
    /// eine Nutzungsart. Ein Intervall von 0 (NULL) heißt: das Intervall der Nutzungsart gilt.
    /// </summary>
    public class ObjektDB
    {
        private DataAccessSQLClient dal = null;

        /// <summary>
        /// The trailing space matters because getObjekt appends its WHERE clause straight after it.
        /// The outer join keeps objects that have no usage type.
        /// </summary>
        private const string selectObjekt = "SELECT TBL_OBJEKTE.ID, TBL_OBJEKTE.StandortID, TBL_OBJEKTE.Bezeichnung, TBL_OBJEKTE.Objektnummer, TBL_OBJEKTE.Brandschaupflichtig, TBL_OBJEKTE.Intervall, TBL_NUTZUNGSARTEN.ID AS NutzungsartID, TBL_NUTZUNGSARTEN.Name AS NutzungsartName, TBL_NUTZUNGSARTEN.Aktiv AS NutzungsartAktiv, TBL_NUTZUNGSARTEN.Intervall AS NutzungsartIntervall FROM TBL_OBJEKTE LEFT OUTER JOIN TBL_NUTZUNGSARTEN ON TBL_OBJEKTE.NutzungsartID = TBL_NUTZUNGSARTEN.ID ";

        public ObjektDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        private Objekt getObjekt(string pWhere, int pID, StandortDictionary pStandorte)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            DataTable dt = dal.getDataTable(selectObjekt + pWhere, param);
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            Nutzungsart nutzungsart = null;
            // The join columns are NULL when there is no usage type, and then the object gets a
            // null Nutzungsart.
            if (row["NutzungsartID"] != DBNull.Value)
                nutzungsart = new Nutzungsart(Convert.ToInt32(row["NutzungsartID"]), row["NutzungsartName"].ToString(), Convert.ToBoolean(row["NutzungsartAktiv"]),
                    row["NutzungsartIntervall"] == DBNull.Value ? 0 : Convert.ToInt32(row["NutzungsartIntervall"]));
            // StandortID is resolved through pStandorte, so the dictionary must contain that
            // Standort. A NULL object interval is read as 0.
            return new Objekt(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString(), row["Objektnummer"].ToString(), pStandorte[Convert.ToInt32(row["StandortID"])],
                Convert.ToBoolean(row["Brandschaupflichtig"]), nutzungsart, row["Intervall"] == DBNull.Value ? 0 : Convert.ToInt32(row["Intervall"]));
        }

        /// <summary>Das Objekt zur ID, null wenn es keines gibt.</summary>
        public Objekt GetObjekt(int pObjektID, StandortDictionary pStandorte)
        {
            return getObjekt("WHERE TBL_OBJEKTE.ID = @ID", pObjektID, pStandorte);
        }

        /// <summary>Das mit dem Standort gekoppelte Objekt, null wenn es keines gibt.</summary>
        public Objekt GetObjekt(Standort pStandort, StandortDictionary pStandorte)
        {
            return getObjekt("WHERE TBL_OBJEKTE.StandortID = @ID", pStandort.ID, pStandorte);
        }

        /// <summary>Legt das Objekt am Standort an und markiert den Standort als Objekt.</summary>
        public Objekt AddObjekt(Standort pStandort, string pBezeichnung, string pObjektnummer, bool pBrandschaupflichtig, int pNutzungsartID, int pIntervall, StandortDictionary pStandorte, int pBenutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@StandortID", pStandort.ID, SqlDbType.Int);
            param.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            param.Add("@Objektnummer", pObjektnummer, SqlDbType.VarChar);
            param.Add("@Brandschaupflichtig", pBrandschaupflichtig, SqlDbType.Bit);
            param.Add("@NutzungsartID", pNutzungsartID, SqlDbType.Int);
            // An interval of 0 or less is stored as NULL, so the object follows its usage type.
            param.Add("@Intervall", pIntervall > 0 ? (object)pIntervall : null, SqlDbType.Int);
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO TBL_OBJEKTE (StandortID, Bezeichnung, Objektnummer, Brandschaupflichtig, NutzungsartID, Intervall) OUTPUT INSERTED.ID VALUES (@StandortID, @Bezeichnung, @Objektnummer, @Brandschaupflichtig, @NutzungsartID, @Intervall)", param));
            // Only the in-memory Standort is marked here; this method writes nothing to
            // TBL_STANDORTE.
            pStandort.ObjektID = id;
            pStandort.IstObjekt = true;
            // Reads the new row back so the returned object has its usage type filled in from the
            // join.
            return GetObjekt(id, pStandorte);
        }

        /// <summary>Zieht das Objekt an den Standort pStandort um und schreibt seine Werte neu.</summary>
        public Objekt UpdateObjekt_Standort(Objekt pObjekt, Standort pStandort, string pBezeichnung, string pObjektnummer, bool pBrandschaupflichtig, int pNutzungsartID, int pIntervall, StandortDictionary pStandorte, int pBenutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjekt.ID, SqlDbType.Int);
            param.Add("@StandortID", pStandort.ID, SqlDbType.Int);
            param.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            param.Add("@Objektnummer", pObjektnummer, SqlDbType.VarChar);
            param.Add("@Brandschaupflichtig", pBrandschaupflichtig, SqlDbType.Bit);
            param.Add("@NutzungsartID", pNutzungsartID, SqlDbType.Int);
            param.Add("@Intervall", pIntervall > 0 ? (object)pIntervall : null, SqlDbType.Int);
            dal.sendStatement("UPDATE TBL_OBJEKTE SET StandortID = @StandortID, Bezeichnung = @Bezeichnung, Objektnummer = @Objektnummer, Brandschaupflichtig = @Brandschaupflichtig, NutzungsartID = @NutzungsartID, Intervall = @Intervall WHERE ID = @ID", param);
            // When the object moves, the old Standort, compared by reference, is no longer marked
            // as an object.
            if (pObjekt.Standort != null && pObjekt.Standort != pStandort) pObjekt.Standort.IstObjekt = false;
            pStandort.ObjektID = pObjekt.ID;
            pStandort.IstObjekt = true;
            // pObjekt itself is not updated; callers should use the fresh object that is returned.
            return GetObjekt(pObjekt.ID, pStandorte);
        }

        private void updateSpalte(Objekt pObjekt, string pSpalte, object pWert, SqlDbType pTyp)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjekt.ID, SqlDbType.Int);
            param.Add("@WERT", pWert, pTyp);
            dal.sendStatement("UPDATE TBL_OBJEKTE SET " + pSpalte + " = @WERT WHERE ID = @ID", param);
        }

        public void assignBezeichnung(Objekt pObjekt, string pBezeichnung, Benutzer pBenutzer)
        {
            updateSpalte(pObjekt, "Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            pObjekt.Bezeichnung = pBezeichnung;
            // The object's name is copied onto its Standort in memory so the two stay the same.
            if (pObjekt.Standort != null) pObjekt.Standort.ObjektBezeichnung = pBezeichnung;
        }

        public void assignObjektnummer(Objekt pObjekt, object pObjektnummer, Benutzer pBenutzer)
        {
            // A null argument is written as NULL; any other value is written as its ToString text.
            string nummer = pObjektnummer == null ? null : pObjektnummer.ToString();
            updateSpalte(pObjekt, "Objektnummer", nummer, SqlDbType.VarChar);
            pObjekt.Objektnummer = nummer;
        }

        public void assignBrandschaupflichtig(Objekt pObjekt, bool pBrandschaupflichtig, Benutzer pBenutzer)
        {
            updateSpalte(pObjekt, "Brandschaupflichtig", pBrandschaupflichtig, SqlDbType.Bit);
            pObjekt.BrandschauPflichtig = pBrandschaupflichtig;
        }

        /// <summary>Setzt das eigene Intervall (Minuten); 0 heißt: das der Nutzungsart gilt.</summary>
        public void assignIntervall(Objekt pObjekt, int pIntervall, Benutzer pBenutzer)
        {
            // An interval of 0 or less is stored as NULL, which reads back as 0. In memory the
            // value is kept as it was passed.
            updateSpalte(pObjekt, "Intervall", pIntervall > 0 ? (object)pIntervall : null, SqlDbType.Int);
            pObjekt.Intervall = pIntervall;
        }

        public void assignNutzungsart(Objekt pObjekt, Nutzungsart pNutzungsart, Benutzer pBenutzer)
        {
            // pNutzungsart must not be null, because its ID is read here.
            updateSpalte(pObjekt, "NutzungsartID", pNutzungsart.ID, SqlDbType.Int);
            pObjekt.NutzungsArt = pNutzungsart;
        }

        /// <summary>Benennt den Standort des Objekts um.</summary>
        public void assignStandortBezeichnung(Objekt pObjekt, string pBezeichnung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Needs pObjekt.Standort to be set. Only the Standort's name changes, not the
            // object's.
            param.Add("@ID", pObjekt.Standort.ID, SqlDbType.Int);
            param.Add("@NAME", pBezeichnung, SqlDbType.VarChar);
            dal.sendStatement("UPDATE TBL_STANDORTE SET Name = @NAME WHERE ID = @ID", param);
            pObjekt.Standort.Bezeichnung = pBezeichnung;
        }

        /// <summary>Löscht das Objekt mit seinen Daten; true, wenn es gelöscht wurde.</summary>
        public bool deleteObjekt(int pObjektID, Benutzer pBenutzer)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // The object's data rows are deleted before the object row.
            dal.sendStatement("DELETE FROM TBL_OBJEKTE_DATEN WHERE ObjektID = @ID", param);
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // False when no object with this ID existed.
            return dal.ExecuteNonQuery("DELETE FROM TBL_OBJEKTE WHERE ID = @ID", param) > 0;
        }

        /// <summary>Das effektive Intervall (Minuten): das eigene, sonst das der Nutzungsart, sonst 0.</summary>
        public int getIntervall(int pObjektID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // ISNULL chooses the object's own interval and falls back to the usage type's.
            // Example: object NULL and usage type 1440 gives "1440".
            string wert = dal.getScalar("SELECT ISNULL(TBL_OBJEKTE.Intervall, TBL_NUTZUNGSARTEN.Intervall) FROM TBL_OBJEKTE LEFT OUTER JOIN TBL_NUTZUNGSARTEN ON TBL_OBJEKTE.NutzungsartID = TBL_NUTZUNGSARTEN.ID WHERE TBL_OBJEKTE.ID = @ID", param);
            int intervall;
            // With no row, or with both intervals NULL, the text does not parse and 0 is returned.
            return int.TryParse(wert, out intervall) ? intervall : 0;
        }

        /// <summary>Der Wert des Objektfeldes mit dem CodeFlag VB_LASTBVS (letzte Brandverhütungsschau), "" ohne.</summary>
        public string getLastBVSFeld(int pObjektID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            string wert = dal.getScalar("SELECT TBL_OBJEKTE_DATEN.Wert FROM TBL_OBJEKTE_DATEN INNER JOIN TBL_FELDDEFINITIONEN ON TBL_OBJEKTE_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID WHERE TBL_OBJEKTE_DATEN.ObjektID = @ID AND TBL_FELDDEFINITIONEN.CodeFlag = 'VB_LASTBVS'", param);
            // With no matching field value, the null result becomes an empty string.
            return wert ?? "";
        }

        public string getDatenTypCodeForFelddefinition(int pFeldDefinitionID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pFeldDefinitionID, SqlDbType.Int);
            return dal.getScalar("SELECT DatenTypCode FROM TBL_FELDDEFINITIONEN WHERE ID = @ID", param);
        }

        /// <summary>Die Zeile mit der Spalte pFeld ("Bild" oder "Thumbdaten") des Objekts, null ohne Objekt.</summary>
        public DataRow getObjekt_DatarowField(int pObjektID, string pFeld)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // Every value of pFeld other than "Bild" selects Thumbdaten, so only these two column
            // names can ever reach the SQL text.
            DataTable dt = dal.getDataTable("SELECT " + (pFeld == "Bild" ? "Bild" : "Thumbdaten") + " FROM TBL_OBJEKTE WHERE ID = @ID", param);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Speichert die Bilddatei und das Vorschaubild (PNG) zum Objekt, wie insertInventarBild.</summary>
        public bool insertObjektBild(int pObjektID, string strDateiName, string strDateiPfad, Bitmap bmpThumb)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // The whole file is read into memory and stored in the Bild column.
            param.Add("@Daten", File.ReadAllBytes(strDateiPfad), SqlDbType.Image);
            byte[] thumb = null;
            if (bmpThumb != null)
            {
                MemoryStream ms = new MemoryStream();
                // The preview is re-encoded as PNG, whatever format the file itself has.
                bmpThumb.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                thumb = ms.ToArray();
            }
            // Without a preview image, Thumbdaten is set to NULL.
            param.Add("@Thumbdaten", thumb, SqlDbType.Image);
            dal.sendStatement("UPDATE TBL_OBJEKTE SET Bild = @Daten, Thumbdaten = @Thumbdaten WHERE ID = @ID", param);
            // Returns true whenever no exception was thrown; file and database errors reach the
            // caller.
            return true;
        }

        public void deleteObjektBild(int pObjektID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pObjektID, SqlDbType.Int);
            // Clears both the image and the preview together, and leaves the object row in place.
            dal.sendStatement("UPDATE TBL_OBJEKTE SET Bild = null, Thumbdaten = null WHERE ID = @ID", param);
        }
    }
}
