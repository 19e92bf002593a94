/*
 * Creates and updates Planstellen and supplies lookup data for their property form. Add_Planstelle
 * and update_Planstelle both take their column parameters from planstellenParameter, so both
 * statements bind the same parameter names and apply the same NULL rule for the date. No functions
 * are written on insert. update_Planstelle writes the columns first and then brings the stored
 * function links in line with the wanted set, using getFunktionen_for_Planstelle,
 * Add_Funktion_toPlanstelle and Remove_Funktion_fromPlanstelle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Planstellen anlegen und ändern

        /// <summary>
        /// Legt die Planstelle in pTBL_PLANSTELLEN an (Typ: ID aus pTBL_PLANSTELLENTYPEN) und gibt sie
        /// ohne Funktionen zurück.
        /// </summary>
        public Planstelle Add_Planstelle(string Planstellennummer, string Bezeichnung, string Bewertung, int AbteilungsID, int TypID,
                                         string Stellenbeschreibung, string Anforderungsprofil, string Vermerke, DateTime besetzenAb)
        {
            DataAccessParameterCollection paramCollection = planstellenParameter(Planstellennummer, Bezeichnung, Bewertung, AbteilungsID, TypID, Stellenbeschreibung, Anforderungsprofil, Vermerke, besetzenAb);
            // OUTPUT INSERTED.ID makes the INSERT return the new row's ID as its scalar result, so
            // no second query is needed to read it back.
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung, Bewertung, AbteilungsID, Typ, Stellenbeschreibung, Anforderungsprofil, Vermerke, besetzenAb) " +
                "OUTPUT INSERTED.ID VALUES (@Planstellennummer, @Bezeichnung, @Bewertung, @AbteilungsID, @Typ, @Stellenbeschreibung, @Anforderungsprofil, @Vermerke, @besetzenAb)", paramCollection));
            // The returned object carries an empty FunktionDictionary and only number and name.
            // Functions have to be attached afterwards, for example through update_Planstelle.
            return new Planstelle(id, Planstellennummer, Bezeichnung, new FunktionDictionary());
        }

        /// <summary>
        /// Schreibt die Eigenschaften der Planstelle und gleicht ihre Funktionen (pTBL_PLANSTELLEN_FUNKTIONEN)
        /// mit pFunktionen ab.
        /// </summary>
        public void update_Planstelle(Planstelle pPlanstelle, string Planstellennummer, string Bezeichnung, string Bewertung, int AbteilungsID, int TypID,
                                      string Stellenbeschreibung, string Anforderungsprofil, string Vermerke, DateTime besetzenAb, FunktionDictionary pFunktionen)
        {
            DataAccessParameterCollection paramCollection = planstellenParameter(Planstellennummer, Bezeichnung, Bewertung, AbteilungsID, TypID, Stellenbeschreibung, Anforderungsprofil, Vermerke, besetzenAb);
            paramCollection.Add("@ID", pPlanstelle.ID, SqlDbType.Int);
            // The scalar result of the UPDATE is discarded; only its effect on the row matters.
            dal.getScalarAllowNullParams("UPDATE pTBL_PLANSTELLEN SET Planstellennummer = @Planstellennummer, Bezeichnung = @Bezeichnung, Bewertung = @Bewertung, AbteilungsID = @AbteilungsID, " +
                "Typ = @Typ, Stellenbeschreibung = @Stellenbeschreibung, Anforderungsprofil = @Anforderungsprofil, Vermerke = @Vermerke, besetzenAb = @besetzenAb WHERE ID = @ID", paramCollection);

            // The stored set is read after the UPDATE but before any link changes, so both loops
            // compare against the state before this call. Matching is by Funktion.ID only.
            // Example: stored {1, 2}, pFunktionen {2, 3}; the first loop adds 3, the second
            // removes 1, and 2 is left untouched.
            FunktionDictionary gespeichert = getFunktionen_for_Planstelle(pPlanstelle.ID);
            foreach (Funktion funktion in pFunktionen.Values)
                if (!gespeichert.Contains(funktion.ID)) Add_Funktion_toPlanstelle(pPlanstelle.ID, funktion.ID);
            foreach (Funktion funktion in gespeichert.Values)
                if (!pFunktionen.Contains(funktion.ID)) Remove_Funktion_fromPlanstelle(pPlanstelle.ID, funktion.ID);
        }

        private DataAccessParameterCollection planstellenParameter(string Planstellennummer, string Bezeichnung, string Bewertung, int AbteilungsID, int TypID,
                                                                   string Stellenbeschreibung, string Anforderungsprofil, string Vermerke, DateTime besetzenAb)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@Planstellennummer", Planstellennummer, SqlDbType.NVarChar);
            paramCollection.Add("@Bezeichnung", Bezeichnung, SqlDbType.NVarChar);
            paramCollection.Add("@Bewertung", Bewertung, SqlDbType.NVarChar);
            paramCollection.Add("@AbteilungsID", AbteilungsID, SqlDbType.Int);
            // The type ID is bound as text in an NVarChar parameter, not as Int, and is written to
            // the column Typ.
            paramCollection.Add("@Typ", TypID.ToString(), SqlDbType.NVarChar);
            paramCollection.Add("@Stellenbeschreibung", Stellenbeschreibung, SqlDbType.NVarChar);
            paramCollection.Add("@Anforderungsprofil", Anforderungsprofil, SqlDbType.NVarChar);
            paramCollection.Add("@Vermerke", Vermerke, SqlDbType.NVarChar);
            // DateTime.MinValue (kein Datum) wird als NULL gespeichert.
            paramCollection.Add("@besetzenAb", besetzenAb == DateTime.MinValue ? (object)DBNull.Value : besetzenAb, SqlDbType.DateTime);
            return paramCollection;
        }

        /// <summary>Die Planstellentypen (ID, Bezeichnung) für die Auswahl in den Eigenschaften einer Planstelle.</summary>
        public DataTable getPlanstellentypen()
        {
            // An empty parameter collection is passed because the query has no parameters.
            return dal.getDataTable("SELECT ID, Bezeichnung FROM pTBL_PLANSTELLENTYPEN ORDER BY Bezeichnung", new DataAccessParameterCollection());
        }

        /// <summary>Die schon vergebenen Bewertungen der Planstellen (Vorschläge für das Feld Bewertung).</summary>
        public DataTable getPlanstellenBewertungen()
        {
            // DISTINCT, together with the NULL and empty-string filter, returns each rating
            // already in use exactly once, sorted alphabetically, as suggestions for free input.
            return dal.getDataTable("SELECT DISTINCT Bewertung FROM pTBL_PLANSTELLEN WHERE Bewertung IS NOT NULL AND Bewertung <> '' ORDER BY Bewertung", new DataAccessParameterCollection());
        }

        #endregion
    }
}
